using System.Runtime.CompilerServices;

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
	/// <summary>Circuit phase order</summary>
	public enum CircuitPhaseOrder
	{
		/// <summary>Start phase not set</summary>
		StartPhaseNotSet = 0,
		/// <summary>Start at phase A, clockwise rotation</summary>
		StartPhaseAAndClockWise = 1,
		/// <summary>Start at phase B, clockwise rotation</summary>
		StartPhaseBAndClockWise = 2,
		/// <summary>Start at phase C, clockwise rotation</summary>
		StartPhaseCAndClockWise = 3,
		/// <summary>Start at phase A, counter-clockwise rotation</summary>
		StartPhaseAAndCounterClockWise = 4,
		/// <summary>Start at phase B, counter-clockwise rotation</summary>
		StartPhaseBAndCounterClockWise = 5,
		/// <summary>Start at phase C, counter-clockwise rotation</summary>
		StartPhaseCAndCounterClockWise = 6
	}

	/// <summary>Demand factor calculation type</summary>
	public enum DemandFactorType
	{
		/// <summary>Demand factor not set</summary>
		NotSet = 0,
		/// <summary>Constant demand factor</summary>
		Constant = 1,
		/// <summary>Constant demand factor with motor</summary>
		ConstantWithMotor = 2,
		/// <summary>Demand factor based on range of load</summary>
		RangeLoad = 3,
		/// <summary>Demand factor based on range of quantity</summary>
		RangeQuantity = 4
	}

	/// <summary>Panel main type</summary>
	public enum PanelMainType
	{
		/// <summary>Main type undefined</summary>
		Undefined = -1,
		/// <summary>Main lugs only (no main breaker)</summary>
		MainLugsOnly = 0,
		/// <summary>Main circuit breaker</summary>
		MainCircuitBreaker = 1
	}

	/// <summary>Panel mounting configuration</summary>
	public enum PanelMounting
	{
		/// <summary>Mounting not defined</summary>
		Undefined = -1,
		/// <summary>Surface mounted panel</summary>
		Surface = 0,
		/// <summary>Recessed (flush) mounted panel</summary>
		Recessed = 1,
		/// <summary>Floor mounted panel</summary>
		Floor = 2
	}

	/// <summary>Panel standard type</summary>
	public enum PanelType
	{
		/// <summary>Standard type not set</summary>
		PanelStandardTypeNotSet = -1,
		/// <summary>ANSI standard panel</summary>
		PanelStandardTypeANSI = 0,
		/// <summary>ISO standard panel</summary>
		PanelStandardTypeISO = 1
	}

	/// <summary>Panel wiring configuration</summary>
	public enum PanelWires
	{
		/// <summary>Wires count not defined</summary>
		Undefined = -1,
		/// <summary>Three-wire configuration</summary>
		ThreeWire = 3,
		/// <summary>Four-wire configuration</summary>
		FourWire = 4
	}

	/// <summary>Panel phase type: the number of phases</summary>
	public enum PanelPhaseType
	{
		/// <summary>Phase type not defined</summary>
		Undefined = -1,
		/// <summary>Single-phase panel</summary>
		SinglePhase = 1,
		/// <summary>Two-phase panel</summary>
		TwoPhase = 2,
		/// <summary>Three-phase panel</summary>
		ThreePhase = 3
	}

	/// <summary>How a wire is drawn where it crosses another</summary>
	public enum WireCrossingType
	{
		/// <summary>The wire is broken by a gap</summary>
		Gap = 0,
		/// <summary>The wire hops over the other</summary>
		Hop = 1
	}
}

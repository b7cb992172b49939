using System;
using System.Runtime.CompilerServices;

namespace Autodesk.Aec.Building.Elec
{
	/// <summary>Data types</summary>
	public enum DataType
	{
		/// <summary>Undefined data type</summary>
		UndefinedDataType = 0,
		/// <summary>Double-precision floating point value</summary>
		Double = 1,
		/// <summary>Integer value</summary>
		Int = 2,
		/// <summary>String value</summary>
		String = 4,
		/// <summary>Object ID reference</summary>
		ObjectId = 5
	}

	/// <summary>Panel connection types</summary>
	public enum PanelConnectionType
	{
		/// <summary>Circuit breaker connection</summary>
		CircuitBreaker = 0,
		/// <summary>Feed-through lugs connection</summary>
		FeedThroughLugs = 1,
		/// <summary>Sub-feed lugs connection</summary>
		SubFeedLugs = 2,
		/// <summary>Sub-feed circuit breaker connection</summary>
		SubFeedCircuitBreaker = 3
	}

	/// <summary>Electrical phase designation</summary>
	public enum Phase
	{
		/// <summary>Phase not set</summary>
		PhaseNotSet = 0,
		/// <summary>Phase A</summary>
		PhaseA = 1,
		/// <summary>Phase B</summary>
		PhaseB = 2,
		/// <summary>Phase C</summary>
		PhaseC = 3
	}

	/// <summary>Phase rotation direction</summary>
	public enum PhaseDirection
	{
		/// <summary>Clockwise rotation</summary>
		ClockWise = 0,
		/// <summary>Counter-clockwise rotation</summary>
		CounterClockWise = 1
	}
}

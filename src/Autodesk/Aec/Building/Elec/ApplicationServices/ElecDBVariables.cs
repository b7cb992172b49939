/*
 * Exposes electrical drawing settings as .NET properties over a native object reached through a
 * raw pointer: cable tray and conduit patterns, connection types, label styles, circuit naming and
 * circuiting options. Every accessor follows one path. GetImpObj turns the wrapper's
 * UnmanagedObject handle into a typed pointer, a Module1 function reads or writes the value, and
 * GC.KeepAlive keeps the wrapper reachable until that call returns. Most setters hand the native
 * return value to Interop.Check; the four UseDefault label-style setters do not. The Save methods
 * take no value and act only on what the native object currently holds.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.Aec.ApplicationServices;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Building.Elec.ApplicationServices;

/// <summary>
/// Derives from DBVariables, which receives the native pointer at construction. This class declares
/// no fields, so nothing is cached on the managed side and every property read goes back to the
/// native object.
/// </summary>
[Wrapper("AecbDbVarsAecbElecBase")]
public class ElecDBVariables : DBVariables
{
	/// <summary>
	/// Casts the handle kept by the base class to the native type without any check, so the handle
	/// must really point at that type or every accessor below works on the wrong memory.
	/// </summary>
	internal unsafe AecbDbVarsAecbElecBase* GetImpObj()
	{
		void* result = UnmanagedObject.ToPointer();
		// Keeps the wrapper reachable until the handle has been read, so it cannot be collected,
		// nor any finalization run, while the conversion is under way.
		GC.KeepAlive(this);
		return (AecbDbVarsAecbElecBase*)result;
	}

	/// <summary>
	/// Protected internal, so only this assembly or derived classes create these wrappers. The
	/// pointer and the autoDelete flag, marshaled as a one-byte bool, go straight to DBVariables
	/// unchanged.
	/// </summary>
	protected internal ElecDBVariables(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	/// <summary>
	/// The Category attribute groups the property under Miscellaneous in property grids; every
	/// property in this class uses that same group.
	/// </summary>
	[Category("Miscellaneous")]
	public unsafe BuiltInPattern CableTrayPattern
	{
		get
		{
			BuiltInPattern result = Module1.GetCableTrayPattern(GetImpObj());
			// KeepAlive comes after the native call so the wrapper cannot be collected while the
			// pointer is still in use; moving it before the call would let collection overlap the
			// read.
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			// The value is passed through with no range check on the managed side, and whatever
			// the native setter returns goes to Interop.Check.
			Interop.Check(Module1.SetCableTrayPattern(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe double CableTrayPatternSpacing
	{
		get
		{
			double result = Module1.GetCableTrayPatternSpacing(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			Interop.Check(Module1.SetCableTrayPatternSpacing(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe ConnectionType DefaultCableTrayConnectionType
	{
		get
		{
			// Connection types cross the boundary as the ConnectionType enum directly, so any
			// value cast into that enum, including undefined ones, reaches the native setter.
			ConnectionType result = Module1.GetDefaultCableTrayConnectionType(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			Interop.Check(Module1.SetDefaultCableTrayConnectionType(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe ConnectionType DefaultConduitConnectionType
	{
		get
		{
			ConnectionType result = Module1.GetDefaultConduitConnectionType(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			Interop.Check(Module1.SetDefaultConduitConnectionType(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe bool UseDefaultCableTrayLabelStyle1
	{
		// Marshals the bool as a single byte, 0 or 1, instead of the default four-byte form.
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool result = Module1.GetUseDefaultCableTrayLabelStyle1(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			// No result is routed through Interop.Check here, and the same holds for the other
			// three UseDefault label-style setters.
			Module1.SetUseDefaultCableTrayLabelStyle1(GetImpObj(), value);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Layout, node count and distance of each label style are read-only here; only the matching
	/// UseDefault flag can be written.
	/// </summary>
	[Category("Miscellaneous")]
	public unsafe int LayoutCableTrayLabelStyle1
	{
		get
		{
			int result = Module1.GetLayoutCableTrayLabelStyle1(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe int NumNodesCableTrayLabelStyle1
	{
		get
		{
			int result = Module1.GetNumNodesCableTrayLabelStyle1(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe double DistanceCableTrayLabelStyle1
	{
		get
		{
			double result = Module1.GetDistanceCableTrayLabelStyle1(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe bool UseDefaultCableTrayLabelStyle2
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool result = Module1.GetUseDefaultCableTrayLabelStyle2(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Module1.SetUseDefaultCableTrayLabelStyle2(GetImpObj(), value);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Style 2 mirrors style 1: the same four values, each read through its own Module1 function.
	/// </summary>
	[Category("Miscellaneous")]
	public unsafe int LayoutCableTrayLabelStyle2
	{
		get
		{
			int result = Module1.GetLayoutCableTrayLabelStyle2(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe int NumNodesCableTrayLabelStyle2
	{
		get
		{
			int result = Module1.GetNumNodesCableTrayLabelStyle2(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe double DistanceCableTrayLabelStyle2
	{
		get
		{
			double result = Module1.GetDistanceCableTrayLabelStyle2(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	/// <summary>
	/// Conduit label styles repeat the cable tray pattern: one writable UseDefault flag plus three
	/// read-only values per style.
	/// </summary>
	[Category("Miscellaneous")]
	public unsafe bool UseDefaultConduitLabelStyle1
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool result = Module1.GetUseDefaultConduitLabelStyle1(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Module1.SetUseDefaultConduitLabelStyle1(GetImpObj(), value);
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe int LayoutConduitLabelStyle1
	{
		get
		{
			int result = Module1.GetLayoutConduitLabelStyle1(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe int NumNodesConduitLabelStyle1
	{
		get
		{
			int result = Module1.GetNumNodesConduitLabelStyle1(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe double DistanceConduitLabelStyle1
	{
		get
		{
			double result = Module1.GetDistanceConduitLabelStyle1(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe bool UseDefaultConduitLabelStyle2
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool result = Module1.GetUseDefaultConduitLabelStyle2(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Module1.SetUseDefaultConduitLabelStyle2(GetImpObj(), value);
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe int LayoutConduitLabelStyle2
	{
		get
		{
			int result = Module1.GetLayoutConduitLabelStyle2(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe int NumNodesConduitLabelStyle2
	{
		get
		{
			int result = Module1.GetNumNodesConduitLabelStyle2(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe double DistanceConduitLabelStyle2
	{
		get
		{
			double result = Module1.GetDistanceConduitLabelStyle2(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe int CircuitNamingVariableCollection
	{
		get
		{
			uint result = Module1.GetCircuitNamingVariableCollection(GetImpObj());
			GC.KeepAlive(this);
			// The native value is an unsigned 32-bit integer, and the cast reinterprets it in the
			// default unchecked context, so 4294967295 reads as -1 and anything above 2147483647
			// comes back negative.
			return (int)result;
		}
		set
		{
			// The reverse cast also wraps: setting -1 sends 4294967295, so negative ints are not
			// rejected here. CircuitNamingStartNumber, CircuitingVarCollection and
			// CircuitingOverloadValue behave the same way.
			Interop.Check(Module1.SetCircuitNamingVariableCollection(GetImpObj(), (uint)value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe short CircuitNamingPrefixType
	{
		get
		{
			// Prefix and numbering types travel as raw 16-bit codes; this wrapper applies no enum
			// mapping or range check.
			short result = Module1.GetCircuitNamingPrefixType(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			Interop.Check(Module1.SetCircuitNamingPrefixType(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe short CircuitNamingNumberingType
	{
		get
		{
			short result = Module1.GetCircuitNamingNumberingType(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			Interop.Check(Module1.SetCircuitNamingNumberingType(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe int CircuitNamingStartNumber
	{
		get
		{
			uint result = Module1.GetCircuitNamingStartNumber(GetImpObj());
			GC.KeepAlive(this);
			return (int)result;
		}
		set
		{
			Interop.Check(Module1.SetCircuitNamingStartNumber(GetImpObj(), (uint)value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe bool CircuitNamingUniqueNames
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool result = Module1.GetCircuitNamingUniqueNames(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Interop.Check(Module1.SetCircuitNamingUniqueNames(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe int CircuitingVarCollection
	{
		get
		{
			uint result = Module1.GetCircuitingVarCollection(GetImpObj());
			GC.KeepAlive(this);
			return (int)result;
		}
		set
		{
			Interop.Check(Module1.SetCircuitingVarCollection(GetImpObj(), (uint)value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe short CircuitingLoadType
	{
		get
		{
			short result = Module1.GetCircuitingLoadType(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			Interop.Check(Module1.SetCircuitingLoadType(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe int CircuitingOverloadValue
	{
		get
		{
			// Uses the same unsigned round trip: 80 stays 80, but a stored 3000000000 reads back
			// as -1294967296.
			uint result = Module1.GetCircuitingOverloadValue(GetImpObj());
			GC.KeepAlive(this);
			return (int)result;
		}
		set
		{
			Interop.Check(Module1.SetCircuitingOverloadValue(GetImpObj(), (uint)value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe bool CircuitingCheckOverload
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool result = Module1.GetCircuitingCheckOverload(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Interop.Check(Module1.SetCircuitingCheckOverload(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe bool CircuitingDisplayInCircuitManager
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool result = Module1.GetCircuitingDisplayInCircuitManager(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Interop.Check(Module1.SetCircuitingDisplayInCircuitManager(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe double CircuitingTemperatureValue
	{
		get
		{
			double result = Module1.GetCircuitingTemperatureValue(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			// The temperature passes through as a plain double with no unit conversion, so the
			// caller's unit must match the native setting.
			Interop.Check(Module1.SetCircuitingTemperatureValue(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe bool UsingElectricalObjects
	{
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			// The native side takes this flag as a 16-bit number, so true is sent as 1 and false
			// as 0.
			Interop.Check(Module1.SetUsingElectricalObjects(GetImpObj(), (ushort)(value ? 1 : 0)));
			GC.KeepAlive(this);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			// Any nonzero native value reads as true. A stored 2 reports true, and writing that
			// back through the setter stores 1.
			bool result = Module1.GetUsingElectricalObjects(GetImpObj()) != 0;
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe bool ElbowDisplayStraightCenterLine
	{
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			// The bool is passed directly, unlike UsingElectricalObjects, which first converts it
			// to a 16-bit 0 or 1.
			Interop.Check(Module1.SetElbowDisplayStraightCenterLine(GetImpObj(), value));
			GC.KeepAlive(this);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool result = Module1.GetElbowDisplayStraightCenterLine(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	/// <summary>
	/// Each Save method passes only the native pointer. It takes no value, returns nothing and
	/// checks no status, so it acts on whatever the native object holds at that moment, such as a
	/// value just written through the matching setter.
	/// </summary>
	public unsafe void SaveCableTrayPattern()
	{
		Module1.SaveCableTrayPattern(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCableTrayPatternSpacing()
	{
		Module1.SaveCableTrayPatternSpacing(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveDefaultCableTrayConnectionType()
	{
		Module1.SaveDefaultCableTrayConnectionType(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveDefaultConduitConnectionType()
	{
		Module1.SaveDefaultConduitConnectionType(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitNamingVariableCollection()
	{
		Module1.SaveCircuitNamingVariableCollection(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitNamingPrefix()
	{
		Module1.SaveCircuitNamingPrefix(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitNamingPrefixType()
	{
		Module1.SaveCircuitNamingPrefixType(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitNamingNumberingType()
	{
		Module1.SaveCircuitNamingNumberingType(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitNamingStartNumber()
	{
		Module1.SaveCircuitNamingStartNumber(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitNamingUniqueNames()
	{
		Module1.SaveCircuitNamingUniqueNames(GetImpObj());
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Pairs with the CircuitingVarCollection property even though the two names are spelled
	/// differently.
	/// </summary>
	public unsafe void SaveCircuitingVariableCollection()
	{
		Module1.SaveCircuitingVariableCollection(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitingLoadType()
	{
		Module1.SaveCircuitingLoadType(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitingOverloadValue()
	{
		Module1.SaveCircuitingOverloadValue(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitingCheckOverload()
	{
		Module1.SaveCircuitingCheckOverload(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitingDisplayInCircuitManager()
	{
		Module1.SaveCircuitingDisplayInCircuitManager(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveDefaultElectricalProjectDatabaseName()
	{
		Module1.SaveDefaultElectricalProjectDatabaseName(GetImpObj());
		GC.KeepAlive(this);
	}

	/// <summary>
	/// As with every Save call, the KeepAlive after it keeps the wrapper alive until the native
	/// call has returned.
	/// </summary>
	public unsafe void SaveCircuitingTemperatureValue()
	{
		Module1.SaveCircuitingTemperatureValue(GetImpObj());
		GC.KeepAlive(this);
	}
}

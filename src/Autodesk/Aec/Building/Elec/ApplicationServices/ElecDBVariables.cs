using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.Aec.ApplicationServices;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Building.Elec.ApplicationServices;

[Wrapper("AecbDbVarsAecbElecBase")]
public class ElecDBVariables : DBVariables
{
	internal unsafe AecbDbVarsAecbElecBase* GetImpObj()
	{
		IntPtr intPtr = base.UnmanagedObject;
		void* result = intPtr.ToPointer();
		GC.KeepAlive(this);
		return (AecbDbVarsAecbElecBase*)result;
	}

	protected internal ElecDBVariables(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	[Category("Miscellaneous")]
	public unsafe BuiltInPattern CableTrayPattern
	{
		get
		{
			BuiltInPattern result = Module1.bjs(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			Interop.Check((int)Module1.bjr(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe double CableTrayPatternSpacing
	{
		get
		{
			double result = Module1.bjq(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			Interop.Check((int)Module1.bjp(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe ConnectionType DefaultCableTrayConnectionType
	{
		get
		{
			ConnectionType result = Module1.bjo(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			Interop.Check((int)Module1.bjn(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe ConnectionType DefaultConduitConnectionType
	{
		get
		{
			ConnectionType result = Module1.bjk(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			Interop.Check((int)Module1.bjj(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe bool UseDefaultCableTrayLabelStyle1
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			int result = (Module1.bjc(GetImpObj()) ? 1 : 0);
			GC.KeepAlive(this);
			return (byte)result != 0;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Module1.bjb(GetImpObj(), value);
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe int LayoutCableTrayLabelStyle1
	{
		get
		{
			int result = Module1.biy(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe int NumNodesCableTrayLabelStyle1
	{
		get
		{
			int result = Module1.biw(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe double DistanceCableTrayLabelStyle1
	{
		get
		{
			double result = Module1.biu(GetImpObj());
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
			int result = (Module1.bis(GetImpObj()) ? 1 : 0);
			GC.KeepAlive(this);
			return (byte)result != 0;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Module1.bir(GetImpObj(), value);
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe int LayoutCableTrayLabelStyle2
	{
		get
		{
			int result = Module1.bio(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe int NumNodesCableTrayLabelStyle2
	{
		get
		{
			int result = Module1.bim(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe double DistanceCableTrayLabelStyle2
	{
		get
		{
			double result = Module1.bik(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe bool UseDefaultConduitLabelStyle1
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			int result = (Module1.bii(GetImpObj()) ? 1 : 0);
			GC.KeepAlive(this);
			return (byte)result != 0;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Module1.bih(GetImpObj(), value);
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe int LayoutConduitLabelStyle1
	{
		get
		{
			int result = Module1.bie(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe int NumNodesConduitLabelStyle1
	{
		get
		{
			int result = Module1.bic(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe double DistanceConduitLabelStyle1
	{
		get
		{
			double result = Module1.bia(GetImpObj());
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
			int result = (Module1.bhy(GetImpObj()) ? 1 : 0);
			GC.KeepAlive(this);
			return (byte)result != 0;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Module1.bhx(GetImpObj(), value);
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe int LayoutConduitLabelStyle2
	{
		get
		{
			int result = Module1.bhu(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe int NumNodesConduitLabelStyle2
	{
		get
		{
			int result = Module1.bhs(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe double DistanceConduitLabelStyle2
	{
		get
		{
			double result = Module1.bhq(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	[Category("Miscellaneous")]
	public unsafe int CircuitNamingVariableCollection
	{
		get
		{
			uint result = Module1.bho(GetImpObj());
			GC.KeepAlive(this);
			return (int)result;
		}
		set
		{
			Interop.Check((int)Module1.bhn(GetImpObj(), (uint)value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe short CircuitNamingPrefixType
	{
		get
		{
			short result = Module1.bhk(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			Interop.Check((int)Module1.bhj(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe short CircuitNamingNumberingType
	{
		get
		{
			short result = Module1.bhi(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			Interop.Check((int)Module1.bhh(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe int CircuitNamingStartNumber
	{
		get
		{
			uint result = Module1.bhg(GetImpObj());
			GC.KeepAlive(this);
			return (int)result;
		}
		set
		{
			Interop.Check((int)Module1.bhf(GetImpObj(), (uint)value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe bool CircuitNamingUniqueNames
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			int result = (Module1.bhe(GetImpObj()) ? 1 : 0);
			GC.KeepAlive(this);
			return (byte)result != 0;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Interop.Check((int)Module1.bhd(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe int CircuitingVarCollection
	{
		get
		{
			uint result = Module1.bhc(GetImpObj());
			GC.KeepAlive(this);
			return (int)result;
		}
		set
		{
			Interop.Check((int)Module1.bhb(GetImpObj(), (uint)value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe short CircuitingLoadType
	{
		get
		{
			short result = Module1.bha(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			Interop.Check((int)Module1.bgz(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe int CircuitingOverloadValue
	{
		get
		{
			uint result = Module1.bgy(GetImpObj());
			GC.KeepAlive(this);
			return (int)result;
		}
		set
		{
			Interop.Check((int)Module1.bgx(GetImpObj(), (uint)value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe bool CircuitingCheckOverload
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			int result = (Module1.bgw(GetImpObj()) ? 1 : 0);
			GC.KeepAlive(this);
			return (byte)result != 0;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Interop.Check((int)Module1.bgv(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe bool CircuitingDisplayInCircuitManager
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			int result = (Module1.bgu(GetImpObj()) ? 1 : 0);
			GC.KeepAlive(this);
			return (byte)result != 0;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Interop.Check((int)Module1.bgt(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe double CircuitingTemperatureValue
	{
		get
		{
			double result = Module1.bgs(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			Interop.Check((int)Module1.bgr(GetImpObj(), value));
			GC.KeepAlive(this);
		}
	}

	[Category("Miscellaneous")]
	public unsafe bool UsingElectricalObjects
	{
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Interop.Check((int)Module1.bgn(GetImpObj(), (ushort)(value ? 1 : 0)));
			GC.KeepAlive(this);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			int result = ((Module1.bgo(GetImpObj()) != 0) ? 1 : 0);
			GC.KeepAlive(this);
			return (byte)result != 0;
		}
	}

	[Category("Miscellaneous")]
	public unsafe bool ElbowDisplayStraightCenterLine
	{
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Interop.Check((int)Module1.bgl(GetImpObj(), value));
			GC.KeepAlive(this);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			int result = (Module1.bgm(GetImpObj()) ? 1 : 0);
			GC.KeepAlive(this);
			return (byte)result != 0;
		}
	}

	public unsafe void SaveCableTrayPattern()
	{
		Module1.bgk(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCableTrayPatternSpacing()
	{
		Module1.bgj(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveDefaultCableTrayConnectionType()
	{
		Module1.bgi(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveDefaultConduitConnectionType()
	{
		Module1.bgh(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitNamingVariableCollection()
	{
		Module1.bgg(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitNamingPrefix()
	{
		Module1.bgf(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitNamingPrefixType()
	{
		Module1.bge(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitNamingNumberingType()
	{
		Module1.bgd(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitNamingStartNumber()
	{
		Module1.bgc(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitNamingUniqueNames()
	{
		Module1.bgb(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitingVariableCollection()
	{
		Module1.bga(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitingLoadType()
	{
		Module1.bfz(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitingOverloadValue()
	{
		Module1.bfy(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitingCheckOverload()
	{
		Module1.bfx(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitingDisplayInCircuitManager()
	{
		Module1.bfw(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveDefaultElectricalProjectDatabaseName()
	{
		Module1.bfv(GetImpObj());
		GC.KeepAlive(this);
	}

	public unsafe void SaveCircuitingTemperatureValue()
	{
		Module1.bfu(GetImpObj());
		GC.KeepAlive(this);
	}
}

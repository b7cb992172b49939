/*
 * Wraps native conduit and cable tray fittings, their styles and the conduit fitting style
 * dictionary as managed classes. Each class turns the inherited UnmanagedObject handle into a
 * typed pointer through GetImpObj and passes it to flat NativeMethods functions. The constructors
 * hand the raw pointer and the autoDelete flag to the base wrapper. Calls that return a status go
 * through Interop.Check, which throws on failure. GC.KeepAlive follows each native call so the
 * wrapper stays reachable while its pointer is in use.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Geometry;
using static Autodesk.Aec.Building.Elec.DatabaseServices.NativeMethods;

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    [Wrapper("AecbDbConduitFitting")]
	public class ConduitFitting : Fitting
	{
		/// <summary>
		/// The returned pointer is only meaningful while this wrapper and its native object exist,
		/// so callers call GC.KeepAlive again after using it.
		/// </summary>
		internal unsafe AecbDbConduitFitting* GetImpObj()
		{
			void* ptr = UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AecbDbConduitFitting*)ptr;
		}

		protected internal ConduitFitting(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		/// <summary>
		/// Asks the native fitting to take its data from another fitting. A null argument reaches
		/// native code as a null pointer and is not rejected here, and a failure status becomes an
		/// exception through Interop.Check.
		/// </summary>
		public unsafe void ConvertFrom(Autodesk.Aec.Building.DatabaseServices.Fitting fitting)
		{
			AecbDbFitting* ptr = (fitting != null) ? ((AecbDbFitting*)fitting.UnmanagedObject.ToPointer()) : null;
			Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbConduitFitting_ConvertFrom(GetImpObj(), ptr));
			GC.KeepAlive(this);
		}
	}

	[Wrapper("AecbDbConduitFittingStyle")]
	public class ConduitFittingStyle : FittingStyle
	{
		internal unsafe AecbDbConduitFittingStyle* GetImpObj()
		{
			void* ptr = UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AecbDbConduitFittingStyle*)ptr;
		}

		protected internal ConduitFittingStyle(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}

	[Wrapper("AecbDictConduitFittingStyle")]
	public class DictionaryConduitFittingStyle : Autodesk.Aec.DatabaseServices.Dictionary
	{
		internal unsafe AecbDictConduitFittingStyle* GetImpObj()
		{
			void* ptr = UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AecbDictConduitFittingStyle*)ptr;
		}

		protected internal DictionaryConduitFittingStyle(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}

	[Wrapper("AecbDbCableTrayFitting")]
	public class CableTrayFitting : Fitting
	{
		internal unsafe AecbDbCableTrayFitting* GetImpObj()
		{
			void* ptr = UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AecbDbCableTrayFitting*)ptr;
		}

		protected internal CableTrayFitting(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		public unsafe void ConvertFrom(Autodesk.Aec.Building.DatabaseServices.Fitting fitting)
		{
			AecbDbFitting* ptr = (fitting != null) ? ((AecbDbFitting*)fitting.UnmanagedObject.ToPointer()) : null;
			Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbCableTrayFitting_ConvertFrom(GetImpObj(), ptr));
			GC.KeepAlive(this);
		}
		/// <summary>
		/// The getter returns the native distance unchanged. The setter passes the value through
		/// without clamping, and a refused value raises an exception from Interop.Check.
		/// </summary>
		[UnitType(UnitType.Distance)]
		[Category("Graphics")]
		public unsafe double PatternSpacing2Line
		{
			get
			{
				double result = _AecbDbCableTrayFitting_get_PatternSpacing2Line(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbCableTrayFitting_set_PatternSpacing2Line(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// This property is read-only. The native result is cast straight to BuiltInPattern, so a
		/// number with no named member still comes back as a numeric enum value.
		/// </summary>
		[Category("Graphics")]
		public unsafe BuiltInPattern BuiltInGraphicsPattern2Line
		{
			get
			{
				BuiltInPattern result = (BuiltInPattern)_AecbDbCableTrayFitting_get_BuiltInGraphicsPattern2Line(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}
	}

	[Wrapper("AecbDbCableTrayFittingStyle")]
	public class CableTrayFittingStyle : FittingStyle
	{
		internal unsafe AecbDbCableTrayFittingStyle* GetImpObj()
		{
			void* ptr = UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AecbDbCableTrayFittingStyle*)ptr;
		}

		protected internal CableTrayFittingStyle(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}

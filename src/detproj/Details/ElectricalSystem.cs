/*
 * Wraps the native electrical system definition and its dictionary as managed classes. The
 * definition exposes one property, ElectricalDomainType, which is read and written directly
 * through NativeMethods, with GC.KeepAlive after each call so the wrapper outlives the use of its
 * pointer.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.Building.DatabaseServices;
using IntPtr = System.IntPtr;
using static Autodesk.Aec.Building.Elec.DatabaseServices.NativeMethods;

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    [Wrapper("AecbDbElecSystemDef")]
	public class ElectricalSystemDefinition : SystemDefinition
	{
		internal unsafe AecbDbElecSystemDef* GetImpObj()
		{
			void* ptr = UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AecbDbElecSystemDef*)ptr;
		}

		protected internal ElectricalSystemDefinition(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		[Category("System")]
		public unsafe Domain ElectricalDomainType
		{
			get
			{
				Domain result = _AecbDbElecSystemDef_get_ElectricalDomainType(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Unlike most setters in these wrappers, this call is not wrapped in
				// Interop.Check, and the enum value is passed to native code as is.
				_AecbDbElecSystemDef_set_ElectricalDomainType(GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}
	}

	[Wrapper("AecbDictElecSystemDef")]
	public class DictionaryElectricalSystemDefinition : Autodesk.Aec.DatabaseServices.Dictionary
	{
		internal unsafe AecbDictElecSystemDef* GetImpObj()
		{
			void* ptr = UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AecbDictElecSystemDef*)ptr;
		}

		protected internal DictionaryElectricalSystemDefinition(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}

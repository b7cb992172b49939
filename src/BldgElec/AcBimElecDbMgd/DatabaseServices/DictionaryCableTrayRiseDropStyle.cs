/*
 * Wraps the native dictionary that holds cable tray rise/drop styles as a sealed subclass of the
 * Aec Dictionary. Its dictionary behaviour comes from the base class, and this type only adds
 * typed access to its native pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Building;
using static Autodesk.Aec.Building.Elec.DatabaseServices.AECBElecMgdObjectImpWrapper;
using static Autodesk.Aec.Building.Elec.DatabaseServices.AECBElecMgdWrapperFunctions;

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
  [Wrapper("AecbDictCableTrayRiseDropStyle")]
  public sealed class DictionaryCableTrayRiseDropStyle : Autodesk.Aec.DatabaseServices.Dictionary
  {
    internal unsafe AecbDictCableTrayRiseDropStyle* GetImpObj()
    {
      void* ptr = UnmanagedObject.ToPointer();
      // Keeps this wrapper reachable until the pointer has been read, so it cannot be collected
      // during the conversion.
      GC.KeepAlive(this);
      return (AecbDictCableTrayRiseDropStyle*) ptr;
    }

    protected internal DictionaryCableTrayRiseDropStyle(
      IntPtr unmanagedPointer,
      [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}

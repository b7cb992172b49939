/*
 * Wraps a native cable tray rise/drop style object as a sealed managed database object derived
 * from MultiViewPartBaseDefinition, adding nothing beyond typed access to the native pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Building;
using static Autodesk.Aec.Building.Elec.DatabaseServices.AECBElecMgdObjectImpWrapper;
using static Autodesk.Aec.Building.Elec.DatabaseServices.AECBElecMgdWrapperFunctions;

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
  [Wrapper("AecbDbCableTrayRiseDropStyle")]
  public sealed class CableTrayRiseDropStyle : MultiViewPartBaseDefinition
  {
    internal unsafe AecbDbCableTrayRiseDropStyle* GetImpObj()
    {
      void* ptr = UnmanagedObject.ToPointer();
      // Keeps this wrapper reachable until the pointer has been read, so it cannot be collected in
      // the middle of the call.
      GC.KeepAlive(this);
      return (AecbDbCableTrayRiseDropStyle*) ptr;
    }

    protected internal CableTrayRiseDropStyle(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}

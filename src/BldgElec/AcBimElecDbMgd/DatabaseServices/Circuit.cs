/*
 * Exposes a native circuit object as a managed CollectionDefinition whose properties read and
 * write its system type, circuit type, start slot, phase order and copy flag through flat native
 * functions. Each accessor gets the native pointer from GetImpObj, calls the matching get or set
 * function, then calls GC.KeepAlive so the wrapper stays alive until the native call has returned.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Building;
using static Autodesk.Aec.Building.Elec.DatabaseServices.AECBElecMgdObjectImpWrapper;
using static Autodesk.Aec.Building.Elec.DatabaseServices.AECBElecMgdWrapperFunctions;

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
  [Wrapper("AecbDbCircuit")]
  public class Circuit : CollectionDefinition
  {
    internal unsafe AecbDbCircuit* GetImpObj()
    {
      void* ptr = UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (AecbDbCircuit*) ptr;
    }

    protected internal Circuit(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    [Category("System")]
    public unsafe SystemType SystemType
    {
      get
      {
        // The native enum is converted by numeric value, so SystemType and AecbEnums.SystemType
        // must keep matching member values; the same holds for CircuitType and CircuitPhaseOrder
        // below.
        AecbEnums.SystemType systemType = AECBElecMgdAecbDbCircuitSystemTypeGet(GetImpObj());
        GC.KeepAlive(this);
        return (SystemType) systemType;
      }
      set
      {
        // The native status result is passed to Interop.Check instead of being discarded.
        Interop.Check(AECBElecMgdAecbDbCircuitSystemTypeSet(GetImpObj(), (AecbEnums.SystemType) value));
        GC.KeepAlive(this);
      }
    }

    [Category("Design Data")]
    public unsafe CircuitType CircuitType
    {
      get
      {
        AecbEnums.CircuitTypes circuitType = AECBElecMgdAecbDbCircuitCircuitTypeGet(GetImpObj());
        GC.KeepAlive(this);
        return (CircuitType) circuitType;
      }
      set
      {
        Interop.Check(AECBElecMgdAecbDbCircuitCircuitTypeSet(GetImpObj(), (AecbEnums.CircuitTypes) value));
        GC.KeepAlive(this);
      }
    }

    [Category("Design Data")]
    public unsafe short StartSlotNumber
    {
      get
      {
        // Returned as the raw short from the native object; the managed getter and setter do no
        // range check.
        short startSlotNumberGet = AECBElecMgdAecbDbCircuitStartSlotNumberGet(GetImpObj());
        GC.KeepAlive(this);
        return startSlotNumberGet;
      }
      set
      {
        Interop.Check(AECBElecMgdAecbDbCircuitStartSlotNumberSet(GetImpObj(), value));
        GC.KeepAlive(this);
      }
    }

    [Category("Design Data")]
    public unsafe CircuitPhaseOrder PhaseOrder
    {
      get
      {
        AecbDbCircuit.AecbCircuitPhaseOrder phaseOrder = AECBElecMgdAecbDbCircuitPhaseOrderGet(GetImpObj());
        GC.KeepAlive(this);
        return (CircuitPhaseOrder) phaseOrder;
      }
      set
      {
        Interop.Check(AECBElecMgdAecbDbCircuitPhaseOrderSet(GetImpObj(), (AecbDbCircuit.AecbCircuitPhaseOrder) value));
        GC.KeepAlive(this);
      }
    }

    [Category("Design Data")]
    public unsafe bool IsCopy
    {
      // Read-only with no setter; the native result becomes true for any value greater than zero.
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        bool isCopy = AECBElecMgdAecbDbCircuitIsCopyGet(GetImpObj()) > 0;
        GC.KeepAlive(this);
        return isCopy;
      }
    }

    /// <summary>
    /// Marked obsolete with error set to true, so any code that calls it fails to compile; the body
    /// only forwards the Context to the native function.
    /// </summary>
    [Obsolete("This function will be removed from future Versions.", true)]
    public unsafe int GetMaxDynamicPropertiesIndex(Context dynamicProperty)
    {
      int dynamicPropertiesIndex = AECBElecMgdAecbDbCircuitGetMaxDynamicPropertiesIndex(GetImpObj(), dynamicProperty);
      GC.KeepAlive(this);
      return dynamicPropertiesIndex;
    }
  }
}

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamicLinkLibrary;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Building;
using Autodesk.Aec.Building.Elec.DatabaseServices;
using Autodesk.Aec.Building.Configuration;
using static Autodesk.Aec.Building.Elec.AecbMgdElecWrapperFunctions;

namespace Autodesk.Aec.Building.Elec
{
  /// <summary>
  /// Wraps a native slot table. ConstructSlotTable fills it for one panel using a
  /// CalculateAllCircuits instance.
  /// </summary>
  [Wrapper("AecbElecPanelSlotTable")]
  public class PanelSlotTable : DisposableWrapper
  {
    internal unsafe AecbElecPanelSlotTable* GetImpObj()
    {
      void* ptr = UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (AecbElecPanelSlotTable*) ptr;
    }

    internal static PanelSlotTable Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    {
      return new PanelSlotTable(unmanagedPointer, autoDelete);
    }

    protected internal PanelSlotTable(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// This method construct the Slottable for the given AbstractPanel
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool ConstructSlotTable(AbstractPanel abstractPanel, CalculateAllCircuits allCircuits)
    {
      // A nonzero native result means the table was constructed.
      byte flag = AECBElecMgdAecbElecPanelSlotTableConstructSlotTable(GetImpObj(), abstractPanel.GetImpObj(), allCircuits.GetImpObj());
      GC.KeepAlive(this);
      return flag > 0;
    }

    /// <summary>
    /// Converts the given ElecPhase to the next phase by moving clockwise or counter clockwise
    /// </summary>
    /// <param name="phase">Phase to convert</param>
    /// <param name="panelPhaseNumber">Number of Phases for calculation</param>
    /// <param name="clockWise">ClockWise / Counterclockwise</param>
    public static Phase IncreasePhase(Phase phase, int panelPhaseNumber, PhaseDirection clockWise)
    {
      // Both enum casts require Phase and PhaseDirection to keep the numeric values of the native
      // enums.
      return (Phase) AECBElecMgdAecbElecPanelSlotTableIncreasePhase((AecbElecPanelSlotTable.ElecPhase) phase, panelPhaseNumber, (AecbElecPanelSlotTable.ElecPhaseClockWise) clockWise);
    }

    /// <summary>
    /// Calculate of the Phase for the given SlotNumber and number of Phases
    /// </summary>
    public static Phase CalculateMappedPhase(int slotNumber, int panelPhaseNumber)
    {
      // Static and stateless, so no slot table instance or native object is needed.
      return (Phase) AECBElecMgdAecbElecPanelSlotTableCalculateMappedPhase(slotNumber, panelPhaseNumber);
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      AecbElecPanelSlotTable* impObj = GetImpObj();
      if (impObj != null)
      {
        AECBElecMgdAecbElecPanelSlotTableDtor(impObj);
        // The destructor runs first, then the memory is released with the size given here.
        delete(impObj, 176UL);
      }
      GC.KeepAlive(this);
    }
  }
}

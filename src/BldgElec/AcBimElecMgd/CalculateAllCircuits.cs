using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Building;
using Autodesk.Aec.Building.Elec.DatabaseServices;
using Autodesk.Aec.Building.Configuration;
using static Autodesk.Aec.Building.Elec.AecbMgdElecWrapperFunctions;

namespace Autodesk.Aec.Building.Elec
{
  [Wrapper("AecbCalcAllCircuits")]
  public partial class CalculateAllCircuits : DisposableWrapper
  {
    /// <summary>
    /// The pointer stays valid only while this wrapper lives, which is why every method below calls
    /// KeepAlive after its native call.
    /// </summary>
    internal unsafe AecbCalcAllCircuits* GetImpObj()
    {
      void* ptr = UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (AecbCalcAllCircuits*) ptr;
    }

    /// <summary>
    /// autoDelete decides whether disposing this wrapper destroys the native object.
    /// </summary>
    internal static CalculateAllCircuits Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    {
      return new CalculateAllCircuits(unmanagedPointer, autoDelete);
    }

    protected internal CalculateAllCircuits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    [Category("Miscellaneous")]
    public unsafe int CircuitCount
    {
      get
      {
        // This reads the first int of the native object directly, so the count depends on that
        // field staying at offset 0 in the native layout.
        int circuitCount = *(int*) GetImpObj();
        GC.KeepAlive(this);
        return circuitCount;
      }
    }

    /// <summary>
    /// This method returns all ObjectIds of circuits which are connected to the panel
    /// </summary>
    public ObjectIdCollection GetAllSubCircuitIds(AbstractPanel parentPanel)
    {
      // The short overloads pass direct = false, so their results also include circuits reached
      // through sub panels.
      return GetAllSubCircuitIds(parentPanel, false);
    }

    /// <summary>
    /// This method returns all ObjectIds of circuits which are connected to the circuit
    /// </summary>
    public ObjectIdCollection GetAllSubCircuitIds(ObjectId parentCircuitId)
    {
      return GetAllSubCircuitIds(parentCircuitId, false);
    }

    /// <summary>
    /// This method returns all circuits which are connected to the circuit 
    /// </summary>
    public AbstractPanel[] GetAllSubCircuits(ObjectId parentCircuitId)
    {
      return GetAllSubCircuits(parentCircuitId, false);
    }

    /// <summary>
    /// This method returns all circuits which are connected to the panel 
    /// </summary>
    public AbstractPanel[] GetAllSubCircuits(AbstractPanel parentPanel)
    {
      return GetAllSubCircuits(parentPanel, false);
    }

    /// <summary>
    /// This method returns all ObjectIds of circuits which are connected to the panel, directly or also over sub panels
    /// </summary>
    public unsafe ObjectIdCollection GetAllSubCircuitIds(AbstractPanel parentPanel, [MarshalAs(UnmanagedType.U1)] bool direct)
    {
      // The native call fills this collection through its unmanaged pointer, so it must exist
      // before the call.
      ObjectIdCollection circuitIds = new ObjectIdCollection();
      AECBElecMgdAecbCalcAllCircuitsGetAllSubCircuitIds(GetImpObj(), parentPanel.GetImpObj(), (NativeObjectIdCollection*) circuitIds.UnmanagedObject.ToPointer(), direct);
      GC.KeepAlive(this);
      return circuitIds;
    }

    /// <summary>
    /// This method returns all ObjectIds of circuits which are connected to the circuit, directly or also over sub panels
    /// </summary>
    public unsafe ObjectIdCollection GetAllSubCircuitIds(ObjectId parentCircuitId, [MarshalAs(UnmanagedType.U1)] bool direct)
    {
      ObjectIdCollection circuitIds = new ObjectIdCollection();
      AECBElecMgdAecbCalcAllCircuitsGetAllSubCircuitIds(GetImpObj(), parentCircuitId.Id, (NativeObjectIdCollection*) circuitIds.UnmanagedObject.ToPointer(), direct);
      GC.KeepAlive(this);
      return circuitIds;
    }

    /// <summary>
    /// This method returns all circuits which are connected to the circuit, directly or also over sub panels
    /// </summary>
    public unsafe AbstractPanel[] GetAllSubCircuits(ObjectId parentCircuitId, [MarshalAs(UnmanagedType.U1)] bool direct)
    {
      // The stack buffer holds CircuitCount panel pointers, and the native call must write no more
      // than that. Only the returned count is converted; with a count of 0 the array is empty.
      AecbElecAbstractPanel** subPanels = stackalloc AecbElecAbstractPanel*[CircuitCount];
      int count = AECBElecMgdAecbCalcAllCircuitsGetAllSubCircuits(GetImpObj(), parentCircuitId.Id, subPanels, direct);
      GC.KeepAlive(this);
      return ToAbstractPanels(subPanels, count);
    }

    /// <summary>
    /// This method returns all circuits which are connected to the panel, directly or also over sub panels
    /// </summary>
    public unsafe AbstractPanel[] GetAllSubCircuits(AbstractPanel parentPanel, [MarshalAs(UnmanagedType.U1)] bool direct)
    {
      // Same buffer sizing and count rule as the overload above.
      AecbElecAbstractPanel** subPanels = stackalloc AecbElecAbstractPanel*[CircuitCount];
      int count = AECBElecMgdAecbCalcAllCircuitsGetAllSubCircuits(GetImpObj(), parentPanel.GetImpObj(), subPanels, direct);
      GC.KeepAlive(this);
      return ToAbstractPanels(subPanels, count);
    }

    private static unsafe AbstractPanel[] ToAbstractPanels(AecbElecAbstractPanel** subPanels, int count)
    {
      AbstractPanel[] abstractPanels = new AbstractPanel[count];
      for (int i = 0; i < count; i++)
        abstractPanels[i] = AbstractPanel.Create(new IntPtr((void*) subPanels[i]), false);
      return abstractPanels;
    }

    /// <summary>
    /// This function checks whether the childPannel is connected to the parentPanel
    /// </summary>
    /// <param name="parentPanel">Abstract panel as parent</param>
    /// <param name="childPanel">Abstract panel as child</param>
    /// <param name="direct">Parent panel connected directly or over sub panel</param>
    /// <returns>true if child panel is connected with the parent panel.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsSubPanel(AbstractPanel parentPanel, AbstractPanel childPanel, [MarshalAs(UnmanagedType.U1)] bool direct)
    {
      // The native call returns a byte; any nonzero value means the child is connected.
      byte flag = AECBElecMgdAecbCalcAllCircuitsIsSubPanel(GetImpObj(), parentPanel.GetImpObj(), childPanel.GetImpObj(), direct);
      GC.KeepAlive(this);
      return flag > 0;
    }

    /// <summary>
    /// This Method returns CircuitDataValue of this Panel
    /// </summary>
    public unsafe CircuitDataValue GetDemandLoad(AbstractPanel abstractPanel)
    {
      AecbCircuitDataValue* demandLoad = AECBElecMgdAecbCalcAllCircuitsGetDemandLoad(GetImpObj(), abstractPanel.GetImpObj());
      // A missing demand load is returned as null rather than raised as an exception.
      if (demandLoad == null)
      {
        GC.KeepAlive(this);
        return null;
      }
      IntPtr unmanagedPointer = new IntPtr(demandLoad);
      // autoDelete false, so disposing the returned wrapper leaves the native data value in place.
      CircuitDataValue circuitDataValue = new CircuitDataValue(unmanagedPointer, false);
      GC.KeepAlive(this);
      return circuitDataValue;
    }

    /// <summary>
    /// This method returns the PanelProperties for the given panel
    /// </summary>
    public unsafe PanelProperties GetPanelProperties(AbstractPanel abstractPanel)
    {
      // The new object owns its native allocation and is filled in by the native call.
      PanelProperties panelProperties = new PanelProperties();
      // A zero result means the panel was not found, and the caller gets an exception instead of
      // an empty object.
      if (AECBElecMgdAecbCalcAllCircuitsGetPanelProperties(GetImpObj(), abstractPanel.GetImpObj(), panelProperties.GetImpObj()) == 0)
        throw new System.Exception("Key not found!");
      GC.KeepAlive(this);
      return panelProperties;
    }

    /// <summary>
    /// This method returns the PanelProperties for the given panel
    /// </summary>
    public unsafe PanelProperties GetPanelProperties(Panel panel)
    {
      PanelProperties panelProperties = new PanelProperties();
      // This overload looks the panel up on its own and does not pass this calculator's native
      // object.
      if (AECBElecMgdAecbCalcAllCircuitsGetPanelProperties(panel.GetImpObj(), panelProperties.GetImpObj()) == 0)
        throw new System.Exception("Key not found!");
      GC.KeepAlive(this);
      return panelProperties;
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      // The null check lets cleanup run on a wrapper whose pointer is already cleared. The native
      // destructor runs before the memory is released.
      AecbCalcAllCircuits* impObj = GetImpObj();
      if (impObj != null)
      {
        AECBElecMgdAecbCalcAllCircuitsDtor(impObj);
        delete(impObj, 624UL);
      }
      GC.KeepAlive(this);
    }
  }
}

// The library in use, as a plug-in of the host would use it. The host's part (allocating native objects and handing
// out their wrappers through RXObject.Create) is played through the stand-in in stubs/.
using System;
using System.Linq;
using Autodesk.Aec.Building.Elec;
using Autodesk.Aec.Building.Elec.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

/// <summary>
/// Builds native panels, wires and circuits the way the host would, wraps them in the library's
/// managed classes and prints what those classes report. Every wrapper comes from Wrap, and each
/// wrapper owns its native object. HostPanel and HostCircuit fill host-side structures through
/// pointers, panels first and then circuits that point at them. Only after that are the calculation
/// and the panels wrapped and queried.
/// </summary>
unsafe class Program
{
    /// <summary>
    /// The cast throws InvalidCastException if the class registered for the native object is not T,
    /// and autoDelete true lets Dispose delete the native object.
    /// </summary>
    static T Wrap<T>(void* unmanagedObject) where T : DisposableWrapper => (T)RXObject.Create((IntPtr)unmanagedObject, true);

    static AecbElecAbstractPanel* HostPanel(long id, PanelPhaseType phaseType, PanelWires wires)
    {
        AecbDbPanel* native = Native.New<AecbDbPanel>();
        // This wrapper only sets the panel's properties and is never disposed, so the native panel
        // stays allocated for the abstract panel that points at it below.
        var panel = Wrap<Panel>(native);
        panel.Slots = 12;
        panel.PhaseType = phaseType;
        panel.Wires = wires;
        AecbElecAbstractPanel* abstractPanel = Native.New<AecbElecAbstractPanel>();
        *abstractPanel = new AecbElecAbstractPanel { Panel = native, Id = id };
        return abstractPanel;
    }

    static void HostCircuit(AecbCalcAllCircuits* calc, AecbElecAbstractPanel* panel, int startSlot, int poles, double load, AecbElecAbstractPanel* subPanel = null)
    {
        // The count goes up before Id is read from it, so Ids are 1-based and the first circuit
        // gets Id 1.
        AecbCalcAllCircuits.CalcCircuit* circuit = &calc->Circuits[calc->CircuitCount++];
        *circuit = new AecbCalcAllCircuits.CalcCircuit { Id = calc->CircuitCount, Panel = panel, SubPanel = subPanel, StartSlot = startSlot, Poles = poles };
        for (int pole = 0; pole < poles && load > 0; pole++)
            (&circuit->Value.RawData[0].GroupLoadPhase1)[pole] = load / poles;
        circuit->Value.RawData[0].DemandFactor = 0.8;
        // A feeder with no load of its own keeps no raw data row.
        circuit->Value.RawDataCount = load > 0 ? 1 : 0;
    }

    static void Main()
    {
        var panel = Wrap<Panel>(Native.New<AecbDbPanel>());
        panel.Rating = 225;
        panel.Slots = 42;
        panel.PhaseType = PanelPhaseType.ThreePhase;
        Console.WriteLine($"Panel: rating {panel.Rating} A, {panel.Slots} slots, {panel.PhaseType}");

        var wire = Wrap<Wire>(Native.New<AecbDbWire>());
        wire.HomeRun = true;
        wire.DisplayTickMarks = true;
        foreach (double placement in new[] { 0.2, 0.5, 0.8 })
        {
            AecbWireAnnotationTick* tick = Native.New<AecbWireAnnotationTick>();
            tick->PlacementParameter = placement;
            wire.AnnotationTicks.Add(Wrap<WireAnnotationTick>(tick));
        }
        Console.WriteLine($"Wire: home run {wire.HomeRun}, tick marks {wire.DisplayTickMarks}, {wire.AnnotationTicks.Count} ticks at "
            + string.Join(", ", wire.AnnotationTicks.Cast<WireAnnotationTick>().Select(t => t.PlacementParameter)));

        AecbElecAbstractPanel* main = HostPanel(1, PanelPhaseType.ThreePhase, PanelWires.FourWire);
        AecbElecAbstractPanel* sub = HostPanel(2, PanelPhaseType.ThreePhase, PanelWires.ThreeWire);
        AecbCalcAllCircuits* calc = Native.New<AecbCalcAllCircuits>();
        // The main panel gets a 1-pole circuit at slot 1, a 2-pole circuit at slot 3 and a 3-pole
        // feeder to the sub panel at slot 7, and the sub panel gets one 1-pole circuit, four
        // circuits in all.
        HostCircuit(calc, main, 1, 1, 1200);
        HostCircuit(calc, main, 3, 2, 2400);
        HostCircuit(calc, main, 7, 3, 0, sub);
        HostCircuit(calc, sub, 1, 1, 900);
        var allCircuits = Wrap<CalculateAllCircuits>(calc);
        var mainPanel = Wrap<AbstractPanel>(main);
        var subPanel = Wrap<AbstractPanel>(sub);

        Console.WriteLine($"Board: {allCircuits.CircuitCount} circuits, {allCircuits.GetAllSubCircuitIds(mainPanel).Count} under the main panel, "
            + $"{allCircuits.GetAllSubCircuits(mainPanel).Length} sub panel, sub panel of main: {allCircuits.IsSubPanel(mainPanel, subPanel, true)}");
        // The native pointer of the returned wrapper is read directly as the per-phase value
        // structure.
        var demandLoad = (AecbCircuitDataValue*)allCircuits.GetDemandLoad(mainPanel).UnmanagedObject;
        Console.WriteLine($"Demand load by phase: {demandLoad->DemandLoad[0]} / {demandLoad->DemandLoad[1]} / {demandLoad->DemandLoad[2]} "
            + $"of loads {demandLoad->Load[0]} / {demandLoad->Load[1]} / {demandLoad->Load[2]} (sum of loads {1200 + 2400 + 900})");
        Console.WriteLine($"Panel voltage: {allCircuits.GetPanelProperties(mainPanel).PanelVoltage}");
        Console.WriteLine($"Slot table: {Wrap<PanelSlotTable>(Native.New<AecbElecPanelSlotTable>()).ConstructSlotTable(mainPanel, allCircuits)}, phases of slots 1-6: "
            + string.Join(" ", Enumerable.Range(1, 6).Select(slot => PanelSlotTable.CalculateMappedPhase(slot, 3))));
    }
}

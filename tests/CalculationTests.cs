/*
 * Tests the electrical calculation layer through wrappers over native structs. Each test gets
 * structs from Native.New, fills their fields directly, wraps them with Host.Wrap, and then checks
 * both the wrapper's results and the native fields it writes back. Small helpers build load
 * groups, data values, panels and circuits. The Board class builds a three-level panel tree that
 * the sub-circuit, demand-load and panel-property tests share. Circuit ids come from the order
 * circuits are added, and slot numbers decide which phase each pole lands on, so the expected
 * numbers in the later tests follow from the helpers' argument order.
 */
using System;
using System.Linq;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Building.Elec;
using Autodesk.Aec.Building.Elec.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Xunit;
using Circuit = Autodesk.Aec.Building.Elec.Circuit;
using RawData = AecbElecDemandLoadRawData;

/// <summary>
/// The class is unsafe because every test handles the native structs through pointers.
/// </summary>
public unsafe class CalculationTests
{
    /// <summary>
    /// Builds one load group. Unset phases and the demand factor default to zero and the panel to
    /// none, so Group(1, 100) is a category-1 group with 100 on phase 1 only.
    /// </summary>
    private static RawData Group(long category, double phase1, double phase2 = 0, double phase3 = 0, double factor = 0, AecbElecAbstractPanel* panel = null)
        => new RawData { LoadCategoryId = category, GroupLoadPhase1 = phase1, GroupLoadPhase2 = phase2, GroupLoadPhase3 = phase3, DemandFactor = factor, Panel = panel };

    /// <summary>
    /// Returns a data value holding the given groups in argument order, appended by bumping
    /// RawDataCount. With no arguments it holds no groups, and the tests use that as an empty
    /// accumulator.
    /// </summary>
    private static AecbCircuitDataValue* NewValue(params RawData[] groups)
    {
        AecbCircuitDataValue* value = Native.New<AecbCircuitDataValue>();
        foreach (RawData group in groups)
            value->RawData[value->RawDataCount++] = group;
        return value;
    }

    /// <summary>
    /// Creates a database panel with the given phase type, slot count and wire count, plus an
    /// abstract panel that points to it and carries the id the tests compare and look panels up by.
    /// The defaults give a three-phase, 42-slot, four-wire panel.
    /// </summary>
    private static AecbElecAbstractPanel* NewPanel(long id, PanelPhaseType phaseType = PanelPhaseType.ThreePhase, ushort slots = 42, PanelWires wires = PanelWires.FourWire)
    {
        // The cast from PanelWires into the struct's nested enum maps by numeric value.
        AecbDbPanel* panel = Native.New<AecbDbPanel>();
        *panel = new AecbDbPanel { PhaseType = phaseType, Slots = slots, Wires = (AecbDbPanel.PanelWires)wires };
        AecbElecAbstractPanel* abstractPanel = Native.New<AecbElecAbstractPanel>();
        *abstractPanel = new AecbElecAbstractPanel { Panel = panel, Id = id };
        return abstractPanel;
    }

    /// <summary>
    /// Appends a circuit to the calculation struct. The id is the old count plus one, so circuits
    /// are numbered 1, 2, 3 in the order added, and the sub-circuit tests rely on this when they
    /// look circuits up by ObjectId. A non-null subPanel marks the circuit as feeding that panel.
    /// </summary>
    private static void AddCircuit(AecbCalcAllCircuits* calc, AecbElecAbstractPanel* panel, int startSlot, int poles, AecbCircuitDataValue* value = null, AecbElecAbstractPanel* subPanel = null)
    {
        // Dereferencing copies the data value into the circuit, so later changes to the passed
        // struct don't reach it. A null value gives an empty default, which is how feeder circuits
        // are added.
        calc->Circuits[calc->CircuitCount] = new AecbCalcAllCircuits.CalcCircuit
        {
            Id = calc->CircuitCount + 1, Panel = panel, SubPanel = subPanel, StartSlot = startSlot, Poles = poles,
            Value = value == null ? default : *value
        };
        calc->CircuitCount++;
    }

    [Fact]
    public void CircuitMarkersAreRecognisedAndDistinct()
    {
        // The fresh circuit is wrapped only to read its marker values. Each predicate must accept
        // its own marker and reject the other marker or a plain value such as 120 volts or one
        // pole.
        var circuit = Host.Wrap<Circuit>(Native.New<AecbCircuit>());

        Assert.True(CircuitServices.VoltageIsUndefined(circuit.VoltageUndefined) && CircuitServices.VoltageIsByCircuit(circuit.VoltageByCircuit));
        Assert.True(CircuitServices.NoOfPolesIsUndefined(circuit.NoOfPolesUndefined) && CircuitServices.NoOfPolesIsByCircuit(circuit.NoOfPolesByCircuit));
        Assert.False(CircuitServices.VoltageIsUndefined(circuit.VoltageByCircuit) || CircuitServices.VoltageIsByCircuit(120));
        Assert.False(CircuitServices.NoOfPolesIsByCircuit(circuit.NoOfPolesUndefined) || CircuitServices.NoOfPolesIsUndefined(1));
    }

    [Fact]
    public void VoltageIsInRangeWithinTenPercentOfTheNominal()
    {
        var markers = Host.Wrap<Circuit>(Native.New<AecbCircuit>());

        // 208 × 1.1 = 228.8, so for three poles 228.7 is inside the band and 229 is outside. For
        // two poles, 187.3 is just above 208 × 0.9 = 187.2.
        Assert.True(CircuitServices.IsInRangeOfVoltageDefinitions(3, 228.7, 208));
        Assert.False(CircuitServices.IsInRangeOfVoltageDefinitions(3, 229, 208));
        Assert.True(CircuitServices.IsInRangeOfVoltageDefinitions(2, 187.3, 208));
        // For one pole, the passing 108.1 and the failing 108 bracket 0.9 × 208/√3 ≈ 108.08. A
        // band around 208 itself would put the lower bound at 187.2 and reject 108.1.
        Assert.True(CircuitServices.IsInRangeOfVoltageDefinitions(1, 108.1, 208));
        Assert.False(CircuitServices.IsInRangeOfVoltageDefinitions(1, 108, 208));
        // A marker in either the voltage or the pole argument makes the check fail instead of
        // being read as a number.
        Assert.False(CircuitServices.IsInRangeOfVoltageDefinitions(3, markers.VoltageUndefined, 208));
        Assert.False(CircuitServices.IsInRangeOfVoltageDefinitions(markers.NoOfPolesByCircuit, 208, 208));
    }

    [Fact]
    public void SystemTypesConnectWhenEqualOrUndefined()
    {
        // Equal types connect and unequal ones don't, while an Undefined first argument connects
        // to type 2.
        Assert.True(CircuitServices.ConnectionCheckBySystemType((SystemType)2, (SystemType)2));
        Assert.False(CircuitServices.ConnectionCheckBySystemType((SystemType)1, (SystemType)2));
        Assert.True(CircuitServices.ConnectionCheckBySystemType(SystemType.Undefined, (SystemType)2));
    }

    [Fact]
    public void ADeviceIsAJunctionBoxByItsStyle()
    {
        // Only a device whose style has Type JunctionBox counts; no style, or a style with its
        // default type, gives false. The struct is changed after wrapping and the same wrapper
        // sees each change.
        AecbDbDevice* device = Native.New<AecbDbDevice>();
        var wrapper = Host.Wrap<Device>(device);
        Assert.False(CircuitServices.IsJunctionBox(wrapper));

        device->Style = Native.New<AecbDbDeviceStyle>();
        Assert.False(CircuitServices.IsJunctionBox(wrapper));
        device->Style->Type = AecbEnums.Type.JunctionBox;
        Assert.True(CircuitServices.IsJunctionBox(wrapper));
    }

    [Fact]
    public void CircuitSumsItsDeviceLoadsByKind()
    {
        AecbCircuit* native = Native.New<AecbCircuit>();
        // The devices are two lighting loads (100 and 50), one estimated receptacle (180) and one
        // other load (500). Lighting sums to 150 and the total to 650, and only the estimated
        // device counts toward the estimated load, 180.
        foreach (var (load, kind, estimated) in new[] { (100.0, AecbCircuit.LoadKind.Lighting, false), (180.0, AecbCircuit.LoadKind.Receptacle, true),
            (500.0, AecbCircuit.LoadKind.Other, false), (50.0, AecbCircuit.LoadKind.Lighting, false) })
            native->Devices[native->DeviceCount++] = new AecbCircuit.CircuitDevice { Load = load, Kind = kind, Estimated = estimated };
        var circuit = Host.Wrap<Circuit>(native);

        // The clone is taken before the native device count is cut to 1. The clone must keep all
        // four devices, while the original wrapper then sees only the first device, 100.
        var copy = (Circuit)circuit.Clone();
        native->DeviceCount = 1;

        Assert.Equal((4, 150.0, 180.0, 500.0), (copy.DevicesInCircuitCount, copy.LightingLoadInCircuit, copy.ReceptacleLoadInCircuit, copy.OtherLoadInCircuit));
        Assert.Equal((650.0, 180.0), (copy.TotalLoadInCircuit, copy.EstimatedLoadInCircuit));
        Assert.Equal((1, 100.0), (circuit.DevicesInCircuitCount, circuit.TotalLoadInCircuit));
    }

    [Fact]
    public void DataValueAddsGroupsOnTheMappedPhasesAndTotalsThem()
    {
        AecbElecAbstractPanel* subPanel = NewPanel(9);
        AecbCircuitDataValue* native = NewValue();
        var value = Host.Wrap<CircuitDataValue>(native);
        // Category 1 carries 10, 20 and 30 with factor 0.5. Category 2 carries 5 on phase 1 and
        // belongs to the sub panel.
        var circuitLoads = Host.Wrap<CircuitDataValue>(NewValue(Group(1, 10, 20, 30, factor: 0.5), Group(2, 5, panel: subPanel)));

        // The three phase arguments say where source phases 1, 2 and 3 go. Here phase 1 goes to C,
        // phase 2 to A, and phase 3 is dropped, so category 1 becomes (20, 0, 10). The next call
        // sends phase 1 to A, adding 10 there, which gives (30, 0, 10). Both calls merge into one
        // category-1 group, and with false the sub-panel group is not stored.
        value.AddDataValue(circuitLoads, Phase.PhaseC, Phase.PhaseA, Phase.PhaseNotSet, false);
        value.AddDataValue(circuitLoads, Phase.PhaseA, Phase.PhaseNotSet, Phase.PhaseNotSet, false);
        // Load is the per-phase sum of the groups, and the demand load applies the factor: 30 ×
        // 0.5 = 15 and 10 × 0.5 = 5.
        value.CalculateLoad();
        value.CalculateDemandLoad();

        Assert.Equal(1, native->RawDataCount);
        Assert.Equal((30.0, 0.0, 10.0), (native->RawData[0].GroupLoadPhase1, native->RawData[0].GroupLoadPhase2, native->RawData[0].GroupLoadPhase3));
        Assert.Equal(new[] { 30.0, 0, 10 }, new[] { native->Load[0], native->Load[1], native->Load[2] });
        Assert.Equal(new[] { 15.0, 0, 5 }, new[] { native->DemandLoad[0], native->DemandLoad[1], native->DemandLoad[2] });

        // With the last argument at its default, the sub-panel group is stored too, and its 5
        // lands on phase B, the second phase. Category 1 merges again, so the count is 2.
        value.AddDataValue(circuitLoads, Phase.PhaseB, Phase.PhaseNotSet, Phase.PhaseNotSet);
        Assert.Equal(2, native->RawDataCount);
        Assert.Equal(5, native->RawData[1].GroupLoadPhase2);

        // Removing the sub panel drops only the group that carries it, and clearing resets both
        // the groups and the computed totals.
        value.RemoveAbstractPanel(Host.Wrap<AbstractPanel>(subPanel));
        Assert.Equal(1, native->RawDataCount);
        value.ClearAllRawData();
        Assert.Equal((0, 0.0), (native->RawDataCount, native->Load[0]));
    }

    [Fact]
    public void DataValuesCompareByTotalsAndGroups()
    {
        // These are the same groups in the opposite order, so group order doesn't affect equality.
        var value = Host.Wrap<CircuitDataValue>(NewValue(Group(1, 10), Group(2, 0, 20)));
        var same = Host.Wrap<CircuitDataValue>(NewValue(Group(2, 0, 20), Group(1, 10)));
        var copy = (CircuitDataValue)value.Clone();

        Assert.True(value == same && !(value != same) && value == copy);
        // After CalculateLoad only value has totals and the comparison fails, so the computed
        // totals are part of equality along with the groups.
        value.CalculateLoad();
        Assert.True(value != same && !(value == same));
        copy.ClearAllRawData();
        Assert.True(value != copy);
        CircuitDataValue none = null;
        // Both operators accept null on either side without throwing.
        Assert.True(none == null && !(none != null) && value != none);
    }

    [Fact]
    public void DataValueTranslatesCategoriesThroughTheIdMappingAndReportsMissingOnes()
    {
        AcDbDatabase* source = Native.New<AcDbDatabase>();
        // Source categories 5 and 6 are named Lighting and Motors, while the destination has only
        // Lighting, under id 1.
        source->Categories[source->CategoryCount++] = new AcDbDatabase.LoadCategory { Id = 5, Name = Native.String("Lighting") };
        source->Categories[source->CategoryCount++] = new AcDbDatabase.LoadCategory { Id = 6, Name = Native.String("Motors") };
        AcDbDatabase* destination = Native.New<AcDbDatabase>();
        destination->Categories[destination->CategoryCount++] = new AcDbDatabase.LoadCategory { Id = 1, Name = Native.String("Lighting") };
        AecbCircuitDataIdMapping* nativeMapping = Native.New<AecbCircuitDataIdMapping>();
        nativeMapping->Base.Destination = destination;
        var mapping = Host.Wrap<CircuitDataIdMapping>(nativeMapping);
        // Categories 5 and 6 are known to the source; 7 appears twice and is not, and the last
        // group also carries a panel.
        AecbCircuitDataValue* native = NewValue(Group(5, 1), Group(6, 2), Group(7, 3), Group(7, 4, panel: NewPanel(2)));
        var missing = new ObjectIdCollection();

        // CloneDefinitions must run before translation. It copies the missing Motors definition
        // into the destination, where it gets id 2, so 6 can map to 2 while 5 maps by name to the
        // existing 1.
        mapping.CloneDefinitions(Host.Wrap<Database>(source));
        Host.Wrap<CircuitDataValue>(native).TranslateLoadCategoryId(mapping, missing);

        Assert.Equal(2, destination->CategoryCount);
        Assert.Equal((2L, "Motors"), (destination->Categories[1].Id, new string(destination->Categories[1].Name)));
        // The unknown id 7 stays unchanged in both groups and is reported once in missing, not
        // once per group.
        Assert.Equal(new long[] { 1, 2, 7, 7 }, Enumerable.Range(0, 4).Select(i => native->RawData[i].LoadCategoryId));
        Assert.Equal((1, new ObjectId(7)), (missing.Count, missing[0]));
    }

    [Fact]
    public void RecordsTakeAValueAndCompareWithOrWithoutIndex()
    {
        var value = Host.Wrap<CircuitDataValue>(NewValue(Group(1, 10)));
        AecbCircuitDataRecord* nativeRecord = Native.New<AecbCircuitDataRecord>();
        AecbCircuitDataRecord* nativeOther = Native.New<AecbCircuitDataRecord>();
        var record = Host.Wrap<CircuitDataRecord>(nativeRecord);
        var other = Host.Wrap<CircuitDataRecord>(nativeOther);

        // Assigning through the property and copying with CopyFrom both store the groups in the
        // record, so after this only the index differs.
        record.CircuitDataValue = value;
        other.CopyFrom(value);
        nativeOther->Index = 1;
        var copy = (CircuitDataRecord)record.Clone();

        Assert.Equal(10, nativeRecord->Value.RawData[0].GroupLoadPhase1);
        // CompareWithoutIndex ignores the index difference that makes == false, and the clone
        // keeps both index and value, so it equals the record. Once other holds an empty value,
        // even the index-free comparison fails.
        Assert.True(record.CompareWithoutIndex(other));
        Assert.True(record != other && !(record == other));
        Assert.True(record == copy);
        CircuitDataRecord none = null;
        Assert.True(none == null && !(none != null) && record != none);
        other.CopyFrom(Host.Wrap<CircuitDataValue>(NewValue()));
        Assert.False(record.CompareWithoutIndex(other));
    }

    [Fact]
    public void AbstractPanelsCompareByIdAndFlags()
    {
        // Panel 2 is both external and unassigned, and panel 3 is only unassigned. The four flags
        // split unassigned panels into local and external ones: panel 2 is external-unassigned,
        // panel 3 local-unassigned.
        AecbElecAbstractPanel* local = NewPanel(1);
        AecbElecAbstractPanel* external = NewPanel(2);
        external->IsExternal = true;
        external->IsUnassigned = true;
        AecbElecAbstractPanel* unassigned = NewPanel(3);
        unassigned->IsUnassigned = true;
        var first = Host.Wrap<AbstractPanel>(local);
        var second = Host.Wrap<AbstractPanel>(external);

        // Equality goes by id, so a separate panel with id 1 equals first, and ordering follows
        // the ids, with 1 before 2.
        Assert.True(first == Host.Wrap<AbstractPanel>(NewPanel(1)) && first != second && !(first == second));
        Assert.True(first < second && second > first && !(second < first) && !(first > second));
        // Ordering against null throws ArgumentNullException, and Assert.Throws requires exactly
        // that type.
        Assert.Throws<ArgumentNullException>(() => first < null);
        Assert.Equal((false, false, false, false), (first.IsExternalPanel, first.IsUnassignPanel, first.IsLocalUnassignPanel, first.IsExternalUnassignPanel));
        Assert.Equal((true, true, false, true), (second.IsExternalPanel, second.IsUnassignPanel, second.IsLocalUnassignPanel, second.IsExternalUnassignPanel));
        var third = Host.Wrap<AbstractPanel>(unassigned);
        Assert.Equal((false, true, true, false), (third.IsExternalPanel, third.IsUnassignPanel, third.IsLocalUnassignPanel, third.IsExternalUnassignPanel));
    }

    [Fact]
    public void SlotsMapToPhasesByRow()
    {
        // With three phases each pair of slots shares a phase and the pairs cycle A, B, C: slots
        // 1–2 give A, 3–4 give B, 5–6 give C, and 7 starts at A again.
        Assert.Equal(new[] { Phase.PhaseA, Phase.PhaseA, Phase.PhaseB, Phase.PhaseB, Phase.PhaseC, Phase.PhaseC, Phase.PhaseA },
            Enumerable.Range(1, 7).Select(slot => PanelSlotTable.CalculateMappedPhase(slot, 3)));
        // With two phases the pairs cycle A, B, so slot 5, in the third pair, is A. Slot 0 and a
        // phase count of 0 both give PhaseNotSet.
        Assert.Equal(Phase.PhaseA, PanelSlotTable.CalculateMappedPhase(5, 2));
        Assert.Equal(Phase.PhaseNotSet, PanelSlotTable.CalculateMappedPhase(0, 3));
        Assert.Equal(Phase.PhaseNotSet, PanelSlotTable.CalculateMappedPhase(1, 0));
    }

    [Fact]
    public void PhasesIncreaseClockwiseOrCounterClockwiseOverThePanelsPhases()
    {
        // Clockwise steps go A → B → C → A, and counter-clockwise runs the other way, A → C → B →
        // A.
        Assert.Equal(new[] { Phase.PhaseB, Phase.PhaseC, Phase.PhaseA },
            new[] { Phase.PhaseA, Phase.PhaseB, Phase.PhaseC }.Select(p => PanelSlotTable.IncreasePhase(p, 3, PhaseDirection.ClockWise)));
        Assert.Equal(new[] { Phase.PhaseC, Phase.PhaseA, Phase.PhaseB },
            new[] { Phase.PhaseA, Phase.PhaseB, Phase.PhaseC }.Select(p => PanelSlotTable.IncreasePhase(p, 3, PhaseDirection.CounterClockWise)));
        // With two phases the cycle is only A and B in either direction, and with one phase A
        // stays A. PhaseNotSet is left as it is.
        Assert.Equal(Phase.PhaseA, PanelSlotTable.IncreasePhase(Phase.PhaseB, 2, PhaseDirection.ClockWise));
        Assert.Equal(Phase.PhaseB, PanelSlotTable.IncreasePhase(Phase.PhaseA, 2, PhaseDirection.CounterClockWise));
        Assert.Equal(Phase.PhaseA, PanelSlotTable.IncreasePhase(Phase.PhaseA, 1, PhaseDirection.ClockWise));
        Assert.Equal(Phase.PhaseNotSet, PanelSlotTable.IncreasePhase(Phase.PhaseNotSet, 3, PhaseDirection.ClockWise));
    }

    [Fact]
    public void SlotTableRefusesASlotTakenTwiceOrPastThePanel()
    {
        // The panel has six slots. The results fit poles that take every second slot: circuit 1
        // from slot 1 with two poles uses 1 and 3, and circuit 2 from slot 2 with three poles uses
        // 2, 4 and 6. The circuit on panel 2 is ignored.
        AecbElecAbstractPanel* panel = NewPanel(1, slots: 6);
        AecbCalcAllCircuits* calc = Native.New<AecbCalcAllCircuits>();
        AddCircuit(calc, panel, 1, 2);
        AddCircuit(calc, panel, 2, 3);
        AddCircuit(calc, NewPanel(2), 1, 1);
        var allCircuits = Host.Wrap<CalculateAllCircuits>(calc);
        var abstractPanel = Host.Wrap<AbstractPanel>(panel);
        var slotTable = Host.Wrap<PanelSlotTable>(Native.New<AecbElecPanelSlotTable>());

        Assert.True(slotTable.ConstructSlotTable(abstractPanel, allCircuits));
        // Four poles from slot 2 would need slot 8, which is past the six slots, so construction
        // fails.
        calc->Circuits[1].Poles = 4;
        Assert.False(slotTable.ConstructSlotTable(abstractPanel, allCircuits));
        calc->Circuits[1].Poles = 1;
        // One pole on slot 3 collides with circuit 1's second pole, so construction fails again.
        calc->Circuits[1].StartSlot = 3;
        Assert.False(slotTable.ConstructSlotTable(abstractPanel, allCircuits));
    }

    /// <summary>
    /// A main panel M (three phases) with a lighting circuit on slot 1, a two-pole circuit on slot 3 and a three-pole circuit
    /// on slot 5 that feeds the sub panel S (three phases, three wires); S has a lighting circuit on slot 1 and one on slot 3
    /// that feeds SS (one phase), which has a 30 load on slot 1.
    /// </summary>
    private sealed class Board
    {
        public readonly AecbElecAbstractPanel* Main = NewPanel(1);
        /// <summary>
        /// Ids 1, 2 and 3 identify the three panels. Only Sub is three-wire, which the
        /// panel-voltage test reads.
        /// </summary>
        public readonly AecbElecAbstractPanel* Sub = NewPanel(2, wires: PanelWires.ThreeWire);
        public readonly AecbElecAbstractPanel* SubSub = NewPanel(3, PanelPhaseType.SinglePhase);
        public readonly AecbCalcAllCircuits* Calc = Native.New<AecbCalcAllCircuits>();

        public Board()
        {
            // Circuits get ids 1 to 6 in this order: 1–3 on the main panel, 4–5 on Sub, and 6 on
            // SubSub. Circuits 3 and 5 carry no load of their own and only feed the next panel.
            AddCircuit(Calc, Main, 1, 1, NewValue(Group(1, 100, factor: 0.5)));
            AddCircuit(Calc, Main, 3, 2, NewValue(Group(2, 50, 50)));
            AddCircuit(Calc, Main, 5, 3, null, Sub);
            AddCircuit(Calc, Sub, 1, 1, NewValue(Group(1, 200, factor: 0.5)));
            AddCircuit(Calc, Sub, 3, 1, null, SubSub);
            AddCircuit(Calc, SubSub, 1, 1, NewValue(Group(3, 30)));
        }

        public CalculateAllCircuits AllCircuits => Host.Wrap<CalculateAllCircuits>(Calc);
    }

    [Fact]
    public void CalculationFindsSubCircuitsAndSubPanels()
    {
        var board = new Board();
        var all = board.AllCircuits;
        var main = Host.Wrap<AbstractPanel>(board.Main);
        var sub = Host.Wrap<AbstractPanel>(board.Sub);
        var subSub = Host.Wrap<AbstractPanel>(board.SubSub);
        // Flattens an id collection into an array of raw ids so it can be compared with an
        // expected array.
        long[] Ids(ObjectIdCollection ids) => Enumerable.Range(0, ids.Count).Select(i => ids[i].Id).ToArray();
        bool Same(AbstractPanel[] panels, params AbstractPanel[] expected) => panels.Length == expected.Length && panels.Zip(expected).All(p => p.First == p.Second);

        Assert.Equal(6, all.CircuitCount);
        // With the second argument true, only the panel's own circuits come back. Without it the
        // search descends through the feeder circuits into Sub and SubSub, which gives all six.
        Assert.Equal(new long[] { 1, 2, 3 }, Ids(all.GetAllSubCircuitIds(main, true)));
        Assert.Equal(new long[] { 1, 2, 3, 4, 5, 6 }, Ids(all.GetAllSubCircuitIds(main)));
        // Starting from circuit 3, the feeder of Sub, gives Sub's circuits 4 and 5, plus SubSub's
        // 6 in the deep search. Circuit 1 feeds no panel, so it has no sub-circuits.
        Assert.Equal(new long[] { 4, 5 }, Ids(all.GetAllSubCircuitIds(new ObjectId(3), true)));
        Assert.Equal(new long[] { 4, 5, 6 }, Ids(all.GetAllSubCircuitIds(new ObjectId(3))));
        Assert.Empty(Ids(all.GetAllSubCircuitIds(new ObjectId(1))));
        // The panel overloads return the fed panels rather than circuits, outermost first, and the
        // true flag again stops at the first level.
        Assert.True(Same(all.GetAllSubCircuits(main), sub, subSub));
        Assert.True(Same(all.GetAllSubCircuits(main, true), sub));
        Assert.True(Same(all.GetAllSubCircuits(new ObjectId(3)), subSub));
        // With true, IsSubPanel accepts only a directly fed panel, so SubSub, fed through Sub,
        // counts only with false. The relation is not symmetric.
        Assert.True(all.IsSubPanel(main, sub, true) && all.IsSubPanel(main, subSub, false));
        Assert.False(all.IsSubPanel(main, subSub, true) || all.IsSubPanel(sub, main, false));
    }

    [Fact]
    public void DemandLoadAddsTheCircuitsOnTheirPhasesAndTheSubPanelsAsConnections()
    {
        var board = new Board();
        var expected = Host.Wrap<CircuitDataValue>(NewValue());
        // The expected value is built by hand from the slot-to-phase rules. Circuit 1 on slot 1
        // goes to A, and circuit 2 from slot 3 with two poles goes to B and C.
        expected.AddDataValue(Host.Wrap<CircuitDataValue>(NewValue(Group(1, 100, factor: 0.5))), Phase.PhaseA, Phase.PhaseNotSet, Phase.PhaseNotSet);
        expected.AddDataValue(Host.Wrap<CircuitDataValue>(NewValue(Group(2, 50, 50))), Phase.PhaseB, Phase.PhaseC, Phase.PhaseNotSet);
        // These are Sub's loads, tagged with Sub as their panel. Sub's slot-1 circuit puts 200 on
        // its phase 1, and SubSub, fed from slot 3, arrives as 30 on phase 2. The three-pole
        // feeder from slot 5 maps Sub's phases 1, 2 and 3 onto C, A and B.
        var subConnection = NewValue(Group(1, 200, factor: 0.5, panel: board.Sub), Group(3, 0, 30, panel: board.Sub));
        expected.AddDataValue(Host.Wrap<CircuitDataValue>(subConnection), Phase.PhaseC, Phase.PhaseA, Phase.PhaseB);
        expected.CalculateLoad();
        expected.CalculateDemandLoad();

        CircuitDataValue demandLoad = board.AllCircuits.GetDemandLoad(Host.Wrap<AbstractPanel>(board.Main));

        Assert.True(demandLoad == expected);
        AecbCircuitDataValue* native = (AecbCircuitDataValue*)demandLoad.UnmanagedObject;
        // Loads are A = 100 + 30 = 130, B = 50 and C = 50 + 200 = 250. Demand is A = 100 × 0.5 +
        // 30 = 80, B = 50 and C = 50 + 200 × 0.5 = 150, so groups with factor 0 count at their
        // full load.
        Assert.Equal(new[] { 130.0, 50, 250 }, new[] { native->Load[0], native->Load[1], native->Load[2] });
        Assert.Equal(new[] { 80.0, 50, 150 }, new[] { native->DemandLoad[0], native->DemandLoad[1], native->DemandLoad[2] });
        // A panel that isn't in the circuit set gives null rather than an empty value.
        Assert.Null(board.AllCircuits.GetDemandLoad(Host.Wrap<AbstractPanel>(NewPanel(4))));
    }

    [Fact]
    public void PanelPropertiesGiveThePanelVoltage()
    {
        var board = new Board();
        var all = board.AllCircuits;

        // The four-wire main panel reports two voltages and the three-wire Sub only one. Sub is
        // passed as its database Panel rather than its abstract panel and still resolves. An
        // unknown panel throws a plain Exception, and the test checks its message.
        Assert.Equal("208/120", all.GetPanelProperties(Host.Wrap<AbstractPanel>(board.Main)).PanelVoltage);
        Assert.Equal("208", all.GetPanelProperties(Host.Wrap<Panel>(board.Sub->Panel)).PanelVoltage);
        Assert.Equal("Key not found!", Assert.Throws<Exception>(() => all.GetPanelProperties(Host.Wrap<AbstractPanel>(NewPanel(4)))).Message);
    }
}

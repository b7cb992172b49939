/*
 * Checks that the wrappers over native database structs read and write the struct fields behind
 * their properties. Each test fills a struct from Native.New, wraps it with Host.Wrap, sets values
 * through the wrapper or the struct, and expects the other side to show the same values.
 * ConvertFrom calls must copy the source part's fields into the Base member and throw a plain
 * Exception on null. Further tests cover the collection behind Wire.AnnotationTicks, check that
 * RXObject.Create returns the right wrapper type for each native type, and cover the settings in
 * ElecDBVariables, one of which is saved and passed on to later instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Building.Elec;
using Autodesk.Aec.Building.Elec.ApplicationServices;
using Autodesk.Aec.Building.Elec.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Xunit;
using DbCircuit = Autodesk.Aec.Building.Elec.DatabaseServices.Circuit;
using Type = System.Type;

public unsafe class DbObjectTests
{
    [Fact]
    public void PanelConvertsFromAnMvPartAndKeepsItsDesignData()
    {
        AecbDbMvPartBase* part = Native.New<AecbDbMvPartBase>();
        part->Width = 0.5;
        part->Height = 1.2;
        AecbDbPanel* native = Native.New<AecbDbPanel>();
        var panel = Host.Wrap<Panel>(native);

        // ConvertFrom copies the part's width and height into native->Base. The design properties
        // set after it are read back from the panel struct itself, so the wrapper writes them
        // there.
        panel.ConvertFrom(Host.Wrap<MultiViewPartBase>(part));
        panel.Rating = 225;
        panel.Slots = 42;
        panel.PhaseType = PanelPhaseType.ThreePhase;
        panel.Wires = PanelWires.FourWire;
        panel.MainSize = 200;
        panel.DesignCapacity = 180;
        panel.Mounting = PanelMounting.Recessed;
        panel.AICRating = 10000;
        panel.MainType = PanelMainType.MainCircuitBreaker;

        Assert.Equal((0.5, 1.2), (native->Base.Width, native->Base.Height));
        Assert.Equal((225.0, (short)42, PanelPhaseType.ThreePhase), (panel.Rating, panel.Slots, panel.PhaseType));
        Assert.Equal((int)PanelWires.FourWire, (int)native->Wires);
        Assert.Equal((200.0, 180.0, 10000.0), (native->MainSize, native->DesignCapacity, native->AICRating));
        Assert.Equal(((int)PanelMounting.Recessed, (int)PanelMainType.MainCircuitBreaker), ((int)native->Mounting, (int)native->MainType));
        // Assert.Throws matches the exact type, so null must raise System.Exception itself, not a
        // subclass.
        Assert.Throws<Exception>(() => panel.ConvertFrom(null));
    }

    [Fact]
    public void StylesSystemDefinitionAndDatabaseCircuitKeepTheirSettings()
    {
        var panelStyle = Host.Wrap<PanelStyle>(Native.New<AecbDbPanelStyle>());
        var deviceStyle = Host.Wrap<DeviceStyle>(Native.New<AecbDbDeviceStyle>());
        var system = Host.Wrap<ElectricalSystemDefinition>(Native.New<AecbDbElecSystemDef>());
        AecbDbCircuit* nativeCircuit = Native.New<AecbDbCircuit>();
        var circuit = Host.Wrap<DbCircuit>(nativeCircuit);
        AecbDbDemandFactorStyle* nativeFactor = Native.New<AecbDbDemandFactorStyle>();
        nativeFactor->DemandFactor = 0.8;
        // The public enum is cast into the struct's nested enum by numeric value, and the wrapper
        // must turn it back into RangeLoad.
        nativeFactor->DemandFactorType = (AecbDbDemandFactorStyle.AecbDemandFactorType)DemandFactorType.RangeLoad;
        var factorStyle = Host.Wrap<DemandFactorStyle>(nativeFactor);

        panelStyle.Type = (Autodesk.Aec.Building.DatabaseServices.Type)2;
        deviceStyle.Type = Autodesk.Aec.Building.DatabaseServices.Type.JunctionBox;
        system.ElectricalDomainType = (Domain)3;
        circuit.SystemType = (SystemType)4;
        circuit.CircuitType = (CircuitType)2;
        circuit.StartSlotNumber = 7;
        circuit.PhaseOrder = CircuitPhaseOrder.StartPhaseBAndCounterClockWise;
        // IsCopy is set only on the struct, so the wrapper's IsCopy must read it from there.
        nativeCircuit->IsCopy = true;

        Assert.Equal((Autodesk.Aec.Building.DatabaseServices.Type)2, panelStyle.Type);
        Assert.Equal(Autodesk.Aec.Building.DatabaseServices.Type.JunctionBox, deviceStyle.Type);
        Assert.Equal((Domain)3, system.ElectricalDomainType);
        Assert.Equal(((SystemType)4, (CircuitType)2, (short)7), (circuit.SystemType, circuit.CircuitType, circuit.StartSlotNumber));
        Assert.Equal(CircuitPhaseOrder.StartPhaseBAndCounterClockWise, circuit.PhaseOrder);
        Assert.True(circuit.IsCopy);
        Assert.Equal((0.8, DemandFactorType.RangeLoad), (factorStyle.DemandFactor, factorStyle.DemandFactorType));
    }

    [Fact]
    public void WireConvertsFromAMultiSegmentAndKeepsItsSettings()
    {
        AecbDbMultiSegment* segment = Native.New<AecbDbMultiSegment>();
        segment->Length = 12.5;
        AecbDbWire* native = Native.New<AecbDbWire>();
        var wire = Host.Wrap<Wire>(native);

        // Only the length is checked as copied from the segment. The two flags are set afterwards
        // and read back.
        wire.ConvertFrom(Host.Wrap<MultiSegment>(segment));
        wire.DisplayTickMarks = true;
        wire.HomeRun = true;

        Assert.Equal(12.5, native->Base.Length);
        Assert.True(wire.DisplayTickMarks && wire.HomeRun);
        Assert.Throws<Exception>(() => wire.ConvertFrom(null));
    }

    /// <summary>
    /// Builds a wrapped tick with only its placement set, which is enough to tell ticks apart in
    /// the asserts.
    /// </summary>
    private static WireAnnotationTick NewTick(double placement)
    {
        AecbWireAnnotationTick* tick = Native.New<AecbWireAnnotationTick>();
        tick->PlacementParameter = placement;
        return Host.Wrap<WireAnnotationTick>(tick);
    }

    [Fact]
    public void WireTicksAreAddedReadRemovedAndCleared()
    {
        var ticks = Host.Wrap<Wire>(Native.New<AecbDbWire>()).AnnotationTicks;

        // Add returns the new item's index, 0, 1 and 2 in turn.
        Assert.Equal(0, ticks.Add(NewTick(0.25)));
        Assert.Equal(1, ticks.Add(NewTick(0.5)));
        Assert.Equal(2, ticks.Add(NewTick(0.75)));

        Assert.Equal(3, ticks.Count);
        Assert.IsType<WireAnnotationTick>(ticks[1]);
        Assert.Equal(0.5, ticks[1].PlacementParameter);
        Assert.Equal(new[] { 0.25, 0.5, 0.75 }, ticks.Cast<WireAnnotationTick>().Select(t => t.PlacementParameter));
        var copy = new WireAnnotationTick[4];
        // Copying from array index 1 leaves copy[0] empty and puts the three ticks at indexes 1–3,
        // so the last tick, 0.75, is at copy[3].
        ticks.CopyTo(copy, 1);
        Assert.Equal(0.75, copy[3].PlacementParameter);

        // Removing index 0 shifts the rest down and keeps their order.
        ticks.RemoveAt(0);
        Assert.Equal(new[] { 0.5, 0.75 }, ticks.Cast<WireAnnotationTick>().Select(t => t.PlacementParameter));
        ticks.Clear();
        Assert.Empty(ticks);
    }

    [Fact]
    public void WireTicksRefuseBadIndexesArraysAndSearches()
    {
        var ticks = Host.Wrap<Wire>(Native.New<AecbDbWire>()).AnnotationTicks;
        var tick = NewTick(0.5);
        ticks.Add(tick);

        // With one tick, index 1 is past the end. Copying one tick into a one-element array from
        // index 1 leaves no room, which must give ArgumentException, not
        // ArgumentOutOfRangeException.
        Assert.Throws<ArgumentOutOfRangeException>(() => ticks[1]);
        Assert.Throws<ArgumentOutOfRangeException>(() => ticks.RemoveAt(-1));
        Assert.Throws<ArgumentNullException>(() => ticks.CopyTo(null, 0));
        Assert.Throws<ArgumentException>(() => ticks.CopyTo(new WireAnnotationTick[1], 1));
        // Search, insert-by-position and remove-by-item all throw InvalidOperationException. What
        // the collection offers is the indexer plus Add, RemoveAt, CopyTo, Clear and enumeration.
        Assert.Throws<InvalidOperationException>(() => ticks.Contains(tick));
        Assert.Throws<InvalidOperationException>(() => ticks.IndexOf(tick));
        Assert.Throws<InvalidOperationException>(() => ticks.Insert(0, tick));
        Assert.Throws<InvalidOperationException>(() => ticks.Remove(tick));
    }

    [Fact]
    public void WireTickKeepsItsFlags()
    {
        var tick = NewTick(0.4);

        // Only Viewable and IsFlippedY are set, and IsFlippedX must stay false, so the flags are
        // stored separately.
        tick.Viewable = true;
        tick.IsFlippedY = true;

        Assert.Equal((0.4, true, false, true), (tick.PlacementParameter, tick.Viewable, tick.IsFlippedX, tick.IsFlippedY));
    }

    [Fact]
    public void WireStyleKeepsItsSettingsAndReadsItsConductors()
    {
        AecbDbWireStyle* native = Native.New<AecbDbWireStyle>();
        // These strings are set only in the struct and must come back as managed strings through
        // the wrapper.
        native->ConductorMaterial = Native.String("Copper");
        native->NeutralInsulation = Native.String("THHN");
        native->GroundSize = Native.String("#10");
        var style = Host.Wrap<WireStyle>(native);

        style.HomeRunSize = 0.2;
        style.HomeRunOneArrowPerCircuit = true;
        style.ConductorTickRotation = 45;
        style.ShowTickMarkOnHomeRunSegment = true;
        style.TickDistanceBetweenGroup2 = 0.05;
        style.ConductorNumberOfWires = 3;
        style.NeutralTemperatureRating = 75;
        style.MatchNeutralSizeOfHot = true;
        style.CrossingType = WireCrossingType.Hop;
        style.CrossingSize = 0.1;
        style.CrossingPriority = 2;
        style.ConnectionSize = 0.3;

        Assert.Equal((0.2, true, 45.0, true), (style.HomeRunSize, style.HomeRunOneArrowPerCircuit, style.ConductorTickRotation, style.ShowTickMarkOnHomeRunSegment));
        // ConductorNumberOfWires and CrossingPriority are short, so the expected tuples cast to
        // short; tuples with different element types would not compare equal.
        Assert.Equal((0.05, (short)3, 75.0, true), (style.TickDistanceBetweenGroup2, style.ConductorNumberOfWires, style.NeutralTemperatureRating, style.MatchNeutralSizeOfHot));
        Assert.Equal((WireCrossingType.Hop, 0.1, (short)2, 0.3), (style.CrossingType, style.CrossingSize, style.CrossingPriority, style.ConnectionSize));
        Assert.Equal(("Copper", "THHN", "#10", ""), (style.ConductorMaterial, style.NeutralInsulation, style.GroundSize, style.IsolatedGroundMaterial));
    }

    [Fact]
    public void SegmentsFittingsAndDevicesConvertFromTheirBasePart()
    {
        AecbDbSegment* segment = Native.New<AecbDbSegment>();
        segment->Width = 0.3;
        AecbDbFitting* fitting = Native.New<AecbDbFitting>();
        fitting->Height = 0.1;
        AecbDbMvPartBase* part = Native.New<AecbDbMvPartBase>();
        part->Width = 0.2;
        AecbDbCableTray* tray = Native.New<AecbDbCableTray>();
        AecbDbConduit* conduit = Native.New<AecbDbConduit>();
        AecbDbCableTrayFitting* trayFitting = Native.New<AecbDbCableTrayFitting>();
        AecbDbConduitFitting* conduitFitting = Native.New<AecbDbConduitFitting>();
        AecbDbDevice* device = Native.New<AecbDbDevice>();

        // The tray and conduit both convert from one segment, the two fittings from one fitting,
        // and the device from a multi-view part. Each must copy the source's dimension into its
        // Base.
        Host.Wrap<CableTray>(tray).ConvertFrom(Host.Wrap<Segment>(segment));
        Host.Wrap<Conduit>(conduit).ConvertFrom(Host.Wrap<Segment>(segment));
        Host.Wrap<CableTrayFitting>(trayFitting).ConvertFrom(Host.Wrap<Fitting>(fitting));
        Host.Wrap<ConduitFitting>(conduitFitting).ConvertFrom(Host.Wrap<Fitting>(fitting));
        Host.Wrap<Device>(device).ConvertFrom(Host.Wrap<MultiViewPartBase>(part));

        Assert.Equal((0.3, 0.3), (tray->Base.Width, conduit->Base.Width));
        Assert.Equal((0.1, 0.1), (trayFitting->Base.Height, conduitFitting->Base.Height));
        Assert.Equal(0.2, device->Base.Width);
        // Two of the converters are checked on null and must throw a plain Exception, as the panel
        // and wire do.
        Assert.Throws<Exception>(() => Host.Wrap<Conduit>(conduit).ConvertFrom(null));
        Assert.Throws<Exception>(() => Host.Wrap<CableTrayFitting>(trayFitting).ConvertFrom(null));
    }

    [Fact]
    public void CableTrayAndItsFittingKeepTheirPattern()
    {
        AecbDbCableTray* nativeTray = Native.New<AecbDbCableTray>();
        // The built-in pattern is set only on the structs and read back through the wrappers as
        // BuiltInPattern by numeric value, while the spacing goes in through the wrappers.
        nativeTray->BuiltInGraphicsPattern2Line = 2;
        AecbDbCableTrayFitting* nativeFitting = Native.New<AecbDbCableTrayFitting>();
        nativeFitting->BuiltInGraphicsPattern2Line = 3;
        var tray = Host.Wrap<CableTray>(nativeTray);
        var fitting = Host.Wrap<CableTrayFitting>(nativeFitting);

        tray.PatternSpacing2Line = 0.15;
        fitting.PatternSpacing2Line = 0.25;

        Assert.Equal((0.15, (BuiltInPattern)2), (tray.PatternSpacing2Line, tray.BuiltInGraphicsPattern2Line));
        Assert.Equal((0.25, (BuiltInPattern)3), (fitting.PatternSpacing2Line, fitting.BuiltInGraphicsPattern2Line));
    }

    [Fact]
    public void CircuitPropertyConnectionInformationAndRawDataReadTheirValues()
    {
        // Context and Type are stored as native values and come back as the public Context and
        // DataType enums. Double and Int are separate fields, and both read back.
        AecbCircuitProperty* property = Native.New<AecbCircuitProperty>();
        *property = new AecbCircuitProperty { Context = (AecbEnums.Context)2, Type = (int)DataType.Double, Double = 1.5, Int = 7 };
        var circuitProperty = Host.Wrap<CircuitProperty>(property);
        var connection = Host.Wrap<PanelConnectionInformation>(Native.New<AecbElecPanelConnectionInfo>());
        var rawData = Host.Wrap<DemandLoadRawData>(Native.New<AecbElecDemandLoadRawData>());
        AecbElecDemandLoadRawData* otherNative = Native.New<AecbElecDemandLoadRawData>();
        var other = Host.Wrap<DemandLoadRawData>(otherNative);

        connection.PanelConnectionType = PanelConnectionType.SubFeedLugs;
        rawData.GroupLoadPhase1 = 1200;
        // Both raw-data wrappers end up with the same phase-1 load and default fields otherwise,
        // so they compare equal. Changing only DemandFactor on one struct breaks equality, so the
        // factor is part of the comparison.
        other.GroupLoadPhase1 = 1200;

        Assert.Equal(((Context)2, DataType.Double, 1.5, 7), (circuitProperty.Context, circuitProperty.Type, circuitProperty.Double, circuitProperty.Int));
        Assert.Equal(PanelConnectionType.SubFeedLugs, connection.PanelConnectionType);
        Assert.Equal(1200, rawData.GroupLoadPhase1);
        Assert.True(rawData == other && !(rawData != other));
        otherNative->DemandFactor = 0.5;
        Assert.True(rawData != other && !(rawData == other));
    }

    /// <summary>
    /// Pairs each native struct type with the wrapper type RXObject.Create must return for it,
    /// turned into the object arrays that xUnit's MemberData needs.
    /// </summary>
    public static IEnumerable<object[]> WrappedClasses => new (Type Native, Type Wrapper)[]
    {
        (typeof(AecbDbPanel), typeof(Panel)), (typeof(AecbDbPanelStyle), typeof(PanelStyle)), (typeof(AecbDictPanelStyle), typeof(DictionaryPanelStyle)),
        (typeof(AecbDbWire), typeof(Wire)), (typeof(AecbDbWireStyle), typeof(WireStyle)), (typeof(AecbDictWireStyle), typeof(DictionaryWireStyle)),
        (typeof(AecbWireAnnotationTick), typeof(WireAnnotationTick)), (typeof(AecbDbCableTray), typeof(CableTray)),
        (typeof(AecbDbCableTrayStyle), typeof(CableTrayStyle)), (typeof(AecbDictCableTrayStyle), typeof(DictionaryCableTrayStyle)),
        (typeof(AecbDbConduit), typeof(Conduit)), (typeof(AecbDbConduitStyle), typeof(ConduitStyle)), (typeof(AecbDictConduitStyle), typeof(DictionaryConduitStyle)),
        (typeof(AecbDbDevice), typeof(Device)), (typeof(AecbDbDeviceStyle), typeof(DeviceStyle)), (typeof(AecbDictDeviceStyle), typeof(DictionaryDeviceStyle)),
        (typeof(AecbDbCableTrayFitting), typeof(CableTrayFitting)), (typeof(AecbDbCableTrayFittingStyle), typeof(CableTrayFittingStyle)),
        (typeof(AecbDictCableTrayFittingStyle), typeof(DictionaryCableTrayFittingStyle)), (typeof(AecbDbConduitFitting), typeof(ConduitFitting)),
        (typeof(AecbDbConduitFittingStyle), typeof(ConduitFittingStyle)), (typeof(AecbDictConduitFittingStyle), typeof(DictionaryConduitFittingStyle)),
        (typeof(AecbDbCableTrayRiseDropStyle), typeof(CableTrayRiseDropStyle)), (typeof(AecbDictCableTrayRiseDropStyle), typeof(DictionaryCableTrayRiseDropStyle)),
        (typeof(AecbDbConduitRiseDropStyle), typeof(ConduitRiseDropStyle)), (typeof(AecbDictConduitRiseDropStyle), typeof(DictionaryConduitRiseDropStyle)),
        (typeof(AecbDbElecSystemDef), typeof(ElectricalSystemDefinition)), (typeof(AecbDictElecSystemDef), typeof(DictionaryElectricalSystemDefinition)),
        (typeof(AecbDbCircuit), typeof(DbCircuit)), (typeof(AecbDictCircuit), typeof(DictionaryCircuit)),
        (typeof(AecbDbDemandFactorStyle), typeof(DemandFactorStyle)), (typeof(AecbDictDemandFactorStyle), typeof(DictionaryDemandFactorStyle)),
        (typeof(AecbDbVarsAecbElecBase), typeof(ElecDBVariables)), (typeof(AecbCircuit), typeof(Autodesk.Aec.Building.Elec.Circuit)),
        (typeof(AecbCircuitDataValue), typeof(CircuitDataValue)), (typeof(AecbCircuitDataRecord), typeof(CircuitDataRecord)),
        (typeof(AecbCircuitDataIdMapping), typeof(CircuitDataIdMapping)), (typeof(AecbCircuitProperty), typeof(CircuitProperty)),
        (typeof(AecbElecAbstractPanel), typeof(AbstractPanel)), (typeof(AecbElecDemandLoadRawData), typeof(DemandLoadRawData)),
        (typeof(AecbElecPanelConnectionInfo), typeof(PanelConnectionInformation)), (typeof(AecbCalcAllCircuits), typeof(CalculateAllCircuits)),
        (typeof(AecbElecPanelProperties), typeof(PanelProperties)), (typeof(AecbElecPanelSlotTable), typeof(PanelSlotTable)),
    }.Select(pair => new object[] { pair.Native, pair.Wrapper });

    [Theory]
    [MemberData(nameof(WrappedClasses))]
    public void CreateGivesTheWrapperOfTheNativeClass(Type nativeType, Type wrapperType)
    {
        // Native.New is generic, so it is called through reflection with the runtime type. The
        // boxed pointer it returns is unboxed with System.Reflection.Pointer and cast to IntPtr.
        var pointer = (IntPtr)System.Reflection.Pointer.Unbox(typeof(Native).GetMethod(nameof(Native.New)).MakeGenericMethod(nativeType).Invoke(null, null));

        // The exact wrapper type is checked, so returning a base-class wrapper would fail.
        Assert.IsType(wrapperType, RXObject.Create(pointer, true));
    }
}

/// <summary>
/// Tests the wrapper over the electrical database variables struct: settings on one instance, and a
/// value that carries over to new instances.
/// </summary>
public unsafe class ElecDBVariablesTests
{
    [Fact]
    public void VariablesKeepTheirSettings()
    {
        AecbDbVarsAecbElecBase* native = Native.New<AecbDbVarsAecbElecBase>();
        // These three fields are written only in the struct and checked through the wrapper, while
        // the rest go in through the wrapper.
        native->LayoutConduitLabelStyle2 = 3;
        native->NumNodesCableTrayLabelStyle1 = 4;
        native->DistanceCableTrayLabelStyle2 = 1.5;
        var variables = Host.Wrap<ElecDBVariables>(native);

        variables.CableTrayPattern = (BuiltInPattern)2;
        variables.CableTrayPatternSpacing = 0.5;
        variables.DefaultConduitConnectionType = (ConnectionType)1;
        variables.UseDefaultConduitLabelStyle1 = true;
        variables.CircuitNamingPrefixType = 2;
        variables.CircuitNamingStartNumber = 100;
        variables.CircuitingVarCollection = 9;
        variables.CircuitingOverloadValue = 80;
        variables.CircuitingDisplayInCircuitManager = true;
        variables.UsingElectricalObjects = true;
        variables.ElbowDisplayStraightCenterLine = true;

        Assert.Equal(((BuiltInPattern)2, 0.5, (ConnectionType)1, true), (variables.CableTrayPattern, variables.CableTrayPatternSpacing, variables.DefaultConduitConnectionType, variables.UseDefaultConduitLabelStyle1));
        // CircuitNamingPrefixType is short, so the expected tuple uses (short)2 for the tuple
        // comparison to match.
        Assert.Equal(((short)2, 100, 9, 80), (variables.CircuitNamingPrefixType, variables.CircuitNamingStartNumber, variables.CircuitingVarCollection, variables.CircuitingOverloadValue));
        Assert.True(variables.CircuitingDisplayInCircuitManager && variables.UsingElectricalObjects && variables.ElbowDisplayStraightCenterLine);
        Assert.Equal((3, 4, 1.5), (variables.LayoutConduitLabelStyle2, variables.NumNodesCableTrayLabelStyle1, variables.DistanceCableTrayLabelStyle2));
    }

    [Fact]
    public void ASavedValueIsWhatNewVariablesStartWithAnUnsavedChangeIsNot()
    {
        var variables = Host.Wrap<ElecDBVariables>(Native.New<AecbDbVarsAecbElecBase>());
        variables.CircuitingTemperatureValue = 90;
        variables.CircuitingLoadType = 3;
        // Only the temperature is saved. A later instance must start at 90, while the unsaved load
        // type 3 does not carry over, so the saved value outlives the instance it was set on.
        variables.SaveCircuitingTemperatureValue();

        var next = Host.Wrap<ElecDBVariables>(Native.New<AecbDbVarsAecbElecBase>());

        Assert.Equal(90, next.CircuitingTemperatureValue);
        Assert.NotEqual(3, next.CircuitingLoadType);
    }
}

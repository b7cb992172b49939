// Stand-in for the host's native entry points of its Db objects (panels, wires and ticks, cable trays, conduits,
// devices, fittings, styles, the drawing's electrical settings): each get/set pair reads or writes one field
// of the native object; a setter returns the status 0 (ok).
using System.Runtime.InteropServices;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Building.Elec.DatabaseServices;

unsafe partial class Module1
{
    internal const int Capacity = 16;
    internal const int eOk = 0;
    internal const int eNullObjectPointer = 5;
    internal const int eOutOfRange = 34;

    /// <summary>The saved defaults that a newly allocated AecbDbVarsAecbElecBase starts from.</summary>
    internal static AecbDbVarsAecbElecBase SavedElecVariables;

    /// <summary>
    /// Memory from this stub's new comes back zero-filled, unlike C++ operator new, which leaves it
    /// uninitialized.
    /// </summary>
    internal static void* @new(ulong size) => NativeMemory.AllocZeroed((nuint)size);

    internal static void delete(void* p, ulong size)
    {
        Native.ClassOf.TryRemove((System.IntPtr)p, out _);
        NativeMemory.Free(p);
    }

    /// <summary>A copy of a native object, as its copy constructor makes it.</summary>
    internal static T* Copy<T>(T* p) where T : unmanaged
    {
        T* copy = Native.New<T>();
        *copy = *p;
        return copy;
    }

    internal static int Set<T>(ref T field, T value)
    {
        field = value;
        return eOk;
    }

    internal static byte ToByte(bool value) => value ? (byte)1 : (byte)0;

    /// <summary>ConvertFrom: copies the source's base part into this object.</summary>
    internal static int CopyBase<T>(T* to, T* from) where T : unmanaged
    {
        if (from == null)
            return eNullObjectPointer;
        *to = *from;
        return eOk;
    }

    internal static int AddId(NativeObjectIdCollection* ids, long id)
    {
        if (ids->Count == Capacity)
            return eOutOfRange;
        ids->Ids[ids->Count++] = id;
        return eOk;
    }

    internal static char* GetStringBuffer(ComponentKey* p) => p->Buffer;

    internal static AecbEnums.Context GetCircuitPropertyContext(AecbCircuitProperty* p) => p->Context;
    internal static int GetCircuitPropertyType(AecbCircuitProperty* p) => p->Type;
    internal static double GetCircuitPropertyDouble(AecbCircuitProperty* p) => p->Double;
    internal static int GetCircuitPropertyInt(AecbCircuitProperty* p) => p->Int;
    internal static void DestroyCircuitProperty(AecbCircuitProperty* p) => ReleaseCircuitProperty(p);

    internal static int ConvertPanelFrom(AecbDbPanel* p, AecbDbMvPartBase* from) => CopyBase(&p->Base, from);
    internal static double GetPanelRating(AecbDbPanel* p) => p->Rating;
    internal static int SetPanelRating(AecbDbPanel* p, double value) => Set(ref p->Rating, value);
    internal static ushort GetPanelSlots(AecbDbPanel* p) => p->Slots;
    internal static int SetPanelSlots(AecbDbPanel* p, ushort value) => Set(ref p->Slots, value);
    internal static PanelPhaseType GetPanelPhaseType(AecbDbPanel* p) => p->PhaseType;
    internal static void SetPanelPhaseType(AecbDbPanel* p, PanelPhaseType value) => p->PhaseType = value;
    internal static int SetPanelWires(AecbDbPanel* p, AecbDbPanel.PanelWires value) => Set(ref p->Wires, value);
    internal static int SetPanelMainSize(AecbDbPanel* p, double value) => Set(ref p->MainSize, value);
    internal static int SetPanelDesignCapacity(AecbDbPanel* p, double value) => Set(ref p->DesignCapacity, value);
    internal static int SetPanelMounting(AecbDbPanel* p, AecbDbPanel.PanelMounting value) => Set(ref p->Mounting, value);
    internal static int SetPanelAICRating(AecbDbPanel* p, double value) => Set(ref p->AICRating, value);
    internal static int SetPanelMainType(AecbDbPanel* p, AecbDbPanel.PanelMainType value) => Set(ref p->MainType, value);

    internal static Type GetPanelStyleType(AecbDbPanelStyle* p) => p->Type;
    internal static void SetPanelStyleType(AecbDbPanelStyle* p, Type value) => p->Type = value;
    internal static AecbEnums.Type GetDeviceStyleType(AecbDbDeviceStyle* p) => p->Type;
    internal static void SetDeviceStyleType(AecbDbDeviceStyle* p, AecbEnums.Type value) => p->Type = value;

    internal static int ConvertDeviceFrom(AecbDbDevice* p, AecbDbMvPartBase* from) => CopyBase(&p->Base, from);
    internal static int ConvertConduitFrom(AecbDbConduit* p, AecbDbSegment* from) => CopyBase(&p->Base, from);
    internal static int ConvertCableTrayFrom(AecbDbCableTray* p, AecbDbSegment* from) => CopyBase(&p->Base, from);
    internal static int GetCableTrayPattern2Line(AecbDbCableTray* p) => p->BuiltInGraphicsPattern2Line;
    internal static double GetCableTrayPatternSpacing2Line(AecbDbCableTray* p) => p->PatternSpacing2Line;
    internal static int SetCableTrayPatternSpacing2Line(AecbDbCableTray* p, double value) => Set(ref p->PatternSpacing2Line, value);

    internal static int ConvertWireFrom(AecbDbWire* p, AecbDbMultiSegment* from) => CopyBase(&p->Base, from);
    internal static bool GetWireDisplayTickMarks(AecbDbWire* p) => p->DisplayTickMarks;
    internal static int SetWireDisplayTickMarks(AecbDbWire* p, bool value) => Set(ref p->DisplayTickMarks, value);
    internal static bool GetWireHomeRun(AecbDbWire* p) => p->HomeRun;
    internal static int SetWireHomeRun(AecbDbWire* p, bool value) => Set(ref p->HomeRun, value);

    /// <summary>Appends the tick; the wire owns it from then on.</summary>
    internal static int AddWireTick(AecbDbWire* p, AecbWireAnnotationTick* tick)
    {
        if (tick == null)
            return eNullObjectPointer;
        if (p->TickCount == Capacity)
            return eOutOfRange;
        p->Ticks[p->TickCount++] = (long)tick;
        return eOk;
    }

    internal static int GetWireTickCount(AecbDbWire* p) => p->TickCount;
    internal static AecbWireAnnotationTick* GetWireTick(AecbDbWire* p, int index) => (AecbWireAnnotationTick*)p->Ticks[index];

    /// <summary>Frees tick index and closes the gap.</summary>
    internal static void RemoveWireTickAt(AecbDbWire* p, int index)
    {
        delete(GetWireTick(p, index), 0);
        for (int i = index + 1; i < p->TickCount; i++)
            p->Ticks[i - 1] = p->Ticks[i];
        p->TickCount--;
    }

    internal static void ClearWireTicks(AecbDbWire* p)
    {
        while (p->TickCount > 0)
            RemoveWireTickAt(p, p->TickCount - 1);
    }

    internal static BuiltInPattern GetCableTrayPattern(AecbDbVarsAecbElecBase* p) => p->CableTrayPattern;
    internal static int SetCableTrayPattern(AecbDbVarsAecbElecBase* p, BuiltInPattern value) => Set(ref p->CableTrayPattern, value);
    internal static double GetCableTrayPatternSpacing(AecbDbVarsAecbElecBase* p) => p->CableTrayPatternSpacing;
    internal static int SetCableTrayPatternSpacing(AecbDbVarsAecbElecBase* p, double value) => Set(ref p->CableTrayPatternSpacing, value);
    internal static ConnectionType GetDefaultCableTrayConnectionType(AecbDbVarsAecbElecBase* p) => p->DefaultCableTrayConnectionType;
    internal static int SetDefaultCableTrayConnectionType(AecbDbVarsAecbElecBase* p, ConnectionType value) => Set(ref p->DefaultCableTrayConnectionType, value);
    internal static ConnectionType GetDefaultConduitConnectionType(AecbDbVarsAecbElecBase* p) => p->DefaultConduitConnectionType;
    internal static int SetDefaultConduitConnectionType(AecbDbVarsAecbElecBase* p, ConnectionType value) => Set(ref p->DefaultConduitConnectionType, value);
    internal static bool GetUseDefaultCableTrayLabelStyle1(AecbDbVarsAecbElecBase* p) => p->UseDefaultCableTrayLabelStyle1;
    internal static void SetUseDefaultCableTrayLabelStyle1(AecbDbVarsAecbElecBase* p, bool value) => p->UseDefaultCableTrayLabelStyle1 = value;
    internal static int GetLayoutCableTrayLabelStyle1(AecbDbVarsAecbElecBase* p) => p->LayoutCableTrayLabelStyle1;
    internal static int GetNumNodesCableTrayLabelStyle1(AecbDbVarsAecbElecBase* p) => p->NumNodesCableTrayLabelStyle1;
    internal static double GetDistanceCableTrayLabelStyle1(AecbDbVarsAecbElecBase* p) => p->DistanceCableTrayLabelStyle1;
    internal static bool GetUseDefaultCableTrayLabelStyle2(AecbDbVarsAecbElecBase* p) => p->UseDefaultCableTrayLabelStyle2;
    internal static void SetUseDefaultCableTrayLabelStyle2(AecbDbVarsAecbElecBase* p, bool value) => p->UseDefaultCableTrayLabelStyle2 = value;
    internal static int GetLayoutCableTrayLabelStyle2(AecbDbVarsAecbElecBase* p) => p->LayoutCableTrayLabelStyle2;
    internal static int GetNumNodesCableTrayLabelStyle2(AecbDbVarsAecbElecBase* p) => p->NumNodesCableTrayLabelStyle2;
    internal static double GetDistanceCableTrayLabelStyle2(AecbDbVarsAecbElecBase* p) => p->DistanceCableTrayLabelStyle2;
    internal static bool GetUseDefaultConduitLabelStyle1(AecbDbVarsAecbElecBase* p) => p->UseDefaultConduitLabelStyle1;
    internal static void SetUseDefaultConduitLabelStyle1(AecbDbVarsAecbElecBase* p, bool value) => p->UseDefaultConduitLabelStyle1 = value;
    internal static int GetLayoutConduitLabelStyle1(AecbDbVarsAecbElecBase* p) => p->LayoutConduitLabelStyle1;
    internal static int GetNumNodesConduitLabelStyle1(AecbDbVarsAecbElecBase* p) => p->NumNodesConduitLabelStyle1;
    internal static double GetDistanceConduitLabelStyle1(AecbDbVarsAecbElecBase* p) => p->DistanceConduitLabelStyle1;
    internal static bool GetUseDefaultConduitLabelStyle2(AecbDbVarsAecbElecBase* p) => p->UseDefaultConduitLabelStyle2;
    internal static void SetUseDefaultConduitLabelStyle2(AecbDbVarsAecbElecBase* p, bool value) => p->UseDefaultConduitLabelStyle2 = value;
    internal static int GetLayoutConduitLabelStyle2(AecbDbVarsAecbElecBase* p) => p->LayoutConduitLabelStyle2;
    internal static int GetNumNodesConduitLabelStyle2(AecbDbVarsAecbElecBase* p) => p->NumNodesConduitLabelStyle2;
    internal static double GetDistanceConduitLabelStyle2(AecbDbVarsAecbElecBase* p) => p->DistanceConduitLabelStyle2;
    internal static uint GetCircuitNamingVariableCollection(AecbDbVarsAecbElecBase* p) => p->CircuitNamingVariableCollection;
    internal static int SetCircuitNamingVariableCollection(AecbDbVarsAecbElecBase* p, uint value) => Set(ref p->CircuitNamingVariableCollection, value);
    internal static short GetCircuitNamingPrefixType(AecbDbVarsAecbElecBase* p) => p->CircuitNamingPrefixType;
    internal static int SetCircuitNamingPrefixType(AecbDbVarsAecbElecBase* p, short value) => Set(ref p->CircuitNamingPrefixType, value);
    internal static short GetCircuitNamingNumberingType(AecbDbVarsAecbElecBase* p) => p->CircuitNamingNumberingType;
    internal static int SetCircuitNamingNumberingType(AecbDbVarsAecbElecBase* p, short value) => Set(ref p->CircuitNamingNumberingType, value);
    internal static uint GetCircuitNamingStartNumber(AecbDbVarsAecbElecBase* p) => p->CircuitNamingStartNumber;
    internal static int SetCircuitNamingStartNumber(AecbDbVarsAecbElecBase* p, uint value) => Set(ref p->CircuitNamingStartNumber, value);
    internal static bool GetCircuitNamingUniqueNames(AecbDbVarsAecbElecBase* p) => p->CircuitNamingUniqueNames;
    internal static int SetCircuitNamingUniqueNames(AecbDbVarsAecbElecBase* p, bool value) => Set(ref p->CircuitNamingUniqueNames, value);
    internal static uint GetCircuitingVarCollection(AecbDbVarsAecbElecBase* p) => p->CircuitingVarCollection;
    internal static int SetCircuitingVarCollection(AecbDbVarsAecbElecBase* p, uint value) => Set(ref p->CircuitingVarCollection, value);
    internal static short GetCircuitingLoadType(AecbDbVarsAecbElecBase* p) => p->CircuitingLoadType;
    internal static int SetCircuitingLoadType(AecbDbVarsAecbElecBase* p, short value) => Set(ref p->CircuitingLoadType, value);
    internal static uint GetCircuitingOverloadValue(AecbDbVarsAecbElecBase* p) => p->CircuitingOverloadValue;
    internal static int SetCircuitingOverloadValue(AecbDbVarsAecbElecBase* p, uint value) => Set(ref p->CircuitingOverloadValue, value);
    internal static bool GetCircuitingCheckOverload(AecbDbVarsAecbElecBase* p) => p->CircuitingCheckOverload;
    internal static int SetCircuitingCheckOverload(AecbDbVarsAecbElecBase* p, bool value) => Set(ref p->CircuitingCheckOverload, value);
    internal static bool GetCircuitingDisplayInCircuitManager(AecbDbVarsAecbElecBase* p) => p->CircuitingDisplayInCircuitManager;
    internal static int SetCircuitingDisplayInCircuitManager(AecbDbVarsAecbElecBase* p, bool value) => Set(ref p->CircuitingDisplayInCircuitManager, value);
    internal static double GetCircuitingTemperatureValue(AecbDbVarsAecbElecBase* p) => p->CircuitingTemperatureValue;
    internal static int SetCircuitingTemperatureValue(AecbDbVarsAecbElecBase* p, double value) => Set(ref p->CircuitingTemperatureValue, value);
    internal static ushort GetUsingElectricalObjects(AecbDbVarsAecbElecBase* p) => p->UsingElectricalObjects;
    internal static int SetUsingElectricalObjects(AecbDbVarsAecbElecBase* p, ushort value) => Set(ref p->UsingElectricalObjects, value);
    internal static bool GetElbowDisplayStraightCenterLine(AecbDbVarsAecbElecBase* p) => p->ElbowDisplayStraightCenterLine;
    internal static int SetElbowDisplayStraightCenterLine(AecbDbVarsAecbElecBase* p, bool value) => Set(ref p->ElbowDisplayStraightCenterLine, value);
    internal static void SaveCableTrayPattern(AecbDbVarsAecbElecBase* p) => SavedElecVariables.CableTrayPattern = p->CableTrayPattern;
    internal static void SaveCableTrayPatternSpacing(AecbDbVarsAecbElecBase* p) => SavedElecVariables.CableTrayPatternSpacing = p->CableTrayPatternSpacing;
    internal static void SaveDefaultCableTrayConnectionType(AecbDbVarsAecbElecBase* p) => SavedElecVariables.DefaultCableTrayConnectionType = p->DefaultCableTrayConnectionType;
    internal static void SaveDefaultConduitConnectionType(AecbDbVarsAecbElecBase* p) => SavedElecVariables.DefaultConduitConnectionType = p->DefaultConduitConnectionType;
    internal static void SaveCircuitNamingVariableCollection(AecbDbVarsAecbElecBase* p) => SavedElecVariables.CircuitNamingVariableCollection = p->CircuitNamingVariableCollection;
    internal static void SaveCircuitNamingPrefix(AecbDbVarsAecbElecBase* p) => SavedElecVariables.CircuitNamingPrefix = p->CircuitNamingPrefix;
    internal static void SaveCircuitNamingPrefixType(AecbDbVarsAecbElecBase* p) => SavedElecVariables.CircuitNamingPrefixType = p->CircuitNamingPrefixType;
    internal static void SaveCircuitNamingNumberingType(AecbDbVarsAecbElecBase* p) => SavedElecVariables.CircuitNamingNumberingType = p->CircuitNamingNumberingType;
    internal static void SaveCircuitNamingStartNumber(AecbDbVarsAecbElecBase* p) => SavedElecVariables.CircuitNamingStartNumber = p->CircuitNamingStartNumber;
    internal static void SaveCircuitNamingUniqueNames(AecbDbVarsAecbElecBase* p) => SavedElecVariables.CircuitNamingUniqueNames = p->CircuitNamingUniqueNames;
    internal static void SaveCircuitingVariableCollection(AecbDbVarsAecbElecBase* p) => SavedElecVariables.CircuitingVarCollection = p->CircuitingVarCollection;
    internal static void SaveCircuitingLoadType(AecbDbVarsAecbElecBase* p) => SavedElecVariables.CircuitingLoadType = p->CircuitingLoadType;
    internal static void SaveCircuitingOverloadValue(AecbDbVarsAecbElecBase* p) => SavedElecVariables.CircuitingOverloadValue = p->CircuitingOverloadValue;
    internal static void SaveCircuitingCheckOverload(AecbDbVarsAecbElecBase* p) => SavedElecVariables.CircuitingCheckOverload = p->CircuitingCheckOverload;
    internal static void SaveCircuitingDisplayInCircuitManager(AecbDbVarsAecbElecBase* p) => SavedElecVariables.CircuitingDisplayInCircuitManager = p->CircuitingDisplayInCircuitManager;
    internal static void SaveDefaultElectricalProjectDatabaseName(AecbDbVarsAecbElecBase* p) => SavedElecVariables.DefaultElectricalProjectDatabaseName = p->DefaultElectricalProjectDatabaseName;
    internal static void SaveCircuitingTemperatureValue(AecbDbVarsAecbElecBase* p) => SavedElecVariables.CircuitingTemperatureValue = p->CircuitingTemperatureValue;
}

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    using static global::Module1;

    internal static unsafe class NativeMethods
    {
        internal static int _AecbDbConduitFitting_ConvertFrom(AecbDbConduitFitting* p, AecbDbFitting* from) => CopyBase(&p->Base, from);
        internal static int _AecbDbCableTrayFitting_ConvertFrom(AecbDbCableTrayFitting* p, AecbDbFitting* from) => CopyBase(&p->Base, from);
        internal static double _AecbDbCableTrayFitting_get_PatternSpacing2Line(AecbDbCableTrayFitting* p) => p->PatternSpacing2Line;
        internal static int _AecbDbCableTrayFitting_set_PatternSpacing2Line(AecbDbCableTrayFitting* p, double value) => Set(ref p->PatternSpacing2Line, value);
        internal static int _AecbDbCableTrayFitting_get_BuiltInGraphicsPattern2Line(AecbDbCableTrayFitting* p) => p->BuiltInGraphicsPattern2Line;
        internal static Domain _AecbDbElecSystemDef_get_ElectricalDomainType(AecbDbElecSystemDef* p) => p->ElectricalDomainType;
        internal static void _AecbDbElecSystemDef_set_ElectricalDomainType(AecbDbElecSystemDef* p, Domain value) => p->ElectricalDomainType = value;
        internal static double _AecbDbWireStyle_get_HomeRunSize(AecbDbWireStyle* p) => p->HomeRunSize;
        internal static int _AecbDbWireStyle_set_HomeRunSize(AecbDbWireStyle* p, double value) => Set(ref p->HomeRunSize, value);
        internal static byte _AecbDbWireStyle_get_HomeRunOneArrowPerCircuit(AecbDbWireStyle* p) => ToByte(p->HomeRunOneArrowPerCircuit);
        internal static int _AecbDbWireStyle_set_HomeRunOneArrowPerCircuit(AecbDbWireStyle* p, bool value) => Set(ref p->HomeRunOneArrowPerCircuit, value);
        internal static double _AecbDbWireStyle_get_ConductorTickSize(AecbDbWireStyle* p) => p->ConductorTickSize;
        internal static int _AecbDbWireStyle_set_ConductorTickSize(AecbDbWireStyle* p, double value) => Set(ref p->ConductorTickSize, value);
        internal static double _AecbDbWireStyle_get_ConductorTickRotation(AecbDbWireStyle* p) => p->ConductorTickRotation;
        internal static int _AecbDbWireStyle_set_ConductorTickRotation(AecbDbWireStyle* p, double value) => Set(ref p->ConductorTickRotation, value);
        internal static double _AecbDbWireStyle_get_NeutralTickSize(AecbDbWireStyle* p) => p->NeutralTickSize;
        internal static int _AecbDbWireStyle_set_NeutralTickSize(AecbDbWireStyle* p, double value) => Set(ref p->NeutralTickSize, value);
        internal static double _AecbDbWireStyle_get_NeutralTickRotation(AecbDbWireStyle* p) => p->NeutralTickRotation;
        internal static int _AecbDbWireStyle_set_NeutralTickRotation(AecbDbWireStyle* p, double value) => Set(ref p->NeutralTickRotation, value);
        internal static double _AecbDbWireStyle_get_GroundTickSize(AecbDbWireStyle* p) => p->GroundTickSize;
        internal static int _AecbDbWireStyle_set_GroundTickSize(AecbDbWireStyle* p, double value) => Set(ref p->GroundTickSize, value);
        internal static double _AecbDbWireStyle_get_GroundTickRotation(AecbDbWireStyle* p) => p->GroundTickRotation;
        internal static int _AecbDbWireStyle_set_GroundTickRotation(AecbDbWireStyle* p, double value) => Set(ref p->GroundTickRotation, value);
        internal static double _AecbDbWireStyle_get_IsolatedGroundTickSize(AecbDbWireStyle* p) => p->IsolatedGroundTickSize;
        internal static int _AecbDbWireStyle_set_IsolatedGroundTickSize(AecbDbWireStyle* p, double value) => Set(ref p->IsolatedGroundTickSize, value);
        internal static double _AecbDbWireStyle_get_IsolatedGroundTickRotation(AecbDbWireStyle* p) => p->IsolatedGroundTickRotation;
        internal static int _AecbDbWireStyle_set_IsolatedGroundTickRotation(AecbDbWireStyle* p, double value) => Set(ref p->IsolatedGroundTickRotation, value);
        internal static byte _AecbDbWireStyle_get_ShowTickMarkOnWireSegment(AecbDbWireStyle* p) => ToByte(p->ShowTickMarkOnWireSegment);
        internal static int _AecbDbWireStyle_set_ShowTickMarkOnWireSegment(AecbDbWireStyle* p, bool value) => Set(ref p->ShowTickMarkOnWireSegment, value);
        internal static byte _AecbDbWireStyle_get_ShowTickMarkOnHomeRunSegment(AecbDbWireStyle* p) => ToByte(p->ShowTickMarkOnHomeRunSegment);
        internal static int _AecbDbWireStyle_set_ShowTickMarkOnHomeRunSegment(AecbDbWireStyle* p, bool value) => Set(ref p->ShowTickMarkOnHomeRunSegment, value);
        internal static double _AecbDbWireStyle_get_TickDistanceInGroup(AecbDbWireStyle* p) => p->TickDistanceInGroup;
        internal static int _AecbDbWireStyle_set_TickDistanceInGroup(AecbDbWireStyle* p, double value) => Set(ref p->TickDistanceInGroup, value);
        internal static double _AecbDbWireStyle_get_TickDistanceBetweenGroup1(AecbDbWireStyle* p) => p->TickDistanceBetweenGroup1;
        internal static int _AecbDbWireStyle_set_TickDistanceBetweenGroup1(AecbDbWireStyle* p, double value) => Set(ref p->TickDistanceBetweenGroup1, value);
        internal static double _AecbDbWireStyle_get_TickDistanceBetweenGroup2(AecbDbWireStyle* p) => p->TickDistanceBetweenGroup2;
        internal static int _AecbDbWireStyle_set_TickDistanceBetweenGroup2(AecbDbWireStyle* p, double value) => Set(ref p->TickDistanceBetweenGroup2, value);
        internal static double _AecbDbWireStyle_get_TickDistanceBetweenGroup3(AecbDbWireStyle* p) => p->TickDistanceBetweenGroup3;
        internal static int _AecbDbWireStyle_set_TickDistanceBetweenGroup3(AecbDbWireStyle* p, double value) => Set(ref p->TickDistanceBetweenGroup3, value);
        internal static char* _AecbDbWireStyle_get_ConductorMaterial(AecbDbWireStyle* p) => p->ConductorMaterial;
        internal static char* _AecbDbWireStyle_get_ConductorInsulation(AecbDbWireStyle* p) => p->ConductorInsulation;
        internal static char* _AecbDbWireStyle_get_ConductorSize(AecbDbWireStyle* p) => p->ConductorSize;
        internal static ushort _AecbDbWireStyle_get_ConductorNumberOfWires(AecbDbWireStyle* p) => p->ConductorNumberOfWires;
        internal static int _AecbDbWireStyle_set_ConductorNumberOfWires(AecbDbWireStyle* p, ushort value) => Set(ref p->ConductorNumberOfWires, value);
        internal static double _AecbDbWireStyle_get_ConductorTemperatureRating(AecbDbWireStyle* p) => p->ConductorTemperatureRating;
        internal static int _AecbDbWireStyle_set_ConductorTemperatureRating(AecbDbWireStyle* p, double value) => Set(ref p->ConductorTemperatureRating, value);
        internal static char* _AecbDbWireStyle_get_NeutralMaterial(AecbDbWireStyle* p) => p->NeutralMaterial;
        internal static char* _AecbDbWireStyle_get_NeutralInsulation(AecbDbWireStyle* p) => p->NeutralInsulation;
        internal static char* _AecbDbWireStyle_get_NeutralSize(AecbDbWireStyle* p) => p->NeutralSize;
        internal static ushort _AecbDbWireStyle_get_NeutralNumberOfWires(AecbDbWireStyle* p) => p->NeutralNumberOfWires;
        internal static int _AecbDbWireStyle_set_NeutralNumberOfWires(AecbDbWireStyle* p, ushort value) => Set(ref p->NeutralNumberOfWires, value);
        internal static double _AecbDbWireStyle_get_NeutralTemperatureRating(AecbDbWireStyle* p) => p->NeutralTemperatureRating;
        internal static int _AecbDbWireStyle_set_NeutralTemperatureRating(AecbDbWireStyle* p, double value) => Set(ref p->NeutralTemperatureRating, value);
        internal static double _AecbDbWireStyle_get_NeutralSizeOfHot(AecbDbWireStyle* p) => p->NeutralSizeOfHot;
        internal static int _AecbDbWireStyle_set_NeutralSizeOfHot(AecbDbWireStyle* p, double value) => Set(ref p->NeutralSizeOfHot, value);
        internal static byte _AecbDbWireStyle_get_MatchNeutralSizeOfHot(AecbDbWireStyle* p) => ToByte(p->MatchNeutralSizeOfHot);
        internal static int _AecbDbWireStyle_set_MatchNeutralSizeOfHot(AecbDbWireStyle* p, bool value) => Set(ref p->MatchNeutralSizeOfHot, value);
        internal static char* _AecbDbWireStyle_get_GroundMaterial(AecbDbWireStyle* p) => p->GroundMaterial;
        internal static char* _AecbDbWireStyle_get_GroundInsulation(AecbDbWireStyle* p) => p->GroundInsulation;
        internal static char* _AecbDbWireStyle_get_GroundSize(AecbDbWireStyle* p) => p->GroundSize;
        internal static ushort _AecbDbWireStyle_get_GroundNumberOfWires(AecbDbWireStyle* p) => p->GroundNumberOfWires;
        internal static int _AecbDbWireStyle_set_GroundNumberOfWires(AecbDbWireStyle* p, ushort value) => Set(ref p->GroundNumberOfWires, value);
        internal static char* _AecbDbWireStyle_get_IsolatedGroundMaterial(AecbDbWireStyle* p) => p->IsolatedGroundMaterial;
        internal static char* _AecbDbWireStyle_get_IsolatedGroundInsulation(AecbDbWireStyle* p) => p->IsolatedGroundInsulation;
        internal static ushort _AecbDbWireStyle_get_IsolatedGroundNumberOfWires(AecbDbWireStyle* p) => p->IsolatedGroundNumberOfWires;
        internal static int _AecbDbWireStyle_set_IsolatedGroundNumberOfWires(AecbDbWireStyle* p, ushort value) => Set(ref p->IsolatedGroundNumberOfWires, value);
        internal static WireCrossingType _AecbDbWireStyle_get_CrossingType(AecbDbWireStyle* p) => p->CrossingType;
        internal static void _AecbDbWireStyle_set_CrossingType(AecbDbWireStyle* p, WireCrossingType value) => p->CrossingType = value;
        internal static double _AecbDbWireStyle_get_CrossingSize(AecbDbWireStyle* p) => p->CrossingSize;
        internal static void _AecbDbWireStyle_set_CrossingSize(AecbDbWireStyle* p, double value) => p->CrossingSize = value;
        internal static ushort _AecbDbWireStyle_get_CrossingPriority(AecbDbWireStyle* p) => p->CrossingPriority;
        internal static int _AecbDbWireStyle_set_CrossingPriority(AecbDbWireStyle* p, ushort value) => Set(ref p->CrossingPriority, value);
        internal static double _AecbDbWireStyle_get_ConnectionSize(AecbDbWireStyle* p) => p->ConnectionSize;
        internal static int _AecbDbWireStyle_set_ConnectionSize(AecbDbWireStyle* p, double value) => Set(ref p->ConnectionSize, value);
        internal static double _AecbWireAnnotationTick_get_PlacementParameter(AecbWireAnnotationTick* p) => p->PlacementParameter;
        internal static byte _AecbWireAnnotationTick_get_Viewable(AecbWireAnnotationTick* p) => ToByte(p->Viewable);
        internal static int _AecbWireAnnotationTick_set_Viewable(AecbWireAnnotationTick* p, bool value) => Set(ref p->Viewable, value);
        internal static byte _AecbWireAnnotationTick_get_IsFlippedX(AecbWireAnnotationTick* p) => ToByte(p->IsFlippedX);
        internal static int _AecbWireAnnotationTick_set_IsFlippedX(AecbWireAnnotationTick* p, bool value) => Set(ref p->IsFlippedX, value);
        internal static byte _AecbWireAnnotationTick_get_IsFlippedY(AecbWireAnnotationTick* p) => ToByte(p->IsFlippedY);
        internal static int _AecbWireAnnotationTick_set_IsFlippedY(AecbWireAnnotationTick* p, bool value) => Set(ref p->IsFlippedY, value);
    }

    internal static unsafe class AECBElecMgdWrapperFunctions
    {
        internal static AecbEnums.SystemType AECBElecMgdAecbDbCircuitSystemTypeGet(AecbDbCircuit* p) => p->SystemType;
        internal static int AECBElecMgdAecbDbCircuitSystemTypeSet(AecbDbCircuit* p, AecbEnums.SystemType value) => Set(ref p->SystemType, value);
        internal static AecbEnums.CircuitTypes AECBElecMgdAecbDbCircuitCircuitTypeGet(AecbDbCircuit* p) => p->CircuitType;
        internal static int AECBElecMgdAecbDbCircuitCircuitTypeSet(AecbDbCircuit* p, AecbEnums.CircuitTypes value) => Set(ref p->CircuitType, value);
        internal static short AECBElecMgdAecbDbCircuitStartSlotNumberGet(AecbDbCircuit* p) => p->StartSlotNumber;
        internal static int AECBElecMgdAecbDbCircuitStartSlotNumberSet(AecbDbCircuit* p, short value) => Set(ref p->StartSlotNumber, value);
        internal static AecbDbCircuit.AecbCircuitPhaseOrder AECBElecMgdAecbDbCircuitPhaseOrderGet(AecbDbCircuit* p) => p->PhaseOrder;
        internal static int AECBElecMgdAecbDbCircuitPhaseOrderSet(AecbDbCircuit* p, AecbDbCircuit.AecbCircuitPhaseOrder value) => Set(ref p->PhaseOrder, value);
        internal static byte AECBElecMgdAecbDbCircuitIsCopyGet(AecbDbCircuit* p) => ToByte(p->IsCopy);

        /// <summary>The index of the circuit's last dynamic property of that context, -1 for none.</summary>
        internal static int AECBElecMgdAecbDbCircuitGetMaxDynamicPropertiesIndex(AecbDbCircuit* p, Context context)
        {
            int index = -1;
            for (int i = 0; i < p->PropertyCount; i++)
                if ((Context)p->Properties[i].Context == context)
                    index = i;
            return index;
        }

        internal static double AECBElecMgdAecbDbDemandFactorStyleDemandFactorGet(AecbDbDemandFactorStyle* p) => p->DemandFactor;
        internal static AecbDbDemandFactorStyle.AecbDemandFactorType AECBElecMgdAecbDbDemandFactorStyleDemandFactorTypeGet(AecbDbDemandFactorStyle* p) => p->DemandFactorType;
    }

    internal static class AECBElecMgdObjectImpWrapper
    {
    }
}

// Stand-in for the host's native circuit load calculation (circuit services, circuit loads, data values and records,
// the id mapping, abstract panels, the calculation over all circuits, the panel slot table), computed from its input
// by the rules of the stand-in's design.
using System;
using Autodesk.Aec.Building.DatabaseServices;
using ElecPhase = AecbElecPanelSlotTable.ElecPhase;
using ClockWise = AecbElecPanelSlotTable.ElecPhaseClockWise;
using CalcCircuit = AecbCalcAllCircuits.CalcCircuit;

unsafe partial class Module1
{
    internal const int SlotCapacity = 128;

    internal static double GetVoltageUndefined() => -1;
    internal static double GetVoltageByCircuit() => -2;
    internal static int GetNoOfPolesUndefined() => -1;
    internal static int GetNoOfPolesByCircuit() => -2;
    internal static bool VoltageIsUndefined(double voltage) => voltage == GetVoltageUndefined();
    internal static bool VoltageIsByCircuit(double voltage) => voltage == GetVoltageByCircuit();
    internal static bool NoOfPolesIsUndefined(int noOfPoles) => noOfPoles == GetNoOfPolesUndefined();
    internal static bool NoOfPolesIsByCircuit(int noOfPoles) => noOfPoles == GetNoOfPolesByCircuit();

    /// <summary>Within 10 % of the nominal voltage: the definition value for two or three poles, value / sqrt(3) for one.</summary>
    internal static bool IsInRangeOfVoltageDefinitions(int noOfPoles, double voltage, double voltageDefinitionValue)
    {
        if (noOfPoles < 1 || noOfPoles > 3 || voltage < 0 || voltageDefinitionValue < 0)
            return false;
        double nominal = noOfPoles == 1 ? voltageDefinitionValue / Math.Sqrt(3) : voltageDefinitionValue;
        return Math.Abs(voltage - nominal) <= nominal * 0.1;
    }

    internal static bool ConnectionCheckBySystemType(SystemType typeFirst, SystemType typeSecond)
        => typeFirst == typeSecond || typeFirst == SystemType.Undefined || typeSecond == SystemType.Undefined;

    internal static bool IsJunctionBox(AecbDbDevice* device) => device->Style != null && device->Style->Type == AecbEnums.Type.JunctionBox;

    internal static int GetDevicesInCircuitCount(AecbCircuit* circuit) => circuit->DeviceCount;
    internal static double GetLightingLoadInCircuit(AecbCircuit* circuit) => SumLoads(circuit, d => d.Kind == AecbCircuit.LoadKind.Lighting);
    internal static double GetReceptacleLoadInCircuit(AecbCircuit* circuit) => SumLoads(circuit, d => d.Kind == AecbCircuit.LoadKind.Receptacle);
    internal static double GetOtherLoadInCircuit(AecbCircuit* circuit) => SumLoads(circuit, d => d.Kind == AecbCircuit.LoadKind.Other);
    internal static double GetTotalLoadInCircuit(AecbCircuit* circuit) => SumLoads(circuit, d => !d.Estimated);
    internal static double GetEstimatedLoadInCircuit(AecbCircuit* circuit) => SumLoads(circuit, d => d.Estimated);

    private static double SumLoads(AecbCircuit* circuit, Func<AecbCircuit.CircuitDevice, bool> match)
    {
        double load = 0;
        for (int i = 0; i < circuit->DeviceCount; i++)
            if (match(circuit->Devices[i]))
                load += circuit->Devices[i].Load;
        return load;
    }

    internal static bool AbstractPanelEquals(AecbElecAbstractPanel* left, AecbElecAbstractPanel* right)
        => left->Id == right->Id && left->IsExternal == right->IsExternal && left->IsUnassigned == right->IsUnassigned;
    internal static bool AbstractPanelNotEquals(AecbElecAbstractPanel* left, AecbElecAbstractPanel* right) => !AbstractPanelEquals(left, right);
    internal static bool AbstractPanelLessThan(AecbElecAbstractPanel* left, AecbElecAbstractPanel* right) => left->Id < right->Id;
    internal static bool IsExternalPanel(AecbElecAbstractPanel* panel) => panel->IsExternal;
    internal static bool IsLocalUnassignPanel(AecbElecAbstractPanel* panel) => panel->IsUnassigned && !panel->IsExternal;
    internal static bool IsExternalUnassignPanel(AecbElecAbstractPanel* panel) => panel->IsUnassigned && panel->IsExternal;
    internal static bool IsUnassignPanel(AecbElecAbstractPanel* panel) => panel->IsUnassigned;

    /// <summary>The scalar deleting destructor: frees the panel when flags has bit 1.</summary>
    internal static void DeleteAbstractPanel(AecbElecAbstractPanel* panel, uint flags)
    {
        if ((flags & 1) != 0)
            delete(panel, 0);
    }

    internal static bool SamePanel(AecbElecAbstractPanel* left, AecbElecAbstractPanel* right)
        => left == right || left != null && right != null && AbstractPanelEquals(left, right);

    internal static bool DemandLoadRawDataEquals(AecbElecDemandLoadRawData* left, AecbElecDemandLoadRawData* right)
        => left->GroupLoadPhase1 == right->GroupLoadPhase1 && left->GroupLoadPhase2 == right->GroupLoadPhase2
        && left->GroupLoadPhase3 == right->GroupLoadPhase3 && left->LoadCategoryId == right->LoadCategoryId
        && left->DemandFactor == right->DemandFactor && SamePanel(left->Panel, right->Panel);
    internal static bool DemandLoadRawDataNotEquals(AecbElecDemandLoadRawData* left, AecbElecDemandLoadRawData* right) => !DemandLoadRawDataEquals(left, right);

    /// <summary>A flat raw data holds nothing to free.</summary>
    internal static void DestroyDemandLoadRawData(AecbElecDemandLoadRawData* rawData)
    {
    }

    internal static void ClearAllRawData(AecbCircuitDataValue* value) => *value = default;

    internal static void AddDataValue(AecbCircuitDataValue* value, AecbCircuitDataValue* other, ElecPhase mappedPhase1, ElecPhase mappedPhase2, ElecPhase mappedPhase3, bool includePanelConnection)
        => AddGroups(value, other, mappedPhase1, mappedPhase2, mappedPhase3, includePanelConnection, null);

    /// <summary>
    /// Adds each of the other value's groups (those with a panel only when includePanels) into the group with the same
    /// category and panel (through, when given), its phase 1/2/3 loads onto the mapped phases; PhaseNotSet drops a load.
    /// </summary>
    internal static void AddGroups(AecbCircuitDataValue* value, AecbCircuitDataValue* other, ElecPhase mappedPhase1, ElecPhase mappedPhase2, ElecPhase mappedPhase3,
        bool includePanels, AecbElecAbstractPanel* through)
    {
        ElecPhase* mapped = stackalloc ElecPhase[] { mappedPhase1, mappedPhase2, mappedPhase3 };
        for (int i = 0; i < other->RawDataCount; i++)
        {
            AecbElecDemandLoadRawData* source = &other->RawData[i];
            if (source->Panel != null && !includePanels)
                continue;
            AecbElecDemandLoadRawData* group = FindGroup(value, source, through != null ? through : source->Panel);
            for (int phase = 0; phase < 3; phase++)
                if (mapped[phase] != ElecPhase.PhaseNotSet)
                    (&group->GroupLoadPhase1)[(int)mapped[phase] - 1] += (&source->GroupLoadPhase1)[phase];
        }
    }

    private static AecbElecDemandLoadRawData* FindGroup(AecbCircuitDataValue* value, AecbElecDemandLoadRawData* source, AecbElecAbstractPanel* panel)
    {
        for (int i = 0; i < value->RawDataCount; i++)
            if (value->RawData[i].LoadCategoryId == source->LoadCategoryId && SamePanel(value->RawData[i].Panel, panel))
                return &value->RawData[i];
        value->RawData[value->RawDataCount] = new AecbElecDemandLoadRawData
        {
            LoadCategoryId = source->LoadCategoryId,
            DemandFactor = source->DemandFactor,
            Panel = panel
        };
        return &value->RawData[value->RawDataCount++];
    }

    internal static void RemoveAbstractPanel(AecbCircuitDataValue* value, AecbElecAbstractPanel* panel)
    {
        int kept = 0;
        for (int i = 0; i < value->RawDataCount; i++)
            if (!SamePanel(value->RawData[i].Panel, panel))
                value->RawData[kept++] = value->RawData[i];
        value->RawDataCount = kept;
    }

    internal static void CalculateLoad(AecbCircuitDataValue* value) => SumPhases(value, value->Load, false);
    internal static void CalculateDemandLoad(AecbCircuitDataValue* value) => SumPhases(value, value->DemandLoad, true);

    private static void SumPhases(AecbCircuitDataValue* value, double* totals, bool demand)
    {
        for (int phase = 0; phase < 3; phase++)
        {
            totals[phase] = 0;
            for (int i = 0; i < value->RawDataCount; i++)
            {
                AecbElecDemandLoadRawData* group = &value->RawData[i];
                double factor = demand && group->DemandFactor != 0 ? group->DemandFactor : 1;
                totals[phase] += (&group->GroupLoadPhase1)[phase] * factor;
            }
        }
    }

    /// <summary>Compares the totals and the groups.</summary>
    internal static bool CircuitDataValueEquals(AecbCircuitDataValue* left, AecbCircuitDataValue* right)
    {
        if (left->RawDataCount != right->RawDataCount)
            return false;
        for (int phase = 0; phase < 3; phase++)
            if (left->Load[phase] != right->Load[phase] || left->DemandLoad[phase] != right->DemandLoad[phase])
                return false;
        for (int i = 0; i < left->RawDataCount; i++)
        {
            bool found = false;
            for (int j = 0; j < right->RawDataCount && !found; j++)
                found = DemandLoadRawDataEquals(&left->RawData[i], &right->RawData[j]);
            if (!found)
                return false;
        }
        return true;
    }

    /// <summary>Replaces each category id through the mapping; adds the ids it lacks to missing.</summary>
    internal static void TranslateLoadCategoryId(AecbCircuitDataValue* value, AecbCircuitDataIdMapping* idMapping, NativeObjectIdCollection* missing)
    {
        for (int i = 0; i < value->RawDataCount; i++)
        {
            long* id = &value->RawData[i].LoadCategoryId;
            int pair = FindPair(&idMapping->Base, *id);
            if (pair >= 0)
                *id = idMapping->Base.Pairs[pair].Value;
            else if (missing != null && !Contains(missing, *id))
                AddId(missing, *id);
        }
    }

    private static bool Contains(NativeObjectIdCollection* ids, long id)
    {
        for (int i = 0; i < ids->Count; i++)
            if (ids->Ids[i] == id)
                return true;
        return false;
    }

    private static int FindPair(AcDbIdMapping* mapping, long key)
    {
        for (int i = 0; i < mapping->PairCount; i++)
            if (mapping->Pairs[i].Key == key)
                return i;
        return -1;
    }

    /// <summary>Finds or adds, in the destination, a category named like each source category, and records the pair.</summary>
    internal static void CloneDefinitions(AecbCircuitDataIdMapping* idMapping, AcDbDatabase* source)
    {
        if (source == null)
            return;
        AcDbIdMapping* mapping = &idMapping->Base;
        for (int i = 0; i < source->CategoryCount; i++)
        {
            long destinationId = FindOrAddCategory(mapping->Destination, source->Categories[i].Name);
            int pair = FindPair(mapping, source->Categories[i].Id);
            if (pair < 0)
                pair = mapping->PairCount++;
            mapping->Pairs[pair] = new IdPair { Key = source->Categories[i].Id, Value = destinationId };
        }
    }

    private static long FindOrAddCategory(AcDbDatabase* database, char* name)
    {
        long lastId = 0;
        for (int i = 0; i < database->CategoryCount; i++)
        {
            if (new string(database->Categories[i].Name) == new string(name))
                return database->Categories[i].Id;
            lastId = Math.Max(lastId, database->Categories[i].Id);
        }
        database->Categories[database->CategoryCount++] = new AcDbDatabase.LoadCategory { Id = lastId + 1, Name = name };
        return lastId + 1;
    }

    /// <summary>A flat id mapping holds nothing to free.</summary>
    internal static void DestroyIdMapping(AcDbIdMapping* idMapping)
    {
    }

    internal static void CopyCircuitDataValue(AecbCircuitDataValue* value, AecbCircuitDataValue* other) => *value = *other;
    internal static void CopyCircuitDataRecordFrom(AecbCircuitDataRecord* record, AecbCircuitDataValue* value) => CopyCircuitDataValue(&record->Value, value);
    internal static bool CompareWithoutIndex(AecbCircuitDataRecord* left, AecbCircuitDataRecord* right) => CircuitDataValueEquals(&left->Value, &right->Value);
    internal static bool CircuitDataRecordEquals(AecbCircuitDataRecord* left, AecbCircuitDataRecord* right) => CompareWithoutIndex(left, right) && left->Index == right->Index;
}

namespace Autodesk.Aec.Building.Elec
{
    using static global::Module1;

    internal static unsafe class AecbMgdElecWrapperFunctions
    {
        internal static void delete(void* p, ulong size) => global::Module1.delete(p, size);

        /// <summary>Whether the calculation holds the panel: one of its circuits belongs to it or feeds it.</summary>
        private static bool Holds(AecbCalcAllCircuits* calc, AecbElecAbstractPanel* panel)
        {
            for (int i = 0; i < calc->CircuitCount; i++)
                if (SamePanel(calc->Circuits[i].Panel, panel) || SamePanel(calc->Circuits[i].SubPanel, panel))
                    return true;
            return false;
        }

        private static int PhaseCount(AecbElecAbstractPanel* panel) => panel->Panel == null ? 0 : Math.Max(0, (int)panel->Panel->PhaseType);

        internal static byte AECBElecMgdAecbCalcAllCircuitsIsSubPanel(AecbCalcAllCircuits* calc, AecbElecAbstractPanel* parentPanel, AecbElecAbstractPanel* childPanel, bool direct)
        {
            for (int i = 0; i < calc->CircuitCount; i++)
            {
                CalcCircuit* circuit = &calc->Circuits[i];
                if (SamePanel(circuit->Panel, parentPanel) && circuit->SubPanel != null && (SamePanel(circuit->SubPanel, childPanel)
                    || !direct && AECBElecMgdAecbCalcAllCircuitsIsSubPanel(calc, circuit->SubPanel, childPanel, false) > 0))
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// The circuits of the panel (into ids) and the sub panels they feed (into subPanels), following further sub panels
        /// unless direct. Returns the number of sub panels.
        /// </summary>
        private static int SubCircuits(AecbCalcAllCircuits* calc, AecbElecAbstractPanel* panel, NativeObjectIdCollection* ids, AecbElecAbstractPanel** subPanels, bool direct)
        {
            int count = 0;
            for (int i = 0; i < calc->CircuitCount && panel != null; i++)
            {
                CalcCircuit* circuit = &calc->Circuits[i];
                if (!SamePanel(circuit->Panel, panel))
                    continue;
                if (ids != null)
                    AddId(ids, circuit->Id);
                if (circuit->SubPanel == null)
                    continue;
                if (subPanels != null)
                    subPanels[count] = circuit->SubPanel;
                count++;
                if (!direct)
                    count += SubCircuits(calc, circuit->SubPanel, ids, subPanels == null ? null : subPanels + count, false);
            }
            return count;
        }

        private static AecbElecAbstractPanel* SubPanelOf(AecbCalcAllCircuits* calc, long circuitId)
        {
            for (int i = 0; i < calc->CircuitCount; i++)
                if (calc->Circuits[i].Id == circuitId)
                    return calc->Circuits[i].SubPanel;
            return null;
        }

        internal static void AECBElecMgdAecbCalcAllCircuitsGetAllSubCircuitIds(AecbCalcAllCircuits* calc, AecbElecAbstractPanel* parentPanel, NativeObjectIdCollection* circuitIds, bool direct)
            => SubCircuits(calc, parentPanel, circuitIds, null, direct);

        internal static void AECBElecMgdAecbCalcAllCircuitsGetAllSubCircuitIds(AecbCalcAllCircuits* calc, long parentCircuitId, NativeObjectIdCollection* circuitIds, bool direct)
            => SubCircuits(calc, SubPanelOf(calc, parentCircuitId), circuitIds, null, direct);

        internal static int AECBElecMgdAecbCalcAllCircuitsGetAllSubCircuits(AecbCalcAllCircuits* calc, AecbElecAbstractPanel* parentPanel, AecbElecAbstractPanel** subPanels, bool direct)
            => SubCircuits(calc, parentPanel, null, subPanels, direct);

        internal static int AECBElecMgdAecbCalcAllCircuitsGetAllSubCircuits(AecbCalcAllCircuits* calc, long parentCircuitId, AecbElecAbstractPanel** subPanels, bool direct)
            => SubCircuits(calc, SubPanelOf(calc, parentCircuitId), null, subPanels, direct);

        internal static AecbCircuitDataValue* AECBElecMgdAecbCalcAllCircuitsGetDemandLoad(AecbCalcAllCircuits* calc, AecbElecAbstractPanel* abstractPanel)
            => Holds(calc, abstractPanel) ? DemandLoad(calc, abstractPanel) : null;

        /// <summary>
        /// The panel's circuits on its phases (first pole on the start slot's phase, each further pole one phase clockwise),
        /// and each fed sub panel's demand load as a panel connection; then its load and demand load.
        /// </summary>
        private static AecbCircuitDataValue* DemandLoad(AecbCalcAllCircuits* calc, AecbElecAbstractPanel* panel)
        {
            AecbCircuitDataValue* result = Result(calc, panel);
            ClearAllRawData(result);
            int phases = PhaseCount(panel);
            for (int i = 0; i < calc->CircuitCount; i++)
            {
                CalcCircuit* circuit = &calc->Circuits[i];
                if (!SamePanel(circuit->Panel, panel))
                    continue;
                ElecPhase phase1 = AECBElecMgdAecbElecPanelSlotTableCalculateMappedPhase(circuit->StartSlot, phases);
                ElecPhase phase2 = circuit->Poles > 1 ? AECBElecMgdAecbElecPanelSlotTableIncreasePhase(phase1, phases, ClockWise.ClockWise) : ElecPhase.PhaseNotSet;
                ElecPhase phase3 = circuit->Poles > 2 ? AECBElecMgdAecbElecPanelSlotTableIncreasePhase(phase2, phases, ClockWise.ClockWise) : ElecPhase.PhaseNotSet;
                AddDataValue(result, &circuit->Value, phase1, phase2, phase3, false);
                if (circuit->SubPanel != null)
                    AddGroups(result, DemandLoad(calc, circuit->SubPanel), phase1, phase2, phase3, true, circuit->SubPanel);
            }
            CalculateLoad(result);
            CalculateDemandLoad(result);
            return result;
        }

        /// <summary>The calculation's own value for the panel's demand load.</summary>
        private static AecbCircuitDataValue* Result(AecbCalcAllCircuits* calc, AecbElecAbstractPanel* panel)
        {
            for (int i = 0; i < calc->ResultCount; i++)
                if (SamePanel(calc->Results[i].Panel, panel))
                    return &calc->Results[i].Value;
            calc->Results[calc->ResultCount].Panel = panel;
            return &calc->Results[calc->ResultCount++].Value;
        }

        internal static byte AECBElecMgdAecbCalcAllCircuitsGetPanelProperties(AecbCalcAllCircuits* calc, AecbElecAbstractPanel* abstractPanel, AecbElecPanelProperties* panelProperties)
            => Holds(calc, abstractPanel) ? AECBElecMgdAecbCalcAllCircuitsGetPanelProperties(abstractPanel->Panel, panelProperties) : (byte)0;

        /// <summary>Fills PanelVoltage from the panel's voltage: "208" for three wires, "208/120" for four.</summary>
        internal static byte AECBElecMgdAecbCalcAllCircuitsGetPanelProperties(AecbDbPanel* panel, AecbElecPanelProperties* panelProperties)
        {
            if (panel == null)
                return 0;
            AECBElecMgdAecbElecPanelPropertiesDtor(panelProperties);
            panelProperties->PanelVoltage = panel->Wires switch
            {
                AecbDbPanel.PanelWires.ThreeWire => Native.String("208"),
                AecbDbPanel.PanelWires.FourWire => Native.String("208/120"),
                _ => null
            };
            return 1;
        }

        /// <summary>A flat calculation holds nothing to free.</summary>
        internal static void AECBElecMgdAecbCalcAllCircuitsDtor(AecbCalcAllCircuits* calc)
        {
        }

        internal static AecbElecPanelProperties* AECBElecMgdAecbElecPanelPropertiesCtor(AecbElecPanelProperties* panelProperties) => Native.Register(panelProperties);

        internal static char* AECBElecMgdAecbElecPanelPropertiesPanelVoltageGet(ComponentKey* panelProperties) => GetStringBuffer(panelProperties);

        internal static void AECBElecMgdAecbElecPanelPropertiesDtor(AecbElecPanelProperties* panelProperties) => ReleaseAtlString((ComponentTag*)panelProperties);

        /// <summary>PhaseNotSet for a slot or phase count below 1; else the two slots of a row share a phase, rows cycling through the phases.</summary>
        internal static ElecPhase AECBElecMgdAecbElecPanelSlotTableCalculateMappedPhase(int slotNumber, int panelPhaseNumber)
            => slotNumber < 1 || panelPhaseNumber < 1 ? ElecPhase.PhaseNotSet : (ElecPhase)((slotNumber - 1) / 2 % panelPhaseNumber + 1);

        /// <summary>The next phase clockwise (A, B, C, A) or counter-clockwise over the panel's phases; PhaseNotSet stays.</summary>
        internal static ElecPhase AECBElecMgdAecbElecPanelSlotTableIncreasePhase(ElecPhase phase, int panelPhaseNumber, ClockWise clockWise)
        {
            if (phase == ElecPhase.PhaseNotSet || panelPhaseNumber < 1)
                return phase;
            int step = clockWise == ClockWise.ClockWise ? 1 : panelPhaseNumber - 1;
            return (ElecPhase)(((int)phase - 1 + step) % panelPhaseNumber + 1);
        }

        /// <summary>Places each of the panel's circuits on its start slot and each further pole two slots on; false for a slot outside the panel or taken twice.</summary>
        internal static byte AECBElecMgdAecbElecPanelSlotTableConstructSlotTable(AecbElecPanelSlotTable* slotTable, AecbElecAbstractPanel* abstractPanel, AecbCalcAllCircuits* calc)
        {
            *slotTable = default;
            slotTable->SlotCount = abstractPanel->Panel == null ? 0 : abstractPanel->Panel->Slots;
            if (slotTable->SlotCount > SlotCapacity)
                return 0;
            for (int i = 0; i < calc->CircuitCount; i++)
            {
                CalcCircuit* circuit = &calc->Circuits[i];
                if (!SamePanel(circuit->Panel, abstractPanel))
                    continue;
                for (int pole = 0; pole < Math.Max(1, circuit->Poles); pole++)
                {
                    int slot = circuit->StartSlot + 2 * pole;
                    if (slot < 1 || slot > slotTable->SlotCount || slotTable->Circuit[slot - 1] != 0)
                        return 0;
                    slotTable->Circuit[slot - 1] = i + 1;
                }
            }
            return 1;
        }

        /// <summary>A flat slot table holds nothing to free.</summary>
        internal static void AECBElecMgdAecbElecPanelSlotTableDtor(AecbElecPanelSlotTable* slotTable)
        {
        }
    }
}

// Stand-in for the host's native object model: the unmanaged objects that the library's wrappers point at.
// Flat structs: a list is a fixed-capacity inline array with a count, so a plain free releases the object.
// A Db object starts with the struct of its base part; fields that the library reads raw stay at offset 0.
using System.Runtime.CompilerServices;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Building.Elec.DatabaseServices;

/// <summary>A fixed-capacity inline list.</summary>
[InlineArray(Module1.Capacity)]
public struct Items<T>
{
    private T _element;
}

public struct AecbDbMvPartBase
{
    public double Width;
    public double Height;
}

public struct AecbDbSegment
{
    public double Width;
    public double Height;
}

public struct AecbDbMultiSegment
{
    public double Length;
}

public struct AecbDbFitting
{
    public double Width;
    public double Height;
}

public struct AecbDbPanel
{
    public AecbDbMvPartBase Base;
    public double Rating;
    public ushort Slots;
    public PanelPhaseType PhaseType;
    public PanelWires Wires;
    public double MainSize;
    public double DesignCapacity;
    public PanelMounting Mounting;
    public double AICRating;
    public PanelMainType MainType;

    public enum PanelWires { ThreeWire = 3, FourWire = 4 }
    public enum PanelMounting { }
    public enum PanelMainType { }
}

public struct AecbDbPanelStyle
{
    public Type Type;
}

public unsafe struct AecbDbDevice
{
    public AecbDbMvPartBase Base;
    public AecbDbDeviceStyle* Style;
}

public struct AecbDbDeviceStyle
{
    public AecbEnums.Type Type;
}

public struct AecbDbCableTray
{
    public AecbDbSegment Base;
    public int BuiltInGraphicsPattern2Line;
    public double PatternSpacing2Line;
}

public struct AecbDbConduit
{
    public AecbDbSegment Base;
}

public struct AecbDbWire
{
    public AecbDbMultiSegment Base;
    public bool DisplayTickMarks;
    public bool HomeRun;
    public int TickCount;
    /// <summary>Addresses of the ticks that the wire owns.</summary>
    public Items<long> Ticks;
}

public struct AecbWireAnnotationTick
{
    public double PlacementParameter;
    public bool Viewable;
    public bool IsFlippedX;
    public bool IsFlippedY;
}

public unsafe struct AecbDbWireStyle
{
    public double HomeRunSize;
    public bool HomeRunOneArrowPerCircuit;
    public double ConductorTickSize;
    public double ConductorTickRotation;
    public double NeutralTickSize;
    public double NeutralTickRotation;
    public double GroundTickSize;
    public double GroundTickRotation;
    public double IsolatedGroundTickSize;
    public double IsolatedGroundTickRotation;
    public bool ShowTickMarkOnWireSegment;
    public bool ShowTickMarkOnHomeRunSegment;
    public double TickDistanceInGroup;
    public double TickDistanceBetweenGroup1;
    public double TickDistanceBetweenGroup2;
    public double TickDistanceBetweenGroup3;
    public char* ConductorMaterial;
    public char* ConductorInsulation;
    public char* ConductorSize;
    public ushort ConductorNumberOfWires;
    public double ConductorTemperatureRating;
    public char* NeutralMaterial;
    public char* NeutralInsulation;
    public char* NeutralSize;
    public ushort NeutralNumberOfWires;
    public double NeutralTemperatureRating;
    public double NeutralSizeOfHot;
    public bool MatchNeutralSizeOfHot;
    public char* GroundMaterial;
    public char* GroundInsulation;
    public char* GroundSize;
    public ushort GroundNumberOfWires;
    public char* IsolatedGroundMaterial;
    public char* IsolatedGroundInsulation;
    public ushort IsolatedGroundNumberOfWires;
    public WireCrossingType CrossingType;
    public double CrossingSize;
    public ushort CrossingPriority;
    public double ConnectionSize;
}

public struct AecbDbCableTrayFitting
{
    public AecbDbFitting Base;
    public double PatternSpacing2Line;
    public int BuiltInGraphicsPattern2Line;
}

public struct AecbDbConduitFitting
{
    public AecbDbFitting Base;
}

public struct AecbDbElecSystemDef
{
    public Domain ElectricalDomainType;
}

public unsafe struct AecbDbVarsAecbElecBase
{
    public BuiltInPattern CableTrayPattern;
    public double CableTrayPatternSpacing;
    public ConnectionType DefaultCableTrayConnectionType;
    public ConnectionType DefaultConduitConnectionType;
    public bool UseDefaultCableTrayLabelStyle1;
    public int LayoutCableTrayLabelStyle1;
    public int NumNodesCableTrayLabelStyle1;
    public double DistanceCableTrayLabelStyle1;
    public bool UseDefaultCableTrayLabelStyle2;
    public int LayoutCableTrayLabelStyle2;
    public int NumNodesCableTrayLabelStyle2;
    public double DistanceCableTrayLabelStyle2;
    public bool UseDefaultConduitLabelStyle1;
    public int LayoutConduitLabelStyle1;
    public int NumNodesConduitLabelStyle1;
    public double DistanceConduitLabelStyle1;
    public bool UseDefaultConduitLabelStyle2;
    public int LayoutConduitLabelStyle2;
    public int NumNodesConduitLabelStyle2;
    public double DistanceConduitLabelStyle2;
    public uint CircuitNamingVariableCollection;
    public short CircuitNamingPrefixType;
    public short CircuitNamingNumberingType;
    public uint CircuitNamingStartNumber;
    public bool CircuitNamingUniqueNames;
    public uint CircuitingVarCollection;
    public short CircuitingLoadType;
    public uint CircuitingOverloadValue;
    public bool CircuitingCheckOverload;
    public bool CircuitingDisplayInCircuitManager;
    public double CircuitingTemperatureValue;
    public ushort UsingElectricalObjects;
    public bool ElbowDisplayStraightCenterLine;
    public char* CircuitNamingPrefix;
    public char* DefaultElectricalProjectDatabaseName;
}

public struct AecbDbCircuit
{
    public AecbEnums.SystemType SystemType;
    public AecbEnums.CircuitTypes CircuitType;
    public short StartSlotNumber;
    public AecbCircuitPhaseOrder PhaseOrder;
    public bool IsCopy;
    public int PropertyCount;
    public Items<AecbCircuitProperty> Properties;

    public enum AecbCircuitPhaseOrder { }
}

public struct AecbDbDemandFactorStyle
{
    public double DemandFactor;
    public AecbDemandFactorType DemandFactorType;

    public enum AecbDemandFactorType { }
}

public struct AecbDbCableTrayStyle { }
public struct AecbDbConduitStyle { }
public struct AecbDbCableTrayRiseDropStyle { }
public struct AecbDbConduitRiseDropStyle { }
public struct AecbDbConduitFittingStyle { }
public struct AecbDbCableTrayFittingStyle { }
public struct AecbDictCableTrayFittingStyle { }
public struct AecbDictPanelStyle { }
public struct AecbDictCableTrayStyle { }
public struct AecbDictConduitStyle { }
public struct AecbDictDeviceStyle { }
public struct AecbDictCircuit { }
public struct AecbDictDemandFactorStyle { }
public struct AecbDictCableTrayRiseDropStyle { }
public struct AecbDictConduitRiseDropStyle { }
public struct AecbDictConduitFittingStyle { }
public struct AecbDictElecSystemDef { }
public struct AecbDictWireStyle { }

public struct AecbEnums
{
    public enum Context { }
    public enum Type { JunctionBox = 1 }
    public enum SystemType { }
    public enum CircuitTypes { }
}

public struct AecbCircuitProperty
{
    public AecbEnums.Context Context;
    public int Type;
    public double Double;
    public int Int;
}

/// <summary>The devices of an electrical circuit, with their loads.</summary>
public struct AecbCircuit
{
    public int DeviceCount;
    public Items<CircuitDevice> Devices;

    public struct CircuitDevice
    {
        public double Load;
        public LoadKind Kind;
        public bool Estimated;
    }

    public enum LoadKind { Lighting, Receptacle, Other }
}

/// <summary>The panel that an abstract panel stands for, and its flags.</summary>
public unsafe struct AecbElecAbstractPanel
{
    public AecbDbPanel* Panel;
    public long Id;
    public bool IsExternal;
    public bool IsUnassigned;
}

/// <summary>One load group: its phase loads, load category, demand factor (0 counts as 1) and the panel it came through.</summary>
public unsafe struct AecbElecDemandLoadRawData
{
    public double GroupLoadPhase1;
    public double GroupLoadPhase2;
    public double GroupLoadPhase3;
    public long LoadCategoryId;
    public double DemandFactor;
    public AecbElecAbstractPanel* Panel;
}

public unsafe struct AecbCircuitDataValue
{
    public int RawDataCount;
    public Items<AecbElecDemandLoadRawData> RawData;
    public fixed double Load[3];
    public fixed double DemandLoad[3];
}

public struct AecbCircuitDataRecord
{
    public AecbCircuitDataValue Value;
    public int Index;
}

public struct IdPair
{
    public long Key;
    public long Value;
}

/// <summary>Source id to destination id pairs, and the destination database.</summary>
public unsafe struct AcDbIdMapping
{
    public AcDbDatabase* Destination;
    public int PairCount;
    public Items<IdPair> Pairs;
}

public struct AecbCircuitDataIdMapping
{
    public AcDbIdMapping Base;
}

/// <summary>A drawing's database: here only its load categories.</summary>
public unsafe struct AcDbDatabase
{
    public int CategoryCount;
    public Items<LoadCategory> Categories;

    public struct LoadCategory
    {
        public long Id;
        public char* Name;
    }
}

public struct NativeObjectIdCollection
{
    public int Count;
    public Items<long> Ids;
}

public struct AecbElecPanelConnectionInfo
{
    public int PanelConnectionType;
}

/// <summary>The circuits of one calculation, and the demand loads it hands out.</summary>
public unsafe struct AecbCalcAllCircuits
{
    public int CircuitCount;
    public Items<CalcCircuit> Circuits;
    public int ResultCount;
    public Items<PanelResult> Results;

    public struct CalcCircuit
    {
        public long Id;
        public AecbElecAbstractPanel* Panel;
        /// <summary>The sub panel that the circuit feeds, or null.</summary>
        public AecbElecAbstractPanel* SubPanel;
        public int StartSlot;
        public int Poles;
        public AecbCircuitDataValue Value;
    }

    public struct PanelResult
    {
        public AecbElecAbstractPanel* Panel;
        public AecbCircuitDataValue Value;
    }
}

public unsafe struct AecbElecPanelProperties
{
    public char* PanelVoltage;
}

/// <summary>For each slot of a panel, the number (from 1) of the calculation's circuit placed on it, or 0.</summary>
public unsafe struct AecbElecPanelSlotTable
{
    public int SlotCount;
    public fixed int Circuit[Module1.SlotCapacity];

    public enum ElecPhase { PhaseNotSet, PhaseA, PhaseB, PhaseC }
    public enum ElecPhaseClockWise { ClockWise, CounterClockWise }
}

// CStrings: a NUL-terminated UTF-16 buffer.
public unsafe struct AecRmCString { public char* Buffer; }
public unsafe struct ComponentKey { public char* Buffer; }
public unsafe struct ComponentTag { public char* Buffer; }

// Used only by src/Module1.cs.
public struct AcDbObjectId { public long Id; }
/// <summary>
/// Empty in this stub, whereas the ObjectARX AcGeBoundBlock3d holds a 3D bounding box or
/// parallelepiped and answers queries such as its extents, containment of a point and disjointness
/// from another block.
/// </summary>
public struct AcGeBoundBlock3d { }
public unsafe struct AcGeEntity3d { public void* Held; }
public struct AcMgObjectFactoryBase { }
/// <summary>
/// Empty in this stub, whereas the ObjectARX AcRxObject is the polymorphic root class that carries
/// runtime class information for isA, isKindOf and cast checks.
/// </summary>
public struct AcRxObject { }
public struct AecRmCStringArray { }
public struct CObject { }
public struct CDumpContext { }
public unsafe struct WritableAcDbObject { public void* Held; }
public unsafe struct HandleHolder { public void* Held; }
public struct PairHolder { }
public struct PairSlot { }
public unsafe struct SmallPair { public void* Held; }
public unsafe struct TripleHolder { public void* Held; }
public struct TupleCell { }
public unsafe struct PairCell { public void* Held; }
public struct PostRawDllMain { }
public unsafe struct TinyTag { public AecbCircuitProperty* Property; }
public struct RawCookie { public long Handle; }
public struct RawHandle { public long Handle; }
public struct RawToken { public long Handle; }

namespace std
{
    public struct PairAllocator { }
    public struct CellAllocator { }
}

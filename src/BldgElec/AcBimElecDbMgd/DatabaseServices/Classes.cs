/*
 * Declares managed wrappers for the native circuit and demand factor style dictionaries and for
 * the demand factor style record, plus a plain data class for motor details. The wrappers hold
 * only a native pointer. DemandFactorStyle adds read-only properties that query the native style,
 * and nothing in this file writes to it.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamicLinkLibrary;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AecInterop.Aec.Building.Elec.DatabaseServices;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Building;
using Autodesk.Aec.Building.Elec.Config;
using static Autodesk.Aec.Building.Elec.DatabaseServices.AECBElecMgdObjectImpWrapper;
using static Autodesk.Aec.Building.Elec.DatabaseServices.AECBElecMgdWrapperFunctions;

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
  [Wrapper("AecbDictCircuit")]
  public class DictionaryCircuit : Autodesk.Aec.DatabaseServices.Dictionary
  {
    internal unsafe AecbDictCircuit* GetImpObj()
    {
      void* ptr = UnmanagedObject.ToPointer();
      // KeepAlive holds the wrapper until the pointer has been read.
      GC.KeepAlive(this);
      return (AecbDictCircuit*) ptr;
    }

    protected internal DictionaryCircuit(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }

  /// <summary>
  /// Plain managed class with public fields and no native backing, so it needs no disposal and is
  /// not tied to a database object.
  /// </summary>
  public class ConstantMotorDetails
  {
    public double Motor;
    public double MotorFactor;
    public bool UseMotor;
  }

  [Wrapper("AecbDbDemandFactorStyle")]
  public class DemandFactorStyle : DictionaryRecord
  {
    internal unsafe AecbDbDemandFactorStyle* GetImpObj()
    {
      void* ptr = UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (AecbDbDemandFactorStyle*) ptr;
    }

    protected internal DemandFactorStyle(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Read-only and unitless; the value comes straight from the native style with no scaling or
    /// validation.
    /// </summary>
    [Category("Design Data")]
    [UnitType(UnitType.Unitless)]
    public unsafe double DemandFactor
    {
      get
      {
        double demandFactor = AECBElecMgdAecbDbDemandFactorStyleDemandFactorGet(GetImpObj());
        GC.KeepAlive(this);
        return demandFactor;
      }
    }

    [Category("Design Data")]
    [UnitType(UnitType.Unitless)]
    public unsafe DemandFactorType DemandFactorType
    {
      get
      {
        // Converted to the managed DemandFactorType by numeric value, so both enums must keep the
        // same member values.
        AecbDbDemandFactorStyle.AecbDemandFactorType demandFactorType = AECBElecMgdAecbDbDemandFactorStyleDemandFactorTypeGet(GetImpObj());
        GC.KeepAlive(this);
        return (DemandFactorType) demandFactorType;
      }
    }
  }

  [Wrapper("AecbDictDemandFactorStyle")]
  public class DictionaryDemandFactorStyle : Autodesk.Aec.DatabaseServices.Dictionary
  {
    internal unsafe AecbDictDemandFactorStyle* GetImpObj()
    {
      void* ptr = UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (AecbDictDemandFactorStyle*) ptr;
    }

    protected internal DictionaryDemandFactorStyle(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}

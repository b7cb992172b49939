/*
 * Owns a native panel properties object and exposes its panel voltage as a managed string. The
 * public constructor allocates and builds the native object itself and marks it for automatic
 * deletion. DeleteUnmanagedObject later runs the native destructor and frees that memory.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AecInterop.Aec.Building.Elec;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Building;
using Autodesk.Aec.Building.Configuration;
using static Autodesk.Aec.Building.Elec.AecbMgdElecWrapperFunctions;

namespace Autodesk.Aec.Building.Elec
{
  [Wrapper("AecbElecPanelProperties")]
  public class PanelProperties : DisposableWrapper
  {
    internal unsafe AecbElecPanelProperties* GetImpObj()
    {
      void* ptr = UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (AecbElecPanelProperties*) ptr;
    }

    internal static PanelProperties Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    {
      return new PanelProperties(unmanagedPointer, autoDelete);
    }

    protected internal PanelProperties(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Allocates 112 bytes natively, runs the native constructor in that block and passes true for
    /// autoDelete, so this wrapper owns the object and frees it later.
    /// </summary>
    public unsafe PanelProperties()
      : this(new IntPtr((void*) AECBElecMgdAecbElecPanelPropertiesCtor((AecbElecPanelProperties*) global::Module1.@new(112UL))), true)
    {
    }

    [Category("Miscellaneous")]
    public unsafe string PanelVoltage
    {
      get
      {
        // The native character string that is returned is copied into a new managed string.
        string str = new string(AECBElecMgdAecbElecPanelPropertiesPanelVoltageGet((ComponentKey*) GetImpObj()));
        GC.KeepAlive(this);
        return str;
      }
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      AecbElecPanelProperties* impObj = GetImpObj();
      if (impObj != null)
      {
        // The destructor runs before the block is freed, and the size passed to delete matches the
        // 112 bytes allocated by the constructor.
        AECBElecMgdAecbElecPanelPropertiesDtor(impObj);
        delete(impObj, 112UL);
      }
      GC.KeepAlive(this);
    }
  }
}

/*
 * Wraps a native AecbDbPanel object and exposes its panel data as properties. Every member gets
 * the native pointer through GetImpObj, calls the matching Module1 function on it, and passes any
 * returned status to Interop.Check. GC.KeepAlive after each call keeps the wrapper reachable until
 * the native call is done. Rating, Slots and PhaseType can be read and written, while the
 * Miscellaneous properties are write-only. The enum-typed properties are converted to the native
 * nested enum types by value.
 */
using System;
using System.ComponentModel;
using Autodesk.Aec.Building;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Building.Elec.DatabaseServices;

[Wrapper("AecbDbPanel")]
public class Panel : MultiViewPartBase
{
    /// <summary>
    /// Reinterprets the wrapper's stored unmanaged pointer as the native panel type; the returned
    /// pointer is only meaningful while this wrapper still holds its native object.
    /// </summary>
    internal unsafe AecbDbPanel* GetImpObj()
    {
        var result = (AecbDbPanel*)UnmanagedObject.ToPointer();
        GC.KeepAlive(this);
        return result;
    }

    protected internal Panel(IntPtr unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }

    public unsafe void ConvertFrom(MultiViewPartBase mvPartBase)
    {
        var pImpObj = GetImpObj();
        // A null argument is passed on as a null native pointer; otherwise the argument's own
        // unmanaged pointer is read through DisposableWrapper.
        var basePart = (mvPartBase == null) ? null : ((AecbDbMvPartBase*)((DisposableWrapper)mvPartBase).UnmanagedObject.ToPointer());
        var error = Module1.ConvertPanelFrom(pImpObj, basePart);
        Interop.Check(error);
        GC.KeepAlive(this);
    }

    [Category("Design Data")]
    [UnitType(UnitType.Unitless)]
    public unsafe double Rating
    {
        get
        {
            // Read straight from the native panel on every access; nothing is cached in the
            // wrapper.
            var result = Module1.GetPanelRating(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        set
        {
            var error = Module1.SetPanelRating(GetImpObj(), value);
            Interop.Check(error);
            GC.KeepAlive(this);
        }
    }

    [Category("Design Data")]
    public unsafe short Slots
    {
        get
        {
            var result = (short)Module1.GetPanelSlots(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        set
        {
            // The value is cast to ushort without a range check, so in the default unchecked
            // context -1 is sent as 65535.
            var error = Module1.SetPanelSlots(GetImpObj(), (ushort)value);
            Interop.Check(error);
            GC.KeepAlive(this);
        }
    }

    [Category("Design Data")]
    public unsafe PanelPhaseType PhaseType
    {
        get
        {
            var result = Module1.GetPanelPhaseType(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        set
        {
            Module1.SetPanelPhaseType(GetImpObj(), value);
            GC.KeepAlive(this);
        }
    }

    [Category("Miscellaneous")]
    public unsafe PanelWires Wires
    {
        set
        {
            // The managed enum is converted to AecbDbPanel.PanelWires by its numeric value, so the
            // two enums must keep matching values.
            var error = Module1.SetPanelWires(GetImpObj(), (AecbDbPanel.PanelWires)value);
            Interop.Check(error);
            GC.KeepAlive(this);
        }
    }

    [Category("Miscellaneous")]
    public unsafe double MainSize
    {
        set
        {
            var error = Module1.SetPanelMainSize(GetImpObj(), value);
            Interop.Check(error);
            GC.KeepAlive(this);
        }
    }

    [Category("Miscellaneous")]
    public unsafe double DesignCapacity
    {
        set
        {
            var error = Module1.SetPanelDesignCapacity(GetImpObj(), value);
            Interop.Check(error);
            GC.KeepAlive(this);
        }
    }

    [Category("Miscellaneous")]
    public unsafe PanelMounting Mounting
    {
        set
        {
            var error = Module1.SetPanelMounting(GetImpObj(), (AecbDbPanel.PanelMounting)value);
            Interop.Check(error);
            GC.KeepAlive(this);
        }
    }

    [Category("Miscellaneous")]
    public unsafe double AICRating
    {
        set
        {
            var error = Module1.SetPanelAICRating(GetImpObj(), value);
            Interop.Check(error);
            GC.KeepAlive(this);
        }
    }

    [Category("Miscellaneous")]
    public unsafe PanelMainType MainType
    {
        set
        {
            var error = Module1.SetPanelMainType(GetImpObj(), (AecbDbPanel.PanelMainType)value);
            Interop.Check(error);
            GC.KeepAlive(this);
        }
    }

}

/*
 * Wraps a native AecbDbPanelStyle and exposes its Type design rule as a read-write property. Both
 * accessors resolve the native pointer through GetImpObj and call the matching Module1 function.
 * They then use GC.KeepAlive so the wrapper stays reachable until the native call returns.
 */
using System;
using System.ComponentModel;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Building.Elec.DatabaseServices;

[Wrapper("AecbDbPanelStyle")]
public class PanelStyle : MultiViewPartBaseDefinition
{
    internal unsafe AecbDbPanelStyle* GetImpObj()
    {
        var result = (AecbDbPanelStyle*)UnmanagedObject.ToPointer();
        GC.KeepAlive(this);
        return result;
    }

    protected internal PanelStyle(IntPtr unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }

    [Category("Design Rules")]
    public unsafe Autodesk.Aec.Building.DatabaseServices.Type Type
    {
        get
        {
            var result = Module1.GetPanelStyleType(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        set
        {
            Module1.SetPanelStyleType(GetImpObj(), value);
            GC.KeepAlive(this);
        }
    }

}

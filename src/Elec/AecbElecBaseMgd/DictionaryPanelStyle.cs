/*
 * Managed wrapper for the native AecbDictPanelStyle dictionary; it only adds typed access to the
 * native pointer and passes construction arguments to the Dictionary base.
 */
using System;
using Autodesk.Aec.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Building.Elec.DatabaseServices;

[Wrapper("AecbDictPanelStyle")]
public class DictionaryPanelStyle : Dictionary
{
    internal unsafe AecbDictPanelStyle* GetImpObj()
    {
        var result = (AecbDictPanelStyle*)UnmanagedObject.ToPointer();
        GC.KeepAlive(this);
        return result;
    }

    protected internal DictionaryPanelStyle(IntPtr unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }
}

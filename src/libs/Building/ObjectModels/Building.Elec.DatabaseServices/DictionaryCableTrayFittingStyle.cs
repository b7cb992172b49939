/*
 * Managed wrapper for a native cable tray fitting style dictionary. It adds only typed access to
 * its pointer through GetImpObj and inherits everything else from the AEC Dictionary base, to
 * which the constructor passes the pointer and ownership flag.
 */
using System;
using System.Collections.Generic;
using Autodesk.Aec.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    [global::Autodesk.AutoCAD.Runtime.Wrapper("AecbDictCableTrayFittingStyle")]
    public class DictionaryCableTrayFittingStyle :
        global::Autodesk.Aec.DatabaseServices.Dictionary
    {
        internal unsafe global::AecbDictCableTrayFittingStyle* GetImpObj()
        {
            void* ptr = (void*)this.UnmanagedObject;
            global::System.GC.KeepAlive(this);
            return (global::AecbDictCableTrayFittingStyle*)ptr;
        }
        
        protected internal DictionaryCableTrayFittingStyle(
            global::System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }
}

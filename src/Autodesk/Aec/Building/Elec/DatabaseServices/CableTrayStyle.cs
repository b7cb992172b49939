/*
 * Exposes a native cable tray style object to managed code, adding only a constructor and a typed
 * accessor for its native pointer; all other style behavior comes from SegmentStyle. The Wrapper
 * attribute ties the class to the native class name it gives.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using MethodTable = System.Object;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using static Autodesk.AutoCAD.Runtime.Interop;
using Autodesk.Aec;
using Autodesk.Aec.Arx;
using Autodesk.Aec.Runtime;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.Building.Arx;
using Autodesk.Aec.Building.Runtime;

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    /// <summary>
    /// Cable Tray Style
    /// </summary>
    [Autodesk.AutoCAD.Runtime.Wrapper("AecbDbCableTrayStyle")]
    public class CableTrayStyle : Autodesk.Aec.Building.DatabaseServices.SegmentStyle
    {
        #region Constructors

        internal unsafe AecbDbCableTrayStyle* GetImpObj()
        {
            void* ptr = (void*)this.UnmanagedObject;
            // Keeping the wrapper reachable until UnmanagedObject has been read stops collection
            // from happening between that read and the return.
            GC.KeepAlive(this);
            return (AecbDbCableTrayStyle*)ptr;
        }

        /// <summary>
        /// Cable Tray Style
        /// </summary>
        protected internal CableTrayStyle(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }


        #endregion
    }
}

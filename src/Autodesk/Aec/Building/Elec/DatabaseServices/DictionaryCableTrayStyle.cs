using System;
using System.Collections.Generic;
using System.Security;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using MethodTable = System.Object;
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
    /// Dictionary Cable Tray Style
    /// </summary>
    [Autodesk.AutoCAD.Runtime.Wrapper("AecbDictCableTrayStyle")]
    public class DictionaryCableTrayStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        #region Constructors

        /// <summary>
        /// Wraps the native AecbDictCableTrayStyle dictionary object, adding only a constructor and
        /// a typed accessor for its native pointer to the Dictionary base, which supplies all the
        /// rest of its behavior.
        /// </summary>
        internal unsafe AecbDictCableTrayStyle* GetImpObj()
        {
            void* ptr = (void*)this.UnmanagedObject;
            // Keeps the wrapper reachable until the pointer has been read, so collection cannot
            // intervene between reading UnmanagedObject and returning it.
            GC.KeepAlive(this);
            return (AecbDictCableTrayStyle*)ptr;
        }

        /// <summary>
        /// Dictionary Cable Tray Style
        /// </summary>
        protected internal DictionaryCableTrayStyle(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }


        #endregion
    }
}

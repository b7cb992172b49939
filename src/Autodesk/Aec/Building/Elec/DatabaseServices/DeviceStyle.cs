/*
 * Wraps a native device style, a multi-view part definition, and shows its device type in the
 * property grid under Design Rules. The Type property reads and writes the native value through
 * Module1. It converts between the managed Type enum and AecbEnums.Type by numeric value and keeps
 * the wrapper alive across each native call.
 */
using System;
using System.ComponentModel;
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
    /// Device Style
    /// </summary>
    [Autodesk.AutoCAD.Runtime.Wrapper("AecbDbDeviceStyle")]
    public class DeviceStyle : Autodesk.Aec.Building.DatabaseServices.MultiViewPartBaseDefinition
    {
        #region Constructors

        internal unsafe AecbDbDeviceStyle* GetImpObj()
        {
            void* ptr = (void*)this.UnmanagedObject;
            // The keep-alive after reading UnmanagedObject stops the wrapper from being collected
            // before the pointer is returned.
            GC.KeepAlive(this);
            return (AecbDbDeviceStyle*)ptr;
        }

        /// <summary>
        /// Device Style
        /// </summary>
        protected internal DeviceStyle(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }


        #endregion

        #region Properties

        /// <summary>
        /// Device Type
        /// </summary>

		[Category("Design Rules")]
        public unsafe Autodesk.Aec.Building.DatabaseServices.Type Type
        {
            get
            {
                // The native value is cast by number, so each managed Type member must carry the
                // same number as its native counterpart; for example native 2 always becomes the
                // managed member whose value is 2.
                Autodesk.Aec.Building.DatabaseServices.Type retValue = (Autodesk.Aec.Building.DatabaseServices.Type)Module1.GetDeviceStyleType(GetImpObj());
                GC.KeepAlive(this);
                return (retValue);
            }
            set
            {
                // The value is converted by number to AecbEnums.Type; no status from this call is
                // passed to Check, unlike the spacing setter on CableTray.
                Module1.SetDeviceStyleType(GetImpObj(), (AecbEnums.Type)(value));

                GC.KeepAlive(this);
            }
        }


        #endregion
    }
}

/*
 * Wraps a native device object, a multi-view part, so managed code can fill it from another
 * multi-view part. ConvertFrom fetches this object's native pointer through GetImpObj and passes
 * it, with the source's native pointer, to the Module1 conversion. It keeps the wrapper alive
 * until that call has returned.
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
    /// Device
    /// </summary>
    [Autodesk.AutoCAD.Runtime.Wrapper("AecbDbDevice")]
    public class Device : Autodesk.Aec.Building.DatabaseServices.MultiViewPartBase
    {
        #region Constructors

        internal unsafe AecbDbDevice* GetImpObj()
        {
            void* ptr = (void*)this.UnmanagedObject;
            // Reading UnmanagedObject before the keep-alive means the pointer is taken while the
            // wrapper is still reachable.
            GC.KeepAlive(this);
            return (AecbDbDevice*)ptr;
        }

        /// <summary>
        /// Device
        /// </summary>
        protected internal Device(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }


        #endregion

        #region Methods

        /// <summary>
        /// Copy from a MultiviewPart
        /// </summary>
        /// <param name="mvPartBase">MultiView From Which To Get the Data To Construct this Device</param>
        /// <returns>void</returns>
		public unsafe void ConvertFrom(Autodesk.Aec.Building.DatabaseServices.MultiViewPartBase mvPartBase)
        {
            AecbDbDevice* pThis = GetImpObj();
            // Any MultiViewPartBase may be passed, including another Device; a null one reaches
            // the native conversion as a null pointer, and the returned status goes through Check.
            Check(Module1.ConvertDeviceFrom(pThis, (AecbDbMvPartBase*)((mvPartBase != null) ? (void*)((DisposableWrapper)(mvPartBase)).UnmanagedObject : null)));

            GC.KeepAlive(this);
        }

        #endregion
    }
}

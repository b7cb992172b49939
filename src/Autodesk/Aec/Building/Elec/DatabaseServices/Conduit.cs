/*
 * Wraps a native conduit database object so managed code can convert an existing segment into a
 * conduit; all other behavior comes from Segment. ConvertFrom gets this object's native pointer
 * through GetImpObj and calls the native conversion in Module1. It then keeps the wrapper alive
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
    /// Conduit
    /// </summary>
    [Autodesk.AutoCAD.Runtime.Wrapper("AecbDbConduit")]
    public class Conduit : Autodesk.Aec.Building.DatabaseServices.Segment
    {
        #region Constructors

        internal unsafe AecbDbConduit* GetImpObj()
        {
            void* ptr = (void*)this.UnmanagedObject;
            // Holding the wrapper alive until after UnmanagedObject is read means the returned
            // pointer never comes from a wrapper already collected.
            GC.KeepAlive(this);
            return (AecbDbConduit*)ptr;
        }

        /// <summary>
        /// Conduit
        /// </summary>
        protected internal Conduit(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }


        #endregion

        #region Methods

        /// <summary>
        /// Create a Conduit from an existing Segment
        /// </summary>
        /// <param name="segment">Segment used to create a Conduit</param>
        /// <returns>void</returns>
		public unsafe void ConvertFrom(Autodesk.Aec.Building.DatabaseServices.Segment segment)
        {
            AecbDbConduit* pThis = GetImpObj();
            // The segment is read through DisposableWrapper to get its native pointer; a null
            // segment becomes a null pointer, and the native status goes to Check.
            Check(Module1.ConvertConduitFrom(pThis, (AecbDbSegment*)((segment != null) ? (void*)((DisposableWrapper)(segment)).UnmanagedObject : null)));

            GC.KeepAlive(this);
        }

        #endregion
    }
}

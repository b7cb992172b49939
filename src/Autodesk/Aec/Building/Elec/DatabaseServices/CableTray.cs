/*
 * Wraps a native cable tray database object so managed code can convert a segment into it and work
 * with its two-line graphics pattern. Each member gets the native pointer through GetImpObj and
 * calls a Module1 entry with it. It then calls GC.KeepAlive(this) so the wrapper, and with it the
 * native object, stays reachable until the call returns. Status results go through Check. The
 * pattern is read-only, and the spacing can be read and set.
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
    /// Cable Tray
    /// </summary>
    [Autodesk.AutoCAD.Runtime.Wrapper("AecbDbCableTray")]
    public class CableTray : Autodesk.Aec.Building.DatabaseServices.Segment
    {
        #region Constructors

        internal unsafe AecbDbCableTray* GetImpObj()
        {
            void* ptr = (void*)this.UnmanagedObject;
            // Keeping the wrapper alive until UnmanagedObject has been read means collection
            // cannot happen between that read and the return; callers still keep the wrapper alive
            // themselves after using the pointer.
            GC.KeepAlive(this);
            return (AecbDbCableTray*)ptr;
        }

        /// <summary>
        /// Cable Tray
        /// </summary>
        protected internal CableTray(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }


        #endregion

        #region Methods

        /// <summary>
        /// Create a Cable Tray from an existing Segment
        /// </summary>
        /// <param name="segment">Segment used to create a Cable Tray</param>
        /// <returns>void</returns>
		public unsafe void ConvertFrom(Autodesk.Aec.Building.DatabaseServices.Segment segment)
        {
            AecbDbCableTray* pThis = GetImpObj();
            // A null segment is passed on as a null native pointer rather than rejected here, so
            // the native conversion decides how to treat it; the status it returns goes through
            // Check.
            Check(Module1.ConvertCableTrayFrom(pThis, (AecbDbSegment*)((segment != null) ? (void*)((DisposableWrapper)(segment)).UnmanagedObject : null)));

            GC.KeepAlive(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Return a predefined pattern to be used with BuiltInGraphicsPattern2Line accesors.
        /// </summary>

		[Category("Graphics")]
        public unsafe Autodesk.Aec.Building.DatabaseServices.BuiltInPattern BuiltInGraphicsPattern2Line
        {
            get
            {
                // The native value is cast to BuiltInPattern by number, so each managed enum
                // member must carry the same number as its native counterpart.
                Autodesk.Aec.Building.DatabaseServices.BuiltInPattern retValue = (Autodesk.Aec.Building.DatabaseServices.BuiltInPattern)Module1.GetCableTrayPattern2Line(GetImpObj());
                GC.KeepAlive(this);
                return (retValue);
            }
        }

        /// <summary>
        /// Pattern Spacing 2Line
        /// </summary>

		[Category("Graphics")]
        [UnitType(UnitType.Distance)]
        public unsafe double PatternSpacing2Line
        {
            get
            {
                double retValue = Module1.GetCableTrayPatternSpacing2Line(GetImpObj());
                GC.KeepAlive(this);
                return (retValue);
            }
            set
            {
                // The setter hands the native status to Check, while the getter returns the native
                // double as it comes.
                Check(Module1.SetCableTrayPatternSpacing2Line(GetImpObj(), value));

                GC.KeepAlive(this);
            }
        }


        #endregion
    }
}

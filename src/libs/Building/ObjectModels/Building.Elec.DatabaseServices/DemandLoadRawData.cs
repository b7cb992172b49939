/*
 * Wraps a native demand load raw data block and gives managed code value comparison and direct
 * access to one field. GroupLoadPhase1 makes no native call: it reads and writes a double at the
 * start of the native object through the raw pointer. == and != handle null cases in managed code
 * and pass only two non-null wrappers to the native comparison functions. DeleteUnmanagedObject
 * destroys the object and then frees its memory.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Building.Elec
{
    [global::Autodesk.AutoCAD.Runtime.Wrapper("AecbElecDemandLoadRawData")]
    public class DemandLoadRawData : DisposableWrapper
    {
        internal unsafe global::AecbElecDemandLoadRawData* GetImpObj()
        {
            void* ptr = (void*)this.UnmanagedObject;
            global::System.GC.KeepAlive(this);
            return (global::AecbElecDemandLoadRawData*)ptr;
        }

        internal static DemandLoadRawData Create(global::System.IntPtr unmanagedPointer, bool autoDelete)
        {
            return new DemandLoadRawData(unmanagedPointer, autoDelete);
        }

        protected internal DemandLoadRawData(global::System.IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {

        }

        /// <summary>
        /// Gets or sets the group load for phase 1.
        /// </summary>
        [Category("Miscellaneous")]
        public unsafe double GroupLoadPhase1
        {
            get
            {
                global::AecbElecDemandLoadRawData* ptr = this.GetImpObj();
                // Offset zero of the native object is treated as this double, so the property
                // relies on the native layout keeping that field first. The setter writes to the
                // same location.
                return *(double*)ptr;

            }
            set
            {
                global::AecbElecDemandLoadRawData* ptr = this.GetImpObj();
                *(double*)ptr = value;
            }
        }

        public static unsafe bool operator ==(DemandLoadRawData rawDataLeft, DemandLoadRawData rawDataRight)
        {
            // One null gives false and two nulls give true. != mirrors this, so a null and a
            // non-null wrapper are unequal without any native call.
            if (ReferenceEquals(rawDataLeft, null) && !ReferenceEquals(rawDataRight, null))
                return false;
            if (!ReferenceEquals(rawDataLeft, null) && ReferenceEquals(rawDataRight, null))
                return false;
            if (ReferenceEquals(rawDataLeft, null) && ReferenceEquals(rawDataRight, null))
                return true;

            return global::Module1.DemandLoadRawDataEquals(rawDataLeft.GetImpObj(), rawDataRight.GetImpObj());
        }

        public static unsafe bool operator !=(DemandLoadRawData rawDataLeft, DemandLoadRawData rawDataRight)
        {
            if (ReferenceEquals(rawDataLeft, null) && !ReferenceEquals(rawDataRight, null))
                return true;
            if (!ReferenceEquals(rawDataLeft, null) && ReferenceEquals(rawDataRight, null))
                return true;
            if (ReferenceEquals(rawDataLeft, null) && ReferenceEquals(rawDataRight, null))
                return false;

            return global::Module1.DemandLoadRawDataNotEquals(rawDataLeft.GetImpObj(), rawDataRight.GetImpObj());
        }

        protected override unsafe void DeleteUnmanagedObject()
        {
            var cpp = this.GetImpObj();
            if (cpp != null)
            {
                // Destroy runs before the memory is freed, and a zero pointer skips both steps.
                global::Module1.DestroyDemandLoadRawData(cpp);
                global::Module1.delete((void*)cpp, 160uL);
            }
            global::System.GC.KeepAlive(this);
        }
    }
}

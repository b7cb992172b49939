/*
 * Wraps a small native panel connection record whose only exposed member, PanelConnectionType, is
 * read and written straight through the raw pointer without a native call. DeleteUnmanagedObject
 * frees the memory directly through Module1.delete.
 */
using System;
using System.ComponentModel;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Building.Elec
{
    /// <summary>
    /// Panel Connection Information Implementation.
    /// </summary>
    [global::Autodesk.AutoCAD.Runtime.Wrapper("AecbElecPanelConnectionInfo")]
    public class PanelConnectionInformation : DisposableWrapper
    {
        internal unsafe global::AecbElecPanelConnectionInfo* GetImpObj()
        {
            void* ptr = (void*)this.UnmanagedObject;
            global::System.GC.KeepAlive(this);
            return (global::AecbElecPanelConnectionInfo*)ptr;
        }

        internal static PanelConnectionInformation Create(global::System.IntPtr unmanagedPointer, bool autoDelete)
        {
            return new PanelConnectionInformation(unmanagedPointer, autoDelete);
        }

        protected internal PanelConnectionInformation(global::System.IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {

        }

        /// <summary>
        /// Panel connection type.
        /// </summary>
        [Category("Miscellaneous")]
        public unsafe global::Autodesk.Aec.Building.Elec.PanelConnectionType PanelConnectionType
        {
            get
            {
                global::AecbElecPanelConnectionInfo* ptr = this.GetImpObj();
                // The int at offset zero of the native object holds the connection type. It is
                // cast to the managed enum by number, so any stored integer comes back even when
                // no enum member matches it. The setter writes the enum's numeric value to the
                // same location.
                return (global::Autodesk.Aec.Building.Elec.PanelConnectionType)(*(int*)ptr);

            }
            set
            {
                global::AecbElecPanelConnectionInfo* ptr = this.GetImpObj();
                *(int*)ptr = (int)(value);
            }
        }

        protected override unsafe void DeleteUnmanagedObject()
        {
            // Unlike the other wrappers here, no separate destroy call runs before the memory is
            // freed.
            global::Module1.delete((void*)this.GetImpObj(), 8uL);
            global::System.GC.KeepAlive(this);
        }
    }
}

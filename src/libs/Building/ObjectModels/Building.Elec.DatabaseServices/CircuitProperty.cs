/*
 * Wraps a native circuit property and exposes its context, its data type and typed double and int
 * values as read-only properties. Each property is read from native code on every access. Neither
 * value accessor consults Type, so Double and Int can both be read whatever the type is. Clone
 * wraps a native copy with autoDelete set. DeleteUnmanagedObject destroys the property before
 * freeing its memory.
 */
using System;
using System.ComponentModel;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Building.Elec
{
    [global::Autodesk.AutoCAD.Runtime.Wrapper("AecbCircuitProperty")]
    public partial class CircuitProperty : DisposableWrapper, ICloneable
    {
        internal unsafe global::AecbCircuitProperty* GetImpObj()
        {
            void* ptr = (void*)this.UnmanagedObject;
            global::System.GC.KeepAlive(this);
            return (global::AecbCircuitProperty*)ptr;
        }

        internal static CircuitProperty Create(global::System.IntPtr unmanagedPointer, bool bAutoDelete)
        {
            return new CircuitProperty(unmanagedPointer, bAutoDelete);
        }

        protected internal CircuitProperty(global::System.IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
            
        }

        /// <summary>
        /// Get the context of the property.
        /// </summary>
        [Category("Miscellaneous")]
        public unsafe global::Autodesk.Aec.Building.DatabaseServices.Context Context
        {
            get
            {
                // The native context is cast to the managed Context enum by number, so both enums
                // must share values. A number with no matching member yields an unnamed enum value
                // rather than an error.
                var val = global::Module1.GetCircuitPropertyContext(this.GetImpObj());
                global::System.GC.KeepAlive(this);
                return (global::Autodesk.Aec.Building.DatabaseServices.Context)val;
            }
        }

        /// <summary>
        /// Get the data type of the property.
        /// </summary>
        [Category("Miscellaneous")]
        public unsafe DataType Type
        {
            get
            {
                // Uses the same numeric cast into DataType as Context uses, with the same
                // behaviour for unmatched numbers.
                var val = global::Module1.GetCircuitPropertyType(this.GetImpObj());
                global::System.GC.KeepAlive(this);
                return (DataType)val;
            }
        }

        /// <summary>
        /// Get the double datatype value of the property.
        /// </summary>
        [Category("Miscellaneous")]
        public unsafe double Double
        {
            get
            {
                var val = global::Module1.GetCircuitPropertyDouble(this.GetImpObj());
                global::System.GC.KeepAlive(this);
                return val;
            }
        }

        /// <summary>
        /// Get the integer datatype value of the property.
        /// </summary>
        [Category("Miscellaneous")]
        public unsafe int Int
        {
            get
            {
                var val = global::Module1.GetCircuitPropertyInt(this.GetImpObj());
                global::System.GC.KeepAlive(this);
                return val;
            }
        }

        public unsafe object Clone()
        {
            var ret = new CircuitProperty((global::System.IntPtr)global::Module1.Copy(this.GetImpObj()), true);
            global::System.GC.KeepAlive(this);
            return ret;
        }

        protected override unsafe void DeleteUnmanagedObject()
        {
            var cpp = this.GetImpObj();
            // The property is first torn down by DestroyCircuitProperty, and then Module1.delete
            // releases its memory. A zero pointer skips both steps.
            if (cpp != null)
            {
                global::Module1.DestroyCircuitProperty(cpp);
                global::Module1.delete((void*)cpp, 40uL);
            }
            global::System.GC.KeepAlive(this);
        }
    }
}

/*
 * Wraps a native circuit data id mapping so circuit definitions can be cloned into it from another
 * drawing database. CloneDefinitions passes the source database's unmanaged pointer, or null when
 * no database is given, to Module1.CloneDefinitions. On deletion the object is first destroyed as
 * an id mapping and then its memory is freed.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Building.Elec
{
    [global::Autodesk.AutoCAD.Runtime.Wrapper("AecCircuitDataIdMapping")]
    public class CircuitDataIdMapping : DisposableWrapper
    {
        internal unsafe global::AecbCircuitDataIdMapping* GetImpObj()
        {
            void* ptr = (void*)this.UnmanagedObject;
            global::System.GC.KeepAlive(this);
            return (global::AecbCircuitDataIdMapping*)ptr;
        }

        internal static CircuitDataIdMapping Create(global::System.IntPtr unmanagedPointer, bool autoDelete)
        {
            return new CircuitDataIdMapping(unmanagedPointer, autoDelete);
        }

        protected internal CircuitDataIdMapping(global::System.IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {

        }

        public unsafe void CloneDefinitions(Database source)
        {
            AcDbDatabase* sourceDatabase;
            // A null Database is not dereferenced here; it becomes a null native pointer instead
            // of an exception.
            if (source != null)
            {
                sourceDatabase = (AcDbDatabase*)((DisposableWrapper)source).UnmanagedObject.ToPointer();
            }
            else
            {
                sourceDatabase = null;
            }
            Module1.CloneDefinitions(this.GetImpObj(), sourceDatabase);
            global::System.GC.KeepAlive(this);
        }

        protected override unsafe void DeleteUnmanagedObject()
        {
            var cpp = this.GetImpObj();
            if (cpp != null)
            {
                // Order matters: the mapping is torn down by DestroyIdMapping before
                // Module1.delete releases its memory, and a zero pointer skips both.
                global::Module1.DestroyIdMapping((AcDbIdMapping*)cpp);
                global::Module1.delete((void*)cpp, 16uL);
            }
            global::System.GC.KeepAlive(this);
        }
    }
}

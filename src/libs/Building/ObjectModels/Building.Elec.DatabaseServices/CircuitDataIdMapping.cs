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
            AecbCircuitDataIdMapping* ptr = this.GetImpObj();
            AcDbDatabase* ptr2;
            if (source != null)
            {
                ptr2 = (AcDbDatabase*)((DisposableWrapper)source).UnmanagedObject.ToPointer();
            }
            else
            {
                ptr2 = null;
            }
            AcDbDatabase* ptr3 = ptr2;
            Module1.CloneDefinitions((AecbCircuitDataIdMapping*)ptr, ptr3);
            global::System.GC.KeepAlive(this);
        }

        protected override unsafe void DeleteUnmanagedObject()
        {
            var cpp = this.GetImpObj();
            if (cpp != null)
            {
                global::Module1.DestroyIdMapping((AcDbIdMapping*)cpp);
                global::Module1.delete((void*)cpp, 16uL);
            }
            global::System.GC.KeepAlive(this);
        }
    }
}

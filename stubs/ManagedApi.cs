// Stand-in for the host CAD program's managed base API (AutoCAD runtime and database services, AEC base classes):
// only the members that the library and its tests call. The host itself can't be had here and isn't rebuilt.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Autodesk.AutoCAD.Colors { }
namespace Autodesk.AutoCAD.EditorInput { }
namespace Autodesk.AutoCAD.GraphicsInterface { }
namespace Autodesk.AutoCAD.ApplicationServices { }
namespace Autodesk.AutoCAD.DynamicLinkLibrary { }
namespace Autodesk.Aec.Arx { }
namespace Autodesk.Aec.Runtime { }
namespace Autodesk.Aec.Building.Arx { }
namespace Autodesk.Aec.Building.Runtime { }
namespace Autodesk.Aec.Geometry { }
namespace Autodesk.Aec.Building.Configuration { }
namespace Autodesk.Aec.Building.Elec.Config { }
namespace Autodesk.AecInterop.Aec.Building.Elec.DatabaseServices { }

namespace Autodesk.AutoCAD.Runtime
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WrapperAttribute : Attribute
    {
        public WrapperAttribute(string name) { Name = name; }

        public string Name { get; }
    }

    /// <summary>
    /// Unlike AutoCAD's DisposableWrapper, which can also free the native object from its
    /// finalizer, this stub has no finalizer, so a wrapper that is never disposed leaves its native
    /// object allocated.
    /// </summary>
    public abstract class DisposableWrapper : IDisposable
    {
        private bool m_autoDelete;

        protected DisposableWrapper(IntPtr unmanagedPointer, bool autoDelete)
        {
            UnmanagedObject = unmanagedPointer;
            m_autoDelete = autoDelete;
        }

        public IntPtr UnmanagedObject { get; private set; }

        internal void SetAutoDelete(bool autoDelete) => m_autoDelete = autoDelete;

        public void Dispose()
        {
            if (m_autoDelete && UnmanagedObject != IntPtr.Zero)
                DeleteUnmanagedObject();
            UnmanagedObject = IntPtr.Zero;
        }

        protected virtual unsafe void DeleteUnmanagedObject()
        {
            global::Module1.delete((void*)UnmanagedObject, 0);
        }
    }

    public class RXObject : DisposableWrapper
    {
        private static readonly Lazy<Dictionary<string, System.Type>> s_wrappers = new(() =>
            typeof(DisposableWrapper).Assembly.GetTypes()
                .Where(t => typeof(DisposableWrapper).IsAssignableFrom(t) && t.GetCustomAttribute<WrapperAttribute>() != null)
                .ToDictionary(t => t.GetCustomAttribute<WrapperAttribute>().Name));

        protected internal RXObject(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        /// <summary>Creates the wrapper whose [Wrapper] names the class of the native object.</summary>
        public static DisposableWrapper Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            // The wrapper class is found through the Native.ClassOf registry, so only pointers
            // that went through Native.Register can be wrapped and any other pointer throws
            // ArgumentException, whereas AutoCAD picks the wrapper from the native object's
            // runtime class.
            if (!Native.ClassOf.TryGetValue(unmanagedPointer, out string name) || !s_wrappers.Value.TryGetValue(name, out System.Type type))
                throw new ArgumentException("No wrapper for this native object", nameof(unmanagedPointer));
            return (DisposableWrapper)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { unmanagedPointer, autoDelete }, null);
        }
    }

    public static class Interop
    {
        public static void Check(int status)
        {
            // AutoCAD throws Autodesk.AutoCAD.Runtime.Exception carrying the ErrorStatus, while
            // this stub throws a plain System.Exception with the status only in its message.
            if (status != 0)
                throw new System.Exception("Error status " + status);
        }

        public static void SetAutoDelete(DisposableWrapper wrapper, bool autoDelete) => wrapper.SetAutoDelete(autoDelete);
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    using Autodesk.AutoCAD.Runtime;

    /// <summary>
    /// AutoCAD's ObjectId wraps a native pointer, but here it only holds a long.
    /// </summary>
    public readonly record struct ObjectId(long Id);

    public readonly record struct Handle(long Value);

    public enum UnitType { Unitless, Distance, Angle }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class UnitTypeAttribute : Attribute
    {
        public UnitTypeAttribute(UnitType unitType) { }
    }

    [Wrapper("AcDbDatabase")]
    public class Database : DisposableWrapper
    {
        protected internal Database(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Wrapper("NativeObjectIdCollection")]
    public unsafe class ObjectIdCollection : DisposableWrapper
    {
        public ObjectIdCollection() : base((IntPtr)Native.New<NativeObjectIdCollection>(), true) { }

        protected internal ObjectIdCollection(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        private NativeObjectIdCollection* Ids => (NativeObjectIdCollection*)UnmanagedObject;

        public int Count => Ids->Count;

        public ObjectId this[int index] => new ObjectId(Ids->Ids[index]);

        public int Add(ObjectId id)
        {
            Interop.Check(global::Module1.AddId(Ids, id.Id));
            return Count - 1;
        }
    }
}

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// Here this is an empty class, unlike AutoCAD's IntegerCollection, which holds a list of
    /// integers.
    /// </summary>
    public class IntegerCollection { }
}

namespace Autodesk.Aec.DatabaseServices
{
    using Autodesk.AutoCAD.Runtime;

    public class Dictionary : DisposableWrapper
    {
        protected internal Dictionary(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public class ImpObject : RXObject
    {
        protected internal ImpObject(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }
}

namespace Autodesk.Aec.ApplicationServices
{
    using Autodesk.AutoCAD.Runtime;

    public class DBVariables : DisposableWrapper
    {
        protected internal DBVariables(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }
}

namespace Autodesk.Aec.Building.DatabaseServices
{
    using Autodesk.AutoCAD.Runtime;

    [Wrapper("AecbDbMvPartBase")]
    public class MultiViewPartBase : DisposableWrapper
    {
        protected internal MultiViewPartBase(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Wrapper("AecbDbSegment")]
    public class Segment : DisposableWrapper
    {
        protected internal Segment(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Wrapper("AecbDbMultiSegment")]
    public class MultiSegment : DisposableWrapper
    {
        protected internal MultiSegment(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Wrapper("AecbDbFitting")]
    public class Fitting : DisposableWrapper
    {
        protected internal Fitting(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public class MultiViewPartBaseDefinition : DisposableWrapper
    {
        protected internal MultiViewPartBaseDefinition(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public class SegmentStyle : DisposableWrapper
    {
        protected internal SegmentStyle(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public class FittingStyle : DisposableWrapper
    {
        protected internal FittingStyle(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public class MultiSegmentStyle : DisposableWrapper
    {
        protected internal MultiSegmentStyle(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public class SystemDefinition : DisposableWrapper
    {
        protected internal SystemDefinition(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public class CollectionDefinition : DisposableWrapper
    {
        protected internal CollectionDefinition(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public class DictionaryRecord : DisposableWrapper
    {
        protected internal DictionaryRecord(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public enum Context { }

    public enum SystemType { Undefined }

    public enum Type { JunctionBox = 1 }

    public enum BuiltInPattern { }

    public enum ConnectionType { }

    public enum Domain { }

    public enum CircuitType { }
}

/// <summary>
/// The host's part of the stand-in: allocates native objects (zeroed) and remembers the class of each,
/// so that RXObject.Create can hand out its wrapper.
/// </summary>
public static unsafe class Native
{
    internal static readonly ConcurrentDictionary<IntPtr, string> ClassOf = new();

    public static T* New<T>() where T : unmanaged
    {
        T* p = (T*)Module1.@new((ulong)sizeof(T));
        if (typeof(T) == typeof(AecbDbVarsAecbElecBase))
            *(AecbDbVarsAecbElecBase*)p = Module1.SavedElecVariables;
        return Register(p);
    }

    /// <summary>A NUL-terminated UTF-16 copy of the text, as the native strings hold it.</summary>
    public static char* String(string text)
    {
        char* p = (char*)Module1.@new((ulong)(text.Length + 1) * 2);
        text.AsSpan().CopyTo(new Span<char>(p, text.Length));
        return p;
    }

    internal static T* Register<T>(T* p) where T : unmanaged
    {
        ClassOf[(IntPtr)p] = typeof(T) == typeof(AecbCircuitDataIdMapping) ? "AecCircuitDataIdMapping" : typeof(T).Name;
        return p;
    }
}

using System;
using Autodesk.AutoCAD.Runtime;

/// <summary>The host's part in the tests: wraps a native object the way the host hands a wrapper to a plug-in.</summary>
static unsafe class Host
{
    /// <summary>
    /// The cast throws if RXObject.Create picks a different wrapper type.
    /// </summary>
    public static T Wrap<T>(void* unmanagedObject) where T : DisposableWrapper
        => (T)RXObject.Create((IntPtr)unmanagedObject, true);
}

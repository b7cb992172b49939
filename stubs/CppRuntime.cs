// Stand-in for the C++ runtime pieces that src/Module1.cs calls (CRT, ATL/STL helpers, the C++/CLI module start-up):
// the plainest working bodies. The start-up members only need to exist: no module initializer runs them.
using System;
using System.Runtime.InteropServices;

unsafe partial class Module1
{
    [ThreadStatic]
    private static int* errnoSlot;

    internal static int* _errno() => errnoSlot != null ? errnoSlot : errnoSlot = (int*)@new(sizeof(int));

    /// <summary>
    /// This stub returns without doing anything, unlike the CRT, whose _invalid_parameter_noinfo
    /// calls the invalid parameter handler, which by default ends the process.
    /// </summary>
    internal static void _invalid_parameter_noinfo()
    {
    }

    internal static void* memmove(void* destination, void* source, ulong size)
    {
        Buffer.MemoryCopy(source, destination, size, size);
        return destination;
    }

    /// <summary>memcpy_s: the twin of MoveBytesChecked; a move is a valid copy.</summary>
    internal static int CopyBytesChecked(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
        => MoveBytesChecked(_Destination, _DestinationSize, _Source, _SourceSize);

    internal static void* AllocateLargeBytes(ulong size) => @new(size);

    /// <summary>Frees what a holder points at (its first field) and clears it.</summary>
    private static void FreeHeld(void* holder)
    {
        delete(*(void**)holder, 0);
        *(void**)holder = null;
    }

    internal static void ReleaseGeEntity(AcGeEntity3d* t) => FreeHeld(t);
    internal static void ReleaseAtlString(ComponentTag* t) => FreeHeld(t);
    internal static void ReleaseWritableObject(WritableAcDbObject* t) => FreeHeld(t);
    internal static void ReleaseHandleHolder(HandleHolder* t) => FreeHeld(t);
    internal static void TidyPair(SmallPair* t, std.PairAllocator* allocator) => FreeHeld(t);
    internal static void ReleaseTriple(TripleHolder* t) => FreeHeld(t);
    internal static void TidyCell(PairCell* t, std.CellAllocator* allocator) => FreeHeld(t);

    /// <summary>A flat circuit property holds nothing to free.</summary>
    internal static void ReleaseCircuitProperty(AecbCircuitProperty* t)
    {
    }

    internal static int _atexit_m(delegate*<void> function)
    {
        nint address = (nint)function;
        AppDomain.CurrentDomain.ProcessExit += (sender, e) => ((delegate*<void>)address)();
        return 0;
    }

    internal static void OnManagedExit() => _app_exit_callback();

    internal static int RawDllMain(int instance, int reason, int reserved)
    {
        __scrt_native_dllmain_reason = reason;
        return 1;
    }

    internal static int __scrt_native_dllmain_reason = -1;
    internal static bool defaultDomainInitialized;
    internal static bool currentDomainInitialized;
    internal static bool initialized;
    internal static bool initFlag;
    internal static bool cexitPending;
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;
    internal static int stateCounter;
    internal static int unloadState;
    internal static int appDomainCount;
    internal static int lockCount;
    internal static CrtImplementationDetails.Progress nativeProgress;
    internal static CrtImplementationDetails.Progress vtableProgress;
    internal static CrtImplementationDetails.Progress managedProgress;
    internal static CrtImplementationDetails.Progress processProgress;
    internal static void* lockHandle;
    internal static delegate*<void>* onExitBegin;
    internal static delegate*<void>* onExitEnd;
    internal static delegate*<void>* __onexitbegin_app_domain;
    internal static delegate*<void>* __onexitend_app_domain;
    internal static ulong onExitListSize;
    internal static ulong __exit_list_size_app_domain;
    private static object lockObject;

    internal static bool IsDefaultDomainPending() => !defaultDomainInitialized;
    internal static bool IsCurrentDomainPending() => !currentDomainInitialized;
    internal static void InitializeDefaultDomain() => defaultDomainInitialized = true;
    internal static void InitializeModule(CrtImplementationDetails.LanguageSupport* t) => initialized = currentDomainInitialized = true;
    internal static void UninitializeAppDomain() => initialized = false;
    internal static void _app_exit_callback() => stateCounter = 0;
    internal static void _exit_callback() => stateCounter = 0;
    /// <summary>
    /// Here _cexit only clears cexitPending, unlike the CRT's _cexit, which runs the registered
    /// exit functions and flushes and closes open streams before returning to the caller.
    /// </summary>
    internal static void _cexit() => cexitPending = false;

    internal static void StoreLockObject(object value) => lockObject = value;
    internal static object GetLockObject() => lockObject;
    internal static void ReleaseLockObject() => lockObject = null;
    /// <summary>
    /// This stub returns the pointer unchanged, unlike Windows, whose EncodePointer returns a value
    /// scrambled with a per-process secret that only DecodePointer turns back into the pointer.
    /// </summary>
    internal static void* EncodePointer(void* pointer) => pointer;
}

internal enum __scrt_native_startup_state
{
    __scrt_native_startup_not_started
}

/// <summary>The C++/CLI runtime's implementation details (&lt;CrtImplementationDetails&gt;).</summary>
namespace CrtImplementationDetails
{
    internal enum Progress
    {
        Deactivated
    }

    /// <summary>Its first 8 bytes are the gcroot of the module's error message, which nothing here allocates.</summary>
    internal struct LanguageSupport
    {
    }

    internal class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message) { }

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
    }

    internal class ModuleLoadExceptionHandlerException : Exception
    {
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException) { NestedException = nestedException; }

        public Exception NestedException { get; }
    }

    internal class ModuleUninitializer
    {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new();

        internal void AddHandler(EventHandler handler)
        {
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }
    }

    internal class ThisModule
    {
    }
}

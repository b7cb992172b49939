/*
 * Supplies the low-level support the wrappers depend on: size-checked buffer copies, release
 * helpers for native strings and containers, a small allocator, and the managed side of C++
 * runtime module startup and shutdown. Span copies turn element counts into byte sizes and take an
 * overlap-safe memmove path when the buffers are the same, otherwise CopyBytesChecked.
 * LoadModuleSafely counts the app domain and records a stage message in a GC handle kept in a
 * native slot; on failure it undoes the count and throws with that message. A reference-counted
 * lock object guards setup of the exit-callback lists, and OnUnloadEvent tears the domain down
 * once.
 */
using System;
using System.Security;
using System.Reflection;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using MethodTable = System.Object;

namespace vc.cppcli.modopts
{
    class ThisPointer { };
}
unsafe partial class Module1
{
    #region helper methods
    internal static unsafe void CloseBoundBlock(AcGeBoundBlock3d* t)
    {
        // The bound block is released through the general 3D Ge entity release, by casting the
        // pointer to that base type.
        ReleaseGeEntity((AcGeEntity3d*)t);
    }

    /// <summary>
    /// Frees the memory for a String.
    /// </summary>
    internal static unsafe void ReleaseCString(AecRmCString* t)
    {
        // Releases the string by reinterpreting its pointer for ReleaseAtlString.
        ReleaseAtlString((ComponentTag*)t);
    }

    /// <summary>
    /// Copy source buffer into destination buffer
    /// </summary>
    internal static unsafe void CopyInt32Span(int *pDest, int nBufLen, int *pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        // Counts of zero or less copy nothing. Sizes are multiplied as ulong so large counts
        // cannot overflow int: nBufLen 10 and nCount 3 give a 40-byte destination and a 12-byte
        // source. On the same-buffer path MoveBytesChecked refuses any count larger than nBufLen.
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                // Must use memmove when source and destination overlap.
                MoveBytesChecked(pDest, (ulong)nBufLen * 4, pSource, (ulong)nCount * 4);
            }
            else
            {
                CopyBytesChecked(pDest, (ulong)nBufLen * 4, pSource, (ulong)nCount * 4);
            }
        }
    }

    internal static unsafe int MoveBytesChecked(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        // A zero-length copy succeeds before any pointer is checked, so null pointers are accepted
        // when nothing is to be copied.
        if (_SourceSize == 0)
            return 0;
        // A null pointer sets errno to 22, raises the CRT invalid-parameter report and returns the
        // same code; the source pointer below is checked the same way.
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }

        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }

        // The destination capacity must be at least the number of bytes to move; when it is
        // smaller, errno and the return value become 34 and nothing is copied.
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }

        // memmove copies correctly even when the two ranges overlap, which is why the same-buffer
        // paths come here.
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Copy source buffer into destination buffer
    /// </summary>
    internal static unsafe void CopyDoubleSpan(double *pDest, int nBufLen, double *pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        // Works like CopyInt32Span but with 8-byte elements, so nCount 3 becomes 24 source bytes.
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                // Must use memmove when source and destination overlap.
                MoveBytesChecked(pDest, (ulong)nBufLen * 8, pSource, (ulong)nCount * 8);
            }
            else
            {
                CopyBytesChecked(pDest, (ulong)nBufLen * 8, pSource, (ulong)nCount * 8);
            }
        }
    }

    internal static unsafe void DisposeWritableObject(WritableAcDbObject* t)
    {
        ReleaseWritableObject(t);
    }

    internal static unsafe void DisposeHandle(HandleHolder* t)
    {
        ReleaseHandleHolder(t);
    }

    /// <summary>
    /// Copy source buffer into destination buffer
    /// </summary>
    internal static unsafe void CopyContextSpan(AecbEnums.Context* pDest, int nBufLen, AecbEnums.Context *pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        // Context values are moved as 4 bytes each, through MoveBytesCheckedAlt on the same-buffer
        // path.
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                // Must use memmove when source and destination overlap.
                MoveBytesCheckedAlt(pDest, (ulong)nBufLen * 4, pSource, (ulong)nCount * 4);
            }
            else
            {
                CopyBytesChecked(pDest, (ulong)nBufLen * 4, pSource, (ulong)nCount * 4);
            }
        }
    }

    /// <summary>
    /// Copy source buffer into destination buffer
    /// </summary>
    internal static unsafe void CopyObjectIdSpan(AcDbObjectId *pDest, int nBufLen, AcDbObjectId *pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        // Object ids are copied as 8 bytes each: nBufLen 4 allows 32 bytes, so an nCount of 5 (40
        // bytes) is refused on the same-buffer path.
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                // Must use memmove when source and destination overlap.
                MoveBytesCheckedAlt(pDest, (ulong)nBufLen * 8, pSource, (ulong)nCount * 8);
            }
            else
            {
                CopyBytesChecked(pDest, (ulong)nBufLen * 8, pSource, (ulong)nCount * 8);
            }
        }
    }

    internal static unsafe void ReleaseStdNode(PairHolder* t)
    {
        // The same pointer is passed as both the pair and its allocator, so both are read from one
        // address.
        TidyPair((SmallPair*)t, (std.PairAllocator*)t);
    }

    internal static unsafe void ReleaseStdEntry(PairSlot* t)
    {
        // An entry is released exactly as a node, by reinterpreting its pointer.
        ReleaseStdNode((PairHolder*)t);
    }

    /// <summary>
    /// Frees the memory for an array of Strings.
    /// </summary>
    internal static unsafe void ReleaseStringArray(AecRmCStringArray *t)
    {
        // The string array is released through ReleaseTriple, by casting the array pointer to
        // TripleHolder.
        ReleaseTriple((TripleHolder*)t);
    }

    internal static unsafe void ReleaseStdPair(TupleCell *t)
    {
        // As in ReleaseStdNode, one pointer serves as both the cell and its allocator.
        TidyCell((PairCell*)t, (std.CellAllocator*)t);
    }

    /// <summary>
    /// Copy source buffer into destination buffer
    /// </summary>
    internal static unsafe int MoveBytesCheckedAlt(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        // Has the same checks and codes as MoveBytesChecked: zero bytes returns 0 at once, a null
        // pointer returns 22, and a too-small destination returns 34 without copying.
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }

        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }

        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }

        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal static unsafe void DeleteCircuitProperty(TinyTag* t)
    {
        AecbCircuitProperty* property;

        // The slot holds a native pointer as a 64-bit value; zero means no property, so an empty
        // slot is left untouched.
        if ((ulong)*(long*)t != 0)
        {
            property = (AecbCircuitProperty*)*(long*)t;
            // The property is released before its memory is freed, and the delete call passes 40
            // as the block size.
            ReleaseCircuitProperty(property);
            delete((void*)property, 40UL);
        }
    }

    /// <summary>
    /// Copy source buffer into destination buffer
    /// </summary>
    internal static unsafe void CopyCircuitRecordPointers(AecbCircuitDataRecord **pDest, int nBufLen, AecbCircuitDataRecord **pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        // Record pointers are 8 bytes each, so nCount 2 moves 16 bytes; the same-buffer path goes
        // through MoveRecordBytesChecked.
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                // Must use memmove when source and destination overlap.
                MoveRecordBytesChecked(pDest, (ulong)nBufLen * 8, pSource, (ulong)nCount * 8);
            }
            else
            {
                CopyBytesChecked(pDest, (ulong)nBufLen * 8, pSource, (ulong)nCount * 8);
            }
        }
    }

    internal static unsafe int MoveRecordBytesChecked(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        // Same checks and return codes as MoveBytesChecked.
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }

        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }

        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }

        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// This method, ReleaseMfcObject and AssertValidObject have empty bodies and do nothing with
    /// their arguments.
    /// </summary>
    internal static unsafe void DumpObject(CObject* t, CDumpContext* dc)
    {
    }

    internal static unsafe void ReleaseMfcObject(CObject* t)
    {
    }

    internal static unsafe void AssertValidObject(CObject* t)
    {
    }

    /// <summary>
    /// Return the maximum length, in elements, that vector can potentially attain
    /// </summary>
    internal static unsafe ulong MaxStdSize(TripleHolder* t)
    {
        // The value is 2^61 − 1; multiplied by 8 it still fits in a ulong.
        return 2305843009213693951;
    }

    internal static unsafe void* AllocateBytes(ulong _Bytes)
    {
        // A request for zero bytes returns null without allocating.
        if (_Bytes == 0)
            return null;

        // Requests of 4096 bytes or more go to AllocateLargeBytes and smaller ones to @new; for
        // example 100 bytes uses @new, while 4096 takes the large path.
        if (_Bytes >= 4096)
            return AllocateLargeBytes(_Bytes);

        return @new(_Bytes);
    }

    /// <summary>
    /// Copy source buffer into destination buffer
    /// </summary>
    internal static unsafe void CopyClockWiseSpan(AecbElecPanelSlotTable.ElecPhaseClockWise *pDest, int nBufLen, AecbElecPanelSlotTable.ElecPhaseClockWise *pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        // Clockwise phase values are 4 bytes each; the same-buffer path uses MoveElecBytesChecked.
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                // Must use memmove when source and destination overlap.
                MoveElecBytesChecked(pDest, (ulong)nBufLen * 4, pSource, (ulong)nCount * 4);
            }
            else
            {
                CopyBytesChecked(pDest, (ulong)nBufLen * 4, pSource, (ulong)nCount * 4);
            }
        }
    }

    /// <summary>
    /// Copy source buffer into destination buffer
    /// </summary>
    internal static unsafe void CopyElecPhaseSpan(AecbElecPanelSlotTable.ElecPhase *pDest, int nBufLen, AecbElecPanelSlotTable.ElecPhase *pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        // Shares MoveElecBytesChecked with CopyClockWiseSpan, with the same 4-byte element size.
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                // Must use memmove when source and destination overlap.
                MoveElecBytesChecked(pDest, (ulong)nBufLen * 4, pSource, (ulong)nCount * 4);
            }
            else
            {
                CopyBytesChecked(pDest, (ulong)nBufLen * 4, pSource, (ulong)nCount * 4);
            }
        }
    }

    internal static unsafe int MoveElecBytesChecked(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        // Same checks and return codes as MoveBytesChecked.
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }

        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }

        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }

        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Free the GC handle stored at the native address t
    /// and reset the value at that address to zero.
    /// </summary>
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(RawCookie* t)
    {
        // The 64-bit value at t is the handle's IntPtr form; converting it back gives the GCHandle
        // to free.
        nint handleValue = (IntPtr)(*(long*)t);
        GCHandle handle = (GCHandle)handleValue;
        // After freeing, the slot is set to zero so the stale handle value is not left behind.
        handle.Free();
        *(long*)t = default(long);
    }

    /// <summary>
    /// Free the GC handle stored at the native address t
    /// and reset the value at that address to zero.
    /// </summary>
    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeGcHandleDirect(RawHandle* t)
    {
        // Same as FreeGcHandle, for a RawHandle slot.
        nint handleValue = (IntPtr)(*(long*)t);
        GCHandle handle = (GCHandle)handleValue;
        handle.Free();
        *(long*)t = default(long);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNativeLoaderLocked(AcMgObjectFactoryBase* t)
    {
        // Always reports that the loader lock is not held.
        return false;
    }

    internal static unsafe void ReleaseRxObject(AcRxObject *t)
    {
    }
    #endregion

    #region global managed functions

    internal static int _AfxInitManaged()
    {
        // Does no initialization work and always returns 0.
        return 0;
    }

    // Helper method that is used to perform managed exit processing
    // in response to a CRT atexit event
    internal static unsafe void RegisterAtExitHandler()
    {
        // Registers OnManagedExit through _atexit_m so it is run with the managed exit entries.
        _atexit_m(&OnManagedExit);
    }

    internal static unsafe PostRawDllMain* RunPostDllMain(PostRawDllMain* t)
    {
        // Runs the raw DLL entry with 1 as its second argument, where RunRawDllMainDetach passes
        // 0, and returns the pointer it was given unchanged.
        RawDllMain(0, 1, 0);
        return t;
    }

    internal static unsafe void RunRawDllMainDetach()
    {
        RawDllMain(0, 0, 0);
    }

    internal static void ThrowNestedLoadFailure(Exception innerException, Exception nestedException)
    {
        // Both the original load error and the error raised while cleaning up are kept, as inner
        // and nested exception.
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that " +
            "caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadFailure(string errorMessage)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadFailure(string errorMessage, Exception innerException)
    {
        // The two overloads differ only in whether an inner exception is attached.
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
    }

    internal static void RegisterUnloadHandler(EventHandler handler)
    {
        // Handlers added here are run by the module uninitializer at unload; RegisterUnloadEvents
        // uses it to hook OnUnloadEvent.
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    internal static bool __scrt_is_safe_for_managed_code()
    {
        // Reasons 0 and 1 mean managed code must not run yet; any other reason allows it.
        switch (__scrt_native_dllmain_reason)
        {
            case 0:
            case 1:
                return false;
            default:
                return true;
        }
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe int KeepAliveCookie(void* cookie)
    {
        // The cookie argument is ignored and the call always returns 0.
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe bool IsStartupPending()
    {
        // && binds tighter than ||, so this is true when the default domain is pending and not
        // initialized, or when the current domain is pending, not initialized, and native startup
        // has not begun.
        return IsDefaultDomainPending() && !defaultDomainInitialized || IsCurrentDomainPending() && !currentDomainInitialized && __scrt_current_native_startup_state == __scrt_native_startup_state.__scrt_native_startup_not_started;
    }

    internal static bool IsInitialized()
    {
        return initialized;
    }

    internal static void ClearStateCounter()
    {
        // Each of these reset methods returns one piece of shared static state to its starting
        // value; ClearUnloadState lets OnUnloadEvent run its teardown again.
        stateCounter = 0;
    }

    internal static void ClearUnloadState()
    {
        unloadState = 0;
    }

    internal static void ClearInitFlag()
    {
        initFlag = false;
    }

    internal static void ResetNativeProgress()
    {
        nativeProgress = CrtImplementationDetails.Progress.Deactivated;
    }

    internal static void ResetVtableProgress()
    {
        vtableProgress = CrtImplementationDetails.Progress.Deactivated;
    }

    internal static void ResetManagedProgress()
    {
        managedProgress = CrtImplementationDetails.Progress.Deactivated;
    }

    internal static void ResetProcessProgress()
    {
        processProgress = CrtImplementationDetails.Progress.Deactivated;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe void OnAppDomainLoadFailed(CrtImplementationDetails.LanguageSupport* t)
    {
        // The message is stored before the next call so that, if it throws, the failure can be
        // reported with text naming this stage, as LoadModuleSafely does by reading it back.
        SetModuleErrorMessage((RawToken*)t, "The C++ module failed to load while attempting to initialize the default appdomain.\n");

        InitializeDefaultDomain();
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RegisterUnloadEvents(CrtImplementationDetails.LanguageSupport* t)
    {
        // Sets the stage message first, as OnAppDomainLoadFailed does, then hooks OnUnloadEvent
        // into module unload.
        SetModuleErrorMessage((RawToken*)t, "The C++ module failed to load during registration for the unload events.\n");

        RegisterUnloadHandler(OnUnloadEvent);
    }

    [System.Security.SecurityCritical]
    internal static void ExitAppCallback()
    {
        _app_exit_callback();
    }

    [SecurityCritical]
    internal static unsafe int ExitCallbackCookie(void* cookie)
    {
        // Runs the exit callbacks and clears both domain flags; when a CRT exit is pending it also
        // runs _cexit and returns native startup to the not-started state that IsStartupPending
        // checks.
        _exit_callback();

        defaultDomainInitialized = false;

        if (cexitPending)
        {
            _cexit();

            __scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_native_startup_not_started;
            cexitPending = false;
        }

        currentDomainInitialized = false;
        return 0;
    }

    [SecurityCritical]
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void OnUnloadEvent(object sender, EventArgs e)
    {
        // Teardown runs only when stateCounter is nonzero and this caller is the first to change
        // unloadState from 0 to 1, so repeated unload events do the work once until
        // ClearUnloadState resets it.
        if (stateCounter != 0 && Interlocked.Exchange(ref unloadState, 1) == 0)
        {
            // The exit callback always runs, but only the caller whose decrement brings
            // appDomainCount to 0 uninitializes the app domain; with a count of 2, the first
            // unload leaves 1 and skips that step.
            bool appDomainStateTerminated = Interlocked.Decrement(ref appDomainCount) == 0;

            ExitAppCallback();

            if (appDomainStateTerminated)
                UninitializeAppDomain();
        }
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void HandleLoadException(CrtImplementationDetails.LanguageSupport* t, Exception innerException)
    {
        try
        {
            // Undoes the increment made in LoadModuleSafely and runs the same exit steps as
            // OnUnloadEvent.
            bool appDomainStateTerminated = (Interlocked.Decrement(ref appDomainCount) == 0);

            ExitAppCallback();

            if (appDomainStateTerminated)
                UninitializeAppDomain();
        }
        catch (Exception handlerException)
        {
            // Any failure during cleanup is rethrown with the original load error attached; the
            // second catch covers thrown objects that are not Exception and passes null as the
            // nested error.
            ThrowNestedLoadFailure(innerException, handlerException);
        }
        catch
        {
            ThrowNestedLoadFailure(innerException, null);
        }
    }

    [System.Security.SecurityCritical]
    internal static unsafe CrtImplementationDetails.LanguageSupport* AllocateModuleHandle(CrtImplementationDetails.LanguageSupport* t)
    {
        // Allocates the GC handle that later holds the stage message, writing it into the slot at
        // t and returning t.
        AllocModuleGcHandle((RawToken*)t);
        return t;
    }

    [System.Security.SecurityCritical]
    internal static unsafe void FreeModuleHandle(CrtImplementationDetails.LanguageSupport* t)
    {
        // Frees that handle and zeroes the slot, after which no stage message can be stored or
        // read.
        FreeModuleGcHandle((RawToken*)t);
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void LoadModuleSafely(CrtImplementationDetails.LanguageSupport* t)
    {
        // Records whether appDomainCount was raised, so a failure before the increment does not
        // lead to a decrement.
        bool bInitAppDomainCount = false;

        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetModuleErrorMessage((RawToken*)t, "The C++ module failed to load.\n");

            RuntimeHelpers.PrepareConstrainedRegions();
            // The increment sits in a finally block after an empty try, so a thread abort cannot
            // land between the increment and setting the flag.
            try { }
            finally
            {
                Interlocked.Increment(ref appDomainCount);
                bInitAppDomainCount = true;
            }

            // Any failure here is caught below: the count is undone through HandleLoadException,
            // then a ModuleLoadException is thrown carrying the last stage message stored in the
            // handle.
            InitializeModule(t);
        }
        catch (Exception e)
        {
            if (bInitAppDomainCount)
                HandleLoadException(t, e);

            // If HandleLoadException throws its own nested error, this line is not reached.
            ThrowModuleLoadFailure(GetModuleErrorMessage((RawToken*)t), e);
        }
        catch
        {
            if (bInitAppDomainCount)
                HandleLoadException(t, null);

            ThrowModuleLoadFailure(GetModuleErrorMessage((RawToken*)t), null);
        }
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe string GetModuleErrorMessage(RawToken* t)
    {
        nint handleValue = (IntPtr)(*(long*)t);
        GCHandle handle = (GCHandle)handleValue;
        // The target is whatever SetModuleErrorMessage last stored, or null if no message has been
        // set since AllocModuleGcHandle.
        return (string)handle.Target;
    }

    // Used for setting the exception message for the App upon failure.
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe RawToken* SetModuleErrorMessage(RawToken* token, string message)
    {
        nint handleValue = (IntPtr)(*(long*)token);
        GCHandle handle = (GCHandle)handleValue;
        // Only the handle's target changes; the native slot keeps the same handle value.
        handle.Target = message;
        return token;
    }

    // Used for freeing up resources for the App.
    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeModuleGcHandle(RawToken* t)
    {
        nint handleValue = (IntPtr)(*(long*)t);
        GCHandle handle = (GCHandle)handleValue;
        // Freeing ends message storage, and the slot is zeroed afterwards, so AllocModuleGcHandle
        // must run again before messages can be stored.
        handle.Free();
        *(long*)t = default(long);
    }

    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe RawToken* AllocModuleGcHandle(RawToken *t)
    {
        // Allocates a normal handle with a null target, then copies the handle's 64-bit value into
        // the native slot at t.
        nint handleValue = (IntPtr)GCHandle.Alloc(default(Exception));
        *(long*)t = *(long*)&handleValue;
        return t;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ValueType GetModuleValue()
    {
        // Returns a GCHandle rebuilt from lockHandle when it is set, otherwise a null ValueType.
        if (lockHandle != null)
        {
            nint t = (IntPtr)lockHandle;
            return GCHandle.FromIntPtr(t);
        }
        else
            return default(ValueType);
    }

    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void SetModuleValue(object value)
    {
        // lockHandle is cleared before the new lock object is stored, so GetModuleValue stops
        // returning the old handle.
        lockHandle = null;
        StoreLockObject(value);
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe bool HasLockObject()
    {
        // Compares by reference with null, so any stored object counts as present.
        if (GetLockObject() == default(Object))
            return false;
        return true;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static void IncrementLockCount()
    {
        // The first increment creates the lock object and resets the count, so it yields 1; two
        // increments followed by two DecrementLockCount calls bring it back to 0 and release the
        // object.
        if (!HasLockObject())
        {
            SetModuleValue(new object());
            lockCount = 0;
        }
        lockCount = lockCount + 1;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]    
    internal static void DecrementLockCount()
    {
       // Calls must pair with IncrementLockCount; reaching 0 releases the lock object, after which
       // TryEnterLock and TryExitLock do nothing until it is created again.
       lockCount = lockCount + (-1);
       if (lockCount == 0)
       {
           ReleaseLockObject();
       }
    }

    // Protocol for enter for C++ lock
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnterLock()
    {
        // Monitor.Enter throws on a null object, so this must only be called while the lock object
        // exists; TryEnterLock checks that first.
        Monitor.Enter(GetLockObject());
    }

    // Protocol for exit for C++ lock
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static void ExitLock()
    {
        // Must run on the thread that entered, with the same lock object, or Monitor.Exit throws.
        Monitor.Exit(GetLockObject());
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe bool TryEnterLock()
    {
        // Returns true only when a lock object existed and was entered.
        bool fLocked = false;

        if (HasLockObject())
        {
            EnterLock();
            fLocked = true;
        }

        return fLocked;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe bool TryExitLock()
    {
        bool fLockUnlocked = false;

        if (HasLockObject())
        {
            ExitLock();
            fLockUnlocked = true;
        }

        return fLockUnlocked;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe bool AcquireInitLock()
    {
        // Increments first, creating the lock object if needed, then reports whether one exists.
        IncrementLockCount();
        return HasLockObject();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ReleaseInitLock()
    {
        // Pairs with AcquireInitLock, so the lock object is released when the count returns to 0.
        DecrementLockCount();
    }

    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        bool lockTaken = true;
        int initReturn = 0;

        // When the lock is available, 256 bytes of unmanaged memory become an empty exit list:
        // begin and end point to the same encoded address, and the capacity is 32 entries of 8
        // bytes each.
        if (AcquireInitLock() == lockTaken)
        {
            nint pInitatexitStart = Marshal.AllocHGlobal(256);
            onExitBegin = (delegate*<void>*)EncodePointer(pInitatexitStart.ToPointer());
            onExitEnd = onExitBegin;
            onExitListSize = 32UL;
            // Returns 1 once the list is set up and 0 when no lock object was available.
            initReturn = 1;
        }

        return initReturn;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        bool lockTaken = true;

        // Sets up the app-domain exit list the same way as _initatexit_m, but returns 1 whether or
        // not the list was created.
        if (AcquireInitLock() == lockTaken)
        {
            nint pInitatexitStart = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(pInitatexitStart.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32UL;
        }

        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        // The module is the one that defines CrtImplementationDetails.ThisModule, so tokens
        // resolved through it belong to that module.
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        System.ModuleHandle moduleHandle = GetThisModuleHandle();
        // The pointer value is treated as a method metadata token and truncated to int; it must be
        // a token from this module, and the result is the method's native entry point.
        RuntimeMethodHandle runtimeHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
        nint pMethodAddress = runtimeHandle.GetFunctionPointer();
        return (delegate*<void*>)pMethodAddress.ToPointer();
    }
    #endregion
}

/*
 * Low-level helpers over raw native memory for lock guards and reference counts. A guard keeps a
 * critical-section address in the 4 bytes at offset 0 and a held-flag byte at offset 4, and each
 * lock routine reads or updates that pair. Counts change only through interlocked calls, so
 * concurrent callers each get a distinct result.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Clears the first 4 bytes and returns the same pointer so the call can be chained; the next
    /// two helpers do the same for their header types.
    /// </summary>
    internal static unsafe ATL.RefHeader* ZeroRefHeader(ATL.RefHeader* b)
    {
        *(int*)b = 0;
        return b;
    }

    internal static unsafe ATL.HandleHeader* ZeroHandleHeader(ATL.HandleHeader* b)
    {
        *(int*)b = 0;
        return b;
    }

    internal static unsafe ATL.ValueHeader* ZeroValueHeader(ATL.ValueHeader* b)
    {
        *(int*)b = 0;
        return b;
    }

    /// <summary>
    /// The flag is cleared before any lock is taken, so a guard built with bInitialLock false reads
    /// as unheld; with true it enters the section first and only then sets the flag to 1.
    /// </summary>
    internal static unsafe ATL.CriticalSectionGuard* InitLockGuard(ATL.CriticalSectionGuard* b, ATL.CComCriticalSection* cs, [MarshalAs(UnmanagedType.U1)] bool bInitialLock)
    {
        *(int*)b = (int)cs;
        *(sbyte*)((IntPtr)b + 4) = 0;
        if (bInitialLock)
        {
            EnterCriticalSection((_RTL_CRITICAL_SECTION*)cs);
            *(sbyte*)((IntPtr)b + 4) = 1;
        }
        return b;
    }

    internal static unsafe void ReleaseLockGuard(ATL.CriticalSectionGuard* b)
    {
        // Leaving only when the flag is set makes a second release, or releasing a guard built
        // unlocked, do nothing.
        if (*(byte*)((IntPtr)b + 4) != 0)
        {
            LeaveCriticalSection((_RTL_CRITICAL_SECTION*)*(int*)b);
            *(sbyte*)((IntPtr)b + 4) = 0;
        }
    }

    internal static unsafe int AcquireLockGuard(ATL.CriticalSectionGuard* b)
    {
        // Enters without checking the flag and always returns 0.
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)*(int*)b);
        *(sbyte*)((IntPtr)b + 4) = 1;
        return 0;
    }

    internal static unsafe uint AddRefAtOffset(ATL.RefCountedBase* b)
    {
        // The count sits at offset 8 of the object, and the incremented value is returned: a count
        // of 1 becomes 2 and 2 is returned.
        return (uint)InterlockedIncrement((int*)((IntPtr)b + 8));
    }

    internal static unsafe uint AddRef(ATL.RefCount* b)
    {
        return (uint)InterlockedIncrement((int*)b);
    }

    internal static unsafe uint Release(ATL.RefCount* b)
    {
        // Returns the count after decrementing, so 0 means this call dropped the last reference.
        return (uint)InterlockedDecrement((int*)b);
    }

    internal static unsafe void ForceUnlock(ATL.CriticalSectionGuard* b)
    {
        // Unlike ReleaseLockGuard this ignores the flag, so it is only balanced when the guard
        // currently holds the section.
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)*(int*)b);
        *(sbyte*)((IntPtr)b + 4) = 0;
    }

    internal static unsafe int InitSafeDeleteSection(ATL.RefCount* b)
    {
        int num;
        // The section sits 4 bytes into the object, right after the count at offset 0.
        ATL.CComSafeDeleteCriticalSection* ptr = (ATL.CComSafeDeleteCriticalSection*)((IntPtr)b + 4);
        num = InitCriticalSection((ATL.CComCriticalSection*)ptr);
        // A non-negative result means success, and only then is the byte at offset 24 of the
        // section set to 1; a failure code is returned unchanged.
        if (num >= 0)
        {
            *(sbyte*)((IntPtr)ptr + 24) = 1;
        }
        return num;
    }
}

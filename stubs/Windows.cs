// Stand-in for the Windows process heap and for the Windows, COM, CRT and ATL functions that the
// native-layout code calls (heap, BSTR, GUID, debug output, critical sections, interlocked counts,
// the throws). The code keeps pointers in 32-bit ints, so every block comes from one region that
// is reserved below 2 GiB with mmap.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

internal unsafe partial class Module1
{
    private const int HeapRegionSize = 256 << 20;
    private static readonly object heapLock = new object();
    private static readonly Dictionary<uint, Stack<nint>> freeBlocks = new Dictionary<uint, Stack<nint>>();
    private static nint heapNext, heapEnd;
    private static readonly ConcurrentDictionary<nint, object> criticalSections = new ConcurrentDictionary<nint, object>();

    [DllImport("libc")]
    private static extern nint mmap(nint addr, nuint length, int prot, int flags, int fd, nint offset);

    [DllImport("libc")]
    private static extern int munmap(nint addr, nuint length);

    /// <summary>
    /// Reserves the region at the first free low hint: PROT_READ|PROT_WRITE, and
    /// MAP_PRIVATE|MAP_ANONYMOUS|MAP_FIXED_NOREPLACE, which a kernel without it treats as a hint.
    /// </summary>
    private static void ReserveHeap()
    {
        for (nint hint = 0x10000000; hint + HeapRegionSize <= 0x80000000; hint += 0x10000000)
        {
            nint region = mmap(hint, HeapRegionSize, 3, 0x02 | 0x20 | 0x100000, -1, 0);
            if (region == hint)
            {
                heapNext = region;
                heapEnd = region + HeapRegionSize;
                return;
            }
            if (region != -1)
                munmap(region, HeapRegionSize);
        }
        throw new OutOfMemoryException("no address range below 2 GiB is free");
    }

    /// <summary>
    /// A zeroed block, 8-byte aligned, with its rounded size in the 8 bytes before it.
    /// </summary>
    internal static void* @new(uint size)
    {
        uint rounded = (Math.Max(size, 1u) + 7u) & ~7u;
        lock (heapLock)
        {
            if (freeBlocks.TryGetValue(rounded, out Stack<nint> blocks) && blocks.Count != 0)
            {
                nint reused = blocks.Pop();
                NativeMemory.Clear((void*)reused, rounded);
                return (void*)reused;
            }
            if (heapEnd == 0)
                ReserveHeap();
            if (heapEnd - heapNext < rounded + 8)
                throw new OutOfMemoryException();
            nint block = heapNext + 8;
            *(uint*)(block - 8) = rounded;
            heapNext = block + (nint)rounded;
            return (void*)block;
        }
    }

    internal static void delete(void* block)
    {
        if (block == null)
            return;
        lock (heapLock)
        {
            uint rounded = *(uint*)((nint)block - 8);
            if (!freeBlocks.TryGetValue(rounded, out Stack<nint> blocks))
                freeBlocks[rounded] = blocks = new Stack<nint>();
            blocks.Push((nint)block);
        }
    }

    /// <summary>
    /// Placement delete: the memory belongs to the caller, so nothing is released.
    /// </summary>
    internal static void delete(void* block, void* place)
    {
    }

    internal static void FreeMemory(uint block)
    {
        delete((void*)block);
    }

    /// <summary>
    /// A BSTR: the byte count in the 4 bytes before the text, the text zero-terminated.
    /// </summary>
    private static char* AllocateBstr(void* source, uint byteLength)
    {
        byte* block = (byte*)@new(byteLength + 6u);
        *(uint*)block = byteLength;
        if (source != null)
            Buffer.MemoryCopy(source, block + 4, byteLength, byteLength);
        return (char*)(block + 4);
    }

    internal static char* SysAllocString(char* psz)
    {
        if (psz == null)
            return null;
        return AllocateBstr(psz, (uint)new string(psz).Length * 2u);
    }

    internal static char* SysAllocStringByteLen(int psz, uint len)
    {
        return AllocateBstr((void*)psz, len);
    }

    internal static void SysFreeString(uint bstrString)
    {
        if (bstrString != 0)
            delete((void*)(bstrString - 4u));
    }

    internal static uint SysStringByteLen(uint bstr)
    {
        return bstr == 0 ? 0u : *(uint*)(bstr - 4u);
    }

    internal static uint SysStringLen(char* pbstr)
    {
        return SysStringByteLen((uint)pbstr) / 2u;
    }

    internal static char* A2WBSTR(sbyte* lp, int nLen)
    {
        if (lp == null)
            return null;
        string text = nLen < 0 ? Marshal.PtrToStringAnsi((nint)lp) : Marshal.PtrToStringAnsi((nint)lp, nLen);
        fixed (char* wide = text)
            return AllocateBstr(wide, (uint)text.Length * 2u);
    }

    internal static void CoTaskMemFree(void* pv)
    {
        delete(pv);
    }

    internal static int CoCreateGuid(_GUID* pguid)
    {
        *(Guid*)pguid = Guid.NewGuid();
        return 0;
    }

    internal static void OutputDebugStringW(char* lpOutputString)
    {
        Trace.Write(new string(lpOutputString));
    }

    internal static void EnterCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection)
    {
        Monitor.Enter(criticalSections.GetOrAdd((nint)lpCriticalSection, _ => new object()));
    }

    internal static void LeaveCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection)
    {
        Monitor.Exit(criticalSections[(nint)lpCriticalSection]);
    }

    internal static void DeleteCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection)
    {
        criticalSections.TryRemove((nint)lpCriticalSection, out _);
    }

    /// <summary>
    /// Initialises the section; 0 is S_OK.
    /// </summary>
    internal static int InitCriticalSection(ATL.CComCriticalSection* section)
    {
        criticalSections[(nint)section] = new object();
        return 0;
    }

    internal static int InterlockedIncrement(int* lpAddend)
    {
        return Interlocked.Increment(ref *lpAddend);
    }

    internal static int InterlockedDecrement(int* lpAddend)
    {
        return Interlocked.Decrement(ref *lpAddend);
    }

    internal static void _CxxThrowException(void* pExceptionObject, void* pThrowInfo)
    {
        throw new SEHException();
    }

    internal static void _invalid_parameter_noinfo()
    {
        throw new SEHException();
    }

    internal static void ThrowHResult(int hr)
    {
        Marshal.ThrowExceptionForHR(hr);
    }
}

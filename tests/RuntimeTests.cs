/*
 * Checks the GUID ordering, lock, reference-count, value-conversion and debug-output helpers on
 * zeroed heap blocks. Locks rest on Module1's critical-section functions, which keep one Monitor
 * object per section address. Debug text leaves through OutputDebugStringW, which calls
 * Trace.Write, so the last test captures it with a trace listener.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;

using ATL;
using SymeRel;
using Xunit;

/// <summary>
/// GUIDs, locks, reference counts, value conversions and debug output on heap memory.
/// </summary>
public unsafe class RuntimeTests
{
    [Fact]
    public void GuidsAreCreatedAndCompared()
    {
        // Two new GUIDs differ. Exactly one direction of less-than must hold, which keeps the
        // order strict.
        CComGUID* first = (CComGUID*)Module1.@new(16);
        CComGUID* second = (CComGUID*)Module1.@new(16);
        Module1.CreateGuid(first);
        Module1.CreateGuid(second);
        Assert.False(Module1.IsGuidEqual(first, second));
        Assert.True(Module1.IsGuidEqual(first, first));
        Assert.True(Module1.IsGuidNotEqual(first, second));
        Assert.NotEqual(Module1.IsGuidLessThan(first, second), Module1.IsGuidLessThan(second, first));
    }

    [Fact]
    public void GuidOrderAgreesOnBytesOver0x7F()
    {
        // Only the first byte differs: 0x80 against 0x01. Which one sorts first is left open, but
        // the two helpers must agree on it, and a GUID is never less than itself.
        byte* high = (byte*)Module1.@new(16);
        byte* low = (byte*)Module1.@new(16);
        high[0] = 0x80;
        low[0] = 0x01;
        bool highFirst = Module1.IsGuidLessThan((CComGUID*)high, (CComGUID*)low);
        Assert.NotEqual(highFirst, Module1.IsGuidLessThan((CComGUID*)low, (CComGUID*)high));
        Assert.Equal(highFirst, Module1.IsGuidLessByComparer(null, (_GUID*)high, (_GUID*)low));
        Assert.False(Module1.IsGuidLessByComparer(null, (_GUID*)high, (_GUID*)high));
    }

    [Fact]
    public void AHeldLockBlocksAnotherThreadUntilReleased()
    {
        // The section sits at offset 4 of a 32-byte owner, and 0 is S_OK. guard is built locked
        // (true) and other unlocked (false), so the thread's acquire on other must block until
        // guard lets go.
        RefCount* owner = (RefCount*)Module1.@new(32);
        Assert.Equal(0, Module1.InitSafeDeleteSection(owner));
        CComCriticalSection* section = (CComCriticalSection*)((byte*)owner + 4);
        CriticalSectionGuard* guard = Module1.InitLockGuard((CriticalSectionGuard*)Module1.@new(8), section, true);
        CriticalSectionGuard* other = Module1.InitLockGuard((CriticalSectionGuard*)Module1.@new(8), section, false);
        nint otherAddress = (nint)other;
        Thread waiting = new Thread(() =>
        {
            Module1.AcquireLockGuard((CriticalSectionGuard*)otherAddress);
            Module1.ReleaseLockGuard((CriticalSectionGuard*)otherAddress);
        });
        waiting.Start();
        // The 200 ms join must time out while guard holds the section. The second release must do
        // nothing, because a Monitor.Exit on a lock no longer held would throw.
        Assert.False(waiting.Join(200));
        Module1.ReleaseLockGuard(guard);
        Module1.ReleaseLockGuard(guard);
        Assert.True(waiting.Join(5000));
        // The byte at offset 4 of other is expected to show it no longer holds the lock. After
        // deletion, the byte at offset 24 of the section is expected to be 0.
        Assert.Equal(0, *((byte*)other + 4));

        Module1.DeleteSafeCriticalSection((CComSafeDeleteCriticalSection*)section);
        Assert.Equal(0, *((byte*)section + 24));
    }

    [Fact]
    public void ReferenceCountsGoUpAndDown()
    {
        // The counts start at 0 in the zeroed block: AddRef gives 1 then 2, and Release gives 1.
        // AddRefAtOffset works on the separate int at offset 8, which goes from 0 to 1.
        int* counts = (int*)Module1.@new(12);
        Assert.Equal(1u, Module1.AddRef((RefCount*)counts));
        Assert.Equal(2u, Module1.AddRef((RefCount*)counts));
        Assert.Equal(1u, Module1.Release((RefCount*)counts));
        Assert.Equal(1u, Module1.AddRefAtOffset((RefCountedBase*)counts));
        Assert.Equal(1, counts[2]);
    }

    [Fact]
    public void ValuesDefaultConvertAndReachTheDebugOutput()
    {
        // The default value is expected to be NaN. A true variant boolean is -1, and only 0 reads
        // back as false.
        double value = 0;
        Module1.InitVal(&value);
        Assert.True(double.IsNaN(value));
        Assert.Equal(-1, Module1.BoolToVariantShort(true));
        Assert.True(Module1.VariantShortToBool(-1));
        Assert.False(Module1.VariantShortToBool(0));

        StringWriter written = new StringWriter();
        TextWriterTraceListener listener = new TextWriterTraceListener(written);
        Trace.Listeners.Add(listener);
        // The BSTR pointer sits in a 4-byte slot that the helper reads. Trace.Write adds no
        // newline, so the captured text is exactly "trace me".
        char** message = (char**)Module1.@new(4);
        fixed (char* text = "trace me")
            *(int*)message = (int)Module1.SysAllocString(text);
        Module1.DebugOutputBstr(message);
        Trace.Listeners.Remove(listener);
        listener.Flush();
        Assert.Equal("trace me", written.ToString());
    }
}

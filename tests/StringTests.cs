/*
 * Covers the BSTR handle helpers and the narrow and wide string blocks on zeroed heap blocks.
 * Module1's BSTRs keep their byte count in the four bytes before the UTF-16 text, and a handle is
 * one 4-byte pointer slot. NewString fills a 28-byte block through AssignRange, and Text reads it
 * back using the length at offset 20, so no terminator is needed. Copies are told apart by the
 * data pointer at offset 4 (offset 0 for BSTR handles).
 */
using System.Runtime.InteropServices;
using System.Text;

using ATL;
using std;
using Xunit;

/// <summary>
/// BSTRs and narrow strings on heap memory.
/// </summary>
public unsafe class StringTests
{
    private static CopyableBlock* NewString(string text)
    {
        CopyableBlock* block = (CopyableBlock*)Module1.@new(28);
        fixed (byte* source = Encoding.ASCII.GetBytes(text))
            Module1.AssignRange(block, (sbyte*)source, (sbyte*)source + text.Length);
        return block;
    }

    /// <summary>
    /// Reads exactly the length at offset 20, so bytes past the end never show.
    /// </summary>
    private static string Text(CopyableBlock* block) => new string(Module1.GetCString(block), 0, *(int*)((byte*)block + 20));

    [Fact]
    public void BstrsAreCopiedAssignedAndFreed()
    {
        // A length of 3 for "abc" shows BstrLength counts characters, not the 6 bytes.
        BstrHandle* handle = (BstrHandle*)Module1.@new(4);
        fixed (char* text = "abc")
            Module1.InitBstrHandle(handle, text);
        Assert.Equal(3u, Module1.BstrLength(handle));

        // CopyBstr must allocate a new BSTR: the pointers differ while the text matches. The ANSI
        // source ends at its zero byte.
        char** copy = (char**)Module1.@new(4);
        Module1.CopyBstr(copy, (char**)handle);
        Assert.NotEqual(*(int*)handle, *(int*)copy);
        Assert.Equal("abc", new string((char*)*(int*)copy));

        fixed (byte* ansi = Encoding.ASCII.GetBytes("xyz\0"))
            Module1.AssignBstrFromAnsi(handle, (sbyte*)ansi);
        Assert.Equal("xyz", new string((char*)*(int*)handle));

        // The array holds both BSTR pointers as ints. Freeing is expected to zero both the count
        // and the caller's array pointer, which sits in an int slot.
        int* array = (int*)Module1.@new(8);
        array[0] = *(int*)handle;
        array[1] = *(int*)copy;
        int count = 2;
        int arrayAddress = (int)array;
        Module1.FreeBstrArray(&count, (char***)&arrayAddress);
        Assert.Equal(0, count);
        Assert.Equal(0, arrayAddress);
    }

    [Fact]
    public void BstrSelfAssignmentKeepsTheStringAndNullSourcesGiveNull()
    {
        // Assigning a handle its own pointer, as wide text or through CopyBstr, must keep the same
        // pointer and text. A zeroed slot is a null BSTR: copying it, or assigning null wide or
        // ANSI text, leaves 0. InitBstrHandle with null gives 0 and length 0.
        BstrHandle* handle = (BstrHandle*)Module1.@new(4);
        fixed (char* text = "keep")
            Module1.AssignBstrFromWide(handle, text);
        int held = *(int*)handle;
        Module1.AssignBstrFromWide(handle, (char*)held);
        Module1.CopyBstr((char**)handle, (char**)handle);
        Assert.Equal(held, *(int*)handle);
        Assert.Equal("keep", new string((char*)held));

        char** copy = (char**)Module1.@new(4);
        Module1.CopyBstr(copy, (char**)Module1.@new(4));
        Module1.AssignBstrFromWide(handle, null);
        Assert.Equal(0, *(int*)copy);
        Assert.Equal(0, *(int*)handle);
        Module1.AssignBstrFromAnsi(handle, null);
        Assert.Equal(0, *(int*)Module1.InitBstrHandle(handle, null));
        Assert.Equal(0u, Module1.BstrLength(handle));
    }

    [Fact]
    public void NarrowStringsCopyAssignReplaceAndDestroy()
    {
        // Copy construction must give copy its own buffer at offset 4 with the same text.
        // Assignment, including self-assignment, must leave target as "measure".
        CopyableBlock* source = NewString("measure");
        CopyableBlock* copy = (CopyableBlock*)Module1.@new(28);
        Module1.CopyConstructBlock(copy, source);
        Assert.NotEqual(*(int*)((byte*)copy + 4), *(int*)((byte*)source + 4));
        Assert.Equal("measure", Text(copy));

        CopyableBlock* target = NewString("old");
        CopyableBlock.CopyAssign(target, source);
        CopyableBlock.CopyAssign(target, target);
        Assert.Equal("measure", Text(target));

        // The iterators' pointer fields at offset 4 mark offsets 2 and 5 of the text. ReplaceRange
        // swaps "asu" for "XY", so "measure" becomes "meXYre".
        StringSpan first, last;
        *(int*)((byte*)&first + 4) = *(int*)((byte*)source + 4) + 2;
        *(int*)((byte*)&last + 4) = *(int*)((byte*)source + 4) + 5;
        fixed (byte* insert = Encoding.ASCII.GetBytes("XY"))
            Module1.ReplaceRange(source, first, last, (sbyte*)insert, (sbyte*)insert + 2);
        Assert.Equal("meXYre", Text(source));

        // The range comes from the string's own text, so it must survive the assignment:
        // "meXYre"[2,4) is "XY".
        sbyte* text = Module1.GetCString(source);
        Module1.AssignRange(source, text + 2, text + 4);
        Assert.Equal("XY", Text(source));

        // The wide record uses the same layout: the BSTR pointer at offset 4 and length 4 at
        // offset 20. The copy must own a separate string.
        AssignableRecord* wide = (AssignableRecord*)Module1.@new(28);
        AssignableRecord* wideCopy = (AssignableRecord*)Module1.@new(28);
        fixed (char* text16 = "wide")
            *(int*)((byte*)wide + 4) = (int)Module1.SysAllocString(text16);
        *(int*)((byte*)wide + 20) = 4;
        AssignableRecord.CopyAssignRecord(wideCopy, wide);
        Assert.NotEqual(*(int*)((byte*)wide + 4), *(int*)((byte*)wideCopy + 4));
        Assert.Equal("wide", new string(Module1.GetWideCString((StringView*)wideCopy)));

        // Destroy is expected to clear both the data pointer and the length.
        CopyableBlock.Destroy(source);
        Assert.Equal(0, *(int*)((byte*)source + 4));
        Assert.Equal(0, *(int*)((byte*)source + 20));
    }

    [Fact]
    public void FaultTextIsTheMessageAtOffset12()
    {
        // The message block sits at offset 12 of a 40-byte error, and FaultText is expected to
        // return its text.
        runtime_error* error = (runtime_error*)Module1.@new(40);
        CopyableBlock* message = NewString("overload");
        Module1.CopyConstructBlock((CopyableBlock*)((byte*)error + 12), message);
        Assert.Equal("overload", new string(Module1.FaultText(error)));
    }
}

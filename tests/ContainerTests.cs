/*
 * Exercises the list, byte buffer, vector and backward-copy routines on zeroed blocks from
 * Module1.@new, reading and writing fields through int offsets because every heap pointer sits
 * below 2 GiB. NewList links nodes by hand after the head pointer found at offset 4 and bumps the
 * count at offset 8. Values walks the next links back to the head, so each list check reads as the
 * values followed by the count. The SEHException checks rely on _CxxThrowException and
 * _invalid_parameter_noinfo raising it.
 */
using System.Runtime.InteropServices;
using System.Text;

using ATL;
using std;
using Xunit;

/// <summary>
/// Lists, byte buffers, vectors and record copies on heap memory.
/// </summary>
public unsafe class ContainerTests
{
    /// <summary>
    /// Appends each value before the head, which keeps insertion order. A 36-byte node gets the
    /// text, and its previous slot takes the old last node (the head's previous). Its next slot
    /// points back at the head. The old last node's next and the head's previous both take the new
    /// node, and the count at offset 8 grows by one. With no values, the list holds only its head.
    /// </summary>
    private static ListBase* NewList(params string[] values)
    {
        ListBase* list = Module1.ConstructList((ListBase*)Module1.@new(12));
        ListNodeBase._Node* head = (ListNodeBase._Node*)*(int*)((byte*)list + 4);
        foreach (string value in values)
        {
            ListNodeBase._Node* node = (ListNodeBase._Node*)Module1.@new(36);
            fixed (byte* text = Encoding.ASCII.GetBytes(value))
                Module1.AssignRange(Module1.NodeValuePointer(node), (sbyte*)text, (sbyte*)text + value.Length);
            ListNodeBase._Node* previous = (ListNodeBase._Node*)*(int*)Module1.NodePointerSlot(head);
            *(int*)Module1.NodePointerSlot(node) = (int)previous;
            *(int*)Module1.NodeNextSlot(node) = (int)head;
            *(int*)Module1.NodeNextSlot(previous) = (int)node;
            *(int*)Module1.NodePointerSlot(head) = (int)node;
            *(int*)((byte*)list + 8) += 1;
        }
        return list;
    }

    /// <summary>
    /// Stops when the walk returns to the head, joining each node's text with ';' and ending with
    /// the count. A list holding a and b reads "a;b;2", and an empty list reads "0".
    /// </summary>
    private static string Values(ListBase* list)
    {
        ListNodeBase._Node* head = (ListNodeBase._Node*)*(int*)((byte*)list + 4);
        StringBuilder values = new StringBuilder();
        for (ListNodeBase._Node* node = (ListNodeBase._Node*)*(int*)Module1.NodeNextSlot(head); node != head; node = (ListNodeBase._Node*)*(int*)Module1.NodeNextSlot(node))
            values.Append(new string(Module1.GetCString(Module1.NodeValuePointer(node)))).Append(';');
        return values.Append(*(int*)((byte*)list + 8)).ToString();
    }

    [Fact]
    public void ListsInsertRangesCopyAssignEraseAndDestroy()
    {
        ListBase* source = NewList("a", "b", "c");
        ListBase* target = NewList("x");
        ListBase.ListIterator first, last;
        ListBase.ListConstIterator where;
        ListNodeBase._Node* sourceHead = (ListNodeBase._Node*)*(int*)((byte*)source + 4);
        // first starts at the node after the source head. The expected "x;a;b;c;4" shows that both
        // CreateListIterator and CreateListConstIterator give the end position, so all three
        // source nodes land after x and target's count becomes 4.
        Module1.InitListIterator(&first, (ListNodeBase._Node*)*(int*)Module1.NodeNextSlot(sourceHead), source);
        Module1.CreateListIterator(source, &last);
        Module1.CreateListConstIterator(target, &where);
        Module1.InsertRange(target, where, first, last);
        Assert.Equal("x;a;b;c;4", Values(target));

        // The first argument is the destination: source takes target's four values. The
        // self-assignment after it must leave the list unchanged.
        LinkedRecord.AssignLinkedRecord((LinkedRecord*)source, (LinkedRecord*)target);
        Assert.Equal("x;a;b;c;4", Values(source));
        LinkedRecord.AssignLinkedRecord((LinkedRecord*)source, (LinkedRecord*)source);
        Assert.Equal("x;a;b;c;4", Values(source));

        // After erasing, only the head remains, so Values gives "0". Destroying source is expected
        // to clear the head pointer at offset 4.
        Module1.EraseAllNodes(target);
        Assert.Equal("0", Values(target));
        Module1.DestroyList(source);
        Assert.Equal(0, *(int*)((byte*)source + 4));
    }

    [Fact]
    public void IteratorsOfDifferentListsCannotBeCompared()
    {
        // Each iterator sits on its own empty list, so comparing them must throw. Rebuilding
        // second on first's list, read from first's offset 0, makes the two equal.
        ListBase.ListIterator* first = Module1.CreateListIterator(NewList(), (ListBase.ListIterator*)Module1.@new(8));
        ListBase.ListIterator* second = Module1.CreateListIterator(NewList(), (ListBase.ListIterator*)Module1.@new(8));
        Assert.Throws<SEHException>(() => Module1.CompareListIteratorsNotEqual(first, second));
        Module1.CreateListIterator((ListBase*)*(int*)first, second);
        Assert.True(Module1.CompareListIteratorsEqual(first, second));
    }

    [Fact]
    public void BuffersAreZeroedCopiedAndReleased()
    {
        // The size 4 is expected at offset 4, with the bytes starting at zero.
        ByteBuffer* buffer = Module1.InitializeBuffer((ByteBuffer*)Module1.@new(12), 4);
        Assert.Equal(4, *(int*)((byte*)buffer + 4));
        Assert.Equal(0, *Module1.GetBufferAt(buffer, 3));
        *Module1.GetBufferAt(buffer, 1) = 7;

        // The copy must own separate storage (a different data pointer at offset 0) but keep
        // length 4 and the 7 at index 1. Both release calls are expected to null that pointer.
        ByteStringBuffer* copy = Module1.AssignByteStringBuffer((ByteStringBuffer*)Module1.@new(12), (ByteStringBuffer*)buffer);
        Assert.NotEqual(*(int*)buffer, *(int*)copy);
        Assert.Equal(4u, Module1.ByteStringLength(copy));
        Assert.Equal(7, *Module1.GetBufferAt((ByteBuffer*)copy, 1));

        Module1.ReleaseByteStringBuffer(copy, true);
        Module1.ReleaseBuffer(buffer);
        Assert.Equal(0, *(int*)copy);
        Assert.Equal(0, *(int*)buffer);
    }

    [Fact]
    public void VectorElementsAreBoundsChecked()
    {
        // The zeroed vector has null begin and end at offsets 4 and 8, so even index 0 is out of
        // range. With [elements, elements + 3) set, index 2 is the last valid one and index 3
        // throws.
        VectorBase* vector = (VectorBase*)Module1.@new(12);
        Assert.Throws<SEHException>(() => (nint)Module1.GetVectorElement(vector, 0));
        int* elements = (int*)Module1.@new(12);
        *(int*)((byte*)vector + 4) = (int)elements;
        *(int*)((byte*)vector + 8) = (int)(elements + 3);
        Assert.Equal((nint)(elements + 2), (nint)Module1.GetVectorElement(vector, 2));
        Assert.Throws<SEHException>(() => (nint)Module1.GetVectorElement(vector, 3));
    }

    [Fact]
    public void OverlappingBackwardCopiesKeepTheSource()
    {
        // The expectations imply four-byte records. Copying records [0,3) to end at record 5
        // writes indices 2..4 and returns start + 2. Copying back to front gives 1,2,1,2,3,6.
        // Copying front to back would have reread index 2 after overwriting it, giving 1,2,1,2,1.
        int* records = (int*)Module1.@new(24);
        for (int index = 0; index < 6; index++)
            records[index] = index + 1;
        RawRecordA* start = (RawRecordA*)records;
        RawRecordA* result = Module1.CopyBackwardRandomAccess(start, start + 3, start + 5, default, default, default);
        Assert.Equal((nint)(start + 2), (nint)result);
        Assert.Equal(new[] { 1, 2, 1, 2, 3, 6 }, new System.Span<int>(records, 6).ToArray());

        // The second copy moves [0,2) to end at 3: indices 1..2 take 1 and 2, giving 1,1,2,2,3,6
        // and returning forward + 1.
        RawRecordC* forward = (RawRecordC*)records;
        Assert.Equal((nint)(forward + 1), (nint)Module1.CopyBackwardForwardA(forward, forward + 2, forward + 3, default, default, default));
        Assert.Equal(new[] { 1, 1, 2, 2, 3, 6 }, new System.Span<int>(records, 6).ToArray());
    }
}

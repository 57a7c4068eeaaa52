using System;
using System.Runtime.InteropServices;

using std;

/// <summary>
/// The narrow string, wide string, list, byte buffer and element helpers, on the 32-bit layouts
/// given in std.cs.
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// The text of the string at offset 4, or null for a string that holds none.
    /// </summary>
    internal static unsafe sbyte* GetCString(CopyableBlock* block)
    {
        return (sbyte*)*(int*)((nint)block + 4);
    }

    internal static unsafe char* GetWideCString(StringView* view)
    {
        return (char*)*(int*)((nint)view + 4);
    }

    /// <summary>
    /// Builds a copy of _Right in raw memory, whatever that memory held before.
    /// </summary>
    internal static unsafe void CopyConstructBlock(CopyableBlock* block, CopyableBlock* _Right)
    {
        NativeMemory.Clear(block, 28);
        AssignBlock(block, _Right);
    }

    internal static unsafe CopyableBlock* AssignBlock(CopyableBlock* block, CopyableBlock* _Right)
    {
        if (block != _Right)
        {
            sbyte* text = GetCString(_Right);
            AssignRange(block, text, text + *(int*)((nint)_Right + 20));
        }
        return block;
    }

    /// <summary>
    /// Frees the text and zeroes the fields, so the string is empty again.
    /// </summary>
    internal static unsafe void DestructBlock(CopyableBlock* block)
    {
        delete((void*)*(int*)((nint)block + 4));
        NativeMemory.Clear(block, 28);
    }

    /// <summary>
    /// Replaces _Count characters at _Off with [_First, _Last). The new text is built before the
    /// old one is freed, so the source may lie inside it.
    /// </summary>
    private static unsafe CopyableBlock* ReplaceText(CopyableBlock* block, int _Off, int _Count, sbyte* _First, sbyte* _Last)
    {
        sbyte* text = GetCString(block);
        int length = *(int*)((nint)block + 20);
        int inserted = (int)(_Last - _First);
        int tail = length - _Off - _Count;
        int newLength = _Off + inserted + tail;
        sbyte* copy = (sbyte*)@new((uint)newLength + 1u);
        Buffer.MemoryCopy(text, copy, _Off, _Off);
        Buffer.MemoryCopy(_First, copy + _Off, inserted, inserted);
        Buffer.MemoryCopy(text + _Off + _Count, copy + _Off + inserted, tail, tail);
        delete(text);
        *(int*)((nint)block + 4) = (int)copy;
        *(int*)((nint)block + 20) = newLength;
        *(int*)((nint)block + 24) = newLength;
        return block;
    }

    internal static unsafe CopyableBlock* AssignRangeTagged(CopyableBlock* block, sbyte* _First, sbyte* _Last, input_iterator_tag __unnamed003)
    {
        return ReplaceText(block, 0, *(int*)((nint)block + 20), _First, _Last);
    }

    /// <summary>
    /// Replaces the part [_First, _Last) of the string, given by the text pointers at offset 4 of
    /// the two iterators, with [_First2, _Last2).
    /// </summary>
    internal static unsafe CopyableBlock* ReplaceRangeTagged(CopyableBlock* block, StringSpan _First, StringSpan _Last, sbyte* _First2, sbyte* _Last2, input_iterator_tag __unnamed005)
    {
        int text = *(int*)((nint)block + 4);
        int first = *(int*)((nint)(&_First) + 4);
        int last = *(int*)((nint)(&_Last) + 4);
        return ReplaceText(block, first - text, last - first, _First2, _Last2);
    }

    /// <summary>
    /// Deep copy of a wide string laid out as StringView; assigning a string to itself does
    /// nothing.
    /// </summary>
    internal static unsafe AssignableRecord* AssignWideString(AssignableRecord* target, AssignableRecord* source)
    {
        if (target != source)
        {
            int length = *(int*)((nint)source + 20);
            char* copy = (char*)@new((uint)(length + 1) * 2u);
            Buffer.MemoryCopy((void*)*(int*)((nint)source + 4), copy, length * 2, length * 2);
            delete((void*)*(int*)((nint)target + 4));
            *(int*)((nint)target + 4) = (int)copy;
            *(int*)((nint)target + 20) = length;
            *(int*)((nint)target + 24) = length;
        }
        return target;
    }

    /// <summary>
    /// Copy-assigns a list laid out as ListBase: the target's nodes are erased and copies of the
    /// source's inserted.
    /// </summary>
    internal static unsafe LinkedRecord* AssignList(LinkedRecord* target, LinkedRecord* source)
    {
        if (target != source)
        {
            ListBase* list = (ListBase*)target;
            ListBase* other = (ListBase*)source;
            ListBase.ListConstIterator where;
            ListBase.ListIterator first, last;
            EraseAllNodes(list);
            CreateListConstIterator(list, &where);
            CreateListIterator(other, &last);
            InitListIterator(&first, (ListNodeBase._Node*)*(int*)NodeNextSlot(GetIteratorNode(&last)), other);
            InsertRange(list, where, first, last);
        }
        return target;
    }

    /// <summary>
    /// A head node linked to itself, the whole of an empty list.
    /// </summary>
    internal static unsafe ListNodeBase._Node* AllocateHeadNode(ListBase* list)
    {
        ListNodeBase._Node* head = (ListNodeBase._Node*)@new((uint)sizeof(ListNodeBase._Node));
        *(int*)NodePointerSlot(head) = (int)head;
        *(int*)NodeNextSlot(head) = (int)head;
        return head;
    }

    /// <summary>
    /// Destroys every value and frees every node; the head links back to itself and the count is
    /// 0.
    /// </summary>
    internal static unsafe void EraseAllNodes(ListBase* list)
    {
        ListNodeBase._Node* head = (ListNodeBase._Node*)*(int*)((nint)list + 4);
        ListNodeBase._Node* node = (ListNodeBase._Node*)*(int*)NodeNextSlot(head);
        while (node != head)
        {
            ListNodeBase._Node* next = (ListNodeBase._Node*)*(int*)NodeNextSlot(node);
            FreeNodeWithFlag(node, 1u);
            node = next;
        }
        *(int*)NodePointerSlot(head) = (int)head;
        *(int*)NodeNextSlot(head) = (int)head;
        *(int*)((nint)list + 8) = 0;
    }

    /// <summary>
    /// Inserts copies of the values from _First up to _Last before _Where.
    /// </summary>
    internal static unsafe void InsertRangeTagged(ListBase* list, ListBase.ListConstIterator _Where, ListBase.ListIterator _First, ListBase.ListIterator _Last, forward_iterator_tag __unnamed004)
    {
        ListNodeBase._Node* where = (ListNodeBase._Node*)*(int*)((nint)(&_Where) + 4);
        ListNodeBase._Node* last = GetIteratorNode(&_Last);
        for (ListNodeBase._Node* node = GetIteratorNode(&_First); node != last; node = (ListNodeBase._Node*)*(int*)NodeNextSlot(node))
        {
            ListNodeBase._Node* inserted = (ListNodeBase._Node*)@new((uint)sizeof(ListNodeBase._Node));
            ConstructValue(NodeValuePointer(inserted), NodeValuePointer(node));
            ListNodeBase._Node* previous = (ListNodeBase._Node*)*(int*)NodePointerSlot(where);
            *(int*)NodeNextSlot(inserted) = (int)where;
            *(int*)NodePointerSlot(inserted) = (int)previous;
            *(int*)NodeNextSlot(previous) = (int)inserted;
            *(int*)NodePointerSlot(where) = (int)inserted;
            *(int*)((nint)list + 8) += 1;
        }
    }

    /// <summary>
    /// Allocates _Count bytes and takes byte i from _Source + i * _Stride, or zeroes them when
    /// the source is 0; data, size and reserved are then set.
    /// </summary>
    internal static unsafe void FillBuffer(ByteStringBuffer* buffer, uint _Count, int _Source, uint _Stride)
    {
        byte* data = _Count == 0 ? null : (byte*)@new(_Count);
        if (_Source != 0)
        {
            for (uint index = 0; index < _Count; index++)
                data[index] = *(byte*)(_Source + (int)(index * _Stride));
        }
        *(int*)buffer = (int)data;
        *(int*)((nint)buffer + 4) = (int)_Count;
        *(int*)((nint)buffer + 8) = (int)_Count;
    }

    internal static unsafe void FillBuffer(ByteBuffer* buffer, uint _Count, int _Source, uint _Stride)
    {
        FillBuffer((ByteStringBuffer*)buffer, _Count, _Source, _Stride);
    }

    /// <summary>
    /// Copies one 4-byte element and returns the target.
    /// </summary>
    private static unsafe T* CopyElement<T>(T* _Dest, T* _Src) where T : unmanaged
    {
        *(int*)_Dest = *(int*)_Src;
        return _Dest;
    }
}

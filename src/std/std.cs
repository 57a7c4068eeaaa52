/*
 * Declares native C++ standard-library types for managed code as opaque structs, with their layout
 * recorded as byte offsets in their comments. Types with real copy or destroy behaviour route
 * those operations through Module1 helpers that work on raw pointers. Several assign methods have
 * empty bodies, so assigning those types leaves the target unchanged. The iterator tag structs are
 * empty markers with no data.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Microsoft.VisualC;

namespace std
{
    /// <summary>
    /// Fixed at 28 bytes, which other layouts build on: runtime_error holds one at offset 12, so
    /// its message ends at byte 40, and a list node holds one at offset 8.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 28), DebugInfoInPDB, MiscellaneousBits(64), UnsafeValueType]
    internal struct CopyableBlock
    {
        /// <summary>
        /// Copy-assignment is delegated to Module1.AssignBlock, with the target passed first and
        /// the source second.
        /// </summary>
        [SpecialName]
        public unsafe static void CopyAssign(std.CopyableBlock* target, std.CopyableBlock* source)
        {
            Module1.AssignBlock(target, source);
        }

        /// <summary>
        /// Teardown of the block is delegated to Module1.DestructBlock.
        /// </summary>
        [SpecialName]
        public unsafe static void Destroy(std.CopyableBlock* target)
        {
            Module1.DestructBlock(target);
        }
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct AssignableRecord
    {
        /// <summary>
        /// Assignment of this record goes through Module1.AssignWideString.
        /// </summary>
        [SpecialName]
        public unsafe static void CopyAssignRecord(std.AssignableRecord* target, std.AssignableRecord* source)
        {
            Module1.AssignWideString(target, source);
        }
    }

    [MiscellaneousBits(64), NativeCppClass, DebugInfoInPDB]
    internal struct SlotValue
    {
        /// <summary>
        /// The body is empty, so assigning a SlotValue copies nothing and leaves the target as it
        /// was; the same holds for every assign method below with an empty body.
        /// </summary>
        [SpecialName]
        public unsafe static void AssignSlot(std.SlotValue* target, std.SlotValue* source)
        {
        }
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct TokenValue
    {
        [SpecialName]
        public unsafe static void AssignToken(std.TokenValue* target, std.TokenValue* source)
        {
        }
    }

    [NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct CellValue
    {
        [SpecialName]
        public unsafe static void AssignCell(std.CellValue* target, std.CellValue* source)
        {
        }
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct MarkerValue
    {
        [SpecialName]
        public unsafe static void AssignMarker(std.MarkerValue* target, std.MarkerValue* source)
        {
        }
    }

    [MiscellaneousBits(64), NativeCppClass, DebugInfoInPDB]
    internal struct TicketValue
    {
        [SpecialName]
        public unsafe static void AssignTicket(std.TicketValue* target, std.TicketValue* source)
        {
        }
    }

    [DebugInfoInPDB, MiscellaneousBits(64), NativeCppClass]
    internal struct EntryValue
    {
        [SpecialName]
        public unsafe static void AssignEntry(std.EntryValue* target, std.EntryValue* source)
        {
        }
    }

    [DebugInfoInPDB, NativeCppClass, MiscellaneousBits(64)]
    internal struct HandleValue
    {
        [SpecialName]
        public unsafe static void AssignHandle(std.HandleValue* target, std.HandleValue* source)
        {
        }
    }

    [MiscellaneousBits(64), DebugInfoInPDB, NativeCppClass]
    internal struct ItemValue
    {
        [SpecialName]
        public unsafe static void AssignItem(std.ItemValue* target, std.ItemValue* source)
        {
        }
    }

    [DebugInfoInPDB, NativeCppClass, MiscellaneousBits(64)]
    internal struct NodeValue
    {
        [SpecialName]
        public unsafe static void AssignNode(std.NodeValue* target, std.NodeValue* source)
        {
        }
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct RecordValue
    {
        [SpecialName]
        public unsafe static void AssignRecord(std.RecordValue* target, std.RecordValue* source)
        {
        }
    }

    [MiscellaneousBits(64), NativeCppClass, DebugInfoInPDB]
    internal struct LinkedRecord
    {
        /// <summary>
        /// Unlike most of its neighbours, this type copies its contents, going through
        /// Module1.AssignList.
        /// </summary>
        [SpecialName]
        public unsafe static void AssignLinkedRecord(std.LinkedRecord* target, std.LinkedRecord* source)
        {
            Module1.AssignList(target, source);
        }
    }

    [MiscellaneousBits(64), NativeCppClass, DebugInfoInPDB]
    internal struct FrameValue
    {
        [SpecialName]
        public unsafe static void AssignFrame(std.FrameValue* target, std.FrameValue* source)
        {
        }
    }

    /// <summary>
    /// This and the following tag structs carry no fields and no behaviour.
    /// </summary>
    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct input_iterator_tag
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct forward_iterator_tag
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct bidirectional_iterator_tag
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct random_access_iterator_tag
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct _Nonscalar_ptr_iterator_tag
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct _Range_checked_iterator_tag
    {
    }

    /// <summary>
    /// The message string, a CopyableBlock, sits at offset 12.
    /// </summary>
    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct runtime_error
    {
    }

    /// <summary>
    /// Offset 0 the 32-bit data address, 4 the size, 8 the reserved size; ByteBuffer is laid
    /// out the same way.
    /// </summary>
    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ByteStringBuffer
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ByteBuffer
    {
    }

    /// <summary>
    /// Offset 4 the first element, offset 8 one past the last.
    /// </summary>
    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct VectorBase
    {
    }

    /// <summary>
    /// Offset 4 the head node, offset 8 the element count. An iterator holds the owning list at
    /// offset 0 and its node at offset 4.
    /// </summary>
    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ListBase
    {
        /// <summary>
        /// ListIterator and ListConstIterator have the same 8-byte shape and differ only in type.
        /// </summary>
        [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8), DebugInfoInPDB, MiscellaneousBits(64)]
        internal struct ListIterator
        {
        }

        [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8), DebugInfoInPDB, MiscellaneousBits(64)]
        internal struct ListConstIterator
        {
        }
    }

    /// <summary>
    /// Its nested _Node is 36 bytes: 4 for the previous link, 4 for the next, then the 28-byte
    /// CopyableBlock value, 4 + 4 + 28 = 36.
    /// </summary>
    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ListNodeBase
    {
        /// <summary>
        /// Offset 0 the previous node, offset 4 the next node, offset 8 the value, a CopyableBlock.
        /// </summary>
        [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 36), DebugInfoInPDB, MiscellaneousBits(64)]
        internal struct _Node
        {
        }
    }

    /// <summary>
    /// Declares no fields and no size, so its contents cannot be read from managed code; the same
    /// is true of the structs through AllocatorRef.
    /// </summary>
    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ListHead
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ListNodeLinkSlot
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ListResetHolder
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct AllocatorHolder
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct AllocatorRef
    {
    }

    /// <summary>
    /// A string iterator: offset 0 the string, offset 4 a pointer into its text.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct StringSpan
    {
    }

    /// <summary>
    /// A wide string, laid out like CopyableBlock with 2-byte characters.
    /// </summary>
    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct StringView
    {
    }

    /// <summary>
    /// Neither the stream nor its nested sentry declares any fields here.
    /// </summary>
    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct OutputStream
    {
        [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
        internal struct sentry
        {
        }
    }
}

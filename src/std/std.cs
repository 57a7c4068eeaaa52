using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Microsoft.VisualC;

namespace std
{
    /// <summary>
    /// Fixed 28-byte native layout; copying goes through the native helper, never a byte-wise
    /// struct copy.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 28), DebugInfoInPDB, MiscellaneousBits(64), UnsafeValueType]
    internal struct CopyableBlock
    {
        /// <summary>
        /// Copy-assignment hook the native code calls when one block is assigned to another.
        /// </summary>
        [SpecialName]
        public unsafe static void CopyAssign(std.CopyableBlock* target, std.CopyableBlock* source)
        {
            Module1.ecu(target, source);
        }

        /// <summary>
        /// Destruction hook; call it once per block, after which the block must not be read.
        /// </summary>
        [SpecialName]
        public unsafe static void Destroy(std.CopyableBlock* target)
        {
            Module1.ecv(target);
        }
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct AssignableRecord
    {
        /// <summary>
        /// Record assignment goes through the native helper rather than a field copy.
        /// </summary>
        [SpecialName]
        public unsafe static void CopyAssignRecord(std.AssignableRecord* target, std.AssignableRecord* source)
        {
            Module1.ecx(target, source);
        }
    }

    [MiscellaneousBits(64), NativeCppClass, DebugInfoInPDB]
    internal struct SlotValue
    {
        /// <summary>
        /// These assignment hooks are empty, so assigning these types changes nothing in the
        /// target.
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
        /// Linked records are copied through a native helper, not a raw struct copy.
        /// </summary>
        [SpecialName]
        public unsafe static void AssignLinkedRecord(std.LinkedRecord* target, std.LinkedRecord* source)
        {
            Module1.eed(target, source);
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
}

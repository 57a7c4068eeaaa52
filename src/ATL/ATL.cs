/*
 * Declares empty value types that name native C++ classes, so that managed code can hold typed
 * pointers to them. None of them has fields, so data behind such a pointer can be reached only by
 * casting and adding byte offsets. The Microsoft.VisualC attributes mark each one as a native C++
 * class whose debug information is in the PDB. A type with an explicit StructLayout Size has that
 * managed size; the others have the one byte that C# gives an empty struct. The size matters
 * wherever a pointer to one of these types is indexed or incremented, because that steps by
 * sizeof.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Microsoft.VisualC;

namespace ATL
{
    /// <summary>
    /// BstrHandle has no Size, so sizeof(BstrHandle) is 1. For a BstrHandle* p, p + 1 is one byte
    /// past p, not one native object further.
    /// </summary>
    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct BstrHandle
    {
    }

    /// <summary>
    /// The three critical-section types have no layout of their own. In the shown code a 24-byte
    /// size appears only on _RTL_CRITICAL_SECTION in Global.cs.
    /// </summary>
    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct CComCriticalSection
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct CComSafeDeleteCriticalSection
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct CComAutoDeleteCriticalSection
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct CriticalSectionGuard
    {
    }

    /// <summary>
    /// No fields are declared, so no count can be read through a member of this type. Access has to
    /// cast the pointer and add byte offsets, as Module1 does with its strings and lists.
    /// </summary>
    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct RefCount
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct RefCountedBase
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct RefHeader
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct HandleHeader
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ValueHeader
    {
    }

    /// <summary>
    /// Size = 16 makes sizeof(CComGUID) 16, the same as _GUID in Global.cs, so both types take
    /// exactly the 16 bytes of a GUID.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct CComGUID
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct CComObjectRootBase
    {
    }

    // Entries of a vector of 4-byte records, and the element views the copy helpers take.

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct RawRecordA
    {
    }

    /// <summary>
    /// As with RawRecordA, a Size of 4 makes sizeof 4. Element i of an array of these therefore
    /// starts at byte 4 * i; for example, element 3 starts at byte 12.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct RawRecordB
    {
    }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct RawRecordC
    {
    }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct RawRecordD
    {
    }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct RawRecordE
    {
    }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct RawRecordF
    {
    }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct RawRecordG
    {
    }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct RawRecordH
    {
    }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct RawRecordI
    {
    }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct RawRecordJ
    {
    }

    /// <summary>
    /// CopyElement&lt;T&gt; in Module1 copies exactly 4 bytes through an int cast, whatever T is.
    /// It copies a whole element only for 4-byte types such as this one.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ElementRefA
    {
    }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ElementRefB
    {
    }

    /// <summary>
    /// With no fields, these 4 bytes can be read or written only through a cast pointer, as
    /// CopyElement does with *(int*).
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ElementSlotA
    {
    }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ElementSlotB
    {
    }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ElementSlotC
    {
    }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ElementSlotD
    {
    }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ElementSlotE
    {
    }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ElementSlotF
    {
    }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ElementSlotG
    {
    }

    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ElementSlotH
    {
    }

    /// <summary>
    /// The handle, reference and empty-handle types in the rest of this group have no Size either.
    /// A local of one of these types takes a single byte, too small to receive a native object's
    /// contents.
    /// </summary>
    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ObjectHandleA
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ObjectHandleB
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ObjectHandleC
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ObjectHandleD
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ObjectHandleE
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ObjectRefA
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ObjectRefB
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ObjectRefC
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ObjectRefD
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ObjectRefE
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ObjectRefF
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct ObjectRefG
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct EmptyHandleA
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct EmptyHandleB
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct EmptyHandleC
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct EmptyHandleD
    {
    }

    // Smart-pointer holders: one 32-bit interface pointer at offset 0.

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct FlagHandle
    {
    }

    /// <summary>
    /// A holder's pointer is read as *(int*) at its address, but its managed sizeof is 1, not 4.
    /// Indexing a PointerSlot* therefore steps one byte at a time, not from holder to holder.
    /// </summary>
    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct PointerSlot
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct PointerHolder
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct PointerReset
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct PointerReset2
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct RemoteViewSlot
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct StatusTreeSlot
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct MultichannelAdminSlot
    {
    }
}

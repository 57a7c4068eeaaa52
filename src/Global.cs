/*
 * Declares empty native-class value types for Win32 structures and for the host's COM-style
 * interfaces, so that pointers to them can carry a type in managed code. The two structure types
 * fix their managed size with StructLayout; the interface types have none, because they are used
 * only as pointer targets.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Microsoft.VisualC;

/// <summary>
/// Size = 16 gives the 16 bytes of a GUID.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16), DebugInfoInPDB, MiscellaneousBits(64)]
internal struct _GUID
{
}

/// <summary>
/// Size = 24 matches a Win32 CRITICAL_SECTION in a 32-bit process, so a buffer of
/// sizeof(_RTL_CRITICAL_SECTION) bytes can hold one.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24), DebugInfoInPDB, MiscellaneousBits(64)]
internal struct _RTL_CRITICAL_SECTION
{
}

[NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct IUnknown
{
}

// The host's interfaces, reached only through 32-bit pointers.
[NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct IRSScpiOutputBuffer
{
}

[NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct IRSScpiBlockData
{
}

[NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct IRSScpiStatusRegister
{
}

[NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct IRSScpiStatusTree
{
}

[NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct IRSScpiTree
{
}

[NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct IRSScpiMapper
{
}

[NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct IRSScpiMultichannelAdministration
{
}

[NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct IRSScpiMultichannelFunctionality
{
}

[NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct IRSRemoteTreeInformation
{
}

[NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct IRSRemoteViewInformation
{
}

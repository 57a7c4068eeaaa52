using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Microsoft.VisualC;

namespace SymeRel
{
    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct CScpiCommandTemplates
    {
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct CScpiSinkFramework
    {
        /// <summary>
        /// One command as the host fills it, 32-bit layout:
        /// +0 address of the header text (ANSI, upper case, short form, no '?', no numeric
        /// suffixes), +8 short SCPI error (0 for none), +12 context (nonzero while the host runs
        /// the command), +16 the header's numeric suffix (1 when none), +20 sub-service id,
        /// +24 address of the output buffer, +28 argument count, +32 address of the argument
        /// table, +68 1 for a query, else 0. An argument table entry is 12 bytes: type (2 numeric,
        /// 3 character, 4 string, 5 block, 6 expression), address of its zero-terminated text,
        /// its length.
        /// </summary>
        [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 72), DebugInfoInPDB, MiscellaneousBits(64)]
        internal struct CommandExecutionData
        {
        }
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct CStlExtensions
    {
        [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
        internal struct LessGuid
        {
        }
    }
}

/*
 * Low-level helpers for a command sink that work on raw pointers at fixed byte offsets. One group
 * copies element ranges backwards through CopyElement, filling a destination from its end and
 * returning where the filled block starts. The Dispatch handlers each take a CommandExecutionData
 * pointer and first test the int at offset 12. They then use the byte at offset 68 to choose
 * between a Query-named and a Set-named routine, or to skip the call and return 0. Error reporting
 * shares the short at offset 8, which the SetErrorCode handlers, SetCommandErrorCode and
 * CheckTypeMismatch write, each returning 1 whenever it stores a nonzero code. The rest read,
 * clear or free single-field handles, BSTR wrappers and a three-int byte buffer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Copies the range [_First, _Last) so that it ends just before _Dest, visiting elements from
    /// last to first, and returns _Dest minus the element count, which is the start of the written
    /// block. Walking backwards means a destination that overlaps the source further to the right
    /// is filled without overwriting elements that are still to be read. Example: three elements at
    /// p..p+2 with _Dest = q give a result of q - 3, and p+2 is copied to q - 1 first.
    /// </summary>
    internal static unsafe ATL.RawRecordA* CopyBackwardRandomAccess(ATL.RawRecordA* _First, ATL.RawRecordA* _Last, ATL.RawRecordA* _Dest, std.random_access_iterator_tag _5, std._Nonscalar_ptr_iterator_tag _6, std._Range_checked_iterator_tag _7)
    {
        ATL.RawRecordA* _Result;
        int _Diff;
        // The result is fixed before the loop because _Last is moved inside it; an empty range
        // yields _Dest itself.
        _Result = _Dest - (_Last - _First);

        // The do-while body runs before its test, so without this guard an empty range would step
        // _Last below _First and copy an element that is not in the range.
        if (_First != _Last)
        {
            // _Diff is the byte distance from the source end to the destination end, so any source
            // address plus _Diff is the matching destination slot. For records at 0x100..0x118
            // with _Dest = 0x200, _Diff is 0x200 - 0x118 = 0xE8.
            _Diff = (int)((nint)_Dest - (nint)_Last);
            do
            {
                _Last = _Last - 1;  // move backwards one at a time
                // CopyElement receives the destination slot first and the source slot second; both
                // record pointers are reinterpreted as ElementRefA pointers for the call.
                CopyElement((ATL.ElementRefA*)((nint)_Last + _Diff), (ATL.ElementRefA*)_Last);
            }
            while (_Last != _First);
        }
        // Points at the copy of the element that was at _First, the lowest address written.
        return _Result;
    }

    /// <summary>
    /// This is the same backward copy as above, for RawRecordB elements, done element by element
    /// through CopyElement.
    /// </summary>
    internal static unsafe ATL.RawRecordB* CopyBackwardRandomAccessWide(ATL.RawRecordB* _First, ATL.RawRecordB* _Last, ATL.RawRecordB* _Dest, std.random_access_iterator_tag _5, std._Nonscalar_ptr_iterator_tag _6, std._Range_checked_iterator_tag _7)
    {
        ATL.RawRecordB* _Result;
        int _Diff;
        // Computed from the unmodified _Last; for five elements the result is _Dest - 5.
        _Result = _Dest - (_Last - _First);

        if (_First != _Last)
        {
            // _Diff stays in bytes while _Last - 1 scales by the size of RawRecordB, so each step
            // moves one record and the same byte offset still lands on the matching destination
            // record.
            _Diff = (int)((nint)_Dest - (nint)_Last);
            do
            {
                _Last = _Last - 1;  // move backwards one at a time
                // Each record is passed to CopyElement as an ElementRefB, destination first.
                CopyElement((ATL.ElementRefB*)((nint)_Last + _Diff), (ATL.ElementRefB*)_Last);
            }
            while (_Last != _First);
        }
        // Equal to the original _Dest when the range is empty, because the count subtracted is
        // zero.
        return _Result;
    }

    /// <summary>
    /// Backward copy for RawRecordC that moves _Last and _Dest down together instead of using a
    /// byte offset, copying each element through CopyElement as an ElementSlotA, and returns the
    /// final _Dest, which is the start of the written block. With two elements and _Dest = q it
    /// copies _Last - 1 to q - 1, then _First to q - 2, and returns q - 2.
    /// </summary>
    internal static unsafe ATL.RawRecordC* CopyBackwardForwardA(ATL.RawRecordC* _First, ATL.RawRecordC* _Last, ATL.RawRecordC* _Dest, std.forward_iterator_tag _5, std._Nonscalar_ptr_iterator_tag _6, std._Range_checked_iterator_tag _7)
    {
        // An empty range skips the loop and returns _Dest unchanged; without the check the
        // do-while would decrement past _First.
        if (_First != _Last)
            do
            {
                _Last = _Last - 1;
                // _Dest is decremented in step with _Last, so the two stay the same number of
                // records apart for the whole loop.
                _Dest = _Dest - 1;
                CopyElement((ATL.ElementSlotA*)_Dest, (ATL.ElementSlotA*)_Last);
            }
            while (_Last != _First);
        // After n iterations this is the original _Dest minus n.
        return _Dest;
    }

    /// <summary>
    /// This is the same backward copy for RawRecordD, through CopyElement.
    /// </summary>
    internal static unsafe ATL.RawRecordD* CopyBackwardForwardB(ATL.RawRecordD* _First, ATL.RawRecordD* _Last, ATL.RawRecordD* _Dest, std.forward_iterator_tag _5, std._Nonscalar_ptr_iterator_tag _6, std._Range_checked_iterator_tag _7)
    {
        // Same empty-range guard: with _First == _Last nothing is copied and _Dest comes back as
        // given.
        if (_First != _Last)
            do
            {
                _Last = _Last - 1;
                _Dest = _Dest - 1;
                // RawRecordD records are passed to CopyElement as ElementSlotB slots, destination
                // first.
                CopyElement((ATL.ElementSlotB*)_Dest, (ATL.ElementSlotB*)_Last);
            }
            while (_Last != _First);
        // The start of the written block, or the unchanged _Dest for an empty range.
        return _Dest;
    }

    /// <summary>
    /// This is the same backward copy for RawRecordE, through CopyElement.
    /// </summary>
    internal static unsafe ATL.RawRecordE* CopyBackwardForwardC(ATL.RawRecordE* _First, ATL.RawRecordE* _Last, ATL.RawRecordE* _Dest, std.forward_iterator_tag _5, std._Nonscalar_ptr_iterator_tag _6, std._Range_checked_iterator_tag _7)
    {
        if (_First != _Last)
            do
            {
                _Last = _Last - 1;
                _Dest = _Dest - 1;
                // RawRecordE records are handed to CopyElement as ElementSlotC slots, destination
                // first.
                CopyElement((ATL.ElementSlotC*)_Dest, (ATL.ElementSlotC*)_Last);
            }
            while (_Last != _First);
        return _Dest;
    }

    /// <summary>
    /// This is the same backward copy for RawRecordF, through CopyElement.
    /// </summary>
    internal static unsafe ATL.RawRecordF* CopyBackwardForwardD(ATL.RawRecordF* _First, ATL.RawRecordF* _Last, ATL.RawRecordF* _Dest, std.forward_iterator_tag _5, std._Nonscalar_ptr_iterator_tag _6, std._Range_checked_iterator_tag _7)
    {
        if (_First != _Last)
            do
            {
                _Last = _Last - 1;
                _Dest = _Dest - 1;
                // RawRecordF records go to CopyElement as ElementSlotD slots, destination first.
                CopyElement((ATL.ElementSlotD*)_Dest, (ATL.ElementSlotD*)_Last);
            }
            while (_Last != _First);
        return _Dest;
    }

    /// <summary>
    /// This is the same backward copy for RawRecordG, through CopyElement.
    /// </summary>
    internal static unsafe ATL.RawRecordG* CopyBackwardForwardE(ATL.RawRecordG* _First, ATL.RawRecordG* _Last, ATL.RawRecordG* _Dest, std.forward_iterator_tag _5, std._Nonscalar_ptr_iterator_tag _6, std._Range_checked_iterator_tag _7)
    {
        if (_First != _Last)
            do
            {
                _Last = _Last - 1;
                _Dest = _Dest - 1;
                // RawRecordG records go to CopyElement as ElementSlotE slots, destination first.
                CopyElement((ATL.ElementSlotE*)_Dest, (ATL.ElementSlotE*)_Last);
            }
            while (_Last != _First);
        return _Dest;
    }

    /// <summary>
    /// This is the same backward copy for RawRecordH, through CopyElement.
    /// </summary>
    internal static unsafe ATL.RawRecordH* CopyBackwardForwardF(ATL.RawRecordH* _First, ATL.RawRecordH* _Last, ATL.RawRecordH* _Dest, std.forward_iterator_tag _5, std._Nonscalar_ptr_iterator_tag _6, std._Range_checked_iterator_tag _7)
    {
        if (_First != _Last)
            do
            {
                _Last = _Last - 1;
                _Dest = _Dest - 1;
                // RawRecordH records go to CopyElement as ElementSlotF slots, destination first.
                CopyElement((ATL.ElementSlotF*)_Dest, (ATL.ElementSlotF*)_Last);
            }
            while (_Last != _First);
        return _Dest;
    }

    /// <summary>
    /// This is the same backward copy for RawRecordI, through CopyElement.
    /// </summary>
    internal static unsafe ATL.RawRecordI* CopyBackwardForwardG(ATL.RawRecordI* _First, ATL.RawRecordI* _Last, ATL.RawRecordI* _Dest, std.forward_iterator_tag _5, std._Nonscalar_ptr_iterator_tag _6, std._Range_checked_iterator_tag _7)
    {
        if (_First != _Last)
            do
            {
                _Last = _Last - 1;
                _Dest = _Dest - 1;
                // RawRecordI records go to CopyElement as ElementSlotG slots, destination first.
                CopyElement((ATL.ElementSlotG*)_Dest, (ATL.ElementSlotG*)_Last);
            }
            while (_Last != _First);
        return _Dest;
    }

    /// <summary>
    /// This is the same backward copy for RawRecordJ, through CopyElement.
    /// </summary>
    internal static unsafe ATL.RawRecordJ* CopyBackwardForwardH(ATL.RawRecordJ* _First, ATL.RawRecordJ* _Last, ATL.RawRecordJ* _Dest, std.forward_iterator_tag _5, std._Nonscalar_ptr_iterator_tag _6, std._Range_checked_iterator_tag _7)
    {
        if (_First != _Last)
            do
            {
                _Last = _Last - 1;
                _Dest = _Dest - 1;
                // RawRecordJ records go to CopyElement as ElementSlotH slots, destination first.
                CopyElement((ATL.ElementSlotH*)_Dest, (ATL.ElementSlotH*)_Last);
            }
            while (_Last != _First);
        return _Dest;
    }

    /// <summary>
    /// This walks from _Last down to _First and fills the destination from its end. It returns the
    /// start of the filled block.
    /// </summary>
    internal static unsafe ATL.RawRecordA* CopyBackwardForwardRecords(ATL.RawRecordA* _First, ATL.RawRecordA* _Last, ATL.RawRecordA* _Dest, std.forward_iterator_tag _5, std._Nonscalar_ptr_iterator_tag _6, std._Range_checked_iterator_tag _7)
    {
        if (_First != _Last)
            do
            {
                _Last = _Last - 1;
                _Dest = _Dest - 1;
                // Compared with CopyBackwardRandomAccess for the same record type, this keeps no
                // byte offset and needs no precomputed result, yet it makes the same copies and
                // returns the same address, _Dest minus the count.
                CopyElement((ATL.ElementRefA*)_Dest, (ATL.ElementRefA*)_Last);
            }
            while (_Last != _First);
        return _Dest;
    }

    /// <summary>
    /// This is the same backward copy for RawRecordB, through CopyElement. It returns the start of
    /// the written block.
    /// </summary>
    internal static unsafe ATL.RawRecordB* CopyBackwardForwardWide(ATL.RawRecordB* _First, ATL.RawRecordB* _Last, ATL.RawRecordB* _Dest, std.forward_iterator_tag _5, std._Nonscalar_ptr_iterator_tag _6, std._Range_checked_iterator_tag _7)
    {
        if (_First != _Last)
            do
            {
                _Last = _Last - 1;
                _Dest = _Dest - 1;
                // Destination and source are both cast to ElementRefB, matching
                // CopyBackwardRandomAccessWide, which handles the same RawRecordB type.
                CopyElement((ATL.ElementRefB*)_Dest, (ATL.ElementRefB*)_Last);
            }
            while (_Last != _First);
        return _Dest;
    }

    /// <summary>
    /// Sets the handle's single pointer field to null, giving an empty BSTR wrapper, and returns
    /// the same handle so construction can be chained.
    /// </summary>
    internal static unsafe ATL.BstrHandle* InitBstrHandle(ATL.BstrHandle* _this)
    {
        *(char**)_this = null;
        return _this;
    }

    /// <summary>
    /// Returns the string pointer held in the handle's first field; it is null after the
    /// one-argument InitBstrHandle or after the overload is given a null source.
    /// </summary>
    internal static unsafe char* BstrValue(ATL.BstrHandle* _this)
    {
        return *(char**)_this;
    }

    /// <summary>
    /// Gives the address of that field, so a caller can write a new string pointer straight into
    /// the handle; any pointer already stored there is not freed here.
    /// </summary>
    internal static unsafe char** BstrAsCharPointers(ATL.BstrHandle* _this)
    {
        return (char**)_this;
    }

    /// <summary>
    /// Records the fixed code -200 in the short at offset 8 of the command data, the same slot
    /// SetCommandErrorCode writes, and returns 1, as SetCommandErrorCode does for any nonzero code.
    /// </summary>
    internal static unsafe int SetErrorCodeA(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        *(short*)((nint)CurrentCommand + 8) = -200;
        return 1;
    }

    /// <summary>
    /// Same behaviour as SetErrorCodeA: the command's offset-8 slot gets -200 and the result is 1.
    /// </summary>
    internal static unsafe int SetErrorCodeB(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        *(short*)((nint)CurrentCommand + 8) = -200;
        return 1;
    }

    /// <summary>
    /// Same as SetErrorCodeA: writes -200 at offset 8 and returns 1.
    /// </summary>
    internal static unsafe int SetErrorCodeC(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        *(short*)((nint)CurrentCommand + 8) = -200;
        return 1;
    }

    /// <summary>
    /// Same as SetErrorCodeA: writes -200 at offset 8 and returns 1.
    /// </summary>
    internal static unsafe int SetErrorCodeD(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        *(short*)((nint)CurrentCommand + 8) = -200;
        return 1;
    }

    /// <summary>
    /// Leaves the command data untouched and returns 0, the value SetCommandErrorCode returns when
    /// no error code is stored.
    /// </summary>
    internal static unsafe int NoOpHandlerA(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return 0;
    }

    /// <summary>
    /// Returns 0 and writes nothing, like NoOpHandlerA.
    /// </summary>
    internal static unsafe int NoOpHandlerB(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return 0;
    }

    internal static unsafe int NoOpHandlerC(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return 0;
    }

    internal static unsafe int NoOpHandlerD(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return 0;
    }

    internal static unsafe int NoOpHandlerE(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return 0;
    }

    internal static unsafe int NoOpHandlerF(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return 0;
    }

    internal static unsafe int NoOpHandlerG(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return 0;
    }

    internal static unsafe int NoOpHandlerH(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return 0;
    }

    /// <summary>
    /// Runs SetRst only when the byte at offset 68 is zero and otherwise returns 0 without calling
    /// anything. Before that, a zero int at offset 12 sends control to _CxxThrowException with two
    /// null arguments.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfUnflaggedA(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        // 0 is the result whenever SetRst is skipped.
        int result = 0;
        // The offset-12 test is made before the offset-68 flag is read, here and in every Dispatch
        // handler below.
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        // A zero flag selects the Set-named routine, a nonzero one the Query-named routine, across
        // all the handlers in this group.
        if (*(byte*)((nint)CurrentCommand + 68) == 0)
            result = SetRst(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// Calls one of two routines and passes its result back unchanged: QueryFormDat when the
    /// offset-68 byte is nonzero, SetFormDat when it is zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchByFlagA(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);

        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            return QueryFormDat(_this, CurrentCommand);

        return SetFormDat(_this, CurrentCommand);
    }

    /// <summary>
    /// Opposite to the unflagged form: QueryIdn runs only for a nonzero offset-68 byte, and a zero
    /// byte gives 0 with no call.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfFlaggedA(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int result = 0;
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            result = QueryIdn(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// QueryTst is reached only for a nonzero flag; otherwise the result stays 0.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfFlaggedB(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int result = 0;
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            result = QueryTst(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// Nonzero flag goes to QueryCalcFeed, zero to SetCalcFeed.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchByFlagB(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);

        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            return QueryCalcFeed(_this, CurrentCommand);

        return SetCalcFeed(_this, CurrentCommand);
    }

    /// <summary>
    /// Only a nonzero flag calls QueryFetcSummEvmAllAver; a zero flag returns 0.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfFlaggedC(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int result = 0;
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            result = QueryFetcSummEvmAllAver(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// Nonzero flag goes to QueryDispWindTabl, zero to SetDispWindTabl.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchByFlagC(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);

        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            return QueryDispWindTabl(_this, CurrentCommand);

        return SetDispWindTabl(_this, CurrentCommand);
    }

    /// <summary>
    /// Nonzero flag goes to QuerySensFreqCent, zero to SetSensFreqCent.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchByFlagD(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);

        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            return QuerySensFreqCent(_this, CurrentCommand);

        return SetSensFreqCent(_this, CurrentCommand);
    }

    /// <summary>
    /// Nonzero flag goes to QueryDispForm, zero to SetDispForm.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchByFlagE(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);

        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            return QueryDispForm(_this, CurrentCommand);

        return SetDispForm(_this, CurrentCommand);
    }

    /// <summary>
    /// Only a nonzero flag calls QueryFetcSummEvmAllMax; a zero flag returns 0.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfFlaggedD(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int result = 0;
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            result = QueryFetcSummEvmAllMax(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// Only a zero flag calls SetInitImm; a nonzero flag returns 0 without a call.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfUnflaggedB(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int result = 0;
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        if (*(byte*)((nint)CurrentCommand + 68) == 0)
            result = SetInitImm(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// Only a nonzero flag calls QueryFetcSummEvmAllMin.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfFlaggedE(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int result = 0;
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            result = QueryFetcSummEvmAllMin(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// Only a zero flag calls SetInitRefr; a nonzero flag returns 0.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfUnflaggedC(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int result = 0;
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        if (*(byte*)((nint)CurrentCommand + 68) == 0)
            result = SetInitRefr(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// Performs only the offset-12 test shared by the Dispatch handlers and returns 0; the
    /// offset-68 flag is not read, so no routine is called for either flag value.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int CheckCommandContext(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        return 0;
    }

    /// <summary>
    /// Only a nonzero flag calls QueryTracDat.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfFlaggedF(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int result = 0;
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            result = QueryTracDat(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// Only a zero flag calls SetSystPres.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfUnflaggedD(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int result = 0;
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        if (*(byte*)((nint)CurrentCommand + 68) == 0)
            result = SetSystPres(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// Only a zero flag calls SetMmemLoadCfgf.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfUnflaggedE(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int result = 0;
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        if (*(byte*)((nint)CurrentCommand + 68) == 0)
            result = SetMmemLoadCfgf(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// Nonzero flag goes to QueryTrigSeqMod, zero to SetTrigSeqMod.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchByFlagF(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);

        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            return QueryTrigSeqMod(_this, CurrentCommand);

        return SetTrigSeqMod(_this, CurrentCommand);
    }

    /// <summary>
    /// Nonzero flag goes to QueryInpAtt, zero to SetInpAtt.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchByFlagG(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);

        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            return QueryInpAtt(_this, CurrentCommand);

        return SetInpAtt(_this, CurrentCommand);
    }

    /// <summary>
    /// Nonzero flag goes to QueryConfAddr, zero to SetConfAddr.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchByFlagH(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);

        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            return QueryConfAddr(_this, CurrentCommand);

        return SetConfAddr(_this, CurrentCommand);
    }

    /// <summary>
    /// Nonzero flag goes to QuerySensSweTim, zero to SetSensSweTim.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchByFlagI(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);

        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            return QuerySensSweTim(_this, CurrentCommand);

        return SetSensSweTim(_this, CurrentCommand);
    }

    /// <summary>
    /// Nonzero flag goes to QueryInpEattAut, zero to SetInpEattAut.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchByFlagJ(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);

        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            return QueryInpEattAut(_this, CurrentCommand);

        return SetInpEattAut(_this, CurrentCommand);
    }

    /// <summary>
    /// Only a nonzero flag calls QueryFetcSummMerAllAver.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfFlaggedG(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int result = 0;
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            result = QueryFetcSummMerAllAver(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// Only a nonzero flag calls QueryFetcSummPowAver.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfFlaggedH(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int result = 0;
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            result = QueryFetcSummPowAver(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// Only a nonzero flag calls QueryFetcSummFerrAver.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfFlaggedI(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int result = 0;
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            result = QueryFetcSummFerrAver(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// Only a nonzero flag calls QueryFetcSummIqofAver.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfFlaggedJ(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int result = 0;
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            result = QueryFetcSummIqofAver(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// Only a nonzero flag calls QueryFetcSummGimbAver.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfFlaggedK(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int result = 0;
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            result = QueryFetcSummGimbAver(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// Only a nonzero flag calls QueryFetcSummQuadAver.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfFlaggedL(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int result = 0;
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            result = QueryFetcSummQuadAver(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// Only a nonzero flag calls QueryFetcSummSerrAver.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfFlaggedM(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int result = 0;
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            result = QueryFetcSummSerrAver(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// Only a nonzero flag calls QueryFetcSummCresAver.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfFlaggedN(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int result = 0;
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            result = QueryFetcSummCresAver(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// Only a zero flag calls SetDispWindSele; a nonzero flag returns 0.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfUnflaggedF(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int result = 0;
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        if (*(byte*)((nint)CurrentCommand + 68) == 0)
            result = SetDispWindSele(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// This uses the same handler, QueryFetcSummGimbAver, as DispatchIfFlaggedK.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
    internal static unsafe int DispatchIfFlaggedO(SymeRel.CScpiCommandTemplates* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        int result = 0;
        if (*(int*)((nint)CurrentCommand + 12) == 0)
            _CxxThrowException(null, null);
        // The flag test and the 0 default are the same as in DispatchIfFlaggedK, so both handlers
        // give identical results for the same command.
        if (*(byte*)((nint)CurrentCommand + 68) != 0)
            result = QueryFetcSummGimbAver(_this, CurrentCommand);
        return result;
    }

    /// <summary>
    /// Reads the object pointer stored in the handle's first field with no null test; use
    /// IsNullHandleA first when the handle may be empty.
    /// </summary>
    internal static unsafe ATL.ObjectRefA* GetObjectRefA(ATL.ObjectHandleA* _this)
    {
        return *(ATL.ObjectRefA**)_this;
    }

    /// <summary>
    /// True when the int at offset 0 is zero; the result is marshaled as a one-byte U1 value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullHandleA(ATL.ObjectHandleA* _this)
    {
        return *(int*)_this == 0;
    }

    /// <summary>
    /// Reads the pointer in the handle's first field with no null test.
    /// </summary>
    internal static unsafe ATL.ObjectRefB* GetObjectRefB(ATL.ObjectHandleB* _this)
    {
        return *(ATL.ObjectRefB**)_this;
    }

    /// <summary>
    /// True when the int at offset 0 of the handle is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullHandleB(ATL.ObjectHandleB* _this)
    {
        return *(int*)_this == 0;
    }

    /// <summary>
    /// Reads the pointer in the first field of an ObjectHandleC, unchecked.
    /// </summary>
    internal static unsafe ATL.ObjectRefC* GetObjectRefC(ATL.ObjectHandleC* _this)
    {
        return *(ATL.ObjectRefC**)_this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullHandleC(ATL.ObjectHandleC* _this)
    {
        return *(int*)_this == 0;
    }

    /// <summary>
    /// Reads the pointer in the first field of an ObjectHandleD, unchecked.
    /// </summary>
    internal static unsafe ATL.ObjectRefD* GetObjectRefD(ATL.ObjectHandleD* _this)
    {
        return *(ATL.ObjectRefD**)_this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullHandleD(ATL.ObjectHandleD* _this)
    {
        return *(int*)_this == 0;
    }

    /// <summary>
    /// Reads the pointer in the first field of an ObjectHandleE, unchecked.
    /// </summary>
    internal static unsafe ATL.ObjectRefE* GetObjectRefE(ATL.ObjectHandleE* _this)
    {
        return *(ATL.ObjectRefE**)_this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullHandleE(ATL.ObjectHandleE* _this)
    {
        return *(int*)_this == 0;
    }

    /// <summary>
    /// The three fields are cleared before FillBuffer runs, so the fill always starts from an
    /// empty buffer. FillBuffer receives the source length from offset 4 and the source data from
    /// offset 0.
    /// </summary>
    [SpecialName]
    internal static unsafe std.ByteStringBuffer* AssignByteStringBuffer(std.ByteStringBuffer* _this, std.ByteStringBuffer* _Right)
    {
        *(int*)((nint)_this + 4) = 0;
        *(int*)_this = 0;
        *(int*)((nint)_this + 8) = 0;
        // When _Right is the same buffer as _this, the fields read here have already been zeroed,
        // so FillBuffer gets length 0 and data 0.
        FillBuffer(_this, (uint)(*(int*)((nint)_Right + 4)), *(int*)_Right, 1u);
        // Returns _this so that assignments can be chained.
        return _this;
    }

    /// <summary>
    /// Reads the length field at offset 4 as unsigned; it is 0 after ReleaseByteStringBuffer.
    /// </summary>
    internal static unsafe uint ByteStringLength(std.ByteStringBuffer* _this)
    {
        return (uint)(*(int*)((nint)_this + 4));
    }

    /// <summary>
    /// Zeroes the int at offset 0 and returns the same handle; nothing stored there before is
    /// released.
    /// </summary>
    internal static unsafe ATL.EmptyHandleA* ResetEmptyHandleA(ATL.EmptyHandleA* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    /// <summary>
    /// Reads the pointer at offset 0 of an EmptyHandleB, the field that ResetEmptyHandleC zeroes.
    /// </summary>
    internal static unsafe ATL.ObjectRefF* GetObjectRefF(ATL.EmptyHandleB* _this)
    {
        return *(ATL.ObjectRefF**)_this;
    }

    /// <summary>
    /// Zeroes the first int of an EmptyHandleC and returns it for chaining.
    /// </summary>
    internal static unsafe ATL.EmptyHandleC* ResetEmptyHandleB(ATL.EmptyHandleC* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    /// <summary>
    /// Returns the handle's own address viewed as a pointer to a pointer, so a call that writes a
    /// status register pointer through it fills the same field that GetObjectRefG reads.
    /// </summary>
    internal static unsafe IRSScpiStatusRegister** StatusRegisterRefs(ATL.EmptyHandleD* _this)
    {
        return (IRSScpiStatusRegister**)_this;
    }

    /// <summary>
    /// Reads the pointer at offset 0 of an EmptyHandleD, unchecked.
    /// </summary>
    internal static unsafe ATL.ObjectRefG* GetObjectRefG(ATL.EmptyHandleD* _this)
    {
        return *(ATL.ObjectRefG**)_this;
    }

    /// <summary>
    /// True when the int at offset 0 of the EmptyHandleD is zero, as after ResetEmptyHandleD.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullHandleF(ATL.EmptyHandleD* _this)
    {
        return *(int*)_this == 0;
    }

    /// <summary>
    /// True when the first int of the FlagHandle is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullFlagHandle(ATL.FlagHandle* _this)
    {
        return *(int*)_this == 0;
    }

    /// <summary>
    /// Frees the data block only when _Constructed is true and the pointer at offset 0 is nonzero,
    /// then clears all three fields in either case. A buffer released with _Constructed false
    /// therefore has its block left unfreed but still reads as empty.
    /// </summary>
    internal static unsafe void ReleaseByteStringBuffer(std.ByteStringBuffer* _this, [MarshalAs(UnmanagedType.U1)] bool _Constructed)
    {
        if (_Constructed)
        {
            // The data pointer is read as a 32-bit value and handed to FreeMemory in that form; a
            // zero value skips the call.
            uint MyPtr = (uint)(*(int*)_this);
            if (MyPtr != 0u)
                FreeMemory(MyPtr);
        }
        *(int*)((nint)_this + 4) = 0;
        *(int*)_this = 0;
        *(int*)((nint)_this + 8) = 0;
    }

    /// <summary>
    /// Zeroes the first int of an EmptyHandleB, the field GetObjectRefF reads, and returns the
    /// handle.
    /// </summary>
    internal static unsafe ATL.EmptyHandleB* ResetEmptyHandleC(ATL.EmptyHandleB* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    /// <summary>
    /// Zeroes the first int of an EmptyHandleD, after which IsNullHandleF returns true.
    /// </summary>
    internal static unsafe ATL.EmptyHandleD* ResetEmptyHandleD(ATL.EmptyHandleD* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    /// <summary>
    /// Copies pSrc into a new BSTR with SysAllocString and stores it in the handle; on success the
    /// handle holds the new string and is returned.
    /// </summary>
    internal static unsafe ATL.BstrHandle* InitBstrHandle(ATL.BstrHandle* _this, char* pSrc)
    {
        // A null source is treated as an empty handle rather than an error, so ThrowHResult is
        // reached only when allocation fails.
        if (pSrc == null)
        {
            *(char**)_this = null;
            return _this;
        }

        char* bstr = SysAllocString(pSrc);
        *(char**)_this = bstr;
        // If allocation fails, the handle stays null and ThrowHResult receives the HRESULT
        // E_OUTOFMEMORY.
        if (bstr == null)
            ThrowHResult(-2147024882);
        return _this;
    }

    /// <summary>
    /// SysStringLen returns the character count kept with the BSTR, excluding the terminator, and 0
    /// for a null string, so an empty handle needs no separate check.
    /// </summary>
    internal static unsafe uint BstrLength(ATL.BstrHandle* _this)
    {
        return SysStringLen(*(char**)_this);
    }

    /// <summary>
    /// Returns the C string of the block that starts 12 bytes into the runtime_error, as produced
    /// by GetCString.
    /// </summary>
    internal static unsafe sbyte* FaultText(std.runtime_error* _this)
    {
        return GetCString((std.CopyableBlock*)((nint)_this + 12));
    }

    /// <summary>
    /// Writes any code, including 0, into the slot at offset 8, so passing 0 clears an earlier
    /// error; the return is 1 for a nonzero code and 0 otherwise. Example: -200 stores -200 and
    /// returns 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I4)]
    internal static unsafe int SetCommandErrorCode(SymeRel.CScpiSinkFramework.CommandExecutionData* _this, short i_ErrorCode)
    {
        *(short*)((nint)_this + 8) = i_ErrorCode;
        if (0 != i_ErrorCode)
            return 1;
        else
            return 0;
    }

    /// <summary>
    /// Forwards to DispatchCommand and returns its result; only CurrentCommand is passed on.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I4)]
    internal static unsafe int ExecuteCommandContext(SymeRel.CScpiSinkFramework* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand)
    {
        return DispatchCommand(CurrentCommand);
    }

    /// <summary>
    /// Passes the command, the 16-bit iValue and i_RegisterSize to AnswerRegisterValue and returns
    /// its result unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I4)]
    internal static unsafe int SetRegisterValue(SymeRel.CScpiSinkFramework* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand, [MarshalAs(UnmanagedType.U2)] char iValue, uint i_RegisterSize)
    {
        return AnswerRegisterValue(CurrentCommand, iValue, i_RegisterSize);
    }

    /// <summary>
    /// Returns 0 without touching the command when the received type equals the wanted one.
    /// Otherwise it picks an error code from the received type alone, stores it at offset 8 and
    /// returns 1, so i_Wanted only decides whether there is a mismatch.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I4)]
    internal static unsafe int CheckTypeMismatch(SymeRel.CScpiSinkFramework.CommandExecutionData* _this, int i_Type, int i_Wanted)
    {
        int error;

        if (i_Type == i_Wanted)
            return 0;
        // Subtracting 1 maps types 1 to 6 onto cases 0 to 5, and type 0, negative types and types
        // above 6 fall to the default -100. Example: i_Type 3 with i_Wanted 1 hits case 2 and
        // stores -148.
        switch ((i_Type - 1))
        {
            case 0:
                error = -109;
                break;
            case 1:
                error = -128;
                break;
            case 2:
                error = -148;
                break;
            case 3:
                error = -158;
                break;
            case 4:
                error = -168;
                break;
            case 5:
                error = -178;
                break;
            default:
                error = -100;
                break;
        }

        *(short*)((nint)_this + 8) = (short)error;
        // 1 reports that an error code was recorded, as SetCommandErrorCode does for a nonzero
        // code.
        return 1;
    }

    /// <summary>
    /// Forwards to CheckTypeMismatch with the command data, so any error lands in that command's
    /// offset-8 slot.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I4)]
    internal static unsafe int CheckTypeMismatchForSink(SymeRel.CScpiSinkFramework* _this, SymeRel.CScpiSinkFramework.CommandExecutionData* CurrentCommand, int i_Type, int i_Wanted)
    {
        return CheckTypeMismatch(CurrentCommand, i_Type, i_Wanted);
    }
}

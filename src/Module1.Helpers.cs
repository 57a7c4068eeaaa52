/*
 * Helpers for a SCPI command-sink framework that read and write native structures by fixed byte
 * offsets. The argument-count checks write a short error code at offset 8 of a command record and
 * return 1 on failure or 0 on success. The overloads that take a framework pointer ignore it and
 * forward to the command-only versions. Other helpers manage BSTR ownership (assign, attach,
 * detach, copy and array release), compare 16-byte GUIDs byte by byte, and handle native list,
 * vector and buffer layouts whose pointer slots are 4 bytes wide. The InitVal overloads set
 * default values for output targets.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ATL;
using SymeRel;
using std;

partial class Module1
{
	/// <summary>
	/// Treats i_ArgumentCount as the zero-based index of the argument the caller is about to read,
	/// and checks it against the count stored at offset 28 of the command record. An index at or
	/// past the count records -109, the code SetMissingParameterError writes. With b_ExactCount, an
	/// index that is not the last one records -115, the SetTooManyParameterError code. Example with
	/// 2 arguments: index 1 passes, index 2 gives -109, and index 0 with the exact check gives
	/// -115.
	/// </summary>
	internal static unsafe int ValidateArgumentCount(CScpiSinkFramework.CommandExecutionData* command, int i_ArgumentCount, [MarshalAs(UnmanagedType.U1)] bool b_ExactCount)
	{
		int result;
		int argumentCount = *(int*)((nint)command + 28);
		// This test runs first, so a missing argument takes priority over the exact-count test:
		// with 0 arguments and index 0, -109 is recorded, not -115.
		if (i_ArgumentCount >= argumentCount)
		{
			*(short*)((nint)command + 8) = -109;
			result = 1;
		}
		else if (b_ExactCount && i_ArgumentCount + 1 != argumentCount)
		{
			*(short*)((nint)command + 8) = -115;
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}
	/// <summary>
	/// Performs the same checks and writes the same codes as ValidateArgumentCount; the framework
	/// pointer is never read.
	/// </summary>
	internal static unsafe int ValidateArgumentCountInFramework(CScpiSinkFramework* framework, CScpiSinkFramework.CommandExecutionData* CurrentCommand, int i_ArgumentCount, [MarshalAs(UnmanagedType.U1)] bool b_ExactCount)
	{
		int result;
		int argumentCount = *(int*)((nint)CurrentCommand + 28);
		if (i_ArgumentCount >= argumentCount)
		{
			*(short*)((nint)CurrentCommand + 8) = -109;
			result = 1;
		}
		else if (b_ExactCount && i_ArgumentCount + 1 != argumentCount)
		{
			*(short*)((nint)CurrentCommand + 8) = -115;
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}
	/// <summary>
	/// Succeeds only when the command carries zero arguments. Any argument records -108, the code
	/// SetNoArgumentsError also writes, and the method returns 1.
	/// </summary>
	internal static unsafe int ValidateNoArguments(CScpiSinkFramework.CommandExecutionData* command)
	{
		int result;
		if (*(int*)((nint)command + 28) != 0)
		{
			*(short*)((nint)command + 8) = -108;
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}
	/// <summary>
	/// Records -108 unconditionally and returns 1, the same failure value the validators return.
	/// </summary>
	internal static unsafe int SetNoArgumentsError(CScpiSinkFramework.CommandExecutionData* command)
	{
		*(short*)((nint)command + 8) = -108;
		return 1;
	}
	/// <summary>
	/// Works the same way as ValidateNoArguments; the framework pointer is ignored.
	/// </summary>
	internal static unsafe int ValidateNoArgumentsInFramework(CScpiSinkFramework* framework, CScpiSinkFramework.CommandExecutionData* CurrentCommand)
	{
		int result;
		if (*(int*)((nint)CurrentCommand + 28) != 0)
		{
			*(short*)((nint)CurrentCommand + 8) = -108;
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}
	internal static unsafe IRSRemoteTreeInformation* GetRemoteTreeInformation(CScpiSinkFramework.CommandExecutionData* command)
	{
		return null;
	}
	internal static unsafe IRSScpiTree* GetScpiTree(CScpiSinkFramework.CommandExecutionData* command)
	{
		return null;
	}
	internal static unsafe IRSScpiMapper* GetScpiMapper(CScpiSinkFramework.CommandExecutionData* command)
	{
		return null;
	}
	/// <summary>
	/// Reads the output buffer interface pointer from the 4-byte slot at offset 24 of the command
	/// record; the pointer is not checked for null.
	/// </summary>
	internal static unsafe IRSScpiOutputBuffer* GetOutputBuffer(CScpiSinkFramework.CommandExecutionData* command)
	{
		return (IRSScpiOutputBuffer*)*(int*)((nint)command + 24);
	}
	/// <summary>
	/// Ignores framework and forwards to the command-only overload. The read and write wrappers
	/// below follow the same pattern, passing the argument index and the final-argument or
	/// completion flag through unchanged.
	/// </summary>
	internal static unsafe int WriteDoubleArray(CScpiSinkFramework* framework, CScpiSinkFramework.CommandExecutionData* CurrentCommand, double* pd_Values, int i_Count)
	{
		return WriteDoubleArray(CurrentCommand, pd_Values, i_Count);
	}
	internal static unsafe int ReadDoubleArgument(CScpiSinkFramework* framework, CScpiSinkFramework.CommandExecutionData* CurrentCommand, double* d_Value, int iArgumentIndex, [MarshalAs(UnmanagedType.U1)] bool bFinalArgument)
	{
		return ReadDoubleArgument(CurrentCommand, d_Value, iArgumentIndex, bFinalArgument);
	}
	/// <summary>
	/// Copies the argument count from offset 28 into i_Count and always returns 0, so the result
	/// never signals failure.
	/// </summary>
	internal static unsafe int GetArgumentCount(CScpiSinkFramework.CommandExecutionData* command, int* i_Count)
	{
		*i_Count = *(int*)((nint)command + 28);
		return 0;
	}
	/// <summary>
	/// Same as GetArgumentCount; the framework pointer is ignored.
	/// </summary>
	internal static unsafe int GetArgumentCountInFramework(CScpiSinkFramework* framework, CScpiSinkFramework.CommandExecutionData* CurrentCommand, int* i_Count)
	{
		*i_Count = *(int*)((nint)CurrentCommand + 28);
		return 0;
	}
	internal static unsafe int ReadSuffixArgument(CScpiSinkFramework* framework, CScpiSinkFramework.CommandExecutionData* CurrentCommand, int* i_Suffix, int iArgumentIndex, [MarshalAs(UnmanagedType.U1)] bool bFinalArgument)
	{
		return ReadSuffixArgument(CurrentCommand, i_Suffix, iArgumentIndex, bFinalArgument);
	}
	internal static unsafe int ReadIntArgument(CScpiSinkFramework* framework, CScpiSinkFramework.CommandExecutionData* CurrentCommand, int* i_Value, int iArgumentIndex, [MarshalAs(UnmanagedType.U1)] bool bFinalArgument)
	{
		return ReadIntArgument(CurrentCommand, i_Value, iArgumentIndex, bFinalArgument);
	}
	internal static unsafe int ReadBoolArgument(CScpiSinkFramework* framework, CScpiSinkFramework.CommandExecutionData* CurrentCommand, bool* b_Value, int iArgumentIndex, [MarshalAs(UnmanagedType.U1)] bool bFinalArgument)
	{
		return ReadBoolArgument(CurrentCommand, b_Value, iArgumentIndex, bFinalArgument);
	}
	internal static unsafe int ReadStringArgument(CScpiSinkFramework* framework, CScpiSinkFramework.CommandExecutionData* CurrentCommand, CopyableBlock* str_Value, int iArgumentIndex, [MarshalAs(UnmanagedType.U1)] bool bFinalArgument)
	{
		return ReadStringArgument(CurrentCommand, str_Value, iArgumentIndex, bFinalArgument);
	}
	internal static unsafe int ReadCharsArgument(CScpiSinkFramework* framework, CScpiSinkFramework.CommandExecutionData* CurrentCommand, CopyableBlock* str_Value, int iArgumentIndex, [MarshalAs(UnmanagedType.U1)] bool bFinalArgument)
	{
		return ReadCharsArgument(CurrentCommand, str_Value, iArgumentIndex, bFinalArgument);
	}
	internal static unsafe int ReadBlockDataArgument(CScpiSinkFramework* framework, CScpiSinkFramework.CommandExecutionData* CurrentCommand, IRSScpiBlockData** ppBlockData, int* iBlockSize, int iArgumentIndex, [MarshalAs(UnmanagedType.U1)] bool bFinalArgument)
	{
		return ReadBlockDataArgument(CurrentCommand, ppBlockData, iBlockSize, iArgumentIndex, bFinalArgument);
	}
	internal static unsafe int WriteDoubleValue(CScpiSinkFramework* framework, CScpiSinkFramework.CommandExecutionData* CurrentCommand, double d_Value, [MarshalAs(UnmanagedType.U1)] bool bComplete)
	{
		return WriteDoubleValue(CurrentCommand, d_Value, bComplete);
	}
	internal static unsafe int WriteIntValue(CScpiSinkFramework* framework, CScpiSinkFramework.CommandExecutionData* CurrentCommand, int iValue, [MarshalAs(UnmanagedType.U1)] bool bComplete)
	{
		return WriteIntValue(CurrentCommand, iValue, bComplete);
	}
	internal static unsafe int WriteBoolValue(CScpiSinkFramework* framework, CScpiSinkFramework.CommandExecutionData* CurrentCommand, [MarshalAs(UnmanagedType.U1)] bool bValue, [MarshalAs(UnmanagedType.U1)] bool bComplete)
	{
		return WriteBoolValue(CurrentCommand, bValue, bComplete);
	}
	internal static unsafe int WriteBinaryData(CScpiSinkFramework* framework, CScpiSinkFramework.CommandExecutionData* CurrentCommand, sbyte* pData, int iDataSize, [MarshalAs(UnmanagedType.U1)] bool bComplete)
	{
		return WriteBinaryData(CurrentCommand, pData, iDataSize, bComplete);
	}
	internal static unsafe int WriteByteBuffer(CScpiSinkFramework* framework, CScpiSinkFramework.CommandExecutionData* CurrentCommand, sbyte* pData, int iDataSize, [MarshalAs(UnmanagedType.U1)] bool bComplete)
	{
		return WriteByteBuffer(CurrentCommand, pData, iDataSize, bComplete);
	}
	/// <summary>
	/// Records -109 and always returns 1.
	/// </summary>
	internal static unsafe int SetMissingParameterError(CScpiSinkFramework.CommandExecutionData* command)
	{
		*(short*)((nint)command + 8) = -109;
		return 1;
	}
	internal static unsafe int SetMissingParameterErrorInFramework(CScpiSinkFramework* framework, CScpiSinkFramework.CommandExecutionData* CurrentCommand)
	{
		*(short*)((nint)CurrentCommand + 8) = -109;
		return 1;
	}
	/// <summary>
	/// Records -115 and always returns 1.
	/// </summary>
	internal static unsafe int SetTooManyParameterError(CScpiSinkFramework.CommandExecutionData* command)
	{
		*(short*)((nint)command + 8) = -115;
		return 1;
	}
	internal static unsafe int SetTooManyParameterErrorInFramework(CScpiSinkFramework* framework, CScpiSinkFramework.CommandExecutionData* CurrentCommand)
	{
		*(short*)((nint)CurrentCommand + 8) = -115;
		return 1;
	}
	internal static unsafe int GetArgumentValue(CScpiSinkFramework* framework, CScpiSinkFramework.CommandExecutionData* CurrentCommand, int iArgumentIndex)
	{
		return GetArgumentValue(CurrentCommand, iArgumentIndex);
	}
	/// <summary>
	/// Bounds-checked index into a vector of 4-byte elements whose begin and end pointers sit at
	/// offsets 4 and 8. The element count is (end - begin) &gt;&gt; 2. For example, begin 0x1000
	/// and end 0x1010 give 4 elements, so _Pos 0 to 3 pass and 4 calls _invalid_parameter_noinfo; a
	/// vector with a null begin pointer does the same.
	/// </summary>
	internal unsafe static RawRecordA* GetVectorElement(VectorBase* vector, uint _Pos)
	{
		uint first = (uint)(*(int*)((nint)vector + 4));
		if (first == 0 || _Pos >= (uint)(*(int*)((nint)vector + 8) - (int)first >> 2))
		{
			_invalid_parameter_noinfo();
		}
		// The element address is begin + _Pos * 4.
		return (RawRecordA*)((int)(_Pos * 4u) + *(int*)((nint)vector + 4));
	}
	/// <summary>
	/// Reads the pointer stored in the first 4 bytes of the slot.
	/// </summary>
	internal unsafe static PointerHolder* GetFirstPointer(PointerSlot* slot)
	{
		return (PointerHolder*)*(int*)slot;
	}
	/// <summary>
	/// True when the pointer stored in the slot is null.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsEmpty(PointerSlot* slot)
	{
		return *(int*)slot == 0;
	}
	/// <summary>
	/// Nulls the slot without releasing what it pointed to, and returns the same pointer so calls
	/// can be chained.
	/// </summary>
	internal unsafe static PointerReset* ResetPointer(PointerReset* pointer)
	{
		*(int*)pointer = 0;
		return pointer;
	}
	internal unsafe static IRSRemoteViewInformation* GetPointer(RemoteViewSlot* slot)
	{
		return (IRSRemoteViewInformation*)*(int*)slot;
	}
	/// <summary>
	/// Returns the slot's address rather than its value, so a callee can write a new interface
	/// pointer into it.
	/// </summary>
	internal unsafe static IRSRemoteViewInformation** AsPointerSlot(RemoteViewSlot* slot)
	{
		return (IRSRemoteViewInformation**)slot;
	}
	internal unsafe static PointerReset2* ResetPointerHolder(PointerReset2* pointer)
	{
		*(int*)pointer = 0;
		return pointer;
	}
	internal unsafe static IRSScpiStatusTree* GetStatusTree(StatusTreeSlot* slot)
	{
		return (IRSScpiStatusTree*)*(int*)slot;
	}
	/// <summary>
	/// Returns the slot's address, so a callee can store a status tree pointer into it.
	/// </summary>
	internal unsafe static IRSScpiStatusTree** AsStatusTreeSlot(StatusTreeSlot* slot)
	{
		return (IRSScpiStatusTree**)slot;
	}
	internal unsafe static IRSScpiMultichannelAdministration* GetMultichannelAdministration(MultichannelAdminSlot* slot)
	{
		return (IRSScpiMultichannelAdministration*)*(int*)slot;
	}
	internal unsafe static IRSScpiMultichannelFunctionality* GetMultichannelFunctionality(FlagHandle* handle)
	{
		return (IRSScpiMultichannelFunctionality*)*(int*)handle;
	}
	/// <summary>
	/// Treats the buffer as a three-word header. It zeroes the data pointer at offset 0 and the
	/// word at offset 4, stores _Count at offset 8, then calls FillBuffer with the count and zero
	/// values.
	/// </summary>
	internal unsafe static ByteBuffer* InitializeBuffer(ByteBuffer* buffer, uint _Count)
	{
		*(int*)((nint)buffer + 4) = 0;
		*(int*)buffer = 0;
		*(int*)((nint)buffer + 8) = (int)_Count;
		FillBuffer(buffer, _Count, 0, 0u);
		return buffer;
	}
	/// <summary>
	/// Frees the data block only when one is present, then zeroes all three header words, so a
	/// second call frees nothing.
	/// </summary>
	internal unsafe static void ReleaseBuffer(ByteBuffer* buffer)
	{
		uint data = (uint)(*(int*)buffer);
		if (data != 0)
		{
			FreeMemory(data);
		}
		*(int*)((nint)buffer + 4) = 0;
		*(int*)buffer = 0;
		*(int*)((nint)buffer + 8) = 0;
	}
	/// <summary>
	/// Returns the data pointer plus _Off with no bounds check, so _Off has to stay within the
	/// allocated data.
	/// </summary>
	internal unsafe static sbyte* GetBufferAt(ByteBuffer* buffer, uint _Off)
	{
		return (sbyte*)(*(int*)buffer + (int)_Off);
	}
	internal unsafe static RemoteViewSlot* ResetRemoteView(RemoteViewSlot* slot)
	{
		*(int*)slot = 0;
		return slot;
	}
	internal unsafe static StatusTreeSlot* ResetStatusTree(StatusTreeSlot* slot)
	{
		*(int*)slot = 0;
		return slot;
	}
	/// <summary>
	/// Frees the data only when _Constructed is true. The header words are zeroed either way, so
	/// passing false just drops the pointer.
	/// </summary>
	internal unsafe static void ReleaseBufferIf(ByteBuffer* buffer, [MarshalAs(UnmanagedType.U1)] bool _Constructed)
	{
		if (_Constructed)
		{
			uint data = (uint)(*(int*)buffer);
			if (data != 0)
			{
				FreeMemory(data);
			}
		}
		*(int*)((nint)buffer + 4) = 0;
		*(int*)buffer = 0;
		*(int*)((nint)buffer + 8) = 0;
	}
	/// <summary>
	/// True when the byte at offset 4 of the sentry is nonzero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSentryOk(OutputStream.sentry* sentry)
	{
		return *(byte*)((nint)sentry + 4) != 0;
	}
	/// <summary>
	/// Passes a default input iterator tag to select the tagged overload.
	/// </summary>
	internal unsafe static CopyableBlock* AssignRange(CopyableBlock* block, sbyte* _First, sbyte* _Last)
	{
		return AssignRangeTagged(block, _First, _Last, default(input_iterator_tag));
	}
	/// <summary>
	/// Returns tag unchanged; the iterator argument only selects this overload.
	/// </summary>
	internal unsafe static random_access_iterator_tag* AsIteratorTag(random_access_iterator_tag* tag, sbyte** iterator)
	{
		return tag;
	}
	internal unsafe static CopyableBlock* ReplaceRange(CopyableBlock* block, StringSpan _First, StringSpan _Last, sbyte* _First2, sbyte* _Last2)
	{
		return ReplaceRangeTagged(block, _First, _Last, _First2, _Last2, default(input_iterator_tag));
	}
	/// <summary>
	/// Adds the distance between the two pointers to *_Off. For example, with _Last five bytes past
	/// _First and *_Off equal to 3, *_Off becomes 8. The difference is cast to uint, so _Last must
	/// not be before _First.
	/// </summary>
	internal unsafe static void AdvanceOffset(sbyte* _First, sbyte* _Last, uint* _Off)
	{
		*_Off += (uint)(_Last - _First);
	}
	/// <summary>
	/// Same as AdvanceOffset; the tag parameter only selects the overload.
	/// </summary>
	internal unsafe static void AdvanceOffsetTagged(sbyte* _First, sbyte* _Last, uint* _Off, random_access_iterator_tag __unnamed003)
	{
		*_Off += (uint)(_Last - _First);
	}
	/// <summary>
	/// Replaces the held BSTR with a fresh copy of pSrc. Assigning the string the handle already
	/// holds changes nothing. Otherwise the old string is freed before the copy is made, a null
	/// pSrc leaves the handle null, and a failed allocation is raised through ThrowHResult.
	/// </summary>
	internal unsafe static BstrHandle* AssignBstrFromWide(BstrHandle* bstr, char* pSrc)
	{
		char* current = (char*)*(int*)bstr;
		// This identity check is required: freeing current and then copying from pSrc would read
		// freed memory when both are the same string.
		if (pSrc != current)
		{
			SysFreeString((uint)current);
			if (pSrc != null)
			{
				char* copy = SysAllocString(pSrc);
				*(int*)bstr = (int)copy;
				if (copy != null)
				{
					return bstr;
				}
				ThrowHResult(-2147024882);
			}
			*(int*)bstr = 0;
		}
		return bstr;
	}
	/// <summary>
	/// Takes ownership of src without copying it. The old string is freed unless it is src itself,
	/// so the caller must not free src afterwards.
	/// </summary>
	internal unsafe static void AttachBstr(BstrHandle* bstr, char* src)
	{
		uint current = (uint)(*(int*)bstr);
		if (current != (uint)src)
		{
			SysFreeString(current);
			*(int*)bstr = (int)src;
		}
	}
	/// <summary>
	/// Hands ownership to the caller and nulls the handle, so a later free through the handle
	/// cannot release the returned string.
	/// </summary>
	internal unsafe static char* DetachBstr(BstrHandle* bstr)
	{
		char* result = (char*)*(int*)bstr;
		*(int*)bstr = 0;
		return result;
	}
	/// <summary>
	/// Frees the held string, then stores an ANSI-to-wide conversion of pSrc. A null result counts
	/// as an error only when pSrc was non-null; a null pSrc leaves the handle null.
	/// </summary>
	internal unsafe static BstrHandle* AssignBstrFromAnsi(BstrHandle* bstr, sbyte* pSrc)
	{
		SysFreeString((uint)(*(int*)bstr));
		char* converted = A2WBSTR(pSrc, -1);
		*(int*)bstr = (int)converted;
		if (converted == null && pSrc != null)
		{
			ThrowHResult(-2147024882);
		}
		return bstr;
	}
	/// <summary>
	/// Same flow as AssignBstrFromAnsi, with the narrow text taken from src; GetCString runs before
	/// the old string is freed.
	/// </summary>
	internal unsafe static void AssignBstrFromNarrow(BstrHandle* bs, CopyableBlock* src)
	{
		char* converted;
		sbyte* text = GetCString(src);
		SysFreeString((uint)(*(int*)bs));
		converted = A2WBSTR(text, -1);
		*(int*)bs = (int)converted;
		if (converted == null && text != null)
		{
			ThrowHResult(-2147024882);
		}
	}
	/// <summary>
	/// Same steps as AssignBstrFromWide, with the wide text taken from src.
	/// </summary>
	internal unsafe static void AssignBstrFromStringView(BstrHandle* bs, StringView* src)
	{
		char* text = GetWideCString(src);
		char* current = (char*)*(int*)bs;
		if (text != current)
		{
			SysFreeString((uint)current);
			if (text != null)
			{
				char* copy = SysAllocString(text);
				*(int*)bs = (int)copy;
				if (copy != null)
				{
					return;
				}
				ThrowHResult(-2147024882);
			}
			*(int*)bs = 0;
		}
	}
	/// <summary>
	/// Maps true to -1 (all bits set) and false to 0.
	/// </summary>
	internal static short BoolToVariantShort([MarshalAs(UnmanagedType.U1)] bool value)
	{
		return (short)(value ? -1 : 0);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool VariantShortToBool(short vtb)
	{
		return vtb != 0;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsGuidLessByComparer(CStlExtensions.LessGuid* comparer, _GUID* first_guid, _GUID* second_guid)
	{
		sbyte* left = (sbyte*)first_guid;
		sbyte* right = (sbyte*)second_guid;
		for (uint remaining = 16u; ; remaining--)
		{
			if (*left < *right)
			{
				return true;
			}
			// remaining counts down from 16. Reaching 1 after the last byte matched means the
			// GUIDs are equal, which returns false.
			if (*left > *right || remaining == 1u)
			{
				return false;
			}
			left++;
			right++;
		}
	}
	/// <summary>
	/// GUID storage is always 16 bytes.
	/// </summary>
	internal unsafe static uint GetGuidSize(CComGUID* guid)
	{
		return 16u;
	}
	internal unsafe static _GUID* GuidAsPointer(CComGUID* guid)
	{
		return (_GUID*)guid;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsGuidEqual(CComGUID* guid, CComGUID* Source)
	{
		sbyte* left = (sbyte*)guid;
		sbyte* right = (sbyte*)Source;
		for (uint remaining = 16u; ; remaining--)
		{
			if (*left != *right)
			{
				return false;
			}
			if (remaining == 1u)
			{
				return true;
			}
			left++;
			right++;
		}
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsGuidNotEqual(CComGUID* guid, CComGUID* Source)
	{
		sbyte* left = (sbyte*)guid;
		sbyte* right = (sbyte*)Source;
		for (uint remaining = 16u; ; remaining--)
		{
			if (*left != *right)
			{
				return true;
			}
			if (remaining == 1u)
			{
				return false;
			}
			left++;
			right++;
		}
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsGuidLessThan(CComGUID* guid, CComGUID* Source)
	{
		sbyte* left = (sbyte*)guid;
		sbyte* right = (sbyte*)Source;
		for (uint remaining = 16u; ; remaining--)
		{
			if (*left < *right)
			{
				return true;
			}
			if (*left > *right || remaining == 1u)
			{
				return false;
			}
			left++;
			right++;
		}
	}
	internal unsafe static void CreateGuid(CComGUID* guid)
	{
		CoCreateGuid((_GUID*)guid);
	}
	/// <summary>
	/// Frees and nulls the referenced BSTR; a null string leaves the slot untouched.
	/// </summary>
	internal unsafe static void FreeBstrPointer(char** bs)
	{
		uint bstr = (uint)(*(int*)bs);
		if (bstr != 0)
		{
			SysFreeString(bstr);
			*(int*)bs = 0;
		}
	}
	/// <summary>
	/// Replaces *bs_Dest with an independent copy of *bs_Source. The self-check keeps the source
	/// from being freed when both arguments point to the same slot. The copy uses the source's byte
	/// length, so text with embedded null characters is copied whole. A null source leaves the
	/// destination null.
	/// </summary>
	internal unsafe static void CopyBstr(char** bs_Dest, char** bs_Source)
	{
		if (bs_Dest != bs_Source)
		{
			uint destination = (uint)(*(int*)bs_Dest);
			if (destination != 0)
			{
				SysFreeString(destination);
				*(int*)bs_Dest = 0;
			}
			uint source = (uint)(*(int*)bs_Source);
			if (source != 0)
			{
				*(int*)bs_Dest = (int)SysAllocStringByteLen(*(int*)bs_Source, SysStringByteLen(source));
			}
			else
			{
				*(int*)bs_Dest = 0;
			}
		}
	}
	/// <summary>
	/// Releases an array of *i_Counter BSTRs held in 4-byte slots. Each non-null entry is freed and
	/// nulled, then the array itself is released with CoTaskMemFree. *i_Counter is reset to 0 even
	/// when the array pointer was already null, so the count and the array stay consistent.
	/// </summary>
	internal unsafe static void FreeBstrArray(int* i_Counter, char*** bss)
	{
		if (*(int*)bss != 0)
		{
			int index = 0;
			if (0 < *i_Counter)
			{
				do
				{
					char** entry = (char**)(index * 4 + *(int*)bss);
					uint bstr = (uint)(*(int*)entry);
					if (bstr != 0)
					{
						SysFreeString(bstr);
						*(int*)entry = 0;
					}
					index++;
				}
				while (index < *i_Counter);
			}
			CoTaskMemFree((void*)*(int*)bss);
			*(int*)bss = 0;
		}
		*i_Counter = 0;
	}
	/// <summary>
	/// Sends the wide text to the debugger output.
	/// </summary>
	internal unsafe static void DebugOutputStringView(StringView* message)
	{
		OutputDebugStringW(GetWideCString(message));
	}
	internal unsafe static void DebugOutputBstr(char** message)
	{
		OutputDebugStringW((char*)*(int*)message);
	}
	/// <summary>
	/// The list header holds its head node at offset 4 and its element count at offset 8. The head
	/// is allocated here and the count starts at 0.
	/// </summary>
	internal unsafe static ListBase* ConstructList(ListBase* list)
	{
		*(int*)((nint)list + 4) = (int)AllocateHeadNode(list);
		*(int*)((nint)list + 8) = 0;
		return list;
	}
	/// <summary>
	/// Erases the element nodes before deleting the head node, then nulls the head slot.
	/// </summary>
	internal unsafe static void DestroyList(ListBase* list)
	{
		EraseAllNodes(list);
		delete((void*)*(int*)((nint)list + 4));
		*(int*)((nint)list + 4) = 0;
	}
	/// <summary>
	/// The iterator holds the owning list at offset 0 and the current node at offset 4; it starts
	/// at the head node.
	/// </summary>
	internal unsafe static ListBase.ListIterator* CreateListIterator(ListBase* list, ListBase.ListIterator* iterator)
	{
		*(int*)((nint)iterator + 4) = *(int*)((nint)list + 4);
		*(int*)iterator = (int)list;
		return iterator;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CompareListIteratorsNotEqual(ListBase.ListIterator* iterator, ListBase.ListIterator* _Right)
	{
		uint owner = (uint)(*(int*)iterator);
		if (owner == 0 || (int)owner != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((nint)iterator + 4) != *(int*)((nint)_Right + 4);
	}
	/// <summary>
	/// Returns the address of the link stored at offset 0 of a node.
	/// </summary>
	internal unsafe static ListNodeBase._Node** NodePointerSlot(ListNodeBase._Node* _Pnode)
	{
		return (ListNodeBase._Node**)_Pnode;
	}
	/// <summary>
	/// The node's payload starts at offset 8, after two 4-byte links.
	/// </summary>
	internal unsafe static CopyableBlock* NodeValuePointer(ListNodeBase._Node* _Pnode)
	{
		return (CopyableBlock*)((nint)_Pnode + 8);
	}
	internal unsafe static ListBase.ListConstIterator* CreateListConstIterator(ListBase* list, ListBase.ListConstIterator* iterator)
	{
		*(int*)((nint)iterator + 4) = *(int*)((nint)list + 4);
		*(int*)iterator = (int)list;
		return iterator;
	}
	/// <summary>
	/// Same steps as DestroyList; afterwards the head slot is null.
	/// </summary>
	internal unsafe static void ClearListContents(ListBase* list)
	{
		EraseAllNodes(list);
		delete((void*)*(int*)((nint)list + 4));
		*(int*)((nint)list + 4) = 0;
	}
	/// <summary>
	/// The allocator argument is ignored and the same pointer is returned.
	/// </summary>
	internal unsafe static AllocatorRef* GetAllocatorRef(AllocatorRef* reference, FrameValue* _Al)
	{
		return reference;
	}
	internal unsafe static FrameValue* GetAllocator(FrameValue* allocator)
	{
		return allocator;
	}
	[SpecialName]
	internal unsafe static FrameValue* AssignAllocator(FrameValue* allocator, FrameValue* other)
	{
		return allocator;
	}
	/// <summary>
	/// Clears the owner and stores the node, then requires a non-null list before recording it as
	/// the owner.
	/// </summary>
	internal unsafe static ListBase.ListIterator* InitListIterator(ListBase.ListIterator* iterator, ListNodeBase._Node* _Pnode, ListBase* _Plist)
	{
		*(int*)iterator = 0;
		*(int*)((nint)iterator + 4) = (int)_Pnode;
		if (_Plist == null)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = (int)_Plist;
		return iterator;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CompareListIteratorsEqual(ListBase.ListIterator* iterator, ListBase.ListIterator* _Right)
	{
		uint owner = (uint)(*(int*)iterator);
		if (owner == 0 || (int)owner != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((nint)iterator + 4) == *(int*)((nint)_Right + 4);
	}
	internal unsafe static ListResetHolder* ResetListHead(ListResetHolder* holder)
	{
		*(int*)holder = 0;
		return holder;
	}
	internal unsafe static ListNodeBase._Node** NodeNextSlot(ListNodeBase._Node* _Pnode)
	{
		return (ListNodeBase._Node**)((nint)_Pnode + 4);
	}
	internal unsafe static AllocatorHolder* InitAllocatorHolder(AllocatorHolder* holder, FrameValue* _Al)
	{
		return holder;
	}
	/// <summary>
	/// Releases only the node's memory. The payload at offset 8 is not destroyed here;
	/// DestroyNodeValue does that.
	/// </summary>
	internal unsafe static void FreeNode(ListHead* head, ListNodeBase._Node* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}
	/// <summary>
	/// Copies the link value into *_Ptr when a destination is given; a null destination is skipped.
	/// </summary>
	internal unsafe static void AssignNodeLink(ListNodeLinkSlot* slot, ListNodeBase._Node** _Ptr, ListNodeBase._Node** _Val)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)_Val;
		}
	}
	internal unsafe static void NoOpNodeLink(ListNodeLinkSlot* slot, ListNodeBase._Node** _Ptr)
	{
	}
	/// <summary>
	/// Reads the node pointer stored at offset 4 of the iterator.
	/// </summary>
	internal unsafe static ListNodeBase._Node* GetIteratorNode(ListBase.ListIterator* iterator)
	{
		return (ListNodeBase._Node*)*(int*)((nint)iterator + 4);
	}
	internal unsafe static ListBase.ListConstIterator* InitListConstIterator(ListBase.ListConstIterator* iterator, ListNodeBase._Node* _Pnode, ListBase* _Plist)
	{
		*(int*)iterator = 0;
		*(int*)((nint)iterator + 4) = (int)_Pnode;
		if (_Plist == null)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = (int)_Plist;
		return iterator;
	}
	/// <summary>
	/// Returns a fixed maximum element count that does not depend on the list's contents.
	/// </summary>
	internal unsafe static uint GetListMaxSize(ListBase* list)
	{
		return 153391689u;
	}
	internal unsafe static ListNodeBase* InitListNodeBase(ListNodeBase* nodeBase, FrameValue* _Al)
	{
		return nodeBase;
	}
	/// <summary>
	/// Copy-constructs *_Val into the raw storage at _Ptr. constructed becomes true only after
	/// CopyConstructBlock returns, so if the copy throws, the finally block frees the storage. A
	/// null _Ptr skips the copy and counts as success.
	/// </summary>
	internal unsafe static void ConstructNodeValue(FrameValue* allocator, CopyableBlock* _Ptr, CopyableBlock* _Val)
	{
		CopyableBlock* target = _Ptr;
		void* memory = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				CopyConstructBlock(_Ptr, _Val);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, memory);
			}
		}
	}
	/// <summary>
	/// Destroys only the payload at offset 8; the node's memory stays allocated.
	/// </summary>
	internal unsafe static void DestroyNodeValue(ListHead* head, ListNodeBase._Node* _Ptr)
	{
		DestructBlock((CopyableBlock*)((nint)_Ptr + 8));
	}
	internal unsafe static uint GetNodeMaxSize(FrameValue* allocator)
	{
		return 153391689u;
	}
	/// <summary>
	/// The forward iterator tag selects the range-insert overload.
	/// </summary>
	internal unsafe static void InsertRange(ListBase* list, ListBase.ListConstIterator _Where, ListBase.ListIterator _First, ListBase.ListIterator _Last)
	{
		InsertRangeTagged(list, _Where, _First, _Last, default(forward_iterator_tag));
	}
	internal unsafe static ListNodeLinkSlot* InitNodeLinkSlot(ListNodeLinkSlot* slot, FrameValue* allocator)
	{
		return slot;
	}
	internal unsafe static void AssignNodeLinkPointer(ListNodeBase._Node** _Ptr, ListNodeBase._Node** _Val)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)_Val;
		}
	}
	internal unsafe static void NoOpNodeSlot(ListNodeBase._Node** _Ptr)
	{
	}
	internal unsafe static ListHead* InitListHead(ListHead* head, FrameValue* allocator)
	{
		return head;
	}
	/// <summary>
	/// Same construct-or-free sequence as ConstructNodeValue, without an allocator argument.
	/// </summary>
	internal unsafe static void ConstructValue(CopyableBlock* _Ptr, CopyableBlock* _Val)
	{
		CopyableBlock* target = _Ptr;
		void* memory = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				CopyConstructBlock(_Ptr, _Val);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, memory);
			}
		}
	}
	internal unsafe static void DestroyNodeValueAt(ListNodeBase._Node* _Ptr)
	{
		DestructBlock((CopyableBlock*)((nint)_Ptr + 8));
	}
	/// <summary>
	/// Always destroys the payload, but frees the node's memory only when bit 0 of flags is set.
	/// For example, flags 1 frees the node, while 0 or 2 leave it allocated. The node address is
	/// returned either way.
	/// </summary>
	internal unsafe static void* FreeNodeWithFlag(ListNodeBase._Node* node, uint flags)
	{
		DestructBlock((CopyableBlock*)((nint)node + 8));
		if ((flags & 1) != 0)
		{
			delete((void*)node);
		}
		return (void*)node;
	}
	internal unsafe static void DestroyNodeValueOnly(ListNodeBase._Node* node)
	{
		DestructBlock((CopyableBlock*)((nint)node + 8));
	}
	internal unsafe static bidirectional_iterator_tag* AsBidirectionalTag(bidirectional_iterator_tag* tag, ListBase.ListIterator* iterator)
	{
		return tag;
	}
	internal unsafe static void NoOpCriticalSection(CComCriticalSection* section)
	{
	}
	/// <summary>
	/// The byte at offset 24 marks an initialised section. It is cleared before
	/// DeleteCriticalSection runs, so a second call skips the delete.
	/// </summary>
	internal unsafe static void DeleteSafeCriticalSection(CComSafeDeleteCriticalSection* section)
	{
		if (*(byte*)((nint)section + 24) != 0)
		{
			*(sbyte*)((nint)section + 24) = 0;
			DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
		}
	}
	/// <summary>
	/// Uses the same guard-and-clear sequence as DeleteSafeCriticalSection.
	/// </summary>
	internal unsafe static void DeleteAutoCriticalSection(CComAutoDeleteCriticalSection* section)
	{
		byte* initialized = (byte*)((nint)section + 24);
		if (*initialized != 0)
		{
			*initialized = 0;
			DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
		}
	}
	internal unsafe static IUnknown* AsUnknown(IUnknown* unknown)
	{
		return unknown;
	}
	/// <summary>
	/// Zeroes the first 4-byte field of the object root and returns the same pointer.
	/// </summary>
	internal unsafe static CComObjectRootBase* ResetObjectRoot(CComObjectRootBase* root)
	{
		*(int*)root = 0;
		return root;
	}
	internal unsafe static void NoOpObjectRoot(CComObjectRootBase* root)
	{
	}
	/// <summary>
	/// The numeric and bool targets start at zero.
	/// </summary>
	internal unsafe static void InitVal(bool* Value)
	{
		*(sbyte*)Value = 0;
	}
	internal unsafe static void InitVal(short* Value)
	{
		*Value = 0;
	}
	internal unsafe static void InitVal(int* Value)
	{
		*Value = 0;
	}
	/// <summary>
	/// Doubles start as NaN rather than 0. NaN compares unequal to every value, itself included, so
	/// an unset value has to be tested with double.IsNaN.
	/// </summary>
	internal unsafe static void InitVal(double* Value)
	{
		*Value = double.NaN;
	}
	/// <summary>
	/// Strings and arrays start empty rather than null, so callers can read Length without a null
	/// check.
	/// </summary>
	internal static void InitVal(ref string Value)
	{
		Value = string.Empty;
	}
	internal static void InitVal(ref double[] AppAnswer)
	{
		AppAnswer = new double[0];
	}
	internal static void InitVal(ref bool[] AppAnswer)
	{
		AppAnswer = new bool[0];
	}
	/// <summary>
	/// Every overload returns false and leaves pOutputString unwritten.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ConvertEnumToChar(int ValToRead, sbyte* pOutputString)
	{
		return false;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ConvertEnumToChar(ref string ValToRead, sbyte* pOutputString)
	{
		return false;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ConvertEnumToChar([MarshalAs(UnmanagedType.U1)] bool ValToRead, sbyte* pOutputString)
	{
		return false;
	}
}

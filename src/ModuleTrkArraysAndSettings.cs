using System;
using Microsoft.Win32;

/// <summary>
/// Native helpers for track arrays, archives, registry settings and buffers.
/// </summary>
internal unsafe partial class Module
{
	#region Array helpers

	/// <summary>
	/// Gets the data pointer of an array.
	/// </summary>
	private static byte* ArrayData(void* array)
	{
		return (byte*)*(int*)((byte*)array + 4);
	}

	/// <summary>
	/// Gets the size field of an array.
	/// </summary>
	private static int* ArraySize(void* array)
	{
		return (int*)((byte*)array + 8);
	}

	/// <summary>
	/// Gets the address of an element, throwing on an invalid index.
	/// </summary>
	private static byte* ElementAddress(void* array, int nIndex, int elementSize)
	{
		if (nIndex >= 0 && nIndex < *ArraySize(array))
		{
			return ArrayData(array) + nIndex * elementSize;
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Tells whether the archive is storing.
	/// </summary>
	private static bool IsStoring(CArchive* ar)
	{
		return (~*(int*)((byte*)ar + 24) & 1) != 0;
	}

	/// <summary>
	/// Writes or reads raw elements in blocks that fit into an int byte count.
	/// </summary>
	private static void SerializeElementBlocks(CArchive* ar, byte* elements, int nCount, uint elementSize)
	{
		uint maxChunk = (uint)int.MaxValue / elementSize;
		uint remaining = (uint)nCount;
		bool storing = IsStoring(ar);
		while (remaining > 0u)
		{
			uint chunk = remaining < maxChunk ? remaining : maxChunk;
			uint bytes = chunk * elementSize;
			if (storing)
				WriteArchive(ar, elements, bytes);
			else
				ReadArchive(ar, elements, bytes);
			remaining = remaining - chunk;
			elements = elements + bytes;
		}
	}

	#endregion Array helpers

	#region Wall arrays

	/// <summary>
	/// Serializes a wall array.
	/// </summary>
	public static void SerializeWallArray(WallArray* array, CArchive* ar)
	{
		if (IsStoring(ar))
		{
			WriteArchiveCount(ar, (uint)*ArraySize(array));
		}
		else
		{
			SetWallArraySize(array, (int)ReadArchiveCount(ar), -1);
		}
		SerializeWallElements(ar, (_n1trk_wall*)ArrayData(array), *ArraySize(array));
	}

	/// <summary>
	/// Serializes wall elements.
	/// </summary>
	public static void SerializeWallElements(CArchive* ar, _n1trk_wall* pElements, int nCount)
	{
		SerializeElementBlocks(ar, (byte*)pElements, nCount, 20u);
	}

	/// <summary>
	/// Gets a wall array of the list by reference.
	/// </summary>
	public static WallArray* WallArrayElementAt(WallArrayList* list, int nIndex)
	{
		return (WallArray*)ElementAddress(list, nIndex, 20);
	}

	/// <summary>
	/// Gets a wall array of the list.
	/// </summary>
	public static WallArray* GetWallArrayAt(WallArrayList* list, int nIndex)
	{
		return (WallArray*)ElementAddress(list, nIndex, 20);
	}

	/// <summary>
	/// Serializes a list of wall arrays.
	/// </summary>
	public static void SerializeWallArrayList(WallArrayList* list, CArchive* ar)
	{
		if (IsStoring(ar))
		{
			WriteArchiveCount(ar, (uint)*ArraySize(list));
		}
		else
		{
			SetWallArrayListSize(list, (int)ReadArchiveCount(ar), -1);
		}
		SerializeWallArrayElements(ar, (WallArray*)ArrayData(list), *ArraySize(list));
	}

	/// <summary>
	/// Serializes wall array elements.
	/// </summary>
	public static void SerializeWallArrayElements(CArchive* ar, WallArray* pElements, int nCount)
	{
		SerializeElementBlocks(ar, (byte*)pElements, nCount, 20u);
	}

	#endregion Wall arrays

	#region Traction arrays

	/// <summary>
	/// Gets the traction count.
	/// </summary>
	public static int GetTractionCount(TractionArray* array)
	{
		return *ArraySize(array);
	}

	/// <summary>
	/// Gets the traction upper bound.
	/// </summary>
	public static int GetTractionUpperBound(TractionArray* array)
	{
		return *ArraySize(array) - 1;
	}

	/// <summary>
	/// Gets a traction element by reference.
	/// </summary>
	public static _n1trk_traction* TractionElementAt(TractionArray* array, int nIndex)
	{
		return (_n1trk_traction*)ElementAddress(array, nIndex, 12);
	}

	/// <summary>
	/// Gets a traction element.
	/// </summary>
	public static _n1trk_traction* GetTractionAt(TractionArray* array, int nIndex)
	{
		return (_n1trk_traction*)ElementAddress(array, nIndex, 12);
	}

	/// <summary>
	/// Removes traction elements.
	/// </summary>
	public static void RemoveTractionAt(TractionArray* array, int nIndex, int nCount)
	{
		int* size = ArraySize(array);
		int end = nCount + nIndex;
		if (nIndex < 0 || nCount < 0 || end > *size)
		{
			AfxThrowInvalidArgException();
			return;
		}
		int moveCount = *size - nIndex - nCount;
		if (moveCount != 0)
		{
			byte* data = ArrayData(array);
			memmove(data + nIndex * 12, data + end * 12, (uint)(moveCount * 12));
		}
		*size = *size - nCount;
	}

	/// <summary>
	/// Serializes a traction array.
	/// </summary>
	public static void SerializeTractionArray(TractionArray* array, CArchive* ar)
	{
		if (IsStoring(ar))
		{
			WriteArchiveCount(ar, (uint)*ArraySize(array));
		}
		else
		{
			SetTractionArraySize(array, (int)ReadArchiveCount(ar), -1);
		}
		SerializeTractionElements(ar, (_n1trk_traction*)ArrayData(array), *ArraySize(array));
	}

	/// <summary>
	/// Serializes traction elements.
	/// </summary>
	public static void SerializeTractionElements(CArchive* ar, _n1trk_traction* pElements, int nCount)
	{
		SerializeElementBlocks(ar, (byte*)pElements, nCount, 12u);
	}

	/// <summary>
	/// Gets the count of traction arrays in the list.
	/// </summary>
	public static int GetTractionArrayCount(TractionArrayList* list)
	{
		return *ArraySize(list);
	}

	/// <summary>
	/// Gets a traction array of the list by reference.
	/// </summary>
	public static TractionArray* TractionArrayElementAt(TractionArrayList* list, int nIndex)
	{
		return (TractionArray*)ElementAddress(list, nIndex, 20);
	}

	/// <summary>
	/// Gets a traction array of the list.
	/// </summary>
	public static TractionArray* GetTractionArrayAt(TractionArrayList* list, int nIndex)
	{
		return (TractionArray*)ElementAddress(list, nIndex, 20);
	}

	/// <summary>
	/// Serializes a list of traction arrays.
	/// </summary>
	public static void SerializeTractionArrayList(TractionArrayList* list, CArchive* ar)
	{
		if (IsStoring(ar))
		{
			WriteArchiveCount(ar, (uint)*ArraySize(list));
		}
		else
		{
			SetTractionArrayListSize(list, (int)ReadArchiveCount(ar), -1);
		}
		SerializeTractionArrayElements(ar, (TractionArray*)ArrayData(list), *ArraySize(list));
	}

	/// <summary>
	/// Serializes traction array elements.
	/// </summary>
	public static void SerializeTractionArrayElements(CArchive* ar, TractionArray* pElements, int nCount)
	{
		SerializeElementBlocks(ar, (byte*)pElements, nCount, 20u);
	}

	#endregion Traction arrays

	#region Bank arrays

	/// <summary>
	/// Gets the bank count.
	/// </summary>
	public static int GetBankCount(BankArray* array)
	{
		return *ArraySize(array);
	}

	/// <summary>
	/// Gets a bank element by reference.
	/// </summary>
	public static _n1trk_bank* BankElementAt(BankArray* array, int nIndex)
	{
		return (_n1trk_bank*)ElementAddress(array, nIndex, 32);
	}

	/// <summary>
	/// Gets a bank element.
	/// </summary>
	public static _n1trk_bank* GetBankAt(BankArray* array, int nIndex)
	{
		return (_n1trk_bank*)ElementAddress(array, nIndex, 32);
	}

	/// <summary>
	/// Serializes a bank array.
	/// </summary>
	public static void SerializeBankArray(BankArray* array, CArchive* ar)
	{
		if (IsStoring(ar))
		{
			WriteArchiveCount(ar, (uint)*ArraySize(array));
		}
		else
		{
			SetBankArraySize(array, (int)ReadArchiveCount(ar), -1);
		}
		SerializeBankElements(ar, (_n1trk_bank*)ArrayData(array), *ArraySize(array));
	}

	/// <summary>
	/// Serializes bank elements.
	/// </summary>
	public static void SerializeBankElements(CArchive* ar, _n1trk_bank* pElements, int nCount)
	{
		SerializeElementBlocks(ar, (byte*)pElements, nCount, 32u);
	}

	#endregion Bank arrays

	#region Track bit arrays

	/// <summary>
	/// Gets the track bit count.
	/// </summary>
	public static int GetTrackBitCount(TrackBitArray* array)
	{
		return *ArraySize(array);
	}

	/// <summary>
	/// Gets a track bit by reference.
	/// </summary>
	public static _n1trkbit* TrackBitElementAt(TrackBitArray* array, int nIndex)
	{
		return (_n1trkbit*)ElementAddress(array, nIndex, 112);
	}

	/// <summary>
	/// Gets a track bit.
	/// </summary>
	public static _n1trkbit* GetTrackBitAt(TrackBitArray* array, int nIndex)
	{
		return (_n1trkbit*)ElementAddress(array, nIndex, 112);
	}

	/// <summary>
	/// Serializes a track bit array.
	/// </summary>
	public static void SerializeTrackBitArray(TrackBitArray* array, CArchive* ar)
	{
		if (IsStoring(ar))
		{
			WriteArchiveCount(ar, (uint)*ArraySize(array));
		}
		else
		{
			SetTrackBitArraySize(array, (int)ReadArchiveCount(ar), -1);
		}
		SerializeTrackBitElements(ar, (_n1trkbit*)ArrayData(array), *ArraySize(array));
	}

	/// <summary>
	/// Serializes track bit elements.
	/// </summary>
	public static void SerializeTrackBitElements(CArchive* ar, _n1trkbit* pElements, int nCount)
	{
		SerializeElementBlocks(ar, (byte*)pElements, nCount, 112u);
	}

	#endregion Track bit arrays

	#region Other arrays

	/// <summary>
	/// Gets the element count.
	/// </summary>
	public static int GetInt32Count(Int32Array* array)
	{
		return *ArraySize(array);
	}

	/// <summary>
	/// Gets the upper bound.
	/// </summary>
	public static int GetInt32UpperBound(Int32Array* array)
	{
		return *ArraySize(array) - 1;
	}

	/// <summary>
	/// Gets the element count.
	/// </summary>
	public static int GetEeCount(ee* array)
	{
		return *ArraySize(array);
	}

	/// <summary>
	/// Gets the count of extended traction arrays in the list.
	/// </summary>
	public static int GetTraction4ArrayCount(Traction4ArrayList* list)
	{
		return *ArraySize(list);
	}

	/// <summary>
	/// Gets an extended traction array of the list by reference.
	/// </summary>
	public static Traction4Array* Traction4ArrayElementAt(Traction4ArrayList* list, int nIndex)
	{
		return (Traction4Array*)ElementAddress(list, nIndex, 20);
	}

	/// <summary>
	/// Gets an extended traction array of the list.
	/// </summary>
	public static Traction4Array* GetTraction4ArrayAt(Traction4ArrayList* list, int nIndex)
	{
		return (Traction4Array*)ElementAddress(list, nIndex, 20);
	}

	/// <summary>
	/// Serializes a list of extended traction arrays.
	/// </summary>
	public static void SerializeTraction4ArrayList(Traction4ArrayList* list, CArchive* ar)
	{
		if (IsStoring(ar))
		{
			WriteArchiveCount(ar, (uint)*ArraySize(list));
		}
		else
		{
			SetTraction4ArrayListSize(list, (int)ReadArchiveCount(ar), -1);
		}
		SerializeTraction4ArrayElements(ar, (Traction4Array*)ArrayData(list), *ArraySize(list));
	}

	/// <summary>
	/// Serializes extended traction array elements.
	/// </summary>
	public static void SerializeTraction4ArrayElements(CArchive* ar, Traction4Array* pElements, int nCount)
	{
		SerializeElementBlocks(ar, (byte*)pElements, nCount, 20u);
	}

	/// <summary>
	/// Gets the extended traction count.
	/// </summary>
	public static int GetTraction4Count(Traction4Array* array)
	{
		return *ArraySize(array);
	}

	/// <summary>
	/// Gets the extended traction upper bound.
	/// </summary>
	public static int GetTraction4UpperBound(Traction4Array* array)
	{
		return *ArraySize(array) - 1;
	}

	/// <summary>
	/// Serializes an extended traction array.
	/// </summary>
	public static void SerializeTraction4Array(Traction4Array* array, CArchive* ar)
	{
		if (IsStoring(ar))
		{
			WriteArchiveCount(ar, (uint)*ArraySize(array));
		}
		else
		{
			SetTraction4ArraySize(array, (int)ReadArchiveCount(ar), -1);
		}
		SerializeTraction4Elements(ar, (_n4trk_traction*)ArrayData(array), *ArraySize(array));
	}

	/// <summary>
	/// Serializes extended traction elements.
	/// </summary>
	public static void SerializeTraction4Elements(CArchive* ar, _n4trk_traction* pElements, int nCount)
	{
		SerializeElementBlocks(ar, (byte*)pElements, nCount, 32u);
	}

	/// <summary>
	/// Gets a section header by reference.
	/// </summary>
	public static _n3trk_sheader* SectionHeaderElementAt(SectionHeaderArray* array, int nIndex)
	{
		return (_n3trk_sheader*)ElementAddress(array, nIndex, 52);
	}

	/// <summary>
	/// Gets a section header.
	/// </summary>
	public static _n3trk_sheader* GetSectionHeaderAt(SectionHeaderArray* array, int nIndex)
	{
		return (_n3trk_sheader*)ElementAddress(array, nIndex, 52);
	}

	/// <summary>
	/// Serializes the section headers.
	/// </summary>
	public static void SerializeSectionHeaders(SectionHeaderArray* array, CArchive* ar)
	{
		if (IsStoring(ar))
		{
			WriteArchiveCount(ar, (uint)*ArraySize(array));
		}
		else
		{
			SetSectionHeaderArraySize(array, (int)ReadArchiveCount(ar), -1);
		}
		SerializeSectionHeaderElements(ar, (_n3trk_sheader*)ArrayData(array), *ArraySize(array));
	}

	/// <summary>
	/// Serializes section header elements.
	/// </summary>
	public static void SerializeSectionHeaderElements(CArchive* ar, _n3trk_sheader* pElements, int nCount)
	{
		SerializeElementBlocks(ar, (byte*)pElements, nCount, 52u);
	}

	/// <summary>
	/// Gets the traction texture count.
	/// </summary>
	public static int GetTractionTexCount(TractionTexArray* array)
	{
		return *ArraySize(array);
	}

	/// <summary>
	/// Gets the wall texture count.
	/// </summary>
	public static int GetWallTexCount(WallTexArray* array)
	{
		return *ArraySize(array);
	}

	#endregion Other arrays

	#region String and memory helpers

	/// <summary>
	/// Appends a character to a string.
	/// </summary>
	public static ATL.CStringT* AppendChar(ATL.CStringT* text, sbyte ch)
	{
		AppendStringChar((ATL.CSimpleStringT*)text, ch);
		return text;
	}

	/// <summary>
	/// Appends a character to a simple string.
	/// </summary>
	public static ATL.CSimpleStringT* AppendSimpleChar(ATL.CSimpleStringT* text, sbyte ch)
	{
		AppendStringChar(text, ch);
		return text;
	}

	/// <summary>
	/// Gets the absolute value.
	/// </summary>
	public static int abs(int value)
	{
		return Math.Abs(value);
	}

	/// <summary>
	/// Reverses a multibyte string in place.
	/// </summary>
	public static sbyte* ReverseString(sbyte* psz)
	{
		return (sbyte*)_mbsrev((byte*)psz);
	}

	/// <summary>
	/// Allocates memory.
	/// </summary>
	public static void* Allocate(uint nBytes)
	{
		return malloc(nBytes);
	}

	/// <summary>
	/// Frees memory.
	/// </summary>
	public static void Free(void* p)
	{
		free(p);
	}

	#endregion String and memory helpers

	#region Registry settings

	/// <summary>
	/// Reads a string setting from the registry.
	/// </summary>
	public static string ReadRegistrySetting(string Section, string Default)
	{
		using RegistryKey key = Registry.LocalMachine.OpenSubKey(new string(SettingsRegistryKey));
		if (key != null)
		{
			object value = key.GetValue(Section);
			if (value != null)
			{
				string text = value.ToString();
				if (text.Length > 0)
				{
					return text;
				}
			}
		}
		return Default;
	}

	/// <summary>
	/// Reads an integer setting from the registry.
	/// </summary>
	public static int ReadRegistrySetting(string Section, int Default)
	{
		using RegistryKey key = Registry.LocalMachine.OpenSubKey(new string(SettingsRegistryKey));
		if (key != null)
		{
			object value = key.GetValue(Section);
			if (value != null)
			{
				return Convert.ToInt32(value);
			}
		}
		return Default;
	}

	/// <summary>
	/// Writes a string setting to the registry.
	/// </summary>
	public static void WriteRegistrySetting(string Section, string Value)
	{
		using RegistryKey key = Registry.LocalMachine.CreateSubKey(new string(SettingsRegistryKey));
		key.SetValue(Section, Value);
	}

	/// <summary>
	/// Writes an integer setting to the registry.
	/// </summary>
	public static void WriteRegistrySetting(string Section, int Value)
	{
		using RegistryKey key = Registry.LocalMachine.CreateSubKey(new string(SettingsRegistryKey));
		key.SetValue(Section, Value);
	}

	#endregion Registry settings

	#region Windows helpers

	/// <summary>
	/// Throws the last Win32 error as an HRESULT.
	/// </summary>
	public static void ThrowLastWin32Error()
	{
		uint error = GetLastError();
		uint hr;
		if ((int)error <= 0)
			hr = error;
		else
			hr = error & 0xFFFFu | 0x80070000u;
		ThrowOleException((int)hr);
	}

	/// <summary>
	/// Sets a thunk to the Win9x or NT function.
	/// </summary>
	public static void InitThunk(void** ppThunk, void* pfnWin9x, void* pfnNT)
	{
		if ((Win9xCheckedFlags & 1u) == 0u)
		{
			Win9xCheckedFlags = Win9xCheckedFlags | 1u;
			IsWin9x = (GetVersion() >> 31 & 1u) != 0u;
		}
		InterlockedExchange((int*)ppThunk, IsWin9x ? pfnWin9x : pfnNT);
	}

	/// <summary>
	/// Assigns a file time span.
	/// </summary>
	public static ATL.CFileTimeSpan* AssignFileTimeSpan(ATL.CFileTimeSpan* target, ATL.CFileTimeSpan* span)
	{
		*(long*)target = *(long*)span;
		return target;
	}

	#endregion Windows helpers

	#region COM helpers

	/// <summary>
	/// Assigns a copy of a BSTR.
	/// </summary>
	public static ATL.CComBSTR* AssignComBstr(ATL.CComBSTR* target, ATL.CComBSTR* src)
	{
		int copy;
		uint source = (uint)*(int*)src;
		if (source == 0u)
			copy = 0;
		else
			copy = (int)SysAllocStringByteLen(*(int*)src, SysStringByteLen(source));
		*(int*)target = copy;
		if (*(int*)src != 0 && copy == 0)
		{
			ThrowOleException(E_OUTOFMEMORY);
		}
		return target;
	}

	/// <summary>
	/// Returns a copy of a BSTR.
	/// </summary>
	public static ushort* CopyComBstr(ATL.CComBSTR* bstr)
	{
		uint source = (uint)*(int*)bstr;
		if (source == 0u)
		{
			return null;
		}
		return (ushort*)SysAllocStringByteLen(*(int*)bstr, SysStringByteLen(source));
	}

	/// <summary>
	/// Tells whether a BSTR is empty.
	/// </summary>
	public static bool IsComBstrEmpty(ATL.CComBSTR* bstr)
	{
		return *(int*)bstr == 0;
	}

	/// <summary>
	/// Assigns a copy of a variant.
	/// </summary>
	public static ATL.CComVariant* AssignComVariant(ATL.CComVariant* target, ATL.CComVariant* varSrc)
	{
		*(short*)target = 0;
		int hr = VariantCopy((tagVARIANT*)target, (tagVARIANT*)varSrc);
		if (hr < 0)
		{
			*(short*)target = 10;
			*(int*)((byte*)target + 8) = hr;
		}
		return target;
	}

	/// <summary>
	/// Copies a variant.
	/// </summary>
	public static int CopyComVariant(ATL.CComVariant* target, tagVARIANT* pSrc)
	{
		return VariantCopy((tagVARIANT*)target, pSrc);
	}

	/// <summary>
	/// Copies a variant and stores an error on failure.
	/// </summary>
	public static void InternalCopyVariant(ATL.CComVariant* target, tagVARIANT* pSrc)
	{
		int hr = VariantCopy((tagVARIANT*)target, pSrc);
		if (hr < 0)
		{
			*(short*)target = 10;
			*(int*)((byte*)target + 8) = hr;
		}
	}

	#endregion COM helpers

	#region Buffers

	/// <summary>
	/// Initializes a safe allocation manager.
	/// </summary>
	public static ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* InitSafeAllocManager(ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* manager)
	{
		*(int*)manager = 0;
		return manager;
	}

	/// <summary>
	/// Allocates a node of the safe allocation manager.
	/// </summary>
	public static void* SafeAllocate(ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* manager, uint nRequestedSize)
	{
		ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager.CAtlSafeAllocBufferNode* node = (ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager.CAtlSafeAllocBufferNode*)malloc(nRequestedSize + 8u);
		if (node == null)
		{
			return null;
		}
		*(int*)node = *(int*)manager;
		*(int*)manager = (int)node;
		return (byte*)node + 8;
	}

	/// <summary>
	/// Gets the data of a safe allocation node.
	/// </summary>
	public static void* GetNodeData(ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager.CAtlSafeAllocBufferNode* node)
	{
		return (byte*)node + 8;
	}

	/// <summary>
	/// Initializes a temporary buffer.
	/// </summary>
	public static ATL.CTempBuffer* InitTempBuffer(ATL.CTempBuffer* buffer)
	{
		*(int*)buffer = 0;
		return buffer;
	}

	/// <summary>
	/// Releases a temporary buffer.
	/// </summary>
	public static void ReleaseTempBuffer(ATL.CTempBuffer* buffer)
	{
		if (*(int*)buffer != (int)((byte*)buffer + 4))
		{
			FreeHeapBuffer(buffer);
		}
	}

	/// <summary>
	/// Gets the data of a temporary buffer.
	/// </summary>
	public static sbyte* GetTempBuffer(ATL.CTempBuffer* buffer)
	{
		return (sbyte*)*(int*)buffer;
	}

	/// <summary>
	/// Allocates a temporary buffer for a number of elements.
	/// </summary>
	public static sbyte* AllocateTempBuffer(ATL.CTempBuffer* buffer, uint nElements)
	{
		if (nElements > 128u)
			AllocateHeapBuffer(buffer, nElements);
		else
			*(int*)buffer = (int)((byte*)buffer + 4);
		return (sbyte*)*(int*)buffer;
	}

	/// <summary>
	/// Allocates a temporary buffer for a number of bytes.
	/// </summary>
	public static sbyte* AllocateTempBufferBytes(ATL.CTempBuffer* buffer, uint nBytes)
	{
		if (nBytes > 128u)
			AllocateHeapBuffer(buffer, nBytes);
		else
			*(int*)buffer = (int)((byte*)buffer + 4);
		return (sbyte*)*(int*)buffer;
	}

	/// <summary>
	/// Frees the heap memory of a temporary buffer.
	/// </summary>
	public static void FreeHeapBuffer(ATL.CTempBuffer* buffer)
	{
		free((void*)*(int*)buffer);
	}

	/// <summary>
	/// Allocates heap memory for a temporary buffer.
	/// </summary>
	public static void AllocateHeapBuffer(ATL.CTempBuffer* buffer, uint nBytes)
	{
		sbyte* data = (sbyte*)malloc(nBytes);
		if (data == null)
		{
			ThrowOleException(E_OUTOFMEMORY);
		}
		*(int*)buffer = (int)data;
	}

	/// <summary>
	/// Releases a conversion buffer.
	/// </summary>
	public static void ReleaseConversion(ATL.CW2AEX* conversion)
	{
		uint data = (uint)*(int*)conversion;
		if ((int)data != (int)((byte*)conversion + 4))
		{
			free((void*)data);
		}
	}

	/// <summary>
	/// Gets the converted string.
	/// </summary>
	public static sbyte* GetConversion(ATL.CW2AEX* conversion)
	{
		return (sbyte*)*(int*)conversion;
	}

	/// <summary>
	/// Converts a wide string into the conversion buffer.
	/// </summary>
	public static void InitConversion(ATL.CW2AEX* conversion, ushort* psz, uint nCodePage)
	{
		if (psz == null)
		{
			*(int*)conversion = 0;
			return;
		}
		int lengthW = lstrlenW(psz) + 1;
		int lengthA = lengthW << 1;
		if (lengthA > 128)
		{
			int allocated = (int)malloc((uint)lengthA);
			*(int*)conversion = allocated;
			if (allocated == 0)
			{
				ThrowOleException(E_OUTOFMEMORY);
			}
		}
		if (WideCharToMultiByte(nCodePage, 0u, psz, lengthW, *(int*)conversion, lengthA, 0, 0) == 0)
		{
			ThrowLastWin32Error();
		}
	}

	#endregion Buffers

	#region Track textures

	/// <summary>
	/// Copies the traction textures of the database.
	/// </summary>
	public static void GetTractionTexs(CNTrkGplDb* db, CTrackTractionTexArray* TractionTexs)
	{
		CopyTractionTexArray((TractionTexArray*)TractionTexs, (TractionTexArray*)((byte*)db + 196));
	}

	/// <summary>
	/// Copies the wall textures of the database.
	/// </summary>
	public static void GetWallTexs(CNTrkGplDb* db, CTrackWallTexArray* WallTexs)
	{
		CopyWallTexArray((WallTexArray*)WallTexs, (WallTexArray*)((byte*)db + 176));
	}

	/// <summary>
	/// Sets the resistance and texture of the matching traction texture.
	/// </summary>
	public static void SetTractionTex(CNTrkGplDb* db, CTrackTractionTexArray* texs, int Grip, int SubGrip, int Flags, float LongRes, float LatRes, sbyte* TexName)
	{
		int count = *ArraySize(texs);
		for (int index = 0; index < count; index++)
		{
			byte* tex = ArrayData(texs) + index * 72;
			if (*(ushort*)tex == Grip && *(int*)(tex + 8) == SubGrip)
			{
				*(double*)(tex + 24) = LongRes;
				*(double*)(tex + 32) = LatRes;
				SetString((ATL.CSimpleStringT*)(tex + 44), TexName, TexName == null ? 0 : (int)strlen(TexName));
				return;
			}
		}
	}

	/// <summary>
	/// Sets the resistance and texture of the matching wall texture.
	/// </summary>
	public static void SetWallTex(CNTrkGplDb* db, CTrackWallTexArray* texs, int Grip, int SubGrip, int Flags, float LongRes, float LatRes, sbyte* TexName)
	{
		int count = *ArraySize(texs);
		for (int index = 0; index < count; index++)
		{
			byte* tex = ArrayData(texs) + index * 104;
			if (*(ushort*)tex == Grip && *(int*)(tex + 4) == SubGrip)
			{
				int length = TexName == null ? 0 : (int)strlen(TexName);
				if (Flags == 1)
				{
					*(double*)(tex + 56) = LongRes;
					SetString((ATL.CSimpleStringT*)(tex + 80), TexName, length);
					AssignSimpleString((ATL.CSimpleStringT*)(tex + 84), (ATL.CSimpleStringT*)(tex + 80));
				}
				else if (Flags > 3 && Flags <= 5)
				{
					SetString((ATL.CSimpleStringT*)(tex + 92), TexName, length);
				}
				else
				{
					SetString((ATL.CSimpleStringT*)(tex + 88), TexName, length);
				}
				return;
			}
		}
	}

	#endregion Track textures
}

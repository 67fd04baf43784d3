// Replaces ATL's CSimpleStringT / CStringT (char) and MFC's string manager and string resources: the
// characters live in the arena after a 16-byte CStringData header, a string is the 4-byte slot holding
// their address. Text crosses to .NET as Latin-1.
using ATL;

internal unsafe partial class Module
{
    private const int E_INVALIDARG = unchecked((int)0x80070057);

    /// <summary>The process string manager (one arena object, its address is the identity every header
    /// carries) and its nil string, the shared empty string that is never freed.</summary>
    private static class StringManager
    {
        public static readonly int Address;
        public static readonly int Nil;

        static StringManager()
        {
            Address = (int)malloc(4);
            CStringData* nil = (CStringData*)malloc(16 + 2);
            nil->pStringMgr = (IAtlStringMgr*)Address;
            nil->nRefs = 2;
            Nil = (int)nil;
        }
    }

    /// <summary>AfxGetStringManager: the process CString manager.</summary>
    public static IAtlStringMgr* AfxGetStringManager()
    {
        return (IAtlStringMgr*)StringManager.Address;
    }

    /// <summary>IAtlStringMgr::GetNilString: the shared empty string (its count stays pinned).</summary>
    private static CStringData* GetNilString()
    {
        return (CStringData*)StringManager.Nil;
    }

    /// <summary>IAtlStringMgr::Allocate: a header and room for nChars characters plus the NUL, one reference, length 0; null when out of memory.</summary>
    private static CStringData* AllocateStringData(IAtlStringMgr* manager, int nChars)
    {
        if (nChars < 0)
            return null;
        int aligned = (nChars + 8) & ~7;
        CStringData* data = (CStringData*)malloc((uint)(16 + aligned));
        if (data == null)
            return null;
        data->pStringMgr = manager;
        data->nRefs = 1;
        data->nAllocLength = aligned - 1;
        data->nDataLength = 0;
        return data;
    }

    /// <summary>IAtlStringMgr::Reallocate: the same string with room for nChars characters; null when out of memory.</summary>
    private static CStringData* ReallocateStringData(CStringData* data, int nChars)
    {
        int aligned = (nChars + 8) & ~7;
        CStringData* moved = (CStringData*)realloc(data, (uint)(16 + aligned));
        if (moved != null)
            moved->nAllocLength = aligned - 1;
        return moved;
    }

    /// <summary>CStringData::Release: drops one reference and frees the data with the last one.</summary>
    private static void ReleaseStringData(CStringData* data)
    {
        if ((int)data == StringManager.Nil)
            return;
        if (System.Threading.Interlocked.Decrement(ref data->nRefs) <= 0)
            free(data);
    }

    /// <summary>~CSimpleStringT: releases the string's data (the slot is left as it is).</summary>
    public static void ReleaseString(CSimpleStringT* str)
    {
        ReleaseStringData(GetStringData(str));
    }

    /// <summary>CSimpleStringT::Empty: the string becomes the nil string (a locked buffer is kept, length 0).</summary>
    private static void EmptyString(CSimpleStringT* str)
    {
        CStringData* data = GetStringData(str);
        if (data->nDataLength == 0)
            return;
        if (IsLocked(data))
        {
            SetStringLength(str, 0);
            return;
        }
        ReleaseStringData(data);
        Attach(str, GetNilString());
    }

    /// <summary>CSimpleStringT::SetLength / ReleaseBufferSetLength: sets the length and writes the NUL after it.</summary>
    private static void SetStringLength(CSimpleStringT* str, int nLength)
    {
        CStringData* data = GetStringData(str);
        if (nLength < 0 || nLength > data->nAllocLength)
            ThrowOleException(E_INVALIDARG);
        data->nDataLength = nLength;
        ((sbyte*)*(int*)str)[nLength] = 0;
    }

    /// <summary>CSimpleStringT(pch, nLength, pStringMgr): constructs the string from nLength characters at pch.</summary>
    public static void ConstructSimpleStringFromChars(CSimpleStringT* str, sbyte* pch, int nLength, IAtlStringMgr* pStringMgr)
    {
        if (pch == null && nLength != 0)
            ThrowOleException(E_INVALIDARG);
        CStringData* data = AllocateStringData(pStringMgr, nLength);
        if (data == null)
            ThrowMemoryException();
        Attach(str, data);
        SetStringLength(str, nLength);
        memmove((sbyte*)*(int*)str, pch, (uint)nLength);
    }

    /// <summary>Constructs the string from nLength characters at pszSrc with the process manager.</summary>
    public static void ConstructSimpleStringFromChars(CSimpleStringT* str, sbyte* pszSrc, int nLength)
    {
        ConstructSimpleStringFromChars(str, pszSrc, nLength, AfxGetStringManager());
    }

    /// <summary>CStringT(const char*): constructs the string from a NUL-terminated text (null = empty).</summary>
    public static CStringT* ConstructStringFromChars(CStringT* str, sbyte* psz)
    {
        return ConstructString(str, psz);
    }

    /// <summary>CSimpleStringT::SetString(psz, nLength): assigns nLength characters, which may lie in the string's own buffer.</summary>
    public static void SetString(CSimpleStringT* str, sbyte* pszSrc, int nLength)
    {
        if (nLength == 0)
        {
            EmptyString(str);
            return;
        }
        if (pszSrc == null)
            ThrowOleException(E_INVALIDARG);
        int oldLength = GetStringData(str)->nDataLength;
        long offset = pszSrc - (sbyte*)*(int*)str;
        sbyte* buffer = GetBuffer(str, nLength);
        if (offset >= 0 && offset <= oldLength)
            memmove(buffer, buffer + offset, (uint)nLength);
        else
            memmove(buffer, pszSrc, (uint)nLength);
        SetStringLength(str, nLength);
    }

    /// <summary>CSimpleStringT::operator=(const CSimpleStringT&amp;): shares the source's data, or copies the
    /// characters when the destination is locked.</summary>
    public static CSimpleStringT* AssignSimpleString(CSimpleStringT* dst, CSimpleStringT* src)
    {
        CStringData* srcData = GetStringData(src);
        CStringData* oldData = GetStringData(dst);
        if (srcData != oldData)
        {
            if (IsLocked(oldData) || srcData->pStringMgr != oldData->pStringMgr)
            {
                SetString(dst, (sbyte*)*(int*)src, srcData->nDataLength);
            }
            else
            {
                CStringData* newData = CloneStringData(srcData);
                ReleaseStringData(oldData);
                Attach(dst, newData);
            }
        }
        return dst;
    }

    /// <summary>CSimpleStringT::CloneData: the same data with one more reference, or a fresh copy when it is locked.</summary>
    public static CStringData* CloneStringData(CStringData* pData)
    {
        if (!IsLocked(pData))
        {
            if ((int)pData != StringManager.Nil)
                AddRef(pData);
            return pData;
        }
        CStringData* newData = AllocateStringData(pData->pStringMgr, pData->nDataLength);
        if (newData == null)
            ThrowMemoryException();
        newData->nDataLength = pData->nDataLength;
        memmove(GetCharData(newData), GetCharData(pData), (uint)(pData->nDataLength + 1));
        return newData;
    }

    /// <summary>CloneData for callers that hold the header's address as an int.</summary>
    public static CStringData* CloneStringData(int pData)
    {
        return CloneStringData((CStringData*)pData);
    }

    /// <summary>CSimpleStringT::Fork: gives the string its own data with room for nLength characters.</summary>
    public static void ForkString(CSimpleStringT* str, int nLength)
    {
        CStringData* oldData = GetStringData(str);
        int oldLength = oldData->nDataLength;
        CStringData* newData = AllocateStringData(oldData->pStringMgr, nLength);
        if (newData == null)
            ThrowMemoryException();
        int count = (oldLength < nLength ? oldLength : nLength) + 1;
        memmove(GetCharData(newData), GetCharData(oldData), (uint)count);
        newData->nDataLength = oldLength;
        ReleaseStringData(oldData);
        Attach(str, newData);
    }

    /// <summary>CSimpleStringT::Reallocate: grows the string's own data to room for nLength characters.</summary>
    public static void ReallocateString(CSimpleStringT* str, int nLength)
    {
        CStringData* oldData = GetStringData(str);
        if (oldData->nAllocLength >= nLength || nLength <= 0)
        {
            ThrowMemoryException();
            return;
        }
        CStringData* newData = ReallocateStringData(oldData, nLength);
        if (newData == null)
            ThrowMemoryException();
        Attach(str, newData);
    }

    /// <summary>CSimpleStringT::Truncate: shortens the string to nNewLength characters.</summary>
    public static void TruncateString(CSimpleStringT* str, int nNewLength)
    {
        if (nNewLength > GetStringData(str)->nDataLength)
            ThrowOleException(E_INVALIDARG);
        GetBuffer(str, nNewLength);
        SetStringLength(str, nNewLength);
    }

    /// <summary>CStringT::Left: constructs result from the first nCount characters of str.</summary>
    public static CStringT* Left(CStringT* str, CStringT* result, int nCount)
    {
        if (nCount < 0)
            nCount = 0;
        CStringData* data = GetStringData((CSimpleStringT*)str);
        if (nCount >= data->nDataLength)
            return CopyConstructString(result, str);
        ConstructSimpleStringFromChars((CSimpleStringT*)result, (sbyte*)*(int*)str, nCount, data->pStringMgr);
        return result;
    }

    /// <summary>CStringT::MakeLower on the string in place.</summary>
    public static void MakeLower(CStringT* str)
    {
        int length = GetStringData((CSimpleStringT*)str)->nDataLength;
        sbyte* buffer = GetBuffer((CSimpleStringT*)str, length);
        _mbslwr((byte*)buffer);
        SetStringLength((CSimpleStringT*)str, length);
    }

    /// <summary>CSimpleStringT::AppendChar.</summary>
    public static void AppendStringChar(CSimpleStringT* str, sbyte ch)
    {
        int length = GetStringData(str)->nDataLength;
        sbyte* buffer = GetBuffer(str, length + 1);
        buffer[length] = ch;
        SetStringLength(str, length + 1);
    }

    /// <summary>CStringT::LoadString(hInstance, nID): the string resource nID converted to ANSI; 0 when there is none.</summary>
    public static int LoadString(CStringT* str, HINSTANCE__* hInstance, uint nID)
    {
        ATLSTRINGRESOURCEIMAGE* image = FindStringResource(hInstance, nID);
        if (image == null)
            return 0;
        int length = *(ushort*)image;
        ushort* chars = (ushort*)((byte*)image + 2);
        int count = WideCharToMultiByte(3, 0, chars, length, 0, 0, 0, 0);
        sbyte* buffer = GetBuffer((CSimpleStringT*)str, count);
        WideCharToMultiByte(3, 0, chars, length, (int)buffer, count, 0, 0);
        SetStringLength((CSimpleStringT*)str, count);
        return 1;
    }

    /// <summary>AtlGetStringResourceImage: this port carries no resource data (FindResourceA finds none), so no image.</summary>
    public static ATLSTRINGRESOURCEIMAGE* AtlGetStringResourceImage(HINSTANCE__* hInstance, HRSRC__* hResource, uint id)
    {
        return null;
    }

    /// <summary>FindResourceA: this port carries no Win32 resources.</summary>
    public static HRSRC__* FindResourceA(HINSTANCE__* hModule, sbyte* lpName, sbyte* lpType)
    {
        return null;
    }

    /// <summary>AfxFindStringResourceHandle: the one module there is, the program (the usual image base as its handle).</summary>
    public static HINSTANCE__* AfxFindStringResourceHandle(uint nID)
    {
        return (HINSTANCE__*)0x00400000;
    }

    /// <summary>The text of a CString, its bytes read as Latin-1.</summary>
    public static string ToManaged(CStringT* str)
    {
        return Latin1((byte*)*(int*)str, GetStringData((CSimpleStringT*)str)->nDataLength);
    }

    /// <summary>The text of a NUL-terminated ANSI string (null gives null), its bytes read as Latin-1.</summary>
    public static string ToManaged(sbyte* psz)
    {
        if (psz == null)
            return null;
        return Latin1((byte*)psz, (int)strlen(psz));
    }

    /// <summary>count bytes as Latin-1 text (byte n is U+00nn).</summary>
    private static string Latin1(byte* bytes, int count)
    {
        char[] chars = new char[count];
        for (int i = 0; i < count; i++)
            chars[i] = (char)bytes[i];
        return new string(chars);
    }

    /// <summary>Assigns text to a constructed CString (null = empty); characters past U+00FF become '?'.</summary>
    public static void FromManaged(CStringT* str, string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            EmptyString((CSimpleStringT*)str);
            return;
        }
        sbyte* buffer = GetBuffer((CSimpleStringT*)str, text.Length);
        for (int i = 0; i < text.Length; i++)
            buffer[i] = (sbyte)(text[i] <= '\u00FF' ? text[i] : '?');
        SetStringLength((CSimpleStringT*)str, text.Length);
    }

    /// <summary>A NUL-terminated ANSI copy of text in the arena (null gives null); release it with free.</summary>
    public static sbyte* ToAnsi(string text)
    {
        if (text == null)
            return null;
        sbyte* copy = (sbyte*)@new((uint)text.Length + 1);
        for (int i = 0; i < text.Length; i++)
            copy[i] = (sbyte)(text[i] <= '\u00FF' ? text[i] : '?');
        copy[text.Length] = 0;
        return copy;
    }
}

// Replaces the Win32 and COM calls (GetLastError, GetVersion, Interlocked*, WideCharToMultiByte, lstrlenW,
// SysAllocStringByteLen, SysStringByteLen, VariantCopy), MFC's exception throwers and module state,
// and MSVC's RTTI (typeid, type_info::name) with a class-name registry.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

internal unsafe partial class Module
{
    /// <summary>Win9x thunk selection of InitThunk: true when running on Win9x (never here).</summary>
    public static bool IsWin9x;
    /// <summary>InitThunk's once-only guard: bit 0 set once IsWin9x is computed.</summary>
    public static uint Win9xCheckedFlags;

    /// <summary>The error code the last failing stubbed Win32 call left (per thread).</summary>
    [ThreadStatic] private static uint lastError;

    /// <summary>GetLastError.</summary>
    public static uint GetLastError()
    {
        return lastError;
    }

    /// <summary>GetVersion: Windows XP (5.1, build 2600); bit 31 clear = the NT family.</summary>
    public static uint GetVersion()
    {
        return 0x0A280105u;
    }

    /// <summary>InterlockedExchange: atomically stores value, returns the old one.</summary>
    public static int InterlockedExchange(int* target, int value)
    {
        return Interlocked.Exchange(ref *target, value);
    }

    /// <summary>InterlockedExchange of a pointer into a 4-byte slot.</summary>
    public static int InterlockedExchange(int* target, void* value)
    {
        return Interlocked.Exchange(ref *target, (int)value);
    }

    /// <summary>InterlockedIncrement: atomically adds 1, returns the new value.</summary>
    public static int InterlockedIncrement(int* addend)
    {
        return Interlocked.Increment(ref *addend);
    }

    /// <summary>lstrlenW: the UTF-16 characters before the NUL; 0 for null.</summary>
    public static int lstrlenW(ushort* s)
    {
        if (s == null)
            return 0;
        int n = 0;
        while (s[n] != 0)
            n++;
        return n;
    }

    /// <summary>
    /// WideCharToMultiByte for the single-byte ANSI page (Latin-1): cchWideChar -1 = up to and with the NUL;
    /// cbMultiByte 0 = the bytes needed; characters past U+00FF become the default char (or '?').
    /// Output and default-char pointers arrive as ints. 0 = error (buffer too small).
    /// </summary>
    public static int WideCharToMultiByte(uint CodePage, uint dwFlags, ushort* lpWideCharStr, int cchWideChar, int lpMultiByteStr, int cbMultiByte, int lpDefaultChar, int lpUsedDefaultChar)
    {
        if (cchWideChar == -1)
            cchWideChar = lstrlenW(lpWideCharStr) + 1;
        if (cbMultiByte == 0)
            return cchWideChar;
        if (cbMultiByte < cchWideChar)
        {
            lastError = 122;
            return 0;
        }
        byte defaultChar = lpDefaultChar != 0 ? *(byte*)lpDefaultChar : (byte)'?';
        bool usedDefault = false;
        byte* output = (byte*)lpMultiByteStr;
        for (int i = 0; i < cchWideChar; i++)
        {
            ushort c = lpWideCharStr[i];
            usedDefault |= c > 0xFF;
            output[i] = c > 0xFF ? defaultChar : (byte)c;
        }
        if (lpUsedDefaultChar != 0)
            *(int*)lpUsedDefaultChar = usedDefault ? 1 : 0;
        return cchWideChar;
    }

    /// <summary>SysAllocStringByteLen: a BSTR of len bytes in the arena (4-byte length before it, two NULs after),
    /// copied from psz unless it is 0; null when out of memory.</summary>
    public static ushort* SysAllocStringByteLen(int psz, uint len)
    {
        byte* block = (byte*)malloc(len + 6);
        if (block == null)
            return null;
        *(uint*)block = len;
        if (psz != 0)
            memmove(block + 4, (void*)psz, len);
        return (ushort*)(block + 4);
    }

    /// <summary>SysStringByteLen: the byte length kept before the BSTR; 0 for null.</summary>
    public static uint SysStringByteLen(uint bstr)
    {
        return bstr == 0 ? 0 : *(uint*)(bstr - 4);
    }

    /// <summary>
    /// VariantCopy: clears the destination, then copies the source, giving BSTRs their own copy.
    /// Interfaces, arrays and records have no COM behind them here: DISP_E_BADVARTYPE.
    /// </summary>
    public static int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc)
    {
        const ushort VT_BSTR = 8, VT_DISPATCH = 9, VT_UNKNOWN = 13, VT_RECORD = 36, VT_ARRAY = 0x2000, VT_BYREF = 0x4000;
        byte* dest = (byte*)pvargDest;
        byte* src = (byte*)pvargSrc;
        ushort vt = *(ushort*)src;
        ushort type = (ushort)(vt & 0x0FFF);
        if ((vt & VT_BYREF) == 0 && ((vt & VT_ARRAY) != 0 || type == VT_DISPATCH || type == VT_UNKNOWN || type == VT_RECORD))
            return unchecked((int)0x80020008);
        if (dest == src)
            return 0;
        if (*(ushort*)dest == VT_BSTR && *(int*)(dest + 8) != 0)
            free((byte*)*(int*)(dest + 8) - 4);
        memmove(dest, src, 16);
        if (vt == VT_BSTR && *(int*)(src + 8) != 0)
        {
            uint bstr = *(uint*)(src + 8);
            ushort* copy = SysAllocStringByteLen((int)bstr, SysStringByteLen(bstr));
            if (copy == null)
            {
                *(ushort*)dest = 0;
                return E_OUTOFMEMORY;
            }
            *(int*)(dest + 8) = (int)copy;
        }
        return 0;
    }

    /// <summary>AfxThrowInvalidArgException (CInvalidArgException).</summary>
    public static void AfxThrowInvalidArgException()
    {
        throw new ArgumentException("invalid argument (index or size out of range)");
    }

    /// <summary>AfxThrowMemoryException (CMemoryException).</summary>
    public static void AfxThrowMemoryException()
    {
        throw new OutOfMemoryException();
    }

    /// <summary>AfxThrowOleException (COleException) carrying the HRESULT sc.</summary>
    public static void AfxThrowOleException(int sc)
    {
        throw new COMException("OLE error 0x" + sc.ToString("X8"), sc);
    }

    /// <summary>The one AFX_MODULE_STATE, in the arena; no CWinApp object exists, so m_p_cur_win_app is null.</summary>
    private static class ModuleState
    {
        public static readonly int Address = (int)malloc(8);
    }

    /// <summary>AfxGetModuleState.</summary>
    public static AFX_MODULE_STATE* AfxGetModuleState()
    {
        return (AFX_MODULE_STATE*)ModuleState.Address;
    }

    /// <summary>The type records, by class name: each is the arena string "class NAME", its address the class id.</summary>
    private static readonly Dictionary<string, int> TypeRecords = new Dictionary<string, int>();
    private static readonly HashSet<int> TypeIds = new HashSet<int>();

    /// <summary>Gives obj the class className ("CN5ObjSg"): its vtable slot (+0) gets the class id that typeid reads.</summary>
    public static void SetTypeId(void* obj, string className)
    {
        int record;
        lock (TypeRecords)
        {
            if (!TypeRecords.TryGetValue(className, out record))
            {
                record = (int)ToAnsi("class " + className);
                TypeRecords.Add(className, record);
                TypeIds.Add(record);
            }
        }
        *(int*)obj = record;
    }

    /// <summary>typeid(*obj): the type record of obj's class as SetTypeId gave it.</summary>
    public static void* __RTtypeid(void* obj)
    {
        if (obj == null)
            throw new InvalidOperationException("typeid of a null pointer");
        int record = *(int*)obj;
        lock (TypeRecords)
        {
            if (!TypeIds.Contains(record))
                throw new InvalidOperationException("typeid: the object at 0x" + ((long)obj).ToString("x") + " has no class id (SetTypeId)");
        }
        return (void*)record;
    }

    /// <summary>type_info::name: the class name, e.g. "class CN5ObjSg" (a NUL-terminated arena string).</summary>
    public static sbyte* GetTypeInfoName(type_info* ti)
    {
        return (sbyte*)ti;
    }
}

// Stand-in for the MFC, ATL and Win32 types that Module uses: their 32-bit layouts,
// with only the members the code names. The functions over them are in the other stubs/ files.
using System.Runtime.InteropServices;

/// <summary>CObject: the vtable slot at +0 of every MFC object.</summary>
[StructLayout(LayoutKind.Explicit, Size = 4)] internal struct CObject { }

/// <summary>CArchive: the CFile it reads or writes at +0; mode flags at +24 (bit 0 set = loading).</summary>
[StructLayout(LayoutKind.Explicit, Size = 28)]
internal unsafe struct CArchive
{
    [FieldOffset(0)] private int _m_p_file;
    public CFile* m_p_file { get { return (CFile*)_m_p_file; } set { _m_p_file = (int)value; } }
    [FieldOffset(24)] public int m_n_mode;
}

/// <summary>CFile: vtable slot 0; at +4 the GCHandle (as an int) of the System.IO stream it holds.</summary>
[StructLayout(LayoutKind.Explicit, Size = 8)] internal struct CFile { [FieldOffset(4)] public int m_h_stream; }

/// <summary>AFX_MODULE_STATE: vtable slot 0; the application object at +4.</summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe struct AFX_MODULE_STATE
{
    [FieldOffset(4)] private int _m_p_cur_win_app;
    public CWinApp* m_p_cur_win_app { get { return (CWinApp*)_m_p_cur_win_app; } set { _m_p_cur_win_app = (int)value; } }
}

[StructLayout(LayoutKind.Explicit, Size = 24)] internal struct CFileStatus { }
[StructLayout(LayoutKind.Explicit, Size = 28)] internal struct CMapStringToString { }
[StructLayout(LayoutKind.Explicit, Size = 4)] internal struct CPlex { }
[StructLayout(LayoutKind.Explicit, Size = 4)] internal struct CSize { }
[StructLayout(LayoutKind.Explicit, Size = 4)] internal struct CWinApp { }

/// <summary>The 20-byte layout that every MFC array (CArray and the arrays of plain values) shares.</summary>
[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe struct CArrayLayout
{
    [FieldOffset(4)] private int _m_p_data;
    public byte* m_p_data { get { return (byte*)_m_p_data; } set { _m_p_data = (int)value; } }
    [FieldOffset(8)] public int m_n_size;
    [FieldOffset(12)] public int m_n_max_size;
    [FieldOffset(16)] public int m_n_grow_by;
}

/// <summary>The MFC arrays of plain values: vtable 0, data 4, size 8, max 12, grow-by 16.</summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CPtrArray { [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CDWordArray { [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CWordArray { [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CByteArray { [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CStringArray { [FieldOffset(8)] public int m_n_size; }

[StructLayout(LayoutKind.Explicit, Size = 4)] internal struct HINSTANCE__ { }
[StructLayout(LayoutKind.Explicit, Size = 4)] internal struct HRSRC__ { }
[StructLayout(LayoutKind.Explicit, Size = 16)] internal struct tagVARIANT { }
[StructLayout(LayoutKind.Explicit, Size = 4)] internal struct type_info { }

namespace ATL
{
    /// <summary>CStringT: one 4-byte slot holding the address of the characters.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 4)] internal struct CStringT { }
    /// <summary>CSimpleStringT, the base of CStringT.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 4)] internal struct CSimpleStringT { }
    /// <summary>The 16-byte header before a CString's characters: manager 0, length 4, allocated 8, references 12.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal unsafe struct CStringData
    {
        [FieldOffset(0)] private int _pStringMgr;
        public IAtlStringMgr* pStringMgr { get { return (IAtlStringMgr*)_pStringMgr; } set { _pStringMgr = (int)value; } }
        [FieldOffset(4)] public int nDataLength;
        [FieldOffset(8)] public int nAllocLength;
        [FieldOffset(12)] public int nRefs;
    }
    [StructLayout(LayoutKind.Explicit, Size = 8)] internal struct CTime { }
    [StructLayout(LayoutKind.Explicit, Size = 8)] internal struct CFileTimeSpan { }
    [StructLayout(LayoutKind.Explicit, Size = 4)] internal struct CComBSTR { }
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CComVariant { }
    [StructLayout(LayoutKind.Explicit, Size = 132)] internal struct CW2AEX { }
    [StructLayout(LayoutKind.Explicit, Size = 132)] internal struct CTempBuffer { }
    [StructLayout(LayoutKind.Explicit, Size = 4)] internal struct IAtlStringMgr { }
    [StructLayout(LayoutKind.Explicit, Size = 4)] internal struct ATLSTRINGRESOURCEIMAGE { }
    internal struct _ATL_SAFE_ALLOCA_IMPL
    {
        [StructLayout(LayoutKind.Explicit, Size = 4)]
        internal struct CAtlSafeAllocBufferManager { [StructLayout(LayoutKind.Explicit, Size = 8)] internal struct CAtlSafeAllocBufferNode { } }
    }
}

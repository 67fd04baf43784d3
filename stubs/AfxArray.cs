// Replaces MFC's CArray template (SetSize, SetAtGrow, Copy, SerializeElements of plain records), written once
// with the element size and the element constructor / destructor / copy as parameters, and the MFC arrays
// built on the same 20-byte layout: CPtrArray, CDWordArray, CWordArray, CByteArray, CStringArray.
internal unsafe delegate void ElementAction(byte* element);
internal unsafe delegate void ElementCopy(byte* dst, byte* src);

internal unsafe partial class Module
{
    /// <summary>
    /// CArray::SetSize. nNewSize &lt; 0 throws; nGrowBy &gt;= 0 becomes the grow-by; 0 destroys every element
    /// and frees the data. New elements are zeroed, then constructed; removed ones are destructed. When the
    /// data must grow it grows by the grow-by (0: size/8 clamped to 4..1024), the elements moved as bytes.
    /// </summary>
    public static void ArraySetSize(void* array, int nNewSize, int nGrowBy, int nElementSize, ElementAction construct = null, ElementAction destruct = null)
    {
        CArrayLayout* a = (CArrayLayout*)array;
        if (nNewSize < 0)
            AfxThrowInvalidArgException();
        if (nGrowBy >= 0)
            a->m_n_grow_by = nGrowBy;

        if (nNewSize == 0)
        {
            if (a->m_p_data != null)
            {
                ForEachElement(a->m_p_data, 0, a->m_n_size, nElementSize, destruct);
                free(a->m_p_data);
                a->m_p_data = null;
            }
            a->m_n_size = 0;
            a->m_n_max_size = 0;
            return;
        }

        if (a->m_p_data == null)
        {
            int allocSize = nNewSize > a->m_n_grow_by ? nNewSize : a->m_n_grow_by;
            a->m_p_data = AllocateElements(allocSize, nElementSize);
            ForEachElement(a->m_p_data, 0, nNewSize, nElementSize, construct);
            a->m_n_size = nNewSize;
            a->m_n_max_size = allocSize;
            return;
        }

        if (nNewSize <= a->m_n_max_size)
        {
            if (nNewSize > a->m_n_size)
            {
                ZeroFill(a->m_p_data + (long)a->m_n_size * nElementSize, (long)(nNewSize - a->m_n_size) * nElementSize);
                ForEachElement(a->m_p_data, a->m_n_size, nNewSize, nElementSize, construct);
            }
            else
            {
                ForEachElement(a->m_p_data, nNewSize, a->m_n_size, nElementSize, destruct);
            }
            a->m_n_size = nNewSize;
            return;
        }

        int growBy = a->m_n_grow_by;
        if (growBy == 0)
            growBy = a->m_n_size / 8 < 4 ? 4 : a->m_n_size / 8 > 1024 ? 1024 : a->m_n_size / 8;
        int newMax = nNewSize < a->m_n_max_size + growBy ? a->m_n_max_size + growBy : nNewSize;
        byte* newData = AllocateElements(newMax, nElementSize);
        memmove(newData, a->m_p_data, (uint)(a->m_n_size * nElementSize));
        ForEachElement(newData, a->m_n_size, nNewSize, nElementSize, construct);
        free(a->m_p_data);
        a->m_p_data = newData;
        a->m_n_size = nNewSize;
        a->m_n_max_size = newMax;
    }

    /// <summary>
    /// CArray::SetAtGrow: nIndex &lt; 0 throws; past the end the array grows to nIndex + 1; then the element
    /// is assigned with copy (null: a byte copy). newElement may point into the array itself.
    /// </summary>
    public static void ArraySetAtGrow(void* array, int nIndex, void* newElement, int nElementSize, ElementAction construct = null, ElementAction destruct = null, ElementCopy copy = null)
    {
        CArrayLayout* a = (CArrayLayout*)array;
        if (nIndex < 0)
            AfxThrowInvalidArgException();
        byte* source = (byte*)newElement;
        if (nIndex >= a->m_n_size)
        {
            long offset = source - a->m_p_data;
            bool inside = a->m_p_data != null && offset >= 0 && offset < (long)a->m_n_size * nElementSize;
            ArraySetSize(array, nIndex + 1, -1, nElementSize, construct, destruct);
            if (inside)
                source = a->m_p_data + offset;
        }
        byte* target = a->m_p_data + (long)nIndex * nElementSize;
        if (copy != null)
            copy(target, source);
        else
            memmove(target, source, (uint)nElementSize);
    }

    /// <summary>CArray::Copy: unless src is the array itself, resizes it to src's size and assigns every element with copy (null: bytes).</summary>
    public static void ArrayCopy(void* array, void* src, int nElementSize, ElementAction construct = null, ElementAction destruct = null, ElementCopy copy = null)
    {
        if (array == src)
            return;
        CArrayLayout* target = (CArrayLayout*)array;
        CArrayLayout* source = (CArrayLayout*)src;
        ArraySetSize(array, source->m_n_size, -1, nElementSize, construct, destruct);
        if (copy == null)
        {
            memmove(target->m_p_data, source->m_p_data, (uint)(source->m_n_size * nElementSize));
            return;
        }
        for (int i = 0; i < source->m_n_size; i++)
            copy(target->m_p_data + (long)i * nElementSize, source->m_p_data + (long)i * nElementSize);
    }

    /// <summary>Zeroed arena room for count elements; a size past 2 GB throws as MFC does.</summary>
    private static byte* AllocateElements(int count, int nElementSize)
    {
        long bytes = (long)count * nElementSize;
        if (bytes > int.MaxValue)
            AfxThrowInvalidArgException();
        return (byte*)@new((uint)bytes);
    }

    /// <summary>Runs action (when there is one) on the elements first .. end-1.</summary>
    private static void ForEachElement(byte* data, int first, int end, int nElementSize, ElementAction action)
    {
        if (action == null)
            return;
        for (int i = first; i < end; i++)
            action(data + (long)i * nElementSize);
    }

    /// <summary>The destructor of an array of plain values: frees the data.</summary>
    private static void FreeArrayData(void* array)
    {
        CArrayLayout* a = (CArrayLayout*)array;
        free(a->m_p_data);
        a->m_p_data = null;
        a->m_n_size = 0;
        a->m_n_max_size = 0;
    }

    /// <summary>~CDWordArray.</summary>
    public static void DestructDWordArray(CDWordArray* a)
    {
        FreeArrayData(a);
    }

    /// <summary>CDWordArray::SetAtGrow.</summary>
    public static void SetDWordAtGrow(CDWordArray* a, int nIndex, uint newElement)
    {
        ArraySetAtGrow(a, nIndex, &newElement, 4);
    }

    /// <summary>CDWordArray::Copy.</summary>
    public static void CopyDWordArray(CDWordArray* a, CDWordArray* src)
    {
        ArrayCopy(a, src, 4);
    }

    /// <summary>CWordArray::SetSize.</summary>
    public static void SetWordArraySize(CWordArray* a, int nNewSize, int nGrowBy)
    {
        ArraySetSize(a, nNewSize, nGrowBy, 2);
    }

    /// <summary>CWordArray::SetAtGrow.</summary>
    public static void SetWordAtGrow(CWordArray* a, int nIndex, ushort newElement)
    {
        ArraySetAtGrow(a, nIndex, &newElement, 2);
    }

    /// <summary>CByteArray::SetAtGrow.</summary>
    public static void SetByteAtGrow(CByteArray* a, int nIndex, byte newElement)
    {
        ArraySetAtGrow(a, nIndex, &newElement, 1);
    }

    /// <summary>~CPtrArray: frees the slots (not what they point to).</summary>
    public static void DestructPtrArray(CPtrArray* a)
    {
        FreeArrayData(a);
    }

    /// <summary>CPtrArray::SetSize; (a, 0, -1) is RemoveAll.</summary>
    public static void SetPtrArraySize(CPtrArray* a, int nNewSize, int nGrowBy)
    {
        ArraySetSize(a, nNewSize, nGrowBy, 4);
    }

    /// <summary>CPtrArray::SetAtGrow.</summary>
    public static void SetPtrAtGrow(CPtrArray* a, int nIndex, void* newElement)
    {
        int slot = (int)newElement;
        ArraySetAtGrow(a, nIndex, &slot, 4);
    }

    /// <summary>CPtrArray::Copy.</summary>
    public static void CopyPtrArray(CPtrArray* a, CPtrArray* src)
    {
        ArrayCopy(a, src, 4);
    }

    /// <summary>CPtrArray::Append: adds src's slots at the end (src may not be a itself); returns the old size.</summary>
    public static int AppendPtrArray(CPtrArray* a, CPtrArray* src)
    {
        if (a == src)
            AfxThrowInvalidArgException();
        CArrayLayout* target = (CArrayLayout*)a;
        CArrayLayout* source = (CArrayLayout*)src;
        int oldSize = target->m_n_size;
        ArraySetSize(a, oldSize + source->m_n_size, -1, 4);
        memmove(target->m_p_data + oldSize * 4, source->m_p_data, (uint)(source->m_n_size * 4));
        return oldSize;
    }

    /// <summary>CPtrArray::InsertAt: nCount copies of newElement at nIndex, later slots moved up.</summary>
    public static void InsertPtrAt(CPtrArray* a, int nIndex, void* newElement, int nCount)
    {
        CArrayLayout* array = (CArrayLayout*)a;
        if (nIndex < 0 || nCount <= 0)
            AfxThrowInvalidArgException();
        if (nIndex >= array->m_n_size)
        {
            ArraySetSize(a, nIndex + nCount, -1, 4);
        }
        else
        {
            int oldSize = array->m_n_size;
            ArraySetSize(a, oldSize + nCount, -1, 4);
            int* slots = (int*)array->m_p_data;
            memmove(slots + nIndex + nCount, slots + nIndex, (uint)((oldSize - nIndex) * 4));
        }
        for (int i = 0; i < nCount; i++)
            ((int*)array->m_p_data)[nIndex + i] = (int)newElement;
    }

    /// <summary>A CStringArray slot's constructor: the nil string.</summary>
    private static readonly ElementAction ConstructNilString = p => Attach((ATL.CSimpleStringT*)p, GetNilString());
    /// <summary>A CStringArray slot's destructor.</summary>
    private static readonly ElementAction DestructString = p => ReleaseString((ATL.CSimpleStringT*)p);

    /// <summary>CStringArray::SetSize.</summary>
    public static void SetStringArraySize(CStringArray* a, int nNewSize, int nGrowBy)
    {
        ArraySetSize(a, nNewSize, nGrowBy, 4, ConstructNilString, DestructString);
    }

    /// <summary>CStringArray::SetAtGrow of a NUL-terminated text (null = empty).</summary>
    public static void SetStringAtGrow(CStringArray* a, int nIndex, sbyte* newElement)
    {
        if (nIndex < 0)
            AfxThrowInvalidArgException();
        if (nIndex >= a->m_n_size)
            SetStringArraySize(a, nIndex + 1, -1);
        SetString((ATL.CSimpleStringT*)(((CArrayLayout*)a)->m_p_data + nIndex * 4), newElement, GetStringLength(newElement));
    }

    /// <summary>CStringArray::SetAtGrow of a CString.</summary>
    public static void SetStringAtGrow(CStringArray* a, int nIndex, ATL.CStringT* newElement)
    {
        ArraySetAtGrow(a, nIndex, newElement, 4, ConstructNilString, DestructString, (d, s) => AssignSimpleString((ATL.CSimpleStringT*)d, (ATL.CSimpleStringT*)s));
    }
}

// Replaces the operator[] (lookup-or-insert) of MFC's CMap instances and of CMapStringToString, over their
// own 28-byte layout: hash table +4, table size +8, count +12. An association is 16 arena bytes: key +0,
// value +4, next +8, hash +12.
internal unsafe partial class Module
{
    /// <summary>Tells whether the association at assoc holds the key being looked up.</summary>
    private delegate bool AssocMatch(byte* assoc);

    /// <summary>
    /// The value slot of the key in the map, created when absent: the table is made on first use (17
    /// buckets unless the map says otherwise), the new association gets its key from constructKey, a value
    /// of 0 (or the nil string when stringValue) and goes at the head of its bucket.
    /// </summary>
    private static byte* MapValueSlot(void* map, uint hash, AssocMatch matches, ElementAction constructKey, bool stringValue)
    {
        byte* m = (byte*)map;
        int* table = (int*)*(int*)(m + 4);
        int tableSize = *(int*)(m + 8);
        if (table == null)
        {
            if (tableSize <= 0)
                tableSize = 17;
            table = (int*)@new((uint)tableSize * 4);
            *(int*)(m + 4) = (int)table;
            *(int*)(m + 8) = tableSize;
        }
        uint bucket = hash % (uint)tableSize;
        for (byte* assoc = (byte*)table[bucket]; assoc != null; assoc = (byte*)*(int*)(assoc + 8))
        {
            if (matches(assoc))
                return assoc + 4;
        }
        byte* added = (byte*)@new(16);
        constructKey(added);
        if (stringValue)
            Attach((ATL.CSimpleStringT*)(added + 4), GetNilString());
        *(int*)(added + 8) = table[bucket];
        *(uint*)(added + 12) = hash;
        table[bucket] = (int)added;
        *(int*)(m + 12) += 1;
        return added + 4;
    }

    /// <summary>The value slot for an integer key (hash key >> 4, as MFC's HashKey).</summary>
    private static byte* MapValueSlot(void* map, uint key, bool stringValue)
    {
        return MapValueSlot(map, key >> 4, assoc => *(uint*)assoc == key, assoc => *(uint*)assoc = key, stringValue);
    }

    /// <summary>The value slot for a string key (a CString in the association; hash h * 33 + c, as MFC's HashKey).</summary>
    private static byte* MapValueSlot(void* map, sbyte* key, bool stringValue)
    {
        uint hash = 0;
        for (sbyte* p = key; *p != 0; p++)
            hash = (hash << 5) + hash + (uint)*p;
        return MapValueSlot(map, hash, assoc => _mbscmp(*(int*)assoc, (byte*)key) == 0, assoc => ConstructStringFromChars((ATL.CStringT*)assoc, key), stringValue);
    }

    /// <summary>CMap&lt;CString, LPCSTR, int, int&gt;::operator[] of CSigMap.</summary>
    public static int* StringToIntValueSlot(CSigMap* map, sbyte* key)
    {
        return (int*)MapValueSlot(map, key, false);
    }

    /// <summary>CMap&lt;CString, LPCSTR, int, int&gt;::operator[] of GlStringToIntMap.</summary>
    public static int* StringToIntValueSlot(GlStringToIntMap* map, sbyte* key)
    {
        return (int*)MapValueSlot(map, key, false);
    }

    /// <summary>CMap&lt;CString, LPCSTR, int, int&gt;::operator[] of TrkStringToIntMap.</summary>
    public static int* StringToIntValueSlot(TrkStringToIntMap* map, sbyte* key)
    {
        return (int*)MapValueSlot(map, key, false);
    }

    /// <summary>CMap&lt;CString, LPCSTR, uint, uint&gt;::operator[].</summary>
    public static uint* StringToUIntValueSlot(StringToUIntMap* map, sbyte* key)
    {
        return (uint*)MapValueSlot(map, key, false);
    }

    /// <summary>CMap&lt;short, short, int, int&gt;::operator[] (the key kept sign-extended in its 4-byte slot).</summary>
    public static int* ShortToIntValueSlot(ShortToIntMap* map, short key)
    {
        return (int*)MapValueSlot(map, (uint)key, false);
    }

    /// <summary>CMap&lt;uint, uint, uint, uint&gt;::operator[].</summary>
    public static uint* UIntToUIntValueSlot(UIntToUIntMap* map, uint key)
    {
        return (uint*)MapValueSlot(map, key, false);
    }

    /// <summary>CMap&lt;uint, uint, CString, LPCSTR&gt;::operator[]: the value is a CString (nil when new).</summary>
    public static ATL.CStringT* UIntToStringValueSlot(UIntToStringMap* map, uint key)
    {
        return (ATL.CStringT*)MapValueSlot(map, key, true);
    }

    /// <summary>CMapStringToString::operator[]: the value is a CString (nil when new).</summary>
    public static ATL.CStringT* StringToStringValueSlot(CMapStringToString* map, sbyte* key)
    {
        return (ATL.CStringT*)MapValueSlot(map, key, true);
    }
}

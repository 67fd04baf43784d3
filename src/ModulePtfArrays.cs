internal partial class Module {
    /// <summary>
    /// Returns the address of element nIndex inside the array's buffer, not a copy. The buffer
    /// address is the int at offset 4, the count is the int at offset 8, and elements sit 20 bytes
    /// apart, so index 3 lands at buffer + 60. An index below 0, or equal to or above the count,
    /// goes to AfxThrowInvalidArgException, which throws, so the null return is not reached that
    /// way.
    /// </summary>
    public static unsafe CDWordArray* ElementAt(DWordArrayArray* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (CDWordArray*)(nIndex * 20 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// One routine handles both directions, chosen by bit 0 of the archive's int at offset 24. When
    /// that bit is clear, the current count from offset 8 is handed to WriteArchiveCount. When it is set, a count
    /// comes from ReadArchiveCount and is passed to SetDWordArrayListSize together with -1. The buffer address and count are read
    /// only after this branch, so on loading the elements are read into the ones SetDWordArrayListSize leaves in
    /// the array.
    /// </summary>
    public static unsafe void Serialize(DWordArrayArray* array, CArchive* archive) {
        if ((~*(int*)((nint)archive + 24) & 1) != 0) {
            WriteArchiveCount(archive, (uint)(*(int*)((nint)array + 8)));
        } else {
            uint count = ReadArchiveCount(archive);
            SetDWordArrayListSize(array, (int)count, -1);
        }
        // Each element goes as its own count and values, by the CDWordArray overload below.
        SerializeElements(archive, (CDWordArray*)*(int*)((nint)array + 4), *(int*)((nint)array + 8));
    }
    /// <summary>
    /// The count is the int at offset 8, which is 0 for an empty array.
    /// </summary>
    public static unsafe int GetSize(DoubleXYZArray* array) {
        return *(int*)((nint)array + 8);
    }
    /// <summary>
    /// Elements are 24 bytes apart, so index 2 lands at buffer + 48. The bounds rule is the same as
    /// in the other ElementAt overloads.
    /// </summary>
    public static unsafe _dxyz* ElementAt(DoubleXYZArray* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (_dxyz*)(nIndex * 24 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// Same store-or-load split as the other Serialize overloads, with SetDoubleXyzArraySize sizing the array when
    /// loading.
    /// </summary>
    public static unsafe void Serialize(DoubleXYZArray* array, CArchive* archive) {
        if ((~*(int*)((nint)archive + 24) & 1) != 0) {
            WriteArchiveCount(archive, (uint)(*(int*)((nint)array + 8)));
        } else {
            uint count = ReadArchiveCount(archive);
            SetDoubleXyzArraySize(array, (int)count, -1);
        }
        SerializeElements(archive, (_dxyz*)*(int*)((nint)array + 4), *(int*)((nint)array + 8));
    }
    /// <summary>
    /// Streams nCount contiguous 48-byte elements through the archive as one byte run, with no
    /// per-element work. Each block goes to WriteArchive when storing and to ReadArchive when loading.
    /// </summary>
    public static unsafe void SerializeElements(CArchive* ar, _trck_contour* pElements, int nCount) {
        // Storing means bit 0 of the archive int at offset 24 is clear. The Serialize methods make
        // the same test in inverted form.
        bool storing = (*(int*)((nint)ar + 24) & 1) == 0;
        uint remaining = (uint)nCount;
        byte* cursor = (byte*)pElements;
        while (remaining > 0u) {
            // The cap 44739242 is the largest element count whose size, 44739242 × 48 = 2147483616
            // bytes, stays below 2^31, so every call gets a length that fits a signed 32-bit
            // value. For 100 elements the loop runs once with 4800 bytes, and a count of zero
            // skips the loop entirely.
            uint chunk = remaining < 44739242u ? remaining : 44739242u;
            uint bytes = chunk * 48u;
            if (storing) {
                WriteArchive(ar, cursor, bytes);
            } else {
                ReadArchive(ar, cursor, bytes);
            }
            remaining -= chunk;
            // The cursor moves past the bytes just handled, so the next chunk continues right
            // after them in the same buffer.
            cursor += bytes;
        }
    }
    /// <summary>
    /// Elements are 12 bytes apart, so index 5 lands at buffer + 60.
    /// </summary>
    public static unsafe _vars_track_bump_ref* ElementAt(BumpRefArray* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (_vars_track_bump_ref*)(nIndex * 12 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// Same chunked raw transfer for 12-byte elements. 178956970 × 12 = 2147483640 keeps each block
    /// below 2^31 bytes.
    /// </summary>
    public static unsafe void SerializeElements(CArchive* ar, _vars_track_bump_ref* pElements, int nCount) {
        bool storing = (*(int*)((nint)ar + 24) & 1) == 0;
        uint remaining = (uint)nCount;
        byte* cursor = (byte*)pElements;
        while (remaining > 0u) {
            uint chunk = remaining < 178956970u ? remaining : 178956970u;
            uint bytes = chunk * 12u;
            if (storing) {
                WriteArchive(ar, cursor, bytes);
            } else {
                ReadArchive(ar, cursor, bytes);
            }
            remaining -= chunk;
            cursor += bytes;
        }
    }
    /// <summary>
    /// Elements are 16 bytes apart, with the same bounds check and throw as the other ElementAt
    /// overloads.
    /// </summary>
    public static unsafe _vars_track_bump_scale* ElementAt(BumpScaleArray* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (_vars_track_bump_scale*)(nIndex * 16 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// Chunked transfer for 16-byte elements. 134217727 × 16 = 2147483632 bytes per block at most.
    /// </summary>
    public static unsafe void SerializeElements(CArchive* ar, _vars_track_bump_scale* pElements, int nCount) {
        bool storing = (*(int*)((nint)ar + 24) & 1) == 0;
        uint remaining = (uint)nCount;
        byte* cursor = (byte*)pElements;
        while (remaining > 0u) {
            uint chunk = remaining < 134217727u ? remaining : 134217727u;
            uint bytes = chunk * 16u;
            if (storing) {
                WriteArchive(ar, cursor, bytes);
            } else {
                ReadArchive(ar, cursor, bytes);
            }
            remaining -= chunk;
            cursor += bytes;
        }
    }
    /// <summary>
    /// Same 16-byte stride and cap as the overload above, applied to _bump_floats buffers such as
    /// the one ElementAt(BumpFloatsArray) indexes.
    /// </summary>
    public static unsafe void SerializeElements(CArchive* ar, _bump_floats* pElements, int nCount) {
        bool storing = (*(int*)((nint)ar + 24) & 1) == 0;
        uint remaining = (uint)nCount;
        byte* cursor = (byte*)pElements;
        while (remaining > 0u) {
            uint chunk = remaining < 134217727u ? remaining : 134217727u;
            uint bytes = chunk * 16u;
            if (storing) {
                WriteArchive(ar, cursor, bytes);
            } else {
                ReadArchive(ar, cursor, bytes);
            }
            remaining -= chunk;
            cursor += bytes;
        }
    }
    /// <summary>
    /// Elements are 36 bytes apart, so index 2 lands at buffer + 72.
    /// </summary>
    public static unsafe _vars_track_bump_defs* ElementAt(BumpDefArray* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (_vars_track_bump_defs*)(nIndex * 36 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// Chunked transfer for 36-byte elements. 59652323 × 36 = 2147483628 bytes per block at most.
    /// </summary>
    public static unsafe void SerializeElements(CArchive* ar, _vars_track_bump_defs* pElements, int nCount) {
        bool storing = (*(int*)((nint)ar + 24) & 1) == 0;
        uint remaining = (uint)nCount;
        byte* cursor = (byte*)pElements;
        while (remaining > 0u) {
            uint chunk = remaining < 59652323u ? remaining : 59652323u;
            uint bytes = chunk * 36u;
            if (storing) {
                WriteArchive(ar, cursor, bytes);
            } else {
                ReadArchive(ar, cursor, bytes);
            }
            remaining -= chunk;
            cursor += bytes;
        }
    }
    /// <summary>
    /// Elements are 16 bytes apart; out-of-range indices throw.
    /// </summary>
    public static unsafe _dtu* ElementAt(be* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (_dtu*)(nIndex * 16 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// Same 16-byte cap as the other 16-byte overloads.
    /// </summary>
    public static unsafe void SerializeElements(CArchive* ar, _dtu* pElements, int nCount) {
        bool storing = (*(int*)((nint)ar + 24) & 1) == 0;
        uint remaining = (uint)nCount;
        byte* cursor = (byte*)pElements;
        while (remaining > 0u) {
            uint chunk = remaining < 134217727u ? remaining : 134217727u;
            uint bytes = chunk * 16u;
            if (storing) {
                WriteArchive(ar, cursor, bytes);
            } else {
                ReadArchive(ar, cursor, bytes);
            }
            remaining -= chunk;
            cursor += bytes;
        }
    }
    /// <summary>
    /// 12-byte elements, matching the stride ElementAt(TractionTexCoordArray) uses for _traction_tex_coord.
    /// </summary>
    public static unsafe void SerializeElements(CArchive* ar, _traction_tex_coord* pElements, int nCount) {
        bool storing = (*(int*)((nint)ar + 24) & 1) == 0;
        uint remaining = (uint)nCount;
        byte* cursor = (byte*)pElements;
        while (remaining > 0u) {
            uint chunk = remaining < 178956970u ? remaining : 178956970u;
            uint bytes = chunk * 12u;
            if (storing) {
                WriteArchive(ar, cursor, bytes);
            } else {
                ReadArchive(ar, cursor, bytes);
            }
            remaining -= chunk;
            cursor += bytes;
        }
    }
    /// <summary>
    /// Elements are 8 bytes apart, so index 4 lands at buffer + 32.
    /// </summary>
    public static unsafe _ApTuPair* ElementAt(ApTuPairArray* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (_ApTuPair*)(nIndex * 8 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// 268435455 × 8 = 2147483640 bytes per block at most.
    /// </summary>
    public static unsafe void SerializeElements(CArchive* ar, _ApTuPair* pElements, int nCount) {
        bool storing = (*(int*)((nint)ar + 24) & 1) == 0;
        uint remaining = (uint)nCount;
        byte* cursor = (byte*)pElements;
        while (remaining > 0u) {
            uint chunk = remaining < 268435455u ? remaining : 268435455u;
            uint bytes = chunk * 8u;
            if (storing) {
                WriteArchive(ar, cursor, bytes);
            } else {
                ReadArchive(ar, cursor, bytes);
            }
            remaining -= chunk;
            cursor += bytes;
        }
    }
    /// <summary>
    /// Doubles are read in place at an 8-byte stride, so writing through the result changes the
    /// stored value.
    /// </summary>
    public static unsafe double* ElementAt(DoubleArray* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (double*)(nIndex * 8 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// The double overload that Serialize(BankSlopeArray) calls, using the same 8-byte cap as the _ApTuPair
    /// overload.
    /// </summary>
    public static unsafe void SerializeElements(CArchive* ar, double* pElements, int nCount) {
        bool storing = (*(int*)((nint)ar + 24) & 1) == 0;
        uint remaining = (uint)nCount;
        byte* cursor = (byte*)pElements;
        while (remaining > 0u) {
            uint chunk = remaining < 268435455u ? remaining : 268435455u;
            uint bytes = chunk * 8u;
            if (storing) {
                WriteArchive(ar, cursor, bytes);
            } else {
                ReadArchive(ar, cursor, bytes);
            }
            remaining -= chunk;
            cursor += bytes;
        }
    }
    /// <summary>
    /// Gives the same pointer as ElementAt for DWordArrayArray, with the same bounds check, so despite its name
    /// it does not return a copy.
    /// </summary>
    public static unsafe CDWordArray* GetAt(DWordArrayArray* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (CDWordArray*)(nIndex * 20 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// Each element is an array of DWORDs and goes as its count, then its values, which on loading
    /// go into its own buffer, sized for that count: SerializeIntArray, the 4-byte array's Serialize.
    /// </summary>
    public static unsafe void SerializeElements(CArchive* ar, CDWordArray* pElements, int nCount) {
        for (CDWordArray* element = pElements; element < pElements + nCount; element++) {
            SerializeIntArray((IntArray*)element, ar);
        }
    }
    /// <summary>
    /// Same address and check as ElementAt(DoubleXYZArray), 24 bytes per element.
    /// </summary>
    public static unsafe _dxyz* GetAt(DoubleXYZArray* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (_dxyz*)(nIndex * 24 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// The _dxyz overload that Serialize(DoubleXYZArray) relies on. 89478485 × 24 = 2147483640 bytes per block
    /// at most.
    /// </summary>
    public static unsafe void SerializeElements(CArchive* ar, _dxyz* pElements, int nCount) {
        bool storing = (*(int*)((nint)ar + 24) & 1) == 0;
        uint remaining = (uint)nCount;
        byte* cursor = (byte*)pElements;
        while (remaining > 0u) {
            uint chunk = remaining < 89478485u ? remaining : 89478485u;
            uint bytes = chunk * 24u;
            if (storing) {
                WriteArchive(ar, cursor, bytes);
            } else {
                ReadArchive(ar, cursor, bytes);
            }
            remaining -= chunk;
            cursor += bytes;
        }
    }
    /// <summary>
    /// Count minus one, so an empty array gives -1 and a loop running while i &lt;= GetUpperBound
    /// runs zero times.
    /// </summary>
    public static unsafe int GetUpperBound(CPtrArray* array) {
        return *(int*)((nint)array + 8) - 1;
    }
    /// <summary>
    /// Appends by giving SetByteAtGrow the current size as the target index, so the returned index is the
    /// size before the call; an empty array yields 0.
    /// </summary>
    public static unsafe int Add(CByteArray* array, byte newElement) {
        int index = *(int*)((nint)array + 8);
        SetByteAtGrow(array, index, newElement);
        return index;
    }
    /// <summary>
    /// Copies a 28-byte material record field by field. The slots at offsets 0, 4, 8, 20 and 24 go
    /// through AssignSimpleString, while the short at 12 and the int at 16 are plain copies. Bytes 14–15 are left
    /// as they were. Returns target.
    /// </summary>
    public static unsafe _vars_track_material* Assign(_vars_track_material* target, _vars_track_material* source) {
        AssignSimpleString((ATL.CSimpleStringT*)target, (ATL.CSimpleStringT*)source);
        AssignSimpleString((ATL.CSimpleStringT*)((nint)target + 4), (ATL.CSimpleStringT*)((nint)source + 4));
        AssignSimpleString((ATL.CSimpleStringT*)((nint)target + 8), (ATL.CSimpleStringT*)((nint)source + 8));
        *(short*)((nint)target + 12) = *(short*)((nint)source + 12);
        *(int*)((nint)target + 16) = *(int*)((nint)source + 16);
        AssignSimpleString((ATL.CSimpleStringT*)((nint)target + 20), (ATL.CSimpleStringT*)((nint)source + 20));
        AssignSimpleString((ATL.CSimpleStringT*)((nint)target + 24), (ATL.CSimpleStringT*)((nint)source + 24));
        return target;
    }
    /// <summary>
    /// Appends u, then v, to the face's texture-coordinate slots. The short at offset 24 counts the
    /// used slots, and float slot i lives at offset 28 + 4i, with eight slots in all.
    /// </summary>
    public static unsafe void AddTexCoord(CGlFace* face, float u, float v) {
        short nextCount;
        short count = *(short*)((nint)face + 24);
        // Each value checks the limit on its own. With 7 slots used, u goes into slot 7 and v is
        // dropped. With 8 used, both are dropped and no error is raised.
        if (count < 8) {
            *(float*)(count * 4 + (nint)face + 28) = u;
            *(short*)((nint)face + 24) = (short)(*(short*)((nint)face + 24) + 1);
        }
        // The count is read again after u may have taken a slot, so v lands directly after u.
        nextCount = *(short*)((nint)face + 24);
        if (nextCount < 8) {
            *(float*)(nextCount * 4 + (nint)face + 28) = v;
            *(short*)((nint)face + 24) = (short)(*(short*)((nint)face + 24) + 1);
        }
    }
    /// <summary>
    /// Wraps a track position into the range set by the double at offset 400 of ptf.
    /// </summary>
    public static unsafe double NormalizeLongitude(CN5Ptf* ptf, double lng) {
        // Zero there is taken to mean the range is not yet known, so LaySectionsEndToEnd runs before it is used.
        if (*(double*)((nint)ptf + 400) == 0d) {
            LaySectionsEndToEnd(ptf);
        }
        // Only one period is added, and C# % keeps the sign of the dividend. With a period of
        // 1000, -250 gives 750 and 2300 gives 300, but -1250 gives -250.
        if (lng < 0d) {
            lng = lng + *(double*)((nint)ptf + 400);
        }
        return lng % *(double*)((nint)ptf + 400);
    }
    /// <summary>
    /// Copies a 72-byte traction texture record, the stride ElementAt(TractionTexArray) uses. The slots at 44 and
    /// 48 go through AssignSimpleString, and the rest are copied directly by type. Bytes at 2–3, 18–23, 42–43 and
    /// 54–55 are left untouched.
    /// </summary>
    public static unsafe VARS_TRACK_TRACTION_TEX* Assign(VARS_TRACK_TRACTION_TEX* target, VARS_TRACK_TRACTION_TEX* source) {
        *(ushort*)target = *(ushort*)source;
        *(int*)((nint)target + 4) = *(int*)((nint)source + 4);
        *(int*)((nint)target + 8) = *(int*)((nint)source + 8);
        *(int*)((nint)target + 12) = *(int*)((nint)source + 12);
        *(ushort*)((nint)target + 16) = *(ushort*)((nint)source + 16);
        *(double*)((nint)target + 24) = *(double*)((nint)source + 24);
        *(double*)((nint)target + 32) = *(double*)((nint)source + 32);
        *(short*)((nint)target + 40) = *(short*)((nint)source + 40);
        // These two slots are not byte-copied like their neighbours; AssignSimpleString receives the target and
        // source addresses.
        AssignSimpleString((ATL.CSimpleStringT*)((nint)target + 44), (ATL.CSimpleStringT*)((nint)source + 44));
        AssignSimpleString((ATL.CSimpleStringT*)((nint)target + 48), (ATL.CSimpleStringT*)((nint)source + 48));
        *(short*)((nint)target + 52) = *(short*)((nint)source + 52);
        *(int*)((nint)target + 56) = *(int*)((nint)source + 56);
        *(float*)((nint)target + 60) = *(float*)((nint)source + 60);
        *(float*)((nint)target + 64) = *(float*)((nint)source + 64);
        return target;
    }
    /// <summary>
    /// Copies a wall texture record that occupies 104 bytes per element in WallTexArray. Typed fields up to
    /// offset 76 are copied directly, and the five slots from 80 to 96 go through AssignSimpleString. Gap bytes
    /// such as 2–3 and 50–55 stay as they were.
    /// </summary>
    public static unsafe VARS_TRACK_WALL_TEX* Assign(VARS_TRACK_WALL_TEX* target, VARS_TRACK_WALL_TEX* source) {
        *(ushort*)target = *(ushort*)source;
        *(int*)((nint)target + 4) = *(int*)((nint)source + 4);
        *(int*)((nint)target + 8) = *(int*)((nint)source + 8);
        *(ushort*)((nint)target + 12) = *(ushort*)((nint)source + 12);
        *(double*)((nint)target + 16) = *(double*)((nint)source + 16);
        *(double*)((nint)target + 24) = *(double*)((nint)source + 24);
        *(int*)((nint)target + 32) = *(int*)((nint)source + 32);
        *(float*)((nint)target + 36) = *(float*)((nint)source + 36);
        *(float*)((nint)target + 40) = *(float*)((nint)source + 40);
        *(int*)((nint)target + 44) = *(int*)((nint)source + 44);
        *(ushort*)((nint)target + 48) = *(ushort*)((nint)source + 48);
        *(double*)((nint)target + 56) = *(double*)((nint)source + 56);
        *(ushort*)((nint)target + 64) = *(ushort*)((nint)source + 64);
        *(int*)((nint)target + 68) = *(int*)((nint)source + 68);
        *(float*)((nint)target + 72) = *(float*)((nint)source + 72);
        *(float*)((nint)target + 76) = *(float*)((nint)source + 76);
        AssignSimpleString((ATL.CSimpleStringT*)((nint)target + 80), (ATL.CSimpleStringT*)((nint)source + 80));
        AssignSimpleString((ATL.CSimpleStringT*)((nint)target + 84), (ATL.CSimpleStringT*)((nint)source + 84));
        AssignSimpleString((ATL.CSimpleStringT*)((nint)target + 88), (ATL.CSimpleStringT*)((nint)source + 88));
        AssignSimpleString((ATL.CSimpleStringT*)((nint)target + 92), (ATL.CSimpleStringT*)((nint)source + 92));
        AssignSimpleString((ATL.CSimpleStringT*)((nint)target + 96), (ATL.CSimpleStringT*)((nint)source + 96));
        return target;
    }
    /// <summary>
    /// Places Insert where SetPlacement left ptf (track position at 464, lateral at 480, angle at 472) and
    /// appends it to inserts: x and y at 32 and 36 become the world position there (scaled by PtfToTsoScale when bMetres
    /// is set), the track's z is added to the elevation at 40, and the yaw at 44 becomes the track bearing
    /// there plus the angle, in degrees.
    /// </summary>
    public static unsafe void AddInsert(CN5Ptf* ptf, CGlInsert* Insert, CGlInsertArray* inserts, int bMetres) {
        double lng = *(double*)((nint)ptf + 464);
        double x, y, z;
        if (bMetres != 0) {
            GetScaledPosition(ptf, lng, *(double*)((nint)ptf + 480), &x, &y, &z);
        } else {
            PtfPointAt(ptf, lng, *(double*)((nint)ptf + 480), &x, &y, &z);
        }
        *(float*)((nint)Insert + 32) = (float)x;
        *(float*)((nint)Insert + 36) = (float)y;
        *(float*)((nint)Insert + 40) = (float)(*(float*)((nint)Insert + 40) + z);
        *(float*)((nint)Insert + 44) = (float)((TrackBearing(ptf, lng) + *(double*)((nint)ptf + 472)) * RadiansToDegrees);
        AddInsert((ModelInsertArray*)inserts, Insert);
    }
    /// <summary>
    /// Writes Length to offset 464, AngleRadians to 472 and lateral to 480 of ptf. The angle sits
    /// between the other two in memory, so the offsets do not follow the parameter order.
    /// </summary>
    public static unsafe void SetPlacement(CN5Ptf* ptf, double Length, double lateral, double AngleRadians) {
        *(double*)((nint)ptf + 464) = Length;
        *(double*)((nint)ptf + 480) = lateral;
        *(double*)((nint)ptf + 472) = AngleRadians;
    }
    /// <summary>
    /// PtfPointAt fills x, y and z for the given lng and lat, and each is then multiplied by the static
    /// PtfToTsoScale. All three pointers must be writable, because both steps write through them.
    /// </summary>
    public static unsafe void GetScaledPosition(CN5Ptf* ptf, double lng, double lat, double* x, double* y, double* z) {
        PtfPointAt(ptf, lng, lat, x, y, z);
        *x = *x * PtfToTsoScale;
        *y = *y * PtfToTsoScale;
        *z = *z * PtfToTsoScale;
    }
    /// <summary>
    /// Passes 0 and -1 to SetPtrArraySize for the pointer array at offset 140 of the object GetPtfObjectGroup returns for
    /// ptf. Only that array is handed over; the pointed-to objects are not released here.
    /// </summary>
    public static unsafe void ClearObjects(CN5Ptf* ptf) {
        SetPtrArraySize((CPtrArray*)((nint)GetPtfObjectGroup(ptf) + 140), 0, -1);
    }
    /// <summary>
    /// Treats array as a CPtrArray and forwards to InsertPtrAt, with newElement passed as an untyped pointer
    /// together with nIndex and nCount.
    /// </summary>
    public static unsafe void InsertAt(CN5ObjPtrArray* array, int nIndex, CN5Obj* newElement, int nCount) {
        InsertPtrAt((CPtrArray*)array, nIndex, (void*)newElement, nCount);
    }
    public static unsafe int GetSize(TractionTexArray* array) {
        return *(int*)((nint)array + 8);
    }
    /// <summary>
    /// Elements are 72 bytes apart, matching the record Assign copies for VARS_TRACK_TRACTION_TEX.
    /// </summary>
    public static unsafe VARS_TRACK_TRACTION_TEX* ElementAt(TractionTexArray* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (VARS_TRACK_TRACTION_TEX*)(nIndex * 72 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// SetTractionTexArraySize sizes the array when loading, and SerializeTractionTexElements moves the 72-byte records.
    /// </summary>
    public static unsafe void Serialize(TractionTexArray* array, CArchive* archive) {
        if ((~*(int*)((nint)archive + 24) & 1) != 0) {
            WriteArchiveCount(archive, (uint)(*(int*)((nint)array + 8)));
        } else {
            uint count = ReadArchiveCount(archive);
            SetTractionTexArraySize(array, (int)count, -1);
        }
        SerializeTractionTexElements(archive, (VARS_TRACK_TRACTION_TEX*)*(int*)((nint)array + 4), *(int*)((nint)array + 8));
    }
    public static unsafe int GetSize(WallTexArray* array) {
        return *(int*)((nint)array + 8);
    }
    /// <summary>
    /// Appends a copy of newElement. Its index is the current size; SetWallTexArraySize is asked for size + 1 with
    /// -1, then Assign fills the new last slot.
    /// </summary>
    public static unsafe int Add(WallTexArray* array, VARS_TRACK_WALL_TEX* newElement) {
        int index = *(int*)((nint)array + 8);
        if (index < 0) {
            AfxThrowInvalidArgException();
        }
        SetWallTexArraySize(array, index + 1, -1);
        // The buffer address is read after SetWallTexArraySize returns, so the copy goes into whatever buffer SetWallTexArraySize
        // leaves in the array.
        Assign((VARS_TRACK_WALL_TEX*)(index * 104 + *(int*)((nint)array + 4)), newElement);
        return index;
    }
    public static unsafe VARS_TRACK_WALL_TEX* ElementAt(WallTexArray* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (VARS_TRACK_WALL_TEX*)(nIndex * 104 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// SetWallTexArraySize sizes the array when loading, the same call Add uses to grow it, and SerializeWallTexElements moves the
    /// records.
    /// </summary>
    public static unsafe void Serialize(WallTexArray* array, CArchive* archive) {
        if ((~*(int*)((nint)archive + 24) & 1) != 0) {
            WriteArchiveCount(archive, (uint)(*(int*)((nint)array + 8)));
        } else {
            uint count = ReadArchiveCount(archive);
            SetWallTexArraySize(array, (int)count, -1);
        }
        SerializeWallTexElements(archive, (VARS_TRACK_WALL_TEX*)*(int*)((nint)array + 4), *(int*)((nint)array + 8));
    }
    public static unsafe int GetSize(TrackMaterialArray* array) {
        return *(int*)((nint)array + 8);
    }
    /// <summary>
    /// Elements are 28 bytes apart, the size Assign copies for _vars_track_material.
    /// </summary>
    public static unsafe _vars_track_material* ElementAt(TrackMaterialArray* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (_vars_track_material*)(nIndex * 28 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// Same steps as Add(WallTexArray), with SetTrackMaterialArraySize growing the array and a 28-byte stride.
    /// </summary>
    public static unsafe int Add(TrackMaterialArray* array, _vars_track_material* newElement) {
        int index = *(int*)((nint)array + 8);
        if (index < 0) {
            AfxThrowInvalidArgException();
        }
        SetTrackMaterialArraySize(array, index + 1, -1);
        Assign((_vars_track_material*)(index * 28 + *(int*)((nint)array + 4)), newElement);
        return index;
    }
    /// <summary>
    /// SetTrackMaterialArraySize sizes the array when loading, and SerializeTrackMaterialElements moves the material records.
    /// </summary>
    public static unsafe void Serialize(TrackMaterialArray* array, CArchive* archive) {
        if ((~*(int*)((nint)archive + 24) & 1) != 0) {
            WriteArchiveCount(archive, (uint)(*(int*)((nint)array + 8)));
        } else {
            uint count = ReadArchiveCount(archive);
            SetTrackMaterialArraySize(array, (int)count, -1);
        }
        SerializeTrackMaterialElements(archive, (_vars_track_material*)*(int*)((nint)array + 4), *(int*)((nint)array + 8));
    }
    public static unsafe int GetSize(BumpFloatsArray* array) {
        return *(int*)((nint)array + 8);
    }
    /// <summary>
    /// Elements are 16 bytes apart, the stride the _bump_floats SerializeElements uses.
    /// </summary>
    public static unsafe _bump_floats* ElementAt(BumpFloatsArray* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (_bump_floats*)(nIndex * 16 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    public static unsafe int GetSize(TractionTexCoordArray* array) {
        return *(int*)((nint)array + 8);
    }
    /// <summary>
    /// Elements are 12 bytes apart, the stride the _traction_tex_coord SerializeElements uses.
    /// </summary>
    public static unsafe _traction_tex_coord* ElementAt(TractionTexCoordArray* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (_traction_tex_coord*)(nIndex * 12 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// Gives -1 for an empty array.
    /// </summary>
    public static unsafe int GetUpperBound(WallArray* array) {
        return *(int*)((nint)array + 8) - 1;
    }
    /// <summary>
    /// Elements are 20 bytes apart.
    /// </summary>
    public static unsafe _n1trk_wall* ElementAt(WallArray* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (_n1trk_wall*)(nIndex * 20 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    public static unsafe void Serialize(VerticalObjArray* array, CArchive* archive) {
        if ((~*(int*)((nint)archive + 24) & 1) != 0) {
            WriteArchiveCount(archive, (uint)(*(int*)((nint)array + 8)));
        } else {
            uint count = ReadArchiveCount(archive);
            SetVerticalObjArraySize(array, (int)count, -1);
        }
        SerializeVerticalObjElements(archive, (VARS_TRACK_VERTICALOBJ*)*(int*)((nint)array + 4), *(int*)((nint)array + 8));
    }
    /// <summary>
    /// SetInfieldObjArraySize sizes the array when loading, and SerializeInfieldObjElements receives the buffer address and count.
    /// </summary>
    public static unsafe void Serialize(InfieldObjArray* array, CArchive* archive) {
        if ((~*(int*)((nint)archive + 24) & 1) != 0) {
            WriteArchiveCount(archive, (uint)(*(int*)((nint)array + 8)));
        } else {
            uint count = ReadArchiveCount(archive);
            SetInfieldObjArraySize(array, (int)count, -1);
        }
        SerializeInfieldObjElements(archive, (VARS_TRACK_INFIELDOBJ*)*(int*)((nint)array + 4), *(int*)((nint)array + 8));
    }
    /// <summary>
    /// SetOutfieldObjArraySize sizes the array when loading, and SerializeOutfieldObjElements receives the buffer address and count.
    /// </summary>
    public static unsafe void Serialize(OutfieldObjArray* array, CArchive* archive) {
        if ((~*(int*)((nint)archive + 24) & 1) != 0) {
            WriteArchiveCount(archive, (uint)(*(int*)((nint)array + 8)));
        } else {
            uint count = ReadArchiveCount(archive);
            SetOutfieldObjArraySize(array, (int)count, -1);
        }
        SerializeOutfieldObjElements(archive, (VARS_TRACK_OUTFIELDOBJ*)*(int*)((nint)array + 4), *(int*)((nint)array + 8));
    }
    public static unsafe int GetSize(PtfWallTexArray* array) {
        return *(int*)((nint)array + 8);
    }
    /// <summary>
    /// Hands a non-null buffer to DeleteArray and clears the pointer, then zeroes the ints at 12 and 8, so
    /// the count reads 0 afterwards. Nothing is done per element.
    /// </summary>
    public static unsafe void RemoveAll(PtfWallTexArray* array) {
        uint data = (uint)(*(int*)((nint)array + 4));
        if (data != 0u) {
            DeleteArray(data);
            *(int*)((nint)array + 4) = 0;
        }
        *(int*)((nint)array + 12) = 0;
        *(int*)((nint)array + 8) = 0;
    }
    /// <summary>
    /// The element arrives by value. SetPtfWallTexAtGrow receives the current size as the index, so the returned
    /// index is the size before the call.
    /// </summary>
    public static unsafe int Add(PtfWallTexArray* array, _ptf_wall_tex newElement) {
        int index = *(int*)((nint)array + 8);
        SetPtfWallTexAtGrow(array, index, newElement);
        return index;
    }
    /// <summary>
    /// Elements are 16 bytes apart.
    /// </summary>
    public static unsafe _ptf_wall_tex* ElementAt(PtfWallTexArray* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (_ptf_wall_tex*)(nIndex * 16 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    public static unsafe void Serialize(PtfWallTexArray* array, CArchive* archive) {
        if ((~*(int*)((nint)archive + 24) & 1) != 0) {
            WriteArchiveCount(archive, (uint)(*(int*)((nint)array + 8)));
        } else {
            uint count = ReadArchiveCount(archive);
            SetPtfWallTexArraySize(array, (int)count, -1);
        }
        // SetPtfWallTexArraySize sizes the array when loading, and SerializePtfWallTexElements moves the 16-byte elements.
        SerializePtfWallTexElements(archive, (_ptf_wall_tex*)*(int*)((nint)array + 4), *(int*)((nint)array + 8));
    }
    public static unsafe int GetSize(BankSlopeArray* array) {
        return *(int*)((nint)array + 8);
    }
    public static unsafe int GetUpperBound(BankSlopeArray* array) {
        return *(int*)((nint)array + 8) - 1;
    }
    /// <summary>
    /// Same release steps as RemoveAll(PtfWallTexArray): DeleteArray receives the buffer only when it is non-null.
    /// </summary>
    public static unsafe void RemoveAll(BankSlopeArray* array) {
        uint data = (uint)(*(int*)((nint)array + 4));
        if (data != 0u) {
            DeleteArray(data);
            *(int*)((nint)array + 4) = 0;
        }
        *(int*)((nint)array + 12) = 0;
        *(int*)((nint)array + 8) = 0;
    }
    public static unsafe double* ElementAt(BankSlopeArray* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (double*)(nIndex * 8 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// SetBankSlopeArraySize sizes the array when loading, and the doubles then go through the chunked double
    /// overload of this class.
    /// </summary>
    public static unsafe void Serialize(BankSlopeArray* array, CArchive* archive) {
        if ((~*(int*)((nint)archive + 24) & 1) != 0) {
            WriteArchiveCount(archive, (uint)(*(int*)((nint)array + 8)));
        } else {
            uint count = ReadArchiveCount(archive);
            SetBankSlopeArraySize(array, (int)count, -1);
        }
        SerializeElements(archive, (double*)*(int*)((nint)array + 4), *(int*)((nint)array + 8));
    }
    public static unsafe int GetSize(Traction4Array* array) {
        return *(int*)((nint)array + 8);
    }
    /// <summary>
    /// Elements are 32 bytes apart, the same stride RemoveAt uses.
    /// </summary>
    public static unsafe _n4trk_traction* ElementAt(Traction4Array* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (_n4trk_traction*)(nIndex * 32 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// Removes nCount elements starting at nIndex by sliding the tail down. A negative index or
    /// count, or a range that runs past the size, throws instead.
    /// </summary>
    public static unsafe void RemoveAt(Traction4Array* array, int nIndex, int nCount) {
        int size = *(int*)((nint)array + 8);
        if (nIndex < 0 || nCount < 0 || nCount + nIndex > size) {
            AfxThrowInvalidArgException();
            return;
        }
        // Example: size 10, nIndex 2, nCount 3 gives end 5 and moveCount 5, so 160 bytes move from
        // slot 5 to slot 2 and the size becomes 7.
        int end = nCount + nIndex;
        int moveCount = size - nIndex - nCount;
        // When the removed range reaches the end, nothing moves, but the count still drops. The
        // buffer keeps its capacity, and the freed tail slots keep their old bytes.
        if (moveCount != 0) {
            int data = *(int*)((nint)array + 4);
            // memmove is used because source and destination overlap whenever the tail is longer
            // than the removed range.
            memmove((void*)(nIndex * 32 + data), (void*)(end * 32 + data), (uint)(moveCount * 32));
        }
        *(int*)((nint)array + 8) = *(int*)((nint)array + 8) - nCount;
    }
    public static unsafe int GetSize(SectionInfoArray* array) {
        return *(int*)((nint)array + 8);
    }
    public static unsafe int GetUpperBound(SectionInfoArray* array) {
        return *(int*)((nint)array + 8) - 1;
    }
    /// <summary>
    /// Elements are 100 bytes apart, so index 2 lands at buffer + 200.
    /// </summary>
    public static unsafe F_SectionInfo* ElementAt(SectionInfoArray* array, int nIndex) {
        if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8)) {
            return (F_SectionInfo*)(nIndex * 100 + *(int*)((nint)array + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// SetSectionInfoArraySize sizes the array when loading, and SerializeSectionInfoElements moves the 100-byte section records.
    /// </summary>
    public static unsafe void Serialize(SectionInfoArray* array, CArchive* archive) {
        if ((~*(int*)((nint)archive + 24) & 1) != 0) {
            WriteArchiveCount(archive, (uint)(*(int*)((nint)array + 8)));
        } else {
            uint count = ReadArchiveCount(archive);
            SetSectionInfoArraySize(array, (int)count, -1);
        }
        SerializeSectionInfoElements(archive, (F_SectionInfo*)*(int*)((nint)array + 4), *(int*)((nint)array + 8));
    }
}

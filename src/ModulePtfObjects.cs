/*
 * Converts between flat binary data and in-memory structures: bounds-checked element access on
 * typed arrays, archive serialization of counts and element blocks, parsing of a PTF byte buffer
 * into a tree of CN5 objects, and section and transition geometry. Each array serializer checks
 * the archive mode bit: when storing it writes the count and then the elements, and when loading
 * it reads the count, resizes the array, then reads the elements into the resized buffer. Parsing
 * starts at offset 0 of the root's m_p_obj buffer. Each Parse and Read helper returns how many
 * bytes it consumed, so callers can step a pointer to the next record. Every object the parser
 * registers is linked to its owner and parent and appended to the root's m_TempObjects.
 */
using System;

internal unsafe partial class Module
{
    /// <summary>
    /// Returns a pointer into the array's storage, so callers can write through it. Any index
    /// outside 0 to m_n_size - 1, including any negative index, goes to
    /// AfxThrowInvalidArgException. Int32ElementAt below has the same body.
    /// </summary>
    public static int* GetInt32At (Int32Array* array, int n_index)
    {
		if (n_index >= 0 && n_index < array->m_n_size) 
		{
			return array->m_p_data + n_index;
		}
		else 
		{
			AfxThrowInvalidArgException();
			return null;	
		}

    }
    /// <summary>
    /// Bit 0 of m_n_mode set means the archive is loading, and clear means storing. The count is
    /// handled first in both directions, so data written by this method must be read back by this
    /// same method.
    /// </summary>
    public static void SerializeInt32Array (Int32Array* array, CArchive* p_ar)
    {
		if ((p_ar->m_n_mode & 1) == 0)
		{
			WriteArchiveCount(p_ar, (uint)array->m_n_size);
		}
		else
		{
			uint n_old_size = ReadArchiveCount(p_ar);
			SetInt32ArraySize(array, (int)n_old_size, -1);
		}
		SerializeInts(p_ar, array->m_p_data, array->m_n_size);

    }
    /// <summary>
    /// Copies the raw pointer values of the element slots, 4 bytes each, to or from the archive in
    /// chunks; it does not follow the pointers. A count of zero does nothing.
    /// </summary>
    public static void SerializePointArrayListElements(CArchive* p_ar, CGlPointArray** p_elements, int n_count)
    {
		if ((p_ar->m_n_mode & 1) == 0)
		{
			uint remaining = (uint)n_count;
			CGlPointArray** pChunk = p_elements;
            uint chunk;
            while (remaining > 0)
            {
                // The chunk limit keeps the byte count chunk << 2 within a signed 32-bit value:
                // 536870911 × 4 = 2147483644. A count of 600000000 therefore takes two passes,
                // 536870911 elements and then 63129089.
                if (536870911U < remaining)
                {
                    chunk = 536870911U;
                }
                else
                {
                    chunk = remaining;
                }
                WriteArchive(p_ar, pChunk, chunk << 2);
                remaining -= chunk;
                // Steps forward by the bytes just moved rather than by elements. The step works
                // through a uint, so the address arithmetic is 32-bit.
                pChunk = (CGlPointArray**)((uint)pChunk + (chunk << 2));
            }
        }
        else
        {
			uint remaining = (uint)n_count;
			CGlPointArray** pChunk = p_elements;
            uint chunk;
            while (remaining > 0)
            {
                if (536870911U < remaining)
                {
                    chunk = 536870911U;
                }
                else
                {
                    chunk = remaining;
                }
                ReadArchive(p_ar, pChunk, chunk << 2);
                remaining -= chunk;
                pChunk = (CGlPointArray**)((uint)pChunk + (chunk << 2));
            }
        }
    }
    /// <summary>
    /// Same chunked copy as above for 408-byte elements. The cap of 5263440 elements gives 5263440
    /// × 408 = 2147483520 bytes, still below 2^31.
    /// </summary>
    public static void SerializeMtsObjElements(CArchive* p_ar, CMtsObj* p_elements, int n_count)
    {
		if ((p_ar->m_n_mode & 1) == 0)
		{
			uint remaining = (uint)n_count;
			CMtsObj* pChunk = p_elements;
            uint chunk;
            while (remaining > 0)
            {
                if (5263440U < remaining)
                {
                    chunk = 5263440U;
                }
                else
                {
                    chunk = remaining;
                }
                WriteArchive(p_ar, pChunk, chunk * 408U);
                remaining -= chunk;
                pChunk = (CMtsObj*)((uint)pChunk + chunk * 408U);
            }
        }
        else
        {
			uint remaining = (uint)n_count;
			CMtsObj* pChunk = p_elements;
            uint chunk;
            while (remaining > 0)
            {
                if (5263440U < remaining)
                {
                    chunk = 5263440U;
                }
                else
                {
                    chunk = remaining;
                }
                ReadArchive(p_ar, pChunk, chunk * 408U);
                remaining -= chunk;
                pChunk = (CMtsObj*)((uint)pChunk + chunk * 408U);
            }
        }
    }
    /// <summary>
    /// Same chunked copy for 64-byte elements (chunk &lt;&lt; 6). The cap of 33554431 gives
    /// 33554431 × 64 = 2147483584 bytes per call.
    /// </summary>
    public static void SerializeMtsTransformElements(CArchive* p_ar, _mts_asm* p_elements, int n_count)
    {
		if ((p_ar->m_n_mode & 1) == 0)
		{
			uint remaining = (uint)n_count;
			_mts_asm* pChunk = p_elements;
            uint chunk;
            while (remaining > 0)
            {
                if (33554431U < remaining)
                {
                    chunk = 33554431U;
                }
                else
                {
                    chunk = remaining;
                }
                WriteArchive(p_ar, pChunk, chunk << 6);
                remaining -= chunk;
                pChunk = (_mts_asm*)((uint)pChunk + (chunk << 6));
            }
        }
        else
        {
			uint remaining = (uint)n_count;
			_mts_asm* pChunk = p_elements;
            uint chunk;
            while (remaining > 0)
            {
                if (33554431U < remaining)
                {
                    chunk = 33554431U;
                }
                else
                {
                    chunk = remaining;
                }
                ReadArchive(p_ar, pChunk, chunk << 6);
                remaining -= chunk;
                pChunk = (_mts_asm*)((uint)pChunk + (chunk << 6));
            }
        }
    }
    public static int* Int32ElementAt (Int32Array* array, int n_index)
    {
		if (n_index >= 0 && n_index < array->m_n_size) 
		{
			return array->m_p_data + n_index;
		}
		else 
		{
			AfxThrowInvalidArgException();
			return null;	
		}

    }
    /// <summary>
    /// Reads the array layout directly: the int at index 2 of the header is the element count, and
    /// the int at index 1 is the data address. Each element is 4 bytes, the size of the string's
    /// single pointer. StringElementAt repeats this lookup.
    /// </summary>
    public static ATL.CStringT* GetStringAt (CStringArray* array, int n_index)
    {
		if (n_index >= 0 && n_index < *((int *)array+2)) 
		{
			return (ATL.CStringT*)(*((int *)array+1) + n_index * 4);
		}
		else 
		{
			AfxThrowInvalidArgException();
			return null;	
		}

    }
    public static ATL.CStringT* StringElementAt (CStringArray* array, int n_index)
    {
		if (n_index >= 0 && n_index < *((int *)array+2)) 
		{
			return (ATL.CStringT*)(*((int *)array+1) + n_index * 4);
		}
		else 
		{
			AfxThrowInvalidArgException();
			return null;	
		}

    }
    public static CWinApp* AfxGetApp()
    {
        return AfxGetModuleState()->m_p_cur_win_app;
    }
    public static void DestructPtfObjectArray(CN5ObjPtrArray* array)
    {
        DestructPtrArray((CPtrArray*)array);
    }
    /// <summary>
    /// Parsing starts at buffer offset 0 at level 0, with no parent and no collecting array, so the
    /// top object has a null parent.
    /// </summary>
    public static void ReadPtfObjectTree(CN5Root* root)
    {
        ReadPtfObject(root, 0, 0, null, null);
    }
    /// <summary>
    /// Record layout: a 4-byte count, then, only when the count is nonzero, 4 more bytes that are
    /// skipped, then the children back to back. Returns the total bytes consumed from start. For
    /// example, a count of 2 with children of 20 and 30 bytes gives 4 + 4 + 20 + 30 = 58, and an
    /// empty list gives 4.
    /// </summary>
    public static uint ReadPtfChildList(CN5Root* root, sbyte *ptr, int level, CN5Obj* pParent, CN5ObjPtrArray* pObjArray)
    {
        uint count;
        uint processed;
        sbyte *start = ptr;

        count = *((uint *)ptr);
        ptr += 4;
        if (count > 0)
        {
            ptr += 4;
            for (processed = 0; processed < count; processed += 1)
            {
                uint offset;
                uint read;

                // Children are located by offset from the root buffer base, not by pointer,
                // because ReadPtfObject takes an offset.
                offset = (uint)(ptr - root->m_p_obj);
                read = ReadPtfObject(root, offset, level, pParent, pObjArray);
                // A child that reports 0 bytes stops the loop, so later children are not read and
                // the byte count covers only what was parsed up to that point.
                if (read == 0)
                {
                    break;
                }
                ptr += read;
            }
        }
        return (uint)(ptr - start);
    }
    public static uint ReadPtfChild(CN5Root* root, sbyte *ptr, int level, CN5Obj* pParent, CN5ObjPtrArray* pObjArray)
    {
        uint offset;

        offset = (uint)(ptr - root->m_p_obj);
        return ReadPtfObject(root, offset, level, pParent, pObjArray);
    }
    /// <summary>
    /// Sets the owner and the parent link, and appends the object to the parent's m_Children and to
    /// pObjArray when each is non-null. It appends to root-&gt;m_TempObjects in every case, so the
    /// root lists every registered object even when both are null.
    /// </summary>
    public static void RegisterPtfObject(CN5Root* root, CN5Obj* obj, CN5Obj* pParent, CN5ObjPtrArray* pObjArray)
    {
        obj->m_p_owner = root;
        if (pParent != null)
        {
            SetPtrAtGrow((CPtrArray*)&pParent->m_Children, pParent->m_Children.m_n_size, obj);
        }
        if (pObjArray != null)
        {
            SetPtrAtGrow((CPtrArray*)pObjArray, pObjArray->m_n_size, obj);
        }
        obj->m_p_parent = pParent;
        SetPtrAtGrow((CPtrArray*)&root->m_TempObjects, root->m_TempObjects.m_n_size, obj);
    }
    /// <summary>
    /// Appends at the current end and returns the index used, which is the size before the append:
    /// an array holding 3 pointers returns 2 for the next one.
    /// </summary>
    public static int AddPtfObject(CN5ObjPtrArray* array, CN5Obj* newElement)
    {
        int nIndex;
        nIndex = array->m_n_size;
        SetPtrAtGrow((CPtrArray*)array, nIndex, newElement);
        return nIndex;
    }
    public static CN5Obj** PtfObjectElementAt(CN5ObjPtrArray* array, int nIndex)
    {
		if (nIndex >= 0 && nIndex < array->m_n_size) 
		{
			return array->m_p_data + nIndex;
		}
		else 
		{
			AfxThrowInvalidArgException();
			return null;	
		}

    }
    /// <summary>
    /// Copies new_value into the string slot that UIntToStringValueSlot returns for the key. The
    /// two overloads below store their value directly into the slot.
    /// </summary>
    public static void SetAt(UIntToStringMap* map, uint key, ATL.CStringT* new_value)
    {
        AssignSimpleString((ATL.CSimpleStringT*)UIntToStringValueSlot(map, key), (ATL.CSimpleStringT*)new_value);
    }
    public static void SetAt(UIntToUIntMap* map, uint key, uint new_value)
    {
        *UIntToUIntValueSlot(map, key) = new_value;
    }
    public static void SetAt(StringToUIntMap* map, sbyte *key, uint new_value)
    {
        *StringToUIntValueSlot(map, key) = new_value;
    }
    /// <summary>
    /// Same chunked raw copy as the pointer version, for 4-byte uint elements.
    /// </summary>
    public static void SerializeUIntElements(CArchive* p_ar, uint* p_elements, int n_count)
    {
		if ((p_ar->m_n_mode & 1) == 0)
		{
			uint remaining = (uint)n_count;
			uint* pChunk = p_elements;
            uint chunk;
            while (remaining > 0)
            {
                if (536870911U < remaining)
                {
                    chunk = 536870911U;
                }
                else
                {
                    chunk = remaining;
                }
                WriteArchive(p_ar, pChunk, chunk << 2);
                remaining -= chunk;
                pChunk = (uint*)((uint)pChunk + (chunk << 2));
            }
        }
        else
        {
			uint remaining = (uint)n_count;
			uint* pChunk = p_elements;
            uint chunk;
            while (remaining > 0)
            {
                if (536870911U < remaining)
                {
                    chunk = 536870911U;
                }
                else
                {
                    chunk = remaining;
                }
                ReadArchive(p_ar, pChunk, chunk << 2);
                remaining -= chunk;
                pChunk = (uint*)((uint)pChunk + (chunk << 2));
            }
        }
    }
    /// <summary>
    /// Drops the low four bits, so keys that differ only there share a hash: 53 and 58 both give 3.
    /// </summary>
    public static uint HashKey(uint key)
    {
        return key >> 4;
    }
    /// <summary>
    /// Equality test, not an ordering: it returns 1 when the values match and 0 otherwise.
    /// </summary>
    public static int CompareElements(uint* pElement1, uint* pElement2)
    {
        return *pElement1 == *pElement2 ? 1 : 0;
    }
    /// <summary>
    /// Sets only the key, so the associated value is left as it was.
    /// </summary>
    public static UIntToUIntMap.CAssoc* InitAssoc(UIntToUIntMap.CAssoc* assoc, uint key)
    {
        assoc->m_key = key;
        return assoc;
    }
    /// <summary>
    /// The key is built as a new string from the NUL-terminated chars, so the caller's buffer is
    /// not kept.
    /// </summary>
    public static StringToUIntMap.CAssoc* InitAssoc(StringToUIntMap.CAssoc* assoc, sbyte *key)
    {
        ConstructStringFromChars(&assoc->m_key, key);
        return assoc;
    }
    public static UIntToUIntMap.CPair* InitPair(UIntToUIntMap.CPair* pair, uint keyval)
    {
        pair->m_key = keyval;
        return pair;
    }
    public static StringToUIntMap.CPair* InitPair(StringToUIntMap.CPair* pair, sbyte *keyval)
    {
        ConstructStringFromChars(&pair->m_key, keyval);
        return pair;
    }
    public static int GetPtrCount(CPtrArray* array)
    {
        return array->m_n_size;
    }
    public static void dka(CN5ObjSh* obj)
    {
    }
    public static uint dkb(CN5ObjSh* obj)
    {
        return 4;
    }
    public static void dkc(CN5ObjEm* obj)
    {
    }
    public static uint dkd(CN5ObjEm* obj)
    {
        return 8;
    }
    /// <summary>
    /// The object's own m_n_obj_type is passed as the level, and the object itself as the parent,
    /// so children are read one level under their container. ReadObjectChild below does the same
    /// for a single child.
    /// </summary>
    public static uint ReadObjectChildList(CN5Obj* obj, sbyte *ptr, CN5ObjPtrArray* pObjArray)
    {
        return ReadPtfChildList(obj->m_p_owner, ptr, obj->m_n_obj_type, obj, pObjArray);
    }
    public static uint ReadObjectChild(CN5Obj* obj, sbyte *ptr, CN5ObjPtrArray* pObjArray)
    {
        return ReadPtfChild(obj->m_p_owner, ptr, obj->m_n_obj_type, obj, pObjArray);
    }
    public static void dkj(CN5Obj* obj, sbyte *the_name)
    {
    }
    /// <summary>
    /// Builds rv from the RTTI type name of obj's dynamic type and returns rv, so the caller
    /// supplies the storage.
    /// </summary>
    public static ATL.CStringT* GetObjectClassName(CN5Obj* obj, ATL.CStringT* rv)
    {
        ConstructStringFromChars(rv, GetTypeInfoName((type_info*)__RTtypeid(obj)));
        return rv;
    }
    /// <summary>
    /// Both this and ReserveObjectBytes below act on the owning root's buffer, so obj must already
    /// have m_p_owner set, for example by RegisterPtfObject.
    /// </summary>
    public static uint AppendObjectBytes(CN5Obj* obj, void *ptr, uint len)
    {
        return AppendPtfBytes(obj->m_p_owner, ptr, len);
    }
    public static uint ReserveObjectBytes(CN5Obj* obj, uint len)
    {
        return ReservePtfBytes(obj->m_p_owner, len);
    }
    /// <summary>
    /// Length-prefixed text: a 4-byte length, then len bytes. The string ends at the first NUL, so
    /// it can be shorter than len. Returns len + 4 whatever the text holds: len 6 with "abc"
    /// followed by a NUL gives "abc" and returns 10.
    /// </summary>
    public static uint ReadRecordString(CN5Obj* obj, sbyte *ptr, ATL.CStringT* str)
    {
        uint len;
        int text_length;

        len = *((uint *)ptr);
        ptr += 4;
        if (len > 0)
        {
            if (ptr == null)
            {
                text_length = 0;
            }
            else
            {
                text_length = (int)strlen(ptr);
            }
            SetString((ATL.CSimpleStringT*)str, ptr, text_length);
        }
        return len + 4;
    }
    public static void dkw(CN5ObjTk* obj)
    {
    }
    public static void dld(CN5ObjSg* obj)
    {
    }
    /// <summary>
    /// Stores the inputs, then derives the end point and end bearing. A radius is kept only for arc
    /// type 1 with a nonzero turn, and every other case is treated as a straight line.
    /// </summary>
    public static void SetSectionShape(CN5ObjSg* obj, int arc_type, double user_length, double angle_change)
    {
        obj->m_n_arc_type = arc_type;
        obj->m_d_user_length = user_length;
        obj->m_d_user_angle_change = angle_change;
        obj->m_d_radius = 0;
        if (arc_type == 1 && angle_change != 0)
        {
            double radius;
            double start_angle;

            // Arc length equals radius times angle, so a length of 10 with a turn of 0.5 gives a
            // radius of 20. A negative turn gives a negative radius, which puts the centre on the
            // other side of the path.
            radius = user_length / angle_change;
            obj->m_d_radius = radius;
            // start_angle is the angle from the arc centre to the start point, since the centre is
            // found by stepping back radius along it. The end point is that centre plus the radius
            // rotated by angle_change.
            start_angle = obj->m_d_start_bearing - 1.5707963250000001;
            obj->m_d_end_x = obj->m_d_start_pt_x - Math.Cos(start_angle) * radius + Math.Cos(start_angle + angle_change) * radius;
            obj->m_d_end_y = obj->m_d_start_pt_y - Math.Sin(start_angle) * radius + Math.Sin(start_angle + angle_change) * radius;
        }
        else
        {
            // Straight section: the end point is length units along the start bearing.
            obj->m_d_end_x = Math.Cos(obj->m_d_start_bearing) * user_length + obj->m_d_start_pt_x;
            obj->m_d_end_y = Math.Sin(obj->m_d_start_bearing) * user_length + obj->m_d_start_pt_y;
        }
        // Wrapped into 0 to SectionBearingTwoPi by repeated addition or subtraction. A value
        // exactly equal to SectionBearingTwoPi is left unchanged.
        obj->m_d_end_bearing = obj->m_d_start_bearing + angle_change;
        if (obj->m_d_end_bearing < 0)
        {
            do
            {
                obj->m_d_end_bearing = obj->m_d_end_bearing + SectionBearingTwoPi;
            }
            while (obj->m_d_end_bearing < 0);
        }
        if (obj->m_d_end_bearing > SectionBearingTwoPi)
        {
            do
            {
                obj->m_d_end_bearing = obj->m_d_end_bearing - SectionBearingTwoPi;
            } while (obj->m_d_end_bearing > SectionBearingTwoPi);
        }
    }
    public static void dll(CN5ObjXs* obj)
    {
    }
    public static void dlu(CN5ObjAp* obj)
    {
    }
    /// <summary>
    /// The record pointer is the int at index 1 of the object. After a 4-byte prefix comes a
    /// NUL-terminated tool name, and one extra byte is skipped when the int at index 18 equals 2. A
    /// name "ab" consumes 4 + 3 = 7 bytes, or 8 with the extra byte.
    /// </summary>
    public static uint ParseTxObject(CN5ObjTx* obj)
    {
        sbyte *ptr;
        int text_length;

        ptr = (sbyte*)*((int *)obj + 1) + 4;
        if (ptr == null)
        {
            text_length = 0;
        }
        else
        {
            text_length = (int)strlen(ptr);
        }
        SetString((ATL.CSimpleStringT*)&obj->m_tool_name, ptr, text_length);
        // Steps past the terminator as well as the text.
        ptr = ptr + strlen(ptr) + 1;
        if (*((int *)obj + 18) == 2)
        {
            ptr += 1;
        }
        return (uint)(ptr - (sbyte*)*((int *)obj + 1));
    }
    public static void dma(CN5ObjTx* obj)
    {
    }
    public static void dmh(CN5ObjTu* obj)
    {
    }
    public static void dmo(CN5ObjFs* obj)
    {
    }
    /// <summary>
    /// Applies the same offset both sideways and to both the start and end elevations before
    /// delegating to SectionPointAt, so the wall point is shifted outward and upward together.
    /// </summary>
    public static void WallPointAt(CN5ObjWs* obj, CN5ObjSg* pSg, float lng_f, float lat_f, float offset, float* x, float* y, float* z)
    {
        SectionPointAt(pSg, lng_f, lat_f + offset, x, y, z, obj->m_byte_3c, (float)(obj->m_start_elevation + offset), (float)(obj->m_end_elevation + offset));
    }
    public static void dmw(CN5ObjWs* obj)
    {
    }
    /// <summary>
    /// Two strings, each with a 4-byte size in front. The pointer advances by the stored size, not
    /// by the text length, so padding after each NUL is skipped. When the int at index 18 equals 3,
    /// one more byte is read as a flag.
    /// </summary>
    public static uint ParseToObject(CN5ObjTo* obj)
    {
        sbyte *ptr;
        int first_length, second_length;

        int first_size, second_size;

        ptr = (sbyte*)*((int *)obj + 1);
        first_size = *((int *)ptr);
        ptr += 4;
        if (ptr == null)
        {
            first_length = 0;
        }
        else
        {
            first_length = (int)strlen(ptr);
        }
        SetString((ATL.CSimpleStringT*)&obj->m_tool_name, ptr, first_length);
        ptr += first_size;
        second_size = *((int *)ptr);
        ptr += 4;
        if (ptr == null)
        {
            second_length = 0;
        }
        else
        {
            second_length = (int)strlen(ptr);
        }
        SetString((ATL.CSimpleStringT*)&obj->m_2c, ptr, second_length);
        ptr += second_size;
        if (*((int *)obj + 18) == 3)
        {
            // Only the value 1 sets the int at index 27; any other byte leaves it as it was, while
            // the byte is still consumed.
            if (*ptr == 1)
            {
                *((int *)obj + 27) = 1;
            }
            ptr += 1;
        }
        return (uint)(ptr - (sbyte*)*((int *)obj + 1));
    }
    public static void dnc(CN5ObjTo* obj)
    {
    }
    public static void dni(CN5ObjRo* obj)
    {
    }
    public static void dno(CN5ObjTd* obj)
    {
    }
    public static void dnu(CN5ObjLw* obj)
    {
    }
    public static void doa(CN5ObjGm* obj, CN5Obj* pObj)
    {
    }
    public static void doc(CN5ObjGm* obj)
    {
    }
    /// <summary>
    /// Reports 0 bytes consumed, so this record type reads nothing beyond its start.
    /// </summary>
    public static uint ParseEmObject(CN5ObjEm* obj)
    {
        return 0;
    }
    public static void doi(CN5ObjEm* obj)
    {
    }
    public static void dop(CN5ObjSw* obj)
    {
    }
    /// <summary>
    /// Always consumes exactly 4 bytes, whatever value it reads.
    /// </summary>
    public static uint ReadRecordUInt(CN5Obj* obj, sbyte *ptr, uint* value)
    {
        *value = *((uint *)ptr);
        return 4;
    }
    public static void dpb(CN5ObjVl* obj)
    {
    }
    public static void dpk(CN5ObjTs* obj)
    {
    }
    public static void dpq(CN5ObjTl* obj)
    {
    }
    /// <summary>
    /// Skips a fixed 56-byte header, then reads a child list with this object as the parent. No
    /// collecting array is passed, so the children are reached only through the object and the
    /// root.
    /// </summary>
    public static uint ParseGpObject(CN5ObjGp* obj)
    {
        sbyte *ptr;

        ptr = (sbyte*)*((int *)obj + 1) + 56;
        ptr += ReadPtfChildList(obj->m_p_owner, ptr, obj->m_n_obj_type, (CN5Obj*)obj, null);
        return (uint)(ptr - (sbyte*)*((int *)obj + 1));
    }
    public static void dqb(CN5ObjGp* obj)
    {
    }
    /// <summary>
    /// Layout: a 4-byte name length, the name bytes, 8 further bytes, then exactly two child
    /// records. The name is copied only when its length is nonzero, but the pointer always skips
    /// n_len + 8 bytes after the prefix.
    /// </summary>
    public static uint ParseShObject(CN5ObjSh* obj)
    {
        sbyte *ptr;
        int name_length;
        uint i;

        ptr = (sbyte*)*((int *)obj + 1);
        uint n_len;
        n_len = *((uint *)ptr);
        ptr = ptr + 4;
        if (n_len > 0)
        {
            if (ptr == null)
            {
                name_length = 0;
            }
            else
            {
                name_length = (int)strlen(ptr);
            }
            SetString ((ATL.CSimpleStringT*)&obj->m_name, ptr, name_length);
        }
        ptr += n_len + 8;
        // Counts down from 2, so exactly two children are read, in order.
        for (i = 2; i > 0; i -= 1)
        {
            ptr += ReadPtfChild(obj->m_p_owner, ptr, obj->m_n_obj_type, (CN5Obj*)obj, null);
        }
        return (uint)(ptr - (sbyte*)*((int *)obj + 1));
    }
    public static void dqh(CN5ObjSh* obj)
    {
    }
    public static void dqj(CN5Obj* obj)
    {
    }
    /// <summary>
    /// Fills the position of each intermediate facet point along the section from the stored length
    /// and radius. Point 0 is not written here.
    /// </summary>
    public static void ComputeSegmentFacetPoints(CN5ObjSg* obj)
    {
        int num_facets;
        int i;

        num_facets = obj->m_i_num_facets;
        // Zero or negative facet counts go to AfxThrowInvalidArgException.
        if (num_facets <= 0)
        {
            AfxThrowInvalidArgException();
        }
        // Recomputes the end point from the stored radius with the same centre construction as
        // SetSectionShape. A straight section keeps its existing end point.
        if (obj->m_d_radius != 0)
        {
            double start_angle;
            double centre_x;
            double centre_y;
            double end_angle;

            start_angle = obj->m_d_start_bearing - 1.5707963250000001;
            centre_x = obj->m_d_start_pt_x - Math.Cos(start_angle) * obj->m_d_radius;
            centre_y = obj->m_d_start_pt_y - Math.Sin(start_angle) * obj->m_d_radius;
            end_angle = obj->m_d_user_angle_change + start_angle;
            obj->m_d_end_x = Math.Cos(end_angle) * obj->m_d_radius + centre_x;
            obj->m_d_end_y = Math.Sin(end_angle) * obj->m_d_radius + centre_y;
        }
        // For 4 facets and a length of 100, points 1 to 3 are placed at 25, 50 and 75 along the
        // section with a lateral offset of 0.
        for (i = 1; i < num_facets; i += 1)
        {
            // The facet array must have at least num_facets entries. Otherwise the first index
            // past its end goes to AfxThrowInvalidArgException.
            if (i >= obj->m_gl_facet_points.m_n_size)
            {
                AfxThrowInvalidArgException();
            }
            // Facet records are 112 bytes apart, and the three position floats start 12 bytes into
            // each record.
            float* point = (float*)(*(int*)((byte*)&obj->m_gl_facet_points + 4) + i * 112 + 12);
            SectionPointAt(obj, (float)(obj->m_d_user_length * i / num_facets), 0, point, point + 1, point + 2, 0, 0, 0);
        }
    }
    public static void dqx(CN5ObjAn* obj)
    {
    }
    public static void dqy(CN5ObjAn* obj)
    {
    }
    /// <summary>
    /// Skips a fixed 104-byte header, then reads one child. ParseBlObject uses the same layout, and
    /// ParseSlObject the same step after a 131-byte header.
    /// </summary>
    public static uint ParseTfObject(CN5ObjTf* obj)
    {
        sbyte *ptr;

        ptr = (sbyte*)*((int *)obj + 1) + 104;
        ptr += ReadPtfChild(obj->m_p_owner, ptr, obj->m_n_obj_type, (CN5Obj*)obj, null);
        return (uint)(ptr - (sbyte*)*((int *)obj + 1));
    }
    public static void drd(CN5ObjTf* obj)
    {
    }
    public static void dre(CN5ObjTf* obj)
    {
    }
    public static void drj(CN5ObjFn* obj)
    {
    }
    public static void drk(CN5ObjFn* obj)
    {
    }
    /// <summary>
    /// Layout: 4 skipped bytes, one child record, 4 more skipped bytes, a byte count, then the
    /// facet indices as 4-byte values appended to m_facets.
    /// </summary>
    public static uint ParsePoObject(CN5ObjPo* obj)
    {
        uint count; 
        sbyte *ptr; 
        uint facet;
        uint i;

        ptr = (sbyte*)*((int *)obj + 1) + 4;
        ptr += ReadPtfChild(obj->m_p_owner, ptr, obj->m_n_obj_type, (CN5Obj*)obj, null) + 4;
        count = *((uint *)ptr);
        ptr += 4;
        // The stored value is a byte size, so it is divided by 4 to get the number of entries: 12
        // gives 3 facets, and any remainder bytes are ignored.
        count >>= 2;
        if (0 < count)
        {
            for (i = count; i > 0; i -= 1)
            {
                facet = *((uint *)ptr);
                ptr += 4;
                SetDWordAtGrow((CDWordArray*)&obj->m_facets, obj->m_facets.m_n_size, facet);
            }
        }
        return (uint)(ptr - (sbyte*)*((int *)obj + 1));
    }
    public static void drp(CN5ObjPo* obj)
    {
    }
    public static void drq(CN5ObjPo* obj)
    {
    }
    public static void drv(CN5ObjMl* obj)
    {
    }
    public static void drw(CN5ObjMl* obj)
    {
    }
    public static uint ParseSlObject(CN5ObjSl* obj)
    {
        sbyte *ptr;

        ptr = (sbyte*)*((int *)obj + 1) + 131;
        ptr += ReadPtfChild(obj->m_p_owner, ptr, obj->m_n_obj_type, (CN5Obj*)obj, null);
        return (uint)(ptr - (sbyte*)*((int *)obj + 1));
    }
    public static void dsb(CN5ObjSl* obj)
    {
    }
    public static void dsc(CN5ObjSl* obj)
    {
    }
    public static uint ParseBlObject(CN5ObjBl* obj)
    {
        sbyte *ptr;

        ptr = (sbyte*)*((int *)obj + 1) + 104;
        ptr += ReadPtfChild(obj->m_p_owner, ptr, obj->m_n_obj_type, (CN5Obj*)obj, null);
        return (uint)(ptr - (sbyte*)*((int *)obj + 1));
    }
    public static void dsh(CN5ObjBl* obj)
    {
    }
    public static void dsi(CN5ObjBl* obj)
    {
    }
    public static void dsn(CN5ObjNo* obj)
    {
    }
    public static void dso(CN5ObjNo* obj)
    {
    }
    /// <summary>
    /// Computes the three coefficients so that linear + quadratic + cubic equals the bearing
    /// change, and linear + 2·quadratic + 3·cubic equals the double at byte 180 times length. For a
    /// change of 0.3, a start curvature of 0.01, a length of 10 and 0.02 at byte 180, the result is
    /// 0.1, 0.5 and -0.3.
    /// </summary>
    public static void ComputeTransitionDeflections(CN5ObjXs* obj, double length, double radius)
    {
        double quadratic;
        double linear;
        double bearing_change;

        bearing_change = obj->m_end_bearing - obj->m_start_bearing;
        linear = obj->m_d_start_curvature * length;
        obj->m_d_bearing_linear = linear;
        quadratic = bearing_change * 3 - linear * 3 - (*(double*)((byte*)obj + 180) - obj->m_d_start_curvature) * length;
        obj->m_d_bearing_quadratic = quadratic;
        obj->m_d_bearing_cubic = bearing_change - quadratic - linear;
    }

    /// <summary>
    /// Compares the two strings' character buffers, which are the first field of each, with
    /// _mbscmp, a case-sensitive multibyte compare. True means the text is identical.
    /// </summary>
    public static bool StringEquals(ATL.CStringT* str1, ATL.CStringT* str2)
    {
        int strs2;
        strs2 = *(int *)str2;
        return _mbscmp(*(int *)str1, strs2) == 0;
    }
    public static void SerializeContourArray(TrackContourArray* array, CArchive* p_ar)
    {
        if ((p_ar->m_n_mode & 1) == 0)
        {
            WriteArchiveCount(p_ar, (uint)array->m_n_size);
        }
        else
        {
            uint n_old_size = ReadArchiveCount(p_ar);
            SetContourArraySize(array, (int)n_old_size, -1);
        }
        SerializeElements(p_ar, array->m_p_data, array->m_n_size);
    }
    public static int GetBumpRefCount(BumpRefArray* array)
    {
        return array->m_n_size;
    }
    /// <summary>
    /// Same bounds rule as the other accessors: a negative index or one at or past m_n_size goes to
    /// AfxThrowInvalidArgException.
    /// </summary>
    public static _vars_track_bump_ref* GetBumpRefAt(BumpRefArray* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < array->m_n_size)
        {
            return array->m_p_data + nIndex;
        }
        AfxThrowInvalidArgException();
        return null;
    }
    public static void SerializeBumpRefArray(BumpRefArray* array, CArchive* p_ar)
    {
        if ((p_ar->m_n_mode & 1) == 0)
        {
            WriteArchiveCount(p_ar, (uint)array->m_n_size);
        }
        else
        {
            uint n_old_size = ReadArchiveCount(p_ar);
            SetBumpRefArraySize(array, (int)n_old_size, -1);
        }
        SerializeElements(p_ar, array->m_p_data, array->m_n_size);
    }
    public static int GetBumpScaleCount(BumpScaleArray* array)
    {
        return array->m_n_size;
    }
    public static _vars_track_bump_scale* GetBumpScaleAt(BumpScaleArray* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < array->m_n_size)
        {
            return array->m_p_data + nIndex;
        }
        AfxThrowInvalidArgException();
        return null;
    }
    public static void SerializeBumpScaleArray(BumpScaleArray* array, CArchive* p_ar)
    {
        if ((p_ar->m_n_mode & 1) == 0)
        {
            WriteArchiveCount(p_ar, (uint)array->m_n_size);
        }
        else
        {
            uint n_old_size = ReadArchiveCount(p_ar);
            SetBumpScaleArraySize(array, (int)n_old_size, -1);
        }
        SerializeElements(p_ar, array->m_p_data, array->m_n_size);
    }
    public static void SerializeBumpFloatsArray(BumpFloatsArray* array, CArchive* p_ar)
    {
        if ((p_ar->m_n_mode & 1) == 0)
        {
            WriteArchiveCount(p_ar, (uint)array->m_n_size);
        }
        else
        {
            uint n_old_size = ReadArchiveCount(p_ar);
            SetBumpFloatsArraySize(array, (int)n_old_size, -1);
        }
        SerializeElements(p_ar, array->m_p_data, array->m_n_size);
    }

    public static int GetBumpDefCount(BumpDefArray* array)
    {
        return array->m_n_size;
    }
    public static _vars_track_bump_defs* GetBumpDefAt(BumpDefArray* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < array->m_n_size)
        {
            return array->m_p_data + nIndex;
        }
        AfxThrowInvalidArgException();
        return null;
    }
    public static void SerializeBumpDefArray(BumpDefArray* array, CArchive* p_ar)
    {
        if ((p_ar->m_n_mode & 1) == 0)
        {
            WriteArchiveCount(p_ar, (uint)array->m_n_size);
        }
        else
        {
            uint n_old_size = ReadArchiveCount(p_ar);
            SetBumpDefArraySize(array, (int)n_old_size, -1);
        }
        SerializeElements(p_ar, array->m_p_data, array->m_n_size);
    }
    public static int GetDtuCount(be* array)
    {
        return array->m_n_size;
    }
    /// <summary>
    /// Frees the buffer when there is one and then zeroes both the capacity and the size, so
    /// calling it on an already empty array only resets the counters.
    /// </summary>
    public static void RemoveAllDtus(be* array)
    {
        uint data = (uint)array->m_p_data;
        
        if (data != 0)
        {
            DeleteArray(data);
            array->m_p_data = null;
        }
        array->m_n_allocated = 0;
        array->m_n_size = 0;
    }
    public static _dtu* GetDtuAt(be* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < array->m_n_size)
        {
            return array->m_p_data + nIndex;
        }
        AfxThrowInvalidArgException();
        return null;
    }
    public static void SerializeDtuArray(be* array, CArchive* p_ar)
    {
        if ((p_ar->m_n_mode & 1) == 0)
        {
            WriteArchiveCount(p_ar, (uint)array->m_n_size);
        }
        else
        {
            uint n_old_size = ReadArchiveCount(p_ar);
            SetDtuArraySize(array, (int)n_old_size, -1);
        }
        SerializeElements(p_ar, array->m_p_data, array->m_n_size);
    }
    public static void SerializeTractionTexCoordArray(TractionTexCoordArray* array, CArchive* p_ar)
    {
        if ((p_ar->m_n_mode & 1) == 0)
        {
            WriteArchiveCount(p_ar, (uint)array->m_n_size);
        }
        else
        {
            uint n_old_size = ReadArchiveCount(p_ar);
            SetTractionTexCoordArraySize(array, (int)n_old_size, -1);
        }
        SerializeElements(p_ar, array->m_p_data, array->m_n_size);
    }
    public static int GetApTuPairCount(ApTuPairArray* array)
    {
        return array->m_n_size;
    }
    /// <summary>
    /// Returns the index of the new last element, which is the size before the call. The pair is
    /// passed by value.
    /// </summary>
    public static int AddApTuPair(ApTuPairArray* array, _ApTuPair newElement)
    {
        int nIndex;
        nIndex = array->m_n_size;
        SetApTuPairAtGrow(array, nIndex, newElement);
        return nIndex;
    }
    public static _ApTuPair* GetApTuPairAt(ApTuPairArray* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < array->m_n_size)
        {
            return array->m_p_data + nIndex;
        }
        AfxThrowInvalidArgException();
        return null;
    }
    public static void SerializeApTuPairArray(ApTuPairArray* array, CArchive* p_ar)
    {
        if ((p_ar->m_n_mode & 1) == 0)
        {
            WriteArchiveCount(p_ar, (uint)array->m_n_size);
        }
        else
        {
            uint n_old_size = ReadArchiveCount(p_ar);
            SetApTuPairArraySize(array, (int)n_old_size, -1);
        }
        SerializeElements(p_ar, array->m_p_data, array->m_n_size);
    }
    public static int GetDoubleCount(DoubleArray* array)
    {
        return array->m_n_size;
    }
    /// <summary>
    /// Returns -1 for an empty array, so a loop up to and including this bound runs no passes.
    /// </summary>
    public static int GetDoubleUpperBound(DoubleArray* array)
    {
        return array->m_n_size - 1;
    }
    public static double* GetDoubleAt(DoubleArray* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < array->m_n_size)
        {
            return array->m_p_data + nIndex;
        }
        AfxThrowInvalidArgException();
        return null;
    }
    public static void SerializeDoubleArray(DoubleArray* array, CArchive* p_ar)
    {
        if ((p_ar->m_n_mode & 1) == 0)
        {
            WriteArchiveCount(p_ar, (uint)array->m_n_size);
        }
        else
        {
            uint n_old_size = ReadArchiveCount(p_ar);
            SetDoubleArraySize(array, (int)n_old_size, -1);
        }
        SerializeElements(p_ar, array->m_p_data, array->m_n_size);
    }
    public static int GetDWordArraySize(DWordArrayArray* array)
    {
        return array->m_n_size;
    }
}

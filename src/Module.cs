internal partial class Module
{
    /// <summary>
    /// HRESULT for out-of-memory; ThrowOleException compares against it so that this code raises a
    /// memory exception instead of an OLE exception.
    /// </summary>
    private const int E_OUTOFMEMORY = unchecked((int)0x8007000E);

    /// <summary>
    /// Writes default values into a tag in place, using fixed byte offsets, and does not allocate.
    /// Every byte from 0 to 42 is set except bytes 1 to 3 and byte 27.
    /// </summary>
    public static unsafe void InitObjTag(CGlObjTag* tag)
    {
        byte* p = (byte*)tag;
        p[0] = 1;
        *(float*)(p + 8) = 0f;
        *(float*)(p + 4) = 0f;
        // The short at offset 38 is set to 256 below. On little-endian storage this means byte 38
        // is 0 and byte 39 is 1.
        p[24] = 1;
        p[25] = 0;
        p[26] = 0;
        p[30] = 0;
        p[31] = 0;
        p[32] = 0;
        p[33] = 0;
        *(short*)(p + 28) = 0;
        *(short*)(p + 34) = 0;
        p[36] = 0;
        p[37] = 0;
        p[42] = 0;
        *(short*)(p + 38) = 256;
        *(float*)(p + 20) = 0f;
        *(float*)(p + 16) = 0f;
        *(float*)(p + 12) = 0f;
        *(short*)(p + 40) = 0;
    }

    /// <summary>
    /// Initialises a point in place and returns the same pointer, so it can be chained after a
    /// placement allocation. A point element is 112 bytes wide in the point arrays below.
    /// </summary>
    public static unsafe CGlPoint* ConstructPoint(CGlPoint* point)
    {
        byte* p = (byte*)point;
        // Bytes 70 to 73 all become 255, so the 4-byte value at offset 70 reads as -1.
        p[73] = 255;
        p[72] = 255;
        p[71] = 255;
        p[70] = 255;
        // Clears only the first byte of three 12-byte groups, at offsets 76, 88 and 100. The other
        // bytes in those groups are left as they were.
        for (int i = 0; i < 3; i++)
        {
            p[76 + i * 12] = 0;
        }
        p[69] = 0;
        p[36] = 0;
        *(float*)(p + 12) = 0f;
        *(float*)(p + 16) = 0f;
        *(float*)(p + 20) = 0f;
        *(int*)(p + 8) = -1;
        *(int*)(p + 4) = -1;
        // The ints at offsets 4 and 8 were just set to -1, while the floats at 12 to 20 and 40 to
        // 64 are zeroed, except the float at 48, which becomes 1.
        p[1] = 0;
        p[52] = 0;
        *(float*)(p + 40) = 0f;
        *(float*)(p + 44) = 0f;
        *(float*)(p + 48) = 1f;
        *(float*)(p + 56) = 0f;
        *(float*)(p + 60) = 0f;
        *(float*)(p + 64) = 0f;
        p[68] = 0;
        return point;
    }

    /// <summary>
    /// Initialises a 172-byte face in place and returns it. Several int slots start at -1 and
    /// others at 0, the floats at 108, 112 and 116 become 0.6, and the float at 120 becomes 1.
    /// </summary>
    public static unsafe CGlFace* ConstructFace(CGlFace* face)
    {
        byte* p = (byte*)face;
        *(int*)(p + 148) = 0;
        *(int*)(p + 20) = 0;
        *(int*)(p + 152) = -1;
        *(int*)(p + 164) = -1;
        *(int*)(p + 160) = -1;
        *(int*)(p + 16) = 0;
        *(int*)(p + 8) = -1;
        *(int*)(p + 12) = -1;
        *(int*)(p + 4) = -1;
        *(float*)(p + 108) = 0.6f;
        *(float*)(p + 112) = 0.6f;
        *(float*)(p + 116) = 0.6f;
        *(float*)(p + 120) = 1f;
        *(int*)(p + 140) = 0;
        *(int*)(p + 144) = 0;
        *(int*)p = 1;
        *(int*)(p + 156) = -1;
        *(int*)(p + 80) = 0;
        *(int*)(p + 60) = 0;
        *(short*)(p + 24) = 0;
        *(int*)(p + 168) = -1;
        return face;
    }

    public static unsafe void DestructFace(CGlFace* face)
    {
    }

    /// <summary>
    /// Reads the int at offset 80, which ConstructFace sets to 0.
    /// </summary>
    public static unsafe int GetFaceValue(CGlFace* face)
    {
        return *(int*)((byte*)face + 80);
    }

    /// <summary>
    /// The triangle record holds a DWord array starting at offset 12. Only that embedded array is
    /// torn down here.
    /// </summary>
    public static unsafe void DestructTriangles(CGlTriangles* triangles)
    {
        DestructDWordArray((CDWordArray*)((byte*)triangles + 12));
    }

    /// <summary>
    /// Bounds-checked access into a face array. The int at offset 4 holds the element buffer and
    /// the int at offset 8 holds the count, the same layout GetArraySize reads.
    /// </summary>
    public static unsafe CGlFace* GetFaceAt(CGlFaceArray* faces, int index)
    {
        if (index >= 0 && index < *(int*)((byte*)faces + 8))
        {
            // Elements are packed 172 bytes apart. For example, index 2 lands 344 bytes past the
            // buffer start.
            return (CGlFace*)((byte*)*(int*)((byte*)faces + 4) + index * 172);
        }
        // Out-of-range or negative indices go here. The null return is reached only if the
        // exception call returns.
        AfxThrowInvalidArgException();
        return null;
    }

    public static unsafe void DestructWayPoint(CGlWayPoint* wayPoint)
    {
    }

    public static unsafe void DestructSim(CSim* sim)
    {
    }

    public static unsafe int SimPrepare(CSim* sim)
    {
        return 1;
    }

    public static unsafe void SimSetTitle(CSim* sim, ATL.CStringT* Title)
    {
    }

    public static unsafe int SimWriteBlocks(CSim* sim, CGlBlockArray* Blocks, CGlMipArray* MipsArray)
    {
        return 1;
    }

    /// <summary>
    /// Returns 0 whatever WriteSimMesh does.
    /// </summary>
    public static unsafe int SimExport(CSim* sim, sbyte* FileName)
    {
        // Passes the point array embedded at offset 540 and the face array embedded at offset 112
        // of the sim object, together with -1 as a short.
        WriteSimMesh(sim, FileName, (CGlPointArray*)((byte*)sim + 540), (CGlFaceArray*)((byte*)sim + 112), (short)(-1));
        return 0;
    }

    /// <summary>
    /// Length comes from GetStringLength, so a null source builds an empty string instead of
    /// calling strlen on null.
    /// </summary>
    public static unsafe ATL.CStringT* ConstructString(ATL.CStringT* str, sbyte* pszSrc)
    {
        ConstructSimpleStringFromChars((ATL.CSimpleStringT*)str, pszSrc, GetStringLength(pszSrc));
        return str;
    }

    public static unsafe ATL.CSimpleStringT* ConstructSimpleString(ATL.CSimpleStringT* str, sbyte* pszSrc)
    {
        ConstructSimpleStringFromChars(str, pszSrc, GetStringLength(pszSrc));
        return str;
    }

    /// <summary>
    /// The archive keeps its mode flags in the int at offset 24. Bit 0 clear means storing and bit
    /// 0 set means loading.
    /// </summary>
    private static unsafe bool IsArchiveStoring(CArchive* archive)
    {
        return (*(int*)((byte*)archive + 24) & 1) == 0;
    }

    /// <summary>
    /// Every array wrapper in this file keeps its element count at offset 8. This helper relies on
    /// that shared layout.
    /// </summary>
    private static unsafe int GetArraySize(void* array)
    {
        return *(int*)((byte*)array + 8);
    }

    /// <summary>
    /// The Serialize* array methods all follow the same order. When storing, the count is written
    /// first. When loading, the count is read and the array is resized. Only then are the raw
    /// element bytes moved.
    /// </summary>
    public static unsafe void SerializeMaterials(CGlMaterialArray* array, CArchive* archive)
    {
        if (IsArchiveStoring(archive))
        {
            WriteArchiveCount(archive, (uint)GetArraySize(array));
        }
        else
        {
            // The resize must come before the buffer pointer at offset 4 is read below, because
            // resizing can replace that buffer.
            SetMaterialArraySize(array, (int)ReadArchiveCount(archive), -1);
        }
        // The count is read again after a load, so it reflects the size just set.
        SerializeMaterialElements(archive, (CGlMaterial*)*(int*)((byte*)array + 4), GetArraySize(array));
    }

    public static unsafe void SerializeMips(MipArray* array, CArchive* archive)
    {
        if (IsArchiveStoring(archive))
        {
            WriteArchiveCount(archive, (uint)GetArraySize(array));
        }
        else
        {
            SetMipArraySize(array, (int)ReadArchiveCount(archive), -1);
        }
        SerializeMipElements(archive, (CGlMip*)*(int*)((byte*)array + 4), GetArraySize(array));
    }

    public static unsafe int GetPointCount(ModelPointArray* array)
    {
        return GetArraySize(array);
    }

    /// <summary>
    /// GetPointAt, PointAt and PointElementAt do the same bounds check and 112-byte stride. For
    /// example, index 3 returns the buffer start plus 336.
    /// </summary>
    public static unsafe CGlPoint* GetPointAt(ModelPointArray* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < GetArraySize(array))
        {
            return (CGlPoint*)((byte*)*(int*)((byte*)array + 4) + nIndex * 112);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    public static unsafe CGlPoint* PointAt(ModelPointArray* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < GetArraySize(array))
        {
            return (CGlPoint*)((byte*)*(int*)((byte*)array + 4) + nIndex * 112);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    public static unsafe void SerializePoints(ModelPointArray* array, CArchive* archive)
    {
        if (IsArchiveStoring(archive))
        {
            WriteArchiveCount(archive, (uint)GetArraySize(array));
        }
        else
        {
            SetPointArraySize(array, (int)ReadArchiveCount(archive), -1);
        }
        SerializePointElements(archive, (CGlPoint*)*(int*)((byte*)array + 4), GetArraySize(array));
    }

    public static unsafe int GetFaceCount(ModelFaceArray* array)
    {
        return GetArraySize(array);
    }

    public static unsafe CGlFace* GetFaceItem(ModelFaceArray* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < GetArraySize(array))
        {
            return (CGlFace*)((byte*)*(int*)((byte*)array + 4) + nIndex * 172);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    public static unsafe CGlFace* FaceItemAt(ModelFaceArray* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < GetArraySize(array))
        {
            return (CGlFace*)((byte*)*(int*)((byte*)array + 4) + nIndex * 172);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    public static unsafe void SerializeFaces(ModelFaceArray* array, CArchive* archive)
    {
        if (IsArchiveStoring(archive))
        {
            WriteArchiveCount(archive, (uint)GetArraySize(array));
        }
        else
        {
            SetFaceArraySize(array, (int)ReadArchiveCount(archive), -1);
        }
        SerializeFaceElements(archive, (CGlFace*)*(int*)((byte*)array + 4), GetArraySize(array));
    }

    public static unsafe void SerializeTriangles(CGlTrianglesArray* array, CArchive* archive)
    {
        if (IsArchiveStoring(archive))
        {
            WriteArchiveCount(archive, (uint)GetArraySize(array));
        }
        else
        {
            SetTrianglesArraySize(array, (int)ReadArchiveCount(archive), -1);
        }
        SerializeTriangleElements(archive, (CGlTriangles*)*(int*)((byte*)array + 4), GetArraySize(array));
    }

    /// <summary>
    /// Appends a copy of newElement and returns its index, which is the old count.
    /// </summary>
    public static unsafe int AddInsert(ModelInsertArray* array, CGlInsert* newElement)
    {
        int index = GetArraySize(array);
        if (index < 0)
        {
            AfxThrowInvalidArgException();
        }
        // Grows by one before the copy, so the slot at index exists. The buffer pointer is read
        // only after this call.
        SetInsertArraySize(array, index + 1, -1);
        // Inserts are 88 bytes wide. CopyInsert copies field by field instead of raw bytes, so the
        // string in the first slot goes through AssignSimpleString.
        CopyInsert((CGlInsert*)((byte*)*(int*)((byte*)array + 4) + index * 88), newElement);
        return index;
    }

    public static unsafe void SerializeInserts(ModelInsertArray* array, CArchive* archive)
    {
        if (IsArchiveStoring(archive))
        {
            WriteArchiveCount(archive, (uint)GetArraySize(array));
        }
        else
        {
            SetInsertArraySize(array, (int)ReadArchiveCount(archive), -1);
        }
        SerializeInsertElements(archive, (CGlInsert*)*(int*)((byte*)array + 4), GetArraySize(array));
    }

    public static unsafe int GetBlockCount(ModelBlockPtrArray* array)
    {
        return GetArraySize(array);
    }

    /// <summary>
    /// Block arrays store 4-byte pointer slots. This returns the address of the slot, not the block
    /// itself.
    /// </summary>
    public static unsafe CGlBlock** GetBlockAt(ModelBlockPtrArray* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < GetArraySize(array))
        {
            return (CGlBlock**)((byte*)*(int*)((byte*)array + 4) + nIndex * 4);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    public static unsafe void SerializeBlocks(ModelBlockPtrArray* array, CArchive* archive)
    {
        if (IsArchiveStoring(archive))
        {
            WriteArchiveCount(archive, (uint)GetArraySize(array));
        }
        else
        {
            SetBlockArraySize(array, (int)ReadArchiveCount(archive), -1);
        }
        // Block elements are serialized as raw 4-byte slots, so the bytes moved are the slot
        // values themselves.
        SerializeBlockElements(archive, (CGlBlock**)*(int*)((byte*)array + 4), GetArraySize(array));
    }

    public static unsafe void SerializeWayPoints(CGlWayPointArray* array, CArchive* archive)
    {
        if (IsArchiveStoring(archive))
        {
            WriteArchiveCount(archive, (uint)GetArraySize(array));
        }
        else
        {
            SetWayPointArraySize(array, (int)ReadArchiveCount(archive), -1);
        }
        SerializeWayPointElements(archive, (CGlWayPoint*)*(int*)((byte*)array + 4), GetArraySize(array));
    }

    /// <summary>
    /// Runs the destructor and frees the memory only when bit 0 of flags is set. It returns the
    /// original pointer in either case.
    /// </summary>
    public static unsafe void* DeleteMaterial(CGlMaterial* material, uint flags)
    {
        DestructMaterial(material);
        if ((flags & 1u) != 0u)
        {
            @delete((void*)material);
        }
        return material;
    }

    public static unsafe void* DeleteMip(CGlMip* mip, uint flags)
    {
        DestructMip(mip);
        if ((flags & 1u) != 0u)
        {
            @delete((void*)mip);
        }
        return mip;
    }

    /// <summary>
    /// Unlike DeleteMaterial, no destructor call comes before the optional free.
    /// </summary>
    public static unsafe void* DeleteFace(CGlFace* face, uint flags)
    {
        if ((flags & 1u) != 0u)
        {
            @delete((void*)face);
        }
        return face;
    }

    public static unsafe void* DeleteTriangles(CGlTriangles* triangles, uint flags)
    {
        DestructTriangles(triangles);
        if ((flags & 1u) != 0u)
        {
            @delete((void*)triangles);
        }
        return triangles;
    }

    public static unsafe void* DeleteInsert(CGlInsert* insert, uint flags)
    {
        DestructInsert(insert);
        if ((flags & 1u) != 0u)
        {
            @delete((void*)insert);
        }
        return insert;
    }

    public static unsafe void* DeleteWayPoint(CGlWayPoint* wayPoint, uint flags)
    {
        if ((flags & 1u) != 0u)
        {
            @delete((void*)wayPoint);
        }
        return wayPoint;
    }

    /// <summary>
    /// Moves nCount elements between the archive and memory as raw bytes, in direction chosen by
    /// the archive mode. Zero elements means the loop never runs.
    /// </summary>
    private static unsafe void SerializeRawElements(CArchive* ar, void* pElements, int nCount, uint elementSize)
    {
        // Caps each chunk so chunk times elementSize never exceeds 0x7FFFFFFF. For a 172-byte
        // element the cap is 12485369 elements, which is 2147483468 bytes.
        uint maxChunk = 0x7FFFFFFFu / elementSize;
        uint remaining = (uint)nCount;
        byte* current = (byte*)pElements;
        // The mode is read once, so every chunk goes the same direction.
        bool storing = IsArchiveStoring(ar);
        while (remaining > 0u)
        {
            // With the 4-byte element size, 600000000 elements split into a chunk of 536870911 and
            // then a chunk of 63129089.
            uint chunk = remaining < maxChunk ? remaining : maxChunk;
            uint byteCount = chunk * elementSize;
            if (storing)
            {
                WriteArchive(ar, (void*)current, byteCount);
            }
            else
            {
                ReadArchive(ar, (void*)current, byteCount);
            }
            // The pointer advances by the bytes just handled, so the next chunk continues right
            // after the previous one.
            remaining -= chunk;
            current += byteCount;
        }
    }

    public static unsafe void SerializeMaterialElements(CArchive* ar, CGlMaterial* pElements, int nCount)
    {
        SerializeRawElements(ar, pElements, nCount, 376u);
    }

    public static unsafe void SerializeInts(CArchive* ar, int* pElements, int nCount)
    {
        SerializeRawElements(ar, pElements, nCount, 4u);
    }

    public static unsafe void SerializeMipElements(CArchive* ar, CGlMip* pElements, int nCount)
    {
        SerializeRawElements(ar, pElements, nCount, 56u);
    }

    public static unsafe CGlPoint* PointElementAt(ModelPointArray* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < GetArraySize(array))
        {
            return (CGlPoint*)((byte*)*(int*)((byte*)array + 4) + nIndex * 112);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    public static unsafe void SerializePointElements(CArchive* ar, CGlPoint* pElements, int nCount)
    {
        SerializeRawElements(ar, pElements, nCount, 112u);
    }

    public static unsafe void SerializeFaceElements(CArchive* ar, CGlFace* pElements, int nCount)
    {
        SerializeRawElements(ar, pElements, nCount, 172u);
    }

    public static unsafe void SerializeTriangleElements(CArchive* ar, CGlTriangles* pElements, int nCount)
    {
        SerializeRawElements(ar, pElements, nCount, 32u);
    }

    /// <summary>
    /// Stores a copy at nIndex, growing the array to nIndex + 1 when nIndex is past the end. An
    /// index inside the current size overwrites the existing element through CopyInsert.
    /// </summary>
    public static unsafe void SetInsertAtGrow(ModelInsertArray* array, int nIndex, CGlInsert* newElement)
    {
        if (nIndex < 0)
        {
            AfxThrowInvalidArgException();
        }
        // Only grows the array, never shrinks it. For example, a size of 2 with nIndex 5 becomes
        // size 6 before the copy.
        if (nIndex >= GetArraySize(array))
        {
            SetInsertArraySize(array, nIndex + 1, -1);
        }
        CopyInsert((CGlInsert*)((byte*)*(int*)((byte*)array + 4) + nIndex * 88), newElement);
    }

    public static unsafe void SerializeInsertElements(CArchive* ar, CGlInsert* pElements, int nCount)
    {
        SerializeRawElements(ar, pElements, nCount, 88u);
    }

    public static unsafe void SerializeBlockElements(CArchive* ar, CGlBlock** pElements, int nCount)
    {
        SerializeRawElements(ar, pElements, nCount, 4u);
    }

    public static unsafe void SerializeWayPointElements(CArchive* ar, CGlWayPoint* pElements, int nCount)
    {
        SerializeRawElements(ar, pElements, nCount, 24u);
    }

    /// <summary>
    /// Copies the 88-byte insert as 22 four-byte slots. Slot 0 is a string, slots 1 to 7 are ints,
    /// slots 8 to 16 are floats, and slots 17 to 21 are ints.
    /// </summary>
    public static unsafe CGlInsert* CopyInsert(CGlInsert* target, CGlInsert* source)
    {
        // The string in slot 0 is assigned through the string API, not copied bitwise, so its
        // shared data is handled by AssignSimpleString.
        AssignSimpleString((ATL.CSimpleStringT*)target, (ATL.CSimpleStringT*)source);
        int* targetInts = (int*)target;
        int* sourceInts = (int*)source;
        float* targetFloats = (float*)target;
        float* sourceFloats = (float*)source;
        for (int i = 1; i <= 7; i++)
        {
            targetInts[i] = sourceInts[i];
        }
        for (int i = 8; i <= 16; i++)
        {
            targetFloats[i] = sourceFloats[i];
        }
        for (int i = 17; i <= 21; i++)
        {
            targetInts[i] = sourceInts[i];
        }
        return target;
    }

    public static unsafe void @delete(void* memory, void* place)
    {
    }

    /// <summary>
    /// Placement allocation. No memory is obtained, and the caller's storage is returned unchanged.
    /// </summary>
    public static unsafe void* @new(uint size, void* place)
    {
        return place;
    }

    public static unsafe void DestructObject(CObject* obj)
    {
    }

    public static unsafe CObject* ConstructObject(CObject* obj)
    {
        return obj;
    }

    /// <summary>
    /// A string object holds a pointer to its characters. The 16-byte header sits just before them,
    /// with the data length at +4, the allocated length at +8 and the reference count at +12.
    /// </summary>
    public static unsafe ATL.CStringData* GetStringData(ATL.CSimpleStringT* str)
    {
        return (ATL.CStringData*)((byte*)*(int*)str - 16);
    }

    /// <summary>
    /// Null is treated as an empty string of length 0.
    /// </summary>
    public static unsafe int GetStringLength(sbyte* psz)
    {
        if (psz == null)
        {
            return 0;
        }
        return (int)strlen(psz);
    }

    public static unsafe int FormatToBuffer(sbyte* pszBuffer, sbyte* pszFormat, sbyte* args)
    {
        return vsprintf(pszBuffer, pszFormat, args);
    }

    /// <summary>
    /// Returns a writable character pointer with room for at least nMinBufferLength characters,
    /// calling PrepareWrite only when needed.
    /// </summary>
    public static unsafe sbyte* GetBuffer(ATL.CSimpleStringT* str, int nMinBufferLength)
    {
        ATL.CStringData* data = GetStringData(str);
        // A single sign test covers two cases. The expression goes negative if the reference count
        // is above 1 or the allocation is shorter than requested. With refs 2 and alloc 50 against
        // 20, -1 | 30 is negative. With refs 1 and alloc 10 against 20, 0 | -10 is also negative.
        if (((1 - *(int*)((byte*)data + 12)) | (*(int*)((byte*)data + 8) - nMinBufferLength)) < 0)
        {
            PrepareWrite(str, nMinBufferLength);
        }
        return (sbyte*)*(int*)str;
    }

    public static unsafe sbyte* GetBufferForLength(ATL.CSimpleStringT* str, int nLength)
    {
        ATL.CStringData* data = GetStringData(str);
        if (((1 - *(int*)((byte*)data + 12)) | (*(int*)((byte*)data + 8) - nLength)) < 0)
        {
            PrepareWrite(str, nLength);
        }
        return (sbyte*)*(int*)str;
    }

    /// <summary>
    /// Makes the string unshared and large enough for nLength characters. Shared data is forked,
    /// and an unshared buffer that is too small is reallocated.
    /// </summary>
    public static unsafe void PrepareWrite(ATL.CSimpleStringT* str, int nLength)
    {
        ATL.CStringData* data = GetStringData(str);
        int oldLength = *(int*)((byte*)data + 4);
        // Never asks for less than the current data length, so existing characters are kept.
        if (oldLength > nLength)
        {
            nLength = oldLength;
        }
        // A reference count above 1 means other strings share this buffer, so a private copy is
        // made instead of growing in place.
        if (*(int*)((byte*)data + 12) > 1)
        {
            ForkString(str, nLength);
        }
        else
        {
            int allocLength = *(int*)((byte*)data + 8);
            if (allocLength < nLength)
            {
                // Doubles small buffers and grows larger ones by 1024. Alloc 100 for 150 gives
                // 200, alloc 2000 for 2500 gives 3024, and alloc 100 for 300 gives 200, which is
                // raised to 300 below.
                int newLength = allocLength > 1024 ? allocLength + 1024 : allocLength << 1;
                if (newLength < nLength)
                {
                    newLength = nLength;
                }
                ReallocateString(str, newLength);
            }
        }
    }

    public static unsafe bool IsShared(ATL.CStringData* data)
    {
        return *(int*)((byte*)data + 12) > 1;
    }

    /// <summary>
    /// Routes through ThrowOleException with E_OUTOFMEMORY, so it ends in AfxThrowMemoryException.
    /// </summary>
    public static void ThrowMemoryException()
    {
        ThrowOleException(E_OUTOFMEMORY);
    }

    public static unsafe void* GetCharData(ATL.CStringData* data)
    {
        return (byte*)data + 16;
    }

    /// <summary>
    /// Points the string at the character area just after the 16-byte header. The header's
    /// reference count is left untouched.
    /// </summary>
    public static unsafe void Attach(ATL.CSimpleStringT* str, ATL.CStringData* pData)
    {
        *(int*)str = (int)((byte*)pData + 16);
    }

    public static unsafe int GetFormattedLength(sbyte* pszFormat, sbyte* args)
    {
        return _vscprintf(pszFormat, args);
    }

    public static void ThrowOleException(int hr)
    {
        // Out-of-memory becomes an MFC memory exception, and AfxThrowMemoryException does not
        // return. Any other code is raised as an OLE exception.
        if (hr == E_OUTOFMEMORY)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    /// <summary>
    /// Appends at index equal to the current count, so SetStringAtGrow extends the array by one.
    /// </summary>
    public static unsafe int AddString(CStringArray* array, ATL.CStringT* newElement)
    {
        int index = GetArraySize(array);
        SetStringAtGrow(array, index, newElement);
        return index;
    }

    public static unsafe ATL.IAtlStringMgr* GetStringManager()
    {
        return AfxGetStringManager();
    }

    /// <summary>
    /// Returns true when pv is a small integer resource ID, meaning it is nonzero with no bits set
    /// above the low 16. It returns true even if no module holding that ID was found. Pointer-like
    /// values return false without loading anything.
    /// </summary>
    public static unsafe bool LoadStringFromResourceId(ATL.CStringT* str, void* pv)
    {
        bool loaded = false;
        if (pv != null && ((ulong)pv >> 16) == 0)
        {
            // Only the low 16 bits form the ID. For example, pv equal to 0x0065 gives ID 101.
            uint id = (ushort)pv;
            HINSTANCE__* instance = AfxFindStringResourceHandle(id);
            if (instance != null)
            {
                LoadString(str, instance, id);
            }
            loaded = true;
        }
        return loaded;
    }

    /// <summary>
    /// Returns 0 when no module contains the string ID. Otherwise it returns the result of the
    /// instance-specific LoadString overload.
    /// </summary>
    public static unsafe int LoadString(ATL.CStringT* str, uint nID)
    {
        HINSTANCE__* instance = AfxFindStringResourceHandle(nID);
        if (instance == null)
        {
            return 0;
        }
        return LoadString(str, instance, nID);
    }

    public static unsafe HINSTANCE__* GetResourceHandle(uint nID)
    {
        return AfxFindStringResourceHandle(nID);
    }

    public static unsafe ATL.ATLSTRINGRESOURCEIMAGE* FindStringResource(HINSTANCE__* hInstance, uint id)
    {
        // Win32 string tables group IDs in blocks of 16 with block numbers starting at 1, and 6 is
        // the RT_STRING resource type. For example, ID 35 is in block 35 >> 4, plus 1, which is 3.
        HRSRC__* resource = FindResourceA(hInstance, (sbyte*)(ushort)((id >> 4) + 1u), (sbyte*)6);
        if (resource == null)
        {
            return null;
        }
        return AtlGetStringResourceImage(hInstance, resource, id);
    }

    public static uint StringBlockSize()
    {
        return 3u;
    }

    /// <summary>
    /// Exchanges the pointer through a 32-bit InterlockedExchange, treating the pointer slot as an
    /// int.
    /// </summary>
    public static unsafe void* InterlockedExchangePointer(void** pp, void* pNew)
    {
        return (void*)InterlockedExchange((int*)pp, (int)pNew);
    }

    /// <summary>
    /// A negative reference count marks locked string data, while IsShared checks for a count above
    /// 1.
    /// </summary>
    public static unsafe bool IsLocked(ATL.CStringData* data)
    {
        return *(int*)((byte*)data + 12) < 0;
    }

    public static unsafe sbyte* FindSubstring(sbyte* pszBlock, sbyte* pszMatch)
    {
        return (sbyte*)_mbsstr((byte*)pszBlock, (byte*)pszMatch);
    }

    public static unsafe ATL.CStringT* ConstructStringFromChars(ATL.CStringT* str, sbyte* pch, int nLength, ATL.IAtlStringMgr* pStringMgr)
    {
        ConstructSimpleStringFromChars((ATL.CSimpleStringT*)str, pch, nLength, pStringMgr);
        return str;
    }

    /// <summary>
    /// Returns the byte offset of the last ch, found with the multibyte-aware _mbsrchr, or -1 when
    /// it does not occur. For example, searching "a\b\c" for '\' gives 3.
    /// </summary>
    public static unsafe int ReverseFind(ATL.CStringT* str, sbyte ch)
    {
        sbyte* chars = (sbyte*)*(int*)str;
        sbyte* found = (sbyte*)_mbsrchr((byte*)chars, (byte)ch);
        if (found == null)
        {
            return -1;
        }
        return (int)(found - chars);
    }

    public static unsafe sbyte* FindLastChar(sbyte* psz, sbyte ch)
    {
        return (sbyte*)_mbsrchr((byte*)psz, (byte)ch);
    }

    public static unsafe sbyte* MakeLower(sbyte* psz)
    {
        return (sbyte*)_mbslwr((byte*)psz);
    }

    public static unsafe ATL.CStringT* AssignString(ATL.CStringT* str, ATL.CStringT* strSrc)
    {
        AssignSimpleString((ATL.CSimpleStringT*)str, (ATL.CSimpleStringT*)strSrc);
        return str;
    }

    public static unsafe void MoveBuffer(sbyte* pchDest, sbyte* pchSrc, int nChars)
    {
        memmove((void*)pchDest, (void*)pchSrc, (uint)nChars);
    }

    /// <summary>
    /// Bumps the reference count at header offset 12 atomically, so concurrent copies count
    /// correctly.
    /// </summary>
    public static unsafe void AddRef(ATL.CStringData* data)
    {
        InterlockedIncrement((int*)((byte*)data + 12));
    }

    /// <summary>
    /// The source's header is found 16 bytes before its characters. The clone's character area then
    /// becomes this string's pointer.
    /// </summary>
    public static unsafe ATL.CStringT* CopyConstructString(ATL.CStringT* str, ATL.CStringT* strSrc)
    {
        ATL.CStringData* data = CloneStringData((ATL.CStringData*)((byte*)*(int*)strSrc - 16));
        *(int*)str = (int)((byte*)data + 16);
        return str;
    }

    public static unsafe ATL.CSimpleStringT* CopyConstructSimpleString(ATL.CSimpleStringT* str, ATL.CSimpleStringT* strSrc)
    {
        *(int*)str = (int)((byte*)CloneStringData(GetStringData(strSrc)) + 16);
        return str;
    }

    /// <summary>
    /// SetString receives the length from GetStringLength, so a null source sets an empty string.
    /// </summary>
    public static unsafe ATL.CStringT* AssignChars(ATL.CStringT* str, sbyte* pszSrc)
    {
        SetString((ATL.CSimpleStringT*)str, pszSrc, GetStringLength(pszSrc));
        return str;
    }

    public static unsafe ATL.CSimpleStringT* AssignSimpleChars(ATL.CSimpleStringT* str, sbyte* pszSrc)
    {
        SetString(str, pszSrc, GetStringLength(pszSrc));
        return str;
    }
}

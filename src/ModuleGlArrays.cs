/*
 * Helpers over native MFC-style arrays and records, addressed by raw offsets: each array keeps its
 * element buffer address as a 32-bit int at +4 and its element count at +8, so all layouts here
 * assume 4-byte pointers. Accessors check an index against the count at +8 and call
 * AfxThrowInvalidArgException when it is out of range; Add and SetAtGrow paths grow the array
 * through its SetXArraySize before writing the new slot. Remove paths destroy the removed
 * elements, memmove the tail down and lower the count. Serialize paths choose read or write from
 * bit 0 of the archive word at +24 and move elements in byte chunks that stay below 2^31. The rest
 * are sort comparators, per-face passes over a CGlFaceArray, field-by-field copy routines for mip
 * and shader records, and float math wrappers.
 */
using System;

internal partial class Module
{
    /// <summary>
    /// Three-way comparator over three consecutive floats (x at +0, y at +4, z at +8), compared in
    /// that order with a tolerance of 0.0001: a coordinate decides only when the two values differ
    /// by more than that. For example, (1.0, 2.0, 0) against (1.00005, 3.0, 0): x differs by
    /// 0.00005, so y decides, 3.0 − 2.0 &gt; 0.0001, and the result is −1.
    /// </summary>
    public static unsafe int compare_points(void* elem1, void* elem2)
    {
        // elem2 larger by more than the tolerance means elem1 sorts first.
        if (*(float*)elem2 - *(float*)elem1 > 0.0001f)
        {
            return -1;
        }
        if (*(float*)elem1 - *(float*)elem2 > 0.0001f)
        {
            return 1;
        }
        if (*(float*)((nint)elem2 + 4) - *(float*)((nint)elem1 + 4) > 0.0001f)
        {
            return -1;
        }
        if (*(float*)((nint)elem1 + 4) - *(float*)((nint)elem2 + 4) > 0.0001f)
        {
            return 1;
        }
        if (*(float*)((nint)elem2 + 8) - *(float*)((nint)elem1 + 8) > 0.0001f)
        {
            return -1;
        }
        if (*(float*)((nint)elem1 + 8) - *(float*)((nint)elem2 + 8) > 0.0001f)
        {
            return 1;
        }
        // All three coordinates are within 0.0001 of each other, so the points count as equal.
        return 0;
    }

    /// <summary>
    /// The array elements are pointers, so each argument is dereferenced once (as a 32-bit address)
    /// to reach the CGlPoint before ComparePoint compares the points.
    /// </summary>
    public static unsafe int compare_glpoints(void* elem1, void* elem2)
    {
        return ComparePoint((CGlPoint*)*(int*)elem1, (CGlPoint*)*(int*)elem2);
    }

    /// <summary>
    /// Same unwrapping as compare_glpoints, but the pair goes to ComparePosition instead of
    /// ComparePoint.
    /// </summary>
    public static unsafe int compare_glpoints_xyz(void* elem1, void* elem2)
    {
        return ComparePosition((CGlPoint*)*(int*)elem1, (CGlPoint*)*(int*)elem2);
    }

    /// <summary>
    /// Walks every 172-byte face and copies the int at +152 into the int at +156; an empty array
    /// (count 0) does nothing.
    /// </summary>
    public static unsafe void cpv(CGlFaceArray* self)
    {
        int offset = 0;
        int index = 0;
        int count = *(int*)((nint)self + 8);
        while (index < count)
        {
            if (offset < 0 || index >= count)
            {
                AfxThrowInvalidArgException();
                break;
            }
            // The face address is the buffer address at +4 plus the running byte offset, index ×
            // 172.
            CGlFace* face = (CGlFace*)(*(int*)((nint)self + 4) + offset);
            *(int*)((nint)face + 156) = *(int*)((nint)face + 152);
            index = index + 1;
            offset = offset + 172;
            count = *(int*)((nint)self + 8);
        }
    }

    /// <summary>
    /// Marks faces whose flag at +148 is still 0 as degenerate when HasDistinctPoints on Pts
    /// returns 0, then calls RemoveDegenerateFaces once, after the walk, only if at least one face
    /// was newly marked.
    /// </summary>
    public static unsafe void FlagAndDropDegenerateFaces(CGlFaceArray* self, CGlPointArray* Pts)
    {
        int offset = 0;
        int index = 0;
        int changed = 0;
        int count = *(int*)((nint)self + 8);
        while (index < count)
        {
            if (offset < 0 || index >= count)
            {
                AfxThrowInvalidArgException();
                break;
            }
            CGlFace* face = (CGlFace*)(*(int*)((nint)self + 4) + offset);
            // A face already flagged before this call is not tested again and does not by itself
            // trigger removal.
            if (*(int*)((nint)face + 148) == 0)
            {
                // The flag becomes 1 when HasDistinctPoints returns 0 and stays 0 otherwise.
                int degenerate = HasDistinctPoints(Pts, face) == 0 ? 1 : 0;
                *(int*)((nint)face + 148) = degenerate;
                if (degenerate != 0)
                {
                    changed = 1;
                }
            }

            index = index + 1;
            offset = offset + 172;
            count = *(int*)((nint)self + 8);
        }
        // Removal runs after the loop, so it never shifts faces under the walk.
        if (changed != 0)
        {
            RemoveDegenerateFaces(self);
        }
    }

    public static unsafe void cqh(CGlMaterial* material)
    {
    }

    public static unsafe void cqi(CGlMaterial* material)
    {
    }

    public static unsafe short cqj(CGlMaterial* material)
    {
        return 0;
    }

    public static unsafe short cqk(CGlMaterial* material)
    {
        return 0;
    }

    public static unsafe short cql(CGlMaterial* material)
    {
        return 0;
    }

    /// <summary>
    /// GetMaterialCount and GetMaterialArraySize both return the element count at +8.
    /// </summary>
    public static unsafe int GetMaterialCount(ModelMaterialArray* self)
    {
        return *(int*)((nint)self + 8);
    }

    public static unsafe int GetMaterialArraySize(ModelMaterialArray* self)
    {
        return *(int*)((nint)self + 8);
    }

    /// <summary>
    /// Count minus one, so an empty array gives −1.
    /// </summary>
    public static unsafe int GetMaterialUpperBound(ModelMaterialArray* self)
    {
        return *(int*)((nint)self + 8) - 1;
    }

    /// <summary>
    /// Materials are 376 bytes each; index 2 is the buffer address plus 752.
    /// </summary>
    public static unsafe CGlMaterial* GetMaterialAt(ModelMaterialArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (CGlMaterial*)(nIndex * 376 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Appends a copy of newElement: the array grows by one through SetMaterialArraySize, then
    /// AssignMaterial fills the new last slot, and its index (the old count) is returned.
    /// </summary>
    public static unsafe int AddMaterial(ModelMaterialArray* self, CGlMaterial* newElement)
    {
        int index;
        index = *(int*)((nint)self + 8);
        if (index < 0)
        {
            AfxThrowInvalidArgException();
        }
        SetMaterialArraySize(self, index + 1, -1);
        // The buffer address is read again after the resize, because resizing may move the buffer.
        AssignMaterial((CGlMaterial*)(index * 376 + *(int*)((nint)self + 4)), newElement);
        return index;
    }

    public static unsafe CGlMaterial* MaterialElementAt(ModelMaterialArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (CGlMaterial*)(nIndex * 376 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Removes nCount materials starting at nIndex; a negative argument or a range past the count
    /// throws. For count 5, nIndex 1, nCount 2: slots 1 and 2 are destroyed, slots 3 and 4 move
    /// down to 1 and 2 (2 × 376 bytes), and the count becomes 3.
    /// </summary>
    public static unsafe void RemoveMaterialAt(ModelMaterialArray* self, int nIndex, int nCount)
    {
        if (nIndex >= 0 && nCount >= 0)
        {
            uint remaining;
            int offset, data, moveCount;
            int size = *(int*)((nint)self + 8);
            if (nCount + nIndex <= size)
            {
                moveCount = size - nIndex - nCount;
                // nCount 0 skips destruction; the do-while needs at least one element.
                if (0 < nCount)
                {
                    ModelMaterialArray* dataField = (ModelMaterialArray*)((nint)self + 4);
                    offset = nIndex * 376;
                    remaining = (uint)nCount;
                    do
                    {
                        DestructMaterial((CGlMaterial*)(offset + *(int*)dataField));
                        offset = offset + 376;
                        remaining = remaining - 1;
                    }
                    while (remaining > 0);
                }

                // The tail is moved bitwise, so its elements are not destroyed at their old
                // addresses.
                if (moveCount != 0)
                {
                    data = *(int*)((nint)self + 4);
                    memmove((void*)(nIndex * 376 + data), (void*)((nCount + nIndex) * 376 + data), (uint)(moveCount * 376));
                }

                *(int*)((nint)self + 8) = *(int*)((nint)self + 8) - nCount;
                return;
            }
        }
        AfxThrowInvalidArgException();
    }

    /// <summary>
    /// Looks up the slot StringToIntValueSlot returns for key and stores *newValue into it.
    /// </summary>
    public static unsafe void SetSigMapAt(CSigMap* self, sbyte* key, int* newValue)
    {
        *StringToIntValueSlot(self, key) = *newValue;
    }

    public static unsafe int GetMipCount(ModelMipArray* self)
    {
        return *(int*)((nint)self + 8);
    }

    public static unsafe int GetMipUpperBound(ModelMipArray* self)
    {
        return *(int*)((nint)self + 8) - 1;
    }

    /// <summary>
    /// Mips are 56 bytes each, the same size AssignMip copies.
    /// </summary>
    public static unsafe CGlMip* GetMipAt(ModelMipArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (CGlMip*)(nIndex * 56 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Same growth and copy order as AddMaterial, with 56-byte mips and AssignMip.
    /// </summary>
    public static unsafe int AddMip(ModelMipArray* self, CGlMip* newElement)
    {
        int index;
        index = *(int*)((nint)self + 8);
        if (index < 0)
        {
            AfxThrowInvalidArgException();
        }
        SetMipArraySize(self, index + 1, -1);
        AssignMip((CGlMip*)(index * 56 + *(int*)((nint)self + 4)), newElement);
        return index;
    }

    public static unsafe CGlMip* MipElementAt(ModelMipArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (CGlMip*)(nIndex * 56 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Same removal steps as RemoveMaterialAt with a 56-byte stride: destroy the range, memmove the
    /// tail down, lower the count.
    /// </summary>
    public static unsafe void RemoveMipAt(ModelMipArray* self, int nIndex, int nCount)
    {
        if (nIndex >= 0 && nCount >= 0)
        {
            uint remaining;
            int offset, data, moveCount;
            int size = *(int*)((nint)self + 8);
            if (nCount + nIndex <= size)
            {
                moveCount = size - nIndex - nCount;
                if (0 < nCount)
                {
                    ModelMipArray* dataField = (ModelMipArray*)((nint)self + 4);
                    offset = nIndex * 56;
                    remaining = (uint)nCount;
                    do
                    {
                        DestructMip((CGlMip*)(offset + *(int*)dataField));
                        offset = offset + 56;
                        remaining = remaining - 1;
                    }
                    while (remaining > 0);
                }

                if (moveCount != 0)
                {
                    data = *(int*)((nint)self + 4);
                    memmove((void*)(nIndex * 56 + data), (void*)((nCount + nIndex) * 56 + data), (uint)(moveCount * 56));
                }

                *(int*)((nint)self + 8) = *(int*)((nint)self + 8) - nCount;
                return;
            }
        }
        AfxThrowInvalidArgException();
    }

    public static unsafe int GetIxAnimInfoCount(ModelIxAnimInfoArray* self)
    {
        return *(int*)((nint)self + 8);
    }

    public static unsafe int GetIxAnimInfoUpperBound(ModelIxAnimInfoArray* self)
    {
        return *(int*)((nint)self + 8) - 1;
    }

    public static unsafe int GetFaceCount(CGlFaceArray* self)
    {
        return *(int*)((nint)self + 8);
    }

    /// <summary>
    /// Returns 1 for an empty array and 0 otherwise, as an int rather than a bool.
    /// </summary>
    public static unsafe int IsFaceArrayEmpty(CGlFaceArray* self)
    {
        return *(int*)((nint)self + 8) == 0 ? 1 : 0;
    }

    /// <summary>
    /// Setting the size to 0 through SetFaceArraySize empties the array.
    /// </summary>
    public static unsafe void RemoveAllFaces(CGlFaceArray* self)
    {
        SetFaceArraySize(self, 0, -1);
    }

    public static unsafe CGlFace* FaceElementAt(CGlFaceArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (CGlFace*)(nIndex * 172 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    public static unsafe int GetTrianglesCount(CGlTriangleMeshArray* self)
    {
        return *(int*)((nint)self + 8);
    }

    public static unsafe int GetTrianglesArraySize(CGlTriangleMeshArray* self)
    {
        return *(int*)((nint)self + 8);
    }

    public static unsafe int GetTrianglesUpperBound(CGlTriangleMeshArray* self)
    {
        return *(int*)((nint)self + 8) - 1;
    }

    public static unsafe void RemoveAllTriangles(CGlTriangleMeshArray* self)
    {
        SetTrianglesArraySize(self, 0, -1);
    }

    /// <summary>
    /// Appends through SetTrianglesAtGrow at index count, which grows the array by one, and returns
    /// that index.
    /// </summary>
    public static unsafe int AddTriangles(CGlTriangleMeshArray* self, CGlTriangles* newElement)
    {
        int index = *(int*)((nint)self + 8);
        SetTrianglesAtGrow(self, index, newElement);
        return index;
    }

    /// <summary>
    /// Triangle records are 32 bytes each.
    /// </summary>
    public static unsafe CGlTriangles* GetTrianglesAt(CGlTriangleMeshArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (CGlTriangles*)(nIndex * 32 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Same removal steps as RemoveMaterialAt with a 32-byte stride and DestructTriangles.
    /// </summary>
    public static unsafe void RemoveTrianglesAt(CGlTriangleMeshArray* self, int nIndex, int nCount)
    {
        if (nIndex >= 0 && nCount >= 0)
        {
            uint remaining;
            int offset, data, moveCount;
            int size = *(int*)((nint)self + 8);
            if (nCount + nIndex <= size)
            {
                moveCount = size - nIndex - nCount;
                if (0 < nCount)
                {
                    CGlTriangleMeshArray* dataField = (CGlTriangleMeshArray*)((nint)self + 4);
                    offset = nIndex * 32;
                    remaining = (uint)nCount;
                    do
                    {
                        DestructTriangles((CGlTriangles*)(offset + *(int*)dataField));
                        offset = offset + 32;
                        remaining = remaining - 1;
                    }
                    while (remaining > 0);
                }

                if (moveCount != 0)
                {
                    data = *(int*)((nint)self + 4);
                    memmove((void*)(nIndex * 32 + data), (void*)((nCount + nIndex) * 32 + data), (uint)(moveCount * 32));
                }

                *(int*)((nint)self + 8) = *(int*)((nint)self + 8) - nCount;
                return;
            }
        }
        AfxThrowInvalidArgException();
    }

    public static unsafe int GetInsertCount(CGlInsertArray* self)
    {
        return *(int*)((nint)self + 8);
    }

    public static unsafe int GetInsertArraySize(CGlInsertArray* self)
    {
        return *(int*)((nint)self + 8);
    }

    public static unsafe int GetInsertUpperBound(CGlInsertArray* self)
    {
        return *(int*)((nint)self + 8) - 1;
    }

    /// <summary>
    /// Insert records are 88 bytes each.
    /// </summary>
    public static unsafe CGlInsert* GetInsertAt(CGlInsertArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (CGlInsert*)(nIndex * 88 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Makes self an element-by-element copy of src: self is resized to src's count first, then
    /// each 88-byte record is copied through CopyInsert. Copying an array onto itself does nothing.
    /// </summary>
    public static unsafe void CopyInsertArray(CGlInsertArray* self, CGlInsertArray* src)
    {
        if ((nint)self != (nint)src)
        {
            SetInsertArraySize(self, *(int*)((nint)src + 8), -1);
            uint remaining;
            int destAddress, srcAddress;
            // Both buffer addresses are read after the resize, since resizing self may move its
            // buffer.
            int count = *(int*)((nint)src + 8);
            srcAddress = *(int*)((nint)src + 4);
            destAddress = *(int*)((nint)self + 4);
            if (count != 0)
            {
                remaining = (uint)count;
                do
                {
                    int current = destAddress;
                    destAddress = destAddress + 88;
                    CopyInsert((CGlInsert*)current, (CGlInsert*)srcAddress);
                    srcAddress = srcAddress + 88;
                    remaining = remaining - 1;
                }
                while (remaining > 0);
            }
        }
    }

    public static unsafe CGlInsert* InsertElementAt(CGlInsertArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (CGlInsert*)(nIndex * 88 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Same removal steps as RemoveMaterialAt with an 88-byte stride and DestructInsert.
    /// </summary>
    public static unsafe void RemoveInsertAt(CGlInsertArray* self, int nIndex, int nCount)
    {
        if (nIndex >= 0 && nCount >= 0)
        {
            uint remaining;
            int offset, data, moveCount;
            int size = *(int*)((nint)self + 8);
            if (nCount + nIndex <= size)
            {
                moveCount = size - nIndex - nCount;
                if (0 < nCount)
                {
                    CGlInsertArray* dataField = (CGlInsertArray*)((nint)self + 4);
                    offset = nIndex * 88;
                    remaining = (uint)nCount;
                    do
                    {
                        DestructInsert((CGlInsert*)(offset + *(int*)dataField));
                        offset = offset + 88;
                        remaining = remaining - 1;
                    }
                    while (remaining > 0);
                }

                if (moveCount != 0)
                {
                    data = *(int*)((nint)self + 4);
                    memmove((void*)(nIndex * 88 + data), (void*)((nCount + nIndex) * 88 + data), (uint)(moveCount * 88));
                }

                *(int*)((nint)self + 8) = *(int*)((nint)self + 8) - nCount;
                return;
            }
        }
        AfxThrowInvalidArgException();
    }

    public static unsafe int GetBlockPtrCount(CGlBlockPtrArray* self)
    {
        return *(int*)((nint)self + 8);
    }

    public static unsafe int GetBlockPtrUpperBound(CGlBlockPtrArray* self)
    {
        return *(int*)((nint)self + 8) - 1;
    }

    /// <summary>
    /// Elements are 4-byte CGlBlock pointers; the returned address is the slot holding the pointer.
    /// </summary>
    public static unsafe CGlBlock** GetBlockPtrAt(CGlBlockPtrArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (CGlBlock**)(nIndex * 4 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Removes nCount pointer slots starting at nIndex; no element is destroyed, so only the tail
    /// moves. Count 6, nIndex 4, nCount 2 gives moveCount 0: no memmove, count becomes 4.
    /// </summary>
    public static unsafe void RemoveBlockPtrAt(CGlBlockPtrArray* self, int nIndex, int nCount)
    {
        if (nIndex >= 0 && nCount >= 0)
        {
            int data, moveCount, size;
            int end = nCount + nIndex;
            size = *(int*)((nint)self + 8);
            if (end <= size)
            {
                moveCount = size - nIndex - nCount;
                if (moveCount != 0)
                {
                    data = *(int*)((nint)self + 4);
                    // moveCount << 2 is moveCount × 4, the byte size of the pointer slots moved.
                    memmove((void*)(nIndex * 4 + data), (void*)(end * 4 + data), (uint)(moveCount << 2));
                }

                *(int*)((nint)self + 8) = *(int*)((nint)self + 8) - nCount;
                return;
            }
        }
        AfxThrowInvalidArgException();
    }

    public static unsafe _float_xyz* GetFloatXyzAt(FloatXYZArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (_float_xyz*)(nIndex * 12 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// When storing, writes the count and then the elements; when loading, reads the count, resizes
    /// to it, and then reads that many elements into the resized buffer.
    /// </summary>
    public static unsafe void SerializeFloatXyzArray(FloatXYZArray* self, CArchive* archive)
    {
        // Bit 0 of the archive word at +24 clear selects the write path; set selects the read
        // path.
        if ((~*(int*)((nint)archive + 24) & 1) != 0)
        {
            WriteArchiveCount(archive, (uint)(*(int*)((nint)self + 8)));
        }
        else
        {
            uint size = ReadArchiveCount(archive);
            SetFloatXyzArraySize(self, (int)size, -1);
        }

        // Both the buffer address and the count are read after the branch, so on load they reflect
        // the resize.
        SerializeFloatXyzElements(archive, (_float_xyz*)(*(int*)((nint)self + 4)), *(int*)((nint)self + 8));
    }

    public static unsafe int GetIntUpperBound(IntArray* self)
    {
        return *(int*)((nint)self + 8) - 1;
    }

    public static unsafe int* GetIntAt(IntArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (int*)(nIndex * 4 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Same count-then-elements scheme as SerializeFloatXyzArray, over 4-byte ints through
    /// SerializeInts.
    /// </summary>
    public static unsafe void SerializeIntArray(IntArray* self, CArchive* archive)
    {
        if ((~*(int*)((nint)archive + 24) & 1) != 0)
        {
            WriteArchiveCount(archive, (uint)(*(int*)((nint)self + 8)));
        }
        else
        {
            uint size = ReadArchiveCount(archive);
            SetIntArraySize(self, (int)size, -1);
        }

        SerializeInts(archive, (int*)(*(int*)((nint)self + 4)), *(int*)((nint)self + 8));
    }

    public static unsafe int GetFloatCount(FloatArray* self)
    {
        return *(int*)((nint)self + 8);
    }

    public static unsafe float* GetFloatAt(FloatArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (float*)(nIndex * 4 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Same count-then-elements scheme as SerializeFloatXyzArray, over floats through
    /// SerializeFloatElements.
    /// </summary>
    public static unsafe void SerializeFloatArray(FloatArray* self, CArchive* archive)
    {
        if ((~*(int*)((nint)archive + 24) & 1) != 0)
        {
            WriteArchiveCount(archive, (uint)(*(int*)((nint)self + 8)));
        }
        else
        {
            uint size = ReadArchiveCount(archive);
            SetFloatArraySize(self, (int)size, -1);
        }

        SerializeFloatElements(archive, (float*)(*(int*)((nint)self + 4)), *(int*)((nint)self + 8));
    }

    /// <summary>
    /// A negative index throws; an index at or past the count grows the array to nIndex + 1, and
    /// the slot is then filled by AssignMaterial. With count 3 and nIndex 5, the size becomes 6.
    /// </summary>
    public static unsafe void SetMaterialAtGrow(ModelMaterialArray* self, int nIndex, CGlMaterial* newElement)
    {
        if (nIndex < 0)
        {
            AfxThrowInvalidArgException();
        }
        if (nIndex >= *(int*)((nint)self + 8))
        {
            SetMaterialArraySize(self, nIndex + 1, -1);
        }
        AssignMaterial((CGlMaterial*)(nIndex * 376 + *(int*)((nint)self + 4)), newElement);
    }

    /// <summary>
    /// Same as SetMaterialAtGrow for 56-byte mips through AssignMip.
    /// </summary>
    public static unsafe void SetMipAtGrow(ModelMipArray* self, int nIndex, CGlMip* newElement)
    {
        if (nIndex < 0)
        {
            AfxThrowInvalidArgException();
        }
        if (nIndex >= *(int*)((nint)self + 8))
        {
            SetMipArraySize(self, nIndex + 1, -1);
        }
        AssignMip((CGlMip*)(nIndex * 56 + *(int*)((nint)self + 4)), newElement);
    }

    public static unsafe CGlTriangles* TrianglesElementAt(CGlTriangleMeshArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (CGlTriangles*)(nIndex * 32 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    public static unsafe CGlInsert* InsertItemAt(CGlInsertArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (CGlInsert*)(nIndex * 88 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Copies nCount 88-byte insert records from pSrc to pDest through CopyInsert, advancing both
    /// pointers by 88; nCount 0 copies nothing.
    /// </summary>
    public static unsafe void CopyInsertElements(CGlInsert* pDest, CGlInsert* pSrc, int nCount)
    {
        if (nCount != 0)
        {
            uint remaining = (uint)nCount;
            do
            {
                CGlInsert* current = pDest;
                pDest = (CGlInsert*)((nint)pDest + 88);
                CopyInsert(current, pSrc);
                pSrc = (CGlInsert*)((nint)pSrc + 88);
                remaining = remaining - 1;
            }
            while (remaining > 0);
        }
    }

    public static unsafe CGlBlock** BlockPtrElementAt(CGlBlockPtrArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (CGlBlock**)(nIndex * 4 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    public static unsafe _float_xyz* FloatXyzElementAt(FloatXYZArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (_float_xyz*)(nIndex * 12 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Moves nCount 12-byte points through the archive in chunks of at most 178956970 elements, so
    /// one call never passes more than 2147483640 bytes, which stays below 2^31. For nCount 5 there
    /// is one chunk of 60 bytes.
    /// </summary>
    public static unsafe void SerializeFloatXyzElements(CArchive* ar, _float_xyz* pElements, int nCount)
    {
        uint readLeft, readChunk, writeLeft;
        _float_xyz* readCursor;
        uint writeChunk;
        _float_xyz* writeCursor;
        uint readBytes;
        // Bit 0 of the archive word at +24 clear means write, as in the array Serialize helpers.
        if ((~*(int*)((nint)ar + 24) & 1) != 0)
        {
            writeLeft = (uint)nCount;
            writeCursor = pElements;
            if ((uint)nCount > 0u)
            {
                do
                {
                    if (writeLeft < 178956970u)
                    {
                        writeChunk = writeLeft;
                    }
                    else
                    {
                        writeChunk = 178956970u;
                    }
                    uint writeBytes = writeChunk * 12u;
                    WriteArchive(ar, (void*)writeCursor, writeBytes);
                    writeLeft = writeLeft - writeChunk;
                    // The cursor advances by the bytes just written so the next chunk continues
                    // where this one ended.
                    writeCursor = (_float_xyz*)((int)writeBytes + (nint)writeCursor);
                }
                while (writeLeft > 0);
            }
        }
        else
        {
            readLeft = (uint)nCount;
            readCursor = pElements;
            if ((uint)nCount > 0u)
            {
                do
                {
                    if (readLeft < 178956970u)
                    {
                        readChunk = readLeft;
                    }
                    else
                    {
                        readChunk = 178956970u;
                    }
                    readBytes = readChunk * 12u;
                    // The read path mirrors the write path: the same chunk limit, reading into the
                    // caller's buffer.
                    ReadArchive(ar, (void*)readCursor, readBytes);
                    readLeft = readLeft - readChunk;
                    readCursor = (_float_xyz*)((int)readBytes + (nint)readCursor);
                }
                while (readLeft > 0);
            }
        }
    }

    public static unsafe int* IntElementAt(IntArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (int*)(nIndex * 4 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    public static unsafe float* FloatElementAt(FloatArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (float*)(nIndex * 4 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Same chunked transfer as SerializeFloatXyzElements for 4-byte floats: at most 536870911
    /// elements (2147483644 bytes) per archive call.
    /// </summary>
    public static unsafe void SerializeFloatElements(CArchive* ar, float* pElements, int nCount)
    {
        uint writeChunk, writeLeft, readLeft, readChunk;
        float* readCursor;
        if ((~*(int*)((nint)ar + 24) & 1) != 0)
        {
            writeLeft = (uint)nCount;
            float* writeCursor = pElements;
            if ((uint)nCount > 0u)
            {
                do
                {
                    if (writeLeft < 536870911u)
                    {
                        writeChunk = writeLeft;
                    }
                    else
                    {
                        writeChunk = 536870911u;
                    }
                    WriteArchive(ar, (void*)writeCursor, writeChunk * 4u);
                    writeLeft = writeLeft - writeChunk;
                    writeCursor = (float*)((int)(writeChunk * 4u) + (nint)writeCursor);
                }
                while (writeLeft > 0);
            }
        }
        else
        {
            readLeft = (uint)nCount;
            readCursor = pElements;
            if ((uint)nCount > 0u)
            {
                do
                {
                    if (readLeft < 536870911u)
                    {
                        readChunk = readLeft;
                    }
                    else
                    {
                        readChunk = 536870911u;
                    }
                    uint readBytes = readChunk * 4u;
                    ReadArchive(ar, (void*)readCursor, readBytes);
                    readLeft = readLeft - readChunk;
                    readCursor = (float*)((int)readBytes + (nint)readCursor);
                }
                while (readLeft > 0);
            }
        }
    }

    /// <summary>
    /// Copies a 56-byte mip record: the byte at +0, eight ints at +4 to +32, four strings at +36 to
    /// +48 through AssignSimpleString, and the four bytes at +52 to +55.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe CGlMip* AssignMip(CGlMip* dest, CGlMip* src)
    {
        *(sbyte*)dest = *(sbyte*)src;
        *(int*)((nint)dest + 4) = *(int*)((nint)src + 4);
        *(int*)((nint)dest + 8) = *(int*)((nint)src + 8);
        *(int*)((nint)dest + 12) = *(int*)((nint)src + 12);
        *(int*)((nint)dest + 16) = *(int*)((nint)src + 16);
        *(int*)((nint)dest + 20) = *(int*)((nint)src + 20);
        *(int*)((nint)dest + 24) = *(int*)((nint)src + 24);
        *(int*)((nint)dest + 28) = *(int*)((nint)src + 28);
        *(int*)((nint)dest + 32) = *(int*)((nint)src + 32);
        AssignSimpleString((ATL.CSimpleStringT*)((nint)dest + 36), (ATL.CSimpleStringT*)((nint)src + 36));
        AssignSimpleString((ATL.CSimpleStringT*)((nint)dest + 40), (ATL.CSimpleStringT*)((nint)src + 40));
        AssignSimpleString((ATL.CSimpleStringT*)((nint)dest + 44), (ATL.CSimpleStringT*)((nint)src + 44));
        AssignSimpleString((ATL.CSimpleStringT*)((nint)dest + 48), (ATL.CSimpleStringT*)((nint)src + 48));
        // The last four bytes are copied one by one, with distance (src minus dest) mapping each
        // destination byte to its source byte.
        CGlMip* cursor = (CGlMip*)((nint)dest + 52);
        uint remaining;
        CGlMip* distance = (CGlMip*)((nint)src - (nint)dest);
        remaining = 4u;
        do
        {
            *(sbyte*)cursor = *(sbyte*)((nint)distance + (nint)cursor);
            cursor = (CGlMip*)((nint)cursor + 1);
            remaining = remaining - 1;
        }
        while (remaining > 0);
        // Returns dest so assignments can be chained.
        return dest;
    }

    /// <summary>
    /// Copies a shader record: a string at +0, a float at +4, an int at +8, a short at +12 and ints
    /// at +16 and +20, then three 32-byte sub-records at +24, +56 and +88.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe CGlMatShader* AssignMaterialShader(CGlMatShader* dest, CGlMatShader* src)
    {
        AssignSimpleString((ATL.CSimpleStringT*)dest, (ATL.CSimpleStringT*)src);
        *(float*)((nint)dest + 4) = *(float*)((nint)src + 4);
        *(int*)((nint)dest + 8) = *(int*)((nint)src + 8);
        *(short*)((nint)dest + 12) = *(short*)((nint)src + 12);
        *(int*)((nint)dest + 16) = *(int*)((nint)src + 16);
        *(int*)((nint)dest + 20) = *(int*)((nint)src + 20);
        // Each sub-record has the layout AssignShaderTex copies: int +0, int +4, short +8, floats
        // +12/+16/+20, string +24, shorts +28/+30. destTex starts 4 bytes into the sub-record and
        // srcTex 12 bytes in, so the offsets in the loop are taken relative to those starts.
        CGlMatShader* destTex;
        CGlMatShader* srcTex = (CGlMatShader*)((nint)src + 36);
        destTex = (CGlMatShader*)((nint)dest + 28);
        uint remaining;
        CGlMatShader* distance = (CGlMatShader*)((nint)src - (nint)dest);
        remaining = 3u;
        do
        {
            *(int*)((nint)destTex - 4) = *(int*)((nint)srcTex - 12);
            *(int*)destTex = *(int*)((nint)distance + (nint)destTex);
            *(short*)((nint)destTex + 4) = *(short*)((nint)srcTex - 4);
            *(float*)((nint)destTex + 8) = *(float*)srcTex;
            *(float*)((nint)destTex + 12) = *(float*)((nint)srcTex + 4);
            *(float*)((nint)destTex + 16) = *(float*)((nint)srcTex + 8);
            // The string field is copied through AssignSimpleString, not bitwise.
            AssignSimpleString((ATL.CSimpleStringT*)((nint)destTex + 20), (ATL.CSimpleStringT*)((nint)srcTex + 12));
            *(short*)((nint)destTex + 24) = *(short*)((nint)srcTex + 16);
            *(short*)((nint)destTex + 26) = *(short*)((nint)srcTex + 18);
            srcTex = (CGlMatShader*)((nint)srcTex + 32);
            destTex = (CGlMatShader*)((nint)destTex + 32);
            remaining = remaining - 1;
        }
        while (remaining > 0);
        return dest;
    }

    /// <summary>
    /// Copies one 32-byte record field by field; the string at +24 goes through AssignSimpleString,
    /// and the padding bytes after the short at +8 are not copied.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe CGlShaderTex* AssignShaderTex(CGlShaderTex* dest, CGlShaderTex* src)
    {
        *(int*)dest = *(int*)src;
        *(int*)((nint)dest + 4) = *(int*)((nint)src + 4);
        *(short*)((nint)dest + 8) = *(short*)((nint)src + 8);
        *(float*)((nint)dest + 12) = *(float*)((nint)src + 12);
        *(float*)((nint)dest + 16) = *(float*)((nint)src + 16);
        *(float*)((nint)dest + 20) = *(float*)((nint)src + 20);
        AssignSimpleString((ATL.CSimpleStringT*)((nint)dest + 24), (ATL.CSimpleStringT*)((nint)src + 24));
        *(short*)((nint)dest + 28) = *(short*)((nint)src + 28);
        *(short*)((nint)dest + 30) = *(short*)((nint)src + 30);
        return dest;
    }

    /// <summary>
    /// Builds the CString at the start of the association from the null-terminated key.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe CSigMap.CAssoc* ConstructSigMapAssoc(CSigMap.CAssoc* self, sbyte* key)
    {
        ConstructStringFromChars((ATL.CStringT*)self, key);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe CSigMap.CPair* ConstructSigMapPair(CSigMap.CPair* self, sbyte* keyval)
    {
        ConstructStringFromChars((ATL.CStringT*)self, keyval);
        return self;
    }

    /// <summary>
    /// Returns self without writing any field.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe CSize* ConstructSize(CSize* self)
    {
        return self;
    }

    /// <summary>
    /// These math wrappers work in double and round the result back to float.
    /// </summary>
    public static float fabs(float _X)
    {
        return (float)System.Math.Abs((double)_X);
    }

    public static float fabsf(float _X)
    {
        return (float)System.Math.Abs((double)_X);
    }

    public static unsafe int GetDWordCount(CDWordArray* self)
    {
        return *(int*)((nint)self + 8);
    }

    public static unsafe int GetByteCount(CByteArray* self)
    {
        return *(int*)((nint)self + 8);
    }

    public static float sin(float _X)
    {
        return (float)System.Math.Sin((double)_X);
    }

    public static float sinf(float _X)
    {
        return (float)System.Math.Sin((double)_X);
    }

    public static float cos(float _X)
    {
        return (float)System.Math.Cos((double)_X);
    }

    public static float cosf(float _X)
    {
        return (float)System.Math.Cos((double)_X);
    }

    /// <summary>
    /// Appends through SetDWordAtGrow at index count and returns that index.
    /// </summary>
    public static unsafe int AddDWord(CDWordArray* self, uint newElement)
    {
        int index = *(int*)((nint)self + 8);
        SetDWordAtGrow(self, index, newElement);
        return index;
    }

    public static unsafe int GetByteArraySize(CByteArray* self)
    {
        return *(int*)((nint)self + 8);
    }

    public static unsafe uint* GetDWordAt(CDWordArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (uint*)(nIndex * 4 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    public static unsafe uint* DWordElementAt(CDWordArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (uint*)(nIndex * 4 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    public static unsafe int GetDWordArraySize(CDWordArray* self)
    {
        return *(int*)((nint)self + 8);
    }

    public static float sqrt(float _X)
    {
        return (float)System.Math.Sqrt((double)_X);
    }

    public static float sqrtf(float _X)
    {
        return (float)System.Math.Sqrt((double)_X);
    }

    /// <summary>
    /// Bytes need no stride, so the address is the buffer plus nIndex.
    /// </summary>
    public static unsafe byte* GetByteAt(CByteArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (byte*)(*(int*)((nint)self + 4) + nIndex);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    public static unsafe byte* ByteElementAt(CByteArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (byte*)(*(int*)((nint)self + 4) + nIndex);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Counts how many of the three 32-byte sub-records (at +24, +56 and +88) have a first int
    /// equal to MapType; the result is between 0 and 3.
    /// </summary>
    public static unsafe int CountShaderTexWithMapType(CGlMatShader* self, int MapType)
    {
        uint remaining;
        CGlMatShader* mapTypeField;
        int matches = 0;
        mapTypeField = (CGlMatShader*)((nint)self + 24);
        remaining = 3u;
        do
        {
            if (*(int*)mapTypeField == MapType)
            {
                matches = matches + 1;
            }
            mapTypeField = (CGlMatShader*)((nint)mapTypeField + 32);
            remaining = remaining - 1;
        }
        while (remaining > 0);
        return matches;
    }

    /// <summary>
    /// Zeroes the first 24 bytes of the status as three 8-byte words.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe CFileStatus* ConstructFileStatus(CFileStatus* self)
    {
        *(long*)self = 0L;
        *(long*)((nint)self + 8) = 0L;
        *(long*)((nint)self + 16) = 0L;
        return self;
    }

    public static unsafe CGlMaterial* MaterialItemAt(ModelMaterialArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (CGlMaterial*)(nIndex * 376 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    public static unsafe int GetMtsTextureCount(CMtsTexturesPtrArray* self)
    {
        return *(int*)((nint)self + 8);
    }

    /// <summary>
    /// Elements are 12 bytes each.
    /// </summary>
    public static unsafe mts_texture_ptrs* GetMtsTextureAt(CMtsTexturesPtrArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (mts_texture_ptrs*)(nIndex * 12 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Same count-then-elements scheme as SerializeFloatXyzArray, handing elements to
    /// SerializeMtsTexturePtrElements.
    /// </summary>
    public static unsafe void SerializeMtsTextureArray(CMtsTexturesPtrArray* self, CArchive* archive)
    {
        if ((~*(int*)((nint)archive + 24) & 1) != 0)
        {
            WriteArchiveCount(archive, (uint)(*(int*)((nint)self + 8)));
        }
        else
        {
            uint size = ReadArchiveCount(archive);
            SetMtsTextureArraySize(self, (int)size, -1);
        }

        SerializeMtsTexturePtrElements(archive, (mts_texture_ptrs*)(*(int*)((nint)self + 4)), *(int*)((nint)self + 8));
    }

    public static unsafe int GetMtsObjCount(CMtsObjArray* self)
    {
        return *(int*)((nint)self + 8);
    }

    public static unsafe int GetMtsObjArraySize(CMtsObjArray* self)
    {
        return *(int*)((nint)self + 8);
    }

    /// <summary>
    /// Same growth and copy order as AddMaterial with 408-byte objects and AssignMtsObj.
    /// </summary>
    public static unsafe int AddMtsObj(CMtsObjArray* self, CMtsObj* newElement)
    {
        int index;
        index = *(int*)((nint)self + 8);
        if (index < 0)
        {
            AfxThrowInvalidArgException();
        }
        SetMtsObjArraySize(self, index + 1, -1);
        AssignMtsObj((CMtsObj*)(index * 408 + *(int*)((nint)self + 4)), newElement);
        return index;
    }

    public static unsafe CMtsObj* GetMtsObjAt(CMtsObjArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (CMtsObj*)(nIndex * 408 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    public static unsafe int GetAnimationBlockCount(CMtsAnimationBlockArray* self)
    {
        return *(int*)((nint)self + 8);
    }

    public static unsafe int IsAnimationBlockArrayEmpty(CMtsAnimationBlockArray* self)
    {
        return *(int*)((nint)self + 8) == 0 ? 1 : 0;
    }

    /// <summary>
    /// Animation blocks are 132 bytes each.
    /// </summary>
    public static unsafe _gmt_asm* GetAnimationBlockAt(CMtsAnimationBlockArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (_gmt_asm*)(nIndex * 132 + *(int*)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Same count-then-elements scheme, handing elements to SerializeAnimationBlockElements.
    /// </summary>
    public static unsafe void SerializeAnimationBlockArray(CMtsAnimationBlockArray* self, CArchive* archive)
    {
        if ((~*(int*)((nint)archive + 24) & 1) != 0)
        {
            WriteArchiveCount(archive, (uint)(*(int*)((nint)self + 8)));
        }
        else
        {
            uint size = ReadArchiveCount(archive);
            SetAnimationBlockArraySize(self, (int)size, -1);
        }

        SerializeAnimationBlockElements(archive, (_gmt_asm*)(*(int*)((nint)self + 4)), *(int*)((nint)self + 8));
    }

    /// <summary>
    /// Always runs DestructMtsObj; the memory is freed only when bit 0 of flags is set. The same
    /// address is returned in both cases, and it must not be used after being freed.
    /// </summary>
    public static unsafe void* DeleteMtsObj(CMtsObj* self, uint flags)
    {
        DestructMtsObj(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }
        return (void*)self;
    }
}

internal partial class Module
{
    /// <summary>
    /// Copies one 48-byte tag into storage whose string field has not been set up yet. Scalar
    /// fields are copied one by one at their offsets, and bytes 27 and 43 are left untouched. The
    /// string at offset 44 gets its own cloned data block rather than sharing the source's. Because
    /// the field is written without being read first, this suits raw storage. AssignObjTag is for a
    /// target that already holds a string.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe CGlObjTag* CopyConstructObjTag(CGlObjTag* self, CGlObjTag* source)
    {
        *(sbyte*)(self) = *(sbyte*)(source);
        *(float*)((nint)(self) + 4) = *(float*)((nint)(source) + 4);
        *(float*)((nint)(self) + 8) = *(float*)((nint)(source) + 8);
        *(float*)((nint)(self) + 12) = *(float*)((nint)(source) + 12);
        *(float*)((nint)(self) + 16) = *(float*)((nint)(source) + 16);
        *(float*)((nint)(self) + 20) = *(float*)((nint)(source) + 20);
        *(sbyte*)((nint)(self) + 24) = *(sbyte*)((nint)(source) + 24);
        *(sbyte*)((nint)(self) + 25) = *(sbyte*)((nint)(source) + 25);
        *(sbyte*)((nint)(self) + 26) = *(sbyte*)((nint)(source) + 26);
        *(short*)((nint)(self) + 28) = *(short*)((nint)(source) + 28);
        *(sbyte*)((nint)(self) + 30) = *(sbyte*)((nint)(source) + 30);
        *(sbyte*)((nint)(self) + 31) = *(sbyte*)((nint)(source) + 31);
        *(sbyte*)((nint)(self) + 32) = *(sbyte*)((nint)(source) + 32);
        *(sbyte*)((nint)(self) + 33) = *(sbyte*)((nint)(source) + 33);
        *(short*)((nint)(self) + 34) = *(short*)((nint)(source) + 34);
        *(sbyte*)((nint)(self) + 36) = *(sbyte*)((nint)(source) + 36);
        *(sbyte*)((nint)(self) + 37) = *(sbyte*)((nint)(source) + 37);
        *(short*)((nint)(self) + 38) = *(short*)((nint)(source) + 38);
        *(short*)((nint)(self) + 40) = *(short*)((nint)(source) + 40);
        *(sbyte*)((nint)(self) + 42) = *(sbyte*)((nint)(source) + 42);
        // The string field holds a pointer to the character data. The ATL string header sits 16
        // bytes before that data, so the header address is the field value minus 16.
        ATL.CStringData* stringData;
        CGlObjTag* nameField = ((CGlObjTag*)((nint)(self) + 44));
        // Clones the source's string header and data, then stores the clone's character pointer
        // (header + 16) in the target field. Both the read and the write use a 4-byte int, so this
        // layout assumes 32-bit addresses.
        stringData = CloneStringData((*(int*)((nint)(source) + 44) - 16));
        *(int*)(nameField) = ((int)((nint)(stringData) + 16));
        // Returns the target so callers can chain the copy, as a copy constructor does.
        return (self);
        
    }
    /// <summary>
    /// Overwrites an existing 48-byte tag with the source's fields, using the same offsets as
    /// CopyConstructObjTag. The string at 44 goes through AssignSimpleString, so the target must
    /// already hold a valid string. AddObjTag and SetObjTagAtGrow use this after resizing the
    /// array.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe CGlObjTag* AssignObjTag(CGlObjTag* self, CGlObjTag* source)
    {
        *(sbyte*)(self) = *(sbyte*)(source);
        *(float*)((nint)(self) + 4) = *(float*)((nint)(source) + 4);
        *(float*)((nint)(self) + 8) = *(float*)((nint)(source) + 8);
        *(float*)((nint)(self) + 12) = *(float*)((nint)(source) + 12);
        *(float*)((nint)(self) + 16) = *(float*)((nint)(source) + 16);
        *(float*)((nint)(self) + 20) = *(float*)((nint)(source) + 20);
        *(sbyte*)((nint)(self) + 24) = *(sbyte*)((nint)(source) + 24);
        *(sbyte*)((nint)(self) + 25) = *(sbyte*)((nint)(source) + 25);
        *(sbyte*)((nint)(self) + 26) = *(sbyte*)((nint)(source) + 26);
        *(short*)((nint)(self) + 28) = *(short*)((nint)(source) + 28);
        *(sbyte*)((nint)(self) + 30) = *(sbyte*)((nint)(source) + 30);
        *(sbyte*)((nint)(self) + 31) = *(sbyte*)((nint)(source) + 31);
        *(sbyte*)((nint)(self) + 32) = *(sbyte*)((nint)(source) + 32);
        *(sbyte*)((nint)(self) + 33) = *(sbyte*)((nint)(source) + 33);
        *(short*)((nint)(self) + 34) = *(short*)((nint)(source) + 34);
        *(sbyte*)((nint)(self) + 36) = *(sbyte*)((nint)(source) + 36);
        *(sbyte*)((nint)(self) + 37) = *(sbyte*)((nint)(source) + 37);
        *(short*)((nint)(self) + 38) = *(short*)((nint)(source) + 38);
        *(short*)((nint)(self) + 40) = *(short*)((nint)(source) + 40);
        *(sbyte*)((nint)(self) + 42) = *(sbyte*)((nint)(source) + 42);
        // The string is handed to AssignSimpleString instead of being copied raw, so the target's
        // existing string data is handled by the string code rather than overwritten by a pointer
        // copy.
        AssignSimpleString(((ATL.CSimpleStringT*)((nint)(self) + 44)), ((ATL.CSimpleStringT*)((nint)(source) + 44)));
        return (self);
        
    }
    /// <summary>
    /// Does no work on the object and returns the same pointer. Construction has no fields to set
    /// up here.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe CTrkMaker* ConstructTrkMaker(CTrkMaker* a)
    {
        return (a);
        
    }
    /// <summary>
    /// Empty, so destroying a CTrkMaker through this method releases nothing.
    /// </summary>
    public static unsafe void DestructTrkMaker(CTrkMaker* a)
    {
    }
    /// <summary>
    /// Copies a 64-byte track detail: seven doubles at offsets 0 to 48, then a string at 56. The
    /// string is built with the same header-clone step as CopyConstructObjTag, so the target gets
    /// independent string data. Bytes 60 to 63 are not touched.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe _vars_track_detail* CopyConstructTrackDetail(_vars_track_detail* self, _vars_track_detail* source)
    {
        *(double*)(self) = *(double*)(source);
        *(double*)((nint)(self) + 8) = *(double*)((nint)(source) + 8);
        *(double*)((nint)(self) + 16) = *(double*)((nint)(source) + 16);
        *(double*)((nint)(self) + 24) = *(double*)((nint)(source) + 24);
        *(double*)((nint)(self) + 32) = *(double*)((nint)(source) + 32);
        *(double*)((nint)(self) + 40) = *(double*)((nint)(source) + 40);
        *(double*)((nint)(self) + 48) = *(double*)((nint)(source) + 48);
        ATL.CStringData* stringData;
        _vars_track_detail* nameField = ((_vars_track_detail*)((nint)(self) + 56));
        // Subtracting 16 from the stored character pointer reaches the ATL string header to clone.
        // Adding 16 to the clone gives the new character pointer stored in the target.
        stringData = CloneStringData((*(int*)((nint)(source) + 56) - 16));
        *(int*)(nameField) = ((int)((nint)(stringData) + 16));
        return (self);
        
    }
    /// <summary>
    /// Builds a string in place from nLength chars at pch, using the string manager from
    /// AfxGetStringManager. Returns the same pointer, as a constructor does.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe ATL.CStringT* ConstructStringFromChars(ATL.CStringT* a, sbyte* pch, int nLength)
    {
        ConstructSimpleStringFromChars(((ATL.CSimpleStringT*)(a)), pch, nLength, AfxGetStringManager());
        return (a);
        
    }
    /// <summary>
    /// Returns the address of one 112-byte traction element. Offset 4 of the array holds the
    /// element base address and offset 8 holds the element count. Every array accessor in this
    /// class reads the same two offsets.
    /// </summary>
    public static unsafe _track_traction* TrackTractionElementAt(CTrackTractionArray* a, int nIndex)
    {
        // Accepts only 0 <= nIndex < count. A negative index or one equal to the count takes the
        // throw path.
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            // Address = base + nIndex * 112. For example, index 2 on base B gives B + 224.
            return ((_track_traction*)(((nIndex * 112) + *(int*)((nint)(a) + 4))));
        }
        // For an out-of-range index, control reaches the null return only if
        // AfxThrowInvalidArgException comes back.
        AfxThrowInvalidArgException();
        return null;
        
    }
    /// <summary>
    /// Writes or reads a traction array. When storing, the element count is written first and then
    /// the raw elements. When loading, the count is read first and the array is resized to it
    /// before the elements are read into the new buffer. The count must come before the elements in
    /// the stream because the load side needs it to size the buffer.
    /// </summary>
    public static unsafe void SerializeTrackTractionArray(CTrackTractionArray* a, CArchive* ar)
    {
        // Mode test shared by every serializer here. When bit 0 of the archive word at offset 24
        // is clear, the code takes the storing branch (WriteArchiveCount / WriteArchive). When the
        // bit is set, it takes the loading branch.
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            // Only the count goes out here. The elements follow in SerializeTrackTractionElements.
            WriteArchiveCount(ar, ((uint)(*(int*)((nint)(a) + 8))));
        }
        else
        {
            uint nNewSize;
            // The count comes back as unsigned and is passed to the resize as an int. The resize
            // runs before the element read, so offsets 4 and 8 describe a buffer of the loaded
            // size.
            nNewSize = ReadArchiveCount(ar);
            SetTrackTractionArraySize(a, ((int)(nNewSize)), (-1));
        }
        // Runs after either branch. It re-reads the base and count, so on load it uses the buffer
        // just resized.
        SerializeTrackTractionElements(ar, ((_track_traction*)(*(int*)((nint)(a) + 4))), *(int*)((nint)(a) + 8));
    }
    /// <summary>
    /// Same bounds-checked lookup as the other accessors, with 28-byte elements. Index 3 on base B
    /// gives B + 84.
    /// </summary>
    public static unsafe _vars_track_material* GetTrackMaterialAt(TrackMaterialArray* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((_vars_track_material*)(((nIndex * 28) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    /// <summary>
    /// Appends by writing at index == current count. SetTractionTexCoordAtGrow enlarges the array
    /// for that index. The element is passed by value and the new index is returned. Example: count
    /// 5 puts the element at 5, and the count then reads 6.
    /// </summary>
    public static unsafe int AddTractionTexCoord(TractionTexCoordArray* a, _traction_tex_coord newElement)
    {
        int nIndex;
        nIndex = *(int*)((nint)(a) + 8);
        SetTractionTexCoordAtGrow(a, nIndex, newElement);
        return nIndex;
        
    }
    /// <summary>
    /// Appends one 32-byte vertical object. The current count becomes the new index, the array is
    /// resized to count + 1, and the element is assigned into the new last slot. Returns that
    /// index.
    /// </summary>
    public static unsafe int AddVerticalObj(VerticalObjArray* a, VARS_TRACK_VERTICALOBJ* newElement)
    {
        int nIndex;
        nIndex = *(int*)((nint)(a) + 8);
        // Guards against a negative stored count before it is used as an index and a size.
        if ((nIndex < 0))
        {
            AfxThrowInvalidArgException();
        }
        // Resizes before assigning because the slot at nIndex does not exist until the array holds
        // nIndex + 1 elements. The second argument is -1, as in every resize call in this class.
        SetVerticalObjArraySize(a, (nIndex + 1), (-1));
        // The base is read after the resize, since resizing can change the address at offset 4.
        // The slot is assigned rather than raw-copied, so its strings go through
        // AssignVerticalObj. Example: index 4 gives base + 128.
        AssignVerticalObj(((VARS_TRACK_VERTICALOBJ*)(((nIndex * 32) + *(int*)((nint)(a) + 4)))),
                        newElement);
        return nIndex;
        
    }
    /// <summary>
    /// Reads the element count at offset 8.
    /// </summary>
    public static unsafe int GetInfieldObjCount(InfieldObjArray* a)
    {
        return *(int*)((nint)(a) + 8);
        
    }
    /// <summary>
    /// Appends one 40-byte infield object: index = count, resize to count + 1, then
    /// AssignInfieldObj into base + index * 40. For example, count 2 fills base + 80 and returns 2.
    /// </summary>
    public static unsafe int AddInfieldObj(InfieldObjArray* a, VARS_TRACK_INFIELDOBJ* newElement)
    {
        int nIndex;
        nIndex = *(int*)((nint)(a) + 8);
        if ((nIndex < 0))
        {
            AfxThrowInvalidArgException();
        }
        // The resize must come before the assign so that the target slot exists and the base
        // pointer is current.
        SetInfieldObjArraySize(a, (nIndex + 1), (-1));
        AssignInfieldObj(((VARS_TRACK_INFIELDOBJ*)(((nIndex * 40) + *(int*)((nint)(a) + 4)))),
                        newElement);
        return nIndex;
        
    }
    /// <summary>
    /// Bounds-checked lookup of a 40-byte infield element. Index 1 gives base + 40, and an
    /// out-of-range index throws.
    /// </summary>
    public static unsafe VARS_TRACK_INFIELDOBJ* GetInfieldObjAt(InfieldObjArray* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((VARS_TRACK_INFIELDOBJ*)(((nIndex * 40) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    public static unsafe int GetOutfieldObjCount(OutfieldObjArray* a)
    {
        return *(int*)((nint)(a) + 8);
        
    }
    /// <summary>
    /// Appends one 44-byte outfield object with the same count, resize, assign order as
    /// AddInfieldObj. Index 3 lands at base + 132.
    /// </summary>
    public static unsafe int AddOutfieldObj(OutfieldObjArray* a, VARS_TRACK_OUTFIELDOBJ* newElement)
    {
        int nIndex;
        nIndex = *(int*)((nint)(a) + 8);
        if ((nIndex < 0))
        {
            AfxThrowInvalidArgException();
        }
        SetOutfieldObjArraySize(a, (nIndex + 1), (-1));
        AssignOutfieldObj(((VARS_TRACK_OUTFIELDOBJ*)(((nIndex * 44) + *(int*)((nint)(a) + 4)))),
                        newElement);
        return nIndex;
        
    }
    /// <summary>
    /// Bounds-checked lookup of a 44-byte outfield element.
    /// </summary>
    public static unsafe VARS_TRACK_OUTFIELDOBJ* GetOutfieldObjAt(OutfieldObjArray* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((VARS_TRACK_OUTFIELDOBJ*)(((nIndex * 44) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    /// <summary>
    /// Same count-then-elements scheme as SerializeTrackTractionArray, applied to the material
    /// write array. On load, the array is resized to the stored count before its elements are read.
    /// </summary>
    public static unsafe void SerializeGmtWriteMaterialArray(GmtrWriteMaterialArray* a, CArchive* ar)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            WriteArchiveCount(ar, ((uint)(*(int*)((nint)(a) + 8))));
        }
        else
        {
            uint nNewSize;
            nNewSize = ReadArchiveCount(ar);
            SetGmtWriteMaterialArraySize(a, ((int)(nNewSize)), (-1));
        }
        SerializeGmtWriteMaterialElements(ar, ((gmtr_write_material*)(*(int*)((nint)(a) + 4))), *(int*)((nint)(a) + 8));
    }
    /// <summary>
    /// Reads the tag count at offset 8.
    /// </summary>
    public static unsafe int GetObjTagCount(CGlObjTagArray* a)
    {
        return *(int*)((nint)(a) + 8);
        
    }
    /// <summary>
    /// Appends a tag: index = count, resize to count + 1, then AssignObjTag into the new slot.
    /// Returns the index.
    /// </summary>
    public static unsafe int AddObjTag(CGlObjTagArray* a, CGlObjTag* newElement)
    {
        int nIndex;
        nIndex = *(int*)((nint)(a) + 8);
        if ((nIndex < 0))
        {
            AfxThrowInvalidArgException();
        }
        SetObjTagArraySize(a, (nIndex + 1), (-1));
        // Slot address = base + nIndex * 48, where base is read after the resize. Index 2 gives
        // base + 96.
        AssignObjTag(((CGlObjTag*)(((nIndex * 48) + *(int*)((nint)(a) + 4)))), newElement);
        return nIndex;
        
    }
    /// <summary>
    /// Bounds-checked lookup of a 48-byte tag. Indexes below 0 or at or above the count throw.
    /// </summary>
    public static unsafe CGlObjTag* GetObjTagAt(CGlObjTagArray* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((CGlObjTag*)(((nIndex * 48) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    /// <summary>
    /// Writes the tag count and then the raw tags. When loading, it reads the count, resizes, and
    /// fills the resized buffer.
    /// </summary>
    public static unsafe void SerializeObjTagArray(CGlObjTagArray* a, CArchive* ar)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            WriteArchiveCount(ar, ((uint)(*(int*)((nint)(a) + 8))));
        }
        else
        {
            uint nNewSize;
            nNewSize = ReadArchiveCount(ar);
            SetObjTagArraySize(a, ((int)(nNewSize)), (-1));
        }
        SerializeObjTagElements(ar, ((CGlObjTag*)(*(int*)((nint)(a) + 4))), *(int*)((nint)(a) + 8));
    }
    /// <summary>
    /// Reads the track detail count at offset 8.
    /// </summary>
    public static unsafe int GetTrackDetailCount(TrackDetailArray* a)
    {
        return *(int*)((nint)(a) + 8);
        
    }
    /// <summary>
    /// Bounds-checked lookup of a 64-byte detail. Index 3 gives base + 192.
    /// </summary>
    public static unsafe _vars_track_detail* GetTrackDetailAt(TrackDetailArray* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((_vars_track_detail*)(((nIndex * 64) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    /// <summary>
    /// Serializes the detail array with the count first. On load, the array is resized before
    /// SerializeTrackDetailElements fills it.
    /// </summary>
    public static unsafe void SerializeTrackDetailArray(TrackDetailArray* a, CArchive* ar)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            WriteArchiveCount(ar, ((uint)(*(int*)((nint)(a) + 8))));
        }
        else
        {
            uint nNewSize;
            nNewSize = ReadArchiveCount(ar);
            SetTrackDetailArraySize(a, ((int)(nNewSize)), (-1));
        }
        SerializeTrackDetailElements(ar, ((_vars_track_detail*)(*(int*)((nint)(a) + 4))), *(int*)((nint)(a) + 8));
    }
    /// <summary>
    /// Reads the element count at offset 8.
    /// </summary>
    public static unsafe int GetTsoCount(TsoArray* a)
    {
        return *(int*)((nint)(a) + 8);
        
    }
    /// <summary>
    /// Bounds-checked lookup of a 72-byte element. Index 2 gives base + 144.
    /// </summary>
    public static unsafe _vars_track_tso* GetTsoAt(TsoArray* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((_vars_track_tso*)(((nIndex * 72) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    /// <summary>
    /// Count-then-elements serialization for the 72-byte element array, resizing on load before the
    /// element read.
    /// </summary>
    public static unsafe void SerializeTsoArray(TsoArray* a, CArchive* ar)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            WriteArchiveCount(ar, ((uint)(*(int*)((nint)(a) + 8))));
        }
        else
        {
            uint nNewSize;
            nNewSize = ReadArchiveCount(ar);
            SetTsoArraySize(a, ((int)(nNewSize)), (-1));
        }
        SerializeTsoElements(ar, ((_vars_track_tso*)(*(int*)((nint)(a) + 4))), *(int*)((nint)(a) + 8));
    }
    /// <summary>
    /// Destroys a tag and returns its address. The memory is freed only when bit 0 of flags is set.
    /// With the bit clear, only DestructObjTag runs and the storage stays allocated.
    /// </summary>
    public static unsafe void* DeleteObjTag(CGlObjTag* self, uint flags)
    {
        DestructObjTag(self);
        // Bit 0 alone decides the free. flags 1 destructs and frees, while flags 0 destructs only.
        if (((flags & 1U)
                    != 0U))
        {
            delete(((void*)(self)));
        }
        return ((void*)(self));
        
    }
    /// <summary>
    /// Copies traction elements between memory and the archive as raw bytes, 112 per element, with
    /// no per-field conversion. The stored bytes are the in-memory layout. The store and load
    /// branches differ only in WriteArchive versus ReadArchive.
    /// </summary>
    public static unsafe void SerializeTrackTractionElements(CArchive* ar, _track_traction* pElements, int nCount)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            uint remaining;
            remaining = ((uint)(nCount));
            _track_traction* current;
            current = pElements;
            // A zero count skips the do-while entirely. Without this test, the loop body would run
            // once with a chunk of zero.
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    // Caps each chunk at 19173961 elements. 19173961 * 112 = 2147483632, the
                    // largest multiple of 112 not above int.MaxValue. Each byte count therefore
                    // stays in int range for the pointer step below.
                    if ((remaining < 19173961U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 19173961U;
                    }
                    uint byteCount = (chunk * 112);
                    WriteArchive(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    // Advances by the bytes just moved, so the next chunk starts right after this
                    // one. The (int) cast is exact only because the chunk cap keeps byteCount at
                    // or below int.MaxValue.
                    current = ((_track_traction*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
        else
        {
            // Load branch. It uses the same chunking as the store branch but fills the caller's
            // buffer with ReadArchive, so pElements must already have room for nCount elements.
            uint remaining;
            remaining = ((uint)(nCount));
            _track_traction* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 19173961U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 19173961U;
                    }
                    uint byteCount = (chunk * 112);
                    ReadArchive(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((_track_traction*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
    }
    /// <summary>
    /// Writes a vertical object at nIndex and grows the array first when nIndex is past the end.
    /// For example, with count 2 and nIndex 5, the array is resized to 6 before slot 5 is assigned.
    /// Slots 2 to 4 are left to the resize.
    /// </summary>
    public static unsafe void SetVerticalObjAtGrow(VerticalObjArray* a, int nIndex, VARS_TRACK_VERTICALOBJ* newElement)
    {
        if ((nIndex < 0))
        {
            AfxThrowInvalidArgException();
        }
        // The resize happens only when needed. An index already inside the array is overwritten in
        // place.
        if ((nIndex >= *(int*)((nint)(a) + 8)))
        {
            SetVerticalObjArraySize(a, (nIndex + 1), (-1));
        }
        AssignVerticalObj(((VARS_TRACK_VERTICALOBJ*)(((nIndex * 32) + *(int*)((nint)(a) + 4)))),
                        newElement);
    }
    /// <summary>
    /// The same bounds-checked address computation as GetInfieldObjAt: base + nIndex * 40, or a
    /// throw when out of range.
    /// </summary>
    public static unsafe VARS_TRACK_INFIELDOBJ* InfieldObjElementAt(InfieldObjArray* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((VARS_TRACK_INFIELDOBJ*)(((nIndex * 40) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    /// <summary>
    /// Sets the infield object at nIndex, first resizing to nIndex + 1 if the index is at or past
    /// the count. Negative indexes throw.
    /// </summary>
    public static unsafe void SetInfieldObjAtGrow(InfieldObjArray* a, int nIndex, VARS_TRACK_INFIELDOBJ* newElement)
    {
        if ((nIndex < 0))
        {
            AfxThrowInvalidArgException();
        }
        if ((nIndex >= *(int*)((nint)(a) + 8)))
        {
            SetInfieldObjArraySize(a, (nIndex + 1), (-1));
        }
        AssignInfieldObj(((VARS_TRACK_INFIELDOBJ*)(((nIndex * 40) + *(int*)((nint)(a) + 4)))),
                        newElement);
    }
    /// <summary>
    /// The same lookup as GetOutfieldObjAt, with 44-byte elements.
    /// </summary>
    public static unsafe VARS_TRACK_OUTFIELDOBJ* OutfieldObjElementAt(OutfieldObjArray* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((VARS_TRACK_OUTFIELDOBJ*)(((nIndex * 44) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    /// <summary>
    /// Sets the outfield object at nIndex, growing the array to nIndex + 1 when needed. Assignment
    /// goes through AssignOutfieldObj, so the string fields are handled by the string code.
    /// </summary>
    public static unsafe void SetOutfieldObjAtGrow(OutfieldObjArray* a, int nIndex, VARS_TRACK_OUTFIELDOBJ* newElement)
    {
        if ((nIndex < 0))
        {
            AfxThrowInvalidArgException();
        }
        if ((nIndex >= *(int*)((nint)(a) + 8)))
        {
            SetOutfieldObjArraySize(a, (nIndex + 1), (-1));
        }
        AssignOutfieldObj(((VARS_TRACK_OUTFIELDOBJ*)(((nIndex * 44) + *(int*)((nint)(a) + 4)))),
                        newElement);
    }
    /// <summary>
    /// Raw chunked copy of 1372-byte material records, with the same store and load structure as
    /// the traction version.
    /// </summary>
    public static unsafe void SerializeGmtWriteMaterialElements(CArchive* ar, gmtr_write_material* pElements, int nCount)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            uint remaining;
            remaining = ((uint)(nCount));
            gmtr_write_material* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    // 1565221 * 1372 = 2147483212, the largest whole number of records whose byte
                    // size fits in an int.
                    if ((remaining < 1565221U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 1565221U;
                    }
                    uint byteCount = (chunk * 1372);
                    WriteArchive(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((gmtr_write_material*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
        else
        {
            uint remaining;
            remaining = ((uint)(nCount));
            gmtr_write_material* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 1565221U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 1565221U;
                    }
                    uint byteCount = (chunk * 1372);
                    ReadArchive(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((gmtr_write_material*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
    }
    /// <summary>
    /// Bounds-checked lookup of a 48-byte tag, matching GetObjTagAt.
    /// </summary>
    public static unsafe CGlObjTag* ObjTagElementAt(CGlObjTagArray* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((CGlObjTag*)(((nIndex * 48) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    /// <summary>
    /// Sets the tag at nIndex, growing the array to nIndex + 1 when the index is at or past the
    /// count, then assigns through AssignObjTag.
    /// </summary>
    public static unsafe void SetObjTagAtGrow(CGlObjTagArray* a, int nIndex, CGlObjTag* newElement)
    {
        if ((nIndex < 0))
        {
            AfxThrowInvalidArgException();
        }
        if ((nIndex >= *(int*)((nint)(a) + 8)))
        {
            SetObjTagArraySize(a, (nIndex + 1), (-1));
        }
        AssignObjTag(((CGlObjTag*)(((nIndex * 48) + *(int*)((nint)(a) + 4)))), newElement);
    }
    /// <summary>
    /// Raw chunked copy of 48-byte tags. The string field at offset 44 is moved as its 4-byte
    /// stored value, like the other bytes.
    /// </summary>
    public static unsafe void SerializeObjTagElements(CArchive* ar, CGlObjTag* pElements, int nCount)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            uint remaining;
            remaining = ((uint)(nCount));
            CGlObjTag* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    // 44739242 * 48 = 2147483616, which is at or below int.MaxValue. The next
                    // chunk size up would overflow the int step.
                    if ((remaining < 44739242U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 44739242U;
                    }
                    uint byteCount = (chunk * 48);
                    WriteArchive(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((CGlObjTag*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
        else
        {
            uint remaining;
            remaining = ((uint)(nCount));
            CGlObjTag* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 44739242U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 44739242U;
                    }
                    uint byteCount = (chunk * 48);
                    ReadArchive(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((CGlObjTag*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
    }
    /// <summary>
    /// Bounds-checked lookup of a 64-byte detail, matching GetTrackDetailAt.
    /// </summary>
    public static unsafe _vars_track_detail* TrackDetailElementAt(TrackDetailArray* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((_vars_track_detail*)(((nIndex * 64) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    /// <summary>
    /// Raw chunked copy of 64-byte detail records. Store and load follow the same pattern.
    /// </summary>
    public static unsafe void SerializeTrackDetailElements(CArchive* ar, _vars_track_detail* pElements, int nCount)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            uint remaining;
            remaining = ((uint)(nCount));
            _vars_track_detail* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    // 33554431 * 64 = 2147483584, which keeps each chunk's byte count in int
                    // range.
                    if ((remaining < 33554431U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 33554431U;
                    }
                    uint byteCount = (chunk * 64);
                    WriteArchive(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((_vars_track_detail*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
        else
        {
            uint remaining;
            remaining = ((uint)(nCount));
            _vars_track_detail* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 33554431U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 33554431U;
                    }
                    uint byteCount = (chunk * 64);
                    ReadArchive(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((_vars_track_detail*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
    }
    /// <summary>
    /// Bounds-checked lookup of a 72-byte element, matching GetTsoAt.
    /// </summary>
    public static unsafe _vars_track_tso* TsoElementAt(TsoArray* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((_vars_track_tso*)(((nIndex * 72) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    /// <summary>
    /// Raw chunked copy of 72-byte records to or from the archive.
    /// </summary>
    public static unsafe void SerializeTsoElements(CArchive* ar, _vars_track_tso* pElements, int nCount)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            uint remaining;
            remaining = ((uint)(nCount));
            _vars_track_tso* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    // 29826161 * 72 = 2147483592, the most whole records that stay within
                    // int.MaxValue bytes.
                    if ((remaining < 29826161U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 29826161U;
                    }
                    uint byteCount = (chunk * 72);
                    WriteArchive(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((_vars_track_tso*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
        else
        {
            uint remaining;
            remaining = ((uint)(nCount));
            _vars_track_tso* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 29826161U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 29826161U;
                    }
                    uint byteCount = (chunk * 72);
                    ReadArchive(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((_vars_track_tso*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
    }
    /// <summary>
    /// Overwrites a 32-byte vertical object: a string at 0, six floats at 4 to 24, and a string at
    /// 28. The target's strings must already be valid, because both go through AssignSimpleString.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe VARS_TRACK_VERTICALOBJ* AssignVerticalObj(VARS_TRACK_VERTICALOBJ* self, VARS_TRACK_VERTICALOBJ* source)
    {
        // The first string sits at offset 0, so the object pointer itself is treated as the
        // string.
        AssignSimpleString(((ATL.CSimpleStringT*)(self)), ((ATL.CSimpleStringT*)(source)));
        *(float*)((nint)(self) + 4) = *(float*)((nint)(source) + 4);
        *(float*)((nint)(self) + 8) = *(float*)((nint)(source) + 8);
        *(float*)((nint)(self) + 12) = *(float*)((nint)(source) + 12);
        *(float*)((nint)(self) + 16) = *(float*)((nint)(source) + 16);
        *(float*)((nint)(self) + 20) = *(float*)((nint)(source) + 20);
        *(float*)((nint)(self) + 24) = *(float*)((nint)(source) + 24);
        // The second string ends the 32-byte element, which matches the stride of 32 used by
        // AddVerticalObj.
        AssignSimpleString(((ATL.CSimpleStringT*)((nint)(self) + 28)), ((ATL.CSimpleStringT*)((nint)(source) + 28)));
        return (self);
        
    }
    /// <summary>
    /// Overwrites a 40-byte infield object: a string at 0, an int at 4, floats at 8 to 28, a string
    /// at 32, and a float at 36.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe VARS_TRACK_INFIELDOBJ* AssignInfieldObj(VARS_TRACK_INFIELDOBJ* self, VARS_TRACK_INFIELDOBJ* source)
    {
        AssignSimpleString(((ATL.CSimpleStringT*)(self)), ((ATL.CSimpleStringT*)(source)));
        *(int*)((nint)(self) + 4) = *(int*)((nint)(source) + 4);
        *(float*)((nint)(self) + 8) = *(float*)((nint)(source) + 8);
        *(float*)((nint)(self) + 12) = *(float*)((nint)(source) + 12);
        *(float*)((nint)(self) + 16) = *(float*)((nint)(source) + 16);
        *(float*)((nint)(self) + 20) = *(float*)((nint)(source) + 20);
        *(float*)((nint)(self) + 24) = *(float*)((nint)(source) + 24);
        *(float*)((nint)(self) + 28) = *(float*)((nint)(source) + 28);
        // The string at 32 is assigned between the float copies. That fits a layout of 4-byte
        // fields with the final float at 36, giving the 40-byte stride.
        AssignSimpleString(((ATL.CSimpleStringT*)((nint)(self) + 32)), ((ATL.CSimpleStringT*)((nint)(source) + 32)));
        *(float*)((nint)(self) + 36) = *(float*)((nint)(source) + 36);
        return (self);
        
    }
    /// <summary>
    /// Overwrites a 44-byte outfield object: a string at 0, eight floats at 4 to 32, a string at
    /// 36, and a float at 40.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe VARS_TRACK_OUTFIELDOBJ* AssignOutfieldObj(VARS_TRACK_OUTFIELDOBJ* self, VARS_TRACK_OUTFIELDOBJ* source)
    {
        AssignSimpleString(((ATL.CSimpleStringT*)(self)), ((ATL.CSimpleStringT*)(source)));
        *(float*)((nint)(self) + 4) = *(float*)((nint)(source) + 4);
        *(float*)((nint)(self) + 8) = *(float*)((nint)(source) + 8);
        *(float*)((nint)(self) + 12) = *(float*)((nint)(source) + 12);
        *(float*)((nint)(self) + 16) = *(float*)((nint)(source) + 16);
        *(float*)((nint)(self) + 20) = *(float*)((nint)(source) + 20);
        *(float*)((nint)(self) + 24) = *(float*)((nint)(source) + 24);
        *(float*)((nint)(self) + 28) = *(float*)((nint)(source) + 28);
        *(float*)((nint)(self) + 32) = *(float*)((nint)(source) + 32);
        // The string at 36 and the float at 40 complete the 44-byte element used as the outfield
        // stride.
        AssignSimpleString(((ATL.CSimpleStringT*)((nint)(self) + 36)), ((ATL.CSimpleStringT*)((nint)(source) + 36)));
        *(float*)((nint)(self) + 40) = *(float*)((nint)(source) + 40);
        return (self);
        
    }
    /// <summary>
    /// Turns an angle into a heading. It adds 1.570796325, lifts negative results by whole
    /// CameraHeadingTwoPi steps until they are non-negative, and mirrors the result as
    /// CameraHeadingTwoPi - angle. If that exceeds 3.14159265, it subtracts CameraHeadingTwoPi
    /// once. Only negative inputs are wrapped, and values already at or above CameraHeadingTwoPi
    /// pass through unreduced.
    /// </summary>
    public static double ConvertGplHeading(double Angle)
    {
        // Shifts the input by 1.570796325 before wrapping. For example, an input of -1.570796325
        // becomes 0.
        Angle = (Angle + 1.570796325);
        // Repeated addition handles inputs several turns below zero. Each pass adds one
        // CameraHeadingTwoPi until the value is no longer negative.
        if ((Angle < 0))
        {
            do
            {
                Angle = (CameraHeadingTwoPi + Angle);
            }
            while ((Angle < 0));
        }
        // Subtracting from CameraHeadingTwoPi reverses the direction of rotation.
        Angle = (CameraHeadingTwoPi - Angle);
        // Results above 3.14159265 are brought down by one CameraHeadingTwoPi, so values just past
        // that bound come out negative.
        if ((Angle > 3.14159265))
        {
            Angle = (Angle - CameraHeadingTwoPi);
        }
        return (Angle);
        
    }
    /// <summary>
    /// Count-then-elements serialization for the line array. On load, the array is resized to the
    /// read count before the elements are read.
    /// </summary>
    public static unsafe void SerializeLpLineArray(LpLineArray* a, CArchive* ar)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            WriteArchiveCount(ar, ((uint)(*(int*)((nint)(a) + 8))));
        }
        else
        {
            uint nNewSize;
            nNewSize = ReadArchiveCount(ar);
            SetLpLineArraySize(a, ((int)(nNewSize)), (-1));
        }
        SerializeLpLineElements(ar, ((_lpline*)(*(int*)((nint)(a) + 4))), *(int*)((nint)(a) + 8));
    }
    /// <summary>
    /// Reads the waypoint count at offset 8.
    /// </summary>
    public static unsafe int GetAiwWayPointCount(AiwWaypointArray* a)
    {
        return *(int*)((nint)(a) + 8);
        
    }
    /// <summary>
    /// Bounds-checked lookup of a 192-byte waypoint. Index 2 gives base + 384.
    /// </summary>
    public static unsafe aiwe* GetAiwWayPointAt(AiwWaypointArray* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((aiwe*)(((nIndex * 192) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    /// <summary>
    /// Serializes the waypoint array: count first, and on load a resize before the raw element
    /// read.
    /// </summary>
    public static unsafe void SerializeAiwWayPointArray(AiwWaypointArray* a, CArchive* ar)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            WriteArchiveCount(ar, ((uint)(*(int*)((nint)(a) + 8))));
        }
        else
        {
            uint nNewSize;
            nNewSize = ReadArchiveCount(ar);
            SetAiwWayPointArraySize(a, ((int)(nNewSize)), (-1));
        }
        SerializeAiwWayPointElements(ar, ((aiwe*)(*(int*)((nint)(a) + 4))), *(int*)((nint)(a) + 8));
    }
    /// <summary>
    /// Raw chunked copy of 24-byte line records to or from the archive.
    /// </summary>
    public static unsafe void SerializeLpLineElements(CArchive* ar, _lpline* pElements, int nCount)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            uint remaining;
            remaining = ((uint)(nCount));
            _lpline* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    // 89478485 * 24 = 2147483640, the largest multiple of 24 not above
                    // int.MaxValue.
                    if ((remaining < 89478485U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 89478485U;
                    }
                    uint byteCount = (chunk * 24);
                    WriteArchive(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((_lpline*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
        else
        {
            uint remaining;
            remaining = ((uint)(nCount));
            _lpline* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 89478485U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 89478485U;
                    }
                    uint byteCount = (chunk * 24);
                    ReadArchive(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((_lpline*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
    }
    /// <summary>
    /// Bounds-checked lookup of a 192-byte waypoint, matching GetAiwWayPointAt.
    /// </summary>
    public static unsafe aiwe* AiwWayPointElementAt(AiwWaypointArray* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((aiwe*)(((nIndex * 192) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    /// <summary>
    /// Raw chunked copy of 192-byte waypoints. Store and load use the same stepping.
    /// </summary>
    public static unsafe void SerializeAiwWayPointElements(CArchive* ar, aiwe* pElements, int nCount)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            uint remaining;
            remaining = ((uint)(nCount));
            aiwe* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    // 11184810 * 192 = 2147483520, which keeps each chunk's byte count within int
                    // range.
                    if ((remaining < 11184810U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 11184810U;
                    }
                    uint byteCount = (chunk * 192);
                    WriteArchive(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((aiwe*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
        else
        {
            uint remaining;
            remaining = ((uint)(nCount));
            aiwe* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 11184810U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 11184810U;
                    }
                    uint byteCount = (chunk * 192);
                    ReadArchive(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((aiwe*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
    }
    /// <summary>
    /// Reads the camera count at offset 8.
    /// </summary>
    public static unsafe int GetGplCameraCount(GplCameraArray* a)
    {
        return *(int*)((nint)(a) + 8);
        
    }
    /// <summary>
    /// Bounds-checked lookup of a 56-byte camera. Index 4 gives base + 224.
    /// </summary>
    public static unsafe _gplcam* GetGplCameraAt(GplCameraArray* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((_gplcam*)(((nIndex * 56) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    /// <summary>
    /// Count-then-elements serialization for cameras. On load, the array is resized before the
    /// element read.
    /// </summary>
    public static unsafe void SerializeGplCameraArray(GplCameraArray* a, CArchive* ar)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            WriteArchiveCount(ar, ((uint)(*(int*)((nint)(a) + 8))));
        }
        else
        {
            uint nNewSize;
            nNewSize = ReadArchiveCount(ar);
            SetGplCameraArraySize(a, ((int)(nNewSize)), (-1));
        }
        SerializeGplCameraElements(ar, ((_gplcam*)(*(int*)((nint)(a) + 4))), *(int*)((nint)(a) + 8));
    }
    /// <summary>
    /// Bounds-checked lookup of a 56-byte camera, matching GetGplCameraAt.
    /// </summary>
    public static unsafe _gplcam* GplCameraElementAt(GplCameraArray* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((_gplcam*)(((nIndex * 56) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    /// <summary>
    /// Raw chunked copy of 56-byte camera records.
    /// </summary>
    public static unsafe void SerializeGplCameraElements(CArchive* ar, _gplcam* pElements, int nCount)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            uint remaining;
            remaining = ((uint)(nCount));
            _gplcam* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    // 38347922 * 56 = 2147483632, which is at or below int.MaxValue.
                    if ((remaining < 38347922U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 38347922U;
                    }
                    uint byteCount = (chunk * 56);
                    WriteArchive(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((_gplcam*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
        else
        {
            uint remaining;
            remaining = ((uint)(nCount));
            _gplcam* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 38347922U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 38347922U;
                    }
                    uint byteCount = (chunk * 56);
                    ReadArchive(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((_gplcam*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
    }
    /// <summary>
    /// Runs the shared ExportThreeSe routine with mode argument 0.
    /// </summary>
    public static unsafe void ExportThreeSeFile(CZ3se* a)
    {
        ExportThreeSe(a, 0);
    }
    /// <summary>
    /// Runs the same export with mode 1. The object is passed as a CZ3se pointer, so this relies on
    /// the CZ3sm object being usable at that address as a CZ3se.
    /// </summary>
    public static unsafe void ExportThreeSmFile(CZ3sm* a)
    {
        ExportThreeSe(((CZ3se*)(a)), 1);
    }
    /// <summary>
    /// Replaces an existing 376-byte material at nIndex through AssignMaterial. Unlike the
    /// SetAtGrow methods, it never grows the array, so an index at or past the count throws.
    /// </summary>
    public static unsafe void SetMaterialAt(CGlMaterialArray* a, int nIndex, CGlMaterial* newElement)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            AssignMaterial(((CGlMaterial*)(((nIndex * 376) + *(int*)((nint)(a) + 4)))), newElement);
        }
        else
        {
            AfxThrowInvalidArgException();
        }
    }
    /// <summary>
    /// Reads the element count at offset 8.
    /// </summary>
    public static unsafe int GetMipCount(MipArray* a)
    {
        return *(int*)((nint)(a) + 8);
        
    }
    /// <summary>
    /// Writes newValue through the value slot that StringToIntValueSlot returns for key.
    /// </summary>
    public static unsafe void SetAt(TrkStringToIntMap* a, sbyte* key, int newValue)
    {
        (*StringToIntValueSlot(a, key)) = newValue;
    }
    /// <summary>
    /// Builds the key string in place at the start of the association entry from the char string
    /// key, then returns the entry pointer.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe TrkStringToIntMap.CAssoc* InitAssoc(TrkStringToIntMap.CAssoc* a, sbyte* key)
    {
        ConstructStringFromChars(((ATL.CStringT*)(a)), key);
        return (a);
        
    }
    /// <summary>
    /// Builds the string at the start of the pair from keyval, using the same in-place construction
    /// as InitAssoc.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe TrkStringToIntMap.CPair* InitPair(TrkStringToIntMap.CPair* a, sbyte* keyval)
    {
        ConstructStringFromChars(((ATL.CStringT*)(a)), keyval);
        return (a);
        
    }
}

// The program's CArray instances, element constructors, destructors and copies: each
// is MFC's CArray template (stubs/) instantiated for one of the program's records.
internal unsafe partial class Module
{
    /// <summary>Degrees to radians, with the code's own pi.</summary>
    public static readonly double DegreesToRadians = 3.14159265 / 180.0;
    /// <summary>Radians to degrees.</summary>
    public static readonly double RadiansToDegrees = 180.0 / 3.14159265;
    /// <summary>Two pi, the full turn that SetSectionShape, SetupPtfSection and ConvertGplHeading wrap bearings into.</summary>
    public static readonly double SectionBearingTwoPi = 6.2831853, AngleChangeTwoPi = 6.2831853, CameraHeadingTwoPi = 6.2831853;
    /// <summary>Scale from PTF track units to TSO coordinates (both metres).</summary>
    public static readonly double PtfToTsoScale = 1.0;
    /// <summary>The settings key under which Read/WriteRegistrySetting keep the options.</summary>
    public static readonly char[] SettingsRegistryKey = @"SOFTWARE\TrkMaker".ToCharArray();

    /// <summary>Constructs empty CStrings at the given offsets of a record.</summary>
    private static void ConstructStrings(byte* p, params int[] offsets)
    {
        // Each offset names a 4-byte CString slot in the record, which is built as an empty string
        // (null text, length 0). The offsets must match the ones later given to DestructStrings
        // for the same record, as 16 does for a material here and in DestructMaterial.
        foreach (int offset in offsets)
            ConstructSimpleStringFromChars((ATL.CSimpleStringT*)(p + offset), null, 0);
    }

    /// <summary>Releases the CStrings at the given offsets of a record.</summary>
    private static void DestructStrings(byte* p, params int[] offsets)
    {
        // Releases each CString slot once. A slot that was never built by ConstructStrings must
        // not be listed here, and a built slot left out keeps its string.
        foreach (int offset in offsets)
            ReleaseString((ATL.CSimpleStringT*)(p + offset));
    }

    /// <summary>
    /// Each SetXxxArraySize gives ArraySetSize the element size in bytes and, where the record
    /// holds CStrings, an element constructor and destructor with matching offsets. A material is
    /// 376 bytes with its name at +16, the same stride and offset the 3DS and 3SE writers use to
    /// read material names.
    /// </summary>
    public static void SetMaterialArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 376, p => ConstructStrings(p, 16), p => DestructMaterial((CGlMaterial*)p));
    /// <summary>
    /// 56-byte mip records with four CStrings at 36, 40, 44 and 48, the same four offsets
    /// DestructMip releases.
    /// </summary>
    public static void SetMipArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 56, p => ConstructStrings(p, 36, 40, 44, 48), p => DestructMip((CGlMip*)p));
    /// <summary>
    /// 112 bytes per point, the stride ThreeSeWriteBlocks relies on when it copies pointCount * 112
    /// bytes from a block into the merged array.
    /// </summary>
    public static void SetPointArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 112, p => ConstructPoint((CGlPoint*)p));
    /// <summary>
    /// 172 bytes per face, the size ThreeSeWriteBlocks copies for each face before it moves the
    /// point indices at +84.
    /// </summary>
    public static void SetFaceArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 172, p => ConstructFace((CGlFace*)p), p => DestructFace((CGlFace*)p));
    public static void SetTrianglesArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 32, null, p => DestructTriangles((CGlTriangles*)p));
    public static void SetInsertArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 88, p => ConstructStrings(p, 0), p => DestructInsert((CGlInsert*)p));
    /// <summary>
    /// From here on, a call with only a size passes no constructor or destructor, so those elements
    /// are plain values with no CString to build or release.
    /// </summary>
    public static void SetBlockArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 4);
    public static void SetWayPointArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 24);
    public static void SetFloatXyzArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 12);
    public static void SetIntArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 4);
    public static void SetFloatArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 4);
    public static void SetMtsTextureArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 12);
    /// <summary>
    /// A 408-byte record with CStrings at 8 and 12 and a CGlMaterial embedded at +32. The third
    /// offset is 32 + 16 = 48, that material's name, which DestructMtsObj releases through
    /// DestructMaterial.
    /// </summary>
    public static void SetMtsObjArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 408, p => ConstructStrings(p, 8, 12, 32 + 16), p => DestructMtsObj((CMtsObj*)p));
    public static void SetAnimationBlockArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 132);
    /// <summary>
    /// 1372-byte records whose destructor treats the record's start as a CGlMaterial. Their name
    /// CString must therefore stay at +16.
    /// </summary>
    public static void SetGmtWriteMaterialArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 1372, p => ConstructStrings(p, 16), p => DestructGmtWriteMaterial((gmtr_write_material*)p));
    public static void SetLightingVectorsArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 24);
    public static void SetCombinedTextureArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 240);
    public static void SetShaderTexArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 32, p => ConstructStrings(p, 24), p => DestructShaderTex((CGlShaderTex*)p));
    public static void SetMtsTransformArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 64);
    public static void SetLpLineArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 24);
    public static void SetGplLpArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 20);
    public static void SetInt32ArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 4);
    public static void SetPointArrayListSize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 4);
    public static void SetDtuArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 16);
    /// <summary>
    /// Each 20-byte element is destroyed as a CDWordArray but gets no constructor here. The wall,
    /// traction and traction4 lists below follow the same pattern.
    /// </summary>
    public static void SetDWordArrayListSize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 20, null, p => DestructDWordArray((CDWordArray*)p));
    public static void SetDoubleXyzArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 24);
    public static void SetContourArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 48);
    public static void SetBumpRefArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 12);
    public static void SetBumpScaleArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 16);
    public static void SetBumpFloatsArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 16);
    public static void SetBumpDefArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 36);
    public static void SetTractionTexCoordArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 12);
    public static void SetApTuPairArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 8);
    public static void SetDoubleArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 8);
    public static void SetTractionTexArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 72, p => ConstructStrings(p, 44, 48), p => DestructTractionTex((VARS_TRACK_TRACTION_TEX*)p));
    public static void SetWallTexArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 104, p => ConstructStrings(p, 80, 84, 88, 92, 96), p => DestructWallTex((VARS_TRACK_WALL_TEX*)p));
    public static void SetTrackMaterialArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 28, p => ConstructStrings(p, 0, 4, 8, 20, 24), p => DestructTrackMaterial((_vars_track_material*)p));
    public static void SetVerticalObjArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 32, p => ConstructStrings(p, 0, 28), p => DestructVerticalObj((VARS_TRACK_VERTICALOBJ*)p));
    public static void SetInfieldObjArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 40, p => ConstructStrings(p, 0, 32), p => DestructInfieldObj((VARS_TRACK_INFIELDOBJ*)p));
    public static void SetOutfieldObjArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 44, p => ConstructStrings(p, 0, 36), p => DestructOutfieldObj((VARS_TRACK_OUTFIELDOBJ*)p));
    public static void SetPtfWallTexArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 16);
    public static void SetBankSlopeArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 8);
    public static void SetSectionInfoArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 100);
    public static void SetTrackTractionArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 112);
    public static void SetTrackDetailArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 64, p => ConstructStrings(p, 56), p => DestructTrackDetail((_vars_track_detail*)p));
    public static void SetTsoArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 72, p => ConstructStrings(p, 0, 64), p => DestructTso((_vars_track_tso*)p));
    public static void SetWallArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 20);
    public static void SetTractionArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 12);
    public static void SetTrackBitArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 112);
    public static void SetWallArrayListSize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 20, null, p => DestructDWordArray((CDWordArray*)p));
    public static void SetTractionArrayListSize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 20, null, p => DestructDWordArray((CDWordArray*)p));
    public static void SetTraction4ArrayListSize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 20, null, p => DestructDWordArray((CDWordArray*)p));
    public static void SetBankArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 32);
    public static void SetTraction4ArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 32);
    public static void SetSectionHeaderArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 52);
    /// <summary>
    /// The constructor runs InitObjTag before building the CString at +44, while the destructor
    /// only releases that string.
    /// </summary>
    public static void SetObjTagArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 48, p => { InitObjTag((CGlObjTag*)p); ConstructStrings(p, 44); }, p => DestructObjTag((CGlObjTag*)p));
    /// <summary>
    /// 192 bytes per aiwe. SetWaypoint writes +0 through +79 of each record, and
    /// SerializeAiwWayPointArray writes whole records after the count.
    /// </summary>
    public static void SetAiwWayPointArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 192);
    /// <summary>
    /// 56 bytes per _gplcam, the same size ConvertCameras gives LoadArray when reading the camera
    /// file.
    /// </summary>
    public static void SetGplCameraArraySize(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 56);

    /// <summary>
    /// This is the only SetAtGrow here given a copy function (CopyTriangles) and a destructor. The
    /// others below pass the address of a by-value record of plain fields with just its size.
    /// </summary>
    public static void SetTrianglesAtGrow(CGlTriangleMeshArray* a, int nIndex, CGlTriangles* newElement) => ArraySetAtGrow(a, nIndex, newElement, 32, null, p => DestructTriangles((CGlTriangles*)p), (d, s) => CopyTriangles((CGlTriangles*)d, (CGlTriangles*)s));
    /// <summary>
    /// newElement is this method's own copy, so its address is only valid during the ArraySetAtGrow
    /// call.
    /// </summary>
    public static void SetGplLpAtGrow(GplLpArray* a, int nIndex, _gpl_lp newElement) => ArraySetAtGrow(a, nIndex, &newElement, 20);
    public static void SetApTuPairAtGrow(ApTuPairArray* a, int nIndex, _ApTuPair newElement) => ArraySetAtGrow(a, nIndex, &newElement, 8);
    public static void SetPtfWallTexAtGrow(PtfWallTexArray* a, int nIndex, _ptf_wall_tex newElement) => ArraySetAtGrow(a, nIndex, &newElement, 16);
    public static void SetTrackTractionAtGrow(CTrackTractionArray* a, int nIndex, _track_traction newElement) => ArraySetAtGrow(a, nIndex, &newElement, 112);
    public static void SetTractionTexCoordAtGrow(TractionTexCoordArray* a, int nIndex, _traction_tex_coord newElement) => ArraySetAtGrow(a, nIndex, &newElement, 12);
    /// <summary>
    /// The sizes 12 and 16 match SetBumpRefArraySize and SetBumpScaleArraySize. ArrayCopy has to be
    /// given the same stride the array was sized with.
    /// </summary>
    public static void CopyBumpRefArray(BumpRefArray* a, BumpRefArray* src) => ArrayCopy(a, src, 12);
    public static void CopyBumpScaleArray(BumpScaleArray* a, BumpScaleArray* src) => ArrayCopy(a, src, 16);

    /// <summary>
    /// Each destructor releases exactly the CString offsets its SetXxxArraySize constructor built,
    /// so changing a record's layout means changing both lists.
    /// </summary>
    public static void DestructShaderTex(CGlShaderTex* p) => DestructStrings((byte*)p, 24);
    public static void DestructMaterial(CGlMaterial* p) => DestructStrings((byte*)p, 16);
    public static void DestructObjTag(CGlObjTag* p) => DestructStrings((byte*)p, 44);
    public static void DestructInsert(CGlInsert* p) => DestructStrings((byte*)p, 0);
    public static void DestructMip(CGlMip* p) => DestructStrings((byte*)p, 36, 40, 44, 48);
    /// <summary>
    /// Releases the strings at 8 and 12, then the embedded material at +32, which releases +48.
    /// Together these cover the three offsets built in SetMtsObjArraySize.
    /// </summary>
    public static void DestructMtsObj(CMtsObj* p) { DestructStrings((byte*)p, 8, 12); DestructMaterial((CGlMaterial*)((byte*)p + 32)); }
    /// <summary>
    /// The material destructor is applied at the record's start, releasing only the string at +16.
    /// </summary>
    public static void DestructGmtWriteMaterial(gmtr_write_material* p) => DestructMaterial((CGlMaterial*)p);
    public static void DestructTractionTex(VARS_TRACK_TRACTION_TEX* p) => DestructStrings((byte*)p, 44, 48);
    public static void DestructWallTex(VARS_TRACK_WALL_TEX* p) => DestructStrings((byte*)p, 80, 84, 88, 92, 96);
    public static void DestructTrackMaterial(_vars_track_material* p) => DestructStrings((byte*)p, 0, 4, 8, 20, 24);
    public static void DestructVerticalObj(VARS_TRACK_VERTICALOBJ* p) => DestructStrings((byte*)p, 0, 28);
    public static void DestructInfieldObj(VARS_TRACK_INFIELDOBJ* p) => DestructStrings((byte*)p, 0, 32);
    public static void DestructOutfieldObj(VARS_TRACK_OUTFIELDOBJ* p) => DestructStrings((byte*)p, 0, 36);
    public static void DestructTrackDetail(_vars_track_detail* p) => DestructStrings((byte*)p, 56);
    public static void DestructTso(_vars_track_tso* p) => DestructStrings((byte*)p, 0, 64);

    /// <summary>CGlMaterial's operator=: the record copied byte for byte, its CString at +16 assigned.</summary>
    public static CGlMaterial* AssignMaterial(CGlMaterial* dst, CGlMaterial* src)
    {
        // When dst and src are the same record, nothing is copied and dst is returned unchanged.
        if (dst != src)
        {
            // Keeps dst's own CString pointer, because the byte copy below overwrites +16 with
            // src's pointer.
            int name = *(int*)((byte*)dst + 16);
            // Copies all 376 bytes, including src's string pointer, which the next line replaces
            // with dst's saved one.
            memmove(dst, src, 376);
            *(int*)((byte*)dst + 16) = name;
            // The name goes through CString assignment so that dst keeps its own string. If the
            // copied pointer were left in place, both records would hold one string and each
            // DestructMaterial would release it.
            AssignSimpleString((ATL.CSimpleStringT*)((byte*)dst + 16), (ATL.CSimpleStringT*)((byte*)src + 16));
        }
        // Returns dst as operator= does, so an assignment can be chained or used as a value.
        return dst;
    }
}

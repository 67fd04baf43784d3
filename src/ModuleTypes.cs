// The native records of the program: 32-bit layouts, each at the stride the code uses.
// A typed pointer member is an int-backed property over its 4-byte slot.
using System.Runtime.InteropServices;

/// <summary>MFC CArray instances: vtable 0, data 4, size 8, max 12, grow-by 16.</summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct CGlMaterialArray { [FieldOffset(8)] public int m_n_size; }
/// <summary>
/// MipArray declares only its 20-byte Size. Like the other field-less arrays here, code reaches its
/// slots through byte offsets from a pointer.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct MipArray { }
/// <summary>
/// Only the count at +8 is declared. CN5ObjSg embeds one of these at +160, so that object's point
/// count sits at byte 168 of the CN5ObjSg record.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct ModelPointArray { [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ModelFaceArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CGlTrianglesArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CGlPointArrayPtrArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ModelInsertArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ModelBlockPtrArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CGlWayPointArray { }
/// <summary>
/// m_p_data[i] steps 48 bytes per element, the Size of _trck_contour. m_n_size counts elements, not
/// bytes, so valid indexes run from 0 to m_n_size - 1, and an empty array has none.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct TrackContourArray { [FieldOffset(4)] private int _m_p_data; public _trck_contour* m_p_data { get { return (_trck_contour*)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CTrackTractionArray { }
/// <summary>
/// With no declared fields, code reads this array through ArrayData (+4) and ArraySize (+8).
/// SetTractionTex walks its entries at a 72-byte stride, the Size of VARS_TRACK_TRACTION_TEX.
/// GetTractionTexs copies from the one held at +196 of a CNTrkGplDb.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct TractionTexArray { }
/// <summary>
/// m_n_size is the same slot ArraySize reads, so this field and GetWallTexCount return the same
/// value. SetWallTex steps its entries at 104 bytes, the Size of VARS_TRACK_WALL_TEX. GetWallTexs
/// copies from the one at +176 of a CNTrkGplDb.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct WallTexArray { [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct TrackMaterialArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct BumpRefArray { [FieldOffset(4)] private int _m_p_data; public _vars_track_bump_ref* m_p_data { get { return (_vars_track_bump_ref*)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct BumpScaleArray { [FieldOffset(4)] private int _m_p_data; public _vars_track_bump_scale* m_p_data { get { return (_vars_track_bump_scale*)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct BumpFloatsArray { [FieldOffset(4)] private int _m_p_data; public _bump_floats* m_p_data { get { return (_bump_floats*)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct BumpDefArray { [FieldOffset(4)] private int _m_p_data; public _vars_track_bump_defs* m_p_data { get { return (_vars_track_bump_defs*)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; }
/// <summary>
/// Besides data and count, the slot at +12 is declared as m_n_allocated. With 16-byte _dtu
/// elements, m_p_data[2] lies 32 bytes past the data pointer.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct be { [FieldOffset(4)] private int _m_p_data; public _dtu* m_p_data { get { return (_dtu*)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; [FieldOffset(12)] public int m_n_allocated; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct TractionTexCoordArray { [FieldOffset(4)] private int _m_p_data; public _traction_tex_coord* m_p_data { get { return (_traction_tex_coord*)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct ApTuPairArray { [FieldOffset(4)] private int _m_p_data; public _ApTuPair* m_p_data { get { return (_ApTuPair*)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct bh { }
/// <summary>
/// m_p_data[i] advances 8 bytes per double. For m_n_size 3 the elements span 24 bytes and the last
/// valid index is 2.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct DoubleArray { [FieldOffset(4)] private int _m_p_data; public double* m_p_data { get { return (double*)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct DWordArrayArray { [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct DoubleXYZArray { }
/// <summary>
/// This 20-byte Size fixes the stride that WallArrayElementAt, GetWallArrayAt and
/// SerializeWallArrayElements use on a WallArrayList. Element 3 of such a list starts 60 bytes past
/// the list's data pointer. Changing Size without those constants would misplace every element
/// after the first.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct WallArray { }
/// <summary>
/// Entries are 12-byte _n1trk_traction records, and RemoveTractionAt closes the gap with one
/// memmove. For size 5, RemoveTractionAt(1, 2) gives end 3 and moveCount 2, so 24 bytes move from
/// data+36 to data+12 and the size drops to 3. Index 4 with count 2 gives end 6 &gt; 5 and throws
/// instead. GetTractionUpperBound returns -1 when the array is empty.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct TractionArray { }
/// <summary>
/// Bank entries are 32 bytes, so SerializeElementBlocks caps each archive call at int.MaxValue / 32
/// = 67108863 elements (2147483616 bytes). On load, SerializeBankArray first resizes to the stored
/// count through SetBankArraySize, then reads straight into the data buffer.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct BankArray { }
/// <summary>
/// At 112 bytes per _n1trkbit, one archive call moves at most int.MaxValue / 112 = 19173961
/// elements (2147483632 bytes). A count of 20000000 therefore goes in two calls, of 19173961 and
/// 826039 elements. A count of 0 writes or reads only the count.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct TrackBitArray { }
/// <summary>
/// GetInt32Count reads this m_n_size slot. GetInt32UpperBound subtracts one, so an empty array
/// reports -1, and a loop from 0 to the upper bound inclusive runs zero times.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct Int32Array { [FieldOffset(4)] private int _m_p_data; public int* m_p_data { get { return (int*)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct VerticalObjArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct InfieldObjArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct OutfieldObjArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct PtfWallTexArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CGlBlockArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CGlBlockPtrArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CGlFaceArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct CGlInsertArray { [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CGlMipArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CGlPointArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CGlTriangleMeshArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CMtsAnimationBlockArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CMtsObjArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CMtsTexturesPtrArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CTrackTractionTexArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CTrackWallTexArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ee { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct eg { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct MtsObjArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct MtsAsmArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct GmtCombinedTextureArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct GmtAsmArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct GmtrWriteMaterialArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct GmtLightingVectorsArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CGlShaderTexArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct FloatArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct FloatXYZArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct GplLpArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct LpLineArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CZMaxAtomPtrArray { }
/// <summary>
/// Each element is a 4-byte pointer, so child i is m_p_data[i] at data + 4*i, and the objects
/// themselves are not stored inline. CN5Root embeds one of these at +12 and CN5Obj one at +16.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct CN5ObjPtrArray { [FieldOffset(4)] private int _m_p_data; public CN5Obj** m_p_data { get { return (CN5Obj**)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct BankSlopeArray { }
/// <summary>
/// Its elements are 32-byte _n4trk_traction records, the block size SerializeTraction4Elements
/// passes. In a Traction4ArrayList, each of these 20-byte headers is one element, matching the
/// stride of 20 in Traction4ArrayElementAt.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct Traction4Array { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct SectionInfoArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct TrackDetailArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct TsoArray { [FieldOffset(8)] public int m_n_size; }
/// <summary>
/// Elements are whole 20-byte WallArray headers stored inline. Index 0 starts at the data pointer,
/// and an index equal to the size throws through ElementAddress.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct WallArrayList { }
/// <summary>
/// Same shape as WallArrayList, holding TractionArray headers. SerializeTractionArrayList writes
/// the count at +8 before the element bytes. A load reads that count first and sizes the list
/// before reading into it.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct TractionArrayList { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct Traction4ArrayList { }
/// <summary>
/// Entries are 52-byte _n3trk_sheader records. SectionHeaderElementAt and GetSectionHeaderAt both
/// range-check against the size at +8 and return the same address.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct SectionHeaderArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct IntArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CGlObjTagArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct AiwWaypointArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct GplCameraArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ModelIxAnimInfoArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ModelMaterialArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ModelMipArray { }

/// <summary>MFC CMap instances: vtable 0, hash table 4, table size 8, count 12, free list 16, blocks 20, block size 24; a node holds its key at +0.</summary>
[StructLayout(LayoutKind.Explicit, Size = 28)] internal struct UIntToStringMap
{
    /// <summary>
    /// CAssoc and CPair both put m_key at +0 of a 16-byte node, so a node pointer can be read
    /// through either type when only the key is needed.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CAssoc { [FieldOffset(0)] public uint m_key; }
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CPair { [FieldOffset(0)] public uint m_key; }
}
[StructLayout(LayoutKind.Explicit, Size = 28)] internal struct UIntToUIntMap
{
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CAssoc { [FieldOffset(0)] public uint m_key; }
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CPair { [FieldOffset(0)] public uint m_key; }
}
[StructLayout(LayoutKind.Explicit, Size = 28)] internal struct StringToUIntMap
{
    /// <summary>
    /// Here the key at +0 is a CStringT rather than a number. CSigMap, GlStringToIntMap and
    /// TrkStringToIntMap declare the same node shape.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CAssoc { [FieldOffset(0)] public ATL.CStringT m_key; }
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CPair { [FieldOffset(0)] public ATL.CStringT m_key; }
}
[StructLayout(LayoutKind.Explicit, Size = 28)] internal struct CSigMap
{
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CAssoc { [FieldOffset(0)] public ATL.CStringT m_key; }
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CPair { [FieldOffset(0)] public ATL.CStringT m_key; }
}
[StructLayout(LayoutKind.Explicit, Size = 28)] internal struct GlStringToIntMap
{
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CAssoc { [FieldOffset(0)] public ATL.CStringT m_key; }
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CPair { [FieldOffset(0)] public ATL.CStringT m_key; }
}
[StructLayout(LayoutKind.Explicit, Size = 28)] internal struct ShortToIntMap
{
    /// <summary>
    /// The short key fills only the first 2 bytes of the 16-byte node.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CAssoc { [FieldOffset(0)] public short m_key; }
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CPair { [FieldOffset(0)] public short m_key; }
}
[StructLayout(LayoutKind.Explicit, Size = 28)] internal struct TrkStringToIntMap
{
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CAssoc { [FieldOffset(0)] public ATL.CStringT m_key; }
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CPair { [FieldOffset(0)] public ATL.CStringT m_key; }
}

[StructLayout(LayoutKind.Explicit, Size = 8)] internal struct _ApTuPair { }
[StructLayout(LayoutKind.Explicit, Size = 16)] internal struct _bump_floats { }
[StructLayout(LayoutKind.Explicit, Size = 16)] internal struct _dtu { }
[StructLayout(LayoutKind.Explicit, Size = 24)] internal struct _dxyz { }
[StructLayout(LayoutKind.Explicit, Size = 12)] internal struct _float_xyz { }
[StructLayout(LayoutKind.Explicit, Size = 564)] internal struct _gfxSimEDShader { }
[StructLayout(LayoutKind.Explicit, Size = 132)] internal struct _gmt_asm { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct _gpl_lp { }
[StructLayout(LayoutKind.Explicit, Size = 56)] internal struct _gplcam { }
[StructLayout(LayoutKind.Explicit, Size = 24)] internal struct _lpline { }
[StructLayout(LayoutKind.Explicit, Size = 40)] internal struct _map_grip_entry { }
/// <summary>An MTS object's transform: position x, z, y +0, angles y, x, z +12 (SetMtsTransform), rotation matrix +24..+56 and flag +60 (UpdateTransformMatrix).</summary>
[StructLayout(LayoutKind.Explicit, Size = 64)] internal struct _mts_asm { }
/// <summary>
/// This 32-byte Size equals the stride hard-coded in BankElementAt, GetBankAt and
/// SerializeBankElements, so bank i starts at data + 32*i.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct _n1trk_bank { }
/// <summary>
/// At 12 bytes per entry, RemoveTractionAt multiplies index, end and move count by this same 12.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 12)] internal struct _n1trk_traction { }
/// <summary>
/// 20 bytes is the block size SerializeWallElements passes, so int.MaxValue / 20 = 107374182 walls
/// fit in one archive call.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct _n1trk_wall { }
[StructLayout(LayoutKind.Explicit, Size = 112)] internal struct _n1trkbit { }
/// <summary>
/// Declared fields cover +0 to +28 and +40 to +52. Bytes 28 to 40 have no field, but
/// SerializeSectionHeaderElements moves whole 52-byte blocks, so they are stored and loaded along
/// with the rest.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 52)] internal struct _n3trk_sheader { [FieldOffset(0)] public int m_start; [FieldOffset(4)] public int m_length; [FieldOffset(8)] public int m_heading; [FieldOffset(12)] public int m_angle_change; [FieldOffset(16)] public int m_x; [FieldOffset(20)] public int m_y; [FieldOffset(24)] public int m_z; [FieldOffset(40)] public int m_n_tractions; [FieldOffset(44)] public int m_first_traction; [FieldOffset(48)] public int m_type; }
[StructLayout(LayoutKind.Explicit, Size = 48)] internal struct _n4trk_sheader { }
/// <summary>
/// All 32 bytes are declared. m_texture_index and m_straighten are two ushorts sharing the 4-byte
/// slot at +12, which is why m_height begins at +16.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct _n4trk_traction { [FieldOffset(0)] public int m_lat_start; [FieldOffset(4)] public int m_lat_end; [FieldOffset(8)] public int m_grip; [FieldOffset(12)] public ushort m_texture_index; [FieldOffset(14)] public ushort m_straighten; [FieldOffset(16)] public int m_height; [FieldOffset(20)] public int m_height_end; [FieldOffset(24)] public int m_width; [FieldOffset(28)] public int m_width_end; }
[StructLayout(LayoutKind.Explicit, Size = 16)] internal struct _ptf_wall_tex { }
[StructLayout(LayoutKind.Explicit, Size = 48)] internal struct _track_section { }
[StructLayout(LayoutKind.Explicit, Size = 104)] internal struct _track_summary { }
[StructLayout(LayoutKind.Explicit, Size = 112)] internal struct _track_traction { }
[StructLayout(LayoutKind.Explicit, Size = 12)] internal struct _traction_tex_coord { }
[StructLayout(LayoutKind.Explicit, Size = 48)] internal struct _trck_contour { }
[StructLayout(LayoutKind.Explicit, Size = 36)] internal struct _vars_track_bump_defs { }
[StructLayout(LayoutKind.Explicit, Size = 12)] internal struct _vars_track_bump_ref { }
[StructLayout(LayoutKind.Explicit, Size = 16)] internal struct _vars_track_bump_scale { }
[StructLayout(LayoutKind.Explicit, Size = 64)] internal struct _vars_track_detail { }
[StructLayout(LayoutKind.Explicit, Size = 28)] internal struct _vars_track_material { }
[StructLayout(LayoutKind.Explicit, Size = 72)] internal struct _vars_track_tso { }
[StructLayout(LayoutKind.Explicit, Size = 12)] internal struct FloatXZY { }
[StructLayout(LayoutKind.Explicit, Size = 192)] internal struct aiwe { }
[StructLayout(LayoutKind.Explicit, Size = 172)] internal struct CGlFace { }
/// <summary>
/// _rgba is a nested 4-byte record with no declared fields.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 112)] internal struct CGlPoint { [StructLayout(LayoutKind.Explicit, Size = 4)] internal struct _rgba { } }
[StructLayout(LayoutKind.Explicit, Size = 88)] internal struct CGlInsert { }
[StructLayout(LayoutKind.Explicit, Size = 376)] internal struct CGlMaterial { }
[StructLayout(LayoutKind.Explicit, Size = 4)] internal struct CGlMatMap { }
[StructLayout(LayoutKind.Explicit, Size = 120)] internal struct CGlMatShader { }
[StructLayout(LayoutKind.Explicit, Size = 56)] internal struct CGlMip { }
[StructLayout(LayoutKind.Explicit, Size = 48)] internal struct CGlObjTag { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CGlShaderTex { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CGlTriangles { }
[StructLayout(LayoutKind.Explicit, Size = 24)] internal struct CGlWayPoint { }
[StructLayout(LayoutKind.Explicit, Size = 408)] internal struct CMtsObj { }
[StructLayout(LayoutKind.Explicit, Size = 100)] internal struct F_SectionInfo { }
[StructLayout(LayoutKind.Explicit, Size = 16)] internal struct flt_rgba { }
[StructLayout(LayoutKind.Explicit, Size = 240)] internal struct gmt_combined_texture { }
[StructLayout(LayoutKind.Explicit, Size = 24)] internal struct gmt_lighting_vectors { }
[StructLayout(LayoutKind.Explicit, Size = 132)] internal struct gmtr_material { }
[StructLayout(LayoutKind.Explicit, Size = 1372)] internal struct gmtr_write_material { }
/// <summary>An entry of an MTS object's texture list: texture index +0, first face using it +4, number of faces using it +8.</summary>
[StructLayout(LayoutKind.Explicit, Size = 12)] internal struct mts_texture_ptrs { }
[StructLayout(LayoutKind.Explicit, Size = 12)] internal struct uvpair { }
[StructLayout(LayoutKind.Explicit, Size = 40)] internal struct VARS_TRACK_INFIELDOBJ { }
[StructLayout(LayoutKind.Explicit, Size = 44)] internal struct VARS_TRACK_OUTFIELDOBJ { }
/// <summary>
/// SetTractionTex matches an entry by comparing the ushort at +0 with Grip and the int at +8 with
/// SubGrip. It then stores LongRes and LatRes as doubles at +24 and +32, and the texture name into
/// the string at +44. Only the first match changes; with no match nothing changes. A null TexName
/// sets the string with length 0.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 72)] internal struct VARS_TRACK_TRACTION_TEX { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct VARS_TRACK_VERTICALOBJ { }
/// <summary>
/// SetWallTex matches on the ushort at +0 and the int at +4, then chooses by Flags. Flags 1 stores
/// LongRes as a double at +56, sets the name at +80 and copies +80 into +84. Flags 4 or 5 sets only
/// +92, and any other value, including 0, 2, 3 or 6, sets +88. Only the first matching entry
/// changes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 104)] internal struct VARS_TRACK_WALL_TEX { }
[StructLayout(LayoutKind.Explicit, Size = 4)] internal struct CGfxDictionary { }
[StructLayout(LayoutKind.Explicit, Size = 756)] internal struct CGlBlock { }
[StructLayout(LayoutKind.Explicit, Size = 96)] internal struct CNTrk { }
/// <summary>
/// GetWallTexs copies the WallTexArray at +176 and GetTractionTexs the TractionTexArray at +196.
/// Since 196 + 20 = 216, the traction textures fill the last bytes of the record, right after the
/// wall textures.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 216)] internal struct CNTrkGplDb { }
[StructLayout(LayoutKind.Explicit, Size = 560)] internal struct CSim { }
[StructLayout(LayoutKind.Explicit, Size = 4)] internal struct CTrkMaker { }
/// <summary>CSim (points +540, faces +112) and the 3SE job's inputs: blocks ModelBlockPtrArray* +560, materials CGlMaterialArray* +564, file name CString +568, track name CString +572; the title CString +576; faces WriteSimMesh wrote +580.</summary>
[StructLayout(LayoutKind.Explicit, Size = 584)] internal struct CZ3se { }
[StructLayout(LayoutKind.Explicit, Size = 584)] internal struct CZ3sm { }
[StructLayout(LayoutKind.Explicit, Size = 1140)] internal struct CZGmtFile { }
[StructLayout(LayoutKind.Explicit, Size = 4)] internal struct CZMax { }
[StructLayout(LayoutKind.Explicit, Size = 12)] internal struct CZMaxAtom { }
[StructLayout(LayoutKind.Explicit, Size = 840)] internal struct CZMaxFile { }
[StructLayout(LayoutKind.Explicit, Size = 36)] internal struct CZMaxObj { }
[StructLayout(LayoutKind.Explicit, Size = 56)] internal struct CZMaxObjMappingCoords { }
[StructLayout(LayoutKind.Explicit, Size = 48)] internal struct CZMaxObjTriFacel { }
[StructLayout(LayoutKind.Explicit, Size = 56)] internal struct CZMaxObjTriVertexl { }
/// <summary>The MTS writer: objects (MtsObjArray of CMtsObj) +0, their transforms (MtsAsmArray of _mts_asm) +20, the current transform (int slot) +804.</summary>
[StructLayout(LayoutKind.Explicit, Size = 808)] internal struct CZMts { }
[StructLayout(LayoutKind.Explicit, Size = 520)] internal struct CN5Ptf { }
[StructLayout(LayoutKind.Explicit, Size = 568)] internal struct CN5PtfDb { }

/// <summary>
/// m_TempObjects is a 20-byte CN5ObjPtrArray spanning +12 to +32, which is why m_n_obj_capacity
/// starts at +32. m_p_obj and m_n_obj_size take the 4-byte slots before it.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 64)] internal unsafe struct CN5Root { [FieldOffset(4)] private int _m_p_obj; public sbyte* m_p_obj { get { return (sbyte*)_m_p_obj; } set { _m_p_obj = (int)value; } } [FieldOffset(8)] public uint m_n_obj_size; [FieldOffset(12)] public CN5ObjPtrArray m_TempObjects; [FieldOffset(32)] public uint m_n_obj_capacity; }

/// <summary>The N5 objects share one base: vtable 0, record pointer 4, owner 8, parent 12, children 16, type 36, an int at 72.</summary>
[StructLayout(LayoutKind.Explicit, Size = 76)]
internal unsafe struct CN5Obj
{
    /// <summary>
    /// The owner at +8 points to a CN5Root and the parent at +12 to another CN5Obj. Both are stored
    /// as 4-byte ints, so these accessors hold only under the 32-bit layout.
    /// </summary>
    [FieldOffset(8)] private int _m_p_owner;
    public CN5Root* m_p_owner { get { return (CN5Root*)_m_p_owner; } set { _m_p_owner = (int)value; } }
    [FieldOffset(12)] private int _m_p_parent;
    public CN5Obj* m_p_parent { get { return (CN5Obj*)_m_p_parent; } set { _m_p_parent = (int)value; } }
    /// <summary>
    /// The children array fills +16 to +36, putting m_n_obj_type directly after it at +36. Each
    /// child is held by pointer, so walking the children copies no objects.
    /// </summary>
    [FieldOffset(16)] public CN5ObjPtrArray m_Children;
    [FieldOffset(36)] public int m_n_obj_type;
}
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjAn { }
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjAp { }
[StructLayout(LayoutKind.Explicit, Size = 76)]
internal unsafe struct CN5ObjBl
{
    /// <summary>
    /// Repeats the CN5Obj base offsets for owner and type, so a CN5ObjBl pointer and a CN5Obj
    /// pointer to the same object read the same values. CN5ObjGp, CN5ObjPo, CN5ObjSh, CN5ObjSl and
    /// CN5ObjTf do the same.
    /// </summary>
    [FieldOffset(8)] private int _m_p_owner;
    public CN5Root* m_p_owner { get { return (CN5Root*)_m_p_owner; } set { _m_p_owner = (int)value; } }
    [FieldOffset(36)] public int m_n_obj_type;
}
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjEm { }
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjFn { }
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjFs { }
/// <summary>The object group of a PTF: +140 the pointer array (CN5ObjPtrArray) of its track-side objects.</summary>
[StructLayout(LayoutKind.Explicit, Size = 160)] internal struct CN5ObjGm { }
[StructLayout(LayoutKind.Explicit, Size = 76)]
internal unsafe struct CN5ObjGp
{
    [FieldOffset(8)] private int _m_p_owner;
    public CN5Root* m_p_owner { get { return (CN5Root*)_m_p_owner; } set { _m_p_owner = (int)value; } }
    [FieldOffset(36)] public int m_n_obj_type;
}
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjLw { }
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjMl { }
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjNo { }
[StructLayout(LayoutKind.Explicit, Size = 76)]
internal unsafe struct CN5ObjPo
{
    [FieldOffset(8)] private int _m_p_owner;
    public CN5Root* m_p_owner { get { return (CN5Root*)_m_p_owner; } set { _m_p_owner = (int)value; } }
    [FieldOffset(36)] public int m_n_obj_type;
    /// <summary>
    /// m_facets begins at +40, the first byte after the base type field that ends there.
    /// </summary>
    [FieldOffset(40)] public CDWordArray m_facets;
}
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjRo { }
[StructLayout(LayoutKind.Explicit, Size = 368)]
internal unsafe struct CN5ObjSg
{
    /// <summary>
    /// Shares the base children slot at +16, so a CN5ObjSg's children are reached exactly as on
    /// CN5Obj.
    /// </summary>
    [FieldOffset(16)] public CN5ObjPtrArray m_Children;
    /// <summary>
    /// This array spans +160 to +180, so its element count sits at +168 of the record.
    /// </summary>
    [FieldOffset(160)] public ModelPointArray m_gl_facet_points;
    [FieldOffset(184)] public double m_d_radius;
    [FieldOffset(192)] public double m_d_start_pt_x;
    [FieldOffset(200)] public double m_d_start_pt_y;
    [FieldOffset(208)] public double m_d_end_x;
    [FieldOffset(216)] public double m_d_end_y;
    [FieldOffset(224)] public double m_d_user_angle_change;
    [FieldOffset(232)] public int m_i_num_facets;
    [FieldOffset(268)] public int m_n_arc_type;
    [FieldOffset(288)] public double m_d_start_bearing;
    [FieldOffset(312)] public double m_d_end_bearing;
    /// <summary>
    /// Starts at +354, which is not on an 8-byte boundary, and spans +354 to +362 inside the
    /// 368-byte record. Explicit layout places it at exactly that offset.
    /// </summary>
    [FieldOffset(354)] public double m_d_user_length;
}
[StructLayout(LayoutKind.Explicit, Size = 76)]
internal unsafe struct CN5ObjSh
{
    [FieldOffset(8)] private int _m_p_owner;
    public CN5Root* m_p_owner { get { return (CN5Root*)_m_p_owner; } set { _m_p_owner = (int)value; } }
    [FieldOffset(36)] public int m_n_obj_type;
    /// <summary>
    /// The name string sits at +44, past the base type field at +36.
    /// </summary>
    [FieldOffset(44)] public ATL.CStringT m_name;
}
[StructLayout(LayoutKind.Explicit, Size = 76)]
internal unsafe struct CN5ObjSl
{
    [FieldOffset(8)] private int _m_p_owner;
    public CN5Root* m_p_owner { get { return (CN5Root*)_m_p_owner; } set { _m_p_owner = (int)value; } }
    [FieldOffset(36)] public int m_n_obj_type;
}
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjSw { }
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjTd { }
[StructLayout(LayoutKind.Explicit, Size = 76)]
internal unsafe struct CN5ObjTf
{
    [FieldOffset(8)] private int _m_p_owner;
    public CN5Root* m_p_owner { get { return (CN5Root*)_m_p_owner; } set { _m_p_owner = (int)value; } }
    [FieldOffset(36)] public int m_n_obj_type;
}
/// <summary>The track of a PTF: +76 name, +80 the version whose summary is read, +88 / +96 origin, +104 start bearing, +361 night, +362 ambient, +386 north-south angle.</summary>
[StructLayout(LayoutKind.Explicit, Size = 392)]
internal unsafe struct CN5ObjTk
{
    [FieldOffset(16)] public CN5ObjPtrArray m_Children;
}
/// <summary>The texture list of a PTF: +40 traction textures (TractionTexArray), +60 wall textures (WallTexArray).</summary>
[StructLayout(LayoutKind.Explicit, Size = 80)] internal struct CN5ObjTl { }
[StructLayout(LayoutKind.Explicit, Size = 112)]
internal unsafe struct CN5ObjTo
{
    /// <summary>
    /// m_2c at +44 and m_tool_name at +48 are consecutive 4-byte string slots. CN5ObjTx declares
    /// its m_tool_name at the same +48.
    /// </summary>
    [FieldOffset(44)] public ATL.CStringT m_2c;
    [FieldOffset(48)] public ATL.CStringT m_tool_name;
}
/// <summary>A track-side object of a PTF: +40 its _vars_track_tso.</summary>
[StructLayout(LayoutKind.Explicit, Size = 112)] internal struct CN5ObjTs { }
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjTu { }
[StructLayout(LayoutKind.Explicit, Size = 76)]
internal unsafe struct CN5ObjTx
{
    [FieldOffset(48)] public ATL.CStringT m_tool_name;
}
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjVl { }
[StructLayout(LayoutKind.Explicit, Size = 76)]
internal unsafe struct CN5ObjWs
{
    /// <summary>
    /// m_byte_3c is a single byte at +60, and bytes 61 to 63 are undeclared. The two elevations
    /// follow as floats at +64 and +68, ending at 72 within the 76-byte record.
    /// </summary>
    [FieldOffset(60)] public byte m_byte_3c;
    [FieldOffset(64)] public float m_start_elevation;
    [FieldOffset(68)] public float m_end_elevation;
}
/// <summary>A cross-section of a PTF: +40 its tractions (CTrackTractionArray), +60 its contours (TrackContourArray).</summary>
[StructLayout(LayoutKind.Explicit, Size = 188)]
internal unsafe struct CN5ObjXs
{
    /// <summary>
    /// The start and end bearings at +80 and +88 are followed by the linear, quadratic and cubic
    /// fields at +96, +104 and +112, each an 8-byte double.
    /// </summary>
    [FieldOffset(80)] public double m_start_bearing;
    [FieldOffset(88)] public double m_end_bearing;
    [FieldOffset(96)] public double m_d_bearing_linear;
    [FieldOffset(104)] public double m_d_bearing_quadratic;
    [FieldOffset(112)] public double m_d_bearing_cubic;
    /// <summary>
    /// m_d_start_curvature spans +172 to +180, leaving 8 bytes before the 188-byte Size.
    /// </summary>
    [FieldOffset(172)] public double m_d_start_curvature;
}

// The native records of the program: 32-bit layouts, each at the stride the code uses.
// A typed pointer member is an int-backed property over its 4-byte slot.
using System.Runtime.InteropServices;

/// <summary>MFC CArray instances: vtable 0, data 4, size 8, max 12, grow-by 16.</summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct ag { [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ak { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct al { [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct am { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct an { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ap { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct aq { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct at { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct au { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct av { [FieldOffset(4)] private int _m_p_data; public _trck_contour* m_p_data { get { return (_trck_contour*)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct aw { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ax { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ay { [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct az { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct ba { [FieldOffset(4)] private int _m_p_data; public _vars_track_bump_ref* m_p_data { get { return (_vars_track_bump_ref*)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct bb { [FieldOffset(4)] private int _m_p_data; public _vars_track_bump_scale* m_p_data { get { return (_vars_track_bump_scale*)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct bc { [FieldOffset(4)] private int _m_p_data; public _bump_floats* m_p_data { get { return (_bump_floats*)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct bd { [FieldOffset(4)] private int _m_p_data; public _vars_track_bump_defs* m_p_data { get { return (_vars_track_bump_defs*)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct be { [FieldOffset(4)] private int _m_p_data; public _dtu* m_p_data { get { return (_dtu*)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; [FieldOffset(12)] public int m_n_allocated; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct bf { [FieldOffset(4)] private int _m_p_data; public _traction_tex_coord* m_p_data { get { return (_traction_tex_coord*)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct bg { [FieldOffset(4)] private int _m_p_data; public _ApTuPair* m_p_data { get { return (_ApTuPair*)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct bh { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct bi { [FieldOffset(4)] private int _m_p_data; public double* m_p_data { get { return (double*)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct bj { [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct bk { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct bo { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct bp { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct bq { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct br { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct bs { [FieldOffset(4)] private int _m_p_data; public int* m_p_data { get { return (int*)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct bt { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct bu { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct bv { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct bx { }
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
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ev { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ew { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ex { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ey { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ez { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct fh { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct fj { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct FloatArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct FloatXYZArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct fq { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct fr { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ft { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct gm { [FieldOffset(4)] private int _m_p_data; public CN5Obj** m_p_data { get { return (CN5Obj**)_m_p_data; } set { _m_p_data = (int)value; } } [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct gu { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct gw { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct gx { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct gz { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal unsafe struct ha { [FieldOffset(8)] public int m_n_size; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct hc { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct hd { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct hf { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct hg { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct IntArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct iu { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct je { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct jj { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ModelIxAnimInfoArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ModelMaterialArray { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ModelMipArray { }

/// <summary>MFC CMap instances: vtable 0, hash table 4, table size 8, count 12, free list 16, blocks 20, block size 24; a node holds its key at +0.</summary>
[StructLayout(LayoutKind.Explicit, Size = 28)] internal struct bl
{
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CAssoc { [FieldOffset(0)] public uint m_key; }
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CPair { [FieldOffset(0)] public uint m_key; }
}
[StructLayout(LayoutKind.Explicit, Size = 28)] internal struct bm
{
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CAssoc { [FieldOffset(0)] public uint m_key; }
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CPair { [FieldOffset(0)] public uint m_key; }
}
[StructLayout(LayoutKind.Explicit, Size = 28)] internal struct bn
{
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CAssoc { [FieldOffset(0)] public ATL.n m_key; }
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CPair { [FieldOffset(0)] public ATL.n m_key; }
}
[StructLayout(LayoutKind.Explicit, Size = 28)] internal struct CSigMap
{
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CAssoc { [FieldOffset(0)] public ATL.n m_key; }
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CPair { [FieldOffset(0)] public ATL.n m_key; }
}
[StructLayout(LayoutKind.Explicit, Size = 28)] internal struct du
{
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CAssoc { [FieldOffset(0)] public ATL.n m_key; }
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CPair { [FieldOffset(0)] public ATL.n m_key; }
}
[StructLayout(LayoutKind.Explicit, Size = 28)] internal struct fu
{
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CAssoc { [FieldOffset(0)] public short m_key; }
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CPair { [FieldOffset(0)] public short m_key; }
}
[StructLayout(LayoutKind.Explicit, Size = 28)] internal struct jk
{
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CAssoc { [FieldOffset(0)] public ATL.n m_key; }
    [StructLayout(LayoutKind.Explicit, Size = 16)] internal struct CPair { [FieldOffset(0)] public ATL.n m_key; }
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
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct _n1trk_bank { }
[StructLayout(LayoutKind.Explicit, Size = 12)] internal struct _n1trk_traction { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct _n1trk_wall { }
[StructLayout(LayoutKind.Explicit, Size = 112)] internal struct _n1trkbit { }
[StructLayout(LayoutKind.Explicit, Size = 52)] internal struct _n3trk_sheader { [FieldOffset(0)] public int m_start; [FieldOffset(4)] public int m_length; [FieldOffset(8)] public int m_heading; [FieldOffset(12)] public int m_angle_change; [FieldOffset(16)] public int m_x; [FieldOffset(20)] public int m_y; [FieldOffset(24)] public int m_z; [FieldOffset(40)] public int m_n_tractions; [FieldOffset(44)] public int m_first_traction; [FieldOffset(48)] public int m_type; }
[StructLayout(LayoutKind.Explicit, Size = 48)] internal struct _n4trk_sheader { }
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
[StructLayout(LayoutKind.Explicit, Size = 12)] internal struct _xzy { }
[StructLayout(LayoutKind.Explicit, Size = 192)] internal struct aiwe { }
[StructLayout(LayoutKind.Explicit, Size = 172)] internal struct CGlFace { }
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
[StructLayout(LayoutKind.Explicit, Size = 72)] internal struct VARS_TRACK_TRACTION_TEX { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct VARS_TRACK_VERTICALOBJ { }
[StructLayout(LayoutKind.Explicit, Size = 104)] internal struct VARS_TRACK_WALL_TEX { }
[StructLayout(LayoutKind.Explicit, Size = 4)] internal struct CGfxDictionary { }
[StructLayout(LayoutKind.Explicit, Size = 756)] internal struct CGlBlock { }
[StructLayout(LayoutKind.Explicit, Size = 96)] internal struct CNTrk { }
[StructLayout(LayoutKind.Explicit, Size = 216)] internal struct CNTrkGplDb { }
[StructLayout(LayoutKind.Explicit, Size = 560)] internal struct CSim { }
[StructLayout(LayoutKind.Explicit, Size = 4)] internal struct CTrkMaker { }
/// <summary>CSim (points +540, faces +112) and the 3SE job's inputs: blocks at* +560, materials ag* +564, file name CString +568, track name CString +572; the title CString +576; faces WriteSimMesh wrote +580.</summary>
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
/// <summary>The MTS writer: objects (ev of CMtsObj) +0, their transforms (ew of _mts_asm) +20, the current transform (int slot) +804.</summary>
[StructLayout(LayoutKind.Explicit, Size = 808)] internal struct CZMts { }
[StructLayout(LayoutKind.Explicit, Size = 520)] internal struct CN5Ptf { }
[StructLayout(LayoutKind.Explicit, Size = 568)] internal struct CN5PtfDb { }

[StructLayout(LayoutKind.Explicit, Size = 64)] internal unsafe struct CN5Root { [FieldOffset(4)] private int _m_p_obj; public sbyte* m_p_obj { get { return (sbyte*)_m_p_obj; } set { _m_p_obj = (int)value; } } [FieldOffset(8)] public uint m_n_obj_size; [FieldOffset(12)] public gm m_TempObjects; [FieldOffset(32)] public uint m_n_obj_capacity; }

/// <summary>The N5 objects share one base: vtable 0, record pointer 4, owner 8, parent 12, children 16, type 36, an int at 72.</summary>
[StructLayout(LayoutKind.Explicit, Size = 76)]
internal unsafe struct CN5Obj
{
    [FieldOffset(8)] private int _m_p_owner;
    public CN5Root* m_p_owner { get { return (CN5Root*)_m_p_owner; } set { _m_p_owner = (int)value; } }
    [FieldOffset(12)] private int _m_p_parent;
    public CN5Obj* m_p_parent { get { return (CN5Obj*)_m_p_parent; } set { _m_p_parent = (int)value; } }
    [FieldOffset(16)] public gm m_Children;
    [FieldOffset(36)] public int m_n_obj_type;
}
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjAn { }
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjAp { }
[StructLayout(LayoutKind.Explicit, Size = 76)]
internal unsafe struct CN5ObjBl
{
    [FieldOffset(8)] private int _m_p_owner;
    public CN5Root* m_p_owner { get { return (CN5Root*)_m_p_owner; } set { _m_p_owner = (int)value; } }
    [FieldOffset(36)] public int m_n_obj_type;
}
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjEm { }
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjFn { }
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjFs { }
/// <summary>The object group of a PTF: +140 the pointer array (gm) of its track-side objects.</summary>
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
    [FieldOffset(40)] public CDWordArray m_facets;
}
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjRo { }
[StructLayout(LayoutKind.Explicit, Size = 368)]
internal unsafe struct CN5ObjSg
{
    [FieldOffset(16)] public gm m_Children;
    [FieldOffset(160)] public al m_gl_facet_points;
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
    [FieldOffset(354)] public double m_d_user_length;
}
[StructLayout(LayoutKind.Explicit, Size = 76)]
internal unsafe struct CN5ObjSh
{
    [FieldOffset(8)] private int _m_p_owner;
    public CN5Root* m_p_owner { get { return (CN5Root*)_m_p_owner; } set { _m_p_owner = (int)value; } }
    [FieldOffset(36)] public int m_n_obj_type;
    [FieldOffset(44)] public ATL.n m_name;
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
    [FieldOffset(16)] public gm m_Children;
}
/// <summary>The texture list of a PTF: +40 traction textures (ax), +60 wall textures (ay).</summary>
[StructLayout(LayoutKind.Explicit, Size = 80)] internal struct CN5ObjTl { }
[StructLayout(LayoutKind.Explicit, Size = 112)]
internal unsafe struct CN5ObjTo
{
    [FieldOffset(44)] public ATL.n m_2c;
    [FieldOffset(48)] public ATL.n m_tool_name;
}
/// <summary>A track-side object of a PTF: +40 its _vars_track_tso.</summary>
[StructLayout(LayoutKind.Explicit, Size = 112)] internal struct CN5ObjTs { }
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjTu { }
[StructLayout(LayoutKind.Explicit, Size = 76)]
internal unsafe struct CN5ObjTx
{
    [FieldOffset(48)] public ATL.n m_tool_name;
}
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CN5ObjVl { }
[StructLayout(LayoutKind.Explicit, Size = 76)]
internal unsafe struct CN5ObjWs
{
    [FieldOffset(60)] public byte m_byte_3c;
    [FieldOffset(64)] public float m_start_elevation;
    [FieldOffset(68)] public float m_end_elevation;
}
/// <summary>A cross-section of a PTF: +40 its tractions (aw), +60 its contours (av).</summary>
[StructLayout(LayoutKind.Explicit, Size = 188)]
internal unsafe struct CN5ObjXs
{
    [FieldOffset(80)] public double m_start_bearing;
    [FieldOffset(88)] public double m_end_bearing;
    [FieldOffset(96)] public double m_d_css;
    [FieldOffset(104)] public double m_d_css_sapprx;
    [FieldOffset(112)] public double m_d_lss_deflection;
    [FieldOffset(172)] public double m_d_2c_offset;
}

// The program's CArray instances, element constructors, destructors and copies: each missing name
// is MFC's CArray template (stubs/) instantiated for one of the program's records.
internal unsafe partial class Module
{
    /// <summary>Degrees to radians, with the code's own pi.</summary>
    public static readonly double ud = 3.14159265 / 180.0;
    /// <summary>Radians to degrees.</summary>
    public static readonly double bbo = 180.0 / 3.14159265;
    /// <summary>Two pi, the full turn that dlf, eft and exj wrap bearings into.</summary>
    public static readonly double auj = 6.2831853, bbq = 6.2831853, bzl = 6.2831853;
    /// <summary>Scale from PTF track units to TSO coordinates (both metres).</summary>
    public static readonly double baa = 1.0;
    /// <summary>The settings key under which Read/WriteRegistrySetting keep the options.</summary>
    public static readonly char[] qv = @"SOFTWARE\TrkMaker".ToCharArray();

    /// <summary>Constructs empty CStrings at the given offsets of a record.</summary>
    private static void ConstructStrings(byte* p, params int[] offsets)
    {
        foreach (int offset in offsets)
            cek((ATL.af*)(p + offset), null, 0);
    }

    /// <summary>Releases the CStrings at the given offsets of a record.</summary>
    private static void DestructStrings(byte* p, params int[] offsets)
    {
        foreach (int offset in offsets)
            ReleaseString((ATL.af*)(p + offset));
    }

    public static void cgj(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 376, p => ConstructStrings(p, 16), p => ccn((CGlMaterial*)p));
    public static void cgn(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 56, p => ConstructStrings(p, 36, 40, 44, 48), p => cgi((CGlMip*)p));
    public static void cgp(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 112, p => ConstructPoint((CGlPoint*)p));
    public static void cgs(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 172, p => ConstructFace((CGlFace*)p), p => DestructFace((CGlFace*)p));
    public static void cgu(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 32, null, p => DestructTriangles((CGlTriangles*)p));
    public static void cgw(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 88, p => ConstructStrings(p, 0), p => cdw((CGlInsert*)p));
    public static void cgz(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 4);
    public static void chb(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 24);
    public static void ctd(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 12);
    public static void cuk(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 4);
    public static void cun(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 4);
    public static void cwq(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 12);
    public static void cwt(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 408, p => ConstructStrings(p, 8, 12, 32 + 16), p => cvj((CMtsObj*)p));
    public static void cww(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 132);
    public static void cxz(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 1372, p => ConstructStrings(p, 16), p => cyt((gmtr_write_material*)p));
    public static void cyd(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 24);
    public static void cyv(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 240);
    public static void czd(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 32, p => ConstructStrings(p, 24), p => ccl((CGlShaderTex*)p));
    public static void czq(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 64);
    public static void daj(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 24);
    public static void dam(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 20);
    public static void dgp(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 4);
    public static void dgx(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 4);
    public static void dty(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 16);
    public static void duv(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 20, null, p => faa((CDWordArray*)p));
    public static void dvb(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 24);
    public static void dvq(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 48);
    public static void dvs(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 12);
    public static void dvw(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 16);
    public static void dwa(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 16);
    public static void dwc(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 36);
    public static void dwi(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 12);
    public static void dwk(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 8);
    public static void dwo(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 8);
    public static void edr(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 72, p => ConstructStrings(p, 44, 48), p => dwz((VARS_TRACK_TRACTION_TEX*)p));
    public static void edu(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 104, p => ConstructStrings(p, 80, 84, 88, 92, 96), p => dxe((VARS_TRACK_WALL_TEX*)p));
    public static void edy(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 28, p => ConstructStrings(p, 0, 4, 8, 20, 24), p => dyx((_vars_track_material*)p));
    public static void eeh(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 32, p => ConstructStrings(p, 0, 28), p => edo((VARS_TRACK_VERTICALOBJ*)p));
    public static void eej(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 40, p => ConstructStrings(p, 0, 32), p => edp((VARS_TRACK_INFIELDOBJ*)p));
    public static void eel(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 44, p => ConstructStrings(p, 0, 36), p => edq((VARS_TRACK_OUTFIELDOBJ*)p));
    public static void eep(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 16);
    public static void eeu(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 8);
    public static void eey(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 100);
    public static void eie(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 112);
    public static void ein(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 64, p => ConstructStrings(p, 56), p => efz((_vars_track_detail*)p));
    public static void eip(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 72, p => ConstructStrings(p, 0, 64), p => ego((_vars_track_tso*)p));
    public static void elr(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 20);
    public static void ema(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 12);
    public static void emp(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 112);
    public static void emy(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 20, null, p => faa((CDWordArray*)p));
    public static void enf(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 20, null, p => faa((CDWordArray*)p));
    public static void enm(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 20, null, p => faa((CDWordArray*)p));
    public static void eow(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 32);
    public static void epi(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 32);
    public static void epl(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 52);
    public static void ews(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 48, p => { InitObjTag((CGlObjTag*)p); ConstructStrings(p, 44); }, p => cdi((CGlObjTag*)p));
    public static void exu(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 192);
    public static void eyo(void* a, int nNewSize, int nGrowBy) => ArraySetSize(a, nNewSize, nGrowBy, 56);

    public static void cud(CGlTriangleMeshArray* a, int nIndex, CGlTriangles* newElement) => ArraySetAtGrow(a, nIndex, newElement, 32, null, p => DestructTriangles((CGlTriangles*)p), (d, s) => CopyTriangles((CGlTriangles*)d, (CGlTriangles*)s));
    public static void dao(fq* a, int nIndex, _gpl_lp newElement) => ArraySetAtGrow(a, nIndex, &newElement, 20);
    public static void dwm(bg* a, int nIndex, _ApTuPair newElement) => ArraySetAtGrow(a, nIndex, &newElement, 8);
    public static void eer(bx* a, int nIndex, _ptf_wall_tex newElement) => ArraySetAtGrow(a, nIndex, &newElement, 16);
    public static void eif(aw* a, int nIndex, _track_traction newElement) => ArraySetAtGrow(a, nIndex, &newElement, 112);
    public static void ewl(bf* a, int nIndex, _traction_tex_coord newElement) => ArraySetAtGrow(a, nIndex, &newElement, 12);
    public static void ehu(ba* a, ba* src) => ArrayCopy(a, src, 12);
    public static void ehv(bb* a, bb* src) => ArrayCopy(a, src, 16);

    public static void ccl(CGlShaderTex* p) => DestructStrings((byte*)p, 24);
    public static void ccn(CGlMaterial* p) => DestructStrings((byte*)p, 16);
    public static void cdi(CGlObjTag* p) => DestructStrings((byte*)p, 44);
    public static void cdw(CGlInsert* p) => DestructStrings((byte*)p, 0);
    public static void cgi(CGlMip* p) => DestructStrings((byte*)p, 36, 40, 44, 48);
    public static void cvj(CMtsObj* p) { DestructStrings((byte*)p, 8, 12); ccn((CGlMaterial*)((byte*)p + 32)); }
    public static void cyt(gmtr_write_material* p) => ccn((CGlMaterial*)p);
    public static void dwz(VARS_TRACK_TRACTION_TEX* p) => DestructStrings((byte*)p, 44, 48);
    public static void dxe(VARS_TRACK_WALL_TEX* p) => DestructStrings((byte*)p, 80, 84, 88, 92, 96);
    public static void dyx(_vars_track_material* p) => DestructStrings((byte*)p, 0, 4, 8, 20, 24);
    public static void edo(VARS_TRACK_VERTICALOBJ* p) => DestructStrings((byte*)p, 0, 28);
    public static void edp(VARS_TRACK_INFIELDOBJ* p) => DestructStrings((byte*)p, 0, 32);
    public static void edq(VARS_TRACK_OUTFIELDOBJ* p) => DestructStrings((byte*)p, 0, 36);
    public static void efz(_vars_track_detail* p) => DestructStrings((byte*)p, 56);
    public static void ego(_vars_track_tso* p) => DestructStrings((byte*)p, 0, 64);

    /// <summary>CGlMaterial's operator=: the record copied byte for byte, its CString at +16 assigned.</summary>
    public static CGlMaterial* cuq(CGlMaterial* dst, CGlMaterial* src)
    {
        if (dst != src)
        {
            int name = *(int*)((byte*)dst + 16);
            memmove(dst, src, 376);
            *(int*)((byte*)dst + 16) = name;
            cjl((ATL.af*)((byte*)dst + 16), (ATL.af*)((byte*)src + 16));
        }
        return dst;
    }
}

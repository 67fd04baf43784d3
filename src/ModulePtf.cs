// The NASCAR .PTF side: loading the object tree and the CN5Ptf / CN5PtfDb track queries.
internal unsafe partial class Module
{
    public static uint dhn(CN5Root* root, uint offset, int level, CN5Obj* pParent, gm* pObjArray) => throw new System.NotImplementedException();
    public static uint dhr(CN5Root* root, void* ptr, uint len) => throw new System.NotImplementedException();
    public static uint dhs(CN5Root* root, uint len) => throw new System.NotImplementedException();
    public static void dss(CN5ObjSg* sg, float lng, float lat, float* x, float* y, float* z, byte mode, float startElev, float endElev) => throw new System.NotImplementedException();
    public static CN5ObjSg* dxy(CN5Ptf* ptf, int Num) => throw new System.NotImplementedException();
    public static void dya(CN5Ptf* ptf) => throw new System.NotImplementedException();
    public static CN5Obj* dyj(CN5Ptf* ptf) => throw new System.NotImplementedException();
    public static CN5ObjTk* dyk(CN5Ptf* ptf) => throw new System.NotImplementedException();
    public static void dzx(CN5Ptf* ptf, double lng, double lat, double* x, double* y, double* z) => throw new System.NotImplementedException();
}

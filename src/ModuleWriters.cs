// The mesh writers' missing steps: 3SE / 3SM, GMT materials and the MTS transform.
internal unsafe partial class Module
{
    public static int cef(CSim* sim, sbyte* FileName, CGlPointArray* Pts, CGlFaceArray* Faces, short nSel) => throw new System.NotImplementedException();
    public static void eza(CZ3se* a, int bSm) => throw new System.NotImplementedException();
    public static void cxk(CZGmtFile* a, gmtr_write_material* p) => throw new System.NotImplementedException();
    public static void dgb(CZMts* a, int flag) => throw new System.NotImplementedException();
}

// The GPL .TRK side: the track-position evaluator and its inverse, in track units (19685 a metre).
internal unsafe partial class Module
{
    public static void ekl(CNTrk* a, int pos, int LeftRight, double* x, double* y, double* z, int bExtendSlopes) => throw new System.NotImplementedException();
    public static void elo(CNTrk* a, int XPos, int YPos, int ZPos, double* DLong, double* DLat, double* Dz) => throw new System.NotImplementedException();
}

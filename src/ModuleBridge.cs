// The bridge between the texture tables of the track document (TractionTex, WallTex) and the
// native VARS_TRACK_TRACTION_TEX (72 bytes) / VARS_TRACK_WALL_TEX (104 bytes) records: one column per
// native field, in offset order, the setters SetTractionTex / SetWallTex; and
// the archive form of a CString that the writers share.
internal unsafe partial class Module
{
    /// <summary>
    /// Adds a TractionTex row per traction texture record (Grip @0, SubGrip @8, Flags @12, LongRes @24,
    /// LatRes @32, TexName @44) and WallTex rows per wall texture record: the slot SetWallTex picks by
    /// Flags gives the row (Flags 1: LongRes @56 and TexName @80, always; Flags 0: TexName @88 and
    /// Flags 4: TexName @92, where set).
    /// </summary>
    public static void FillTextureTables(TrkMaker.TrkDsc doc, TractionTexArray* tractionTexs, WallTexArray* wallTexs)
    {
        for (int index = 0; index < *ArraySize(tractionTexs); index++)
        {
            byte* tex = ArrayData(tractionTexs) + index * 72;
            doc.TractionTex.AddTractionTexRow(*(ushort*)tex, *(int*)(tex + 8), *(int*)(tex + 12),
                (float)*(double*)(tex + 24), (float)*(double*)(tex + 32), ToManaged((ATL.CStringT*)(tex + 44)));
        }
        for (int index = 0; index < *ArraySize(wallTexs); index++)
        {
            byte* tex = ArrayData(wallTexs) + index * 104;
            ushort grip = *(ushort*)tex;
            int subGrip = *(int*)(tex + 4);
            doc.WallTex.AddWallTexRow(grip, subGrip, 1, (float)*(double*)(tex + 56), 0f, ToManaged((ATL.CStringT*)(tex + 80)));
            string name = ToManaged((ATL.CStringT*)(tex + 88));
            if (name.Length > 0)
                doc.WallTex.AddWallTexRow(grip, subGrip, 0, 0f, 0f, name);
            name = ToManaged((ATL.CStringT*)(tex + 92));
            if (name.Length > 0)
                doc.WallTex.AddWallTexRow(grip, subGrip, 4, 0f, 0f, name);
        }
    }

    /// <summary>
    /// The inverse of FillTextureTables: each TractionTex / WallTex row goes through StoreTexture.
    /// </summary>
    public static void ReadTextureTables(TrkMaker.TrkDsc doc, TractionTexArray* tractionTexs, WallTexArray* wallTexs)
    {
        foreach (TrkMaker.TrkDsc.TractionTexRow row in doc.TractionTex)
            StoreTexture(tractionTexs, false, row.Grip, row.SubGrip, row.Flags, row.LongRes, row.LatRes, row.IsNull("TexName") ? null : row.TexName);
        foreach (TrkMaker.TrkDsc.WallTexRow row in doc.WallTex)
            StoreTexture(wallTexs, true, row.Grip, row.SubGrip, row.Flags, row.LongRes, row.LatRes, row.IsNull("TexName") ? null : row.TexName);
    }

    /// <summary>
    /// Sets one texture through SetTractionTex / SetWallTex on the record of its Grip and SubGrip (a
    /// traction texture also keeps Flags @12); a record is appended (SetTractionTexArraySize / SetWallTexArraySize) where the array has none.
    /// </summary>
    private static void StoreTexture(void* texs, bool wall, int grip, int subGrip, int flags, float longRes, float latRes, string texName)
    {
        int stride = wall ? 104 : 72, subGripOffset = wall ? 4 : 8;
        int count = *ArraySize(texs);
        byte* tex = null;
        for (int index = 0; index < count && tex == null; index++)
        {
            byte* candidate = ArrayData(texs) + index * stride;
            if (*(ushort*)candidate == grip && *(int*)(candidate + subGripOffset) == subGrip)
                tex = candidate;
        }
        if (tex == null)
        {
            if (wall)
                SetWallTexArraySize(texs, count + 1, -1);
            else
                SetTractionTexArraySize(texs, count + 1, -1);
            tex = ArrayData(texs) + count * stride;
            *(ushort*)tex = (ushort)grip;
            *(int*)(tex + subGripOffset) = subGrip;
        }
        sbyte* name = ToAnsi(texName);
        if (wall)
        {
            SetWallTex(null, (CTrackWallTexArray*)texs, grip, subGrip, flags, longRes, latRes, name);
        }
        else
        {
            *(int*)(tex + 12) = flags;
            SetTractionTex(null, (CTrackTractionTexArray*)texs, grip, subGrip, flags, longRes, latRes, name);
        }
        free(name);
    }

    /// <summary>Writes a CString as its length (CArchive count) and its characters.</summary>
    private static void WriteArchiveString(CArchive* ar, ATL.CStringT* str)
    {
        int length = GetStringData((ATL.CSimpleStringT*)str)->nDataLength;
        WriteArchiveCount(ar, (uint)length);
        WriteArchive(ar, (void*)*(int*)str, (uint)length);
    }
}

// The track model's missing operations: face normals and the face checks of a block update.
internal unsafe partial class Module
{
    /// <summary>
    /// Computes one face's normal from its first three points, (p1 - p0) x (p2 - p0) normalised,
    /// into +124..+132, and marks it computed (+140).
    /// </summary>
    public static void crd(CGlFace* face, CGlPointArray* Pts)
    {
        byte* f = (byte*)face;
        if (*(int*)(f + 80) < 3)
            return;
        int* indices = (int*)(f + 84);
        float* p0 = (float*)((byte*)GetPointAt((al*)Pts, indices[0]) + 12);
        float* p1 = (float*)((byte*)GetPointAt((al*)Pts, indices[1]) + 12);
        float* p2 = (float*)((byte*)GetPointAt((al*)Pts, indices[2]) + 12);
        double ax = p1[0] - p0[0], ay = p1[1] - p0[1], az = p1[2] - p0[2];
        double bx = p2[0] - p0[0], by = p2[1] - p0[1], bz = p2[2] - p0[2];
        double nx = ay * bz - az * by, ny = az * bx - ax * bz, nz = ax * by - ay * bx;
        double length = System.Math.Sqrt(nx * nx + ny * ny + nz * nz);
        if (length > 0)
        {
            *(float*)(f + 124) = (float)(nx / length);
            *(float*)(f + 128) = (float)(ny / length);
            *(float*)(f + 132) = (float)(nz / length);
        }
        *(int*)(f + 140) = 1;
    }

    /// <summary>
    /// The face pass of a block update: faces whose points coincide are flagged (cpw),
    /// then every other face gets its normal.
    /// </summary>
    public static void cnj(CGlFaceArray* faces, CGlPointArray* Pts)
    {
        cpw(faces, Pts);
        CalculateFaceNormals(faces, Pts, 0, 0);
    }

    /// <summary>
    /// Builds the 3D model of a track document, the one model every mesh writer starts from.
    /// blocks (at) gets one CGlBlock per section, from the arena (756 bytes: name CString +0,
    /// points al +296, faces am +344, inserts aq +724); materials (ag) gets one CGlMaterial per
    /// texture (name CString +16). A point holds x, y, z at +12/+16/+20 (metres: x east, y north,
    /// z up), its normal at +24..+32 and u, v at +40/+44; a face holds its point count at +80,
    /// its point indices from +84, its material index at +4 and its normal at +124..+132.
    /// </summary>
    public static void BuildTrackModel(TrkMaker.TrkDsc doc, at* blocks, ag* materials) => throw new System.NotImplementedException();

    /// <summary>Called by cpw when faces were newly flagged degenerate.</summary>
    public static void cnt(CGlFaceArray* faces) => throw new System.NotImplementedException();
}

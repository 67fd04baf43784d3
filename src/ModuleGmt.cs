// XML to GTR, rFactor, GTL and GTR2: the track model written as GMT mesh files, one per object of the model
// (README, section GMT). The four games share the writer; rFactor differs only by MakeGmtWriteMaterials's bRfactor.
using System.Collections.Generic;
using System.IO;

internal unsafe partial class Module
{
    /// <summary>XML to GTR, GTL and GTR2: the GMT files of WriteGmt, without rFactor's material preparation.</summary>
    public static string WriteGmt(TrkMaker.TrkDsc doc, string fileName) => WriteGmt(doc, fileName, false);

    /// <summary>XML to rFactor: the GMT files of WriteGmt, materials prepared for rFactor.</summary>
    public static string WriteRfactorGmt(TrkMaker.TrkDsc doc, string fileName) => WriteGmt(doc, fileName, true);

    /// <summary>
    /// Builds the track model and writes each of its objects (blocks) as a GMT file beside fileName, named
    /// after it and the object (track.gmt: track_SEC0.gmt, track_SEC1.gmt ...). A document without
    /// sections gives a message and writes nothing.
    /// </summary>
    public static string WriteGmt(TrkMaker.TrkDsc doc, string fileName, bool bRfactor)
    {
        if (doc.Section.Rows.Count == 0)
            return "The track has no sections: no GMT file written.";
        string stem = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(fileName)), Path.GetFileNameWithoutExtension(fileName));
        ModelBlockPtrArray* blocks = (ModelBlockPtrArray*)@new(20);
        CGlMaterialArray* materials = (CGlMaterialArray*)@new(20);
        var written = new List<string>();
        try
        {
            BuildTrackModel(doc, blocks, materials);
            for (int k = 0; k < GetBlockCount(blocks); k++)
            {
                byte* block = (byte*)*(int*)GetBlockAt(blocks, k);
                string name = stem + "_" + ToManaged((ATL.CStringT*)block) + ".gmt";
                WriteGmtObject(block, materials, name, bRfactor);
                written.Add(Path.GetFileName(name));
            }
        }
        finally
        {
            FreeTrackModel(blocks, materials);
            delete(blocks);
            delete(materials);
        }
        return "Wrote " + written.Count + " GMT files: " + string.Join(", ", written);
    }

    /// <summary>
    /// One object's GMT file. The materials its faces use (in order of first use) become the CMtsObjs of a
    /// CZGmtFile (+940, the CGlMaterial at +32), each face's material index (+4) the index among them (-1
    /// stays); MakeGmtWriteMaterials prepares them as write materials (+1120). Then points, faces, lighting vectors and
    /// materials go through a CArchive.
    /// </summary>
    private static void WriteGmtObject(byte* block, CGlMaterialArray* materials, string fileName, bool bRfactor)
    {
        CZGmtFile* gmt = (CZGmtFile*)@new(1140);
        MtsObjArray* objects = (MtsObjArray*)((byte*)gmt + 940);
        GmtrWriteMaterialArray* writeMaterials = (GmtrWriteMaterialArray*)((byte*)gmt + 1120);
        GmtLightingVectorsArray* lighting = (GmtLightingVectorsArray*)@new(20);
        try
        {
            ModelFaceArray* faces = (ModelFaceArray*)(block + 344);
            var local = new Dictionary<int, int>();
            for (int i = 0; i < GetFaceCount(faces); i++)
            {
                int* material = (int*)((byte*)GetFaceItem(faces, i) + 4);
                if (*material < 0)
                    continue;
                if (!local.TryGetValue(*material, out int index))
                {
                    index = local.Count;
                    local.Add(*material, index);
                    SetMtsObjArraySize(objects, index + 1, -1);
                    AssignMaterial((CGlMaterial*)((byte*)GetMtsObjAt(objects, index) + 32), GetMaterialAt((ModelMaterialArray*)materials, *material));
                }
                *material = index;
            }
            MakeGmtWriteMaterials(gmt, bRfactor ? 1 : 0);
            GmtLightingVectors((ModelPointArray*)(block + 296), lighting);

            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                CArchive* ar = OpenArchive(stream, false);
                try
                {
                    SerializePoints((ModelPointArray*)(block + 296), ar);
                    SerializeFaces(faces, ar);
                    SerializeLightingVectorArray(lighting, ar);
                    WriteGmtMaterials(writeMaterials, ar);
                }
                finally
                {
                    CloseArchive(ar);
                }
            }
        }
        finally
        {
            SetLightingVectorsArraySize(lighting, 0, -1);
            delete(lighting);
            SetGmtWriteMaterialArraySize(writeMaterials, 0, -1);
            SetMtsObjArraySize(objects, 0, -1);
            delete(gmt);
        }
    }

    /// <summary>The lighting vectors, one per point: its normal (+24..+32), then its second vector (+56..+64).</summary>
    private static void GmtLightingVectors(ModelPointArray* points, GmtLightingVectorsArray* lighting)
    {
        SetLightingVectorsArraySize(lighting, GetPointCount(points), -1);
        for (int i = 0; i < GetPointCount(points); i++)
        {
            byte* point = (byte*)GetPointAt(points, i);
            byte* vectors = (byte*)GetLightingVectorAt(lighting, i);
            memmove(vectors, point + 24, 12);
            memmove(vectors + 12, point + 56, 12);
        }
    }

    /// <summary>
    /// The write materials as SerializeGmtWriteMaterialArray stores them (a count, then the 1372-byte records), except that the name's
    /// CString slot (+16) is written as the name's length (a count) and its characters.
    /// </summary>
    private static void WriteGmtMaterials(GmtrWriteMaterialArray* materials, CArchive* ar)
    {
        WriteArchiveCount(ar, (uint)GetGmtWriteMaterialCount(materials));
        for (int i = 0; i < GetGmtWriteMaterialCount(materials); i++)
        {
            byte* material = (byte*)GetGmtWriteMaterialAt(materials, i);
            WriteArchive(ar, material, 16);
            WriteArchiveString(ar, (ATL.CStringT*)(material + 16));
            WriteArchive(ar, material + 20, 1372 - 20);
        }
    }

    /// <summary>
    /// Completes a write material whose CGlMaterial part (+0, name +16) MakeGmtWriteMaterials has copied: its gmtr_material
    /// part (+376) gets ConstructGmtMaterial's default colours, the four RGBA colours at +444, +460, +476 and +492 all 1.0.
    /// </summary>
    public static void SetWriteMaterialDefaults(CZGmtFile* gmt, gmtr_write_material* material)
    {
        ConstructGmtMaterial((gmtr_material*)((byte*)material + 376));
    }
}

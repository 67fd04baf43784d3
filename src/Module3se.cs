// The 3SE / 3SM writer: the track model's blocks merged into one CSim mesh and written with its title
// and textures (layout in the README's "3SE" section).
using System.IO;

internal unsafe partial class Module
{
    /// <summary>
    /// XML to 3SE: builds the track model of doc and writes it as the 3SE scene fileName and its 3SM
    /// form beside it (same name, extension .3sm). A document without sections writes nothing.
    /// </summary>
    public static string WriteThreeSe(TrkMaker.TrkDsc doc, string fileName)
    {
        if (doc.Section.Count == 0)
            return "The document has no sections: no 3SE written.";
        ModelBlockPtrArray* blocks = (ModelBlockPtrArray*)@new(20);
        CGlMaterialArray* materials = (CGlMaterialArray*)@new(20);
        byte* scene = (byte*)@new(584);
        ConstructStrings(scene, 568, 572, 576);
        try
        {
            BuildTrackModel(doc, blocks, materials);
            *(int*)(scene + 560) = (int)blocks;
            *(int*)(scene + 564) = (int)materials;
            FromManaged((ATL.CStringT*)(scene + 568), fileName);
            FromManaged((ATL.CStringT*)(scene + 572), doc.TrackSummary.Count > 0 && !doc.TrackSummary[0].IsNameNull() ? doc.TrackSummary[0].Name : "");
            ExportThreeSeFile((CZ3se*)scene);
            ExportThreeSmFile((CZ3sm*)scene);
            return string.Format("Wrote {0} points and {1} faces with {2} textures to {3} and {4}",
                GetPointCount((ModelPointArray*)(scene + 540)), *(int*)(scene + 580), materials->m_n_size,
                Path.GetFileName(ThreeSeFileName((CZ3se*)scene, 0)), Path.GetFileName(ThreeSeFileName((CZ3se*)scene, 1)));
        }
        finally
        {
            SetPointArraySize(scene + 540, 0, -1);
            SetFaceArraySize(scene + 112, 0, -1);
            DestructStrings(scene, 568, 572, 576);
            delete(scene);
            FreeTrackModel(blocks, materials);
            delete(blocks);
            delete(materials);
        }
    }

    /// <summary>
    /// The 3SE / 3SM driver (bSm 0: the .3se scene, 1: the .3sm form): prepares the sim, sets the track's
    /// name as its title, merges the model's blocks with their textures into the sim's point and face
    /// arrays, and exports them; the number of faces WriteSimMesh wrote is kept at +580.
    /// </summary>
    public static void ExportThreeSe(CZ3se* scene, int bSm)
    {
        ThreeSePrepare(scene);
        ThreeSeSetTitle(scene, (ATL.CStringT*)((byte*)scene + 572));
        ThreeSeWriteBlocks(scene, (ModelBlockPtrArray*)*(int*)((byte*)scene + 560));
        sbyte* fileName = ToAnsi(ThreeSeFileName(scene, bSm));
        try
        {
            *(int*)((byte*)scene + 580) = WriteSimMesh((CSim*)scene, fileName, (CGlPointArray*)((byte*)scene + 540), (CGlFaceArray*)((byte*)scene + 112), -1);
        }
        finally
        {
            free(fileName);
        }
    }

    /// <summary>The file name of the CZ3se (+568) with the extension of its form: .3se, or .3sm when bSm is set.</summary>
    private static string ThreeSeFileName(CZ3se* scene, int bSm)
    {
        return Path.ChangeExtension(ToManaged((ATL.CStringT*)((byte*)scene + 568)), bSm != 0 ? ".3sm" : ".3se");
    }

    /// <summary>The CZ3se's SimPrepare: empties the sim's point (+540) and face (+112) arrays and its title (+576).</summary>
    private static void ThreeSePrepare(CZ3se* scene)
    {
        SetPointArraySize((byte*)scene + 540, 0, -1);
        SetFaceArraySize((byte*)scene + 112, 0, -1);
        FromManaged((ATL.CStringT*)((byte*)scene + 576), null);
    }

    /// <summary>The CZ3se's SimSetTitle: keeps Title as the scene's title (+576).</summary>
    private static void ThreeSeSetTitle(CZ3se* scene, ATL.CStringT* Title)
    {
        AssignSimpleString((ATL.CSimpleStringT*)((byte*)scene + 576), (ATL.CSimpleStringT*)Title);
    }

    /// <summary>
    /// The CZ3se's SimWriteBlocks: appends every block's points (+296) and faces (+344) to the sim's arrays;
    /// a face's point indices (+84, count +80) move by the points merged before its block, and its texture
    /// (+4) stays the index of its material among the model's materials (+564), whose names WriteSimMesh writes.
    /// </summary>
    private static void ThreeSeWriteBlocks(CZ3se* scene, ModelBlockPtrArray* Blocks)
    {
        ModelPointArray* points = (ModelPointArray*)((byte*)scene + 540);
        ModelFaceArray* faces = (ModelFaceArray*)((byte*)scene + 112);
        for (int i = 0; i < GetBlockCount(Blocks); i++)
        {
            byte* block = (byte*)*(int*)GetBlockAt(Blocks, i);
            ModelPointArray* blockPoints = (ModelPointArray*)(block + 296);
            ModelFaceArray* blockFaces = (ModelFaceArray*)(block + 344);
            int firstPoint = GetPointCount(points);
            int firstFace = GetFaceCount(faces);
            int pointCount = GetPointCount(blockPoints);
            int faceCount = GetFaceCount(blockFaces);
            SetPointArraySize(points, firstPoint + pointCount, -1);
            SetFaceArraySize(faces, firstFace + faceCount, -1);
            if (pointCount > 0)
                memmove(GetPointAt(points, firstPoint), GetPointAt(blockPoints, 0), (uint)(pointCount * 112));
            for (int faceIndex = 0; faceIndex < faceCount; faceIndex++)
            {
                byte* face = (byte*)GetFaceItem(faces, firstFace + faceIndex);
                memmove(face, GetFaceItem(blockFaces, faceIndex), 172);
                for (int corner = 0; corner < *(int*)(face + 80); corner++)
                    ((int*)(face + 84))[corner] += firstPoint;
            }
        }
    }

    /// <summary>
    /// Writes a sim's mesh to FileName through a CArchive: the title (+576), the texture names (the names,
    /// +16, of the materials at +564), then Pts and Faces by their serializers. nSel is the face selection;
    /// SimExport passes -1, every face, the only value the program uses. Returns the number of faces written.
    /// </summary>
    public static int WriteSimMesh(CSim* sim, sbyte* FileName, CGlPointArray* Pts, CGlFaceArray* Faces, short nSel)
    {
        CGlMaterialArray* textures = (CGlMaterialArray*)*(int*)((byte*)sim + 564);
        using (FileStream stream = new FileStream(ToManaged(FileName), FileMode.Create, FileAccess.Write))
        {
            CArchive* ar = OpenArchive(stream, false);
            try
            {
                WriteArchiveString(ar, (ATL.CStringT*)((byte*)sim + 576));
                WriteArchiveCount(ar, (uint)textures->m_n_size);
                for (int i = 0; i < textures->m_n_size; i++)
                    WriteArchiveString(ar, (ATL.CStringT*)(*(int*)((byte*)textures + 4) + i * 376 + 16));
                SerializePoints((ModelPointArray*)Pts, ar);
                SerializeFaces((ModelFaceArray*)Faces, ar);
            }
            finally
            {
                CloseArchive(ar);
            }
        }
        return GetFaceCount((ModelFaceArray*)Faces);
    }
}

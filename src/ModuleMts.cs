// The F1 MTS writer: one CMtsObj per block of the track model, written through CArchive (README "MTS").
using System.IO;

internal unsafe partial class Module
{
    /// <summary>
    /// Writes the track model of doc as an F1 .MTS file: the texture list, then per block a CMtsObj
    /// with its texture list, points and faces, then the objects' transforms.
    /// </summary>
    public static string WriteMts(TrkMaker.TrkDsc doc, string fileName)
    {
        if (doc.Section.Rows.Count == 0)
            return "The document has no sections: nothing written.";
        ModelBlockPtrArray* blocks = (ModelBlockPtrArray*)@new(20);
        CGlMaterialArray* materials = (CGlMaterialArray*)@new(20);
        CZMts* mts = (CZMts*)@new(808);
        try
        {
            BuildTrackModel(doc, blocks, materials);
            int count = GetArraySize(blocks);
            if (count == 0)
                return "The document has no sections: nothing written.";
            MakeMtsObjects(mts, blocks, materials);
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                CArchive* ar = OpenArchive(stream, false);
                WriteMtsFile(mts, ar, blocks, materials);
                CloseArchive(ar);
            }
            return "Wrote " + count + " objects to " + fileName;
        }
        finally
        {
            SetMtsObjArraySize((MtsObjArray*)mts, 0, -1);
            SetMtsTransformArraySize((MtsAsmArray*)((byte*)mts + 20), 0, -1);
            delete(mts);
            FreeTrackModel(blocks, materials);
            delete(blocks);
            delete(materials);
        }
    }

    /// <summary>
    /// Fills the CZMts: per block a CMtsObj (MtsObjArray at +0: index +0, its material's index +4, block name +8,
    /// texture name +12, the material itself +32, taken from the block's first face) and a transform
    /// (_mts_asm, MtsAsmArray at +20) set through SetMtsTransform at the origin, the points being world coordinates.
    /// </summary>
    private static void MakeMtsObjects(CZMts* mts, ModelBlockPtrArray* blocks, CGlMaterialArray* materials)
    {
        int count = GetArraySize(blocks);
        SetMtsObjArraySize((MtsObjArray*)mts, count, -1);
        SetMtsTransformArraySize((MtsAsmArray*)((byte*)mts + 20), count, -1);
        for (int k = 0; k < count; k++)
        {
            byte* block = (byte*)*(int*)(ArrayData(blocks) + k * 4);
            byte* obj = (byte*)GetMtsObjAt((MtsObjArray*)mts, k);
            ModelFaceArray* faces = (ModelFaceArray*)(block + 344);
            int material = GetArraySize(faces) > 0 ? *(int*)((byte*)GetFaceItem(faces, 0) + 4) : -1;
            if (material >= GetArraySize(materials))
                material = -1;
            *(int*)obj = k;
            *(int*)(obj + 4) = material;
            AssignSimpleString((ATL.CSimpleStringT*)(obj + 8), (ATL.CSimpleStringT*)block);
            if (material >= 0)
            {
                CGlMaterial* source = (CGlMaterial*)(ArrayData(materials) + material * 376);
                AssignSimpleString((ATL.CSimpleStringT*)(obj + 12), (ATL.CSimpleStringT*)((byte*)source + 16));
                AssignMaterial((CGlMaterial*)(obj + 32), source);
            }
            *(int*)((byte*)mts + 804) = (int)GetMtsTransformAt((MtsAsmArray*)((byte*)mts + 20), k);
            SetMtsTransform(mts, 0, 0, 0, 0, 0, 0);
        }
        *(int*)((byte*)mts + 804) = 0;
    }

    /// <summary>
    /// Writes the file: count and names of the textures (the model's materials), count of objects and
    /// per object its record (WriteMtsObj), texture list (SerializeMtsTextureArray), points (SerializePoints) and faces
    /// (SerializeFaces) with y and z swapped as SetMtsTransform stores them, then the transforms (SerializeMtsTransformArray).
    /// </summary>
    private static void WriteMtsFile(CZMts* mts, CArchive* ar, ModelBlockPtrArray* blocks, CGlMaterialArray* materials)
    {
        int textures = GetArraySize(materials);
        WriteArchiveCount(ar, (uint)textures);
        for (int index = 0; index < textures; index++)
            WriteArchiveString(ar, (ATL.CStringT*)(ArrayData(materials) + index * 376 + 16));
        int count = GetArraySize(blocks);
        WriteArchiveCount(ar, (uint)count);
        CMtsTexturesPtrArray* list = (CMtsTexturesPtrArray*)@new(20);
        ModelPointArray* points = (ModelPointArray*)@new(20);
        ModelFaceArray* faces = (ModelFaceArray*)@new(20);
        for (int k = 0; k < count; k++)
        {
            byte* block = (byte*)*(int*)(ArrayData(blocks) + k * 4);
            WriteMtsObj(ar, (byte*)GetMtsObjAt((MtsObjArray*)mts, k));
            MtsTextureList(list, (ModelFaceArray*)(block + 344));
            SerializeMtsTextureArray(list, ar);
            CopySwapped(points, (ModelPointArray*)(block + 296), 112, 12, 24);
            SerializePoints(points, ar);
            CopySwapped(faces, (ModelFaceArray*)(block + 344), 172, 124);
            SerializeFaces(faces, ar);
        }
        SetMtsTextureArraySize(list, 0, -1);
        SetPointArraySize(points, 0, -1);
        SetFaceArraySize(faces, 0, -1);
        delete(list);
        delete(points);
        delete(faces);
        SerializeMtsTransformArray((MtsAsmArray*)((byte*)mts + 20), ar);
    }

    /// <summary>A CMtsObj as its 408 bytes, each CString (+8, +12, material name +32+16) written as a string.</summary>
    private static void WriteMtsObj(CArchive* ar, byte* obj)
    {
        WriteArchive(ar, obj, 8);
        WriteArchiveString(ar, (ATL.CStringT*)(obj + 8));
        WriteArchiveString(ar, (ATL.CStringT*)(obj + 12));
        WriteArchive(ar, obj + 16, 16 + 16);
        WriteArchiveString(ar, (ATL.CStringT*)(obj + 32 + 16));
        WriteArchive(ar, obj + 32 + 20, 376 - 20);
    }


    /// <summary>
    /// The texture list of a block: one mts_texture_ptrs per texture its faces use, in order of first
    /// use: texture index +0, first face using it +4, number of faces using it +8.
    /// </summary>
    private static void MtsTextureList(CMtsTexturesPtrArray* list, ModelFaceArray* faces)
    {
        SetMtsTextureArraySize(list, 0, -1);
        for (int face = 0; face < GetArraySize(faces); face++)
        {
            int texture = *(int*)((byte*)GetFaceItem(faces, face) + 4);
            int entry = 0;
            while (entry < GetMtsTextureCount(list) && *(int*)GetMtsTextureAt(list, entry) != texture)
                entry++;
            if (entry == GetMtsTextureCount(list))
            {
                SetMtsTextureArraySize(list, entry + 1, -1);
                *(int*)GetMtsTextureAt(list, entry) = texture;
                *((int*)GetMtsTextureAt(list, entry) + 1) = face;
            }
            *((int*)GetMtsTextureAt(list, entry) + 2) += 1;
        }
    }

    /// <summary>Copies a plain record array into copy and swaps y and z of the float triples at the given offsets of each record.</summary>
    private static void CopySwapped(void* copy, void* source, int stride, params int[] offsets)
    {
        ArraySetSize(copy, GetArraySize(source), -1, stride);
        memmove(ArrayData(copy), ArrayData(source), (uint)(GetArraySize(source) * stride));
        for (int i = 0; i < GetArraySize(copy); i++)
        {
            foreach (int offset in offsets)
            {
                float* triple = (float*)(ArrayData(copy) + i * stride + offset);
                float y = triple[1];
                triple[1] = triple[2];
                triple[2] = y;
            }
        }
    }

    /// <summary>
    /// Completes the transform SetMtsTransform stored at the current object (*(mts + 804): x, z, y at +0, the angles
    /// y, x, z in degrees at +12): its rotation matrix Ry * Rx * Rz, row by row, at +24..+56 and flag at +60.
    /// </summary>
    public static void UpdateTransformMatrix(CZMts* mts, int flag)
    {
        float* transform = (float*)*(int*)((byte*)mts + 804);
        double sy = System.Math.Sin(transform[3] * DegreesToRadians), cy = System.Math.Cos(transform[3] * DegreesToRadians);
        double sx = System.Math.Sin(transform[4] * DegreesToRadians), cx = System.Math.Cos(transform[4] * DegreesToRadians);
        double sz = System.Math.Sin(transform[5] * DegreesToRadians), cz = System.Math.Cos(transform[5] * DegreesToRadians);
        double[] matrix =
        {
            cy * cz + sy * sx * sz, -cy * sz + sy * sx * cz, sy * cx,
            cx * sz, cx * cz, -sx,
            -sy * cz + cy * sx * sz, sy * sz + cy * sx * cz, cy * cx,
        };
        for (int i = 0; i < 9; i++)
            transform[6 + i] = (float)matrix[i];
        *(int*)(transform + 15) = flag;
    }
}

// XML to 3DS: the track model written as a 3D Studio mesh through CZMaxFile, CZMaxAtom and CZMaxObj.
using System.IO;

internal unsafe partial class Module
{
    /// <summary>
    /// The 3DS job: builds the track model of doc and writes it to fileName as a .3ds file, one mesh
    /// object per block, the materials named as the model names them.
    /// </summary>
    public static string WriteThreeDs(TrkMaker.TrkDsc doc, string fileName)
    {
        ModelBlockPtrArray* blocks = (ModelBlockPtrArray*)@new(20);
        CGlMaterialArray* materials = (CGlMaterialArray*)@new(20);
        CZMaxFile* file = (CZMaxFile*)@new(840);
        try
        {
            BuildTrackModel(doc, blocks, materials);
            int count = GetArraySize(blocks);
            if (count == 0)
                return "The document has no sections: nothing written.";
            for (int k = 0; k < count; k++)
                AddMaxParts(file, (byte*)*(int*)(ArrayData(blocks) + k * 4), (ushort)k, materials);
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                CFile* f = OpenFile(stream);
                WriteMaxFile(file, f, blocks, materials);
                CloseFile(f);
            }
            return "Wrote " + count + " objects to " + fileName;
        }
        finally
        {
            FreeMaxParts(file);
            FreeTrackModel(blocks, materials);
            delete(blocks);
            delete(materials);
        }
    }

    /// <summary>
    /// Adds (AddMaxPart) the three mesh parts of block number k to the file: its points (TriVertexl, 0x4110,
    /// count +52), their u, v (MappingCoords, 0x4140, count +52) and its faces split into triangles
    /// (TriFacel, 0x4120, count +44, records a, b, c, flags 0; the material of each at +36), each part
    /// holding k at +34, its records at +4 and, for the faces, the length of its material groups at +28.
    /// </summary>
    private static void AddMaxParts(CZMaxFile* file, byte* block, ushort k, CGlMaterialArray* materials)
    {
        ModelPointArray* points = (ModelPointArray*)(block + 296);
        ModelFaceArray* faces = (ModelFaceArray*)(block + 344);
        int pointCount = GetArraySize(points);
        byte* vertices = NewMaxPart(file, 56, 0x4110, k, pointCount * 12);
        byte* mapping = NewMaxPart(file, 56, 0x4140, k, pointCount * 8);
        *(int*)(vertices + 52) = pointCount;
        *(int*)(mapping + 52) = pointCount;
        for (int i = 0; i < pointCount; i++)
        {
            byte* point = (byte*)GetPointAt(points, i);
            memmove((void*)(*(int*)(vertices + 4) + i * 12), point + 12, 12);
            memmove((void*)(*(int*)(mapping + 4) + i * 8), point + 40, 8);
        }

        int triangles = 0;
        for (int i = 0; i < GetArraySize(faces); i++)
            triangles += System.Math.Max(0, GetFaceValue(GetFaceItem(faces, i)) - 2);
        byte* facets = NewMaxPart(file, 48, 0x4120, k, triangles * 8);
        *(int*)(facets + 36) = (int)@new((uint)(triangles * 4 + 4));
        *(int*)(facets + 44) = triangles;
        int triangle = 0;
        for (int i = 0; i < GetArraySize(faces); i++)
        {
            byte* face = (byte*)GetFaceItem(faces, i);
            int* index = (int*)(face + 84);
            for (int corner = 2; corner < *(int*)(face + 80); corner++, triangle++)
            {
                ushort* record = (ushort*)(*(int*)(facets + 4) + triangle * 8);
                record[0] = (ushort)index[0];
                record[1] = (ushort)index[corner - 1];
                record[2] = (ushort)index[corner];
                ((int*)*(int*)(facets + 36))[triangle] = *(int*)(face + 4);
            }
        }
        for (int material = 0; material < GetArraySize(materials); material++)
            *(int*)(facets + 28) += (int)MaterialGroupSize(facets, material, materials);
    }

    /// <summary>A zeroed mesh part of the given size in the arena, its chunk id, block number and room for its records, added to the file.</summary>
    private static byte* NewMaxPart(CZMaxFile* file, uint size, ushort id, ushort k, int recordBytes)
    {
        byte* part = (byte*)@new(size);
        *(ushort*)(part + 32) = id;
        *(ushort*)(part + 34) = k;
        *(int*)(part + 4) = (int)@new((uint)recordBytes + 4);
        AddMaxPart(file, (CZMaxObj*)part);
        return part;
    }

    /// <summary>Frees the mesh parts of the file (AddMaxPart's CPtrArray at +820) and their records.</summary>
    private static void FreeMaxParts(CZMaxFile* file)
    {
        CPtrArray* parts = (CPtrArray*)((byte*)file + 820);
        for (int i = 0; i < GetSize(parts); i++)
        {
            byte* part = (byte*)*(int*)ElementAt(parts, i);
            free((void*)*(int*)(part + 4));
            if (GetMaxPartChunkId((CZMaxObj*)part) == 0x4120)
                free((void*)*(int*)(part + 36));
            delete(part);
        }
        DestructPtrArray(parts);
        delete(file);
    }

    /// <summary>
    /// The 3DS chunk tree: MAIN 0x4D4D { version 0x0002, EDIT 0x3D3D { mesh version 0x3D3E, one MATERIAL
    /// 0xAFFF { name 0xA000, TEXMAP 0xA200 { map name 0xA300 } } per material, master scale 0x0100, one
    /// OBJECT 0x4000 { name, TRIMESH 0x4100 { its parts } } per block } }. Lengths are summed beforehand.
    /// </summary>
    private static void WriteMaxFile(CZMaxFile* file, CFile* f, ModelBlockPtrArray* blocks, CGlMaterialArray* materials)
    {
        CPtrArray* parts = (CPtrArray*)((byte*)file + 820);
        uint edit = 10 + 10;
        for (int material = 0; material < GetArraySize(materials); material++)
            edit += MaterialSize(materials, material);
        for (int k = 0; k < GetArraySize(blocks); k++)
            edit += 6 + NameSize((byte*)*(int*)(ArrayData(blocks) + k * 4)) + 6 + TriMeshSize(parts, k);

        FileWriteChunkHeader(f, 0x4D4D, 6 + 10 + 6 + edit);
        WriteAtom(f, 0x0002, 3);
        FileWriteChunkHeader(f, 0x3D3D, 6 + edit);
        WriteAtom(f, 0x3D3E, 3);
        for (int material = 0; material < GetArraySize(materials); material++)
        {
            byte* name = ArrayData(materials) + material * 376 + 16;
            FileWriteChunkHeader(f, 0xAFFF, MaterialSize(materials, material));
            WriteAtom(f, 0xA000, name);
            FileWriteChunkHeader(f, 0xA200, 6 + 6 + NameSize(name));
            WriteAtom(f, 0xA300, name);
        }
        float scale = 1f;
        WriteAtom(f, 0x0100, *(int*)&scale);
        for (int k = 0; k < GetArraySize(blocks); k++)
        {
            byte* block = (byte*)*(int*)(ArrayData(blocks) + k * 4);
            FileWriteChunkHeader(f, 0x4000, 6 + NameSize(block) + 6 + TriMeshSize(parts, k));
            FileWrite(f, (void*)*(int*)block, NameSize(block));
            FileWriteChunkHeader(f, 0x4100, 6 + TriMeshSize(parts, k));
            for (int i = 0; i < GetSize(parts); i++)
            {
                CZMaxObj* part = (CZMaxObj*)*(int*)ElementAt(parts, i);
                if (GetMaxPartBlockNumber(part) != k)
                    continue;
                WriteMaxPart(part, f);
                if (GetMaxPartChunkId(part) == 0x4120)
                    WriteMaterialGroups((byte*)part, f, materials);
            }
        }
    }

    /// <summary>The length of block k's TRIMESH content: its parts' chunks with their sub-chunks.</summary>
    private static uint TriMeshSize(CPtrArray* parts, int k)
    {
        uint size = 0;
        for (int i = 0; i < GetSize(parts); i++)
        {
            CZMaxObj* part = (CZMaxObj*)*(int*)ElementAt(parts, i);
            if (GetMaxPartBlockNumber(part) != k)
                continue;
            ushort id = GetMaxPartChunkId(part);
            size += (id == 0x4110 ? VertexChunkSize((CZMaxObjTriVertexl*)part) : id == 0x4140 ? MappingChunkSize((CZMaxObjMappingCoords*)part) : FaceChunkSize((CZMaxObjTriFacel*)part)) + (uint)*(int*)((byte*)part + 28);
        }
        return size;
    }

    /// <summary>A MATERIAL chunk's length: its name chunk and its texture map chunk holding the same name.</summary>
    private static uint MaterialSize(CGlMaterialArray* materials, int material)
    {
        uint nameSize = NameSize(ArrayData(materials) + material * 376 + 16);
        return 6 + 6 + nameSize + 6 + 6 + nameSize;
    }

    /// <summary>The length of the MSH_MAT_GROUP 0x4130 of the given material in a face part: name, u16 count, u16 face numbers; 0 where no face uses it.</summary>
    private static uint MaterialGroupSize(byte* facets, int material, CGlMaterialArray* materials)
    {
        uint count = 0;
        for (int triangle = 0; triangle < *(int*)(facets + 44); triangle++)
            count += ((int*)*(int*)(facets + 36))[triangle] == material ? 1u : 0u;
        return count == 0 ? 0 : 6 + NameSize(ArrayData(materials) + material * 376 + 16) + 2 + 2 * count;
    }

    /// <summary>Writes the material groups of a face part, one per material its triangles use.</summary>
    private static void WriteMaterialGroups(byte* facets, CFile* f, CGlMaterialArray* materials)
    {
        for (int material = 0; material < GetArraySize(materials); material++)
        {
            uint size = MaterialGroupSize(facets, material, materials);
            if (size == 0)
                continue;
            byte* name = ArrayData(materials) + material * 376 + 16;
            FileWriteChunkHeader(f, 0x4130, size);
            FileWrite(f, (void*)*(int*)name, NameSize(name));
            ushort count = (ushort)((size - 8 - NameSize(name)) / 2);
            FileWrite(f, &count, 2);
            for (ushort triangle = 0; triangle < *(int*)(facets + 44); triangle++)
            {
                if (((int*)*(int*)(facets + 36))[triangle] == material)
                    FileWrite(f, &triangle, 2);
            }
        }
    }

    /// <summary>Writes a leaf chunk holding a u32 (or a float's bits) through a CZMaxAtom.</summary>
    private static void WriteAtom(CFile* f, ushort id, int value)
    {
        WriteAtom(f, id, (byte*)&value, 4);
    }

    /// <summary>Writes a leaf chunk holding a CString's text with its NUL through a CZMaxAtom.</summary>
    private static void WriteAtom(CFile* f, ushort id, byte* name)
    {
        WriteAtom(f, id, (byte*)*(int*)name, NameSize(name));
    }

    /// <summary>A CZMaxAtom in the arena (id +0, length +4, data +8) over a copy of the data, written (WriteAtomHeader, WriteAtomData) and freed.</summary>
    private static void WriteAtom(CFile* f, ushort id, byte* data, uint length)
    {
        CZMaxAtom* atom = (CZMaxAtom*)@new(12);
        byte* copy = (byte*)@new(length);
        memmove(copy, data, length);
        *(ushort*)atom = id;
        *(int*)((byte*)atom + 4) = (int)length;
        *(int*)((byte*)atom + 8) = (int)copy;
        WriteAtomHeader(atom, f);
        WriteAtomData(atom, f);
        free(copy);
        delete(atom);
    }

    /// <summary>The bytes of a CString's text with its NUL.</summary>
    private static uint NameSize(byte* name)
    {
        return (uint)ToManaged((ATL.CStringT*)name).Length + 1;
    }

    /// <summary>A 3DS chunk header: the u16 id and the u32 length of the whole chunk.</summary>
    private static void FileWriteChunkHeader(CFile* f, ushort id, uint length)
    {
        FileWrite(f, &id, 2);
        FileWrite(f, &length, 4);
    }

    /// <summary>CFile::Write: count bytes from data to the file's stream.</summary>
    private static void FileWrite(CFile* f, void* data, uint count)
    {
        byte[] bytes = new byte[count];
        System.Runtime.InteropServices.Marshal.Copy((System.IntPtr)data, bytes, 0, (int)count);
        StreamOf(f).Write(bytes, 0, (int)count);
    }
}

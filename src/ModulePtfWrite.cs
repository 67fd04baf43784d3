// The PTF writer ("XML to PTF", the editor's "Update PTF") in the object layout ModulePtf.cs reads, and the
// editor's "TSO from PTF": the track-side objects of a PTF into the TSO table (README.md, "PTF").
using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;

internal unsafe partial class Module
{
    /// <summary>Appends len bytes at ptr to root's output buffer; returns their offset.</summary>
    public static uint AppendPtfBytes(CN5Root* root, void* ptr, uint len)
    {
        uint offset = ReservePtfBytes(root, len);
        memmove(root->m_p_obj + offset, ptr, len);
        return offset;
    }

    /// <summary>Reserves len zeroed bytes at the end of root's output buffer, growing it; returns their offset.</summary>
    public static uint ReservePtfBytes(CN5Root* root, uint len)
    {
        uint offset = root->m_n_obj_size;
        if (len > root->m_n_obj_capacity - offset)
        {
            uint capacity = Math.Max(offset + len, root->m_n_obj_capacity * 2 + 256);
            sbyte* buffer = (sbyte*)@new(capacity);
            memmove(buffer, root->m_p_obj, offset);
            free(root->m_p_obj);
            root->m_p_obj = buffer;
            root->m_n_obj_capacity = capacity;
        }
        root->m_n_obj_size = offset + len;
        return offset;
    }

    /// <summary>Appends a plain value to root's output buffer.</summary>
    private static void PtfPut<T>(CN5Root* root, T value) where T : unmanaged
    {
        AppendPtfBytes(root, &value, (uint)sizeof(T));
    }

    /// <summary>Appends a string as [u32 n][n bytes, NUL included]; an empty one is n = 0.</summary>
    private static void PtfPutString(CN5Root* root, string text)
    {
        uint n = string.IsNullOrEmpty(text) ? 0 : (uint)text.Length + 1;
        PtfPut(root, n);
        sbyte* ansi = ToAnsi(text);
        AppendPtfBytes(root, ansi, n);
        free(ansi);
    }

    /// <summary>Appends a record of size bytes as ReadPtfRecord reads it, its CStrings (at strings) as string runs.</summary>
    private static void WritePtfRecord(CN5Root* root, byte* rec, int size, params int[] strings)
    {
        int at = 0;
        foreach (int next in strings)
        {
            AppendPtfBytes(root, rec + at, (uint)(next - at));
            PtfPutString(root, ToManaged((ATL.CStringT*)(rec + next)));
            at = next + 4;
        }
        AppendPtfBytes(root, rec + at, (uint)(size - at));
    }

    /// <summary>Starts an object: its header (type id, version, length 0 for now); returns its offset.</summary>
    private static uint BeginPtfObject(CN5Root* root, string name)
    {
        uint at = ReservePtfBytes(root, 12);
        *(int*)(root->m_p_obj + at) = PtfTypeId(name);
        *(int*)(root->m_p_obj + at + 4) = PtfVersion;
        return at;
    }

    /// <summary>Ends the object begun at offset at: its length becomes the bytes written since its header.</summary>
    private static void EndPtfObject(CN5Root* root, uint at)
    {
        *(uint*)(root->m_p_obj + at + 8) = root->m_n_obj_size - at - 12;
    }

    /// <summary>Appends an object read from a PTF, header and record, as the file had it.</summary>
    private static void CopyPtfObject(CN5Root* root, CN5Obj* obj)
    {
        sbyte* rec = (sbyte*)*(int*)((byte*)obj + 4);
        AppendPtfBytes(root, rec - 12, 12 + *(uint*)(rec - 4));
    }

    /// <summary>Appends a child list header: the count and, when there are children, the 4 bytes ReadPtfChildList skips.</summary>
    private static void PtfPutCount(CN5Root* root, int count)
    {
        PtfPut(root, count);
        if (count > 0)
            PtfPut(root, 0);
    }

    /// <summary>A column's value, or the type's default where it is empty.</summary>
    private static T PtfColumn<T>(DataRow row, string column)
    {
        return row.IsNull(column) ? default(T) : (T)row[column];
    }

    /// <summary>"XML to PTF": writes the document as a new .PTF.</summary>
    public static string WritePtf(TrkMaker.TrkDsc doc, string fileName)
    {
        return WritePtfFile(doc, fileName, null);
    }

    /// <summary>"Update PTF": rewrites a .PTF with what the document describes, keeping the rest (a new file where there is none).</summary>
    public static string UpdatePtf(TrkMaker.TrkDsc doc, string fileName)
    {
        return WritePtfFile(doc, fileName, File.Exists(fileName) ? LoadPtf(fileName) : null);
    }

    /// <summary>
    /// Writes the Tk object: the summary, then its children: the sections (Sg with Xs), the textures (Tl), the
    /// track-side objects (Gm), then old's other children. From old (Update PTF) come the summary, the sections
    /// and the textures where the document has no rows for them, and the objects the document does not replace.
    /// </summary>
    private static string WritePtfFile(TrkMaker.TrkDsc doc, string fileName, CN5PtfDb* old)
    {
        DataRow[] sections = doc.Section.Select();
        CN5Obj* oldTrack = old == null ? null : (CN5Obj*)GetPtfTrack((CN5Ptf*)old);
        if (sections.Length == 0 && (old == null || PtfSectionAt((CN5Ptf*)old, 0) == null))
            return "The document has no sections; no PTF written.";
        CN5Root* root = (CN5Root*)@new(64);
        uint track = BeginPtfObject(root, "Tk");
        if (doc.TrackSummary.Select().Length > 0)
        {
            DataRow summary = doc.TrackSummary.Select()[0];
            PtfPutString(root, PtfColumn<string>(summary, "Name"));
            PtfPut(root, PtfColumn<double>(summary, "X_Origin"));
            PtfPut(root, PtfColumn<double>(summary, "Y_Origin"));
            PtfPut(root, PtfColumn<double>(summary, "StartAngle") * DegreesToRadians);
            PtfPut(root, (byte)(PtfColumn<bool>(summary, "Night_Track") ? 1 : 0));
            PtfPut(root, PtfColumn<double>(summary, "Ambient"));
            PtfPut(root, (float)(PtfColumn<double>(summary, "NS_Angle") * DegreesToRadians));
        }
        else
        {
            PtfPutString(root, oldTrack == null ? null : ToManaged((ATL.CStringT*)((byte*)oldTrack + 76)));
            if (oldTrack == null)
                ReservePtfBytes(root, 37);
            else
            {
                AppendPtfBytes(root, (byte*)oldTrack + 88, 24);
                AppendPtfBytes(root, (byte*)oldTrack + 361, 9);
                AppendPtfBytes(root, (byte*)oldTrack + 386, 4);
            }
        }
        int kept = 0, oldSections = 0;
        for (int i = 0; oldTrack != null && i < oldTrack->m_Children.m_n_size; i++)
        {
            int type = PtfObjectAt(&oldTrack->m_Children, i)->m_n_obj_type;
            if (type == PtfTypeId("Sg"))
                oldSections++;
            else if (type != PtfTypeId("Tl") && type != PtfTypeId("Gm"))
                kept++;
        }
        PtfPutCount(root, (sections.Length > 0 ? sections.Length : oldSections) + 2 + kept);
        foreach (TrkMaker.TrkDsc.SectionRow section in sections)
            WritePtfSegment(root, section);
        for (int i = 0; sections.Length == 0 && i < oldSections; i++)
            CopyPtfObject(root, (CN5Obj*)PtfSectionAt((CN5Ptf*)old, i));
        CN5Obj* oldTextures = old == null ? null : FindPtfObject((CN5Ptf*)old, "Tl");
        if (oldTextures != null && doc.TractionTex.Select().Length + doc.WallTex.Select().Length == 0)
            CopyPtfObject(root, oldTextures);
        else
        {
            uint textures = BeginPtfObject(root, "Tl");
            byte* tractionTexs = (byte*)@new(20), wallTexs = (byte*)@new(20);
            ReadTextureTables(doc, (TractionTexArray*)tractionTexs, (WallTexArray*)wallTexs);
            PtfPut(root, *ArraySize(tractionTexs));
            for (int i = 0; i < *ArraySize(tractionTexs); i++)
                WritePtfRecord(root, ArrayData(tractionTexs) + i * 72, 72, 44, 48);
            PtfPut(root, *ArraySize(wallTexs));
            for (int i = 0; i < *ArraySize(wallTexs); i++)
                WritePtfRecord(root, ArrayData(wallTexs) + i * 104, 104, 80, 84, 88, 92, 96);
            EndPtfObject(root, textures);
        }
        int objects = WritePtfObjectGroup(root, doc, old);
        for (int i = 0; oldTrack != null && i < oldTrack->m_Children.m_n_size; i++)
        {
            CN5Obj* child = PtfObjectAt(&oldTrack->m_Children, i);
            if (child->m_n_obj_type != PtfTypeId("Sg") && child->m_n_obj_type != PtfTypeId("Tl") && child->m_n_obj_type != PtfTypeId("Gm"))
                CopyPtfObject(root, child);
        }
        EndPtfObject(root, track);
        byte[] bytes = new byte[root->m_n_obj_size];
        Marshal.Copy((IntPtr)root->m_p_obj, bytes, 0, bytes.Length);
        File.WriteAllBytes(fileName, bytes);
        return "Wrote " + (sections.Length > 0 ? sections.Length : oldSections) + " sections and " + objects + " track-side objects to " + Path.GetFileName(fileName);
    }

    /// <summary>Writes a Section row as an Sg object (type, length, angle change, bumps) holding its Xs (tractions, contours).</summary>
    private static void WritePtfSegment(CN5Root* root, TrkMaker.TrkDsc.SectionRow section)
    {
        uint segment = BeginPtfObject(root, "Sg");
        PtfPut(root, (int)PtfColumn<sbyte>(section, "Type"));
        PtfPut(root, PtfColumn<double>(section, "Length"));
        PtfPut(root, PtfColumn<double>(section, "Angle_Change") * DegreesToRadians);
        PtfPut(root, section.GetPtfBumpRefRows().Length);
        foreach (DataRow bump in section.GetPtfBumpRefRows())
        {
            PtfPut(root, (int)PtfColumn<long>(bump, "index"));
            PtfPut(root, PtfColumn<float>(bump, "lat_start"));
            PtfPut(root, PtfColumn<float>(bump, "lat_end"));
        }
        PtfPut(root, section.GetPtfBumpScaleRows().Length);
        foreach (DataRow bump in section.GetPtfBumpScaleRows())
        {
            PtfPut(root, (int)PtfColumn<long>(bump, "index"));
            PtfPut(root, PtfColumn<float>(bump, "lat_start"));
            PtfPut(root, PtfColumn<float>(bump, "lat_end"));
            PtfPut(root, PtfColumn<float>(bump, "scale"));
        }
        uint crossSection = BeginPtfObject(root, "Xs");
        PtfPut(root, section.GetTractionRows().Length);
        foreach (TrkMaker.TrkDsc.TractionRow traction in section.GetTractionRows())
        {
            PtfPut(root, PtfColumn<double>(traction, "Lat_Start"));
            PtfPut(root, PtfColumn<double>(traction, "Lat_End"));
            PtfPut(root, PtfColumn<ushort>(traction, "Grip"));
            PtfPut(root, PtfColumn<ushort>(traction, "TextureIndex"));
            PtfPut(root, PtfColumn<bool>(traction, "Straighten") ? 1 : 0);
            foreach (string column in new[] { "Height", "HeightEnd", "Width", "WidthEnd" })
                PtfPut(root, PtfColumn<float>(traction, column));
            PtfPut(root, traction.GetTractionTexCoordRows().Length);
            foreach (DataRow coord in traction.GetTractionTexCoordRows())
            {
                PtfPut(root, PtfColumn<sbyte>(coord, "Surface"));
                ReservePtfBytes(root, 3);
                PtfPut(root, PtfColumn<float>(coord, "UCoord"));
                PtfPut(root, PtfColumn<float>(coord, "VCoord"));
            }
        }
        PtfPut(root, section.GetContourRows().Length);
        foreach (DataRow contour in section.GetContourRows())
        {
            foreach (string column in new[] { "Latitude", "Z", "Grad", "Latitude_End", "Z_End", "Grad_End" })
                PtfPut(root, PtfColumn<double>(contour, column));
        }
        EndPtfObject(root, crossSection);
        EndPtfObject(root, segment);
    }

    /// <summary>
    /// Writes the Gm object: the objects of old's group, unless the document has TSO rows, which then replace
    /// them (ClearObjects), and a Ts object per TSO row (its _vars_track_tso). Returns the objects written.
    /// </summary>
    private static int WritePtfObjectGroup(CN5Root* root, TrkMaker.TrkDsc doc, CN5PtfDb* old)
    {
        TsoArray* tsos = (TsoArray*)@new(20);
        ReadTsoRows(doc, tsos);
        CN5Obj* oldGroup = old == null ? null : GetPtfObjectGroup((CN5Ptf*)old);
        if (oldGroup != null && tsos->m_n_size > 0)
            ClearObjects((CN5Ptf*)old);
        CN5ObjPtrArray* kept = oldGroup == null ? null : (CN5ObjPtrArray*)((byte*)oldGroup + 140);
        int keptCount = kept == null ? 0 : kept->m_n_size;
        uint group = BeginPtfObject(root, "Gm");
        PtfPutCount(root, keptCount + tsos->m_n_size);
        for (int i = 0; i < keptCount; i++)
            CopyPtfObject(root, PtfObjectAt(kept, i));
        for (int i = 0; i < tsos->m_n_size; i++)
        {
            uint tso = BeginPtfObject(root, "Ts");
            WritePtfRecord(root, ArrayData(tsos) + i * 72, 72, 0, 64);
            EndPtfObject(root, tso);
        }
        EndPtfObject(root, group);
        return keptCount + tsos->m_n_size;
    }

    /// <summary>Appends a _vars_track_tso per TSO row to tsos (AddTso): Name @0, WorldXYZ @4, X, Y, Z @8..24, WorldAngle @32, A, B, C @40..56, Comment @64.</summary>
    private static void ReadTsoRows(TrkMaker.TrkDsc doc, TsoArray* tsos)
    {
        byte* tso = (byte*)@new(72);
        ConstructStrings(tso, 0, 64);
        foreach (DataRow row in doc.TSO.Rows)
        {
            FromManaged((ATL.CStringT*)tso, PtfColumn<string>(row, "Name"));
            *(int*)(tso + 4) = PtfColumn<bool>(row, "WorldXYZ") ? 1 : 0;
            *(double*)(tso + 8) = PtfColumn<double>(row, "X");
            *(double*)(tso + 16) = PtfColumn<double>(row, "Y");
            *(double*)(tso + 24) = PtfColumn<double>(row, "Z");
            *(int*)(tso + 32) = PtfColumn<bool>(row, "WorldAngle") ? 1 : 0;
            *(double*)(tso + 40) = PtfColumn<float>(row, "A");
            *(double*)(tso + 48) = PtfColumn<float>(row, "B");
            *(double*)(tso + 56) = PtfColumn<float>(row, "C");
            FromManaged((ATL.CStringT*)(tso + 64), PtfColumn<string>(row, "Comment"));
            AddTso(tsos, (_vars_track_tso*)tso);
        }
        DestructTso((_vars_track_tso*)tso);
        free(tso);
    }

    /// <summary>
    /// "TSO from PTF": adds a TSO row per track-side object (Ts) of a .PTF. With the option "Read PTF TSO
    /// Coordinates as XYZ" X, Y, Z and A are taken as they stand; without it X is the track position, Y the
    /// lateral, Z the elevation and A the angle to the track, placed in the world by SetPlacement and AddInsert.
    /// </summary>
    public static string TsoFromPtf(TrkMaker.TrkDsc doc, string fileName)
    {
        CN5PtfDb* db = LoadPtf(fileName);
        CN5Obj* group = GetPtfObjectGroup((CN5Ptf*)db);
        bool asXyz = ReadRegistrySetting(TrkMaker.TrkMakerOptions.TsoXYZSetting, 0) != 0;
        TsoArray* tsos = (TsoArray*)@new(20);
        CGlInsertArray* inserts = (CGlInsertArray*)@new(20);
        byte* insert = (byte*)@new(88);
        ConstructStrings(insert, 0);
        for (int i = 0; group != null && i < ((CN5ObjPtrArray*)((byte*)group + 140))->m_n_size; i++)
        {
            CN5Obj* obj = PtfObjectAt(((CN5ObjPtrArray*)((byte*)group + 140)), i);
            if (obj->m_n_obj_type != PtfTypeId("Ts"))
                continue;
            byte* tso = (byte*)obj + 40;
            if (!asXyz)
            {
                AssignSimpleString((ATL.CSimpleStringT*)insert, (ATL.CSimpleStringT*)tso);
                *(float*)(insert + 40) = (float)*(double*)(tso + 24);
                *(float*)(insert + 48) = (float)*(double*)(tso + 48);
                *(float*)(insert + 52) = (float)*(double*)(tso + 56);
                SetPlacement((CN5Ptf*)db, *(double*)(tso + 8), *(double*)(tso + 16), *(double*)(tso + 40) * DegreesToRadians);
                AddInsert((CN5Ptf*)db, (CGlInsert*)insert, inserts, 1);
                byte* placed = (byte*)GetInsertAt(inserts, inserts->m_n_size - 1);
                *(double*)(tso + 8) = *(float*)(placed + 32);
                *(double*)(tso + 16) = *(float*)(placed + 36);
                *(double*)(tso + 24) = *(float*)(placed + 40);
                *(double*)(tso + 40) = *(float*)(placed + 44);
            }
            *(int*)(tso + 4) = 1;
            *(int*)(tso + 32) = 1;
            AddTso(tsos, (_vars_track_tso*)tso);
        }
        for (int i = 0; i < tsos->m_n_size; i++)
        {
            byte* tso = ArrayData(tsos) + i * 72;
            doc.TSO.AddTSORow(ToManaged((ATL.CStringT*)tso), *(int*)(tso + 4) != 0, *(double*)(tso + 8), *(double*)(tso + 16), *(double*)(tso + 24),
                *(int*)(tso + 32) != 0, (float)*(double*)(tso + 40), (float)*(double*)(tso + 48), (float)*(double*)(tso + 56), ToManaged((ATL.CStringT*)(tso + 64)));
        }
        if (tsos->m_n_size == 0)
            return Path.GetFileName(fileName) + " has no track-side objects; the TSO table is unchanged.";
        return "Read " + tsos->m_n_size + " track-side objects from " + Path.GetFileName(fileName) + (asXyz ? " as world XYZ" : " placed along the track");
    }
}

// The NASCAR .PTF side: loading a .PTF into a CN5Root buffer and its object tree, the CN5Ptf / CN5PtfDb track
// queries, and the bridge from its records into the track document. The file layout is in README.md, "PTF".
using System;
using System.IO;
using System.Runtime.InteropServices;

internal unsafe partial class Module
{
    /// <summary>The object classes of a PTF; an object's type id is the two letters of its class.</summary>
    private static readonly string[] PtfClasses = { "An", "Ap", "Bl", "Em", "Fn", "Fs", "Gm", "Gp", "Lw", "Ml", "No", "Po", "Ro", "Sg", "Sh", "Sl", "Sw", "Td", "Tf", "Tk", "Tl", "To", "Ts", "Tu", "Tx", "Vl", "Ws", "Xs" };

    /// <summary>The version this code writes in every object header, and the Tk version whose summary it reads.</summary>
    private const int PtfVersion = 1;

    /// <summary>The type id of a class: its two letters as the low bytes of a u32 ("Tk" is 0x6B54).</summary>
    private static int PtfTypeId(string name)
    {
        return name[0] | name[1] << 8;
    }

    /// <summary>The error of a file that ends inside an object.</summary>
    private static InvalidDataException PtfCutShort()
    {
        return new InvalidDataException("The PTF file is cut short or damaged.");
    }

    /// <summary>Throws unless n more bytes of a record lie before end.</summary>
    private static void PtfNeed(sbyte* p, sbyte* end, long n)
    {
        if (n < 0 || n > end - p)
            throw PtfCutShort();
    }

    /// <summary>
    /// Reads the object at offset of root's buffer: its header (u32 type id, u32 version, u32 record length),
    /// a new object of the class the type names (record pointer +4, type +36, version +72) registered with
    /// RegisterPtfObject, then its record parsed. Returns the bytes the object takes (12 + record length).
    /// </summary>
    public static uint ReadPtfObject(CN5Root* root, uint offset, int level, CN5Obj* pParent, CN5ObjPtrArray* pObjArray)
    {
        if (offset > root->m_n_obj_size || root->m_n_obj_size - offset < 12)
            throw PtfCutShort();
        sbyte* header = root->m_p_obj + offset;
        uint length = *(uint*)(header + 8);
        if (length > root->m_n_obj_size - offset - 12)
            throw PtfCutShort();
        int type = *(int*)header;
        string name = Array.Find(PtfClasses, c => PtfTypeId(c) == type);
        if (name == null)
            throw new InvalidDataException("Not a PTF file: unknown object type 0x" + type.ToString("x") + " at offset " + offset + ".");
        CN5Obj* obj = (CN5Obj*)@new((uint)Marshal.SizeOf(typeof(Module).Assembly.GetType("CN5Obj" + name)));
        SetTypeId(obj, "CN5Obj" + name);
        *(int*)((byte*)obj + 4) = (int)(header + 12);
        *(int*)((byte*)obj + 72) = *(int*)(header + 4);
        obj->m_n_obj_type = type;
        ConstructStrings((byte*)obj, name == "Sh" ? new[] { 44 } : name == "To" ? new[] { 44, 48 } : name == "Tx" ? new[] { 48 } : name == "Tk" ? new[] { 76 } : name == "Ts" ? new[] { 40, 104 } : new int[0]);
        RegisterPtfObject(root, obj, pParent, pObjArray);
        if (ParsePtfObject(obj, name, header + 12, header + 12 + length) > length)
            throw PtfCutShort();
        return 12 + length;
    }

    /// <summary>Parses an object's record with its class's parse; a class with none keeps its record unread.</summary>
    private static uint ParsePtfObject(CN5Obj* obj, string name, sbyte* rec, sbyte* end)
    {
        switch (name)
        {
            case "Tx": return ParseTxObject((CN5ObjTx*)obj);
            case "To": return ParseToObject((CN5ObjTo*)obj);
            case "Sh": return ParseShObject((CN5ObjSh*)obj);
            case "Po": return ParsePoObject((CN5ObjPo*)obj);
            case "Gp": return ParseGpObject((CN5ObjGp*)obj);
            case "Tf": return ParseTfObject((CN5ObjTf*)obj);
            case "Sl": return ParseSlObject((CN5ObjSl*)obj);
            case "Bl": return ParseBlObject((CN5ObjBl*)obj);
            case "Tk": return ParseTrack((CN5ObjTk*)obj, rec, end);
            case "Sg": return ParseSegment((CN5ObjSg*)obj, rec, end);
            case "Xs": return ParseCrossSection((CN5ObjXs*)obj, rec, end);
            case "Tl":
                uint used = ReadPtfRecords(rec, end, (byte*)obj + 40, 72, 44, 48);
                return used + ReadPtfRecords(rec + used, end, (byte*)obj + 60, 104, 80, 84, 88, 92, 96);
            case "Gm": PtfNeed(rec, end, 4); return ReadObjectChildList(obj, rec, (CN5ObjPtrArray*)((byte*)obj + 140));
            case "Ts": return ReadPtfRecord(rec, end, (byte*)obj + 40, 72, 0, 64);
            default: return (uint)(end - rec);
        }
    }

    /// <summary>
    /// Reads a record of size bytes whose CStrings (at the given offsets, constructed) stand in the file as
    /// [u32 n][n bytes, NUL included]. Returns the bytes read.
    /// </summary>
    private static uint ReadPtfRecord(sbyte* p, sbyte* end, byte* rec, int size, params int[] strings)
    {
        sbyte* start = p;
        int at = 0;
        for (int i = 0; ; i++)
        {
            int next = i < strings.Length ? strings[i] : size;
            PtfNeed(p, end, next - at);
            memmove(rec + at, p, (uint)(next - at));
            p += next - at;
            if (i == strings.Length)
                return (uint)(p - start);
            PtfNeed(p, end, 4);
            uint n = *(uint*)p;
            PtfNeed(p + 4, end, n);
            int textLength = 0;
            while (textLength < n && p[4 + textLength] != 0)
                textLength++;
            SetString((ATL.CSimpleStringT*)(rec + next), p + 4, textLength);
            p += 4 + n;
            at = next + 4;
        }
    }

    /// <summary>Reads [u32 count][count records] (see ReadPtfRecord) into the CArray of records at array.</summary>
    private static uint ReadPtfRecords(sbyte* p, sbyte* end, byte* array, int size, params int[] strings)
    {
        PtfNeed(p, end, 4);
        uint count = *(uint*)p;
        PtfNeed(p + 4, end, (long)count * size);
        if (size == 72)
            SetTractionTexArraySize(array, (int)count, -1);
        else
            SetWallTexArraySize(array, (int)count, -1);
        uint used = 4;
        for (int i = 0; i < count; i++)
            used += ReadPtfRecord(p + used, end, ArrayData(array) + i * size, size, strings);
        return used;
    }

    /// <summary>Reads [u32 count][count records of size bytes] into the plain CArray at array; returns the bytes read.</summary>
    private static uint ReadPtfArray(sbyte* p, sbyte* end, void* array, int size)
    {
        PtfNeed(p, end, 4);
        uint count = *(uint*)p;
        PtfNeed(p + 4, end, (long)count * size);
        ArraySetSize(array, (int)count, -1, size);
        memmove(ArrayData(array), p + 4, count * (uint)size);
        return 4 + count * (uint)size;
    }

    /// <summary>
    /// Tk: the name (string), origin x, y and start bearing (f64 each, to +88/+96/+104), night (u8, +361),
    /// ambient (f64, +362), north-south angle (f32 radians, +386), then the list of its child objects.
    /// </summary>
    private static uint ParseTrack(CN5ObjTk* tk, sbyte* rec, sbyte* end)
    {
        sbyte* p = rec + ReadPtfRecord(rec, end, (byte*)tk + 76, 4, 0);
        PtfNeed(p, end, 41);
        memmove((byte*)tk + 88, p, 24);
        *((byte*)tk + 361) = *(byte*)(p + 24);
        memmove((byte*)tk + 362, p + 25, 8);
        memmove((byte*)tk + 386, p + 33, 4);
        *(int*)((byte*)tk + 80) = PtfVersion;
        p += 37;
        p += ReadObjectChildList((CN5Obj*)tk, p, null);
        return (uint)(p - rec);
    }

    /// <summary>
    /// Sg: type (i32, +268), length (f64, +354), angle change (f64 radians, +224), the bump refs ([u32 n][n x 12],
    /// +120), the bump scales ([u32 n][n x 16], +140), then its cross-section object.
    /// </summary>
    private static uint ParseSegment(CN5ObjSg* sg, sbyte* rec, sbyte* end)
    {
        PtfNeed(rec, end, 20);
        sg->m_n_arc_type = *(int*)rec;
        sg->m_d_user_length = *(double*)(rec + 4);
        sg->m_d_user_angle_change = *(double*)(rec + 12);
        sbyte* p = rec + 20;
        p += ReadPtfArray(p, end, (byte*)sg + 120, 12);
        p += ReadPtfArray(p, end, (byte*)sg + 140, 16);
        PtfNeed(p, end, 12);
        p += ReadObjectChild((CN5Obj*)sg, p, null);
        return (uint)(p - rec);
    }

    /// <summary>
    /// Xs: the tractions ([u32 n], each the first 40 bytes of a _track_traction and its texture coordinates
    /// [u32 m][m x 12]) into the CTrackTractionArray at +40, then the contours ([u32 n][n x 48]) into the TrackContourArray at +60.
    /// </summary>
    private static uint ParseCrossSection(CN5ObjXs* xs, sbyte* rec, sbyte* end)
    {
        PtfNeed(rec, end, 4);
        uint count = *(uint*)rec;
        PtfNeed(rec + 4, end, (long)count * 44);
        SetTrackTractionArraySize((byte*)xs + 40, (int)count, -1);
        sbyte* p = rec + 4;
        for (int i = 0; i < count; i++)
        {
            byte* traction = ArrayData((byte*)xs + 40) + i * 112;
            PtfNeed(p, end, 40);
            memmove(traction, p, 40);
            p += 40;
            p += ReadPtfArray(p, end, traction + 40, 12);
        }
        p += ReadPtfArray(p, end, (byte*)xs + 60, 48);
        return (uint)(p - rec);
    }

    /// <summary>Loads a .PTF into a new CN5PtfDb (its CN5Root at 0): the object tree, the texture tables, LaySectionsEndToEnd.</summary>
    public static CN5PtfDb* LoadPtf(string fileName)
    {
        byte[] bytes = File.ReadAllBytes(fileName);
        if (bytes.Length >= 4 && BitConverter.ToInt32(bytes, 0) != PtfTypeId("Tk"))
            throw new InvalidDataException(Path.GetFileName(fileName) + " is not a PTF file.");
        CN5PtfDb* db = (CN5PtfDb*)@new(568);
        ConstructStrings((byte*)db, 456);
        CN5Root* root = (CN5Root*)db;
        root->m_p_obj = (sbyte*)@new((uint)bytes.Length + 8);
        Marshal.Copy(bytes, 0, (IntPtr)root->m_p_obj, bytes.Length);
        root->m_n_obj_size = (uint)bytes.Length;
        ReadPtfObjectTree(root);
        CN5Obj* textures = FindPtfObject((CN5Ptf*)db, "Tl");
        if (textures != null)
        {
            CopyTractionTexArray((TractionTexArray*)((byte*)db + 548), (TractionTexArray*)((byte*)textures + 40));
            CopyWallTexArray((WallTexArray*)((byte*)db + 528), (WallTexArray*)((byte*)textures + 60));
        }
        LaySectionsEndToEnd((CN5Ptf*)db);
        return db;
    }

    /// <summary>Element index of a pointer array of objects (4-byte slots).</summary>
    private static CN5Obj* PtfObjectAt(CN5ObjPtrArray* objects, int index)
    {
        return (CN5Obj*)*(int*)((byte*)objects->m_p_data + 4 * index);
    }

    /// <summary>The first object of the class name that the PTF holds, or null.</summary>
    private static CN5Obj* FindPtfObject(CN5Ptf* ptf, string name)
    {
        CN5ObjPtrArray* objects = &((CN5Root*)ptf)->m_TempObjects;
        for (int i = 0; i < objects->m_n_size; i++)
        {
            if (PtfObjectAt(objects, i)->m_n_obj_type == PtfTypeId(name))
                return PtfObjectAt(objects, i);
        }
        return null;
    }

    /// <summary>The section Num: the Num-th Sg among the track's children, or null.</summary>
    public static CN5ObjSg* PtfSectionAt(CN5Ptf* ptf, int Num)
    {
        CN5ObjTk* track = GetPtfTrack(ptf);
        if (track == null)
            return null;
        for (int i = 0; i < track->m_Children.m_n_size; i++)
        {
            CN5Obj* child = PtfObjectAt(&track->m_Children, i);
            if (child->m_n_obj_type == PtfTypeId("Sg") && Num-- == 0)
                return (CN5ObjSg*)child;
        }
        return null;
    }

    /// <summary>
    /// Lays the sections end to end from the track's origin and start bearing (SetSectionShape), each starting (+346) where
    /// the one before ends; sets the length (+400), the name (+456), the origin (+488, +496, +504 = 0) and the
    /// start bearing (+512).
    /// </summary>
    public static void LaySectionsEndToEnd(CN5Ptf* ptf)
    {
        byte* track = (byte*)GetPtfTrack(ptf);
        if (track == null)
            return;
        AssignSimpleString((ATL.CSimpleStringT*)((byte*)ptf + 456), (ATL.CSimpleStringT*)(track + 76));
        double x = *(double*)(track + 88), y = *(double*)(track + 96), bearing = *(double*)(track + 104), start = 0;
        *(double*)((byte*)ptf + 488) = x;
        *(double*)((byte*)ptf + 496) = y;
        *(double*)((byte*)ptf + 504) = 0;
        *(double*)((byte*)ptf + 512) = bearing;
        CN5ObjSg* sg;
        for (int i = 0; (sg = PtfSectionAt(ptf, i)) != null; i++)
        {
            sg->m_d_start_pt_x = x;
            sg->m_d_start_pt_y = y;
            sg->m_d_start_bearing = bearing;
            *(double*)((byte*)sg + 346) = start;
            SetSectionShape(sg, sg->m_n_arc_type, sg->m_d_user_length, sg->m_d_user_angle_change);
            x = sg->m_d_end_x;
            y = sg->m_d_end_y;
            bearing = sg->m_d_end_bearing;
            start += sg->m_d_user_length;
        }
        *(double*)((byte*)ptf + 400) = start;
    }

    /// <summary>The object group whose list at +140 holds the track-side objects (Gm), or null.</summary>
    public static CN5Obj* GetPtfObjectGroup(CN5Ptf* ptf)
    {
        return FindPtfObject(ptf, "Gm");
    }

    /// <summary>The track object (Tk), or null.</summary>
    public static CN5ObjTk* GetPtfTrack(CN5Ptf* ptf)
    {
        return (CN5ObjTk*)FindPtfObject(ptf, "Tk");
    }

    /// <summary>The last section starting at or before the track position lng, or null.</summary>
    private static CN5ObjSg* SegmentAt(CN5Ptf* ptf, double lng)
    {
        CN5ObjSg* found = null, sg;
        for (int i = 0; (sg = PtfSectionAt(ptf, i)) != null && (found == null || *(double*)((byte*)sg + 346) <= lng); i++)
            found = sg;
        return found;
    }

    /// <summary>The bearing (radians) of the track at the track position lng.</summary>
    public static double TrackBearing(CN5Ptf* ptf, double lng)
    {
        lng = NormalizeLongitude(ptf, lng);
        CN5ObjSg* sg = SegmentAt(ptf, lng);
        if (sg == null)
            return 0;
        return sg->m_d_start_bearing + (sg->m_d_radius != 0 ? (lng - *(double*)((byte*)sg + 346)) / sg->m_d_radius : 0);
    }

    /// <summary>
    /// The point lng along the section and lat to the left of its centre line (on an arc, about the centre
    /// SetSectionShape uses), with z blended linearly from startElev to endElev over the section's length.
    /// </summary>
    public static void SectionPointAt(CN5ObjSg* sg, float lng, float lat, float* x, float* y, float* z, byte mode, float startElev, float endElev)
    {
        double bearing = sg->m_d_start_bearing, radius = sg->m_d_radius;
        if (radius != 0)
        {
            double start_angle = bearing - 1.5707963250000001;
            double angle = start_angle + lng / radius;
            *x = (float)(sg->m_d_start_pt_x - Math.Cos(start_angle) * radius + Math.Cos(angle) * (radius - lat));
            *y = (float)(sg->m_d_start_pt_y - Math.Sin(start_angle) * radius + Math.Sin(angle) * (radius - lat));
        }
        else
        {
            *x = (float)(sg->m_d_start_pt_x + Math.Cos(bearing) * lng - Math.Sin(bearing) * lat);
            *y = (float)(sg->m_d_start_pt_y + Math.Sin(bearing) * lng + Math.Cos(bearing) * lat);
        }
        *z = (float)(startElev + (endElev - startElev) * (sg->m_d_user_length != 0 ? lng / sg->m_d_user_length : 0));
    }

    /// <summary>The world x, y, z of the track position lng (wrapped to the track) and lateral lat; z is 0.</summary>
    public static void PtfPointAt(CN5Ptf* ptf, double lng, double lat, double* x, double* y, double* z)
    {
        lng = NormalizeLongitude(ptf, lng);
        CN5ObjSg* sg = SegmentAt(ptf, lng);
        float fx = 0, fy = 0, fz = 0;
        if (sg != null)
            SectionPointAt(sg, (float)(lng - *(double*)((byte*)sg + 346)), (float)lat, &fx, &fy, &fz, 0, 0, 0);
        *x = fx;
        *y = fy;
        *z = fz;
    }

    /// <summary>"Nascar .PTF to XML": reads a .PTF and writes its track document.</summary>
    public static string ReadPtf(string inputFile, string xmlFile)
    {
        CN5PtfDb* db = LoadPtf(inputFile);
        TrkMaker.TrkDsc doc = new TrkMaker.TrkDsc();
        int sections = FillPtfDocument(doc, db);
        if (sections == 0)
            return Path.GetFileName(inputFile) + " has no sections; no XML written.";
        doc.WriteXml(xmlFile);
        return "Read " + sections + " sections from " + Path.GetFileName(inputFile) + " into " + Path.GetFileName(xmlFile);
    }

    /// <summary>
    /// Fills the document from a loaded PTF: TrackSummary (SetupPtfSummary), a Section row per section (SetupPtfSection) with its
    /// Traction, TractionTexCoord, Contour, PtfBumpRef (GetPtfBumpRefs) and PtfBumpScale (GetPtfBumpScales) rows, and the texture
    /// tables (GetPtfTractionTexs, GetPtfWallTexs). Returns the number of sections.
    /// </summary>
    private static int FillPtfDocument(TrkMaker.TrkDsc doc, CN5PtfDb* db)
    {
        byte* summary = (byte*)@new(104);
        ConstructStrings(summary, 0);
        SetupPtfSummary(db, (_track_summary*)summary);
        doc.TrackSummary.AddTrackSummaryRow(ToManaged((ATL.CStringT*)summary), null, *(double*)(summary + 8), *(double*)(summary + 16), *(double*)(summary + 24), *(double*)(summary + 32), *(double*)(summary + 40),
            *(double*)(summary + 48), *(double*)(summary + 56), *(int*)(summary + 72) != 0, *(double*)(summary + 64), (float)*(double*)(summary + 80), (float)*(double*)(summary + 88), (float)*(double*)(summary + 96));
        byte* sec = (byte*)@new(48), refs = (byte*)@new(20), scales = (byte*)@new(20), tractionTexs = (byte*)@new(20), wallTexs = (byte*)@new(20);
        int sectionNumber = 0;
        CN5ObjSg* sg;
        for (; (sg = PtfSectionAt((CN5Ptf*)db, sectionNumber)) != null; sectionNumber++)
        {
            SetupPtfSection(db, sectionNumber, (_track_section*)sec);
            TrkMaker.TrkDsc.SectionRow section = doc.Section.AddSectionRow((ushort)sectionNumber, (sbyte)*(int*)sec, *(double*)(sec + 8), *(double*)(sec + 16), *(double*)(sec + 24), *(double*)(sec + 32), *(double*)(sec + 40), 0);
            CN5Obj* xs = sg->m_Children.m_n_size > 0 ? PtfObjectAt(&sg->m_Children, 0) : null;
            for (int i = 0; xs != null && i < *ArraySize((byte*)xs + 40); i++)
            {
                byte* tractionRec = ArrayData((byte*)xs + 40) + i * 112;
                TrkMaker.TrkDsc.TractionRow traction = doc.Traction.AddTractionRow(*(double*)tractionRec, *(double*)(tractionRec + 8), *(ushort*)(tractionRec + 16), *(ushort*)(tractionRec + 18), *(int*)(tractionRec + 20) != 0,
                    *(float*)(tractionRec + 24), *(float*)(tractionRec + 28), *(float*)(tractionRec + 32), *(float*)(tractionRec + 36), section);
                for (int j = 0; j < *ArraySize(tractionRec + 40); j++)
                {
                    byte* coord = ArrayData(tractionRec + 40) + j * 12;
                    doc.TractionTexCoord.AddTractionTexCoordRow(*(sbyte*)coord, *(float*)(coord + 4), *(float*)(coord + 8), traction);
                }
            }
            for (int i = 0; xs != null && i < *ArraySize((byte*)xs + 60); i++)
            {
                double* contour = (double*)(ArrayData((byte*)xs + 60) + i * 48);
                doc.Contour.AddContourRow(contour[0], contour[1], contour[2], contour[3], contour[4], contour[5], section);
            }
            GetPtfBumpRefs(db, sectionNumber, (BumpRefArray*)refs);
            for (int i = 0; i < *ArraySize(refs); i++)
            {
                byte* bump = ArrayData(refs) + i * 12;
                doc.PtfBumpRef.AddPtfBumpRefRow(*(uint*)bump, *(float*)(bump + 4), *(float*)(bump + 8), section);
            }
            GetPtfBumpScales(db, sectionNumber, (BumpScaleArray*)scales);
            for (int i = 0; i < *ArraySize(scales); i++)
            {
                byte* bump = ArrayData(scales) + i * 16;
                doc.PtfBumpScale.AddPtfBumpScaleRow(*(uint*)bump, *(float*)(bump + 4), *(float*)(bump + 8), *(float*)(bump + 12), section);
            }
        }
        GetPtfTractionTexs(db, (CTrackTractionTexArray*)tractionTexs);
        GetPtfWallTexs(db, (CTrackWallTexArray*)wallTexs);
        FillTextureTables(doc, (TractionTexArray*)tractionTexs, (WallTexArray*)wallTexs);
        return sectionNumber;
    }
}

// The GPL .TRK side: loading a CNTrk (inside its CNTrkGplDb) from the file, the track-position evaluator
// and its inverse in track units (19685 a metre), and the job that writes the track document as XML.
// CNTrk: +4 section headers (SectionHeaderArray), +24 bank doubles (BankSlopeArray), +64 tractions (Traction4Array), +84 AFlags, +88, +92 TAbort.
// CNTrkGplDb: the CNTrk, then +96 walls (WallArray), +116 tractions (TractionArray), +136 banks (BankArray), +156 track bits (TrackBitArray),
// +176 wall textures (WallTexArray), +196 traction textures (TractionTexArray). The README's "GPL .TRK" section gives the file.
using System;
using System.IO;

internal unsafe partial class Module
{
    /// <summary>Metres per track unit (1/19685).</summary>
    private const double TrkMetre = 5.08001016002032e-05;

    private delegate void ArraySerializer(void* array, CArchive* ar);

    /// <summary>
    /// Loads a .TRK into a new CNTrkGplDb in the arena and returns its CNTrk. The option "GPL .TRK
    /// create by GPLTRK" says whether the file holds the _n1trk block (walls, tractions, banks, track bits).
    /// A file cut short throws EndOfStreamException.
    /// </summary>
    public static CNTrk* LoadTrk(string fileName)
    {
        bool gplTrk = ReadRegistrySetting(TrkMaker.TrkMakerOptions.GplTrkSetting, 0) != 0;
        byte* db = (byte*)@new(216);
        using (FileStream stream = File.OpenRead(fileName))
        {
            CArchive* ar = OpenArchive(stream, true);
            try
            {
                ReadExactly(ar, db + 84, 12);
                LoadArray(ar, db + 4, 52, (p, r) => SerializeSectionHeaders((SectionHeaderArray*)p, r));
                LoadArray(ar, db + 24, 8, (p, r) => Serialize((BankSlopeArray*)p, r));
                LoadArray(ar, db + 64, 32, (p, r) => SerializeTraction4Array((Traction4Array*)p, r));
                if (gplTrk)
                {
                    LoadArray(ar, db + 96, 20, (p, r) => SerializeWallArray((WallArray*)p, r));
                    LoadArray(ar, db + 116, 12, (p, r) => SerializeTractionArray((TractionArray*)p, r));
                    LoadArray(ar, db + 136, 32, (p, r) => SerializeBankArray((BankArray*)p, r));
                    LoadArray(ar, db + 156, 112, (p, r) => SerializeTrackBitArray((TrackBitArray*)p, r));
                }
                LoadTextureTable(ar, db + 176, true);
                LoadTextureTable(ar, db + 196, false);
            }
            finally
            {
                CloseArchive(ar);
            }
        }
        return (CNTrk*)db;
    }

    /// <summary>Serializes one array from the archive and checks that its records were all there.</summary>
    private static void LoadArray(CArchive* ar, void* array, int stride, ArraySerializer serialize)
    {
        Stream stream = StreamOf(ar->m_p_file);
        long before = stream.Position;
        serialize(array, ar);
        int count = *ArraySize(array);
        if (stream.Position - before != (count < 0xFFFF ? 2 : 6) + (long)count * stride)
            throw new EndOfStreamException("CArchive: unexpected end of file");
    }

    /// <summary>
    /// Reads a texture table: a count, then per texture the SetWallTex / SetTractionTex arguments
    /// (u16 Grip, int SubGrip, int Flags, float LongRes, float LatRes, name as a count and its bytes).
    /// </summary>
    private static void LoadTextureTable(CArchive* ar, void* texs, bool wall)
    {
        uint count = ReadArchiveCount(ar);
        byte* entry = stackalloc byte[18];
        for (uint index = 0; index < count; index++)
        {
            ReadExactly(ar, entry, 18);
            uint length = ReadArchiveCount(ar);
            sbyte* name = (sbyte*)@new(length + 1);
            ReadExactly(ar, name, length);
            string text = ToManaged(name);
            free(name);
            StoreTexture(texs, wall, *(ushort*)entry, *(int*)(entry + 2), *(int*)(entry + 6), *(float*)(entry + 10), *(float*)(entry + 14), text);
        }
    }

    /// <summary>The section header at index.</summary>
    private static _n3trk_sheader* TrkSection(CNTrk* trk, int index)
    {
        return (_n3trk_sheader*)ElementAddress((byte*)trk + 4, index, 52);
    }

    /// <summary>The traction at index.</summary>
    private static _n4trk_traction* TrkTraction(CNTrk* trk, int index)
    {
        return (_n4trk_traction*)ElementAddress((byte*)trk + 64, index, 32);
    }

    /// <summary>The bank (lateral slope, height per lateral unit) at the start of a section; 0 where the file has none.</summary>
    private static double TrkBank(CNTrk* trk, int index)
    {
        return index < *ArraySize((byte*)trk + 24) ? *(double*)(ArrayData((byte*)trk + 24) + index * 8) : 0.0;
    }

    /// <summary>The lateral span of a section's tractions (false when it has none).</summary>
    private static bool TrkSpan(CNTrk* trk, _n3trk_sheader* sh, out double left, out double right)
    {
        left = double.MaxValue;
        right = double.MinValue;
        for (int index = 0; index < sh->m_n_tractions; index++)
        {
            _n4trk_traction* traction = TrkTraction(trk, sh->m_first_traction + index);
            left = Math.Min(left, Math.Min(traction->m_lat_start, traction->m_lat_end));
            right = Math.Max(right, Math.Max(traction->m_lat_start, traction->m_lat_end));
        }
        return sh->m_n_tractions > 0;
    }

    /// <summary>
    /// x, y, z (track units) of the point d along section index and lat to its left. The centre line is
    /// straight, or an arc turning by the section's angle change; the height runs linearly to the next
    /// section's, plus the bank times the lateral offset, which stays within the tractions unless bExtendSlopes.
    /// </summary>
    private static void TrkPoint(CNTrk* trk, int index, double d, double lat, int bExtendSlopes, double* x, double* y, double* z)
    {
        int count = *ArraySize((byte*)trk + 4);
        _n3trk_sheader* sh = TrkSection(trk, index);
        _n3trk_sheader* next = TrkSection(trk, (index + 1) % count);
        double t = d / sh->m_length;
        double heading0 = TrkAngleToRadians(trk, sh->m_heading);
        double heading = heading0 + TrkAngleToRadians(trk, sh->m_angle_change) * t;
        double cx, cy;
        if (sh->m_angle_change == 0)
        {
            cx = sh->m_x + d * Math.Cos(heading0);
            cy = sh->m_y + d * Math.Sin(heading0);
        }
        else
        {
            double radius = sh->m_length / TrkAngleToRadians(trk, sh->m_angle_change);
            cx = sh->m_x + radius * (Math.Sin(heading) - Math.Sin(heading0));
            cy = sh->m_y - radius * (Math.Cos(heading) - Math.Cos(heading0));
        }
        *x = cx - lat * Math.Sin(heading);
        *y = cy + lat * Math.Cos(heading);
        double left, right;
        double slopeLat = bExtendSlopes == 0 && TrkSpan(trk, sh, out left, out right) ? Math.Max(left, Math.Min(right, lat)) : lat;
        double bank = TrkBank(trk, index) + (TrkBank(trk, (index + 1) % count) - TrkBank(trk, index)) * t;
        *z = sh->m_z + (next->m_z - sh->m_z) * t + bank * slopeLat;
    }

    /// <summary>
    /// NGetSLocFast: x, y, z in track units of the point at longitude pos (wrapped onto the lap) and
    /// lateral offset LeftRight (positive to the left), both in track units.
    /// </summary>
    public static void TrackPointAt(CNTrk* trk, int pos, int LeftRight, double* x, double* y, double* z, int bExtendSlopes)
    {
        int count = *ArraySize((byte*)trk + 4);
        _n3trk_sheader* first = TrkSection(trk, 0);
        _n3trk_sheader* last = TrkSection(trk, count - 1);
        long lap = (long)last->m_start + last->m_length - first->m_start;
        long along = ((long)pos - first->m_start) % lap;
        if (along < 0)
            along += lap;
        int index = 0;
        while (index < count - 1 && first->m_start + along >= TrkSection(trk, index + 1)->m_start)
            index++;
        TrkPoint(trk, index, first->m_start + along - TrkSection(trk, index)->m_start, LeftRight, bExtendSlopes, x, y, z);
    }

    /// <summary>
    /// The inverse of TrackPointAt: the longitude, latitude and height above the track (in metres, as TrackPointAtMetres gives
    /// its points) of x, y, z in track units, on the section whose length holds it nearest its centre line.
    /// </summary>
    public static void LocateOnTrack(CNTrk* trk, int XPos, int YPos, int ZPos, double* DLong, double* DLat, double* Dz)
    {
        int count = *ArraySize((byte*)trk + 4);
        int best = 0;
        double bestOutside = double.MaxValue, bestD = 0.0, bestLat = 0.0;
        for (int index = 0; index < count; index++)
        {
            _n3trk_sheader* sh = TrkSection(trk, index);
            double heading0 = TrkAngleToRadians(trk, sh->m_heading);
            double d, lat;
            if (sh->m_angle_change == 0)
            {
                d = (XPos - sh->m_x) * Math.Cos(heading0) + (YPos - sh->m_y) * Math.Sin(heading0);
                lat = (YPos - sh->m_y) * Math.Cos(heading0) - (XPos - sh->m_x) * Math.Sin(heading0);
            }
            else
            {
                double change = TrkAngleToRadians(trk, sh->m_angle_change);
                double radius = sh->m_length / change, side = Math.Sign(radius);
                double vx = XPos - (sh->m_x - radius * Math.Sin(heading0));
                double vy = YPos - (sh->m_y + radius * Math.Cos(heading0));
                double distance = Math.Sqrt(vx * vx + vy * vy);
                double heading = Math.Atan2(side * vx, -side * vy);
                d = (Math.IEEERemainder(heading - heading0 - change / 2, 2 * Math.PI) + change / 2) * radius;
                lat = radius - side * distance;
            }
            double outside = d < 0 ? -d : d > sh->m_length ? d - sh->m_length : 0.0;
            if (outside < bestOutside || outside == bestOutside && Math.Abs(lat) < Math.Abs(bestLat))
            {
                best = index;
                bestOutside = outside;
                bestD = Math.Max(0.0, Math.Min(sh->m_length, d));
                bestLat = lat;
            }
        }
        double x, y, z;
        TrkPoint(trk, best, bestD, bestLat, 1, &x, &y, &z);
        *DLong = (TrkSection(trk, best)->m_start + bestD) * TrkMetre;
        *DLat = bestLat * TrkMetre;
        *Dz = (ZPos - z) * TrkMetre;
    }

    /// <summary>
    /// "GPL .TRK to XML": loads the .TRK and writes its track document (summary, a Section row per
    /// section header, Traction rows per strip, a Contour row per section from its start to its end, texture tables).
    /// </summary>
    public static string GplTrkToXml(string inputFile, string xmlFile)
    {
        CNTrk* trk;
        try
        {
            trk = LoadTrk(inputFile);
        }
        catch (EndOfStreamException)
        {
            return Path.GetFileName(inputFile) + " is cut short: no XML written.";
        }
        if (*ArraySize((byte*)trk + 4) == 0)
            return Path.GetFileName(inputFile) + " holds no track sections: no XML written.";
        TrkMaker.TrkDsc doc = new TrkMaker.TrkDsc();
        int strips, walls;
        FillTrkDocument(doc, trk, Path.GetFileNameWithoutExtension(inputFile), out strips, out walls);
        doc.WriteXml(xmlFile);
        return string.Format("Read {0} sections, {1} strips and {2} walls from {3} into {4}.",
            doc.Section.Count, strips, walls, Path.GetFileName(inputFile), Path.GetFileName(xmlFile));
    }

    /// <summary>The bridge from a loaded CNTrk into the rows of the track document (metres and degrees).</summary>
    private static void FillTrkDocument(TrkMaker.TrkDsc doc, CNTrk* trk, string name, out int strips, out int walls)
    {
        int count = *ArraySize((byte*)trk + 4);
        _n3trk_sheader* first = TrkSection(trk, 0);
        _n3trk_sheader* last = TrkSection(trk, count - 1);
        double length = ((long)last->m_start + last->m_length - first->m_start) * TrkMetre;
        double heading0 = TrkAngleToRadians(trk, first->m_heading);
        doc.TrackSummary.AddTrackSummaryRow(name, "", length, length * 0.0006213711922373339, first->m_x * TrkMetre,
            first->m_y * TrkMetre, first->m_z * TrkMetre, heading0 * RadiansToDegrees, 0.0, false, 0.0, 5f, 5f, 5f);
        strips = 0;
        walls = 0;
        for (int index = 0; index < count; index++)
        {
            _n3trk_sheader* sh = TrkSection(trk, index);
            double change = TrkAngleToRadians(trk, sh->m_angle_change);
            TrkMaker.TrkDsc.SectionRow section = doc.Section.AddSectionRow((ushort)index, (sbyte)sh->m_type, sh->m_start * TrkMetre,
                sh->m_length * TrkMetre, (TrkAngleToRadians(trk, sh->m_heading) - heading0) * RadiansToDegrees, change * RadiansToDegrees,
                sh->m_angle_change == 0 ? 0.0 : sh->m_length * TrkMetre / change, 0.0);
            int wallCount, tractionCount;
            CountWallsAndTractions(trk, (_n4trk_sheader*)sh, &wallCount, &tractionCount);
            for (int strip = 0; strip < tractionCount; strip++)
            {
                _n4trk_traction* traction = TrkTraction(trk, sh->m_first_traction + strip);
                doc.Traction.AddTractionRow(traction->m_lat_start * TrkMetre, traction->m_lat_end * TrkMetre, (ushort)traction->m_grip, traction->m_texture_index,
                    traction->m_straighten != 0, (float)(traction->m_height * TrkMetre), (float)(traction->m_height_end * TrkMetre),
                    (float)(traction->m_width * TrkMetre), (float)(traction->m_width_end * TrkMetre), section);
            }
            strips += tractionCount;
            walls += wallCount;
            double left, right, x, y, zStart, zEnd;
            if (TrkSpan(trk, sh, out left, out right))
            {
                TrkPoint(trk, index, 0.0, left, 1, &x, &y, &zStart);
                TrkPoint(trk, index, sh->m_length, left, 1, &x, &y, &zEnd);
                doc.Contour.AddContourRow(left * TrkMetre, (zStart - first->m_z) * TrkMetre, TrkBank(trk, index),
                    left * TrkMetre, (zEnd - first->m_z) * TrkMetre, TrkBank(trk, (index + 1) % count), section);
            }
        }
        FillTextureTables(doc, (TractionTexArray*)((byte*)trk + 196), (WallTexArray*)((byte*)trk + 176));
    }
}

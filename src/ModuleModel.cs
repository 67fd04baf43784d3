// The track model that every mesh writer starts from: built from the track document, with its face
// normals and the face checks of a block update.
using System;
using System.Data;

internal unsafe partial class Module
{
    /// <summary>
    /// Computes one face's normal from its first three points, (p1 - p0) x (p2 - p0) normalised,
    /// into +124..+132, and marks it computed (+140).
    /// </summary>
    public static void CalculateFaceNormal(CGlFace* face, CGlPointArray* Pts)
    {
        byte* faceBytes = (byte*)face;
        if (*(int*)(faceBytes + 80) < 3)
            return;
        int* indices = (int*)(faceBytes + 84);
        float* p0 = (float*)((byte*)GetPointAt((ModelPointArray*)Pts, indices[0]) + 12);
        float* p1 = (float*)((byte*)GetPointAt((ModelPointArray*)Pts, indices[1]) + 12);
        float* p2 = (float*)((byte*)GetPointAt((ModelPointArray*)Pts, indices[2]) + 12);
        double ax = p1[0] - p0[0], ay = p1[1] - p0[1], az = p1[2] - p0[2];
        double bx = p2[0] - p0[0], by = p2[1] - p0[1], bz = p2[2] - p0[2];
        double nx = ay * bz - az * by, ny = az * bx - ax * bz, nz = ax * by - ay * bx;
        double length = System.Math.Sqrt(nx * nx + ny * ny + nz * nz);
        if (length > 0)
        {
            *(float*)(faceBytes + 124) = (float)(nx / length);
            *(float*)(faceBytes + 128) = (float)(ny / length);
            *(float*)(faceBytes + 132) = (float)(nz / length);
        }
        *(int*)(faceBytes + 140) = 1;
    }

    /// <summary>
    /// The face pass of a block update: faces whose points coincide are flagged (FlagAndDropDegenerateFaces),
    /// then every other face gets its normal.
    /// </summary>
    public static void UpdateBlockFaces(CGlFaceArray* faces, CGlPointArray* Pts)
    {
        FlagAndDropDegenerateFaces(faces, Pts);
        CalculateFaceNormals(faces, Pts, 0, 0);
    }

    /// <summary>
    /// Builds the 3D model of a track document, the one model every mesh writer starts from.
    /// blocks (ModelBlockPtrArray) gets one CGlBlock per section, from the arena (756 bytes: name CString +0,
    /// points ModelPointArray +296, faces ModelFaceArray +344, inserts ModelInsertArray +724); materials (CGlMaterialArray) gets one CGlMaterial per
    /// texture (name CString +16). A point holds x, y, z at +12/+16/+20 (metres: x east, y north,
    /// z up), its normal at +24..+32 and u, v at +40/+44; a face holds its point count at +80,
    /// its point indices from +84, its material index at +4 and its normal at +124..+132.
    /// Faces are quads (4 points, counter-clockwise seen from above, their u, v also as face
    /// values +24/+28); FreeTrackModel releases what this builds.
    /// </summary>
    public static void BuildTrackModel(TrkMaker.TrkDsc doc, ModelBlockPtrArray* blocks, CGlMaterialArray* materials)
    {
        DataRow summary = doc.TrackSummary.Rows.Count > 0 ? doc.TrackSummary.Rows[0] : null;
        double longRes = Resolution(summary, "LongitudinalResolution");
        double latRes = Resolution(summary, "LateralResolution");
        double arcRes = Resolution(summary, "ArcResolution");
        BuildMaterials(doc, materials);

        SectionFrame[] frames = SectionFrames(doc);
        SetBlockArraySize(blocks, frames.Length, -1);
        for (int k = 0; k < frames.Length; k++)
        {
            byte* block = (byte*)@new(756);
            ConstructStrings(block, 0);
            FromManaged((ATL.CStringT*)block, "SEC" + k);
            *(int*)(ArrayData(blocks) + k * 4) = (int)block;
            foreach (TrkMaker.TrkDsc.TractionRow traction in frames[k].Row.GetTractionRows())
                AddTractionStrip(doc, frames[k], traction, block, longRes, latRes, arcRes);
        }
        foreach (DataRow row in doc.VerticalObj.Rows)
            AddTrackInsert(blocks, frames, Text(row, "Title"), Value(row, "LongSart", 0), Value(row, "LatStart", 0), Value(row, "Elevation", 0), 0, 0, 0, false);
        foreach (DataRow row in doc.InfieldObj.Rows)
            AddTrackInsert(blocks, frames, Text(row, "Title"), Value(row, "LongStart", 0), Value(row, "LatStart", 0), Value(row, "Elevation", 0), Value(row, "Angle", 0), 0, 0, false);
        foreach (DataRow row in doc.OutfieldObj.Rows)
            AddTrackInsert(blocks, frames, Text(row, "Title"), Value(row, "LongStart", 0), Value(row, "LatStart", 0), Value(row, "Elevation", 0), Value(row, "Angle", 0), 0, 0, false);
        foreach (DataRow row in doc.TSO.Rows)
            AddTrackInsert(blocks, frames, Text(row, "Name"), Value(row, "X", 0), Value(row, "Y", 0), Value(row, "Z", 0), Value(row, "A", 0), Value(row, "B", 0), Value(row, "C", 0),
                Value(row, "WorldXYZ", 1) != 0, Value(row, "WorldAngle", 0) != 0);

        for (int k = 0; k < frames.Length; k++)
        {
            byte* block = (byte*)*(int*)(ArrayData(blocks) + k * 4);
            UpdateBlock((CGlBlock*)block);
            ApplyFaceNormals((CGlPointArray*)(block + 296), (CGlFaceArray*)(block + 344));
            BlockBounds(block);
        }
    }

    /// <summary>Releases the blocks and materials of BuildTrackModel.</summary>
    public static void FreeTrackModel(ModelBlockPtrArray* blocks, CGlMaterialArray* materials)
    {
        for (int k = 0; k < GetArraySize(blocks); k++)
        {
            byte* block = (byte*)*(int*)(ArrayData(blocks) + k * 4);
            ClearBlock((CGlBlock*)block);
            DestructStrings(block, 0);
            delete(block);
        }
        SetBlockArraySize(blocks, 0, -1);
        SetMaterialArraySize(materials, 0, -1);
    }

    /// <summary>
    /// Removes the faces that FlagAndDropDegenerateFaces flagged degenerate (+148): the face array is compacted with
    /// RemoveAt (RemoveFaceAt), the order of the others kept.
    /// </summary>
    public static void RemoveDegenerateFaces(CGlFaceArray* faces)
    {
        for (int index = GetArraySize(faces) - 1; index >= 0; index--)
        {
            if (*(int*)(ArrayData(faces) + index * 172 + 148) != 0)
                RemoveFaceAt((ModelFaceArray*)faces, index, 1);
        }
    }

    /// <summary>Where a section lies: start point and bearing (radians, anticlockwise from x), angle change (radians), radius, length, distance from the track start.</summary>
    private struct SectionFrame
    {
        public TrkMaker.TrkDsc.SectionRow Row;
        public double X, Y, Z, Bearing, Change, Radius, Length, Start;
    }

    /// <summary>
    /// The sections in table order, chained: the first starts at the summary's origin, each next at
    /// the end of the one before; a section's bearing is the summary's StartAngle plus its Angle_Start.
    /// </summary>
    private static SectionFrame[] SectionFrames(TrkMaker.TrkDsc doc)
    {
        DataRow summary = doc.TrackSummary.Rows.Count > 0 ? doc.TrackSummary.Rows[0] : null;
        SectionFrame[] frames = new SectionFrame[doc.Section.Rows.Count];
        double x = Value(summary, "X_Origin", 0), y = Value(summary, "Y_Origin", 0), start = 0;
        for (int k = 0; k < frames.Length; k++)
        {
            DataRow row = doc.Section.Rows[k];
            frames[k].Row = (TrkMaker.TrkDsc.SectionRow)row;
            frames[k].X = x;
            frames[k].Y = y;
            frames[k].Z = Value(summary, "Z_Origin", 0);
            frames[k].Bearing = (Value(summary, "StartAngle", 0) + Value(row, "Angle_Start", 0)) * DegreesToRadians;
            frames[k].Change = Value(row, "Angle_Change", 0) * DegreesToRadians;
            frames[k].Radius = Value(row, "Radius", 0);
            frames[k].Length = Value(row, "Length", 0);
            frames[k].Start = start;
            CentreLine(frames[k], 1, 0, out x, out y, out _);
            start += frames[k].Length;
        }
        return frames;
    }

    /// <summary>
    /// The point at fraction t along a section, lat metres to the left of its centre line, and the
    /// bearing there. A section with a radius is an arc (centre to the left for a positive radius,
    /// as ComputeSegmentFacetPoints places it), turning by t times the angle change; one without is straight.
    /// </summary>
    private static void CentreLine(SectionFrame frame, double t, double lat, out double x, out double y, out double bearing)
    {
        bearing = frame.Bearing + frame.Change * t;
        if (frame.Radius != 0)
        {
            double startAngle = frame.Bearing - 1.5707963250000001;
            double centreX = frame.X - Math.Cos(startAngle) * frame.Radius;
            double centreY = frame.Y - Math.Sin(startAngle) * frame.Radius;
            x = centreX + Math.Cos(startAngle + frame.Change * t) * frame.Radius;
            y = centreY + Math.Sin(startAngle + frame.Change * t) * frame.Radius;
        }
        else
        {
            x = frame.X + Math.Cos(frame.Bearing) * frame.Length * t;
            y = frame.Y + Math.Sin(frame.Bearing) * frame.Length * t;
        }
        x -= Math.Sin(bearing) * lat;
        y += Math.Cos(bearing) * lat;
    }

    /// <summary>
    /// The ground height at fraction t and lateral lat of a section: its contours, each interpolated
    /// from its start (Latitude, Z, Grad) to its end values, give z + grad * (lat - latitude) from the
    /// nearest contour at or right of lat (a point right of every contour takes the rightmost); none give 0.
    /// </summary>
    private static double ContourZ(SectionFrame frame, double t, double lat)
    {
        double bestLat = double.NaN, z = 0;
        foreach (DataRow row in frame.Row.GetContourRows())
        {
            double cLat = Lerp(Value(row, "Latitude", 0), Value(row, "Latitude_End", 0), t);
            bool better = double.IsNaN(bestLat) || (cLat <= lat ? bestLat > lat || cLat > bestLat : bestLat > lat && cLat < bestLat);
            if (!better)
                continue;
            bestLat = cLat;
            z = Lerp(Value(row, "Z", 0), Value(row, "Z_End", 0), t) + Lerp(Value(row, "Grad", 0), Value(row, "Grad_End", 0), t) * (lat - cLat);
        }
        return z;
    }

    /// <summary>
    /// One traction as a strip of quads: along the section in n steps (an arc: its angle change over
    /// the arc resolution in degrees; a straight: its length over the longitudinal resolution), across
    /// in m steps (its width over the lateral resolution), at least one each. The strip spans across
    /// between its edges Lat_Start and Lat_End (the smaller, its right edge, to the larger) all along,
    /// raised by Height / HeightEnd over the contours; u, v are metres across / along over the LatRes /
    /// LongRes of the traction's texture (TractionTex row TextureIndex, which is its material).
    /// </summary>
    private static void AddTractionStrip(TrkMaker.TrkDsc doc, SectionFrame frame, DataRow traction, byte* block, double longRes, double latRes, double arcRes)
    {
        double latStart = Value(traction, "Lat_Start", 0), latEnd = Value(traction, "Lat_End", latStart);
        double low = Math.Min(latStart, latEnd), width = Math.Abs(latEnd - latStart);
        double height = Value(traction, "Height", 0), heightEnd = Value(traction, "HeightEnd", height);
        int texture = (int)Value(traction, "TextureIndex", -1);
        DataRow tex = texture >= 0 && texture < doc.TractionTex.Rows.Count ? doc.TractionTex.Rows[texture] : null;
        double uRes = Value(tex, "LatRes", 1), vRes = Value(tex, "LongRes", 1);
        uRes = uRes > 0 ? uRes : 1;
        vRes = vRes > 0 ? vRes : 1;
        int n = Math.Max(1, (int)Math.Ceiling(frame.Radius != 0 ? Math.Abs(frame.Change * RadiansToDegrees) / arcRes : frame.Length / longRes - 1e-9));
        int m = Math.Max(1, (int)Math.Ceiling(width / latRes - 1e-9));

        ModelPointArray* points = (ModelPointArray*)(block + 296);
        int first = GetArraySize(points);
        SetPointArraySize(points, first + (n + 1) * (m + 1), -1);
        for (int i = 0; i <= n; i++)
        {
            double t = (double)i / n;
            for (int j = 0; j <= m; j++)
            {
                double across = width * j / m;
                double lat = low + across;
                byte* point = (byte*)GetPointAt(points, first + i * (m + 1) + j);
                CentreLine(frame, t, lat, out double x, out double y, out _);
                *(float*)(point + 12) = (float)x;
                *(float*)(point + 16) = (float)y;
                *(float*)(point + 20) = (float)(frame.Z + ContourZ(frame, t, lat) + Lerp(height, heightEnd, t));
                *(float*)(point + 40) = (float)(across / uRes);
                *(float*)(point + 44) = (float)(frame.Length * t / vRes);
            }
        }

        ModelFaceArray* faces = (ModelFaceArray*)(block + 344);
        int firstFace = GetArraySize(faces);
        SetFaceArraySize(faces, firstFace + n * m, -1);
        for (int i = 0; i < n; i++)
        {
            for (int j = 0; j < m; j++)
            {
                CGlFace* face = GetFaceItem(faces, firstFace + i * m + j);
                *(int*)((byte*)face + 4) = tex != null ? texture : -1;
                int corner = first + i * (m + 1) + j;
                foreach (int index in new[] { corner, corner + m + 1, corner + m + 2, corner + 1 })
                {
                    AddPointIndex(face, index);
                    AddUvValue(face, *(float*)((byte*)GetPointAt(points, index) + 40));
                    AddUvValue(face, *(float*)((byte*)GetPointAt(points, index) + 44));
                }
            }
        }
    }

    /// <summary>
    /// The materials: one per TractionTex row and per WallTex row (named by TexName), then one per
    /// Material row (named by Name), in that order. A material without a name is named "Material"
    /// and its index when the option "Auto generate material names" is set.
    /// </summary>
    private static void BuildMaterials(TrkMaker.TrkDsc doc, CGlMaterialArray* materials)
    {
        var names = new System.Collections.Generic.List<string>();
        foreach (DataRow row in doc.TractionTex.Rows)
            names.Add(Text(row, "TexName"));
        foreach (DataRow row in doc.WallTex.Rows)
            names.Add(Text(row, "TexName"));
        foreach (DataRow row in doc.Material.Rows)
            names.Add(Text(row, "Name"));
        bool autoNames = ReadRegistrySetting(TrkMaker.TrkMakerOptions.AutoMaterialNamesSetting, 0) != 0;
        SetMaterialArraySize(materials, names.Count, -1);
        for (int index = 0; index < names.Count; index++)
        {
            string name = names[index].Length == 0 && autoNames ? "Material" + index : names[index];
            FromManaged((ATL.CStringT*)(ArrayData(materials) + index * 376 + 16), name);
        }
    }

    /// <summary>
    /// Places an object as an insert (name +0, x, y, z +32/+36/+40, yaw, roll, pitch in degrees
    /// +44/+48/+52) in the block of the section at its longitudinal position: at (long, lat) over the
    /// contours plus elevation, turned by the track's bearing there unless worldAngle. An object given
    /// in world x, y, z (worldXYZ) is placed there as is, in the first block.
    /// </summary>
    private static void AddTrackInsert(ModelBlockPtrArray* blocks, SectionFrame[] frames, string name, double along, double lat, double elevation, double yaw, double roll, double pitch, bool worldXYZ, bool worldAngle = false)
    {
        if (frames.Length == 0)
            return;
        int section = 0;
        while (!worldXYZ && section + 1 < frames.Length && along >= frames[section + 1].Start)
            section++;
        double x = along, y = lat, z = elevation, bearing = frames[section].Bearing;
        if (!worldXYZ)
        {
            double t = frames[section].Length != 0 ? (along - frames[section].Start) / frames[section].Length : 0;
            CentreLine(frames[section], t, lat, out x, out y, out bearing);
            z = frames[section].Z + ContourZ(frames[section], t, lat) + elevation;
        }
        ModelInsertArray* inserts = (ModelInsertArray*)(*(int*)(ArrayData(blocks) + section * 4) + 724);
        int index = GetArraySize(inserts);
        SetInsertArraySize(inserts, index + 1, -1);
        byte* insert = ArrayData(inserts) + index * 88;
        FromManaged((ATL.CStringT*)insert, name);
        *(float*)(insert + 32) = (float)x;
        *(float*)(insert + 36) = (float)y;
        *(float*)(insert + 40) = (float)z;
        *(float*)(insert + 44) = (float)(yaw + (worldAngle ? 0 : bearing * RadiansToDegrees));
        *(float*)(insert + 48) = (float)roll;
        *(float*)(insert + 52) = (float)pitch;
    }

    /// <summary>The block's bounds: the least x, y, z of its points in the CGlPoint at +480, the greatest in the one at +592.</summary>
    private static void BlockBounds(byte* block)
    {
        ModelPointArray* points = (ModelPointArray*)(block + 296);
        for (int index = 0; index < GetArraySize(points); index++)
        {
            CGlPoint* point = GetPointAt(points, index);
            MinPoint((CGlPoint*)(block + 480), index == 0 ? point : (CGlPoint*)(block + 480), point);
            MaxPoint((CGlPoint*)(block + 592), index == 0 ? point : (CGlPoint*)(block + 592), point);
        }
    }

    /// <summary>A resolution of the track summary; 5.0 where it is missing or not positive.</summary>
    private static double Resolution(DataRow summary, string column)
    {
        double value = Value(summary, column, 5.0);
        return value > 0 ? value : 5.0;
    }

    /// <summary>A row's numeric (or bool) column; missing where the row, the column or the value is absent.</summary>
    private static double Value(DataRow row, string column, double missing)
    {
        if (row == null || !row.Table.Columns.Contains(column) || row.IsNull(column))
            return missing;
        return Convert.ToDouble(row[column]);
    }

    /// <summary>A row's text column; "" where it is absent.</summary>
    private static string Text(DataRow row, string column)
    {
        if (row == null || !row.Table.Columns.Contains(column) || row.IsNull(column))
            return "";
        return (string)row[column];
    }

    private static double Lerp(double start, double end, double t) => start + (end - start) * t;
}

using System.Data;
using System.IO;

// The editor's AIW and camera jobs: the AI waypoints of a track document as aiwe records (AiwWaypointArray, SerializeAiwWayPointArray / SerializeAiwWayPointElements),
// and a GPL camera set (_gplcam records, GplCameraArray, SerializeGplCameraArray / SerializeGplCameraElements) placed on its track with the GPL evaluator.
internal unsafe partial class Module
{
    /// <summary>
    /// Writes the AI waypoints of a document: one aiwe every LongitudinalResolution metres along the
    /// centre line of the sections (the model's section geometry), from the start of the first section
    /// up to the end of the last, written with SerializeAiwWayPointArray as [count][192-byte records] (README, "AIW").
    /// </summary>
    public static string WriteAiw(TrkMaker.TrkDsc doc, string fileName)
    {
        if (doc.Section.Rows.Count == 0)
            return "The document has no sections: no AIW written.";
        SectionFrame[] frames = SectionFrames(doc);
        SectionFrame last = frames[frames.Length - 1];
        double length = last.Start + last.Length;
        double resolution = Resolution(doc.TrackSummary.Rows.Count > 0 ? doc.TrackSummary.Rows[0] : null, "LongitudinalResolution");
        int count = (int)System.Math.Ceiling(length / resolution - 1e-9);
        if (count <= 0)
            return "The sections have no length: no AIW written.";
        DataRow aiInfo = doc.AIInfo.Rows.Count > 0 ? doc.AIInfo.Rows[0] : null;

        AiwWaypointArray* waypoints = (AiwWaypointArray*)@new(20);
        try
        {
            SetAiwWayPointArraySize(waypoints, count, -1);
            for (int index = 0; index < count; index++)
                SetWaypoint(GetAiwWayPointAt(waypoints, index), index, index * resolution, frames, aiInfo);
            using (FileStream stream = File.Create(fileName))
            {
                CArchive* ar = OpenArchive(stream, false);
                SerializeAiwWayPointArray(waypoints, ar);
                CloseArchive(ar);
            }
        }
        finally
        {
            SetAiwWayPointArraySize(waypoints, 0, -1);
            delete(waypoints);
        }
        return "Wrote " + count + " waypoints to " + fileName;
    }

    /// <summary>
    /// Fills one aiwe: its index (int +0), the index of its section (int +4), its distance from the
    /// track start (double +8), its centre-line point x, y, z (doubles +16/+24/+32, metres, z over the
    /// contours), its bearing (double +40, radians anticlockwise from x), then the AIInfo row in column
    /// order: MergePitIn, MergePitOut, StallsLongStart, StallsLatStart, StallsLongEnd, StallsLatEnd,
    /// GridLat (floats +48..+72) and PollPositionLeft (int +76); +80..+191 stay 0.
    /// </summary>
    private static void SetWaypoint(aiwe* waypoint, int index, double along, SectionFrame[] frames, DataRow aiInfo)
    {
        byte* record = (byte*)waypoint;
        int section = 0;
        while (section + 1 < frames.Length && along >= frames[section + 1].Start)
            section++;
        double t = frames[section].Length != 0 ? (along - frames[section].Start) / frames[section].Length : 0;
        CentreLine(frames[section], t, 0, out double x, out double y, out double bearing);
        *(int*)record = index;
        *(int*)(record + 4) = section;
        *(double*)(record + 8) = along;
        *(double*)(record + 16) = x;
        *(double*)(record + 24) = y;
        *(double*)(record + 32) = frames[section].Z + ContourZ(frames[section], t, 0);
        *(double*)(record + 40) = bearing;
        string[] columns = { "MergePitIn", "MergePitOut", "StallsLongStart", "StallsLatStart", "StallsLongEnd", "StallsLatEnd", "GridLat" };
        for (int column = 0; column < columns.Length; column++)
            *(float*)(record + 48 + column * 4) = (float)Value(aiInfo, columns[column], 0);
        *(int*)(record + 76) = Value(aiInfo, "PollPositionLeft", 0) != 0 ? 1 : 0;
    }

    /// <summary>
    /// The camera converter: loads the GPL track (LoadTrk) and its camera file ([count][56-byte
    /// _gplcam records], read with SerializeGplCameraArray), places every camera on the track (ConvertCamera) and writes
    /// the converted set with SerializeGplCameraArray in the same layout (README, "Cameras").
    /// </summary>
    public static string ConvertCameras(string trkFile, string cameraFile, string fileName)
    {
        CNTrk* trk = LoadTrk(trkFile);
        if (*ArraySize((byte*)trk + 4) == 0)
            return Path.GetFileName(trkFile) + " holds no track sections: no cameras written.";
        GplCameraArray* cameras = (GplCameraArray*)@new(20);
        try
        {
            using (FileStream stream = File.OpenRead(cameraFile))
            {
                CArchive* ar = OpenArchive(stream, true);
                try
                {
                    LoadArray(ar, cameras, 56, (p, r) => SerializeGplCameraArray((GplCameraArray*)p, r));
                }
                finally
                {
                    CloseArchive(ar);
                }
            }
            int count = GetGplCameraCount(cameras);
            if (count == 0)
                return Path.GetFileName(cameraFile) + " holds no cameras: nothing written.";
            for (int index = 0; index < count; index++)
                ConvertCamera(trk, GetGplCameraAt(cameras, index));
            using (FileStream stream = File.Create(fileName))
            {
                CArchive* ar = OpenArchive(stream, false);
                SerializeGplCameraArray(cameras, ar);
                CloseArchive(ar);
            }
            return "Converted " + count + " cameras to " + fileName;
        }
        finally
        {
            SetGplCameraArraySize(cameras, 0, -1);
            delete(cameras);
        }
    }

    /// <summary>
    /// Places one camera: its track position, longitude (double +0) and latitude (double +8, to the
    /// left) in metres, goes through the track evaluator TrackPointAtMetres to x, y, z (doubles +32/+40/+48, metres),
    /// its height over the track (double +16) added to z; its heading (double +24, radians, GPL's
    /// convention) becomes ConvertGplHeading's.
    /// </summary>
    private static void ConvertCamera(CNTrk* trk, _gplcam* camera)
    {
        byte* record = (byte*)camera;
        TrackPointAtMetres(trk, *(double*)record, *(double*)(record + 8), (double*)(record + 32), (double*)(record + 40), (double*)(record + 48), 1);
        *(double*)(record + 48) += *(double*)(record + 16);
        *(double*)(record + 24) = ConvertGplHeading(*(double*)(record + 24));
    }
}

using System;
using System.Data;
using System.IO;

// Several test classes change the same stored options and drive WinForms state, so no two may run at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TrkMaker.Tests
{
    /// <summary>The helpers the test classes share: rows for a track document, the document most of them write, an MFC archive count.</summary>
    internal static class TestDocuments
    {
        /// <summary>Adds a row to <paramref name="table"/> with the given column names and values, under <paramref name="parent"/> when one is given.</summary>
        public static DataRow AddRow(DataTable table, DataRow parent, params object[] namesAndValues)
        {
            DataRow row = table.NewRow();
            for (int i = 0; i < namesAndValues.Length; i += 2)
                row[(string)namesAndValues[i]] = namesAndValues[i + 1];
            if (parent != null)
                row.SetParentRow(parent);
            table.Rows.Add(row);
            return row;
        }

        /// <summary>A 100 m straight, then a 90 degree curve of radius 50 m to the left; two 5 m tractions each, given by their edges (asphalt 0..5, then grass 5..10 to its left).</summary>
        public static TrkDsc TwoSections()
        {
            TrkDsc doc = new TrkDsc();
            AddRow(doc.TrackSummary, null, "Name", "test", "LongitudinalResolution", 5f, "LateralResolution", 5f, "ArcResolution", 5f);
            AddRow(doc.TractionTex, null, "Grip", (ushort)1, "SubGrip", 0, "LongRes", 5f, "LatRes", 5f, "TexName", "asphalt");
            AddRow(doc.TractionTex, null, "Grip", (ushort)2, "SubGrip", 0, "LongRes", 5f, "LatRes", 5f, "TexName", "grass");
            DataRow straight = AddRow(doc.Section, null, "Index", (ushort)0, "Length", 100.0, "Angle_Start", 0.0, "Angle_Change", 0.0, "Radius", 0.0);
            DataRow curve = AddRow(doc.Section, null, "Index", (ushort)1, "Length", 50 * Math.PI / 2, "Angle_Start", 0.0, "Angle_Change", 90.0, "Radius", 50.0);
            foreach (DataRow section in new[] { straight, curve })
            {
                AddRow(doc.Traction, section, "Lat_Start", 0.0, "Lat_End", 5.0, "TextureIndex", (ushort)0);
                AddRow(doc.Traction, section, "Lat_Start", 5.0, "Lat_End", 10.0, "TextureIndex", (ushort)1);
            }
            return doc;
        }

        /// <summary>An MFC CArchive count: a u16, or 0xFFFF and then a u32.</summary>
        public static int Count(BinaryReader r)
        {
            ushort word = r.ReadUInt16();
            return word != 0xFFFF ? word : (int)r.ReadUInt32();
        }
    }
}

/*
 * Round-trips a track document through the PTF jobs in Module and checks each table by value.
 * Track builds a sample document with known numbers, and WritePtf or UpdatePtf turns it into a
 * file. ReadBack runs ReadPtf to a temporary XML file and loads that into a fresh TrkDsc. The TSO
 * test changes a stored option for one call and restores it in a finally block.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace TrkMaker.Tests
{
    /// <summary>Nascar .PTF to XML, XML to PTF, Update PTF and TSO from PTF, through the jobs the buttons call.</summary>
    public class PtfTests
    {
        /// <summary>
        /// The GUID in "N" form is 32 hex digits with no dashes, so each call names a new file and
        /// no test reads another test's output.
        /// </summary>
        static string Temp(string extension) => Path.Combine(Path.GetTempPath(), "ptf-" + Guid.NewGuid().ToString("N") + extension);

        /// <summary>A track starting at (10, 20) heading 90 degrees: a straight of 100, arcs of 200 (+45) and 150 (-30).</summary>
        static TrkDsc Track()
        {
            TrkDsc doc = new TrkDsc();
            doc.TrackSummary.AddTrackSummaryRow("Oval", null, 450, 0, 10, 20, 0, 90, 12.5, true, 0.75, 5, 5, 5);
            // Each row is type, length and angle change. Start and Angle_Start are left at 0 and
            // come back from the reader as sums of the earlier rows: the third section reads back
            // starting at 300 m and 45 degrees.
            double[,] sections = { { 0, 100, 0 }, { 1, 200, 45 }, { 1, 150, -30 } };
            for (int s = 0; s < 3; s++)
            {
                TrkDsc.SectionRow section = doc.Section.AddSectionRow((ushort)s, (sbyte)sections[s, 0], 0, sections[s, 1], 0, sections[s, 2], 0, 0);
                for (int t = 0; t < 2; t++)
                {
                    // Lateral extents, grip and texture index follow s and t, so each traction can
                    // be told apart after the round trip. For s = 2 and t = 1 this gives 0..10,
                    // grip 3, texture 1 and straightened, as the first test expects.
                    TrkDsc.TractionRow traction = doc.Traction.AddTractionRow(-10 + 10 * t, 10 * t, (ushort)(s + t), (ushort)t, t == 1, 0.5f, 0.25f, 10, 12, section);
                    // U is 0.5 * s, so the third section's second coordinate row reads back as
                    // 1.0.
                    doc.TractionTexCoord.AddTractionTexCoordRow((sbyte)t, 0.5f * s, 1, traction);
                }
                // Z runs from s to s + 1, which gives 2 to 3 on the third section.
                doc.Contour.AddContourRow(-10, s, 0.1, 10, s + 1, 0.2, section);
                doc.PtfBumpRef.AddPtfBumpRefRow(s, -5, 5, section);
                doc.PtfBumpScale.AddPtfBumpScaleRow(s, -4, 4, 1.5f, section);
            }
            doc.TractionTex.AddTractionTexRow(1, 0, 0, 0.5f, 0.25f, "asphalt");
            doc.TractionTex.AddTractionTexRow(2, 1, 0, 0.75f, 0.5f, "grass");
            doc.WallTex.AddWallTexRow(3, 0, 1, 0.125f, 0, "wall");
            return doc;
        }

        /// <summary>
        /// ReadPtf writes a file rather than returning a document, so the check goes through
        /// temporary XML that ReadXml loads into an empty TrkDsc.
        /// </summary>
        static TrkDsc ReadBack(string ptf)
        {
            string xml = Temp(".xml");
            Module.ReadPtf(ptf, xml);
            TrkDsc doc = new TrkDsc();
            doc.ReadXml(xml);
            return doc;
        }

        /// <summary>The named columns of a row as numbers rounded to 3 places (strings and bools as they are).</summary>
        static object[] Values(DataRow row, params string[] columns) =>
            columns.Select(c => row[c] is string || row[c] is bool ? row[c] : Math.Round(Convert.ToDouble(row[c]), 3)).ToArray();

        /// <summary>
        /// Values are returned unconverted and in row order, which suits string columns.
        /// </summary>
        static object[] Column(DataTable table, string column) => table.Rows.Cast<DataRow>().Select(r => r[column]).ToArray();

        [Fact]
        public void XmlToPtfToXmlGivesTheSameTrack()
        {
            string ptf = Temp(".ptf");
            // No TSO rows were added, so the message reports 0 of them.
            Assert.Equal("Wrote 3 sections and 0 track-side objects to " + Path.GetFileName(ptf), Module.WritePtf(Track(), ptf));
            TrkDsc doc = ReadBack(ptf);

            Assert.Equal(new object[] { "Oval", 450.0, 10.0, 20.0, 90.0, 12.5, true, 0.75 },
                Values(doc.TrackSummary[0], "Name", "LengthMetres", "X_Origin", "Y_Origin", "StartAngle", "NS_Angle", "Night_Track", "Ambient"));
            Assert.Equal(3, doc.Section.Count);
            Assert.Equal(new object[] { 0.0, 0.0, 100.0, 0.0, 0.0, 0.0 }, Values(doc.Section[0], "Type", "Start", "Length", "Angle_Start", "Angle_Change", "Radius"));
            TrkDsc.SectionRow arc = doc.Section[2];
            // The radius is the length over the angle change in radians: 150 / (-30 * pi / 180) is
            // about -286.479. Values rounds both sides to 3 places so they compare equal.
            Assert.Equal(new object[] { 1.0, 300.0, 150.0, 45.0, -30.0, Math.Round(150 / (-30 * Math.PI / 180), 3) },
                Values(arc, "Type", "Start", "Length", "Angle_Start", "Angle_Change", "Radius"));
            Assert.Equal(new object[] { 0.0, 10.0, 3.0, 1.0, true, 0.5, 0.25, 10.0, 12.0 },
                Values(arc.GetTractionRows()[1], "Lat_Start", "Lat_End", "Grip", "TextureIndex", "Straighten", "Height", "HeightEnd", "Width", "WidthEnd"));
            Assert.Equal(new object[] { 1.0, 1.0, 1.0 }, Values(arc.GetTractionRows()[1].GetTractionTexCoordRows().Single(), "Surface", "UCoord", "VCoord"));
            // Grad is stored as a float, so 0.1 becomes about 0.10000000149 as a double; rounding
            // to 3 places brings it back to 0.1.
            Assert.Equal(new object[] { -10.0, 2.0, 0.1, 10.0, 3.0, 0.2 }, Values(arc.GetContourRows().Single(), "Latitude", "Z", "Grad", "Latitude_End", "Z_End", "Grad_End"));
            Assert.Equal(new object[] { 2.0, -5.0, 5.0 }, Values(arc.GetPtfBumpRefRows().Single(), "index", "lat_start", "lat_end"));
            Assert.Equal(new object[] { 2.0, -4.0, 4.0, 1.5 }, Values(arc.GetPtfBumpScaleRows().Single(), "index", "lat_start", "lat_end", "scale"));
            Assert.Equal(new object[] { "asphalt", "grass" }, Column(doc.TractionTex, "TexName"));
            Assert.Equal(new object[] { 2.0, 1.0, 0.0, 0.75, 0.5, "grass" }, Values(doc.TractionTex[1], "Grip", "SubGrip", "Flags", "LongRes", "LatRes", "TexName"));
            Assert.Equal(new object[] { "wall" }, Column(doc.WallTex, "TexName"));
        }

        [Fact]
        public void UpdatePtfChangesOnlyWhatTheDocumentDescribes()
        {
            string ptf = Temp(".ptf");
            TrkDsc first = Track();
            // Flag comes before Cone here, the reverse of name order, so a read that sorted by
            // Name would fail the last check.
            first.TSO.AddTSORow("Flag", false, 50, 10, 2, false, 0, 0, 0, "by the road");
            first.TSO.AddTSORow("Cone", false, 60, 10, 2, false, 0, 0, 0, "");
            string xml = Temp(".xml");
            first.WriteXml(xml);
            TrkDsc loaded = new TrkDsc();
            loaded.ReadXml(xml); // as "XML to PTF" reads it: Select() would give its TSO rows sorted by Name
            Module.WritePtf(loaded, ptf);

            TrkDsc changed = new TrkDsc();
            // The update document holds only one 80 m section, with no summary, textures or TSOs.
            changed.Section.AddSectionRow(0, 0, 0, 80, 0, 0, 0, 0);
            // Two objects are counted although the document has none, so UpdatePtf keeps the TSOs
            // already in the file.
            Assert.Equal("Wrote 1 sections and 2 track-side objects to " + Path.GetFileName(ptf), Module.UpdatePtf(changed, ptf));

            TrkDsc doc = ReadBack(ptf);
            Assert.Equal(new object[] { 80.0 }, Column(doc.Section, "Length"));
            // LengthMetres follows the new 80 m section, while Name and StartAngle keep the file's
            // values.
            Assert.Equal(new object[] { "Oval", 80.0, 90.0 }, Values(doc.TrackSummary[0], "Name", "LengthMetres", "StartAngle"));
            Assert.Equal(new object[] { "asphalt", "grass" }, Column(doc.TractionTex, "TexName"));
            TrkDsc tsos = new TrkDsc();
            Module.TsoFromPtf(tsos, ptf);
            Assert.Equal(new object[] { "Flag", "Cone" }, Column(tsos.TSO, "Name"));
        }

        [Theory]
        [InlineData(true, 50, 10, 2, 0)]
        [InlineData(false, 0, 70, 2, 90)]
        public void TsoFromPtfTakesTheCoordinatesAsTheOptionSays(bool asXyz, double x, double y, double z, double a)
        {
            string ptf = Temp(".ptf");
            TrkDsc track = Track();
            track.TSO.AddTSORow("Tree", false, 50, 10, 2, false, 0, 0, 0, "by the road");
            Module.WritePtf(track, ptf);
            // The stored value (0 when unset) is kept and written back in finally, so later tests
            // see the option unchanged even if the call throws.
            int saved = Module.ReadRegistrySetting(TrkMakerOptions.TsoXYZSetting, 0);
            TrkDsc doc = new TrkDsc();
            try
            {
                Module.WriteRegistrySetting(TrkMakerOptions.TsoXYZSetting, asXyz ? 1 : 0);
                Assert.StartsWith("Read 1 track-side objects", Module.TsoFromPtf(doc, ptf));
            }
            finally { Module.WriteRegistrySetting(TrkMakerOptions.TsoXYZSetting, saved); }
            // The object stored at 50, 10, 2 reads back as those coordinates when the option is
            // on. When it is off it reads as X 0, Y 70, A 90, with Z still 2.
            Assert.Equal(new object[] { "Tree", true, x, y, z, true, a, "by the road" },
                Values(doc.TSO[0], "Name", "WorldXYZ", "X", "Y", "Z", "WorldAngle", "A", "Comment"));
        }

        [Theory]
        [InlineData("cut short")]
        [InlineData("not a PTF")]
        public void BadFileEndsInAMessageAndWritesNoXml(string message)
        {
            string ptf = Temp(".ptf"), xml = Temp(".xml");
            Module.WritePtf(Track(), ptf);
            byte[] bytes = File.ReadAllBytes(ptf);
            // Dropping the last 30 bytes leaves a file that starts correctly but ends early. The
            // other case replaces the content with plain text.
            if (message == "cut short")
                File.WriteAllBytes(ptf, bytes.Take(bytes.Length - 30).ToArray());
            else
                File.WriteAllText(ptf, "Hello, this is text, not a track");
            // Each case must throw with its own name in the message and leave no XML file behind.
            Exception error = Assert.ThrowsAny<Exception>(() => Module.ReadPtf(ptf, xml));
            Assert.Contains(message, error.Message);
            Assert.False(File.Exists(xml));
        }
    }
}

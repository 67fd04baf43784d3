/*
 * Builds small .TRK images in memory through MakeTrk and converts them with Module.GplTrkToXml,
 * then checks the sections, strips, contour and textures read back from the XML. Further tests
 * check that TrackPointAt and LocateOnTrack invert each other at a point of the curve, that
 * texture rows survive a trip into native records and back, and that truncated or section-less
 * files write no XML. The GplTrkSetting registry value must match whether MakeTrk wrote its
 * optional block, so each test that reads a file saves the setting, sets it, and restores it in a
 * finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace TrkMaker.Tests
{
    /// <summary>"GPL .TRK to XML" on .TRK files made to the README layout, and the TrackPointAt / LocateOnTrack pair.</summary>
    public unsafe class GplTests
    {
        /// <summary>
        /// Distances are written as multiples of U and read back as metres: 100 * U becomes a
        /// Length of 100.
        /// </summary>
        const int U = 19685;
        const int Quarter = 536870912; // 2^29: a quarter turn as a signed binary angle (2^31 = 2 pi)
        /// <summary>
        /// A quarter turn at radius 100 m is 100 · π/2 ≈ 157.08 m, scaled by U and truncated to
        /// int.
        /// </summary>
        static readonly int CurveLength = (int)(100 * U * Math.PI / 2);

        /// <summary>A straight of 100 m rising from 1 m to 3 m, then a 100 m radius left quarter turn banked 0.05 back down to 1 m; three strips each.</summary>
        static byte[] MakeTrk(bool gplTrk)
        {
            var s = new MemoryStream();
            var w = new BinaryWriter(s);
            // Twelve zero bytes, then a ushort count of two sections.
            w.Write(new byte[12]);
            w.Write((ushort)2);
            // Each section is seven ints written in order; its first value, the start (0 or 100 *
            // U), also chooses the per-section values written after the padding.
            foreach (int[] sh in new[] { new[] { 0, 100 * U, 0, 0, 0, 0, U }, new[] { 100 * U, CurveLength, 0, Quarter, 100 * U, 0, 3 * U } })
            {
                foreach (int v in sh) w.Write(v);
                w.Write(new byte[12]);
                // Three strips per section; the straight, starting at 0, writes 0 and 0, and the
                // curve writes 3 and 1.
                w.Write(3); w.Write(sh[0] == 0 ? 0 : 3); w.Write(sh[0] == 0 ? 0 : 1);
            }
            w.Write((ushort)2); w.Write(0.0); w.Write(0.05);
            // Six strip records: three per section for two sections.
            w.Write((ushort)6);
            for (int i = 0; i < 2; i++)
                foreach (int[] t in new[] { new[] { 6 * U, 7 * U, 1 }, new[] { -6 * U, 6 * U, 10 }, new[] { -7 * U, -6 * U, 2001 } })
                {
                    // Lateral start, lateral end and grip, then two ushorts and four ints, 32
                    // bytes in all; the grips 1, 10 and 2001 are the values the XML assertions
                    // look for.
                    w.Write(t[0]); w.Write(t[1]); w.Write(t[2]); w.Write((ushort)4); w.Write((ushort)0);
                    w.Write(U); w.Write(U); w.Write(0); w.Write(0);
                }
            // Written only for the gplTrk layout; Run sets the registry option to the same flag so
            // that the reader expects exactly these bytes.
            if (gplTrk)
            {
                w.Write((ushort)1); w.Write(new byte[20]);
                w.Write((ushort)0); w.Write((ushort)0); w.Write((ushort)0);
            }
            // The reader files these two records as a wall texture and a traction texture, as the
            // assertions on wall.mip and road.mip show.
            foreach (var tex in new[] { (grip: (ushort)1, flags: 1, name: "wall.mip"), (grip: (ushort)10, flags: 3, name: "road.mip") })
            {
                w.Write((ushort)1);
                w.Write(tex.grip); w.Write(0); w.Write(tex.flags); w.Write(1.5f); w.Write(0.5f);
                // Names are a ushort length followed by ASCII bytes, with no terminator.
                w.Write((ushort)tex.name.Length); w.Write(Encoding.ASCII.GetBytes(tex.name));
            }
            return s.ToArray();
        }

        /// <summary>
        /// The file is always named oval.trk because the expected messages name it; xml is handed
        /// out even when nothing is written, so callers can check it does not exist.
        /// </summary>
        static string Run(byte[] trk, bool gplTrk, out string xml)
        {
            string dir = Path.Combine(Path.GetTempPath(), "gpltests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "oval.trk"), trk);
            xml = Path.Combine(dir, "oval.xml");
            // The setting is restored even if the conversion throws.
            int saved = Module.ReadRegistrySetting(TrkMakerOptions.GplTrkSetting, 0);
            Module.WriteRegistrySetting(TrkMakerOptions.GplTrkSetting, gplTrk ? 1 : 0);
            try { return Module.GplTrkToXml(Path.Combine(dir, "oval.trk"), xml); }
            finally { Module.WriteRegistrySetting(TrkMakerOptions.GplTrkSetting, saved); }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TrkBecomesXmlWithItsSectionsStripsAndTextures(bool gplTrk)
        {
            string message = Run(MakeTrk(gplTrk), gplTrk, out string xml);
            Assert.Equal("Read 2 sections, 6 strips and 4 walls from oval.trk into oval.xml.", message);
            var doc = new TrkDsc();
            doc.ReadXml(xml);
            Assert.Equal(2, doc.Section.Count);
            Assert.Equal(100.0, D(doc.Section[0], "Length"), 6);
            Assert.Equal(0.0, D(doc.Section[0], "Radius"));
            Assert.Equal(90.0, D(doc.Section[1], "Angle_Change"), 3);
            Assert.Equal(100.0, D(doc.Section[1], "Radius"), 2);
            var strips = doc.Section[1].GetTractionRows();
            Assert.Equal(new object[] { (ushort)1, (ushort)10, (ushort)2001 }, strips.Select(t => t["Grip"]));
            Assert.Equal(-6.0, D(strips[1], "Lat_Start"), 6);
            var contour = doc.Section[0].GetContourRows().Single(); // the right edge, over Z_Origin 1 m, to the bank at the curve's start
            // Z_End works out to 2.0 − 0.35 = 1.65.
            Assert.Equal(new[] { -7.0, 0.0, 0.0, -7.0, 2.0 - 0.05 * 7, 0.05 },
                new[] { "Latitude", "Z", "Grad", "Latitude_End", "Z_End", "Grad_End" }.Select(c => Math.Round(D(contour, c), 6)));
            Assert.Equal(new object[] { (ushort)10, "road.mip", 1.5f }, new[] { "Grip", "TexName", "LongRes" }.Select(c => doc.TractionTex.Rows[0][c]));
            Assert.Equal("wall.mip", doc.WallTex.Rows[0]["TexName"]);
        }

        static double D(System.Data.DataRow row, string column) => Convert.ToDouble(row[column]);

        [Fact]
        public void EklAndEloAgreeOnAPointOfTheCurve()
        {
            // GetTempFileName creates an empty file, which is then overwritten with the image.
            string trk = Path.GetTempFileName();
            File.WriteAllBytes(trk, MakeTrk(false));
            int saved = Module.ReadRegistrySetting(TrkMakerOptions.GplTrkSetting, 0);
            Module.WriteRegistrySetting(TrkMakerOptions.GplTrkSetting, 0);
            // Loaded with the setting at 0 to match MakeTrk(false).
            CNTrk* a;
            try { a = Module.LoadTrk(trk); }
            finally { Module.WriteRegistrySetting(TrkMakerOptions.GplTrkSetting, saved); }
            double x, y, z, along, lat, height;
            // Halfway along the curve, 45° in, at 3 m lateral: x = 100 m + 97 m · sin 45° ≈ 168.59
            // m, in U units, allowed 5 units of error.
            Module.TrackPointAt(a, 100 * U + CurveLength / 2, 3 * U, &x, &y, &z, 1);
            Assert.Equal(100 * U + (100 - 3) * U * Math.Sin(Math.PI / 4), x, 5.0);
            // The coordinates are rounded because LocateOnTrack takes ints; it must give back the
            // same distance in metres, lateral 3 and height 0.
            Module.LocateOnTrack(a, (int)Math.Round(x), (int)Math.Round(y), (int)Math.Round(z), &along, &lat, &height);
            Assert.Equal((100 * U + CurveLength / 2) / (double)U, along, 4);
            Assert.Equal(3.0, lat, 4);
            Assert.Equal(0.0, height, 4);
        }

        [Fact]
        public void TextureRowsGoThroughTheRecordsAndBack()
        {
            var doc = new TrkDsc();
            doc.TractionTex.AddTractionTexRow(10, 2, 3, 1.5f, 0.5f, "road.mip");
            doc.WallTex.AddWallTexRow(1, 0, 1, 2f, 0f, "armco.mip");
            doc.WallTex.AddWallTexRow(1, 0, 4, 0f, 0f, "fence.mip");
            // Raw 20-byte blocks are handed in as the array objects that ReadTextureTables fills.
            TractionTexArray* tractionTexs = (TractionTexArray*)Module.@new(20);
            WallTexArray* wallTexs = (WallTexArray*)Module.@new(20);
            Module.ReadTextureTables(doc, tractionTexs, wallTexs);
            // The two WallTex rows give a single wall record, yet two rows come back in the check
            // below.
            Assert.Equal(1, wallTexs->m_n_size);
            var back = new TrkDsc();
            Module.FillTextureTables(back, tractionTexs, wallTexs);
            Assert.Equal(new object[] { (ushort)10, 2, 3, 1.5f, 0.5f, "road.mip" }, back.TractionTex.Rows[0].ItemArray);
            Assert.Equal(new[] { "1 2 armco.mip", "4 0 fence.mip" }, back.WallTex.Rows.Cast<System.Data.DataRow>().Select(r => $"{r["Flags"]} {r["LongRes"]} {r["TexName"]}"));
        }

        [Fact]
        public void FilesCutShortOrWithoutSectionsWriteNoXml()
        {
            byte[] trk = MakeTrk(false);
            // 12 header + 2 count + 2 × 52 sections + 18 bank block + 2 strip count, then 100 of
            // the 192 strip bytes: the file stops partway through the fourth strip.
            Assert.Equal("oval.trk is cut short: no XML written.", Run(trk.Take(12 + 2 + 104 + 18 + 2 + 100).ToArray(), false, out string xml));
            Assert.False(File.Exists(xml));
            // Dropping the last three bytes cuts off the end of the final texture name.
            Assert.Equal("oval.trk is cut short: no XML written.", Run(trk.Take(trk.Length - 3).ToArray(), false, out xml));
            Assert.False(File.Exists(xml));
            // Twelve zero bytes then a section count of 0; that case must give its own message,
            // not the truncation one.
            Assert.Equal("oval.trk holds no track sections: no XML written.", Run(new byte[12 + 2 * 5], false, out xml));
            Assert.False(File.Exists(xml));
        }
    }
}

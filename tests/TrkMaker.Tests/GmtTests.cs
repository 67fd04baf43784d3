using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace TrkMaker.Tests
{
    /// <summary>XML to GTR / rFactor / GTL / GTR2: one GMT file per object, read back by the README's layout.</summary>
    public class GmtTests
    {
        static DataRow AddRow(DataTable table, DataRow parent, params object[] namesAndValues)
        {
            DataRow row = table.NewRow();
            for (int i = 0; i < namesAndValues.Length; i += 2)
                row[(string)namesAndValues[i]] = namesAndValues[i + 1];
            if (parent != null)
                row.SetParentRow(parent);
            table.Rows.Add(row);
            return row;
        }

        /// <summary>A 100 m straight textured "Asphalt" and a 90 degree curve textured "Grass", one 10 m strip each.</summary>
        static TrkDsc TwoSections()
        {
            TrkDsc doc = new TrkDsc();
            AddRow(doc.TrackSummary, null, "Name", "Test", "LongitudinalResolution", 50f, "LateralResolution", 10f, "ArcResolution", 45f);
            AddRow(doc.TractionTex, null, "Grip", (ushort)0, "TexName", "Asphalt");
            AddRow(doc.TractionTex, null, "Grip", (ushort)1, "TexName", "Grass");
            DataRow straight = AddRow(doc.Section, null, "Index", (ushort)0, "Length", 100.0, "Angle_Start", 0.0, "Angle_Change", 0.0, "Radius", 0.0);
            DataRow curve = AddRow(doc.Section, null, "Index", (ushort)1, "Length", 50 * Math.PI / 2, "Angle_Start", 0.0, "Angle_Change", 90.0, "Radius", 50.0);
            AddRow(doc.Traction, straight, "Lat_Start", -5.0, "Lat_End", -5.0, "Width", 10f, "WidthEnd", 10f, "TextureIndex", (ushort)0);
            AddRow(doc.Traction, curve, "Lat_Start", -5.0, "Lat_End", -5.0, "Width", 10f, "WidthEnd", 10f, "TextureIndex", (ushort)1);
            return doc;
        }

        class GmtFile
        {
            public List<byte[]> Points = new List<byte[]>(), Faces = new List<byte[]>(), Lighting = new List<byte[]>();
            public List<string> MaterialNames = new List<string>();
            public List<byte[]> Materials = new List<byte[]>();
        }

        static int Count(BinaryReader r)
        {
            ushort word = r.ReadUInt16();
            return word != 0xFFFF ? word : (int)r.ReadUInt32();
        }

        static List<byte[]> Records(BinaryReader r, int size) => Enumerable.Range(0, Count(r)).Select(_ => r.ReadBytes(size)).ToList();

        /// <summary>Points (112 B), faces (172 B), lighting vectors (24 B), materials (1372 B, the name slot +16 as a counted string).</summary>
        static GmtFile Read(string path)
        {
            using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
            {
                GmtFile gmt = new GmtFile { Points = Records(r, 112), Faces = Records(r, 172), Lighting = Records(r, 24) };
                int materials = Count(r);
                for (int i = 0; i < materials; i++)
                {
                    byte[] head = r.ReadBytes(16);
                    gmt.MaterialNames.Add(Encoding.ASCII.GetString(r.ReadBytes(Count(r))));
                    gmt.Materials.Add(head.Concat(new byte[4]).Concat(r.ReadBytes(1352)).ToArray());
                }
                Assert.Equal(r.BaseStream.Length, r.BaseStream.Position);
                return gmt;
            }
        }

        static float F(byte[] record, int offset) => BitConverter.ToSingle(record, offset);

        [Fact]
        public void WritesEachObjectWithItsOwnMaterialsAndRfactorLowersTheirNames()
        {
            string dir = Path.Combine(Path.GetTempPath(), "GmtTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string message = Module.WriteGmt(TwoSections(), Path.Combine(dir, "gtr.gmt"), false);
                Assert.Contains("gtr_SEC0.gmt", message);
                Module.WriteGmt(TwoSections(), Path.Combine(dir, "rf.gmt"), true);

                GmtFile straight = Read(Path.Combine(dir, "gtr_SEC0.gmt"));
                Assert.Equal(6, straight.Points.Count);
                Assert.Equal(new[] { 0f, 0f, 50f, 50f, 100f, 100f }, straight.Points.Select(p => (float)Math.Round(F(p, 12), 3)));
                Assert.Equal(new[] { -5f, 5f, -5f, 5f, -5f, 5f }, straight.Points.Select(p => (float)Math.Round(F(p, 16), 3)));
                Assert.Equal(2, straight.Faces.Count);
                Assert.All(straight.Faces, f => Assert.Equal(4, BitConverter.ToInt32(f, 80)));
                Assert.Equal(new[] { 0, 2, 3, 1 }, Enumerable.Range(0, 4).Select(k => BitConverter.ToInt32(straight.Faces[0], 84 + 4 * k)));
                Assert.Equal(straight.Points.Select(p => p.Skip(24).Take(12).Concat(p.Skip(56).Take(12))), straight.Lighting);
                Assert.Equal(new[] { "Asphalt" }, straight.MaterialNames);
                Assert.Equal(1f, F(straight.Materials[0], 376 + 68));

                // The curve's file holds only its own material, and its faces index it from 0.
                GmtFile curve = Read(Path.Combine(dir, "gtr_SEC1.gmt"));
                Assert.Equal(new[] { "Grass" }, curve.MaterialNames);
                Assert.All(curve.Faces, f => Assert.Equal(0, BitConverter.ToInt32(f, 4)));

                // rFactor: the same bytes but for the lower-cased names.
                GmtFile rfactor = Read(Path.Combine(dir, "rf_SEC0.gmt"));
                Assert.Equal(new[] { "asphalt" }, rfactor.MaterialNames);
                byte[] gtrBytes = File.ReadAllBytes(Path.Combine(dir, "gtr_SEC0.gmt")), rfBytes = File.ReadAllBytes(Path.Combine(dir, "rf_SEC0.gmt"));
                Encoding latin1 = Encoding.GetEncoding(28591);
                Assert.Equal(latin1.GetString(gtrBytes).Replace("Asphalt", "asphalt"), latin1.GetString(rfBytes));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void NoSectionsGivesAMessageAndNoFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "GmtTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string message = Module.WriteGmt(new TrkDsc(), Path.Combine(dir, "empty.gmt"), false);
                Assert.Contains("no sections", message);
                Assert.Empty(Directory.GetFiles(dir));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}

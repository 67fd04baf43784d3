using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using static TrkMaker.Tests.TestDocuments;

namespace TrkMaker.Tests
{
    /// <summary>XML to GTR / rFactor / GTL / GTR2: one GMT file per object, read back by the README's layout.</summary>
    public class GmtTests
    {
        /// <summary>
        /// The shared two sections with "Asphalt" capitalised (so rFactor's lower-casing shows) and the curve's
        /// asphalt strip turned to grass (so the curve uses only a material that is not the model's first).
        /// </summary>
        static TrkDsc TwoSectionsForGmt()
        {
            TrkDsc doc = TwoSections();
            doc.TractionTex.Rows[0]["TexName"] = "Asphalt";
            doc.Section.Rows[1].GetChildRows("Section_Traction")[0]["TextureIndex"] = (ushort)1;
            return doc;
        }

        class GmtFile
        {
            public List<byte[]> Points = new List<byte[]>(), Faces = new List<byte[]>(), Lighting = new List<byte[]>();
            public List<string> MaterialNames = new List<string>();
            public List<byte[]> Materials = new List<byte[]>();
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
                string message = Module.WriteGmt(TwoSectionsForGmt(), Path.Combine(dir, "gtr.gmt"), false);
                Assert.Contains("gtr_SEC0.gmt", message);
                Module.WriteGmt(TwoSectionsForGmt(), Path.Combine(dir, "rf.gmt"), true);

                // The straight: two strips (lateral 0..5, then 5..10), each 20 steps of 5 m along and one across,
                // so 21 rows of 2 points per strip, row by row, and 20 quads per strip.
                GmtFile straight = Read(Path.Combine(dir, "gtr_SEC0.gmt"));
                Assert.Equal(2 * 21 * 2, straight.Points.Count);
                Assert.Equal(Enumerable.Range(0, 2).SelectMany(s => Enumerable.Range(0, 21).SelectMany(i => new[] { 5f * i, 5f * i })),
                    straight.Points.Select(p => (float)Math.Round(F(p, 12), 3)));
                Assert.Equal(Enumerable.Range(0, 2).SelectMany(s => Enumerable.Range(0, 21).SelectMany(i => new[] { 5f * s, 5f * s + 5 })),
                    straight.Points.Select(p => (float)Math.Round(F(p, 16), 3)));
                Assert.Equal(2 * 20, straight.Faces.Count);
                Assert.All(straight.Faces, f => Assert.Equal(4, BitConverter.ToInt32(f, 80)));
                Assert.Equal(new[] { 0, 2, 3, 1 }, Enumerable.Range(0, 4).Select(k => BitConverter.ToInt32(straight.Faces[0], 84 + 4 * k)));
                Assert.Equal(straight.Points.Select(p => p.Skip(24).Take(12).Concat(p.Skip(56).Take(12))), straight.Lighting);
                Assert.Equal(new[] { "Asphalt", "grass" }, straight.MaterialNames);
                Assert.Equal(1f, F(straight.Materials[0], 376 + 68));

                // The curve's file holds only its own material (the model's second), and its faces index it from 0.
                GmtFile curve = Read(Path.Combine(dir, "gtr_SEC1.gmt"));
                Assert.Equal(new[] { "grass" }, curve.MaterialNames);
                Assert.All(curve.Faces, f => Assert.Equal(0, BitConverter.ToInt32(f, 4)));

                // rFactor: the same bytes but for the lower-cased names.
                GmtFile rfactor = Read(Path.Combine(dir, "rf_SEC0.gmt"));
                Assert.Equal(new[] { "asphalt", "grass" }, rfactor.MaterialNames);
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

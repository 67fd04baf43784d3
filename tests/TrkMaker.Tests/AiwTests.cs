/*
 * Builds small tracks in memory or as binary files, runs Module's AIW writer and camera converter
 * on them, and reads the output back field by field with BinaryReader. MakeTrack feeds the AIW
 * tests, while MakeTrk and MakeCameras write the input files that ConvertCameras reads. Every file
 * gets its own temp path, so tests share nothing.
 */
using System;
using System.IO;
using Xunit;

namespace TrkMaker.Tests
{
    /// <summary>The editor's AIW and camera converter jobs, their files read back as the README lays them out.</summary>
    public unsafe class AiwTests
    {
        /// <summary>
        /// Scale for the section length written into the .TRK, so the 50π m quarter turn of radius
        /// 100 is stored as 50π·U.
        /// </summary>
        const int U = 19685;

        /// <summary>
        /// The GUID keeps each path distinct, so tests running in parallel don't share a file.
        /// </summary>
        static string TempFile(string name) => Path.Combine(Path.GetTempPath(), "aiwtests-" + Guid.NewGuid().ToString("N") + "-" + name);

        /// <summary>Origin (5, -3, 2), a 100 m straight east, then a 50 m radius left quarter turn; AIW every 10 m.</summary>
        static TrkDsc MakeTrack()
        {
            var doc = new TrkDsc();
            doc.TrackSummary.AddTrackSummaryRow("t", "", 0, 0, 5, -3, 2, 0, 0, false, 0, 10f, 5f, 5f);
            doc.Section.AddSectionRow(0, 0, 0, 100, 0, 0, 0, 0);
            // A quarter turn of radius 50 is 2π·50/4 = 25π ≈ 78.54 m, starting at 100 m, so the
            // track ends near 178.54 m.
            doc.Section.AddSectionRow(1, 1, 100, 25 * Math.PI, 0, 90, 50, 0);
            doc.AIInfo.AddAIInfoRow(120f, 30f, 40f, -8f, 90f, -9f, 3.5f, true);
            return doc;
        }

        [Fact]
        public void AiwWaypointsRunAlongTheCentreLineEveryResolutionWithTheAIInfo()
        {
            string file = TempFile("t.aiw");
            // Waypoints at 0, 10, …, 170 m fit within 178.54 m, giving 18.
            Assert.Equal("Wrote 18 waypoints to " + file, Module.WriteAiw(MakeTrack(), file));
            using (var r = new BinaryReader(File.OpenRead(file)))
            {
                Assert.Equal(18, r.ReadUInt16());
                double lastX = 0, lastY = 0;
                for (int i = 0; i < 18; i++)
                {
                    // Each record holds the index, the section (the first ten lie on the straight,
                    // 0–90 m), the distance, x, y, z, the heading, the seven AIInfo floats, an int
                    // 1 and 112 zero bytes.
                    Assert.Equal(i, r.ReadInt32());
                    Assert.Equal(i < 10 ? 0 : 1, r.ReadInt32());
                    Assert.Equal(10.0 * i, r.ReadDouble(), 9);
                    // On the arc the heading is the angle turned, (s − 100)/50, e.g. i = 12 gives
                    // 0.4 rad; the centre lies 50 m north of the straight's end (105, −3), at
                    // (105, 47).
                    double phi = i < 10 ? 0 : (10.0 * i - 100) / 50;
                    double x = r.ReadDouble(), y = r.ReadDouble();
                    Assert.Equal(i < 10 ? 5 + 10.0 * i : 105 + 50 * Math.Sin(phi), x, 1e-6);
                    Assert.Equal(i < 10 ? -3 : 47 - 50 * Math.Cos(phi), y, 1e-6);
                    Assert.Equal(2.0, r.ReadDouble(), 9);
                    Assert.Equal(phi, r.ReadDouble(), 1e-6);
                    if (i > 0)
                        Assert.InRange(Math.Sqrt((x - lastX) * (x - lastX) + (y - lastY) * (y - lastY)), 9.98, 10.0 + 1e-9);
                    lastX = x;
                    lastY = y;
                    foreach (float value in new[] { 120f, 30f, 40f, -8f, 90f, -9f, 3.5f })
                        Assert.Equal(value, r.ReadSingle());
                    Assert.Equal(1, r.ReadInt32());
                    Assert.Equal(new byte[112], r.ReadBytes(112));
                }
                // No bytes may follow the 18th record.
                Assert.Equal(r.BaseStream.Length, r.BaseStream.Position);
            }
        }

        [Fact]
        public void ADocumentWithoutSectionsWritesNoAiw()
        {
            string file = TempFile("none.aiw");
            Assert.Equal("The document has no sections: no AIW written.", Module.WriteAiw(new TrkDsc(), file));
            Assert.False(File.Exists(file));
        }

        /// <summary>
        /// A .TRK of one 100 m radius left quarter turn from (0, 0) heading east, no banks or tractions.
        /// The six empty counts at the end read as the texture tables with or without the GPLTRK block,
        /// so the file loads whatever that option holds.
        /// </summary>
        static string MakeTrk()
        {
            string file = TempFile("arc.trk");
            using (var w = new BinaryWriter(File.Create(file)))
            {
                w.Write(new byte[12]);
                w.Write((ushort)1);
                foreach (int v in new[] { 0, (int)(50 * Math.PI * U), 0, 1 << 29, 0, 0, 0, 0, 0, 0, 0, 0, 0 })
                    w.Write(v);
                w.Write((ushort)0);
                w.Write((ushort)0);
                w.Write(new byte[12]);
            }
            return file;
        }

        static string MakeCameras(int count, params double[] camera)
        {
            string file = TempFile("gpl.cam");
            using (var w = new BinaryWriter(File.Create(file)))
            {
                w.Write((ushort)count);
                foreach (double v in camera)
                    w.Write(v);
            }
            return file;
        }

        [Fact]
        public void ACameraIsPlacedOnTheTrackAndItsHeadingConverted()
        {
            string trk = MakeTrk(), output = TempFile("out.cam");
            string cams = MakeCameras(1, 40, -10, 5, 0.3, 0, 0, 0);
            Assert.Equal("Converted 1 cameras to " + output, Module.ConvertCameras(trk, cams, output));
            double[] c = new double[7];
            using (var r = new BinaryReader(File.OpenRead(output)))
            {
                Assert.Equal(1, r.ReadUInt16());
                for (int i = 0; i < 7; i++)
                    c[i] = r.ReadDouble();
                Assert.Equal(r.BaseStream.Length, r.BaseStream.Position);
            }
            Assert.Equal(new[] { 40.0, -10.0, 5.0 }, new[] { c[0], c[1], c[2] });
            // The heading is offset by π/2 and negated: 0.3 becomes −1.8708.
            Assert.Equal(-(0.3 + Math.PI / 2), c[3], 6);
            // 40 m along the radius-100 arc is 0.4 rad, and lateral −10 puts the camera at radius
            // 110 about the centre (0, 100).
            Assert.Equal(110 * Math.Sin(0.4), c[4], 3);
            Assert.Equal(100 - 110 * Math.Cos(0.4), c[5], 3);
            Assert.Equal(5.0, c[6], 3);

            // Locating the written position on the same track must give back the input's along,
            // lateral and height.
            CNTrk* a = Module.LoadTrk(trk);
            double along, lat, height;
            Module.LocateOnTrack(a, c[4], c[5], c[6], &along, &lat, &height);
            Assert.Equal(40.0, along, 3);
            Assert.Equal(-10.0, lat, 3);
            Assert.Equal(5.0, height, 3);
        }

        [Fact]
        public void CameraFilesCutShortOrEmptyWriteNothing()
        {
            string trk = MakeTrk(), output = TempFile("out.cam");
            // The count says 2 but only one camera's seven doubles follow, so reading runs out and
            // no output file may remain.
            Assert.Throws<EndOfStreamException>(() => Module.ConvertCameras(trk, MakeCameras(2, 40, -10, 5, 0.3, 0, 0, 0), output));
            Assert.False(File.Exists(output));
            string empty = MakeCameras(0);
            Assert.Equal(Path.GetFileName(empty) + " holds no cameras: nothing written.", Module.ConvertCameras(trk, empty, output));
            Assert.False(File.Exists(output));
        }
    }
}

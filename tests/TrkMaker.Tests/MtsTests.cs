/*
 * Checks Module.WriteMts by reading the .mts file back field by field and comparing it with a
 * second track model built from the same document through BuildTrackModel, whose native blocks are
 * read at fixed pointer offsets and freed at the end. Another test checks that a document without
 * sections gives a message and writes no file, and the last that SetMtsTransform stores a
 * position, its angles and a rotation matrix into a transform block.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using Xunit;
using static TrkMaker.Tests.TestDocuments;

namespace TrkMaker.Tests
{
    /// <summary>The XML to F1 MTS job, read back by the layout of the README's MTS section.</summary>
    public unsafe class MtsTests
    {
        /// <summary>
        /// A counted ASCII string: the length comes first, read by Count, then that many bytes.
        /// </summary>
        static string Text(BinaryReader r) => Encoding.ASCII.GetString(r.ReadBytes(Count(r)));

        /// <summary>
        /// The element buffer's address is read from offset 4 of the array object as a 32-bit int,
        /// and element k lies stride bytes per step from it; this holds only in a 32-bit process.
        /// </summary>
        static byte* Data(void* array, int k, int stride) => (byte*)*(int*)((byte*)array + 4) + k * stride;

        [Fact]
        public void MtsJob_WritesEveryBlockWithItsTexturesPointsYZSwappedFacesAndTransform()
        {
            string dir = Path.Combine(Path.GetTempPath(), "MtsTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The XML round trip gives the document the column types read from file, as the job
            // sees them.
            TwoSections().WriteXml(Path.Combine(dir, "track.xml"));
            TrkDsc doc = new TrkDsc();
            doc.ReadXml(Path.Combine(dir, "track.xml"));

            string message = Module.WriteMts(doc, Path.Combine(dir, "track.mts"));

            Assert.Contains("2 objects", message);
            ModelBlockPtrArray* blocks = (ModelBlockPtrArray*)Module.@new(20);
            CGlMaterialArray* materials = (CGlMaterialArray*)Module.@new(20);
            // A second, independent build of the same model to compare the file against; it is
            // freed at the end.
            Module.BuildTrackModel(doc, blocks, materials);
            using (BinaryReader r = new BinaryReader(File.OpenRead(Path.Combine(dir, "track.mts"))))
            {
                Assert.Equal(2, Count(r));
                Assert.Equal(new[] { "asphalt", "grass" }, new[] { Text(r), Text(r) });
                Assert.Equal(2, Count(r));
                for (int k = 0; k < 2; k++)
                {
                    // The block array holds pointers, 4 bytes apiece, which are dereferenced to
                    // reach each block.
                    byte* block = (byte*)*(int*)Data(blocks, k, 4);
                    Assert.Equal(k, r.ReadInt32());
                    Assert.Equal(0, r.ReadInt32());
                    Assert.Equal("SEC" + k, Text(r));
                    Assert.Equal("asphalt", Text(r));
                    r.ReadBytes(16 + 16);
                    Assert.Equal("asphalt", Text(r));
                    r.ReadBytes(376 - 20);

                    int faceCount = *(int*)(block + 344 + 8);
                    Assert.Equal(2, Count(r));
                    int[] list = new int[6];
                    for (int i = 0; i < 6; i++)
                        list[i] = r.ReadInt32();
                    // Read as two triples, {0, 0, half} and {1, half, half}: the faces split
                    // evenly between material 0, listed first, and material 1.
                    Assert.Equal(new[] { 0, 0, faceCount / 2, 1, faceCount / 2, faceCount / 2 }, list);

                    int pointCount = *(int*)(block + 296 + 8);
                    Assert.Equal(pointCount, Count(r));
                    for (int p = 0; p < pointCount; p++)
                    {
                        float* model = (float*)(Data(block + 296, p, 112) + 12);
                        byte[] record = r.ReadBytes(112);
                        // The file holds each point's y and z swapped relative to the model.
                        Assert.Equal(new[] { model[0], model[2], model[1] },
                            new[] { BitConverter.ToSingle(record, 12), BitConverter.ToSingle(record, 16), BitConverter.ToSingle(record, 20) });
                    }
                    Assert.Equal(faceCount, Count(r));
                    for (int f = 0; f < faceCount; f++)
                    {
                        byte* model = Data(block + 344, f, 172);
                        byte[] record = r.ReadBytes(172);
                        Assert.Equal(*(int*)(model + 4), BitConverter.ToInt32(record, 4));
                        Assert.Equal(4, BitConverter.ToInt32(record, 80));
                        for (int i = 0; i < 4; i++)
                            Assert.Equal(*(int*)(model + 84 + i * 4), BitConverter.ToInt32(record, 84 + i * 4));
                    }
                }
                Assert.Equal(2, Count(r));
                for (int k = 0; k < 2; k++)
                {
                    float[] transform = new float[15];
                    for (int i = 0; i < 15; i++)
                        transform[i] = r.ReadSingle();
                    // Six zeros followed by a 3 × 3 identity matrix.
                    Assert.Equal(new float[] { 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0, 1 }, transform);
                    Assert.Equal(0, r.ReadInt32());
                }
                // The whole file must have been consumed, with nothing left over.
                Assert.Equal(r.BaseStream.Length, r.BaseStream.Position);
            }
            Module.FreeTrackModel(blocks, materials);
        }

        [Fact]
        public void MtsJob_WithoutSections_GivesAMessageAndNoFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "MtsTests" + Guid.NewGuid().ToString("N") + ".mts");

            string message = Module.WriteMts(new TrkDsc(), file);

            Assert.Contains("no sections", message);
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void Dgc_StoresXZYAndItsAngles_AndDgbTheirRotation()
        {
            // The transform pointer is stored at offset 804 of the 808-byte block, where
            // SetMtsTransform writes through it.
            CZMts* mts = (CZMts*)Module.@new(808);
            float* transform = (float*)Module.@new(64);
            *(int*)((byte*)mts + 804) = (int)transform;

            Module.SetMtsTransform(mts, 1, 2, 3, 0, 90, 0);

            // Position (1, 2, 3) is stored as (1, 3, 2) and angles (0, 90, 0) as (90, 0, 0).
            Assert.Equal(new float[] { 1, 3, 2, 90, 0, 0 }, new[] { transform[0], transform[1], transform[2], transform[3], transform[4], transform[5] });
            // A quarter turn about y: x goes to -z, z to x.
            float[] expected = { 0, 0, 1, 0, 1, 0, -1, 0, 0 };
            // Compared to 5 decimal places, since sin and cos of 90° are not exact in floats.
            for (int i = 0; i < 9; i++)
                Assert.Equal(expected[i], transform[6 + i], 5);
        }
    }
}

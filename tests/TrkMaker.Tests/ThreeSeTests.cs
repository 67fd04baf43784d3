/*
 * Writes a track as a .3se and compares the file with the same model built again in native memory.
 * Points and faces are read from that memory at fixed offsets. Face indices are shifted by the
 * point counts of earlier blocks so they all refer to one list. The file is read as a name
 * followed by texture, point and face lists, each preceded by an MFC archive count, and the .3sm
 * beside it must hold the same bytes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;
using static TrkMaker.Tests.TestDocuments;

namespace TrkMaker.Tests
{
    /// <summary>XML to 3SE: the model written as a .3se (and .3sm), read back by the README's layout.</summary>
    public class ThreeSeTests
    {
        /// <summary>
        /// The count gives the byte length, and ISO-8859-1 maps each byte to one character.
        /// </summary>
        static string Text(BinaryReader r) => Encoding.GetEncoding("iso-8859-1").GetString(r.ReadBytes(Count(r)));

        static byte[] Bytes(int address, int count)
        {
            byte[] bytes = new byte[count];
            Marshal.Copy(new IntPtr(address), bytes, 0, count);
            return bytes;
        }

        [Fact]
        public unsafe void WritesTheModelsPointsAndFacesUnderTheTracksName()
        {
            string file = Path.Combine(Path.GetTempPath(), "ThreeSeTests-" + Guid.NewGuid().ToString("N") + ".3se");
            try
            {
                TrkDsc doc = TwoSections();
                doc.TrackSummary.Rows[0]["Name"] = "Test Ring";
                string message = Module.WriteThreeSe(doc, file);

                // The model is built again into new arrays to give the values the file is checked
                // against.
                ModelBlockPtrArray* blocks = (ModelBlockPtrArray*)Module.@new(20);
                CGlMaterialArray* materials = (CGlMaterialArray*)Module.@new(20);
                Module.BuildTrackModel(doc, blocks, materials);
                var points = new List<byte[]>();
                var faces = new List<int[]>();
                for (int b = 0; b < Module.GetBlockCount(blocks); b++)
                {
                    // Each item is a pointer to a block whose point array sits at byte 296 and
                    // whose face array sits at byte 344.
                    byte* block = (byte*)*(int*)Module.GetBlockAt(blocks, b);
                    // first is the number of points in earlier blocks, so adding it to a face
                    // index points into the combined list.
                    int first = points.Count;
                    for (int i = 0; i < Module.GetPointCount((ModelPointArray*)(block + 296)); i++)
                        points.Add(Bytes((int)Module.GetPointAt((ModelPointArray*)(block + 296), i), 112));
                    for (int i = 0; i < Module.GetFaceCount((ModelFaceArray*)(block + 344)); i++)
                    {
                        byte* f = (byte*)Module.GetFaceItem((ModelFaceArray*)(block + 344), i);
                        // A face is compared by its int at offset 4, its index count at offset 80
                        // and that many indices from offset 84.
                        var face = new List<int> { *(int*)(f + 4), *(int*)(f + 80) };
                        for (int k = 0; k < *(int*)(f + 80); k++)
                            face.Add(((int*)(f + 84))[k] + first);
                        faces.Add(face.ToArray());
                    }
                }
                Assert.NotEmpty(faces);
                Assert.Contains(faces.Count + " faces", message);

                using (BinaryReader r = new BinaryReader(File.OpenRead(file)))
                {
                    Assert.Equal("Test Ring", Text(r));
                    int textures = Count(r);
                    Assert.Equal(materials->m_n_size, textures);
                    for (int i = 0; i < textures; i++)
                        Assert.Equal(Module.ToManaged((ATL.CStringT*)(*(int*)((byte*)materials + 4) + i * 376 + 16)), Text(r));
                    Assert.Equal(points.Count, Count(r));
                    foreach (byte[] point in points)
                        Assert.Equal(point, r.ReadBytes(112));
                    Assert.Equal(faces.Count, Count(r));
                    foreach (int[] face in faces)
                    {
                        // After offset 84, a 172-byte record leaves room for 22 indices; only the
                        // indices in use are compared.
                        byte[] record = r.ReadBytes(172);
                        var read = new List<int> { BitConverter.ToInt32(record, 4), BitConverter.ToInt32(record, 80) };
                        for (int k = 0; k < read[1]; k++)
                            read.Add(BitConverter.ToInt32(record, 84 + 4 * k));
                        Assert.Equal(face, read);
                    }
                    // Reaching the end exactly shows nothing follows the face list.
                    Assert.Equal(r.BaseStream.Length, r.BaseStream.Position);
                }
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.ChangeExtension(file, ".3sm")));
            }
            finally
            {
                File.Delete(file);
                File.Delete(Path.ChangeExtension(file, ".3sm"));
            }
        }

        [Fact]
        public void NoSectionsGivesAMessageAndNoFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "ThreeSeTests-" + Guid.NewGuid().ToString("N") + ".3se");
            TrkDsc doc = new TrkDsc();
            doc.TrackSummary.Rows.Add(doc.TrackSummary.NewRow());
            string message = Module.WriteThreeSe(doc, file);
            Assert.Contains("no sections", message);
            Assert.False(File.Exists(file));
            Assert.False(File.Exists(Path.ChangeExtension(file, ".3sm")));
        }
    }
}

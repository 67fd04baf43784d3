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
    /// <summary>The track model that the mesh writers share, and the 3DS job read back chunk by chunk.</summary>
    public unsafe class ModelTests
    {
        class Chunk
        {
            public ushort Id;
            public string Name;
            public byte[] Data;
            public List<Chunk> Children = new List<Chunk>();
            public IEnumerable<Chunk> All(ushort id) => Children.Where(c => c.Id == id);
            public Chunk One(ushort id) => Children.Single(c => c.Id == id);
        }

        /// <summary>Reads the chunks in bytes[start, end): each a u16 id and a u32 length that must fit its parent.</summary>
        static List<Chunk> ReadChunks(byte[] bytes, int start, int end)
        {
            var chunks = new List<Chunk>();
            while (start < end)
            {
                Chunk chunk = new Chunk { Id = BitConverter.ToUInt16(bytes, start) };
                int length = BitConverter.ToInt32(bytes, start + 2);
                Assert.InRange(length, 6, end - start);
                int content = start + 6;
                if (chunk.Id == 0x4000 || chunk.Id == 0x4130 || chunk.Id == 0xA000 || chunk.Id == 0xA300)
                {
                    int nul = Array.IndexOf(bytes, (byte)0, content);
                    chunk.Name = Encoding.ASCII.GetString(bytes, content, nul - content);
                    content = nul + 1;
                }
                int children = chunk.Id == 0x4120 ? content + 2 + 8 * BitConverter.ToUInt16(bytes, content) : content;
                chunk.Data = bytes.Skip(content).Take(children - content).ToArray();
                if (new ushort[] { 0x4D4D, 0x3D3D, 0xAFFF, 0xA200, 0x4000, 0x4100, 0x4120 }.Contains(chunk.Id))
                    chunk.Children = ReadChunks(bytes, children, start + length);
                else
                    chunk.Data = bytes.Skip(content).Take(start + length - content).ToArray();
                chunks.Add(chunk);
                start += length;
            }
            return chunks;
        }

        static float[] Floats(byte[] data, int stride) =>
            Enumerable.Range(0, BitConverter.ToUInt16(data, 0) * stride).Select(i => BitConverter.ToSingle(data, 2 + i * 4)).ToArray();

        [Fact]
        public void ThreeDsJob_WritesOneMeshPerSection_WithStripCornersFacesAndMaterials()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ModelTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            TwoSections().WriteXml(Path.Combine(dir, "track.xml"));
            TrkDsc doc = new TrkDsc();
            doc.ReadXml(Path.Combine(dir, "track.xml"));

            string message = Module.WriteThreeDs(doc, Path.Combine(dir, "track.3ds"));

            byte[] bytes = File.ReadAllBytes(Path.Combine(dir, "track.3ds"));
            Assert.Contains("2 objects", message);
            Chunk main = ReadChunks(bytes, 0, bytes.Length).Single();
            Assert.Equal(0x4D4D, main.Id);
            Chunk edit = main.One(0x3D3D);
            Assert.Equal(new[] { "asphalt", "grass" }, edit.All(0xAFFF).Select(m => m.One(0xA000).Name));
            Assert.Equal(new[] { "asphalt", "grass" }, edit.All(0xAFFF).Select(m => m.One(0xA200).One(0xA300).Name));
            Chunk[] objects = edit.All(0x4000).ToArray();
            Assert.Equal(new[] { "SEC0", "SEC1" }, objects.Select(o => o.Name));

            // The straight: 20 steps of 5 m, one 5 m step across, so 21 x 2 points and 20 quads per strip.
            Chunk mesh = objects[0].One(0x4100);
            float[] xyz = Floats(mesh.One(0x4110).Data, 3);
            Assert.Equal(2 * 21 * 2, xyz.Length / 3);
            Assert.Equal(2 * 21 * 2, BitConverter.ToUInt16(mesh.One(0x4140).Data, 0));
            Assert.Equal(100f, Enumerable.Range(0, xyz.Length / 3).Max(i => xyz[i * 3]), 3);
            Assert.Equal(10f, Enumerable.Range(0, xyz.Length / 3).Max(i => xyz[i * 3 + 1]), 3);
            Chunk faces = mesh.One(0x4120);
            Assert.Equal(2 * 20 * 2, BitConverter.ToUInt16(faces.Data, 0));
            Assert.Equal(new[] { "asphalt", "grass" }, faces.All(0x4130).Select(g => g.Name));
            Assert.All(faces.All(0x4130), g => Assert.Equal(40, BitConverter.ToUInt16(g.Data, 0)));

            // The curve ends a quarter turn on: its centre line at (150, 50), its outer edge 10 m further left.
            float[] curve = Floats(objects[1].One(0x4100).One(0x4110).Data, 3);
            var points = Enumerable.Range(0, curve.Length / 3).Select(i => (x: curve[i * 3], y: curve[i * 3 + 1])).ToArray();
            Assert.Contains(points, p => Math.Abs(p.x - 150) < 1e-3 && Math.Abs(p.y - 50) < 1e-3);
            Assert.Contains(points, p => Math.Abs(p.x - 140) < 1e-3 && Math.Abs(p.y - 50) < 1e-3);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ThreeDsJob_WithoutSections_WritesNothing()
        {
            string file = Path.Combine(Path.GetTempPath(), "ModelTests" + Guid.NewGuid().ToString("N") + ".3ds");
            string message = Module.WriteThreeDs(new TrkDsc(), file);
            Assert.Contains("no sections", message);
            Assert.False(File.Exists(file));
        }

        /// <summary>
        /// The model's rules that the writers rest on: 5 m resolutions where the summary is missing, a right
        /// turn by a negative radius and angle, a strip from the smaller of its edges to the larger (given here
        /// larger first), heights from the contours plus the traction's height,
        /// material indices from TextureIndex, names made up for unnamed
        /// materials under the option, degenerate faces dropped, objects as inserts on the track.
        /// </summary>
        [Fact]
        public void TrackModel_FollowsSectionsContoursAndTractions()
        {
            TrkDsc doc = new TrkDsc();
            AddRow(doc.TractionTex, null, "Grip", (ushort)1, "SubGrip", 0, "TexName", "road");
            AddRow(doc.TractionTex, null, "Grip", (ushort)2, "SubGrip", 0);
            DataRow curve = AddRow(doc.Section, null, "Length", 25 * Math.PI / 2, "Angle_Start", 90.0, "Angle_Change", -90.0, "Radius", -25.0);
            AddRow(doc.Contour, curve, "Latitude", 0.0, "Z", 2.0, "Grad", 0.1, "Latitude_End", 0.0, "Z_End", 4.0, "Grad_End", 0.1);
            AddRow(doc.Traction, curve, "Lat_Start", 10.0, "Lat_End", 0.0, "Height", 0.5f, "HeightEnd", 0.5f, "TextureIndex", (ushort)0);
            AddRow(doc.Traction, curve, "Lat_Start", -3.0, "Lat_End", -3.0, "TextureIndex", (ushort)0);
            AddRow(doc.VerticalObj, null, "Title", "pole", "LongSart", 0f, "LatStart", -2f, "Elevation", 1f);

            ModelBlockPtrArray* blocks = (ModelBlockPtrArray*)Module.@new(20);
            CGlMaterialArray* materials = (CGlMaterialArray*)Module.@new(20);
            int saved = Module.ReadRegistrySetting(TrkMakerOptions.AutoMaterialNamesSetting, 0);
            Module.WriteRegistrySetting(TrkMakerOptions.AutoMaterialNamesSetting, 1);
            try
            {
                Module.BuildTrackModel(doc, blocks, materials);
                Assert.Equal(new[] { "road", "Material1" }, Enumerable.Range(0, 2).Select(m => Module.ToManaged((ATL.CStringT*)(*(int*)((byte*)materials + 4) + m * 376 + 16))));
                byte* block = (byte*)*(int*)*(int*)((byte*)blocks + 4);
                byte* points = (byte*)*(int*)(block + 296 + 4);
                int pointCount = *(int*)(block + 296 + 8);
                // 90 degrees at 5 degrees a step, 10 m at 5 m across: 19 x 3 points; the flat strip's 19 x 2 points stay, its 18 faces go.
                Assert.Equal(19 * 3 + 19 * 2, pointCount);
                Assert.Equal(18 * 2, *(int*)(block + 344 + 8));
                byte* face = (byte*)*(int*)(block + 344 + 4);
                Assert.Equal(4, *(int*)(face + 80));
                Assert.Equal(0, *(int*)(face + 4));
                Assert.InRange(*(float*)(face + 132), 0.9f, 1f);
                Func<int, (float x, float y, float z)> at = i => (*(float*)(points + i * 112 + 12), *(float*)(points + i * 112 + 16), *(float*)(points + i * 112 + 20));
                // Start heading north at the origin, turning right round (25, 0) to head east at (25, 25).
                Assert.Equal((0f, 0f, 2.5f), at(0));
                Assert.Equal(-5f, at(1).x, 3);
                Assert.Equal(3f, at(1).z, 3);
                Assert.Equal(25f, at(18 * 3).x, 3);
                Assert.Equal(25f, at(18 * 3).y, 3);
                Assert.Equal(4.5f, at(18 * 3).z, 3);
                byte* insert = (byte*)*(int*)(block + 724 + 4);
                Assert.Equal(1, *(int*)(block + 724 + 8));
                Assert.Equal(2f, *(float*)(insert + 32), 3);
                Assert.Equal(2.8f, *(float*)(insert + 40), 3);
                Assert.Equal(90f, *(float*)(insert + 44), 3);
            }
            finally
            {
                Module.WriteRegistrySetting(TrkMakerOptions.AutoMaterialNamesSetting, saved);
                Module.FreeTrackModel(blocks, materials);
            }
        }
    }
}

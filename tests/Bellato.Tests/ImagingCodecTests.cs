/*
 * Round-trips images through the Targa, HsiRaw and Q0 codecs and the resize helper, using a
 * temporary directory unique to each test. It checks colour and alpha fidelity and palette and
 * index preservation. It also checks a hand-built run-length TGA in both row orders. Damaged or
 * foreign files must return null with a message instead of throwing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;
using Zalmevio.Imaging;

namespace Bellato.Tests
{
    public class ImagingCodecTests : IDisposable
    {
        /// <summary>
        /// A new GUID per test instance keeps parallel or repeated runs from sharing files. Dispose
        /// deletes the directory recursively.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "bellato-codec-" + Guid.NewGuid().ToString("N"));
        private string F(string name) => Path.Combine(m_dir, name);

        public ImagingCodecTests() { Directory.CreateDirectory(m_dir); }
        public void Dispose() { Directory.Delete(m_dir, true); }

        /// <summary>
        /// Every pixel of the 5x3 test image gets its own colour, with alpha between 200 and 18.
        /// For example, (4,2) gives A=200-13*14=18, R=95, G=220, B=170.
        /// </summary>
        private static Color Argb(int x, int y) => Color.FromArgb(255 - 40 * x, 20 + 50 * x, 10 + 80 * y, 200 - 13 * (x + 5 * y));

        private static byte[] Indices(Bitmap bmp)
        {
            Assert.Equal(PixelFormat.Format8bppIndexed, bmp.PixelFormat);
            var bd = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, bmp.PixelFormat);
            // Only Width bytes are copied from each row, so stride padding is skipped. This is
            // valid only for 8bpp, which the assert above enforces.
            var idx = new byte[bmp.Width * bmp.Height];
            for (int y = 0; y < bmp.Height; y++) Marshal.Copy(bd.Scan0 + y * bd.Stride, idx, y * bmp.Width, bmp.Width);
            bmp.UnlockBits(bd);
            return idx;
        }

        [Fact]
        public void ColourImageRoundTripsPixelForPixel()
        {
            var src = new Bitmap(5, 3, PixelFormat.Format32bppArgb);
            for (int y = 0; y < 3; y++) for (int x = 0; x < 5; x++) src.SetPixel(x, y, Argb(x, y));
            string msg;
            Assert.Equal(0, Im7Targa.Save(src, F("a.tga"), false, out msg));
            Assert.Equal(0, Im7Targa.Save(src, F("b.tga"), true, out msg));
            Assert.Equal(0, Im7HsiRaw.Save(src, F("c.raw"), out msg));
            Assert.Equal(0, Im7Q0.Save(src, F("d.q0"), out msg));
            var loaded = new[] { Im7Targa.Load(F("a.tga"), out msg), Im7Targa.Load(F("b.tga"), out msg),
                                 Im7HsiRaw.Load(F("c.raw"), out msg), Im7Q0.Load(F("d.q0"), out msg) };
            // msg is overwritten by each load, so only the last load, the Q0 one, is checked for
            // an empty message.
            Assert.Equal("", msg);
            // Only the TGA saved with false keeps 32bpp and alpha. The others come back as 24bpp.
            Assert.Equal(PixelFormat.Format32bppArgb, loaded[0].PixelFormat);
            for (int i = 1; i < 4; i++) Assert.Equal(PixelFormat.Format24bppRgb, loaded[i].PixelFormat);
            foreach (var bmp in loaded)
            {
                Assert.Equal(new Size(5, 3), bmp.Size);
                bool alpha = bmp == loaded[0];
                for (int y = 0; y < 3; y++) for (int x = 0; x < 5; x++)
                    Assert.Equal(Argb(x, y).ToArgb() | (alpha ? 0 : unchecked((int)0xFF000000)), bmp.GetPixel(x, y).ToArgb());
            }
        }

        [Fact]
        public void IndexedImageKeepsIndicesAndPaletteThroughTgaAndRaw()
        {
            foreach (var pf in new[] { PixelFormat.Format8bppIndexed, PixelFormat.Format4bppIndexed })
            {
                var src = new Bitmap(5, 3, pf);
                var pal = src.Palette;
                // Only 16 entries are set, which covers every value the 4-bit pixels below can
                // hold.
                for (int i = 0; i < 16; i++) pal.Entries[i] = Color.FromArgb(i * 16, 255 - i * 16, i * 7);
                src.Palette = pal;
                var bd = src.LockBits(new Rectangle(0, 0, 5, 3), ImageLockMode.WriteOnly, pf);
                for (int y = 0; y < 3; y++)
                    for (int x = 0; x < 5; x++)
                    {
                        // Index v runs 1, 2, ... 15 across the 15 pixels. In 4bpp two pixels share
                        // a byte, so the byte offset is x/2.
                        int v = (y * 5 + x + 1) % 16, o = y * bd.Stride + (pf == PixelFormat.Format8bppIndexed ? x : x / 2);
                        byte b = Marshal.ReadByte(bd.Scan0, o);
                        // For 4bpp, an even x writes the high nibble and an odd x writes the low
                        // nibble. The other nibble is kept from the byte just read.
                        Marshal.WriteByte(bd.Scan0, o, (byte)(pf == PixelFormat.Format8bppIndexed ? v : x % 2 == 0 ? (b & 0x0F) | (v << 4) : (b & 0xF0) | v));
                    }
                src.UnlockBits(bd);
                string msg;
                Assert.Equal(0, Im7Targa.Save(src, F("i.tga"), true, out msg));
                Assert.Equal(0, Im7HsiRaw.Save(src, F("i.raw"), out msg));
                foreach (var bmp in new[] { Im7Targa.Load(F("i.tga"), out msg), Im7HsiRaw.Load(F("i.raw"), out msg) })
                {
                    // Indices asserts 8bpp, so a 4bpp source must load back as 8bpp indexed.
                    var idx = Indices(bmp);
                    for (int i = 0; i < 15; i++)
                    {
                        // Pixel i was written with index i+1, so this checks that the indices are
                        // kept in row-major order.
                        Assert.Equal((i + 1) % 16, idx[i]);
                        Assert.Equal(pal.Entries[idx[i]].ToArgb(), bmp.Palette.Entries[idx[i]].ToArgb());
                    }
                }
            }
        }

        // Graphics can't draw on an indexed bitmap, so an indexed image resizes into a 32bpp one
        [Fact]
        public void ResizeOfAnIndexedImageGivesA32bppImage()
        {
            var src = new Bitmap(4, 4, PixelFormat.Format8bppIndexed);
            var pal = src.Palette;
            pal.Entries[0] = Color.FromArgb(255, 10, 200, 30);
            src.Palette = pal;
            // Every pixel of a new indexed bitmap uses index 0, so the result should be palette
            // entry 0 throughout.
            var bmp = Imaging7.ResizeBitmap(src, 8, 6);
            Assert.Equal(PixelFormat.Format32bppArgb, bmp.PixelFormat);
            Assert.Equal(new Size(8, 6), bmp.Size);
            Assert.Equal(pal.Entries[0].ToArgb(), bmp.GetPixel(4, 3).ToArgb());
        }

        [Fact]
        public void HandMadeRleTgaLoads()
        {
            // type 10, 3x2, 24 bpp, top-left origin; a run packet of 4 pixels, then a raw packet of 2
            var tga = new byte[] { 0, 0, 10, 0, 0, 0, 0, 0, 0, 0, 0, 0, 3, 0, 2, 0, 24, 0x20,
                                   0x83, 0x10, 0x20, 0x30,
                                   0x01, 1, 2, 3, 4, 5, 6 };
            File.WriteAllBytes(F("rle.tga"), tga);
            var bmp = Im7Targa.Load(F("rle.tga"), out string msg);
            Assert.Equal("", msg);
            Assert.Equal(PixelFormat.Format24bppRgb, bmp.PixelFormat);
            Assert.Equal(new Size(3, 2), bmp.Size);
            // The run fills the first four pixels in row order: (0,0), (1,0), (2,0) and (0,1).
            for (int i = 0; i < 4; i++) Assert.Equal(Color.FromArgb(0x30, 0x20, 0x10).ToArgb(), bmp.GetPixel(i % 3, i / 3).ToArgb());
            Assert.Equal(Color.FromArgb(3, 2, 1).ToArgb(), bmp.GetPixel(1, 1).ToArgb());
            Assert.Equal(Color.FromArgb(6, 5, 4).ToArgb(), bmp.GetPixel(2, 1).ToArgb());
            tga[17] = 0; // the same data with bottom-left origin: the stored rows swap
            File.WriteAllBytes(F("rle.tga"), tga);
            bmp = Im7Targa.Load(F("rle.tga"), out msg);
            // After the origin change, the stored second row becomes row 0, so the raw-packet
            // colour moves up and the run colour moves down.
            Assert.Equal(Color.FromArgb(3, 2, 1).ToArgb(), bmp.GetPixel(1, 0).ToArgb());
            Assert.Equal(Color.FromArgb(0x30, 0x20, 0x10).ToArgb(), bmp.GetPixel(1, 1).ToArgb());
        }

        [Fact]
        public void BadFilesFailWithAMessageInsteadOfThrowing()
        {
            var src = new Bitmap(5, 3, PixelFormat.Format32bppArgb);
            string msg;
            Im7Targa.Save(src, F("t.tga"), false, out msg);
            Im7HsiRaw.Save(src, F("t.raw"), out msg);
            Im7Q0.Save(src, F("t.q0"), out msg);
            // A second Q0 file is written only so that its companion n.ipr can be deleted below.
            Im7Q0.Save(src, F("n.q0"), out msg);
            foreach (var f in new[] { "t.tga", "t.raw", "t.q0" })
            {
                var b = File.ReadAllBytes(F(f));
                // Each file is cut short by one byte, so its pixel data is incomplete.
                Array.Resize(ref b, b.Length - 1);
                File.WriteAllBytes(F(f), b);
            }
            File.Delete(F("n.ipr"));
            // Valid PNG bytes under .tga and .raw names must be rejected on content, not accepted
            // by extension.
            using (var ms = new MemoryStream()) { src.Save(ms, ImageFormat.Png); File.WriteAllBytes(F("p.tga"), ms.ToArray()); File.WriteAllBytes(F("p.raw"), ms.ToArray()); }
            Func<Bitmap>[] loads = {
                () => Im7Targa.Load(F("t.tga"), out msg), () => Im7HsiRaw.Load(F("t.raw"), out msg), () => Im7Q0.Load(F("t.q0"), out msg),
                () => Im7Targa.Load(F("p.tga"), out msg), () => Im7HsiRaw.Load(F("p.raw"), out msg), () => Im7Q0.Load(F("n.q0"), out msg) };
            foreach (var load in loads)
            {
                // msg is reset before each load so a message left from an earlier load cannot pass
                // the check.
                msg = null;
                Assert.Null(load());
                Assert.False(string.IsNullOrEmpty(msg));
            }
            // The last load is the Q0 file without its n.ipr companion, and its message must name
            // that missing file.
            Assert.Contains("n.ipr", msg);
        }
    }
}

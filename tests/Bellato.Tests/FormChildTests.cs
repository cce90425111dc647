using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Bellato.Tests.Ui;

namespace Bellato.Tests
{
    // FormChild as Form1 opens it: MDI child, handlers attached after the constructor, shown.
    public class FormChildTests : IDisposable
    {
        private readonly Form m_parent = new Form { IsMdiContainer = true, Size = new Size(640, 480) };
        private readonly List<string> m_notified = new List<string>();

        public FormChildTests() { m_parent.Show(); }
        public void Dispose() { m_parent.Dispose(); }

        private FormChild Open(Bitmap bmp)
        {
            var child = new FormChild(bmp, "");
            child.MdiParent = m_parent;
            child.ImageChangeNotify += (s, result, msg) => m_notified.Add(result ? "ok" : "fail:" + msg);
            child.Show();
            Application.DoEvents();
            return child;
        }

        // Every pixel a different colour, so a moved or untouched pixel is visible.
        private static Bitmap Pattern(int w, int h)
        {
            var bmp = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    bmp.SetPixel(x, y, Color.FromArgb(255, x * 20, y * 30, 100));
            return bmp;
        }

        private static int Argb(FormChild child, int x, int y) => child.ImageBitmap.GetPixel(x, y).ToArgb();

        [Fact]
        public void TrackerAreaOperationChangesOnlyThatAreaAndUndoRestoresTheWholeImage()
        {
            var child = Open(Pattern(8, 6));
            int[] before = Pixels(child.ImageBitmap);
            var area = new Rectangle(2, 1, 3, 4);
            Assert.True(child.SetTracker(area));

            child.NegaPosi(child.Tracker, true);

            for (int y = 0; y < 6; y++)
                for (int x = 0; x < 8; x++)
                {
                    int expected = area.Contains(x, y) ? before[y * 8 + x] ^ 0x00FFFFFF : before[y * 8 + x];
                    Assert.Equal(expected, Argb(child, x, y));
                }
            Assert.Equal(new[] { "ok" }, m_notified);
            Assert.True(child.Touched && child.Undoable);

            child.Undo();
            Assert.Equal(before, Pixels(child.ImageBitmap));
            Assert.False(child.Undoable);
        }

        [Fact]
        public void WholeImageRotationSwapsTheSizeAndUndoBringsItBack()
        {
            var child = Open(Pattern(8, 6));
            int topLeft = Argb(child, 0, 0);

            child.RotateRight(Rectangle.Empty, true);

            Assert.Equal(new Size(6, 8), child.BitmapSize);
            Assert.Equal(topLeft, Argb(child, 5, 0));
            Assert.True(child.SetTracker(new Rectangle(0, 0, 6, 8)));
            child.Undo();
            Assert.Equal(new Size(8, 6), child.BitmapSize);
            Assert.Equal(Rectangle.Empty, child.Tracker);
        }

        [Fact]
        public void RefusedOperationReportsFalseAndLeavesThePixels()
        {
            var indexed = new Bitmap(4, 4, PixelFormat.Format8bppIndexed);
            var child8 = Open(indexed);
            int[] before8 = Pixels(child8.ImageBitmap);
            child8.GrayScale(Rectangle.Empty, true);
            Assert.Equal(8, child8.BitPerPixel);
            Assert.Equal(before8, Pixels(child8.ImageBitmap));

            var child = Open(Pattern(5, 5));
            int[] before = Pixels(child.ImageBitmap);
            child.Gamma(new Rectangle(1, 1, 3, 3), true, 9.0);   // outside Imaging7's 0.2..5.0
            Assert.Equal(before, Pixels(child.ImageBitmap));
            Assert.False(child.Undoable || child.Touched);

            Assert.Equal(2, m_notified.Count);
            Assert.All(m_notified, n => Assert.StartsWith("fail:", n));
        }

        [Fact]
        public void FloodFillAndPenStrokeThroughTheBoxEventsChangeTheExpectedPixels()
        {
            var bmp = Solid(10, 10, Color.White);
            for (int y = 0; y < 10; y++) bmp.SetPixel(5, y, Color.Black);
            var child = Open(bmp);
            int red = Color.Red.ToArgb(), blue = Color.Blue.ToArgb();

            child.StartPotDraw(true, Color.Red, 0, 255);
            Mouse(child, "OnMouseDown", MouseButtons.Left, 40, 40);   // outside the image: ignored
            Mouse(child, "OnMouseDown", MouseButtons.Left, 1, 1);
            Mouse(child, "OnMouseDown", MouseButtons.Right, 1, 1);   // ends the mode
            Assert.Equal(red, Argb(child, 0, 9));
            Assert.Equal(red, Argb(child, 4, 0));
            Assert.Equal(Color.Black.ToArgb(), Argb(child, 5, 3));
            Assert.Equal(Color.White.ToArgb(), Argb(child, 6, 3));

            child.StartPixelDraw(true, Color.Blue, 2);
            Mouse(child, "OnMouseDown", MouseButtons.Left, 6, 2);
            Mouse(child, "OnMouseMove", MouseButtons.Left, 8, 6);
            Mouse(child, "OnMouseUp", MouseButtons.Left, 8, 6);
            foreach (var p in new[] { new Point(6, 2), new Point(7, 3), new Point(8, 6), new Point(9, 7) })
                Assert.Equal(blue, Argb(child, p.X, p.Y));
            Assert.Equal(Color.White.ToArgb(), Argb(child, 6, 4));
            Assert.Equal(new[] { "ok", "ok" }, m_notified);
        }

        [Fact]
        public void PasteCommitsAtTheChosenRectangleAndEmptyCancelsIt()
        {
            var child = Open(Solid(10, 10, Color.White));
            child.StartPasteTo(Solid(3, 2, Color.Red), true);
            Mouse(child, "OnMouseMove", MouseButtons.None, 4, 5);    // drags the paste box to (4,5)
            Mouse(child, "OnMouseDown", MouseButtons.Left, 4, 5);
            for (int y = 0; y < 10; y++)
                for (int x = 0; x < 10; x++)
                {
                    bool inside = x >= 4 && x < 7 && y >= 5 && y < 7;
                    Assert.Equal(inside ? Color.Red.ToArgb() : Color.White.ToArgb(), Argb(child, x, y));
                }

            int[] before = Pixels(child.ImageBitmap);
            child.StartPasteTo(Solid(3, 2, Color.Green), true);
            Mouse(child, "OnMouseDown", MouseButtons.Right, 0, 0);
            Mouse(child, "OnMouseDown", MouseButtons.Left, 0, 0);
            Assert.Equal(before, Pixels(child.ImageBitmap));
            Assert.Equal(new[] { "ok" }, m_notified);
        }
    }
}

/*
 * Tests a FormChild hosted the way the main form hosts it. The child is an MDI child of a shown
 * parent, its ImageChangeNotify handler is attached after construction, and it is shown. Every
 * notification is logged as "ok" or "fail:" plus the message, so tests can check both the pixels
 * and what was reported.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Xunit;
using static Bellato.Tests.Ui;

namespace Bellato.Tests
{
    // FormChild as Form1 opens it: MDI child, handlers attached after the constructor, shown.
    public class FormChildTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own parent and
        /// notification log.
        /// </summary>
        private readonly Form m_parent = new Form { IsMdiContainer = true, Size = new Size(640, 480) };
        private readonly List<string> m_notified = new List<string>();

        public FormChildTests() { m_parent.Show(); }
        public void Dispose() { m_parent.Dispose(); }

        private FormChild Open(Bitmap bmp)
        {
            var child = new FormChild(bmp, "");
            child.MdiParent = m_parent;
            // The log string encodes the result. A failure keeps its message after "fail:".
            child.ImageChangeNotify += (s, result, msg) => m_notified.Add(result ? "ok" : "fail:" + msg);
            child.Show();
            // Pending messages are processed so the child is fully shown before the test acts on
            // it.
            Application.DoEvents();
            return child;
        }

        [Fact]
        public void UndoOfAWholeImageRotationClearsTheTracker()
        {
            var child = Open(Pattern(8, 6));
            child.RotateRight(Rectangle.Empty, true);
            // Rotating the 8x6 image right makes it 6x8, so a full-size 6x8 tracker is accepted.
            Assert.True(child.SetTracker(new Rectangle(0, 0, 6, 8)));
            child.Undo();
            // Undo restores the 8x6 size. The 6x8 tracker no longer fits, so it is cleared.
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
            // A gamma of 9.0 is refused before any pixel changes, so there is nothing to undo and
            // the image is not marked touched.
            child.Gamma(new Rectangle(1, 1, 3, 3), true, 9.0);   // outside Imaging7's 0.2..5.0
            Assert.Equal(before, Pixels(child.ImageBitmap));
            Assert.False(child.Undoable || child.Touched);

            // Exactly two failure reports are expected: one for the indexed grayscale and one for
            // the gamma.
            Assert.Equal(2, m_notified.Count);
            Assert.All(m_notified, n => Assert.StartsWith("fail:", n));
        }

        [Fact]
        public void PasteCancelledByARightClickLeavesThePixels()
        {
            var child = Open(Solid(10, 10, Color.White));
            int[] before = Pixels(child.ImageBitmap);
            child.StartPasteTo(Solid(3, 2, Color.Green), true);
            Mouse(child, "OnMouseDown", MouseButtons.Right, 0, 0);
            // The right click has already cancelled the paste, so this left click must not place
            // the green block.
            Mouse(child, "OnMouseDown", MouseButtons.Left, 0, 0);
            Assert.Equal(before, Pixels(child.ImageBitmap));
            Assert.Empty(m_notified);
        }
    }
}

/*
 * Each test opens Form1 with the clipboard setting it needs in the profile and opens pattern or
 * solid bitmaps as child windows. It fires Edit menu or toolbar items and compares pixel arrays or
 * tracker rectangles with what the job should produce. Pasting waits for the form's m_clipPastable
 * flag, which a timer sets. Pasting with a held modifier presses a real key through xdotool and
 * releases it in a finally block, so a failed click does not leave the key down for later tests.
 * Several tests check whether a job opens a new child window or changes the image in place and
 * leaves an undo step.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Bellato.Tests.Ui;

namespace Bellato.Tests
{
    // The Edit menu and toolbar jobs, with the built-in clipboard (Mono's system clipboard carries no images).
    public class EditJobTests
    {
        private static Form1 Start(params Bitmap[] images)
        {
            // The profile lines select the built-in clipboard for every test that starts through
            // this helper.
            Form1 form = Ui.Start("[Option]", "BuiltInClipBoard=1");
            foreach (Bitmap bmp in images) Open(form, bmp);
            return form;
        }

        // The Paste items are enabled by the 0.1 s timer once the clipboard holds an image.
        private static void WaitPastable(Form1 form)
        {
            // Pumps messages up to 100 times until the flag is set. If it never is, the loop ends
            // without failing and the later asserts report the problem.
            for (int i = 0; i < 100 && !Ui.Get<bool>(form, "m_clipPastable"); i++) Ui.Pump();
        }

        // Holds a real key on the X display (CsGetAsyncKeyState reads Control.ModifierKeys).
        private static void Key(Form1 form, string action, string key)
        {
            // Needs an X display with xdotool installed; waiting for exit, then pumping, lets the
            // form see the new modifier state before the click.
            Process.Start("xdotool", action + " " + key).WaitForExit();
            Ui.Pump();
        }

        [Fact]
        public void UndoRestoresThePixelsAndItsItemsFollowUndoable()
        {
            Form1 form = Start(Ui.Pattern(5, 4));
            FormChild child = Ui.Child(form);
            int[] before = Pixels(child.ImageBitmap);
            ToolStripItem button = Ui.Get<ToolStripItem>(form, "toolStripButton_Undo");
            ToolStripItem item = Ui.Get<ToolStripItem>(form, "toolStripMenuItem_Undo");
            Assert.False(button.Enabled);

            Ui.Click(form, "toolStripMenuItem_Flip");
            Assert.NotEqual(before, Pixels(child.ImageBitmap));
            // The handler is called directly so the enabled states are refreshed before they are
            // checked.
            Ui.Call(form, "menuStrip1_MenuActivate", form.MainMenuStrip, EventArgs.Empty);
            Assert.True(button.Enabled && item.Enabled);

            Ui.Click(form, "toolStripMenuItem_Undo");
            Assert.Equal(before, Pixels(child.ImageBitmap));
            Ui.Call(form, "menuStrip1_MenuActivate", form.MainMenuStrip, EventArgs.Empty);
            // After one undo nothing is left to undo, so both the button and the item turn off.
            Assert.False(button.Enabled || item.Enabled);
            Ui.Close(form);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CopyPasteNewAndCutoutOpenTheImageOrTheTrackerArea(bool tracker)
        {
            Form1 form = Start(Ui.Pattern(8, 6));
            FormChild src = Ui.Child(form);
            Rectangle area = tracker ? new Rectangle(2, 1, 3, 4) : new Rectangle(0, 0, 8, 6);
            // The tracker is set only in the tracker case; otherwise the whole 8x6 image is the
            // expected area.
            if (tracker) Assert.True(src.SetTracker(area));
            int[] before = Pixels(src.ImageBitmap);
            int[] expected = Pixels(src.ImageBitmap, area);

            Ui.Click(form, "toolStripMenuItem_Copy");
            Ui.Click(form, "toolStripMenuItem_Cutout");
            WaitPastable(form);
            Ui.Click(form, "toolStripMenuItem_PasteNew");
            Ui.Click(form, "toolStripButton_Paste");

            // The source plus three new windows: Cutout, PasteNew and the Paste button with no key
            // held each open one, while Copy opens none.
            Assert.Equal(4, form.MdiChildren.Length);
            foreach (FormChild c in form.MdiChildren.Cast<FormChild>().Where(c => c != src))
                Assert.Equal(expected, Pixels(c.ImageBitmap));
            // Copying and cutting out leave the source pixels unchanged.
            Assert.Equal(before, Pixels(src.ImageBitmap));
            Ui.Close(form);
        }

        // Mono's clipboard keeps the copied bitmap itself and serializes it whenever the timer polls
        // (the whole image: also once its window is closed).
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CopyToTheSystemClipboardStaysReadable(bool whole)
        {
            Form1 form = Ui.Start("[Option]", "BuiltInClipBoard=0");
            FormChild child = Open(form, Ui.Pattern(8, 6));
            // Only the part case sets a tracker; the whole case copies the entire image and then
            // closes its window.
            if (!whole) Assert.True(child.SetTracker(new Rectangle(2, 1, 3, 4)));
            Ui.Click(form, "toolStripMenuItem_Copy");
            if (whole) child.Close();
            for (int i = 0; i < 5; i++) Ui.Pump();
            Assert.NotNull(Clipboard.GetDataObject());
            // Clears the system clipboard so the copied image does not reach later tests.
            Clipboard.Clear();
            Ui.Close(form);
        }

        // Into: at the selection's top left. Placing ones: where the paste box is clicked.
        [Theory]
        [InlineData("toolStripMenuItem_PasteInto", null)]
        [InlineData("toolStripButton_Paste", "alt")]
        [InlineData("toolStripMenuItem_PasteSelect", null)]
        [InlineData("toolStripButton_Paste", "shift")]
        public void PasteLandsInTheSelectionOrWhereTheBoxIsPlaced(string trigger, string key)
        {
            // Into mode is the PasteInto item, or the Paste button with Alt held. PasteSelect and
            // Shift+Paste instead float a box, which the click below puts down.
            bool into = trigger.EndsWith("PasteInto") || key == "alt";
            Bitmap clip = Ui.Pattern(3, 2);
            Form1 form = Start(clip);
            Ui.Click(form, "toolStripMenuItem_Copy");
            FormChild target = Open(form, Solid(10, 10, Color.White));
            Rectangle area = new Rectangle(4, 5, 3, 2);
            // The 3x2 tracker at (4,5) matches the clip's size.
            if (into) Assert.True(target.SetTracker(area));
            WaitPastable(form);

            if (key != null) Key(form, "keydown", key);
            try { Ui.Click(form, trigger); }
            finally { if (key != null) Key(form, "keyup", key); }
            if (!into)
            {
                // A move, then a left press at (4,5), puts the floating box down with its top left
                // there, the same area the into cases mark with the tracker.
                Mouse(target, "OnMouseMove", MouseButtons.None, 4, 5);
                Mouse(target, "OnMouseDown", MouseButtons.Left, 4, 5);
            }

            Assert.Equal(2, form.MdiChildren.Length);
            Assert.Equal(Pixels(clip), Pixels(target.ImageBitmap, area));
            // 94 = 100 - 6: apart from the 3x2 area, every pixel stays white.
            Assert.Equal(10 * 10 - 6, Pixels(target.ImageBitmap).Count(p => p == Color.White.ToArgb()));
            Ui.Close(form);
        }

        [Theory]
        [InlineData("toolStripMenuItem_SelectSquare", 4, 4)]
        [InlineData("toolStripMenuItem_SelectRect", 7, 4)]
        public void SelectDragsANewTracker(string item, int w, int h)
        {
            Form1 form = Start(Ui.Pattern(12, 10));
            FormChild child = Ui.Child(form);
            Ui.Click(form, item);
            Mouse(child, "OnMouseDown", MouseButtons.Left, 2, 2);
            Mouse(child, "OnMouseMove", MouseButtons.Left, 8, 5);
            Mouse(child, "OnMouseUp", MouseButtons.Left, 8, 5);
            // The end point counts as inclusive: from (2,2) to (8,5) is 7x4 for a rectangle, and
            // the square takes the shorter side, 4x4.
            Assert.Equal(new Rectangle(2, 2, w, h), child.Tracker);
            Ui.Close(form);
        }

        // The grip that the pointer last rested on belongs to the old frame, not to the new one.
        [Fact]
        public void SelectAfterRestingOnTheOldGripDragsANewTracker()
        {
            Form1 form = Start(Ui.Pattern(40, 30));
            FormChild child = Ui.Child(form);
            foreach (Rectangle r in new[] { new Rectangle(0, 0, 30, 10), new Rectangle(5, 15, 10, 10) })
            {
                Ui.Click(form, "toolStripMenuItem_SelectRect");
                Mouse(child, "OnMouseDown", MouseButtons.Left, r.X, r.Y);
                // Ends at Right - 1 and Bottom - 1 because the end pixel is included in the
                // tracker.
                Mouse(child, "OnMouseMove", MouseButtons.Left, r.Right - 1, r.Bottom - 1);
                Mouse(child, "OnMouseUp", MouseButtons.Left, r.Right - 1, r.Bottom - 1);
                Mouse(child, "OnMouseMove", MouseButtons.None, 2, 2);   // rests on the top-left grip
                Assert.Equal(r, child.Tracker);
            }
            Ui.Close(form);
        }

        // The check is against the image, not the (smaller) window.
        [Fact]
        public void PasteTrackerSetsTheCopiedSelectionInAnImageLargerThanItsWindow()
        {
            Form1 form = Start(Ui.Pattern(1600, 1400));
            Rectangle area = new Rectangle(1300, 1100, 100, 50);
            Assert.True(Ui.Child(form).SetTracker(area));
            Ui.Click(form, "toolStripMenuItem_CopyTracker");
            FormChild other = Open(form, Ui.Pattern(1600, 1400));
            // The area's right edge at 1400 is beyond this window's width, so only a check against
            // the 1600x1400 image can accept it.
            Assert.True(other.ClientSize.Width < 1400);

            Ui.Click(form, "toolStripMenuItem_PasteTracker");
            Assert.Equal(area, other.Tracker);
            Ui.Close(form);
        }

        [Theory]
        [InlineData("interpolated")]
        [InlineData("preset")]
        [InlineData("margins")]
        public void SizeOpensANewWindowOfTheNewSize(string mode)
        {
            Bitmap src = Ui.Pattern(4, 4);
            Form1 form = Start(src);
            Ui.Answer<FormDlg_Size>(d =>
            {
                if (mode == "interpolated")
                {
                    Ui.Get<RadioButton>(d, "radio1").Checked = true;
                    Ui.Get<NumericUpDown>(d, "num_width").Value = 8;
                    Ui.Get<NumericUpDown>(d, "num_height").Value = 8;
                    d.EnableInterpolation = true;
                }
                else if (mode == "preset")
                {
                    Ui.Get<RadioButton>(d, "radio2").Checked = true;
                    // Index 1 is expected to double the 4x4 source to 8x8, like the interpolated
                    // case.
                    Ui.Get<ComboBox>(d, "cmb_defsize").SelectedIndex = 1;   // x2
                    d.EnableInterpolation = false;
                }
                else
                {
                    Ui.Get<RadioButton>(d, "radio3").Checked = true;
                    Ui.Get<NumericUpDown>(d, "num_new_width").Value = 7;
                    Ui.Get<NumericUpDown>(d, "num_new_height").Value = 6;
                    Ui.Get<RadioButton>(d, "rdo_right").Checked = true;
                    Ui.Get<RadioButton>(d, "rdo_bottom").Checked = true;
                }
                Ui.Get<Button>(d, "btn_ok").PerformClick();
            });
            Ui.Click(form, "toolStripMenuItem_Size");

            Assert.Equal(2, form.MdiChildren.Length);
            Bitmap bmp = Ui.Child(form).ImageBitmap;
            if (mode == "margins")
            {
                Assert.Equal(new Size(7, 6), bmp.Size);
                // Anchoring right and bottom puts the 4x4 source at (7-4, 6-4) = (3,2) in the 7x6
                // image.
                Assert.Equal(Pixels(src), Pixels(bmp, new Rectangle(3, 2, 4, 4)));
                // The new margins take the current m_syring_color.
                Assert.Equal(Ui.Get<Color>(form, "m_syring_color").ToArgb(), bmp.GetPixel(0, 0).ToArgb());
            }
            else
            {
                Assert.Equal(new Size(8, 8), bmp.Size);
                // Nearest-neighbour doubling maps (x,y) to (x/2, y/2); i % 8 / 2 and i / 16 = (i /
                // 8) / 2 give that source pixel. The preset, with interpolation off, must match
                // everywhere, and the interpolated result must not.
                bool nearest = Enumerable.Range(0, 64).All(i => bmp.GetPixel(i % 8, i / 8).ToArgb() == src.GetPixel(i % 8 / 2, i / 16).ToArgb());
                Assert.Equal(mode == "preset", nearest);
            }
            Ui.Close(form);
        }

        // Tracker: 0 none, 1 rectangle (rotation refused), 2 square (rotated in place).
        [Theory]
        [InlineData("toolStripMenuItem_Flip", RotateFlipType.RotateNoneFlipY, 0)]
        [InlineData("toolStripMenuItem_Mirror", RotateFlipType.RotateNoneFlipX, 0)]
        [InlineData("toolStripMenuItem_RotateR", RotateFlipType.Rotate90FlipNone, 0)]
        [InlineData("toolStripMenuItem_RotateL", RotateFlipType.Rotate270FlipNone, 0)]
        [InlineData("toolStripMenuItem_RotateR", RotateFlipType.Rotate90FlipNone, 2)]
        [InlineData("toolStripMenuItem_RotateL", RotateFlipType.Rotate270FlipNone, 1)]
        public void FlipMirrorAndRotateChangeTheImageInPlace(string item, RotateFlipType type, int tracker)
        {
            Form1 form = Start(Ui.Pattern(5, 3));
            FormChild child = Ui.Child(form);
            Rectangle area = tracker == 2 ? new Rectangle(1, 0, 3, 3) : new Rectangle(1, 0, 3, 2);
            if (tracker > 0) Assert.True(child.SetTracker(area));

            Bitmap expected = Ui.Pattern(5, 3);
            if (tracker == 0) expected.RotateFlip(type);
            if (tracker == 2)
            {
                Bitmap part = expected.Clone(area, expected.PixelFormat);
                part.RotateFlip(type);
                // Writes the rotated 3x3 block back at x 1..3; area.Y is 0, so rows 0..2 need no
                // offset.
                for (int i = 0; i < 9; i++) expected.SetPixel(area.X + i % 3, i / 3, part.GetPixel(i % 3, i / 3));
            }
            Ui.Click(form, item);

            Assert.Single(form.MdiChildren);
            // Rotating the whole 5x3 image gives 3x5; the square and the refused cases keep 5x3.
            Assert.Equal(expected.Size, child.BitmapSize);
            Assert.Equal(Pixels(expected), Pixels(child.ImageBitmap));
            // A refused rotation leaves no undo step; every other case does.
            Assert.Equal(tracker != 1, child.Undoable);
            Ui.Close(form);
        }

        [Theory]
        [InlineData("rdo_bpp1", 1)]
        [InlineData("rdo_bpp4", 4)]
        [InlineData("rdo_bpp8", 8)]
        [InlineData("rdo_gray8", 8)]
        public void ColorResolutionOpensAnIndexedCopy(string radio, int bpp)
        {
            Bitmap src = Solid(6, 4, Color.Red);
            src.SetPixel(2, 1, Color.Blue);
            Form1 form = Start(src);
            Ui.Ok<FormDlg_ColorResolution>(d => Ui.Get<RadioButton>(d, radio).Checked = true);
            Ui.Click(form, "toolStripMenuItem_ColorResolution");

            Assert.Equal(2, form.MdiChildren.Length);
            Bitmap bmp = Ui.Child(form).ImageBitmap;
            // The copy must be indexed at the chosen bit depth.
            Assert.Equal(bpp, Image.GetPixelFormatSize(bmp.PixelFormat));
            Assert.NotEqual(0, (int)(bmp.PixelFormat & PixelFormat.Indexed));
            if (radio == "rdo_gray8")
                Assert.All(new[] { bmp.GetPixel(0, 0), bmp.GetPixel(2, 1) }, c => Assert.True(c.R == c.G && c.G == c.B && c.R > 0));
            else
                Assert.Equal(Pixels(src), Pixels(bmp));
            Ui.Close(form);
        }
    }
}

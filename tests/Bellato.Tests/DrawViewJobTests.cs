/*
 * Each test starts Form1 through the Ui helpers and opens a bitmap of known pixels in a child
 * window. It picks tool options by clicking menu items, then sends mouse events to the child's
 * picture box and compares the pixels with a snapshot taken before. A right-button press ends the
 * active mode, and most tests then send one more press or drag to show that nothing more is drawn.
 * Changed and Bounds turn the difference into a point list and its bounding box. The View tests
 * also check that bar visibility and palette alpha are written to the profile on close and read
 * back at the next start.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Bellato.Tests.Ui;
using Zalmevio.Win32;

namespace Bellato.Tests
{
    // Draw menu and View menu jobs, run through Form1's items and the child's picture box events.
    public class DrawViewJobTests
    {
        /// <summary>
        /// Kept as ARGB integers and compared with GetPixel(...).ToArgb(), because Color equality
        /// also compares whether a colour is named.
        /// </summary>
        private static readonly int White = Color.White.ToArgb(), Red = Color.Red.ToArgb();

        private static void Drag(FormChild child, int x1, int y1, int x2, int y2)
        {
            // Sends a press, a single move to the end point and a release; no intermediate points
            // are sent, so a tool sees one straight step.
            Mouse(Box(child), "OnMouseDown", x1, y1);
            Mouse(Box(child), "OnMouseMove", x2, y2);
            Mouse(Box(child), "OnMouseUp", x2, y2);
        }

        /// <summary>
        /// A right-button press, which the tests use to end the current drawing mode.
        /// </summary>
        private static void EndMode(FormChild child) => Mouse(Box(child), "OnMouseDown", 0, 0, MouseButtons.Right);

        private static List<Point> Changed(int[] before, Bitmap after)
        {
            int[] now = Pixels(after);
            // Pixel arrays are row-major, so index i maps to x = i % width and y = i / width; on a
            // 10-wide image, index 23 is (3, 2). Both arrays must come from images of the same
            // size.
            return Enumerable.Range(0, now.Length).Where(i => now[i] != before[i])
                .Select(i => new Point(i % after.Width, i / after.Width)).ToList();
        }

        /// <summary>
        /// Adds 1 to the right and bottom so the last pixel is covered: points (2,3) and (5,3) give
        /// X 2, width 4, height 1. Min throws on an empty sequence, so at least one pixel must have
        /// changed.
        /// </summary>
        private static Rectangle Bounds(IEnumerable<Point> ps) => Rectangle.FromLTRB(ps.Min(p => p.X), ps.Min(p => p.Y), ps.Max(p => p.X) + 1, ps.Max(p => p.Y) + 1);

        [Fact]
        public void EyedropperAndTransparentColourTakeTheClickedPixel()
        {
            Form1 form = Ui.Start();
            // The palette box is shown first so the picked colour can be checked there as well.
            Ui.Click(form, "toolStripMenuItem_PaletteBox");
            Bitmap bmp = Solid(8, 8, Color.White);
            bmp.SetPixel(1, 1, Color.Red);
            bmp.SetPixel(6, 5, Color.Red);
            // A colour used nowhere else, so the eyedropper result can only come from (3,2).
            bmp.SetPixel(3, 2, Color.FromArgb(255, 10, 20, 30));
            FormChild child = Open(form, bmp);

            Ui.Click(form, "toolStripMenuItem_GetPixel");
            Mouse(Box(child), "OnMouseDown", 3, 2);
            // The eyedropper sets both the form's m_syring_color and the palette box's selected
            // colour.
            Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), Ui.Get<Color>(form, "m_syring_color").ToArgb());
            Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), Ui.Get<FormPaletteBox>(form, "PaletteBox").SelectedColor.ToArgb());

            int[] before = Pixels(child.ImageBitmap);
            Ui.Click(form, "toolStripButton_Transparent");
            // Clicking a red pixel makes every pixel of that colour transparent: both (1,1) and
            // (6,5) change, even though only (6,5) was clicked, and nothing else does.
            Mouse(Box(child), "OnMouseDown", 6, 5);
            Assert.Equal(new[] { new Point(1, 1), new Point(6, 5) }, Changed(before, child.ImageBitmap));
            // Alpha 0 shows the pixel became transparent rather than taking some other colour.
            Assert.Equal(0, child.ImageBitmap.GetPixel(1, 1).A);
            Ui.Close(form);
        }

        // 10x10 white, black diagonal x+y==9, near-white at (1,1); filled red from (0,0) or inside the tracker.
        [Theory]
        [InlineData("toolStripMenuItem_PotFlood4", 44)]
        [InlineData("toolStripMenuItem_PotFlood8", 89)]
        [InlineData("toolStripMenuItem_PotAlpha", 12)]
        public void FillPotFillsTheRegionItsTypeSelects(string type, int count)
        {
            Form1 form = Ui.Start();
            Bitmap bmp = Solid(10, 10, Color.White);
            // The diagonal runs from (0,9) to (9,0). Neighbouring black pixels touch only at
            // corners, so the line blocks a 4-connected fill but not an 8-connected one.
            for (int i = 0; i < 10; i++) bmp.SetPixel(i, 9 - i, Color.Black);
            bmp.SetPixel(1, 1, Color.FromArgb(255, 248, 248, 248));
            FormChild child = Open(form, bmp);
            Rectangle tracker = new Rectangle(6, 0, 4, 3);
            // Only the alpha fill uses the 4x3 tracker at x 6..9, y 0..2; it covers three diagonal
            // pixels, (9,0), (8,1) and (7,2).
            child.SetTracker(tracker);
            int[] before = Pixels(child.ImageBitmap);
            Ui.Set(form, "m_syring_color", Color.Red);
            Ui.Click(form, type);
            Ui.Get<ToolStripComboBox>(form, "toolStripComboBox_Floodmask").SelectedIndex = 0;   // no colour mask

            Ui.Click(form, "toolStripMenuItem_FloodPot");
            Mouse(Box(child), "OnMouseDown", type == "toolStripMenuItem_PotAlpha" ? 7 : 0, 0);
            EndMode(child);
            Mouse(Box(child), "OnMouseDown", 9, 9);   // mode ended: no second fill

            List<Point> changed = Changed(before, child.ImageBitmap);
            // Flood4 from (0,0) fills x+y < 9, which is 45 pixels, minus the near-white (1,1),
            // giving 44. Flood8 slips through the diagonal: 100 - 10 black - 1 = 89. The alpha
            // fill covers the whole 4x3 tracker, 12 pixels, including its black ones.
            Assert.Equal(count, changed.Count);
            Assert.All(changed, p => Assert.Equal(Red, child.ImageBitmap.GetPixel(p.X, p.Y).ToArgb()));
            // For the alpha fill, the changed pixels span exactly the tracker.
            if (type == "toolStripMenuItem_PotAlpha") Assert.Equal(tracker, Bounds(changed));
            Ui.Close(form);
        }

        [Theory]
        [InlineData("toolStripMenuItem_Ptype4", 4)]
        [InlineData("toolStripMenuItem_Ptype25", 25)]
        public void PenPutsASquareOrRoundDotOfItsSize(string item, int size)
        {
            Form1 form = Ui.Start();
            // 60x60 leaves room for a 25-pixel dot at (10,10) and for the later drag at (50,50)
            // that must not draw.
            FormChild child = Open(form, Solid(60, 60, Color.White));
            int[] before = Pixels(child.ImageBitmap);
            Ui.Set(form, "m_syring_color", Color.Red);
            Ui.Click(form, item);
            Ui.Click(form, "toolStripMenuItem_PenDraw");
            Mouse(Box(child), "OnMouseDown", 10, 10);
            Mouse(Box(child), "OnMouseUp", 10, 10);
            EndMode(child);
            Drag(child, 50, 50, 55, 55);   // mode ended

            List<Point> changed = Changed(before, child.ImageBitmap);
            // The dot is not centred on the click: its box starts at (10,10) and reaches size
            // pixels right and down.
            Assert.True(new Rectangle(10, 10, size, size).Contains(Bounds(changed)));
            // The centre of that box, (12,12) for size 4 and (22,22) for size 25, must be painted.
            Assert.Contains(new Point(10 + size / 2, 10 + size / 2), changed);
            // Size 4 is a full square of 16 pixels. Size 25 is round, so its count must lie
            // between 70% and 85% of 625 (437.5 to 531.25), around the disc's π/4 ≈ 78.5%.
            if (size < 15) Assert.Equal(size * size, changed.Count);
            else Assert.InRange(changed.Count, size * size * 0.7, size * size * 0.85);
            Ui.Close(form);
        }

        [Fact]
        public void LineDrawsAlongTheDragWithTheChosenWidth()
        {
            Form1 form = Ui.Start();
            FormChild child = Open(form, Solid(40, 30, Color.White));
            int[] before = Pixels(child.ImageBitmap);
            Ui.Set(form, "m_syring_color", Color.Red);
            Ui.Click(form, "toolStripMenuItem_LPsize4");
            Ui.Click(form, "toolStripMenuItem_LineDraw");
            // A horizontal drag along y = 15 from x 5 to 30 with the 4-pixel width chosen above.
            Drag(child, 5, 15, 30, 15);
            EndMode(child);

            Rectangle b = Bounds(Changed(before, child.ImageBitmap));
            // The ends may spread by a pixel or two (left 4 to 5, exclusive right 30 to 32), but
            // the height must equal the pen width, 4.
            Assert.InRange(b.Left, 4, 5);
            Assert.InRange(b.Right, 30, 32);
            Assert.Equal(4, b.Height);
            Ui.Close(form);
        }

        // Dragged (5,5)-(24,19), or back from (24,19) to (5,5): the box is (5,5) 20x15.
        [Theory]
        [InlineData("toolStripMenuItem_RPsize1", "toolStripMenuItem_RectDraw", "frame")]
        [InlineData("toolStripMenuItem_RPsize0", "toolStripMenuItem_RectDraw", "fill")]
        [InlineData("toolStripMenuItem_RPsizeM", "toolStripMenuItem_RectDraw", "mesh")]
        [InlineData(null, "toolStripMenuItem_FillRectDraw", "fill", true)]
        [InlineData(null, "toolStripMenuItem_MeshRectDraw", "mesh")]
        [InlineData("toolStripMenuItem_EPsize1", "toolStripMenuItem_EllipseDraw", "ring")]
        [InlineData("toolStripMenuItem_EPsize0", "toolStripMenuItem_EllipseDraw", "disc")]
        [InlineData(null, "toolStripMenuItem_FillEllipseDraw", "disc")]
        public void ShapeIsDrawnInTheDraggedRectangle(string size, string item, string shape, bool back = false)
        {
            Form1 form = Ui.Start();
            FormChild child = Open(form, Solid(40, 30, Color.White));
            int[] before = Pixels(child.ImageBitmap);
            Ui.Set(form, "m_syring_color", Color.Red);
            if (size != null) Ui.Click(form, size);
            Ui.Get<ToolStripComboBox>(form, "toolStripComboBox_RMesh").SelectedIndex = 1;   // 10 pixels
            Ui.Click(form, item);
            // Only the FillRectDraw case drags backwards, to check that a reversed drag gives the
            // same box.
            if (back) Drag(child, 24, 19, 5, 5);
            else Drag(child, 5, 5, 24, 19);
            EndMode(child);

            // The inclusive corners (5,5) and (24,19) give a box of width 20 and height 15, 300
            // pixels in all.
            Rectangle r = new Rectangle(5, 5, 20, 15);
            HashSet<Point> changed = new HashSet<Point>(Changed(before, child.ImageBitmap));
            // Whatever the shape, nothing outside the dragged box may change.
            Assert.True(r.Contains(Bounds(changed)));
            Func<Point, bool> edge = p => p.X == 5 || p.Y == 5 || p.X == 24 || p.Y == 19;
            // All 300 points of the box, row by row.
            IEnumerable<Point> all = Enumerable.Range(0, 300).Select(i => new Point(5 + i % 20, 5 + i / 20));
            if (shape == "frame") Assert.True(changed.SetEquals(all.Where(edge)));
            if (shape == "fill") Assert.Equal(300, changed.Count);
            // With the 10-pixel mesh, the grid lines are the frame plus x = 15 and y = 15; the
            // next ones, at 25, fall outside the box.
            if (shape == "mesh") Assert.True(changed.SetEquals(all.Where(p => edge(p) || p.X == 15 || p.Y == 15)));
            // (5,5) is the box corner, which lies outside any ellipse. (14,5) is on the top rim.
            // (14,12) is near the centre and is painted only when the ellipse is filled.
            if (shape == "ring" || shape == "disc")
            {
                Assert.DoesNotContain(new Point(5, 5), changed);
                Assert.Contains(new Point(14, 5), changed);
                Assert.Equal(shape == "disc", changed.Contains(new Point(14, 12)));
            }
            Ui.Close(form);
        }

        [Theory]
        [InlineData("toolStripMenuItem_Mix3x3", 1)]
        [InlineData("toolStripMenuItem_Mix5x5", 2)]
        public void FingerMixBlendsTheNeighboursOfTheStroke(string item, int reach)
        {
            Form1 form = Ui.Start();
            Bitmap bmp = Solid(20, 20, Color.White);
            bmp.SetPixel(10, 10, Color.Black);
            FormChild child = Open(form, bmp);
            int[] before = Pixels(child.ImageBitmap);
            Ui.Click(form, item);
            Ui.Click(form, "toolStripMenuItem_FingerDraw");
            Mouse(Box(child), "OnMouseDown", 10, 10);
            Mouse(Box(child), "OnMouseUp", 10, 10);
            EndMode(child);

            // Mixing a window of 3x3 or 5x5 around the black pixel changes exactly that window:
            // reach 1 gives x and y 9..11, reach 2 gives 8..12.
            Assert.Equal(Rectangle.FromLTRB(10 - reach, 10 - reach, 11 + reach, 11 + reach), Bounds(Changed(before, child.ImageBitmap)));
            // The mix must leave an undo step.
            Assert.True(child.Undoable);
            Ui.Close(form);
        }

        [Theory]
        [InlineData("rdo_near", false, false)]
        [InlineData("rdo_far", false, true)]
        [InlineData("rdo_center", true, false)]
        public void TextIsDrawnInTheDraggedRectangle(string align, bool vertical, bool transparent)
        {
            Form1 form = Ui.Start();
            FormChild child = Open(form, Solid(80, 60, Color.White));
            int[] before = Pixels(child.ImageBitmap);
            // The dialog settings are handed to Ui.Ok before the TextDraw click below.
            Ui.Ok<FormDlg_DrawText>(d =>
            {
                Ui.Get<TextBox>(d, "txt_text").Text = "AB";
                d.DrawFont = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
                d.DrawFColor = Color.Red;
                d.DrawBColor = Color.Blue;
                Ui.Get<RadioButton>(d, align).Checked = true;
                Ui.Get<CheckBox>(d, "chk_vertical").Checked = vertical;
                Ui.Get<CheckBox>(d, "chk_transparent").Checked = transparent;
            });
            Ui.Click(form, "toolStripMenuItem_TextDraw");
            Drag(child, 4, 4, 63, 43);
            EndMode(child);

            // (63,43) is the bottom-right pixel of the dragged box. It stays white with a
            // transparent background and takes the blue background otherwise.
            Assert.Equal(transparent ? White : Color.Blue.ToArgb(), child.ImageBitmap.GetPixel(63, 43).ToArgb());
            if (vertical)
            {
                // libgdiplus places vertical text outside the layout rectangle: only the format is checked
                StringFormat sf = Ui.Get<StringFormat>(child, "m_sf");
                // Masks out the other format flags and checks that the vertical direction bit is
                // set.
                Assert.Equal(StringFormatFlags.DirectionVertical, sf.FormatFlags & StringFormatFlags.DirectionVertical);
                Assert.Equal(StringAlignment.Center, sf.Alignment);
            }
            else
            {
                List<Point> changed = Changed(before, child.ImageBitmap);
                // The drag from (4,4) to (63,43) is a 60x40 box, and no pixel outside it may
                // change.
                Assert.True(new Rectangle(4, 4, 60, 40).Contains(Bounds(changed)));
                // Text pixels are told apart from the blue background and the blended edges by
                // strong red with little blue.
                Rectangle t = Bounds(changed.Where(p => { Color c = child.ImageBitmap.GetPixel(p.X, p.Y); return c.R > 160 && c.B < 100; }));
                // Near alignment keeps the text at the top left of the box, far alignment at the
                // bottom right; the bounds are passed as the failure message.
                Assert.True(align == "rdo_near" ? t.Left < 10 && t.Top < 12 && t.Right < 40 : t.Right > 58 && t.Bottom > 36 && t.Left > 30, t.ToString());
            }
            Ui.Close(form);
        }

        [Theory]
        [InlineData("toolStripMenuItem_TBStandard", "toolStrip_Standard", "Standard")]
        [InlineData("toolStripMenuItem_TBEdit", "toolStrip_Edit", "Edit")]
        [InlineData("toolStripMenuItem_TBColor", "toolStrip_Color", "Color")]
        [InlineData("toolStripMenuItem_TBFilter", "toolStrip_Filter", "Filter")]
        [InlineData("toolStripMenuItem_TBDraw", "toolStrip_Draw", "Draw")]
        [InlineData("toolStripMenuItem_Statusbar", "statusStrip1", "Status")]
        public void BarIsHiddenByItsViewItemAndStaysHiddenAtTheNextStart(string item, string bar, string key)
        {
            Form1 form = Ui.Start();
            Ui.Click(form, item);
            // One click on the View item hides its bar and unchecks the item.
            Assert.False(Ui.Get<Control>(form, bar).Visible);
            Assert.False(Ui.Get<ToolStripMenuItem>(form, item).Checked);
            Ui.Close(form);
            // Closing writes the state under [ShowStrip]; the default true is given so that only a
            // stored false can pass.
            Assert.False(CsWin32.CsGetProfile("ShowStrip", key, true, Ui.Profile));

            // Restarts with the lines just saved, so the hidden state must be read at start-up.
            form = Ui.Start(File.ReadAllLines(Ui.Profile));
            Assert.False(Ui.Get<Control>(form, bar).Visible);
            Assert.False(Ui.Get<ToolStripMenuItem>(form, item).Checked);
            Ui.Click(form, item);
            Assert.True(Ui.Get<Control>(form, bar).Visible);
            Ui.Close(form);
            // Shown again, the bar is saved as true; here the default is false, so that only a
            // stored true can pass.
            Assert.True(CsWin32.CsGetProfile("ShowStrip", key, false, Ui.Profile));
        }

        [Fact]
        public void PaletteBoxColourAndAlphaReachTheSyringColour()
        {
            Form1 form = Ui.Start();
            Ui.Click(form, "toolStripMenuItem_PaletteBox");
            FormPaletteBox box = Ui.Get<FormPaletteBox>(form, "PaletteBox");
            Assert.True(box.Visible);

            Mouse(Ui.Get<Control>(box, "pnl_colors"), "OnMouseDown", 3, 45);   // row 3, column 0: red
            Assert.Equal(Red, Ui.Get<Color>(form, "m_syring_color").ToArgb());
            Ui.Get<NumericUpDown>(box, "num_alpha").Value = 128;
            // Clicking the A label applies the alpha from num_alpha to the current colour, which
            // keeps its red.
            Ui.Call(Ui.Get<Label>(box, "lbl_A"), "OnClick", EventArgs.Empty);
            Assert.Equal(Color.FromArgb(128, 255, 0, 0).ToArgb(), Ui.Get<Color>(form, "m_syring_color").ToArgb());

            // The same item toggles the box: hidden, but not closed.
            Ui.Click(form, "toolStripMenuItem_PaletteBox");
            Assert.False(box.Visible);
            box.Close();   // Mono does not close owned forms with Form1: the user closes it
            Assert.False(Ui.Get<ToolStripMenuItem>(form, "toolStripMenuItem_PaletteBox").Checked);
            Ui.Close(form);
            // The alpha of 128 is stored under [PaletteBox] when the form closes.
            Assert.Equal(128, CsWin32.CsGetProfile("PaletteBox", "AlphaValue", 255, Ui.Profile));
        }

        [Fact]
        public void TrackerBoxMovesAndSizesTheChildsTracker()
        {
            Form1 form = Ui.Start();
            FormChild child = Open(form, Solid(40, 30, Color.White));
            child.SetTracker(new Rectangle(2, 3, 10, 8));
            Ui.Click(form, "toolStripMenuItem_TrackerBox");
            FormTrackerBox box = Ui.Get<FormTrackerBox>(form, "TrackerBox");
            Assert.True(box.Visible);

            Mouse(Ui.Get<Control>(box, "pnl_down"), "OnMouseDown", 2, 2);
            Mouse(Ui.Get<Control>(box, "pnl_smallNS"), "OnMouseDown", 2, 2);
            Ui.Get<CheckBox>(box, "chk_8pix").Checked = true;
            Mouse(Ui.Get<Control>(box, "pnl_right"), "OnMouseDown", 2, 2);
            Mouse(Ui.Get<Control>(box, "pnl_largeWE"), "OnMouseDown", 2, 2);
            // From (2,3,10,8): down one gives y 4, and the small north-south step gives height 7.
            // Then, with 8-pixel steps, right gives x 10 and the large west-east step gives width
            // 18, so (10,4,18,7).
            Assert.Equal(new Rectangle(10, 4, 18, 7), child.Tracker);
            Ui.Close(form);
        }

        [Fact]
        public void PaletteListOfAnIndexedImageReturnsThePickedColour()
        {
            Form1 form = Ui.Start();
            Bitmap bmp = new Bitmap(4, 4, PixelFormat.Format8bppIndexed);
            ColorPalette pal = bmp.Palette;
            // ColorPalette is edited as a copy and must be assigned back for the bitmap to use it.
            pal.Entries[5] = Color.FromArgb(255, 12, 34, 56);
            bmp.Palette = pal;
            Open(form, bmp);
            Ui.Answer<FormDlg_Palette>(d =>
            {
                // x = 75 = 3 + 5·14 + 2: two pixels into the 14-pixel column of index 5, after an
                // offset of 3.
                Mouse(Ui.Get<Control>(d, "pnl_palette"), "OnMouseDown", 3 + 5 * 14 + 2, 8);   // swatch 5
                Ui.Get<Button>(d, "btn_ok").PerformClick();
            });
            // The handler given to Ui.Answer is set before this click, which brings up the palette
            // dialog.
            Ui.Click(form, "toolStripMenuItem_ViewPalette");
            Assert.Equal(Color.FromArgb(255, 12, 34, 56).ToArgb(), Ui.Get<Color>(form, "m_syring_color").ToArgb());
            Ui.Close(form);
        }

        [Fact]
        public void HistogramOpensAChartWindowOfTheImage()
        {
            Form1 form = Ui.Start();
            Bitmap bmp = Solid(10, 10, Color.FromArgb(10, 20, 30));
            // The bottom 4 rows (40 pixels) become (200,100,50), and the other 60 pixels stay
            // (10,20,30).
            using (Graphics g = Graphics.FromImage(bmp)) g.FillRectangle(new SolidBrush(Color.FromArgb(200, 100, 50)), 0, 6, 10, 4);
            Open(form, bmp);
            Ui.Click(form, "toolStripMenuItem_ViewHistogram");
            // The histogram opens as a second child window, next to the image.
            Assert.Equal(2, form.MdiChildren.Length);
            Bitmap chart = Ui.Child(form).ImageBitmap;
            Assert.Equal(new Size(310, 270), chart.Size);
            // the 40-pixel bar of red 200 stands on the bottom line, two thirds as high as the 60-pixel ones
            Color low = chart.GetPixel(5 + 200, 250), high = chart.GetPixel(5 + 200, 30);
            Assert.True(low.R > 100 && low.G < 50, low.ToString());
            // Above the shorter red bar, the pixel is expected to be dark.
            Assert.True(high.R < 100 && high.G < 100 && high.B < 100, high.ToString());
            Ui.Close(form);
        }
    }
}

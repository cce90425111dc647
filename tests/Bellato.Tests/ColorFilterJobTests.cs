/*
 * Drives the main form through its Colour, Filter and image-add menu items and checks each result
 * pixel by pixel against the same Imaging7 call made directly on a copy. The Cases table pairs a
 * menu item with an optional dialog answer and the reference operation; F wraps a filter so it
 * runs on a cropped 32bpp copy that is pasted back at the area. Each test starts the form, opens a
 * pattern image, sets the tracker, builds the expected bitmap, registers any dialog answer before
 * the click, compares with Pixels and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Xunit;
using static Bellato.Tests.Ui;
using Zalmevio.Imaging;

namespace Bellato.Tests
{
    // Colour and Filter menus: each job on a tracker area, then on the whole image.
    public class ColorFilterJobTests
    {
        /// <summary>
        /// 7x6 at (4,3), touching no edge of the 16x12 pattern.
        /// </summary>
        private static readonly Rectangle Area = new Rectangle(4, 3, 7, 6);

        // answer: registers the dialog answer (null: no dialog); op: the Imaging7 call on (image, area),
        // the image being the cropped copy for the filters and the whole copy for the alpha jobs.
        private static readonly Dictionary<string, Tuple<string, Action, Func<Bitmap, Rectangle, int>>> Cases =
            new Dictionary<string, Tuple<string, Action, Func<Bitmap, Rectangle, int>>>
        {
            ["Brightness"] = F("Brightness", () => Ui.Ok<FormDlg_Brightness>(d => { d.BrightnessPercent = 30; d.ContrastPercent = 20; }), b => Imaging7.BrightnessAdjustment(b, 30, 20)),
            ["Gamma"] = F("Gamma", () => Ui.Ok<FormDlg_Gamma>(d => d.GammaValue = 2.0), b => Imaging7.GammaAdjustment(b, 2.0)),
            ["RGBTone"] = F("RGBTone", () => Ui.Ok<FormDlg_RGBTone>(d => { d.TonePercentR = 40; d.TonePercentG = -30; d.TonePercentB = 10; }), b => Imaging7.RGBToneAdjustment(b, 40, -30, 10)),
            ["RGBSwap"] = F("RGBSwap", () => Ui.Answer<FormDlg_RGBSwap>(d => { Ui.Get<RadioButton>(d, "rdo_GBR").Checked = true; Ui.Get<Button>(d, "btn_ok").PerformClick(); }), b => Imaging7.RGBSwapPlane(b, 2)),
            ["NegaPosi"] = F("NegaPosi", null, b => Imaging7.XOR(b, 255, 255, 255)),
            ["XOR"] = F("XOR", () => Ui.Ok<FormDlg_XOR>(d => d.XorColor = Color.FromArgb(0x12, 0x34, 0x56)), b => Imaging7.XOR(b, 0x12, 0x34, 0x56)),
            ["HueRotate"] = F("Hue", () => Ui.Ok<FormDlg_Hue>(d => { d.HueValue = 90; d.SelectedMode = 0; }), b => Imaging7.HueRotate(b, 90)),
            ["HueFix"] = F("Hue", () => Ui.Ok<FormDlg_Hue>(d => { d.HueValue = 200; d.SelectedMode = 1; }), b => Imaging7.HueFix(b, 200)),
            ["Half25p"] = F("Half25p", null, b => Imaging7.HalfToneAdjustment(b, 25)),
            ["Half50p"] = F("Half50p", null, b => Imaging7.HalfToneAdjustment(b, 50)),
            ["Half75p"] = F("Half75p", null, b => Imaging7.HalfToneAdjustment(b, 75)),
            ["GrayScale"] = F("GrayScale", null, b => Imaging7.GrayScale(b)),
            ["Sepia"] = F("Sepia", null, b => Imaging7.Sepia(b)),
            ["EdgeEnhance"] = F("EdgeEnhance", () => Ui.Ok<FormDlg_EdgeEnhance>(d => d.EnhanceValue = 3), b => Imaging7.EdgeEnhance(b, 3)),
            ["BandpassRGB"] = F("BandpassRGB", () => Ui.Ok<FormDlg_BandpassRGB>(d => { Ui.Get<RadioButton>(d, "radio_AND").Checked = true; Ui.Get<NumericUpDown>(d, "num_maxr").Value = 128; }),
                b => Imaging7.BandPassRGB(b, new Imaging7.BandParamRGB(1) { MaximumR = 128 })),
            ["BandpassHSV"] = F("BandpassHSV", () => Ui.Ok<FormDlg_BandpassHSV>(d => { Ui.Get<RadioButton>(d, "radio_AND").Checked = true; Ui.Get<NumericUpDown>(d, "num_maxh").Value = 120; }),
                b => Imaging7.BandPassHSV(b, new Imaging7.BandParamHSV(1) { MaximumH = 120 })),
            ["Emboss"] = F("Emboss", null, b => Imaging7.Emboss(b)),
            ["Contour"] = F("Edge", () => Ui.Ok<FormDlg_ContourDef>(d => { d.SelectedMode = 1; d.Threshold = 100; }), b => Imaging7.ContourDefinition(b, 1, 100)),
            ["Poster"] = F("Poster", () => Ui.Ok<FormDlg_Posterization>(d => { d.RBits = 2; d.GBits = 3; d.BBits = 4; }), b => Imaging7.Posterization(b, 2, 3, 4)),
            ["Solarize"] = F("Solarize", () => Ui.Ok<FormDlg_Solarization>(d => d.MappingMode = 1), b => Imaging7.Solarization(b, 1)),
            ["Mosaic"] = F("Mosaic", () => Ui.Ok<FormDlg_Mosaic>(d => d.BlockSize = 3), b => Imaging7.Mosaic(b, new Size(3, 3))),
            ["Denoising"] = F("Denoising", null, b => Imaging7.DenoisingByMedianFilter(b)),
            ["AlphaXOR"] = Tuple.Create<string, Action, Func<Bitmap, Rectangle, int>>("toolStripMenuItem_AlphaXOR", null, (b, r) => Imaging7.AlphaXOR(b, r)),
            ["AlphaGradient"] = Tuple.Create<string, Action, Func<Bitmap, Rectangle, int>>("toolStripMenuItem_AlphaGradient",
                () => Ui.Answer<FormDlg_AlphaGrad>(d =>
                {
                    Ui.Get<NumericUpDown>(d, "num_a0").Value = 0; Ui.Get<NumericUpDown>(d, "num_a1").Value = 255;
                    Ui.Get<NumericUpDown>(d, "num_a2").Value = 128; Ui.Get<NumericUpDown>(d, "num_a3").Value = 64;
                    Ui.Get<Button>(d, "btn_ok").PerformClick();
                }),
                (b, r) => Imaging7.AlphaGradient(b, r, new byte[] { 0, 255, 128, 64 })),
        };

        // A filter: applied to a copy of the area alone.
        private static Tuple<string, Action, Func<Bitmap, Rectangle, int>> F(string item, Action answer, Func<Bitmap, int> op)
        {
            // Cases can share a dialog: HueRotate and HueFix both click "toolStripMenuItem_Hue",
            // told apart by SelectedMode 0 and 1.
            return Tuple.Create<string, Action, Func<Bitmap, Rectangle, int>>("toolStripMenuItem_" + item, answer, (b, r) =>
            {
                // The crop is always 32bpp ARGB, whatever the source format, and op's return code
                // is passed back so the test can check it is 0.
                using (Bitmap sub = b.Clone(r, PixelFormat.Format32bppArgb))
                {
                    int result = op(sub);
                    // The filtered crop is written back at the area's corner, leaving the rest of
                    // the image as it was.
                    Imaging7.CopyBitmap(sub, 0, 0, b, r.X, r.Y, r.Width, r.Height);
                    return result;
                }
            });
        }

        /// <summary>
        /// Each name must be a key of Cases.
        /// </summary>
        [Theory]
        [InlineData("Brightness")] [InlineData("Gamma")] [InlineData("RGBTone")] [InlineData("RGBSwap")]
        [InlineData("NegaPosi")] [InlineData("XOR")] [InlineData("HueRotate")] [InlineData("HueFix")]
        [InlineData("Half25p")] [InlineData("Half50p")] [InlineData("Half75p")] [InlineData("GrayScale")]
        [InlineData("Sepia")] [InlineData("EdgeEnhance")] [InlineData("BandpassRGB")]
        [InlineData("BandpassHSV")] [InlineData("Emboss")] [InlineData("Contour")] [InlineData("Poster")]
        [InlineData("Solarize")] [InlineData("Mosaic")] [InlineData("Denoising")] [InlineData("AlphaXOR")]
        [InlineData("AlphaGradient")]
        public void JobChangesTheTrackerAreaOrTheWholeImageAsImaging7Does(string name)
        {
            var c = Cases[name];
            Form1 form = Ui.Start();
            Ui.Call(form, "_OpenChildForm", Ui.Pattern(16, 12), "");
            FormChild child = Ui.Child(form);
            // The second pass works on the image already changed by the first, and its
            // Rectangle.Empty tracker is compared against the whole 16x12 area.
            foreach (Rectangle area in new[] { Area, new Rectangle(0, 0, 16, 12) })
            {
                Assert.True(child.SetTracker(area == Area ? area : Rectangle.Empty));
                using (Bitmap expected = Copy(child.ImageBitmap))
                {
                    // Mono: once drawn, libgdiplus keeps a 32bpp ARGB bitmap premultiplied (the child's is painted),
                    // so the colour under a low alpha is rounded or lost; draw the copy once to match.
                    using (Bitmap dummy = new Bitmap(16, 12)) using (Graphics g = Graphics.FromImage(dummy)) g.DrawImage(expected, 0, 0);
                    // The expected image is built before the click, from the same state the menu
                    // job starts from.
                    Assert.Equal(0, c.Item3(expected, area));
                    // Demands a visible change, so a click that did nothing cannot pass.
                    Assert.NotEqual(Pixels(expected), Pixels(child.ImageBitmap));
                    // The answer is registered before the click, since the dialog opens inside the
                    // click.
                    c.Item2?.Invoke();
                    Ui.Click(form, c.Item1);
                    Assert.Equal(Pixels(expected), Pixels(child.ImageBitmap));
                }
            }
            Ui.Close(form);
        }

        // a 1-pixel-wide area comes out as the middle of the same column widened to three
        [Fact]
        public void EmbossOnAOnePixelWideAreaRepeatsTheEdgePixel()
        {
            Form1 form = Ui.Start();
            FormChild child = Ui.Open(form, Ui.Pattern(20, 10));
            // Column 5, the full height of the 20x10 pattern.
            Rectangle area = new Rectangle(5, 0, 1, 10);
            Assert.True(child.SetTracker(area));
            using (Bitmap wide = new Bitmap(3, 10, PixelFormat.Format32bppArgb))
            {
                for (int y = 0; y < 10; y++)
                    for (int x = 0; x < 3; x++) wide.SetPixel(x, y, child.ImageBitmap.GetPixel(5, y));
                Assert.Equal(0, Imaging7.Emboss(wide));
                Ui.Click(form, "toolStripMenuItem_Emboss");
                // Only the middle column of the widened copy is compared with the one-column area.
                Assert.Equal(Pixels(wide, new Rectangle(1, 0, 1, 10)), Pixels(child.ImageBitmap, area));
            }
            Ui.Close(form);
        }

        // Copy a 4x3 block holding black (0,0) and the key colour (3,2), then place it at (9,7) with a click.
        [Theory]
        [InlineData("ImAddOriginal", 0)]
        [InlineData("ImAddHalf", 1)]
        [InlineData("ImAddSubtraction", 2)]
        [InlineData("ImAddBlack", 3)]
        [InlineData("ImAddKeyColor", 4)]
        public void ImageAddAndOverwritePutTheBuiltInClipboardWhereTheBoxIsClicked(string item, int mode)
        {
            // The settings turn on the built-in clipboard and set 111,106,47 as the colour used
            // for mode 4.
            Form1 form = Ui.Start("[Option]", "BuiltInClipBoard=1", "[Parameter]", "SyringColor=111,106,47");
            Ui.Call(form, "_OpenChildForm", Ui.Pattern(16, 12), "");
            FormChild child = Ui.Child(form);
            // The destination reaches x 12 and y 9, still inside the 16x12 image.
            Rectangle src = new Rectangle(0, 0, 4, 3), dst = new Rectangle(9, 7, 4, 3);
            Assert.True(child.SetTracker(src));
            Ui.Click(form, "toolStripMenuItem_Copy");

            using (Bitmap expected = Copy(child.ImageBitmap))
            using (Bitmap sub = expected.Clone(dst, PixelFormat.Format32bppArgb))
            using (Bitmap clip = new Bitmap(src.Width, src.Height, mode < 3 ? PixelFormat.Format32bppArgb : PixelFormat.Format32bppRgb))
            {
                for (int y = 0; y < src.Height; y++)
                    for (int x = 0; x < src.Width; x++)
                        clip.SetPixel(x, y, expected.GetPixel(src.X + x, src.Y + y));
                // The pattern must hold the key colour at (3,2), or the key-colour case would test
                // nothing.
                Assert.Equal(Color.FromArgb(111, 106, 47).ToArgb(), clip.GetPixel(3, 2).ToArgb());
                // Modes 0 to 2 map to ImageAdd with that mode; 3 overwrites with black as key, 4
                // with the key colour.
                Assert.Equal(0, mode < 3 ? Imaging7.ImageAdd(sub, clip, mode) : Imaging7.ImageOverwrite(sub, clip, mode == 3 ? Color.Black : Color.FromArgb(111, 106, 47)));
                Imaging7.CopyBitmap(sub, 0, 0, expected, dst.X, dst.Y, dst.Width, dst.Height);

                // The menu item only picks the mode; the paste happens on the click in the picture
                // box below.
                Ui.Click(form, "toolStripMenuItem_" + item);
                TrackerPictureBox box = Ui.Get<TrackerPictureBox>(child, "pic_view");
                // The move comes first, then the left-button press, both at the destination's
                // top-left corner.
                Ui.Call(box, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, dst.X, dst.Y, 0));
                Ui.Call(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, dst.X, dst.Y, 0));
                // Queued messages are processed before the image is compared.
                Ui.Pump();
                Assert.Equal(Pixels(expected), Pixels(child.ImageBitmap));
            }
            Ui.Close(form);
        }

        // A raw copy (new Bitmap(image) would lose the colour of transparent pixels).
        private static Bitmap Copy(Bitmap src)
        {
            Bitmap dst = new Bitmap(src.Width, src.Height, PixelFormat.Format32bppArgb);
            // CopyBitmap must report 0, or the copy is not used.
            Assert.Equal(0, Imaging7.CopyBitmap(src, 0, 0, dst, 0, 0, src.Width, src.Height));
            return dst;
        }

    }
}

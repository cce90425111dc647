/*
 * Checks that each adjustment dialog's destination preview equals the matching Imaging7 call run
 * on the same crop of a test bitmap, both when the dialog is first shown and after its values
 * change while shown. Dialogs yields one row per dialog, which Row packs in the theory's parameter
 * order. The theory builds the dialog over Pattern's bitmap and Crop, assigns properties through
 * reflection, and does its checks from the Shown event because ShowDialog blocks until the accept
 * button is clicked. Expected builds the reference image, and AssertSamePixels compares it pixel
 * by pixel with the copies taken by Dst.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Xunit;
using Zalmevio.Imaging;

namespace Bellato.Tests
{
    public class PreviewDialogTests
    {
        // A tracker rectangle small enough to be previewed unreduced, so the expected preview is
        // the Imaging7 function applied to the crop itself.
        private static readonly Rectangle Crop = new Rectangle(30, 20, 100, 80);

        // Dialog, its properties in the order Form1 sets them, values set before ShowDialog,
        // values set once it is shown, an out-of-range value for the first property (then set
        // before ShowDialog), and the Imaging7 call the preview must match.
        public static IEnumerable<object[]> Dialogs()
        {
            // Brightness rejects 101: the load-time preview must still match 30 and -20, so the
            // out-of-range assignment must leave the first property unchanged rather than clamp
            // it.
            yield return Row(typeof(FormDlg_Brightness), new[] { "BrightnessPercent", "ContrastPercent" },
                new object[] { 30, -20 }, new object[] { -45, 60 }, 101,
                (b, v) => Imaging7.BrightnessAdjustment(b, (int)v[0], (int)v[1]));
            yield return Row(typeof(FormDlg_RGBTone), new[] { "TonePercentR", "TonePercentG", "TonePercentB" },
                new object[] { 40, -30, 10 }, new object[] { -100, 0, 100 }, -101,
                (b, v) => Imaging7.RGBToneAdjustment(b, (int)v[0], (int)v[1], (int)v[2]));
            // XOR has no out-of-range value, so bad is null and the extra assignment is skipped;
            // the colour's R, G and B bytes are passed separately.
            yield return Row(typeof(FormDlg_XOR), new[] { "XorColor" },
                new object[] { Color.FromArgb(0x12, 0x80, 0xF0) }, new object[] { Color.FromArgb(255, 0, 7) }, null,
                (b, v) => { Color c = (Color)v[0]; return Imaging7.XOR(b, c.R, c.G, c.B); });
            // SelectedMode picks the function: 1 expects HueFix and any other value HueRotate, so
            // the two steps cover both branches.
            yield return Row(typeof(FormDlg_Hue), new[] { "HueValue", "SelectedMode" },
                new object[] { 120, 1 }, new object[] { 359, 0 }, 360,
                (b, v) => (int)v[1] == 1 ? Imaging7.HueFix(b, (int)v[0]) : Imaging7.HueRotate(b, (int)v[0]));
            yield return Row(typeof(FormDlg_EdgeEnhance), new[] { "EnhanceValue" },
                new object[] { -2 }, new object[] { 3 }, 5,
                (b, v) => Imaging7.EdgeEnhance(b, (int)v[0]));
            yield return Row(typeof(FormDlg_ContourDef), new[] { "SelectedMode", "Threshold" },
                new object[] { 1, 30 }, new object[] { 2, 100 }, 3,
                (b, v) => Imaging7.ContourDefinition(b, (int)v[0], (int)v[1]));
            yield return Row(typeof(FormDlg_Posterization), new[] { "RBits", "GBits", "BBits" },
                new object[] { 3, 5, 2 }, new object[] { 1, 8, 6 }, 9,
                (b, v) => Imaging7.Posterization(b, (int)v[0], (int)v[1], (int)v[2]));
            yield return Row(typeof(FormDlg_Solarization), new[] { "MappingMode" },
                new object[] { 2 }, new object[] { 1 }, 3,
                (b, v) => Imaging7.Solarization(b, (int)v[0]));
            // BlockSize is passed as a square Size, so 5 becomes 5×5 and 16 becomes 16×16.
            yield return Row(typeof(FormDlg_Mosaic), new[] { "BlockSize" },
                new object[] { 5 }, new object[] { 16 }, 0,
                (b, v) => Imaging7.Mosaic(b, new Size((int)v[0], (int)v[0])));
        }

        /// <summary>
        /// The lambda returns the Imaging7 status, which Expected requires to be 0.
        /// </summary>
        private static object[] Row(Type t, string[] props, object[] before, object[] shown, object bad,
            Func<Bitmap, object[], int> apply)
        {
            return new object[] { t, props, before, shown, bad, apply };
        }

        [Theory]
        [MemberData(nameof(Dialogs))]
        public void PreviewShowsTheFunctionOfTheCurrentValuesAndOkReturnsThem(Type type, string[] props,
            object[] before, object[] shown, object bad, Func<Bitmap, object[], int> apply)
        {
            using (Bitmap bmp = Pattern(200, 150))
            using (Form dlg = (Form)Activator.CreateInstance(type, bmp, Crop))
            {
                Set(dlg, props, before);
                if (bad != null) type.GetProperty(props[0]).SetValue(dlg, bad);

                Bitmap atLoad = null, afterChange = null;
                Exception error = null;
                dlg.Shown += (s, e) =>
                {
                    // Errors are kept rather than thrown so the accept click below still runs and
                    // ShowDialog returns; they are asserted after it.
                    try
                    {
                        atLoad = Dst(dlg);
                        Set(dlg, props, shown);
                        afterChange = Dst(dlg);
                    }
                    catch (Exception ex) { error = ex; }
                    dlg.AcceptButton.PerformClick();
                };

                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
                Assert.Null(error);
                // After OK the properties must read back the values set while shown, in props
                // order.
                Assert.Equal(shown, Array.ConvertAll(props, p => type.GetProperty(p).GetValue(dlg)));
                AssertSamePixels(Expected(bmp, apply, before), atLoad);
                AssertSamePixels(Expected(bmp, apply, shown), afterChange);
            }
        }

        private static void Set(Form dlg, string[] props, object[] values)
        {
            for (int i = 0; i < props.Length; i++) dlg.GetType().GetProperty(props[i]).SetValue(dlg, values[i]);
        }

        // a copy: the dialog disposes a preview when it draws the next one
        private static Bitmap Dst(Form dlg)
        {
            // Find also searches nested controls; [0] throws when no control is named pic_dst.
            return (Bitmap)((PictureBox)dlg.Controls.Find("pic_dst", true)[0]).Image.Clone();
        }

        private static Bitmap Expected(Bitmap bmp, Func<Bitmap, object[], int> apply, object[] values)
        {
            // The crop is cut from the full bitmap at 32bpp; Crop lies inside the 200×150 pattern,
            // x 30 to 130 and y 20 to 100.
            Bitmap crop = bmp.Clone(Crop, PixelFormat.Format32bppArgb);
            Assert.Equal(0, apply(crop, values));
            return crop;
        }

        // Colour gradients with a checkerboard on blue, so filters and edges have something to do.
        private static Bitmap Pattern(int w, int h)
        {
            Bitmap bmp = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            // Red rises with x and green with y; blue alternates between 20 and 220 on 10-pixel
            // squares, e.g. (15,3) gives (1 + 0) % 2 = 1, so blue is 220.
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    bmp.SetPixel(x, y, Color.FromArgb(255, x * 255 / w, y * 255 / h, ((x / 10 + y / 10) % 2) * 200 + 20));
            return bmp;
        }

        private static void AssertSamePixels(Bitmap expected, Bitmap actual)
        {
            // A null actual means the Shown handler failed before taking that copy, and it is
            // reported here instead of as a null dereference.
            Assert.NotNull(actual);
            Assert.Equal(expected.Size, actual.Size);
            for (int y = 0; y < expected.Height; y++)
                for (int x = 0; x < expected.Width; x++)
                    Assert.True(expected.GetPixel(x, y) == actual.GetPixel(x, y), $"pixel ({x},{y})");
        }
    }
}

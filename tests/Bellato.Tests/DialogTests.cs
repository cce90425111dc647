/*
 * Drives three windows without user input: the new-image dialog, the colour-depth dialog and the
 * image viewer. ShowAndOk opens a dialog modally and, once it is on screen, makes the test's
 * changes and clicks the accept button. ShowDialog then returns after the dialog's own OK handling
 * has run, and the tests read the result properties it set. The viewer test shows a window over
 * the primary screen, renders it into a bitmap and samples pixels just inside and outside the
 * expected edges of the scaled image.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Xunit;
using Zalmevio.Forms;

namespace Bellato.Tests
{
    public class DialogTests
    {
        private static T Find<T>(Form f, string name) where T : Control
        {
            // Searches all nested controls and takes the first match; throws if no control has
            // that name.
            return (T)f.Controls.Find(name, true)[0];
        }

        // Shows the dialog modally, runs `act` on its controls, then presses OK.
        private static DialogResult ShowAndOk(Form dlg, Action act)
        {
            // The handler runs only once the modal loop is showing the form, so the click can
            // close it and let ShowDialog return. The dialog must have an AcceptButton, or the
            // cast call fails.
            dlg.Shown += (s, e) => { act(); ((IButtonControl)dlg.AcceptButton).PerformClick(); };
            return dlg.ShowDialog();
        }

        [Fact]
        public void NewKeepsWidthTwoForTheColourBar()
        {
            using (FormDlg_New dlg = new FormDlg_New())
            {
                dlg.NewType = 1;
                dlg.NewWidth = 1;
                dlg.NewHeight = 384;
                Assert.Equal(DialogResult.OK, ShowAndOk(dlg, () => { }));
                // The width of 1 set for type 1 comes back as 2 after OK; the height is not
                // checked.
                Assert.Equal(2, dlg.NewWidth);
            }
        }

        [Fact]
        public void ColorResolutionOffersOnlyTheDepthsTheColoursFit()
        {
            using (Bitmap bmp = new Bitmap(17, 1, PixelFormat.Format32bppArgb))
            {
                // Seventeen distinct reds, R = 0, 10, …, 160. That is more than the 2 or 16
                // entries of a 1-bit or 4-bit palette, but fits in 8 bits, so only the 8-bit
                // options should stay enabled.
                for (int x = 0; x < 17; x++) bmp.SetPixel(x, 0, Color.FromArgb(x * 10, 0, 0));
                using (FormDlg_ColorResolution dlg = new FormDlg_ColorResolution(bmp, 32))
                {
                    Assert.False(Find<RadioButton>(dlg, "rdo_bpp1").Enabled);
                    Assert.False(Find<RadioButton>(dlg, "rdo_bpp4").Enabled);
                    Assert.True(Find<RadioButton>(dlg, "rdo_bpp8").Enabled);
                    Assert.True(Find<RadioButton>(dlg, "rdo_gray8").Enabled);
                    ShowAndOk(dlg, () => Find<RadioButton>(dlg, "rdo_bpp8").Checked = true);
                    // Choosing the 8-bit palette radio is reported as type 3.
                    Assert.Equal(3, dlg.NewResolutionType);
                }
            }
        }

        [Fact]
        public void FormViewShrinksALargeImageToFitTheScreen()
        {
            Rectangle scr = Screen.PrimaryScreen.Bounds;
            // Three screens wide and two high: the width must shrink by 3 and the height by 2, and
            // the larger factor, 3, keeps the whole image on screen.
            Size big = new Size(scr.Width * 3, scr.Height * 2);
            // a third of its size fills the width; the height is centred
            Size size = new Size(scr.Width, scr.Height * 2 / 3);
            // Centring the 2H/3 image in H leaves H/6 above and below. For example, on a 1920x1080
            // screen the image is 1920x720 at y = 180.
            Point at = new Point(0, scr.Height / 6);

            using (Bitmap bmp = new Bitmap(big.Width, big.Height))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.Red);
                FormView view = new FormView(bmp, false);
                view.StartPosition = FormStartPosition.Manual;
                view.Location = scr.Location;
                view.Show();
                Application.DoEvents();
                // The client area must fill the screen exactly; the sample coordinates below
                // assume this.
                Assert.Equal(scr.Size, view.ClientSize);
                using (Bitmap shot = new Bitmap(scr.Width, scr.Height))
                {
                    view.DrawToBitmap(shot, new Rectangle(Point.Empty, scr.Size));
                    int cx = at.X + size.Width / 2;
                    // Samples the middle column two pixels outside and inside each horizontal
                    // edge: black background outside, red image inside.
                    Assert.Equal(Color.Black.ToArgb(), shot.GetPixel(cx, at.Y - 2).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(cx, at.Y + 2).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(cx, at.Y + size.Height - 2).ToArgb());
                    Assert.Equal(Color.Black.ToArgb(), shot.GetPixel(cx, at.Y + size.Height + 2).ToArgb());
                }
                view.Close();
            }
        }
    }
}

/*
 * Exercises the main form's file menu end to end: creating new images, opening, closing with the
 * save prompt, overwriting, saving under a new name, exiting with settings, printing and print
 * preview. Each test starts a form, sometimes with profile lines, and sets up the answer to the
 * dialog or message box a menu item raises before clicking that item. It then checks the child
 * windows, the files on disk or the rendered pixels. Test files are written from Ui.Pattern by
 * MakeFile and read back by Load, which sends .tga, .raw and .q0 to the Zalmevio.Imaging codecs
 * and every other extension to Bitmap. AssertNegated compares a saved file with the inverted
 * pattern.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Bellato.Tests.Ui;
using Zalmevio.Imaging;

namespace Bellato.Tests
{
    public class FileJobTests
    {
        // 新規作成: 各タイプの四隅(左上,右上,左下,右下)と中央の色。c1=赤 c2=緑 c3=青 c4=黄, "-" は見ない。
        // 6 (4点グラデーション) は libgdiplus の PathGradientBrush が SurroundColors を無視して CenterColor(白) で塗るので中央だけ
        [Theory]
        [InlineData(0, "FF0000 FF0000 FF0000 FF0000 FF0000")]
        [InlineData(1, "FF0000 FF0000 FF0000 FF0000 00FFFF")]
        [InlineData(2, "FF0000 00FF00 FF0000 00FF00 -")]
        [InlineData(3, "FF0000 FF0000 0000FF 0000FF -")]
        [InlineData(4, "FF0000 - - FFFF00 -")]
        [InlineData(5, "- 00FF00 0000FF - -")]
        [InlineData(6, "- - - - FFFFFF")]
        [InlineData(7, "FF0000 00FF00 0000FF FFFF00 -")]
        public void NewImageBuildsEachType(int type, string expected)
        {
            Form1 form = Ui.Start();
            // The dialog's values are set up before the click that shows it. Every dialog, file
            // picker and message box in this class follows the same order.
            Ui.Ok<FormDlg_New>(d => { d.NewType = type; d.NewWidth = 64; d.NewHeight = 48; d.Color1 = Color.Red; d.Color2 = Color.Lime; d.Color3 = Color.Blue; d.Color4 = Color.Yellow; });
            Ui.Click(form, "toolStripMenuItem_New");
            FormChild child = Ui.Child(form);
            Assert.Equal(new Size(64, 48), child.BitmapSize);
            // A new image has no file yet, so its name stays empty until Save As or Overwrite
            // gives it one.
            Assert.Equal("", child.ImageFileName);
            // The four corners of a 64x48 image are (0,0), (63,0), (0,47) and (63,47), and its
            // centre is (32,24). They follow the order of the columns in each expected string.
            Point[] at = { new Point(0, 0), new Point(63, 0), new Point(0, 47), new Point(63, 47), new Point(32, 24) };
            string[] want = expected.Split(' ');
            for (int i = 0; i < at.Length; i++)
                if (want[i] != "-") Near(Color.FromArgb(Convert.ToInt32("FF" + want[i], 16)), child.ImageBitmap.GetPixel(at[i].X, at[i].Y), 40);
            Ui.Close(form);
        }

        [Fact]
        public void OpenLoadsEveryFormatAtOnce()
        {
            string dir = Ui.TempDir();
            string[] exts = { "jpg", "jpeg", "png", "bmp", "gif", "tif", "tga", "raw", "q0" };
            string[] files = new string[exts.Length];
            // File i is (10+i) by (20-i), so f8.q0 is 18x12. Because every size differs, the check
            // below proves each window holds its own file.
            for (int i = 0; i < exts.Length; i++) files[i] = MakeFile(dir, "f" + i + "." + exts[i], 10 + i, 20 - i);
            Form1 form = Ui.Start();
            Ui.FileDialog(files);
            Ui.Click(form, "toolStripMenuItem_Open");
            Assert.Equal(exts.Length, form.MdiChildren.Length);
            for (int i = 0; i < exts.Length; i++)
            {
                // Single fails if a file is missing or opened twice, so it also checks that names
                // map one to one to windows.
                FormChild c = form.MdiChildren.Cast<FormChild>().Single(f => f.ImageFileName == files[i]);
                Assert.Equal(new Size(10 + i, 20 - i), c.BitmapSize);
            }
            Ui.Close(form);
        }

        [Fact]
        public void OpenOfAForeignFileShowsTheErrorAndOpensNothing()
        {
            string dir = Ui.TempDir();
            string bad = Path.Combine(dir, "bad.png");
            // Nine arbitrary bytes under a .png name, so the open fails on content and not on
            // extension.
            File.WriteAllBytes(bad, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 });
            string good = Ui.SavePattern(dir, "good.png", 8, 8);
            Form1 form = Ui.Start();
            // The bad file comes first. Although the second file is valid, the asserts show that
            // no window opens at all.
            Ui.FileDialog(bad, good);
            Ui.Click(form, "toolStripMenuItem_Open");
            Assert.Empty(form.MdiChildren);
            Assert.StartsWith("bad.png: ", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel_State").Text);
            Ui.Close(form);
        }

        [Fact]
        public void CloseOfATouchedWindowAsksAndYesSaves()
        {
            string file = Ui.SavePattern(Ui.TempDir(), "c.png", 12, 8);
            // NoqueryMdiClose=0 makes Close ask about the unsaved change, so the queued Yes below
            // is used.
            Form1 form = Ui.Start("[Option]", "NoqueryMdiClose=0");
            Ui.FileDialog(file);
            Ui.Click(form, "toolStripMenuItem_Open");
            Ui.Click(form, "toolStripMenuItem_NegaPosi");
            Assert.True(Ui.Child(form).Touched);
            Ui.Message(DialogResult.Yes);
            Ui.Click(form, "toolStripMenuItem_Close");
            Assert.Empty(form.MdiChildren);
            // The tolerance is 0 because PNG is lossless.
            AssertNegated(file, 12, 8, 0);
            Ui.Close(form);
        }

        // when Yes can't save (an extension Save doesn't know) the window and its change stay
        [Fact]
        public void CloseKeepsTheTouchedWindowWhenYesCannotSave()
        {
            string dir = Ui.TempDir();
            string file = Path.Combine(dir, "c.xyz");
            // The file's content is still PNG under an unknown extension. Open accepts it, but
            // Save cannot pick a format for .xyz.
            File.Move(Ui.SavePattern(dir, "c.png", 12, 8), file);
            Form1 form = Ui.Start("[Option]", "NoqueryMdiClose=0");
            Ui.FileDialog(file);
            Ui.Click(form, "toolStripMenuItem_Open");
            Ui.Click(form, "toolStripMenuItem_NegaPosi");
            Ui.Message(DialogResult.Yes);
            Ui.Click(form, "toolStripMenuItem_Close");
            // The failed save keeps the window open and leaves it Touched, so the change is not
            // lost.
            Assert.Single(form.MdiChildren);
            Assert.True(Ui.Child(form).Touched);
            Ui.Close(form);
        }

        // .jpeg/.tiff は _SaveImageFile が .jpg/.tif と同じに扱うことで保存できる
        [Theory]
        [InlineData("png")]
        [InlineData("jpeg")]
        [InlineData("tiff")]
        public void OverwriteSavesTheOpenedFileAfterYes(string ext)
        {
            string file = MakeFile(Ui.TempDir(), "o." + ext, 16, 12);
            Form1 form = Ui.Start();
            Ui.FileDialog(file);
            Ui.Click(form, "toolStripMenuItem_Open");
            Ui.Click(form, "toolStripMenuItem_NegaPosi");
            Ui.Message(DialogResult.Yes);
            Ui.Click(form, "toolStripMenuItem_Overwrite");
            // A successful overwrite clears Touched.
            Assert.False(Ui.Child(form).Touched);
            // JPEG is lossy, so its round trip may drift by up to 48 per channel. PNG and TIFF
            // must match exactly.
            AssertNegated(file, 16, 12, ext == "jpeg" ? 48 : 0);
            Ui.Close(form);
        }

        [Fact]
        public void OverwriteOfAnUntitledImageAsksForAName()
        {
            string file = Path.Combine(Ui.TempDir(), "u.bmp");
            Form1 form = Ui.Start();
            // Type 0 fills the whole image with Color1, as the first row of NewImageBuildsEachType
            // shows.
            Ui.Ok<FormDlg_New>(d => { d.NewType = 0; d.NewWidth = 9; d.NewHeight = 7; d.Color1 = Color.Blue; });
            Ui.Click(form, "toolStripMenuItem_New");
            // An untitled image has no path to overwrite, so Overwrite falls back to a file
            // picker. That is why this answer is queued.
            Ui.FileDialog(file);
            Ui.Click(form, "toolStripMenuItem_Overwrite");
            Assert.Equal(file, Ui.Child(form).ImageFileName);
            // BMP is lossless, so the pixel must be exactly blue.
            using (Bitmap b = new Bitmap(file)) Assert.Equal(Color.Blue.ToArgb(), b.GetPixel(3, 3).ToArgb());
            Ui.Close(form);
        }

        [Theory]
        [InlineData("jpg")]
        [InlineData("bmp")]
        [InlineData("png")]
        [InlineData("tif")]
        [InlineData("gif")]
        [InlineData("tga")]
        [InlineData("raw")]
        [InlineData("q0")]
        public void SaveAsWritesEachFormat(string ext)
        {
            string dir = Ui.TempDir();
            string src = Ui.SavePattern(dir, "src.png", 21, 13);
            string file = Path.Combine(dir, "s." + ext);
            Form1 form = Ui.Start();
            Ui.FileDialog(src);
            Ui.Click(form, "toolStripMenuItem_Open");
            Ui.FileDialog(file);
            Ui.Click(form, "toolStripMenuItem_SaveAs");
            FormChild child = Ui.Child(form);
            Assert.Equal(file, child.ImageFileName);
            // The window title becomes the bare file name, without its directory.
            Assert.Equal("s." + ext, child.Text);
            using (Bitmap b = Load(file)) Assert.Equal(new Size(21, 13), b.Size);
            Ui.Close(form);
        }

        [Fact]
        public void ExitWritesTheSettingsThatTheNextStartReads()
        {
            Form1 form = Ui.Start("[Option]", "PrintDateTime=0");
            // This hides the Edit toolbar. The exit should then write Edit=0.
            Ui.Click(form, "toolStripMenuItem_TBEdit");
            // The private print-date flag is flipped directly, against the PrintDateTime=0 the
            // form started with.
            Ui.Set(form, "m_print_datetime", true);
            Ui.Click(form, "toolStripMenuItem_Exit");
            string ini = File.ReadAllText(Ui.Profile);
            Assert.Contains("[Location]", ini);
            Assert.Contains("Edit=0", ini);
            form.Dispose();
            // A plain Form1 is built here so that it starts from the profile the exit just wrote.
            form = new Form1();
            form.Show();
            Ui.Pump();
            Assert.False(Ui.Get<ToolStrip>(form, "toolStrip_Edit").Visible);
            Assert.True(Ui.Get<bool>(form, "m_print_datetime"));
            Ui.Close(form);
        }

        [Fact]
        public void PrintSendsThePageToThePrinter()
        {
            string pdfdir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // Files already in the folder are noted first, so Except below finds only the PDF from
            // this print.
            string[] before = Directory.Exists(pdfdir) ? Directory.GetFiles(pdfdir) : new string[0];
            Form1 form = Ui.Start("[Option]", "PrintImageTitle=1", "PrintDateTime=1");
            Ui.Ok<FormDlg_New>(d => { d.NewType = 0; d.NewWidth = 91; d.NewHeight = 60; d.Color1 = Color.Red; });
            Ui.Click(form, "toolStripMenuItem_New");
            PrintDialogOk();
            Ui.Click(form, "toolStripMenuItem_Print");
            Ui.Close(form);
            // cups-pdf が ~/PDF に書く。その PDF に 91 幅の画像がある
            string pdf = null;
            // The loop polls up to 600 times at 100 ms, about 60 s, because the printer writes the
            // PDF in the background.
            for (int i = 0; i < 600 && pdf == null; i++)
            {
                System.Threading.Thread.Sleep(100);
                // A file only counts once it contains the %%EOF end marker. A half-written PDF
                // would fail the width check.
                pdf = Directory.Exists(pdfdir) ? Directory.GetFiles(pdfdir).Except(before).FirstOrDefault(f => File.ReadAllText(f).Contains("%%EOF")) : null;
            }
            Assert.NotNull(pdf);
            // "/Width 91" appears in the PDF's image dictionary only if the 91-pixel-wide image
            // was printed.
            Assert.Contains("/Width 91", File.ReadAllText(pdf));
        }

        // プレビューは PrintPreviewDialog の文書を PreviewPrintController で描き、ページの画素を見る
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PrintPreviewDrawsAllImagesWithTitleAndDateAsSet(bool titleAndDate)
        {
            string on = titleAndDate ? "1" : "0";
            // PrintAllClients=1 puts both child windows on the page, so red and blue must both
            // appear.
            Form1 form = Ui.Start("[Option]", "PrintAllClients=1", "PrintImageTitle=" + on, "PrintDateTime=" + on);
            foreach (Color c in new[] { Color.Red, Color.Blue })
            {
                Ui.Ok<FormDlg_New>(d => { d.NewType = 0; d.NewWidth = 80; d.NewHeight = 50; d.Color1 = c; });
                Ui.Click(form, "toolStripMenuItem_New");
            }
            int[] page = null;
            Ui.Answer<PrintPreviewDialog>(d =>
            {
                PreviewPrintController pc = new PreviewPrintController();
                // PreviewPrintController renders each page to an image instead of sending it to a
                // printer, so the page can be read back as pixels.
                d.Document.PrintController = pc;
                d.Document.Print();
                PreviewPageInfo[] pages = pc.GetPreviewPageInfo();
                page = Pixels((Bitmap)pages[0].Image);
                d.Close();
            });
            Ui.Click(form, "toolStripMenuItem_PrintPreview");
            Assert.NotNull(page);
            Assert.Contains(Color.Red.ToArgb(), page);
            Assert.Contains(Color.Blue.ToArgb(), page);
            // A dark, low-saturation pixel can only come from the title or date text. Red, blue
            // and white all fail one of these tests, so such a pixel appears exactly when
            // titleAndDate is on.
            Assert.Equal(titleAndDate, page.Any(p => Color.FromArgb(p).GetBrightness() < 0.3f && Color.FromArgb(p).GetSaturation() < 0.2f));
            Ui.Close(form);
        }

        [Fact]
        public void PrinterSettingsKeepsTheChosenPrinter()
        {
            Form1 form = Ui.Start();
            PrintDialogOk();
            Ui.Click(form, "toolStripMenuItem_PrintSetting");
            // The printer named "PDF" is the one the dialog's OK accepted, and the form must keep
            // it in m_printerSettings.
            Assert.Equal("PDF", Ui.Get<PrinterSettings>(form, "m_printerSettings").PrinterName);
            Ui.Close(form);
        }

        // Mono の PrintDialog (CommonDialog.DialogForm) の OK を押す
        private static void PrintDialogOk()
        {
            // The print dialog has no public type to wait for, so it is found by its runtime type
            // name and its OK button is clicked.
            Ui.AnswerWhen(f => f.GetType().Name == "DialogForm", f => Ui.Controls(f).OfType<Button>().First(b => b.Text == "OK").PerformClick());
        }

        /// <summary>
        /// Each RGB channel may differ by at most tol; alpha is not compared.
        /// </summary>
        private static void Near(Color want, Color got, int tol)
        {
            Assert.True(Math.Abs(want.R - got.R) <= tol && Math.Abs(want.G - got.G) <= tol && Math.Abs(want.B - got.B) <= tol,
                string.Format("expected {0} got {1}", want, got));
        }

        private static Bitmap Load(string file)
        {
            string msg;
            // The extension match is case-sensitive, so ".TGA" would go to Bitmap.
            switch (Path.GetExtension(file))
            {
                case ".tga": return Im7Targa.Load(file, out msg);
                case ".raw": return Im7HsiRaw.Load(file, out msg);
                case ".q0": return Im7Q0.Load(file, out msg);
                default: using (FileStream fs = File.OpenRead(file)) return new Bitmap(fs);
            }
        }

        // 保存済みファイルが元の模様(Ui.Pattern)の反転になっている
        private static void AssertNegated(string file, int w, int h, int tol)
        {
            // Two inner points are sampled, (1,1) and (w-2,h-2). For 12x8 that is (1,1) and
            // (10,6).
            using (Bitmap b = Load(file))
            using (Bitmap p = Ui.Pattern(w, h))
                foreach (Point q in new[] { new Point(1, 1), new Point(w - 2, h - 2) })
                {
                    Color c = p.GetPixel(q.X, q.Y);
                    // The expected colour inverts each channel, so 200 becomes 55.
                    Near(Color.FromArgb(255 - c.R, 255 - c.G, 255 - c.B), b.GetPixel(q.X, q.Y), tol);
                }
        }

        // 拡張子に合わせて Ui.Pattern を書く
        private static string MakeFile(string dir, string name, int w, int h)
        {
            string path = Path.Combine(dir, name);
            string msg;
            using (Bitmap bmp = Ui.Pattern(w, h))
                switch (Path.GetExtension(name))
                {
                    case ".tga": Im7Targa.Save(bmp, path, false, out msg); break;
                    case ".raw": Im7HsiRaw.Save(bmp, path, out msg); break;
                    case ".q0": Im7Q0.Save(bmp, path, out msg); break;
                    case ".jpg": case ".jpeg": bmp.Save(path, ImageFormat.Jpeg); break;
                    case ".tif": case ".tiff": bmp.Save(path, ImageFormat.Tiff); break;
                    case ".bmp": bmp.Save(path, ImageFormat.Bmp); break;
                    case ".gif": bmp.Save(path, ImageFormat.Gif); break;
                    // .png and any other unlisted extension are written as PNG.
                    default: bmp.Save(path, ImageFormat.Png); break;
                }
            return path;
        }
    }
}

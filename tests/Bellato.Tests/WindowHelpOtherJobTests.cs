/*
 * Exercises the main window's Window and Help menus, file and catalogue drops, the Ctrl+Q mask,
 * the status bar and program start-up. Most tests run Form1 in this process through Ui: Start
 * writes the profile and shows the form, menu items are clicked by field name, modal dialogs are
 * answered by timers queued before the click that opens them, and private drag, key and timer
 * handlers are invoked by reflection. The start-up tests instead launch the program under mono
 * with Run and find its window through xdotool. Mask results are compared with direct Q0Imaging
 * calls, and tests that start a form end with Ui.Close.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using W32 = Zalmevio.Win32.CsWin32;

namespace Bellato.Tests
{
    /// <summary>Window and Help menus, drops, Ctrl+Q mask, the status bar and the program's start.</summary>
    public class WindowHelpOtherJobTests
    {
        [Fact]
        public void CascadeAndTileLayOutTheChildren()
        {
            Form1 form = Ui.Start();
            Open(form, 3);
            // All three children start at the origin, so any spread seen afterwards comes from
            // Cascade.
            foreach (Form c in form.MdiChildren) c.Location = Point.Empty;
            Ui.Click(form, "toolStripMenuItem_Cascade");
            // Ordered by X, the cascaded windows must step both right and down, each one strictly
            // beyond the previous.
            Point[] at = form.MdiChildren.Select(c => c.Location).OrderBy(p => p.X).ToArray();
            Assert.True(at[0].X < at[1].X && at[1].X < at[2].X && at[0].Y < at[1].Y && at[1].Y < at[2].Y);
            Ui.Click(form, "toolStripMenuItem_Tile");
            // After Tile the children must share the top edge and sit side by side without
            // horizontal overlap.
            Rectangle[] tiles = form.MdiChildren.Select(c => c.Bounds).OrderBy(r => r.X).ToArray();
            Assert.All(tiles, r => Assert.Equal(0, r.Y));
            Assert.True(tiles[0].Right <= tiles[1].X && tiles[1].Right <= tiles[2].X);
            Ui.Close(form);
        }

        [Fact]
        public void FullScreenShowsATopLevelViewThatAClickOrAKeyCloses()
        {
            Form1 form = Ui.Start();
            Open(form, 1);
            // Full screen is opened twice, closed once by a left click and once by Space; Single
            // would throw if the first view were still open when the second is sought.
            foreach (Action<Form> close in new Action<Form>[] {
                v => Ui.Call(v, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)),
                v => Ui.Call(v, "OnKeyDown", new KeyEventArgs(Keys.Space)) })
            {
                Ui.Click(form, "toolStripMenuItem_FullScreen");
                Form view = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "FormView");
                Assert.True(view.Visible && view.TopLevel && !view.IsMdiChild);
                // The view must cover the whole screen that holds the main window.
                Assert.Equal(Screen.GetBounds(form), view.Bounds);
                close(view);
                Ui.Pump();
                Assert.True(view.IsDisposed);
            }
            Ui.Close(form);
        }

        [Fact]
        public void FitWindowSizesTheChildToItsImage()
        {
            Form1 form = Ui.Start();
            Open(form, 1);
            FormChild child = Ui.Child(form);
            // The pattern images are 160×120, so the client is shrunk first to make Fit Window
            // change something.
            child.ClientSize = new Size(120, 90);
            Ui.Click(form, "toolStripMenuItem_FitClient");
            Assert.Equal(child.BitmapSize, child.ClientSize);
            Ui.Close(form);
        }

        [Fact]
        public void CloseAllClosesEveryChildWithoutAskingWhenNoqueryAllClose()
        {
            // No message box answer is queued, so closing a touched child must go ahead without
            // asking, given NoqueryAllClose=1 in [Option].
            Form1 form = Ui.Start("[Option]", "NoqueryAllClose=1");
            Open(form, 2);
            Ui.Child(form).Touched = true;
            Ui.Click(form, "toolStripMenuItem_CloseAll");
            Assert.Empty(form.MdiChildren);
            // With no child left, the size label is blank and the Color menu is no longer among
            // the main menu items.
            Assert.Equal("", Ui.Get<ToolStripItem>(form, "toolStripStatusLabel_Size").Text);
            Assert.DoesNotContain(Ui.Get<ToolStripItem>(form, "toolStripMenuItem_Color"), form.MainMenuStrip.Items.Cast<ToolStripItem>());
            Ui.Close(form);
        }

        [Fact]
        public void WindowListActivatesTheChosenWindowAndShowsItsSize()
        {
            Form1 form = Ui.Start();
            // Only the first window is 30×20, so the size label shows which child is active.
            FormChild first = Ui.Open(form, Ui.Solid(30, 20, Color.Red));
            Ui.Open(form, Ui.Solid(16, 8, Color.Red));
            ToolStripMenuItem list = Ui.Get<ToolStripMenuItem>(form, "toolStripMenuItem_Window");
            // Showing the drop-down fills in the MDI window list, whose entries end with each
            // child's caption.
            list.ShowDropDown();
            list.DropDownItems.Cast<ToolStripItem>().First(i => i.Text.EndsWith(first.Text)).PerformClick();
            Ui.Pump();
            Assert.Same(first, form.ActiveMdiChild);
            // Width and height are each right-aligned in four characters.
            Assert.Equal("  30 x   20", Ui.Get<ToolStripItem>(form, "toolStripStatusLabel_Size").Text);
            Ui.Close(form);
        }

        [Fact]
        public void OptionsAreTakenOverAndSavedAtExit()
        {
            Form1 form = Ui.Start();
            // Queued before the click because the option dialog's ShowDialog blocks until this
            // answer presses OK.
            Ui.Answer<FormDlg_Option>(d =>
            {
                // Index 2 and the NONE radio button are read back below as TBTxtImgRelation 2 and
                // SaveTIFF_Compress 0.
                d.RenderXPStyle = false; d.ShowTBCaption = false; Ui.Get<ComboBox>(d, "cmb_tximrelation").SelectedIndex = 2;
                d.NoqueryMdiClose = false; d.NoqueryAllClose = true; d.EnableBuiltInClipBoard = true;
                d.CatalogManagerPath = "/bin/true"; d.JPEG_Quality = 40; Ui.Get<RadioButton>(d, "rdo_tiffcomp_NONE").Checked = true;
                d.BMP_ForceSave24bpp = d.PNG_ForceSave24bpp = d.TIFF_ForceSave24bpp = d.TGA_ForceSave24bpp = true;
                d.PrintAllMdiClients = d.PrintImageTitle = d.PrintDateTime = true;
                Ui.Get<Button>(d, "btn_ok").PerformClick();
            });
            Ui.Click(form, "toolStripMenuItem_Option");
            // With captions off, the CMN toolbar button shows only its image.
            Assert.Equal(ToolStripItemDisplayStyle.Image, Ui.Get<ToolStripItem>(form, "toolStripButton_CMN").DisplayStyle);
            // The profile is read only after Ui.Close, so the options must have been written by
            // the time the form closes.
            Ui.Close(form);
            string[] on = { "NoqueryAllClose", "BuiltInClipBoard", "SaveBMP_Force24bpp", "SavePNG_Force24bpp", "SaveTIFF_Force24bpp",
                "SaveTGA_Force24bpp", "PrintAllClients", "PrintImageTitle", "PrintDateTime" };
            string[] off = { "RenderXPStyle", "ShowTBCaption", "NoqueryMdiClose" };
            // Each read passes the default opposite to the expected value, so a missing key fails
            // the check as well as a wrong one.
            Assert.All(on, k => Assert.True(W32.CsGetProfile("Option", k, false, Ui.Profile), k));
            Assert.All(off, k => Assert.False(W32.CsGetProfile("Option", k, true, Ui.Profile), k));
            Assert.Equal(2, W32.CsGetProfile("Option", "TBTxtImgRelation", 0, Ui.Profile));
            Assert.Equal(40, W32.CsGetProfile("Option", "SaveJPEG_Quality", 0, Ui.Profile));
            Assert.Equal(0, W32.CsGetProfile("Option", "SaveTIFF_Compress", 1, Ui.Profile));
            Assert.Equal("/bin/true", W32.CsGetProfile("Option", "CmnPathName", "", Ui.Profile));
        }

        [Fact]
        public void AboutShowsItsDialog()
        {
            Form1 form = Ui.Start();
            bool shown = false;
            // Closing the dialog from the answer lets ShowDialog return; shown proves the About
            // dialog was the modal form found.
            Ui.Answer<FormDlg_About>(d => { shown = true; d.Close(); });
            Ui.Click(form, "toolStripMenuItem_About");
            Assert.True(shown);
            Ui.Close(form);
        }

        [Fact]
        public void CatalogManagerNamedInOptionsIsStarted()
        {
            string dir = Ui.TempDir(), mark = Path.Combine(dir, "ran"), script = Path.Combine(dir, "cmn.sh");
            // The script leaves a mark file when run; chmod makes it executable so it can be
            // started directly.
            File.WriteAllText(script, "#!/bin/sh\necho ran > '" + mark + "'\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            Form1 form = Ui.Start();
            Ui.Answer<FormDlg_Option>(d => { d.CatalogManagerPath = script; Ui.Get<Button>(d, "btn_ok").PerformClick(); });
            Ui.Click(form, "toolStripMenuItem_Option");
            Ui.Click(form, "toolStripMenuItem_CMN");
            // The start is asynchronous, so the mark is polled for up to ten seconds.
            Assert.True(Wait(() => File.Exists(mark), 10000));
            // The state label must not mention the script after a successful start.
            Assert.DoesNotContain("cmn.sh", Ui.Get<ToolStripItem>(form, "toolStripStatusLabel_State").Text);
            Ui.Close(form);
        }

        [Fact]
        public void DroppedFilesOpenUntilTheFirstThatCannotBeRead()
        {
            string dir = Ui.TempDir();
            string a = Ui.SavePattern(dir, "a.png", 20, 10), b = Ui.SavePattern(dir, "b.png", 8, 6), bad = Path.Combine(dir, "bad.png");
            File.WriteAllText(bad, "not an image");
            Form1 form = Ui.Start();
            // The second a follows the unreadable file, so only a and b may open: the drop stops
            // at bad.png and reports it in the state label.
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { a, b, bad, a });
            // Drop returns Copy only if DragEnter accepted the file list.
            Assert.Equal(DragDropEffects.Copy, Drop(form, data));
            Assert.Equal(new[] { a, b }, form.MdiChildren.Select(c => ((FormChild)c).ImageFileName).OrderBy(n => n));
            Assert.StartsWith("bad.png: ", Ui.Get<ToolStripItem>(form, "toolStripStatusLabel_State").Text);
            Ui.Close(form);
        }

        [Fact]
        public void CatalogItemDropOpensTheImageItemsOnTheClipboard()
        {
            string dir = Ui.TempDir();
            string a = Ui.SavePattern(dir, "画像.png", 20, 10), b = Ui.SavePattern(dir, "b.bmp", 8, 6);
            // Three records of 8192 bytes each hold a name encoded in code page 932, starting at
            // byte 2; the drag itself carries only the count 3, and the names come from the
            // clipboard.
            byte[] records = new byte[3 * 8192];
            string[] names = { a, Path.Combine(dir, "song.mp3"), b };
            for (int i = 0; i < 3; i++)
                Encoding.GetEncoding(932).GetBytes(names[i]).CopyTo(records, i * 8192 + 2);
            DataObject clip = new DataObject();
            clip.SetData("Zalmevio.CiItemDrag", records);
            // True keeps the data on the clipboard after this call; it is cleared again at the end
            // of the test.
            Clipboard.SetDataObject(clip, true);
            Form1 form = Ui.Start();
            DataObject data = new DataObject();
            data.SetData("F7cat5.CiItem[]", (uint)3);
            Assert.Equal(DragDropEffects.Copy, Drop(form, data));
            // Only the two image records open children; the mp3 record opens nothing.
            Assert.Equal(new[] { a, b }.OrderBy(n => n), form.MdiChildren.Select(c => ((FormChild)c).ImageFileName).OrderBy(n => n));
            Clipboard.Clear();
            Ui.Close(form);
        }

        [Theory]
        [InlineData(0)] [InlineData(1)] [InlineData(2)] [InlineData(3)] [InlineData(4)] [InlineData(5)] [InlineData(6)]
        public void CtrlQMaskChangesTheTrackerAreaAndTheSameMaskRestoresIt(int type)
        {
            // Type 0 to 6 selects the radio buttons rdo_mask1 to rdo_mask7 below.
            Form1 form = Ui.Start("[Option]", "Q0MaskEnable=1");
            Open(form, 1);
            FormChild child = Ui.Child(form);
            Rectangle area = new Rectangle(8, 8, 64, 48);
            Assert.True(child.SetTracker(area));
            // A copy taken before masking, compared with the child's bitmap after each use.
            Bitmap before = new Bitmap(child.ImageBitmap);
            // The first use must change the image and the second, with the same mask and code,
            // restore it exactly; rows 0 to 7, above the tracker, never change.
            for (int n = 0; n < 2; n++)
            {
                bool asked = false;
                Ui.Answer<FormDlg_Q0Mask>(d =>
                {
                    asked = true;
                    Ui.Get<RadioButton>(d, "rdo_mask" + (type + 1)).Checked = true;
                    Ui.Get<TextBox>(d, "txt_cpcode").Text = "BELLATO";
                    Ui.Get<Button>(d, "btn_ok").PerformClick();
                });
                // Character 0x11 is what Ctrl+Q produces, delivered straight to the form's
                // key-press handler.
                Ui.Call(form, "OnKeyPress", new KeyPressEventArgs((char)0x11));
                Ui.Pump();
                Assert.True(asked);
                Assert.Equal(n == 1, Same(before, child.ImageBitmap, new Rectangle(Point.Empty, before.Size)));
                Assert.True(Same(before, child.ImageBitmap, new Rectangle(0, 0, before.Width, 8)), "outside the tracker");
            }
            Ui.Close(form);
        }

        // the first use's block 8 (negative on) is lowered to the 6×6 selection instead of ending the program
        [Fact]
        public void CtrlQOnASelectionSmallerThanTheBlockUsesTheLargestBlockThatFits()
        {
            Form1 form = Ui.Start("[Option]", "Q0MaskEnable=1");
            FormChild child = Ui.Open(form, Ui.Pattern(32, 32));
            Rectangle area = new Rectangle(2, 2, 6, 6);
            Assert.True(child.SetTracker(area));
            // The expected image applies Q0Mask with block 6 and the negative flag to the
            // selection alone, then copies it back at (2,2).
            Bitmap expected = new Bitmap(child.ImageBitmap);
            using (Bitmap sub = expected.Clone(area, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                Assert.Equal(0, Q0Imaging.Q0Mask(sub, 6, true));
                Zalmevio.Imaging.Imaging7.CopyBitmap(sub, 0, 0, expected, area.X, area.Y, area.Width, area.Height);
            }
            decimal block = 0;
            // Only the block width field is read; OK is pressed with the values the dialog
            // offered.
            Ui.Answer<FormDlg_Q0Mask>(d => { block = Ui.Get<NumericUpDown>(d, "num_bsize_x").Value; Ui.Get<Button>(d, "btn_ok").PerformClick(); });
            Ui.Call(form, "OnKeyPress", new KeyPressEventArgs((char)0x11));
            Ui.Pump();
            Assert.Equal(6, block);
            Assert.Equal(Ui.Pixels(expected), Ui.Pixels(child.ImageBitmap));
            Ui.Close(form);
        }

        // WIN's locked 16 stays when the last use, on a 10-wide selection, left 10 behind
        [Fact]
        public void CtrlQWinKeepsItsLockedBlockAfterANarrowSelection()
        {
            Form1 form = Ui.Start("[Option]", "Q0MaskEnable=1");
            FormChild child = Ui.Open(form, Ui.Pattern(32, 32));
            decimal block = 0;
            string processed = "";
            // A 10-wide selection first, then the whole 32×32 image; block and processed are
            // overwritten each time, so the checks apply to the second dialog.
            foreach (int size in new[] { 10, 32 })
            {
                Assert.True(child.SetTracker(new Rectangle(0, 0, size, size)));
                Ui.Answer<FormDlg_Q0Mask>(d =>
                {
                    Ui.Get<RadioButton>(d, "rdo_mask2").Checked = true;
                    block = Ui.Get<NumericUpDown>(d, "num_bsize_x").Value;
                    processed = Ui.Get<Label>(d, "lbl_mask_rect").Text;
                    Ui.Get<Button>(d, "btn_ok").PerformClick();
                });
                Ui.Call(form, "OnKeyPress", new KeyPressEventArgs((char)0x11));
                Ui.Pump();
            }
            Assert.Equal(16, block);
            // The processed-area label must end with the full 32×32 size, each number padded to
            // four characters.
            Assert.EndsWith("[  32,  32]", processed);
            Ui.Close(form);
        }

        // past the last whole block (of 8, or WIN's 16) a mask leaves the pixels as they were
        [Theory]
        [InlineData(0, 16, 16)]
        [InlineData(1, 16, 20)]
        [InlineData(2, 20, 16)]
        [InlineData(5, 16, 20)]
        [InlineData(6, 20, 16)]
        public void MaskOfASizeThatIsNoMultipleOfTheBlockChangesTheWholeBlocksOnly(int type, int w, int h)
        {
            // Types 0, 5 and 6 use block 8 and types 1 and 2 the WIN masks, all without the
            // negative flag.
            Func<Bitmap, int> mask = b => type == 0 ? Q0Imaging.Q0Mask(b, 8, false) : type == 1 ? Q0Imaging.WinMask(b, false)
                : type == 2 ? Q0Imaging.WinRMask(b, false) : type == 5 ? Q0Imaging.GlassMask(b, 8, false) : Q0Imaging.GlassRMask(b, 8, false);
            // Both images start from the same deterministic pattern; expected has only its w×h
            // corner masked, through a clone copied back, so masking all of bmp must leave
            // everything past that corner untouched, e.g. type 0 on 16×16 leaves rows and columns
            // 16 to 19 as drawn.
            using (Bitmap bmp = Ui.Pattern(20, 20))
            using (Bitmap expected = Ui.Pattern(20, 20))
            using (Bitmap whole = expected.Clone(new Rectangle(0, 0, w, h), System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                Assert.Equal(0, mask(whole));
                Zalmevio.Imaging.Imaging7.CopyBitmap(whole, 0, 0, expected, 0, 0, w, h);
                Assert.Equal(0, mask(bmp));
                Assert.Equal(Ui.Pixels(expected), Ui.Pixels(bmp));
            }
        }

        [Fact]
        public void StatusBarShowsZoomSizeDepthAndTracker()
        {
            string dir = Ui.TempDir();
            string path = Path.Combine(dir, "p.bmp");
            // A 24bpp BMP is saved so the depth label has a known value.
            using (Bitmap bmp = new Bitmap(30, 20, System.Drawing.Imaging.PixelFormat.Format24bppRgb)) bmp.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
            Form1 form = Ui.Start();
            Assert.Equal(DragDropEffects.Copy, Drop(form, new DataObject(DataFormats.FileDrop, new[] { path })));
            // Tracker at (2,3) sized 10×12, the values the Work label must show.
            Ui.Child(form).SetTracker(new Rectangle(2, 3, 10, 12));
            string Label(string name) => Ui.Get<ToolStripItem>(form, "toolStripStatusLabel_" + name).Text;
            Assert.Equal("x 1倍", Label("Zoom"));
            Assert.Equal("  30 x   20", Label("Size"));
            Assert.Equal("24bpp", Label("Bpp"));
            // The position is shown in parentheses and the size in brackets, every number padded
            // to four characters.
            Assert.Equal("選択領域:(   2,   3)-[  10,  12]", Label("Work"));
            Ui.Close(form);
        }

        // the start, the clipboard poll, the menu order

        [Fact]
        public void ProgramStartedWithAFileShowsItInAChildWindow()
        {
            // A unique name so the xdotool title search finds only this run's window.
            string name = "start-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".png";
            string path = Ui.SavePattern(Ui.TempDir(), name, 40, 30);
            // An empty profile starts the program with default options.
            File.WriteAllLines(Ui.Profile, new string[0]);
            using (Process p = Run(path, new StringBuilder()))
            {
                // The window is polled for up to 30 seconds, and the process is killed whatever
                // the outcome.
                try { Assert.True(Wait(() => Xdotool("search --name " + name) != "", 30000)); }
                finally { p.Kill(); }
            }
        }

        // Bellato starts the tool from beside Bellato.exe; a start that fails shows an error instead.
        [Fact]
        public void FileAssociationToolIsStartedFromTheHelpMenu()
        {
            string name = "assoc-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".png";
            string path = Path.Combine(Ui.TempDir(), name);
            Ui.Solid(40, 30, Color.Blue).Save(path, System.Drawing.Imaging.ImageFormat.Png);
            File.WriteAllLines(Ui.Profile, new string[0]);
            using (Process p = Run(path, new StringBuilder()))
            {
                try
                {
                    Assert.True(Wait(() => Xdotool("search --name " + name) != "", 30000));
                    // After the pointer moves, Alt+H opens Help and E chooses an item by its
                    // access key; the sleeps give the menu and the started tool time to appear.
                    Xdotool("mousemove 400 400");
                    Xdotool("key alt+h");
                    System.Threading.Thread.Sleep(500);
                    Xdotool("key e");
                    System.Threading.Thread.Sleep(2000);
                    // the screen shows no red error text (the image is blue)
                    using (Bitmap screen = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height))
                    {
                        // The whole primary screen is captured and must hold no strongly red
                        // pixel, R above 150 with G below 80; the blue image has R 0.
                        using (Graphics g = Graphics.FromImage(screen)) g.CopyFromScreen(0, 0, 0, 0, screen.Size);
                        Assert.DoesNotContain(Ui.Pixels(screen), c => Color.FromArgb(c).R > 150 && Color.FromArgb(c).G < 80);
                    }
                }
                finally { p.Kill(); }
            }
        }

        [Fact]
        public void TimerSurvivesAnEmptySystemClipboard()
        {
            Clipboard.Clear();
            // The test needs a clipboard with nothing on it, so that precondition is asserted
            // first.
            Assert.Null(Clipboard.GetDataObject());
            Form1 form = Ui.Start("[Option]", "BuiltInClipBoard=0");
            Exception error = null;
            System.Threading.ThreadExceptionEventHandler catcher = (s, e) => error = e.Exception;
            // Exceptions raised in UI event handlers while messages are pumped go to
            // ThreadException, where the catcher records them.
            Application.ThreadException += catcher;
            try
            {
                // The tick handler is called directly five times; Wait with a condition that never
                // holds then just pumps messages for 500 ms.
                for (int i = 0; i < 5; i++) Ui.Call(form, "timer1_Tick", form, EventArgs.Empty);
                Wait(() => false, 500);
            }
            finally { Application.ThreadException -= catcher; }
            Assert.Null(error);
            // With nothing to paste, the Paste button stays disabled.
            Assert.False(Ui.Get<ToolStripItem>(form, "toolStripButton_Paste").Enabled);
            Ui.Close(form);
        }

        [Fact]
        public void MenusKeepTheirDesignedOrderWhenAChildOpens()
        {
            Form1 form = Ui.Start();
            Open(form, 1);
            // Item names without the toolStripMenuItem_ prefix, in menu order, after a child has
            // opened.
            Assert.Equal(new[] { "File", "Edit", "Color", "Quality", "Draw", "View", "Window", "Help" },
                Ui.Get<MenuStrip>(form, "menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Name.Substring("toolStripMenuItem_".Length)));
            Ui.Close(form);
        }

        // helpers

        /// <summary>Opens n 160x120 pattern images through File > Open.</summary>
        private static void Open(Form1 form, int n)
        {
            string dir = Ui.TempDir();
            // All n files go to one dialog answer, which types them as quoted names, so a single
            // Open must create n children.
            Ui.FileDialog(Enumerable.Range(0, n).Select(i => Ui.SavePattern(dir, "p" + i + ".png", 160, 120)).ToArray());
            Ui.Click(form, "toolStripMenuItem_Open");
            Assert.Equal(n, form.MdiChildren.Length);
        }

        /// <summary>Drags data over the window and drops it, as WinForms calls the two handlers.</summary>
        private static DragDropEffects Drop(Form1 form, IDataObject data)
        {
            // The effect starts at None; DragEnter sets it, and DragDrop runs only if it accepted
            // the data, as in a real drag.
            DragEventArgs e = new DragEventArgs(data, 0, 10, 10, DragDropEffects.All, DragDropEffects.None);
            Ui.Call(form, "Form1_DragEnter", form, e);
            if (e.Effect != DragDropEffects.None) Ui.Call(form, "Form1_DragDrop", form, e);
            Ui.Pump();
            return e.Effect;
        }

        private static bool Same(Bitmap a, Bitmap b, Rectangle r)
        {
            // Compares only inside r and stops at the first differing pixel; an empty r counts as
            // the same.
            for (int y = r.Top; y < r.Bottom; y++)
                for (int x = r.Left; x < r.Right; x++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) return false;
            return true;
        }

        private static bool Wait(Func<bool> done, int ms)
        {
            // Each Ui.Pump processes messages and sleeps about 50 ms between checks; after the
            // time is up done is checked once more, so a late success still counts.
            for (Stopwatch w = Stopwatch.StartNew(); w.ElapsedMilliseconds < ms; Ui.Pump())
                if (done()) return true;
            return done();
        }

        /// <summary>Starts Bellato.exe under mono with the given arguments, its output gathered.</summary>
        private static Process Run(string args, StringBuilder output)
        {
            // The argument is passed as one quoted string after the assembly path, run under mono
            // with standard output redirected.
            Process p = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(Form1).Assembly.Location + "\" \"" + args + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Output lines arrive on another thread, hence the lock on the builder.
            p.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            p.BeginOutputReadLine();
            return p;
        }

        private static string Xdotool(string args)
        {
            // Standard output is read to the end before waiting for exit; the trimmed text is
            // empty when a search finds no window, which the callers test for.
            using (Process p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                string s = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return s.Trim();
            }
        }
    }
}

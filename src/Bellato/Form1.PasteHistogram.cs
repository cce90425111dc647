/*
 * Handles part of the main window's commands: picking a finger drawing size from a menu, pasting a
 * clipboard image, opening a file given at startup, and rendering an RGB histogram chart as a
 * bitmap. A paste takes its image from either the Windows clipboard or the inner clipboard bitmap.
 * The ALT and SHIFT keys held at paste time decide whether the image goes into the active child
 * window or opens as a new child window.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Zalmevio;
using Zalmevio.Imaging;
using Zalmevio.Win32;

namespace Bellato
{
    public partial class Form1 : Form
    {
        void toolStripMenuItem_MixType_Click(object sender, EventArgs e)
        {
            var mi = (ToolStripMenuItem)sender;
            // The menu item's Tag holds the pixel size, which is stored first and then used to
            // update the check marks on the size menu.
            m_pixsize_fingdraw = Convert.ToInt32(mi.Tag);
            _CheckFingerSizeMenu(m_pixsize_fingdraw);
        }

        void toolStripButton_Paste_Click(object sender, EventArgs e)   // Pastes the clipboard image into the active child window or a new one.
        {
            Bitmap clipbmp = null;
            // m_inner_clipboard picks the image source. The inner bitmap is cloned so the paste
            // gets its own copy rather than the stored bitmap.
            if (!m_inner_clipboard)
                clipbmp = (Bitmap)Clipboard.GetImage();    // Standard Windows Clipboard
            else
                clipbmp = (Bitmap)m_innerClipbmp.Clone();  // Inner Clipboard Bitmap Data

            // With no image available there is nothing to paste, so the method stops without
            // opening or changing any window.
            if (clipbmp == null)
                return;
            // ALT is tested before SHIFT, so with both held the real-size paste wins. Either one
            // is ignored when there is no active child, and the image then opens as a new window.
            bool altdown = CsWin32.CsGetAsyncKeyState(Keys.Menu);    // ALT Down ?
            bool shiftdown = CsWin32.CsGetAsyncKeyState(Keys.ShiftKey); // SHIFT Down ?
            // F7PasteInto ペーストオブジェクトを実画サイズ
            if (altdown && ActiveMdiChild != null)
            {
                var child = (FormChild)ActiveMdiChild;
                child.PasteInto(clipbmp, true);
                return;
            }
            // F7StartPasteTo ペーストオブジェクトをボックスリサイズで貼り付け
            if (shiftdown && ActiveMdiChild != null)
            {
                var child = (FormChild)ActiveMdiChild;
                // A box paste needs the image to fit inside the document. If it is wider or taller
                // than the child's bitmap, the paste is refused with a warning beep.
                if (clipbmp.Width > child.BitmapSize.Width || clipbmp.Height > child.BitmapSize.Height)
                {
                    CsWin32.CsBeep(MbSounds.MB_ICONEXCLAMATION);
                    clipbmp.Dispose();
                    return;
                }
                child.StartPasteTo(clipbmp, true);
                return;
            }
            // Normal Open Form
            _OpenChildForm(clipbmp, "");
        }

        public void OpenCommandLineFile(string fnm)     // Called from Form1_Load with the first command-line argument.
        {
            // A null result means the load failed. The file name and m_errmsg are then shown in
            // the status bar and no child window opens.
            Bitmap bmp = _LoadImageFile(fnm);
            if (bmp == null)
            {
                string s = string.Format("{0}: {1}", Path.GetFileName(fnm), m_errmsg);
                _DrawStatusState(s);
                return;
            }
            _OpenChildForm(bmp, fnm);
        }

        Bitmap _DrawHistogram(int maxcount, int[] histr, int[] histg, int[] histb)
        {
            int ofsx = 5, ofsy = 5;
            Bitmap bmp = Imaging7.CreateSolidBitmap(310, 270, Color.Black);
            // Create Pen
            Pen penlt1 = new Pen(Color.FromArgb(64, 64, 64));
            Pen penr = new Pen(Color.FromArgb(128, 255, 0, 0));
            Pen peng = new Pen(Color.FromArgb(128, 0, 255, 0));
            Pen penb = new Pen(Color.FromArgb(128, 0, 0, 255));
            Graphics g = Graphics.FromImage(bmp);
            // maxPxls scales a
            // count to the 250-pixel plot height, so for maxcount 4000 each count is 0.0625 px.
            double maxPxls = 250.0 / maxcount;
            int spacecount = maxcount / 16;
            // The grid step is about a sixteenth of the peak, rounded down to a multiple of 50 or
            // 10. For example, 4000 gives 250, 300 gives 18 and then 10, and 10 gives 0, which
            // becomes 1.
            if (spacecount >= 50) spacecount = (spacecount / 50) * 50;
            else if (spacecount >= 10) spacecount = (spacecount / 10) * 10;
            if (spacecount == 0) spacecount = 1;

            // Draw grid
            Point[] pntrect = {
                new Point(ofsx, ofsy), new Point(ofsx + 256, ofsy), new Point(ofsx + 256, ofsy + 250),
                new Point(ofsx, ofsy + 250), new Point(ofsx, ofsy)
            };
            g.DrawLines(penlt1, pntrect);
            penlt1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            for (int ii = 16; ii < 256; ii += 16)
            {
                Point p1 = new Point(ofsx + ii, ofsy);
                Point p2 = new Point(ofsx + ii, ofsy + 250);
                g.DrawLine(penlt1, p1, p2);
            }
            for (int iy = spacecount; iy < maxcount; iy += spacecount)
            {
                Point p1 = new Point(ofsx, ofsy + (int)(iy * maxPxls));
                Point p2 = new Point(ofsx + 256, ofsy + (int)(iy * maxPxls));
                g.DrawLine(penlt1, p1, p2);
            }
            // Draw Histgram
            for (int i = 0; i < 256; i++)
            {
                Point p0 = new Point(ofsx + i, ofsy);
                Point p1 = new Point(ofsx + i, ofsy + (int)(histr[i] * maxPxls));
                Point p2 = new Point(ofsx + i, ofsy + (int)(histg[i] * maxPxls));
                Point p3 = new Point(ofsx + i, ofsy + (int)(histb[i] * maxPxls));
                g.DrawLine(penr, p0, p1);
                g.DrawLine(peng, p0, p2);
                g.DrawLine(penb, p0, p3);
            }

            // A vertical flip turns the downward bars into upward bars standing on the bottom
            // axis. libgdiplus won't flip a bitmap that has been drawn, so a fresh clone is flipped.
            g.Dispose();
            using (Bitmap drawn = bmp) bmp = drawn.Clone(new Rectangle(0, 0, drawn.Width, drawn.Height), drawn.PixelFormat);
            bmp.RotateFlip(RotateFlipType.Rotate180FlipX);
            g = Graphics.FromImage(bmp);

            Font fnt = new Font("Arial Narrow", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 128);
            for (int k = spacecount; k < maxcount; k += spacecount)
            {
                // Labels are placed after the flip, so their y is measured up from the bottom,
                // beside each grid line.
                Point p0 = new Point(ofsx + 256 + 4, 270 - ofsy - 8 - (int)((k + 1) * maxPxls));
                g.DrawString(k.ToString(), fnt, Brushes.DarkGray, p0);
            }
            g.DrawString("RGB Histogram", fnt, Brushes.DarkGray, ofsx, 0);
            fnt.Dispose();
            g.Dispose();
            penlt1.Dispose();
            penr.Dispose();
            peng.Dispose();
            penb.Dispose();
            return bmp;
        }
    }
}

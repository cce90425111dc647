/*
 * Menu handlers for the main form of a multi-window image editor, covering the color, filter,
 * processing, clipboard-compositing, alpha, paint, view, window, option and help menus. Most image
 * handlers read ActiveMdiChild, cast it to FormChild and forward to one of its methods, passing
 * child.Tracker and true. Dialog-based handlers seed the dialog from form fields holding the last
 * accepted values, write them back only on OK, and then apply the operation. The style handlers at
 * the end only store sizes and modes in fields that the paint handlers read the next time they
 * start a tool. Many handlers do nothing for images whose OriginalBpp is 8 or less.
 */
using System;
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Diagnostics;

using Zalmevio;
using Zalmevio.Forms;
using Zalmevio.Imaging;
using Zalmevio.Win32;

namespace Bellato
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        // ツールメニュー
        #region ▲カラー
        private void toolStripMenuItem_Gamma_Click(object sender, System.EventArgs e)
        {
            // With no active child window there is nothing to adjust, so the click is ignored.
            if (this.ActiveMdiChild == null) return;
            FormChild child = (FormChild)this.ActiveMdiChild;
            // Images of 8 bits per pixel or fewer are skipped before any dialog appears, so the
            // menu item does nothing for them.
            if (child.OriginalBpp <= 8) return;
            // The dialog receives the child's current bitmap and tracker, the same pair the
            // operation is later applied to.
            FormDlg_Gamma dlg = new FormDlg_Gamma(child.ImageBitmap, child.Tracker);
            // The last accepted gamma is a field of the main form, not of the child, so every
            // window's dialog opens with whatever value was last confirmed in any window.
            dlg.GammaValue = m_gamma_val;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The field is updated only after OK; Cancel leaves the remembered value
                // untouched.
                m_gamma_val = dlg.GammaValue;
                // The accepted value goes to the child together with its tracker and the true
                // flag, the same call shape every color handler here uses.
                child.Gamma(child.Tracker, true, m_gamma_val);
            }
            // Disposal follows both the OK and the Cancel paths, since the dialog is created fresh
            // on each click.
            dlg.Dispose();
        }
        private void toolStripMenuItem_RGBTone_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                if (child.OriginalBpp <= 8) return;
                FormDlg_RGBTone dlg = new FormDlg_RGBTone(child.ImageBitmap, child.Tracker);
                // The three channel percentages are remembered separately, so changing one channel
                // in the dialog keeps the other two at their previous values next time.
                dlg.TonePercentR = m_toneR_val;
                dlg.TonePercentG = m_toneG_val;
                dlg.TonePercentB = m_toneB_val;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_toneR_val = dlg.TonePercentR;
                    m_toneG_val = dlg.TonePercentG;
                    m_toneB_val = dlg.TonePercentB;
                    // All three remembered percentages are passed together in R, G, B order.
                    child.RGBTone(child.Tracker, true, m_toneR_val, m_toneG_val, m_toneB_val);
                }
                dlg.Dispose();
            }
        }
        private void toolStripMenuItem_RGBSwap_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                if (child.OriginalBpp <= 8) return;
                // No value is seeded into this dialog, so it opens with its own defaults each
                // time.
                FormDlg_RGBSwap dlg = new FormDlg_RGBSwap(child.ImageBitmap, child.Tracker);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The swap mode is read straight from the dialog and is not kept in a field.
                    child.RGBSwap(child.Tracker, true, dlg.SelectedSwapMode);
                }
                dlg.Dispose();
            }
        }
        private void toolStripMenuItem_NegaPosi_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                // No bit-depth check and no dialog are involved, so this runs at once on any
                // image, indexed ones included.
                child.NegaPosi(child.Tracker, true);
            }
        }
        private void toolStripMenuItem_XOR_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                if (child.OriginalBpp <= 8) return;
                FormDlg_XOR dlg = new FormDlg_XOR(child.ImageBitmap, child.Tracker);
                // The XOR color is seeded from and saved to a form field, following the same
                // pattern as gamma.
                dlg.XorColor = m_xor_color;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_xor_color = dlg.XorColor;
                    child.XOR(child.Tracker, true, m_xor_color);
                }
                dlg.Dispose();
            }
        }
        private void toolStripMenuItem_HalfTone_Click(object sender, System.EventArgs e)
        {
            // One handler serves several menu items; each item carries its percentage in its Tag.
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;
            // The Tag is converted before the child check, so a Tag such as "50" gives 50, a null
            // Tag gives 0, and a non-numeric Tag throws FormatException even when no image is
            // open.
            int percent = System.Convert.ToInt32(mi.Tag);
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                // The percentage from the clicked item is applied directly without a dialog.
                child.HalfTone(child.Tracker, true, percent);
            }
        }
        private void toolStripMenuItem_GrayScale_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                // Like the negative/positive handler, this has no bit-depth check and no dialog.
                child.GrayScale(child.Tracker, true);
            }
        }
        private void toolStripMenuItem_Sepia_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                // Applied directly with no parameters and no bit-depth check.
                child.Sepia(child.Tracker, true);
            }
        }
        private void toolStripMenuItem_Hue_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild == null) return;
            FormChild child = (FormChild)this.ActiveMdiChild;
            if (child.OriginalBpp <= 8) return;
            FormDlg_Hue dlg = new FormDlg_Hue(child.ImageBitmap, child.Tracker);
            // Both the hue amount and the mode are remembered, so the dialog reopens in the same
            // mode with the same amount.
            dlg.HueValue = m_hue_val;
            dlg.SelectedMode = m_hue_mode;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                m_hue_val = dlg.HueValue;
                m_hue_mode = dlg.SelectedMode;
                // The mode stored just above is passed along with the value.
                child.Hue(child.Tracker, true, m_hue_val, m_hue_mode);
            }
            dlg.Dispose();
        }
        #endregion

        #region ▲フィルタ
        private void toolStripMenuItem_EdgeEnhance_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                if (child.OriginalBpp <= 8) return;
                FormDlg_EdgeEnhance dlg = new FormDlg_EdgeEnhance(child.ImageBitmap, child.Tracker);
                // The strength is seeded from the last accepted value.
                dlg.EnhanceValue = m_enhance_val;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The wait cursor is shown on the main form only while the filter runs, and
                    // only after OK, not while the dialog is open.
                    this.Cursor = Cursors.WaitCursor;
                    m_enhance_val = dlg.EnhanceValue;
                    child.EdgeEnhance(child.Tracker, true, m_enhance_val);
                    // The cursor goes back to the default straight after the filter call returns.
                    this.Cursor = Cursors.Default;
                }
                dlg.Dispose();
            }
        }
        private void toolStripMenuItem_BandpassRGB_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                if (child.OriginalBpp <= 8) return;
                FormDlg_BandpassRGB dlg = new FormDlg_BandpassRGB(child.ImageBitmap, child.Tracker);
                // The whole parameter object is handed to the dialog and read back on OK into the
                // same field.
                dlg.Param = m_bandparam_rgb;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_bandparam_rgb = dlg.Param;
                    // The RGB and HSV band-pass handlers keep separate parameter fields, so
                    // settings in one never change the other.
                    child.BandPassRGB(child.Tracker, true, m_bandparam_rgb);
                }
                dlg.Dispose();
            }
        }
        private void toolStripMenuItem_BandpassHSV_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                if (child.OriginalBpp <= 8) return;
                FormDlg_BandpassHSV dlg = new FormDlg_BandpassHSV(child.ImageBitmap, child.Tracker);
                dlg.Param = m_bandparam_hsv;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_bandparam_hsv = dlg.Param;
                    // The HSV parameters are applied through BandPassHSV, mirroring the RGB
                    // handler above.
                    child.BandPassHSV(child.Tracker, true, m_bandparam_hsv);
                }
                dlg.Dispose();
            }
        }
        private void toolStripMenuItem_Emboss_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                // Emboss has no parameters, no dialog and no bit-depth check.
                child.Emboss(child.Tracker, true);
            }
        }
        private void toolStripMenuItem_Edge_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                if (child.OriginalBpp <= 8) return;
                // This menu item opens the contour-definition dialog rather than a separate edge
                // dialog.
                FormDlg_ContourDef dlg = new FormDlg_ContourDef(child.ImageBitmap, child.Tracker);
                // Mode and threshold are remembered together and restored as a pair.
                dlg.SelectedMode = m_contour_mode;
                dlg.Threshold = m_contour_threshold;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_contour_mode = dlg.SelectedMode;
                    m_contour_threshold = dlg.Threshold;
                    // The accepted mode and threshold are passed to ContourDefinition in that
                    // order.
                    child.ContourDefinition(child.Tracker, true, m_contour_mode, m_contour_threshold);
                }
                dlg.Dispose();
            }
        }
        #endregion

        #region ▲画像加工
        private void toolStripMenuItem_Poster_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                if (child.OriginalBpp <= 8) return;
                FormDlg_Posterization dlg = new FormDlg_Posterization(child.ImageBitmap, child.Tracker);
                // Bits per channel are remembered separately for red, green and blue.
                dlg.RBits = m_posterR_val;
                dlg.GBits = m_posterG_val;
                dlg.BBits = m_posterB_val;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_posterR_val = dlg.RBits;
                    m_posterG_val = dlg.GBits;
                    m_posterB_val = dlg.BBits;
                    // All three bit counts are applied in one call, in R, G, B order.
                    child.Posterization(child.Tracker, true, m_posterR_val, m_posterG_val, m_posterB_val);
                }
                dlg.Dispose();
            }
        }
        private void toolStripMenuItem_Solarize_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                if (child.OriginalBpp <= 8) return;
                FormDlg_Solarization dlg = new FormDlg_Solarization(child.ImageBitmap, child.Tracker);
                // Only the mapping mode is remembered for solarization.
                dlg.MappingMode = m_solari_mapmode;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_solari_mapmode = dlg.MappingMode;
                    child.Solarization(child.Tracker, true, m_solari_mapmode);
                }
                dlg.Dispose();
            }
        }
        private void toolStripMenuItem_Mosaic_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                if (child.OriginalBpp <= 8) return;
                FormDlg_Mosaic dlg = new FormDlg_Mosaic(child.ImageBitmap, child.Tracker);
                dlg.BlockSize = m_mosaic_block;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_mosaic_block = dlg.BlockSize;
                    // A single stored block size produces a square cell; for example 8 becomes
                    // Size(8, 8).
                    child.Mosaic(child.Tracker, true, new Size(m_mosaic_block, m_mosaic_block));
                }
                dlg.Dispose();
            }
        }
        private void toolStripMenuItem_Denoising_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                // The wait cursor is set before the child is even read, because denoising runs at
                // once with no dialog.
                this.Cursor = Cursors.WaitCursor;
                FormChild child = (FormChild)this.ActiveMdiChild;
                child.Denoising(child.Tracker, true);
                // The cursor is reset only after Denoising returns.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region ▲クリップボード
        private void toolStripMenuItem_ImAddOriginal_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                // Starts null so that the check below covers both sources.
                Bitmap b = null;
                // The source is chosen by the built-in clipboard option from the options dialog:
                // the system clipboard when it is off, the form's own held bitmap when it is on.
                if (!m_inner_clipboard)
                    b = (Bitmap)Clipboard.GetImage();
                else
                    b = (Bitmap)m_innerClipbmp.Clone();
                // Clipboard.GetImage returns null when the system clipboard holds no image, and
                // the handler then stops quietly.
                if (b == null) return;

                FormChild child = (FormChild)this.ActiveMdiChild;
                // The pasted image must fit inside the target in both width and height; for
                // example 300x200 onto 320x240 passes, while 400x200 fails on width alone.
                if ((b.Width > child.BitmapSize.Width) ||
                    (b.Height > child.BitmapSize.Height))
                {
                    // An oversized image gives a warning beep with no dialog, and the copy is
                    // disposed because it will not be handed on.
                    CsWin32.CsBeep(MbSounds.MB_ICONWARNING);
                    b.Dispose();
                    return;
                }

                // On success the bitmap is passed to the child and not disposed here; mode 0
                // selects this item's blending out of the three modes sharing StartImAddSubtract.
                child.StartImAddSubtract(b, true, 0);
            }
        }
        private void toolStripMenuItem_ImAddHalf_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                Bitmap b = null;
                // Same source selection as the other clipboard handlers: cloning the held bitmap
                // gives the child its own copy while the form keeps the original.
                if (!m_inner_clipboard)
                    b = (Bitmap)Clipboard.GetImage();
                else
                    b = (Bitmap)m_innerClipbmp.Clone();
                if (b == null) return;

                FormChild child = (FormChild)this.ActiveMdiChild;
                // Same fit rule: either dimension larger than the target rejects the paste.
                if ((b.Width > child.BitmapSize.Width) ||
                    (b.Height > child.BitmapSize.Height))
                {
                    CsWin32.CsBeep(MbSounds.MB_ICONWARNING);
                    b.Dispose();
                    return;
                }

                // Mode 1 is the only difference from the previous handler.
                child.StartImAddSubtract(b, true, 1);
            }
        }
        private void toolStripMenuItem_ImAddSubtraction_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                Bitmap b = null;
                // Same clipboard source selection and null check as above.
                if (!m_inner_clipboard)
                    b = (Bitmap)Clipboard.GetImage();
                else
                    b = (Bitmap)m_innerClipbmp.Clone();
                if (b == null) return;

                FormChild child = (FormChild)this.ActiveMdiChild;
                // Same size limit as the other clipboard handlers.
                if ((b.Width > child.BitmapSize.Width) ||
                    (b.Height > child.BitmapSize.Height))
                {
                    CsWin32.CsBeep(MbSounds.MB_ICONWARNING);
                    b.Dispose();
                    return;
                }

                // Mode 2 selects the third blending of StartImAddSubtract.
                child.StartImAddSubtract(b, true, 2);
            }
        }
        private void toolStripMenuItem_ImAddBlack_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                // Same clipboard source selection as the add/subtract handlers.
                Bitmap b = null;
                if (!m_inner_clipboard)
                    b = (Bitmap)Clipboard.GetImage();
                else
                    b = (Bitmap)m_innerClipbmp.Clone();
                if (b == null) return;

                FormChild child = (FormChild)this.ActiveMdiChild;
                // Same size limit as the other clipboard handlers.
                if ((b.Width > child.BitmapSize.Width) ||
                    (b.Height > child.BitmapSize.Height))
                {
                    CsWin32.CsBeep(MbSounds.MB_ICONWARNING);
                    b.Dispose();
                    return;
                }

                // This handler and the next use StartImOverwrite with a color; here the color is
                // fixed to black.
                child.StartImOverwrite(b, true, Color.Black);
            }
        }
        private void toolStripMenuItem_ImAddKeyColor_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                Bitmap b = null;
                // Same clipboard source selection and null check as above.
                if (!m_inner_clipboard)
                    b = (Bitmap)Clipboard.GetImage();
                else
                    b = (Bitmap)m_innerClipbmp.Clone();
                if (b == null) return;

                FormChild child = (FormChild)this.ActiveMdiChild;
                // Same size limit as the other clipboard handlers.
                if ((b.Width > child.BitmapSize.Width) ||
                    (b.Height > child.BitmapSize.Height))
                {
                    CsWin32.CsBeep(MbSounds.MB_ICONWARNING);
                    b.Dispose();
                    return;
                }

                // The color passed is the current picked color shared with the paint tools, so it
                // changes whenever that color is picked again.
                child.StartImOverwrite(b, true, m_syring_color);
            }
        }
        #endregion

        #region ▲アルファ
        private void toolStripMenuItem_AlphaXOR_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                // Applied directly to the tracker area with no dialog and no bit-depth check.
                child.AlphaXOR(child.Tracker, true);
            }
        }
        private void toolStripMenuItem_AlphaGradient_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                if (child.OriginalBpp <= 8) return;
                // Unlike the other dialogs in this file, this one is built without the bitmap or
                // tracker and is only used to choose a value.
                FormDlg_AlphaGrad dlg = new FormDlg_AlphaGrad();
                dlg.AlphaValue = m_alpha_gradient;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_alpha_gradient = dlg.AlphaValue;
                    // The accepted alpha value is stored before being applied, so the next dialog
                    // opens with it.
                    child.AlphaGradient(child.Tracker, true, m_alpha_gradient);
                }
                dlg.Dispose();
            }
        }
        #endregion

        // ペイントメニュー
        private void toolStripMenuItem_GetPixel_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                // Pixel picking and transparency setting both start through StartGetPixel; mode 0
                // is used here.
                child.StartGetPixel(0);
            }
        }
        private void toolStripMenuItem_SetTransparent_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                // Mode 1 selects the transparent-color behavior of the same picking tool.
                child.StartGetPixel(1);
            }
        }
        private void toolStripMenuItem_FloodPot_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                // The flood mask is recomputed from the current UI state on every start and stored
                // before use.
                m_potflood_maskbyte = _GetFloodMaskValue();
                // The fill uses the shared picked color and the fill type set by the pot-type menu
                // handler.
                child.StartPotDraw(true, m_syring_color, m_pottype, m_potflood_maskbyte);
            }
        }
        private void toolStripMenuItem_PenDraw_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                // The pen size comes from the field set by the pen-type menu handler.
                child.StartPixelDraw(true, m_syring_color, m_pensize_pixdraw);
            }
        }
        private void toolStripMenuItem_LineDraw_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                // Lines use their own size field, separate from the pen tool's.
                child.StartLineDraw(true, m_syring_color, m_pensize_linedraw);
            }
        }
        private void toolStripMenuItem_RectDraw_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                // The rectangle size field also encodes the style: 0 starts a filled rectangle, 99
                // a mesh rectangle, and any other value an outline of that width, so a Tag of 3
                // gives a 3-pixel outline.
                if (m_pensize_rectdraw == 0) child.StartFillRectangleDraw(true, m_syring_color);
                else if (m_pensize_rectdraw == 99)
                {
                    // The mesh spacing is read fresh from _GetMeshPixelValue each time.
                    child.StartMeshRectangleDraw(true, m_syring_color, _GetMeshPixelValue());
                }
                else child.StartRectangleDraw(true, m_syring_color, m_pensize_rectdraw);
            }
        }
        private void toolStripMenuItem_FillRectDraw_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                // Always filled, whatever the rectangle size field holds.
                child.StartFillRectangleDraw(true, m_syring_color);
            }
        }
        private void toolStripMenuItem_MeshRectDraw_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                // Always mesh, whatever the rectangle size field holds.
                child.StartMeshRectangleDraw(true, m_syring_color, _GetMeshPixelValue());
            }
        }
        private void toolStripMenuItem_EllipseDraw_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                // Ellipses use only two cases: 0 means filled, and any other value is the outline
                // width.
                if (m_pensize_elpsdraw == 0) child.StartFillEllipseDraw(true, m_syring_color);
                else child.StartEllipseDraw(true, m_syring_color, m_pensize_elpsdraw);
            }
        }
        private void toolStripMenuItem_FillEllipseDraw_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                // Always filled, ignoring the ellipse size field.
                child.StartFillEllipseDraw(true, m_syring_color);
            }
        }
        private void toolStripMenuItem_FingerDraw_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                // The stored size is halved with integer division before use, so 9 becomes 4 and 1
                // becomes 0.
                child.StartFingerDraw(true, m_pixsize_fingdraw / 2);
            }
        }
        private void toolStripMenuItem_TextDraw_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                // The dialog is created before any child is read and is seeded from nine
                // remembered text settings plus the picked color.
                FormDlg_DrawText dlg = new FormDlg_DrawText();
                dlg.DrawBColor = m_drawtext_bcolor;
                dlg.DrawFColor = m_drawtext_fcolor;
                dlg.DrawFont = m_drawtext_font;
                dlg.DrawText = m_drawtext_text;
                dlg.NearCenterFar = m_drawtext_ncf;
                // The picked color is supplied to the dialog but never read back.
                dlg.SyringColor = m_syring_color;
                dlg.ApplySyringToFColor = m_drawtext_applysyringfcolor;
                dlg.VerticalDirection = m_drawtext_applyverticaldir;
                dlg.RenderHintParam = m_drawtext_renderhparam;

                // A text is accepted only when the dialog returns OK with non-empty text; OK with
                // empty text discards every change, colors and font included.
                if ((dlg.ShowDialog(this) == DialogResult.OK) && (dlg.DrawText != ""))
                {
                    m_drawtext_bcolor = dlg.DrawBColor;
                    m_drawtext_fcolor = dlg.DrawFColor;
                    m_drawtext_font = dlg.DrawFont;
                    m_drawtext_text = dlg.DrawText;
                    m_drawtext_ncf = dlg.NearCenterFar;
                    m_drawtext_applysyringfcolor = dlg.ApplySyringToFColor;
                    m_drawtext_applyverticaldir = dlg.VerticalDirection;
                    // The string format is read back but never seeded into the dialog, so it
                    // always comes from the dialog's own current settings.
                    m_drawtext_sf = dlg.DrawStringFormat;
                    m_drawtext_renderhparam = dlg.RenderHintParam;

                    FormChild child = (FormChild)this.ActiveMdiChild;
                    // The child is fetched only after acceptance, and all stored settings except
                    // the alignment and direction flags are passed directly.
                    child.StartTextDraw(true, m_drawtext_text, m_drawtext_sf, m_drawtext_font, 
                        m_drawtext_fcolor, m_drawtext_bcolor, m_drawtext_renderhparam);
                }
                dlg.Dispose();
            }
        }

        // 表示メニュー
        private void toolStripMenuItem_TBStandard_Click(object sender, System.EventArgs e)
        {
            // The toolbar's visibility is flipped first, and the check mark then copies the real
            // visibility, so the two stay in step.
            toolStrip_Standard.Visible = !toolStrip_Standard.Visible;
            toolStripMenuItem_TBStandard.Checked = toolStrip_Standard.Visible;
        }
        private void toolStripMenuItem_TBEdit_Click(object sender, System.EventArgs e)
        {
            // Same toggle pattern for the edit toolbar.
            toolStrip_Edit.Visible = !toolStrip_Edit.Visible;
            toolStripMenuItem_TBEdit.Checked = toolStrip_Edit.Visible;
        }
        private void toolStripMenuItem_TBColor_Click(object sender, System.EventArgs e)
        {
            // Same toggle pattern for the color toolbar.
            toolStrip_Color.Visible = !toolStrip_Color.Visible;
            toolStripMenuItem_TBColor.Checked = toolStrip_Color.Visible;
        }
        private void toolStripMenuItem_TBFilter_Click(object sender, System.EventArgs e)
        {
            // Same toggle pattern for the filter toolbar.
            toolStrip_Filter.Visible = !toolStrip_Filter.Visible;
            toolStripMenuItem_TBFilter.Checked = toolStrip_Filter.Visible;
        }
        private void toolStripMenuItem_TBDraw_Click(object sender, System.EventArgs e)
        {
            // Same toggle pattern for the draw toolbar.
            toolStrip_Draw.Visible = !toolStrip_Draw.Visible;
            toolStripMenuItem_TBDraw.Checked = toolStrip_Draw.Visible;
        }
        private void toolStripMenuItem_Statusbar_Click(object sender, System.EventArgs e)
        {
            // Same toggle pattern for the status bar.
            statusStrip1.Visible = !statusStrip1.Visible;
            toolStripMenuItem_Statusbar.Checked = statusStrip1.Visible;
        }
        private void toolStripMenuItem_PaletteBox_Click(object sender, System.EventArgs e)
        {
            // Here the order is reversed: the check mark is flipped first and then drives whether
            // the palette box is shown.
            toolStripMenuItem_PaletteBox.Checked = !toolStripMenuItem_PaletteBox.Checked;
            _ShowPaletteBox(toolStripMenuItem_PaletteBox.Checked);		
        }
        private void toolStripMenuItem_TrackerBox_Click(object sender, System.EventArgs e)
        {
            toolStripMenuItem_TrackerBox.Checked = !toolStripMenuItem_TrackerBox.Checked;
            // The tracker box follows the same check-first order as the palette box.
            _ShowTrackerBox(toolStripMenuItem_TrackerBox.Checked);
        }
        private void toolStripMenuItem_ViewPalette_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                // The opposite of the guard used elsewhere: the palette view opens only for images
                // of 8 bits per pixel or fewer.
                if (child.OriginalBpp <= 8)
                {
                    FormDlg_Palette dlg = new FormDlg_Palette();
                    dlg.ImageBitmap = child.ImageBitmap;
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // A color picked in the palette becomes the shared picked color used by
                        // the paint tools.
                        m_syring_color = dlg.SelectedColor;
                    }
                    dlg.Dispose();
                    // The palette box is synced even after Cancel, when it just receives the
                    // unchanged color.
                    if (PaletteBox != null) PaletteBox.SelectedColor = m_syring_color;
                }
            }
        }
        private void toolStripMenuItem_ViewHistogram_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                int[] histR, histG, histB;
                // The histogram fills one count array per channel and returns the largest count,
                // which is passed on for drawing.
                int maxcount = Imaging7.Histogram(child.ImageBitmap, out histR, out histG, out histB);
                Bitmap hist = this._DrawHistogram(maxcount, histR, histG, histB);
                // The drawn histogram opens as a new child window and leaves the source image
                // untouched.
                this._OpenChildForm(hist, "");
            }
        }

        // ウィンドウメニュー
        private void toolStripMenuItem_Cascade_Click(object sender, System.EventArgs e)
        {
            // Arranges all child windows in a cascade.
            this.LayoutMdi(MdiLayout.Cascade);
        }
        private void toolStripMenuItem_Tile_Click(object sender, System.EventArgs e)
        {
            // Tiling uses the vertical arrangement.
            this.LayoutMdi(MdiLayout.TileVertical);
        }
        private void toolStripMenuItem_FullScreen_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                Bitmap bitmap = child.ImageBitmap;
                if (bitmap != null)
                {
                    // Holding Ctrl at the moment of the click is sampled here and passed to the
                    // viewer as a flag.
                    bool ex = CsWin32.CsGetAsyncKeyState(Keys.ControlKey);
                    FormView view = new FormView(bitmap, ex);
                    view.StartPosition = FormStartPosition.Manual;
                    // Manual placement at the top-left corner of the screen containing this form
                    // keeps the viewer on the same monitor.
                    view.Location = _GetThisScreenLeftTop();
                    // The viewer is shown modelessly, so the main form stays usable.
                    view.Show();
                }
            }
        }
        private void toolStripMenuItem_FitClient_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                FormChild child = (FormChild)this.ActiveMdiChild;
                child.FitWindowSize();
            }
        }
        private void toolStripMenuItem_CloseAll_Click(object sender, System.EventArgs e)
        {
            // MdiChildren returns an array, so closing children inside the loop does not disturb
            // the iteration.
            foreach (Form child in this.MdiChildren)
            {
                FormChild fchild = (FormChild)child;
                // With the no-query option on, Touched is cleared before Close; otherwise each
                // child keeps its own Touched state for its close handling.
                if (m_noquery_allclose) fchild.Touched = false;
                fchild.Close();
            }
        }
        private Point _GetThisScreenLeftTop()
        {
            // Screen.GetBounds with a control returns the bounds of the screen that holds the
            // largest part of that control.
            return Screen.GetBounds(this).Location;
        }

        // オプションメニュー
        private void toolStripMenuItem_Option_Click(object sender, System.EventArgs e)
        {
            // The two toolbar-caption settings are snapshotted before the dialog so that only a
            // real change triggers a toolbar rebuild after OK.
            bool tmp_show_tbcaption = m_show_tbcaption;
            int tmp_tximrelation = m_tximrelation;

            // The dialog is seeded with all sixteen option fields.
            FormDlg_Option fdlg = new FormDlg_Option();
            fdlg.RenderXPStyle = m_render_xpstyle;
            fdlg.ShowTBCaption = m_show_tbcaption;
            fdlg.TBTextImageRelation = m_tximrelation;
            fdlg.NoqueryAllClose = m_noquery_allclose;
            fdlg.NoqueryMdiClose = m_noquery_mdiclose;
            fdlg.EnableBuiltInClipBoard = m_inner_clipboard;
            fdlg.CatalogManagerPath = m_cmn_pathname;
            fdlg.JPEG_Quality = m_save_quality_jpeg;
            fdlg.TIFF_Compress = m_save_compress_tiff;
            fdlg.BMP_ForceSave24bpp = m_save_force24_bmp;
            fdlg.PNG_ForceSave24bpp = m_save_force24_png;
            fdlg.TIFF_ForceSave24bpp = m_save_force24_tiff;
            fdlg.TGA_ForceSave24bpp = m_save_force24_tga;
            fdlg.PrintAllMdiClients = m_print_allmdi;
            fdlg.PrintImageTitle = m_print_title;
            fdlg.PrintDateTime = m_print_datetime;
            // Cancel disposes the dialog and returns with every option unchanged.
            if (fdlg.ShowDialog(this) != DialogResult.OK)
            {
                fdlg.Dispose();
                return;
            }

            // On OK all sixteen options are copied back, including the built-in clipboard switch
            // that the clipboard handlers read.
            m_render_xpstyle = fdlg.RenderXPStyle;
            m_show_tbcaption = fdlg.ShowTBCaption;
            m_tximrelation = fdlg.TBTextImageRelation;
            m_noquery_allclose = fdlg.NoqueryAllClose;
            m_noquery_mdiclose = fdlg.NoqueryMdiClose;
            m_inner_clipboard = fdlg.EnableBuiltInClipBoard;
            m_cmn_pathname = fdlg.CatalogManagerPath;
            m_save_quality_jpeg = fdlg.JPEG_Quality;
            m_save_compress_tiff = fdlg.TIFF_Compress;
            m_save_force24_bmp = fdlg.BMP_ForceSave24bpp;
            m_save_force24_png = fdlg.PNG_ForceSave24bpp;
            m_save_force24_tiff = fdlg.TIFF_ForceSave24bpp;
            m_save_force24_tga = fdlg.TGA_ForceSave24bpp;
            m_print_allmdi = fdlg.PrintAllMdiClients;
            m_print_title = fdlg.PrintImageTitle;
            m_print_datetime = fdlg.PrintDateTime;

            fdlg.Dispose();

            // If caption display and text-image relation both match their snapshots, the toolbars
            // are left alone; any difference in either one rebuilds them.
            if ((tmp_show_tbcaption != m_show_tbcaption) || (tmp_tximrelation != m_tximrelation))
            {
                _ChangeTBCaption(m_show_tbcaption, m_tximrelation);
            }
        }

        // ヘルプメニュー
        private void toolStripMenuItem_ShellOpen_Click(object sender, System.EventArgs e)
        {
            // The executable is looked up next to the application's own startup folder.
            string sourcePath = Path.Combine(Application.StartupPath, "Rennevo5Setup.exe");
            try
            {
                Process.Start(sourcePath);
            }
            catch (Exception ex)
            {
                // A failure is reported as "file name: message" on the status bar, with no message
                // box.
                string s = string.Format("{0}: {1}", Path.GetFileName(sourcePath), ex.Message);
                this._DrawStatusState(s);
            }
        }
        private void toolStripMenuItem_About_Click(object sender, System.EventArgs e)
        {
            FormDlg_About aboutDlg = new FormDlg_About();
            // The About box is modal and disposed once closed.
            aboutDlg.ShowDialog(this);
            aboutDlg.Dispose();
        }

        // 描画スタイル左右クリック
        private void toolStripMenuItem_PotType_Click(object sender, System.EventArgs e)
        {
            // Each style item carries its numeric value in its Tag, so one handler serves the
            // whole submenu.
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;
            // The stored fill type is read by the flood-fill handler the next time it starts.
            m_pottype = System.Convert.ToInt32(mi.Tag);
            // The check marks are refreshed so that only the chosen item appears checked.
            _CheckPotTypeMenu(m_pottype);
        }
        private void toolStripMenuItem_Ptype_Click(object sender, System.EventArgs e)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;
            // The stored value is the pen size used by the pen-drawing handler.
            m_pensize_pixdraw = System.Convert.ToInt32(mi.Tag);
            _CheckPenTypeMenu(m_pensize_pixdraw);
        }
        private void toolStripMenuItem_LPsize_Click(object sender, System.EventArgs e)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;
            m_pensize_linedraw = System.Convert.ToInt32(mi.Tag);
            // Line width is stored separately from the pen size.
            _CheckLinePenSizeMenu(m_pensize_linedraw);
        }
        private void toolStripMenuItem_RPsize_Click(object sender, System.EventArgs e)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;
            // Tags of 0 and 99 are the values the rectangle handler treats as filled and mesh.
            m_pensize_rectdraw = System.Convert.ToInt32(mi.Tag);
            _CheckRectPenSizeMenu(m_pensize_rectdraw);
        }
        private void toolStripMenuItem_EPsize_Click(object sender, System.EventArgs e)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;
            // For ellipses, a Tag of 0 makes the ellipse handler draw filled shapes.
            m_pensize_elpsdraw = System.Convert.ToInt32(mi.Tag);
            _CheckEllipsePenSizeMenu(m_pensize_elpsdraw);
        }
    }
}

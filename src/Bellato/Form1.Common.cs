/*
 * Handles the MDI main window's side of its image child windows and tool windows. It reacts to
 * child close, image, tracker and eyedropper notifications, keeps the palette and tracker tool
 * windows and their remembered placement, and enables menus and toolbar buttons from the active
 * child's state. Children are wired to these handlers when opened, and each child notification is
 * ignored unless it comes from the active child; otherwise it refreshes the status bar and buttons
 * through the shared _Draw* and _ChangeButton helpers. Printing lays several children out per page
 * and draws each m_piinfo entry once, using a Done flag that _GetPrintForm sets and
 * _RestartPrintImageInfo clears. Loading and saving choose a codec by file extension, and a timer
 * polls the clipboard so paste commands track whether a bitmap can be pasted.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Zalmevio.Imaging;
using Zalmevio.Win32;

namespace Bellato
{
	//
	// 子ウィンドウ
	//
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// 窓が正規に閉じられた時の処理
		/// </summary>
		/// <param name="sender">送信側オブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void ChildForm_FormClosing
						(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The cast assumes this handler is attached only to FormChild instances, which is how
			// _OpenChildForm wires it.
			FormChild frm = (FormChild)sender;
			// When m_noquery_mdiclose is set, every child closes without a prompt and its unsaved
			// edits are dropped.
			if (m_noquery_mdiclose) {
				return;		// 終了確認せずすぐ終了
			}
			// Children with an empty file name or with Touched false close silently; only an
			// edited image that has a file name gets the overwrite prompt.
			if (frm.ImageFileName == "" || !frm.Touched) {
				return;		// ファイル名が無いもの、手が入っていないものは確認せず終了
			}
			String amsg = String.Format("{0}\r\n変更を上書き保存しますか？",frm.ImageFileName);
			// Yes saves and then closes, No closes and discards the edits, and Cancel keeps the
			// window open; Yes is the default button.
			DialogResult ret = System.Windows.Forms.MessageBox.Show(
				this ,
				amsg ,
				Application.ProductName,
				MessageBoxButtons.YesNoCancel ,
				MessageBoxIcon.Exclamation ,
				MessageBoxDefaultButton.Button1 );
			if (ret == DialogResult.Cancel) {
				e.Cancel = true;		// 終了中止
				return;
			}
			if (ret == DialogResult.Yes) {
				// _SaveImageFile returns 0 on success and picks the format from the extension, so
				// an unsupported extension or a codec error lands in the else branch and keeps the
				// window open.
				int  result = this._SaveImageFile(frm.ImageBitmap,frm.ImageFileName);
				if (result == 0) {
					frm.SetSavedFileInfo(frm.ImageFileName);
				} else {
					e.Cancel = true;	// 保存できなければ閉じない
				}
			}
		}

		/// <summary>
		/// 子窓のイメージに関連した通知
		/// </summary>
		/// <param name="sender">送信側オブジェクト</param>
		/// <param name="result">結果フラグ</param>
		/// <param name="errmsg">エラーメッセージ</param>
		private void ChildForm_ImageChangeNotify
								(object sender, bool result, String errmsg)
		{
			// Notifications from background children are dropped, so the status bar and buttons
			// describe only the active child.
			FormChild frm = (FormChild)sender;
			FormChild thisfrm = (FormChild)this.ActiveMdiChild;
			if (frm != thisfrm) {
				return;
			}
			// _DrawStatusAttr writes the pixel format into the State label in white; the error is
			// written after it so that a failure replaces that text in crimson and beeps.
			this._DrawStatusAttr(thisfrm);
			this._DrawTrackerAttr(thisfrm.Tracker);
			this._ChangeButton(thisfrm);
			if (!result) {
				this._DrawStatusState(errmsg);
			}
			return;
		}

		/// <summary>
		/// 子窓のトラッカーに関連した通知
		/// </summary>
		/// <param name="sender">送信側オブジェクト</param>
		private void ChildForm_TrackerChangeNotify(object sender)
		{
			// As with image notifications, only the active child's tracker changes reach the
			// status bar and tracker window; buttons are refreshed because TrackerShape decides
			// rotate, flip and paste availability.
			FormChild frm = (FormChild)sender;
			FormChild thisfrm = (FormChild)this.ActiveMdiChild;
			if (frm != thisfrm) {
				return;
			}
			this._DrawTrackerAttr(thisfrm.Tracker);
			this._ChangeButton(thisfrm);
		}

		/// <summary>
		/// 子窓のスポイトで色が選択された通知
		/// </summary>
		/// <param name="sender">送信側オブジェクト</param>
		/// <param name="syring_color">スポイトの色</param>
		/// <param name="result_state">結果状態</param>
		private void ChildForm_SyringColorSelected
						(object sender, Color syring_color, bool result_state)
		{
			// A false result_state keeps the current color unchanged.
			if (result_state) {
				m_syring_color = syring_color;
				// The palette window may be closed and null; the color is still kept in
				// m_syring_color and handed to the window when _ShowPaletteBox builds it again.
				if (PaletteBox != null) {
					PaletteBox.SelectedColor = m_syring_color;
				}
			}
		}

		/// <summary>
		/// パレット窓で色が選択された通知
		/// </summary>
		/// <param name="sender">送信側オブジェクト</param>
		/// <param name="selected_color">色</param>
		private void PaletteBox_ColorSelected
						(object sender, Color selected_color)
		{
			// The eyedropper and the palette both write this one field, so the most recently
			// chosen color is the one kept.
			m_syring_color = selected_color;
		}

		/// <summary>
		/// パレット窓が終了された通知
		/// </summary>
		/// <param name="sender">送信側オブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void PaletteBox_FormClosed(object sender, FormClosedEventArgs e) 
		{
			// Placement and alpha are saved so that _ShowPaletteBox can restore them when it
			// builds a new window.
			toolStripMenuItem_PaletteBox.Checked = false;
			m_PaletteBoxLocation = PaletteBox.Location;
			m_PaletteBoxAlphaVal = PaletteBox.AlphaValue;
			// Visibility is kept only if the palette was still open while the main form was
			// closing; closing the palette on its own records false.
			if (m_mainform_now_closing) {
				m_PaletteBoxVisible = PaletteBox.Visible;
			} else {
				m_PaletteBoxVisible = false;
			}
			// Clearing the reference makes _ShowPaletteBox create a new window the next time it is
			// asked to show one.
			PaletteBox = null;
		}

		/// <summary>
		/// トラッカー窓で位置が変更された通知
		/// </summary>
		/// <param name="sender">送信側オブジェクト</param>
		/// <param name="direction">方向</param>
		/// <param name="value">移動量</param>
		private void TrackerBox_TrackerMove
								(object sender, int direction, int value)
		{
			if (ActiveMdiChild == null) {
				return;		// MDI子ウィンドウが無い時は何もしない
			}
			FormChild frm = (FormChild)this.ActiveMdiChild;
			Rectangle rct = frm.Tracker;
			// Direction 0 moves vertically and 1 horizontally; any other value leaves the
			// rectangle unchanged, but it is still passed to SetTracker.
			switch (direction) {
				case 0:		// 上下方向
					rct.Y += value;
					break;
				case 1:		// 左右方向
					rct.X += value;
					break;
			}
			// The position is not range-checked here; the status bar and tracker window are
			// updated only when SetTracker returns true.
			if (frm.SetTracker(rct)) {	// トラッカー変更
				this._DrawTrackerAttr(rct);
			}
		}

		/// <summary>
		/// トラッカー窓でサイズが変更された通知
		/// </summary>
		/// <param name="sender">送信側オブジェクト</param>
		/// <param name="direction">方向</param>
		/// <param name="value">変化量</param>
		private void TrackerBox_TrackerSize
									(object sender, int direction, int value)
		{
			if (ActiveMdiChild == null) {
				return;		// MDI子ウィンドウが無い時は何もしない
			}
			FormChild frm = (FormChild)this.ActiveMdiChild;
			Rectangle rct = frm.Tracker;
			// The new size must stay between 1 and the bitmap's height or width. For example,
			// height 10 with value -10 gives 0 and is dropped. The rectangle's position is not
			// checked here.
			switch (direction) {
				case 0:		// 高さ
					rct.Height += value;
					if (rct.Height > 0 && rct.Height <= frm.BitmapSize.Height) {
						if (frm.SetTracker(rct)) {	// トラッカー変更
							this._DrawTrackerAttr(rct);
						}
					}
					break;
				case 1:		// 幅
					rct.Width += value;
					if (rct.Width > 0 && rct.Width <= frm.BitmapSize.Width) {
						if (frm.SetTracker(rct)) {	// トラッカー変更
							this._DrawTrackerAttr(rct);
						}
					}
					break;
			}
		}

		/// <summary>
		/// トラッカー窓が終了通知
		/// </summary>
		/// <param name="sender">送信側オブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void TrackerBox_FormClosed(object sender, FormClosedEventArgs e) 
		{
			// Same bookkeeping as for the palette window, without an alpha value.
			toolStripMenuItem_TrackerBox.Checked = false;
			m_TrackerBoxLocation = TrackerBox.Location;
			if (m_mainform_now_closing) {
				m_TrackerBoxVisible = TrackerBox.Visible;
			} else {
				m_TrackerBoxVisible = false;
			}
			TrackerBox = null;
		}

		//
		// 印刷
		//

		/// <summary>
		/// 印刷用の１ページ配置通知
		/// </summary>
		/// <param name="sender">コントロール</param>
		/// <param name="e">印刷データ</param>
		/// <remarks>基本的に、印刷中には窓がフォーカス外れるだけで、MDI子ウィンドウは削除されない</remarks>
		private void prdoc_PrintPage(object sender, PrintPageEventArgs e) 
		{
			// Taking the first undone entry marks it done, so each page continues where the
			// previous one stopped. An empty or finished list gives null, and the page ends
			// without setting HasMorePages.
			FormChild frm = this._GetPrintForm(true);
			// more is read right after the first image is taken, so it is already false when that
			// image was the last one.
			bool	more = this._HaveMorePrintForm();
			if (frm == null) {
				return;
			}
			// The Near alignment is used only when measuring titles; the titles themselves are
			// drawn at a point.
			StringFormat strformat = new StringFormat();
			strformat.Alignment = StringAlignment.Near;
			strformat.LineAlignment = StringAlignment.Near;
			System.Drawing.Rectangle mb = e.MarginBounds;	// 配置法法線内部領域
			// The margin rectangle grows by 48 on each side and by 96 in width and height; for
			// example, margins of 100,100 and 650x900 become 52,52 and 746x996.
			mb.X -= 24*2;	mb.Y -= 24*2;	// １インチ分拡張
			mb.Width += 24*2*2;	mb.Height += 24*2*2;	// １インチ分拡張
			// イメージ貼り付け
			Size szcp;	Point ptcp;
			// CalcStretchedSize fits the bitmap into the widened area; when it returns false, the
			// bitmap is printed at its own size.
			bool bret = Imaging7.CalcStretchedSize(frm.BitmapSize,mb.Size,out szcp,out ptcp);
			if (!bret) {
				szcp = frm.BitmapSize;
			}
			// The first image of a page always goes at the area's top-left, whatever its size, so
			// every page prints at least one image.
			Rectangle destrct = new Rectangle(mb.Location,szcp);
			// Layout offsets are relative to mb's top-left. curypos is the current row's top and
			// curxpos the left edge of the last image. dpos.X is the next free x in the row, and
			// dpos.Y is the lowest bottom seen in the row plus a 16 gap.
			Point dpos = new Point(0,0);	// 次点位置
			int curypos = 0;	// 現状のＹ位置が行方向最大の時はそれ
			int curxpos = 0;	// ループ開始では必ず行頭位置となることでOK
			Graphics g = e.Graphics;
			g.DrawImage(frm.ImageBitmap,destrct);
			dpos.X = curxpos + destrct.Width + 16;	// 右隣である
			dpos.Y = curypos + destrct.Height + 16;	// 下部余地が加算される
			if (m_print_title) {
				// Titles sit 16 above their image, and the next image starts at least the title's
				// width plus 16 past this image's left edge, so a long title is not overlapped.
				Point ptml = new Point(destrct.Left,destrct.Top - 16);
				g.DrawString(frm.Text, this.Font, Brushes.Black, ptml);
					// タイトルの記入
				SizeF szft = g.MeasureString(frm.Text, this.Font, 2000, strformat);
				int titlewidth = (int)Math.Ceiling(szft.Width);
				dpos.X = Math.Max(curxpos+titlewidth+16,dpos.X);	// 右隣である
				// Titles in the next row are drawn 16 above their images, so the row's bottom is
				// pushed down by 16 to leave room.
				dpos.Y += 16;	// 上に文字列があるので、その分増加
			}
			// 行設定
			curxpos = dpos.X;	// 行方向最大位置
			while (more) {
				// This only peeks without marking the entry done, because the size must decide
				// whether the image fits this row before it is taken.
				frm = this._GetPrintForm(false);
				bret = Imaging7.CalcStretchedSize(frm.BitmapSize,mb.Size,out szcp,out ptcp);
				if (!bret) {
					szcp = frm.BitmapSize;
				}
				// Example with mb 746 wide and 300x200 images: the second image fits since
				// 316+300=616<=746 and is drawn at x 316, giving dpos.X 632; the third gives
				// 932>746 and starts a new row at y 216.
				if ((dpos.X + szcp.Width) <= mb.Width) {
					//							--- 次イメージが同じ行にある場合
					frm = this._GetPrintForm(true);
					more = this._HaveMorePrintForm();
					Point tpos = new Point(mb.Left + dpos.X, mb.Top + curypos);
					destrct = new Rectangle(tpos,szcp);
					g.DrawImage(frm.ImageBitmap,destrct);
					dpos.X = curxpos + destrct.Width + 16;	// 右隣である
					// dpos.Y keeps the tallest image in the row, so the next row starts below all
					// of them.
					dpos.Y = Math.Max(curypos + destrct.Height + 16, dpos.Y);	// 下部余地が加算される
					if (m_print_title) {
						Point ptml = new Point(destrct.Left,destrct.Top - 16);
						g.DrawString(frm.Text, this.Font, Brushes.Black, ptml);
							// タイトルの記入
						SizeF szft = g.MeasureString(frm.Text, this.Font, 2000, strformat);
						int titlewidth = (int)Math.Ceiling(szft.Width);
						dpos.X = Math.Max(curxpos+titlewidth+16,dpos.X);	// 右隣である
						dpos.Y = Math.Max(curypos+destrct.Height + 16 + 16, dpos.Y);	// 下部余地が加算される
					}
					curxpos = dpos.X;	// 行方向最大位置
				} else {
					//							--- 次イメージが次行にある場合
					if ((dpos.Y + szcp.Height) > mb.Height) {
						break;		// 法線ﾚﾍﾞﾙ下部からはみ出ているものは終了
					}
					// The new row starts at the left edge, and its top is the previous row's
					// lowest bottom.
					dpos.X = 0;	// 横位置を小さくしなければならない（左に戻す）
					curypos = dpos.Y;
					curxpos = dpos.X;
					frm = this._GetPrintForm(true);
					more = this._HaveMorePrintForm();
					Point tpos = new Point(mb.Left, mb.Top + dpos.Y);
					destrct = new Rectangle(tpos,szcp);
					g.DrawImage(frm.ImageBitmap,destrct);
					dpos.X = curxpos + destrct.Width + 16;	// 右隣である
					dpos.Y = curypos + destrct.Height + 16;	// 下部余地が加算される
					if (m_print_title) {
						Point ptml = new Point(destrct.Left,destrct.Top - 16);
						g.DrawString(frm.Text, this.Font, Brushes.Black, ptml);
							// タイトルの記入
						SizeF szft = g.MeasureString(frm.Text, this.Font, 2000, strformat);
						int titlewidth = (int)Math.Ceiling(szft.Width);
						dpos.X = Math.Max(curxpos+titlewidth+16,dpos.X);	// 右隣である
						dpos.Y += 16;	// 上に文字列があるので、その分増加
					}
					curxpos = dpos.X;	// 行方向最大位置
				}
			}

			// 印刷日時
			if (m_print_datetime) {
				// The print time is written on every page, 8 below the bottom of the widened area.
				String strdt = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm.ss");
				Point pt = new Point(mb.Left,mb.Bottom+8);
				g.DrawString(strdt, this.Font, Brushes.Black, pt);
					// 印刷日時の記入
			}

			// Once every entry is done, the flags are reset so a later print job starts again from
			// the first entry.
			e.HasMorePages = more;
			if (!more) {
				this._RestartPrintImageInfo();
			}
		}
		/// <summary>
		/// 印刷用情報配列初期化
		/// </summary>
		private void _RestartPrintImageInfo()
		{
			// Only the Done flags are cleared; the forms listed in m_piinfo stay as they are.
			for (int ii = 0; ii < m_piinfo.Length; ++ii) {
				m_piinfo[ii].Done = false;
			}
		}
		/// <summary>
		/// 印刷用形内フォーム取得
		/// </summary>
		/// <param name="bcheck">getした物を処理済みにする場合はTrue</param>
		/// <returns>次の実行対象フォーム</returns>
		private FormChild _GetPrintForm(bool bcheck)
		{
			// Entries are scanned in array order, so pages follow m_piinfo's order; bcheck false
			// only peeks, and null means every entry is done.
			for (int ii = 0; ii < m_piinfo.Length; ++ii) {
				if (!m_piinfo[ii].Done) {
					if (bcheck) {
						m_piinfo[ii].Done = true;
					}
					return m_piinfo[ii].CForm;
				}
			}
			return null;
		}
		/// <summary>
		/// 次印刷フォームチェック
		/// </summary>
		/// <returns>次印刷フォームが有る等Trueを返す</returns>
		private bool _HaveMorePrintForm()
		{
			// An empty array returns false.
			for (int ii = 0; ii < m_piinfo.Length; ++ii) {
				if (!m_piinfo[ii].Done) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 0.1秒毎の起動ルーチン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// 貼り付け状態のチェック
			if (!m_inner_clipboard) {
				// m_inner_clipboard selects the source: either the system clipboard, checked for
				// any Bitmap format, or the program's own bitmap in m_innerClipbmp.
				IDataObject idt = null;
				try {
					// If this throws, idt stays null and the tick reports nothing pastable.
					idt = Clipboard.GetDataObject();
				} catch (System.Runtime.InteropServices.ExternalException) {
					// 他のプロセスが使用中のときは貼り付け不可として次の周期に任せる
				}
				if (idt != null && idt.GetDataPresent(DataFormats.Bitmap)) {
					m_clipPastable = true;
				} else {
					m_clipPastable = false;
				}
			} else if (m_innerClipbmp != null) {	// 内臓クリップボード
				m_clipPastable = true;
			} else {
				m_clipPastable = false;
			}
			// The paste toolbar and menu items follow the result on every tick;
			// menuStrip1_MenuActivate reads the same m_clipPastable when a menu opens.
			toolStripButton_Paste.Enabled = m_clipPastable;
			toolStripMenuItem_PasteNew.Enabled = m_clipPastable;
			// イメージ追加
			if (ActiveMdiChild != null) {
				FormChild frm = (FormChild)this.ActiveMdiChild;
				// Adding an image requires more than 8 bits per pixel, so indexed images with 8
				// bits or fewer always disable it.
				if (frm.BitPerPixel > 8) {
					this.toolStripDropDownButton_ImageAdd.Enabled = m_clipPastable;
				} else {
					this.toolStripDropDownButton_ImageAdd.Enabled = false;
				}
			} else {
				this.toolStripDropDownButton_ImageAdd.Enabled = false;
			}
		}

		//
		// メニューの活性化
		//
		/// <summary>
		/// メニュー表示の直前に起動される
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuStrip1_MenuActivate(object sender, EventArgs e)
		{
			// Opening a menu clears any earlier error text from the status bar.
			this._DrawStatusState("");

			// アクティブウィンドウが無い時は新規貼り付けのみ活性
			if (this.ActiveMdiChild == null) {
				toolStripMenuItem_PasteNew.Enabled = this.m_clipPastable;
				this.toolStripMenuItem_PasteSelect.Enabled = false;
				this.toolStripMenuItem_PasteInto.Enabled = false;
				this.toolStripMenuItem_ViewPalette.Enabled = false;
				this.toolStripMenuItem_ViewHistogram.Enabled = false;
				return;
			}
			FormChild frm = (FormChild)this.ActiveMdiChild;	// ｱｸﾃｨﾌﾞﾌｫｰﾑが有る
			bool undo = frm.Undoable;
			int tracker_shape = frm.TrackerShape;
			int bpp = frm.BitPerPixel;
			// More than 8 bits per pixel counts as color mode. Images with 8 bits or fewer lose
			// the filter and draw items but gain the palette view.
			bool color_mode = (bpp <= 8) ? false : true;

			// ﾌｨﾙﾀﾒﾆｭｰの活性化
			this.toolStripMenuItem_ColorResolution.Enabled = color_mode;
			this.toolStripMenuItem_Brightness.Enabled = color_mode;
			this.toolStripMenuItem_Gamma.Enabled = color_mode;
			this.toolStripMenuItem_RGBTone.Enabled = color_mode;
			this.toolStripMenuItem_RGBSwap.Enabled = color_mode;
			this.toolStripMenuItem_NegaPosi.Enabled = color_mode;
			this.toolStripMenuItem_XOR.Enabled = color_mode;
			this.toolStripMenuItem_Hue.Enabled = color_mode;
			this.toolStripMenuItem_HalfTone.Enabled = color_mode;
			this.toolStripMenuItem_GrayScale.Enabled = color_mode;
			this.toolStripMenuItem_Sepia.Enabled = color_mode;
			this.toolStripMenuItem_EdgeEnhance.Enabled = color_mode;
			this.toolStripMenuItem_BandpassRGB.Enabled = color_mode;
			this.toolStripMenuItem_BandpassHSV.Enabled = color_mode;
			this.toolStripMenuItem_Emboss.Enabled = color_mode;
			this.toolStripMenuItem_Edge.Enabled = color_mode;
			this.toolStripMenuItem_Poster.Enabled = color_mode;
			this.toolStripMenuItem_Solarize.Enabled = color_mode;
			this.toolStripMenuItem_Mosaic.Enabled = color_mode;
			this.toolStripMenuItem_Denoising.Enabled = color_mode;
			this.toolStripMenuItem_AlphaXOR.Enabled = color_mode;
			this.toolStripMenuItem_AlphaGradient.Enabled = color_mode;
			this.toolStripMenuItem_SetTransparent.Enabled = color_mode;
			this.toolStripMenuItem_FloodPot.Enabled = color_mode;
			this.toolStripMenuItem_PenDraw.Enabled = color_mode;
			this.toolStripMenuItem_LineDraw.Enabled = color_mode;
			this.toolStripMenuItem_RectDraw.Enabled = color_mode;
			this.toolStripMenuItem_FillRectDraw.Enabled = color_mode;
			this.toolStripMenuItem_EllipseDraw.Enabled = color_mode;
			this.toolStripMenuItem_FillEllipseDraw.Enabled = color_mode;
			this.toolStripMenuItem_FingerDraw.Enabled = color_mode;
			this.toolStripMenuItem_TextDraw.Enabled = color_mode;
			// ﾍﾟﾚｯﾄの活性化
			this.toolStripMenuItem_ViewPalette.Enabled = !color_mode;
			// ﾋｽﾄｸﾞﾗﾑの活性化
			this.toolStripMenuItem_ViewHistogram.Enabled = color_mode;
			// Undoの活性化
			toolStripMenuItem_Undo.Enabled = undo;
			// 貼り付けメニューの活性
			if (!this.m_clipPastable) {
				toolStripMenuItem_PasteNew.Enabled = false;
				toolStripMenuItem_PasteSelect.Enabled = false;
				toolStripMenuItem_PasteInto.Enabled = false;
				toolStripMenuItem_ImageAdd.Enabled = false;
			} else {
				toolStripMenuItem_PasteNew.Enabled = true;
				toolStripMenuItem_PasteSelect.Enabled = true;
				toolStripMenuItem_ImageAdd.Enabled = color_mode;
				// Paste-into needs a selection (TrackerShape above 0), while paste-new and
				// paste-select need only pastable clipboard data.
				if (tracker_shape > 0) {
					toolStripMenuItem_PasteInto.Enabled = true;
				} else {
					toolStripMenuItem_PasteInto.Enabled = false;
				}
			}
			// トラッカー切り抜きメニューの活性
			if (tracker_shape > 0) {
				this.toolStripMenuItem_CopyTracker.Enabled = true;
			} else {
				this.toolStripMenuItem_CopyTracker.Enabled = false;
			}
			// トラッカー貼り付けメニューの切り抜きメニュー活性
			if (this.m_copy_tracker != Rectangle.Empty) {
				this.toolStripMenuItem_PasteTracker.Enabled = true;
			} else {
				this.toolStripMenuItem_PasteTracker.Enabled = false;
			}
		}

		/// <summary>
		/// ファイルを開く
		/// </summary>
		/// <param name="fname">ファイル名</param>
		/// <returns>Bitmapデータ</returns>
		private Bitmap _LoadImageFile(String fname)
		{
			FileStream fs;
			Bitmap bmp = null;
			String ext;

			try {
				// A failure here stores the exception message in m_errmsg and returns null, the
				// same contract as the other load paths.
				ext = System.IO.Path.GetExtension(fname).ToLower();
			} catch (System.Exception e) {
				m_errmsg = e.Message;
				return null;
			}
			// TGA, RAW and Q0 files go to their own loaders, which set m_errmsg themselves; every
			// other extension is decoded by GDI+ Bitmap.
			if (ext == ".tga") {
				bmp = Zalmevio.Imaging.Im7Targa.Load(fname,out m_errmsg);
				return bmp;
			}
			if (ext == ".raw") {
				bmp = Zalmevio.Imaging.Im7HsiRaw.Load(fname,out m_errmsg);
				return bmp;
			}
			if (ext == ".q0") {
				bmp = Zalmevio.Imaging.Im7Q0.Load(fname,out m_errmsg);
				return bmp;
			}
			try {
				fs = new FileStream(fname,FileMode.Open,FileAccess.Read);
			} catch (System.Exception e) {
				m_errmsg = e.Message;
				return null;
			}
			try {
				try {
					MemoryStream ms = new MemoryStream();	// Bitmapが生きている間は元のストリームが要るので、閉じないメモリ上の複製から作る
					fs.CopyTo(ms);
					ms.Position = 0;
					bmp = new Bitmap(ms);
					PixelFormat pf = bmp.PixelFormat;	// Monoは未知の形式でも生成時に例外を出さないので、ここで出させる
				} catch (System.Exception e) {
					m_errmsg = e.Message;
					return null;
				}
			} finally {
				// Runs after both the success and the error return, so the file handle is closed
				// either way while the Bitmap keeps reading from the in-memory copy.
				fs.Close();
			}
			return bmp;
		}

		/// <summary>
		/// ファイルを保存する
		/// </summary>
		/// <param name="bmp">保存イメージ</param>
		/// <param name="fname">保存ファイル名</param>
		/// <returns>正常＝０、それ以外エラー</returns>
		private int _SaveImageFile(Bitmap bmp,String fname)
		{
			// An empty name is what _GetSaveFileName returns on cancel, so a cancelled dialog
			// yields -1 without touching the disk.
			if (bmp == null || fname == "") {
				return -1;
			}
			String msg;
			// Lowercasing lets .PNG and .png match. Each branch returns its codec's code, where 0
			// means success, and shows the codec's message on the status bar when the code is
			// non-zero. JPEG uses the quality setting, BMP, PNG, TIFF and TGA take force-24 flags,
			// and TIFF also takes a compression setting.
			String ext = System.IO.Path.GetExtension(fname).ToLower();
			if (ext == ".jpg" || ext == ".jpeg") {	// JPEGで保存
				int rt = Imaging7.SaveJPG(bmp,fname,m_save_quality_jpeg,out msg);
				if (rt != 0) {
					_DrawStatusState(msg);
				}
				return rt;
			} else if (ext == ".bmp") {	// BMPで保存
				int rt = Imaging7.SaveBMP(bmp,fname,m_save_force24_bmp,out msg);
				if (rt != 0) {
					_DrawStatusState(msg);
				}
				return rt;
			} else if (ext == ".png") {	// PNGで保存
				int rt = Imaging7.SavePNG(bmp,fname,m_save_force24_png,out msg);
				if (rt != 0) {
					_DrawStatusState(msg);
				}
				return rt;
			} else if (ext == ".tif" || ext == ".tiff") {	// TIFFで保存
				int rt = Imaging7.SaveTIF(bmp,fname,m_save_force24_tiff,m_save_compress_tiff,out msg);
				if (rt != 0) {
					_DrawStatusState(msg);
				}
				return rt;
			} else if (ext == ".gif") {	// GIFで保存
				int rt = Imaging7.SaveGIF(bmp,fname,out msg);
				if (rt != 0) {
					_DrawStatusState(msg);
				}
				return rt;
			} else if (ext == ".tga") {	// TARGAで保存
				int rt = Zalmevio.Imaging.Im7Targa.Save(bmp,fname,m_save_force24_tga,out msg);
				if (rt != 0) {
					_DrawStatusState(msg);
				}
				return rt;
			} else if (ext == ".raw") {	// HSIﾊﾞｲﾅﾘで保存
				int rt = Zalmevio.Imaging.Im7HsiRaw.Save(bmp,fname,out msg);
				if (rt != 0) {
					_DrawStatusState(msg);
				}
				return rt;
			} else if (ext == ".q0") {	// HSIﾊﾞｲﾅﾘ(Q-Preview専用)で保存
				int rt = Zalmevio.Imaging.Im7Q0.Save(bmp,fname,out msg);
				if (rt != 0) {
					_DrawStatusState(msg);
				}
				return rt;
			} else {
				_DrawStatusState("保存: 未サポートの拡張子が指定されました。");
				return -1;
			}
		}
		/// <summary>
		/// 子ウィンドウをオープンする
		/// </summary>
		/// <param name="bmp">ビットマップ</param>
		/// <param name="fname">ファイル名</param>
		private void _OpenChildForm(Bitmap bmp,String fname)
		{
			if (bmp == null) {	// ビットマップ無し
				return;			// 実行すらしない
			}
			FormChild child = new FormChild(bmp,fname);		// 子ウィンドウ生成
			// The child's close, image, tracker and eyedropper events all come back to this form,
			// and the child is given the Work status label to write to.
			child.MdiParent = this;
			child.ParentStatusLabel = this.toolStripStatusLabel_Work;
			child.FormClosing += new
					System.Windows.Forms.FormClosingEventHandler(ChildForm_FormClosing);
			child.ImageChangeNotify += new
					FormChild.ImageChangeNotifyEventHandler(ChildForm_ImageChangeNotify);
			child.TrackerChangeNotify += new
					FormChild.TrackerChangeNotifyEventHandler(ChildForm_TrackerChangeNotify);
			child.SyringColorSelected += new
					FormChild.SyringColorSelectedEventHandler(ChildForm_SyringColorSelected);
			// Mono はウィンドウ一覧やすべて閉じるで MdiChildActivate を送らないので、子の Activated と最後の子の FormClosed でも呼ぶ
			child.Activated += new System.EventHandler(Form1_MdiChildActivate);
			// This runs for every child, but only the close that leaves no MDI children calls the
			// activation handler.
			child.FormClosed += delegate { if (this.MdiChildren.Length == 0) Form1_MdiChildActivate(this, EventArgs.Empty); };
			child.Show();		// 表示
		}
		/// <summary>
		/// パレット窓（フレーム窓）の表示と非表示
		/// </summary>
		/// <param name="show_flag">trueなら表示、falseなら非表示（この関数では破棄しない）</param>
		private void _ShowPaletteBox(bool show_flag)
		{
			if (show_flag) {
				// The window is created once and then reused across Hide; only after FormClosed
				// nulls PaletteBox is a new one built with the saved color, alpha and location.
				if (PaletteBox == null) {
					// 生成時のパラメータ設定
					PaletteBox = new FormPaletteBox();		// 窓生成
					PaletteBox.SelectedColor = m_syring_color;
					PaletteBox.AlphaValue = m_PaletteBoxAlphaVal;
					PaletteBox.ColorSelected += new
							FormPaletteBox.ColorSelectedEventHandler(PaletteBox_ColorSelected);
					PaletteBox.FormClosed += new
							FormClosedEventHandler(PaletteBox_FormClosed);
					// Point.Empty stands for no saved location, so a window last placed exactly at
					// (0,0) is positioned by the system instead.
					if (m_PaletteBoxLocation != Point.Empty) {
						PaletteBox.StartPosition = FormStartPosition.Manual;
						PaletteBox.Location = m_PaletteBoxLocation;
					} else {
						PaletteBox.StartPosition = FormStartPosition.WindowsDefaultLocation;
					}
				}
				// Passing this makes the main form the palette window's owner.
				PaletteBox.Show(this);			// window表示
			} else {
				if (PaletteBox != null) {
					PaletteBox.Hide();			// 表示の場合もある
				}
			}
		}
		/// <summary>
		/// トラッカー位置設定サイズ変更窓の表示と非表示
		/// </summary>
		/// <param name="show_flag">trueなら表示、falseなら非表示（この関数では破棄しない）</param>
		private void _ShowTrackerBox(bool show_flag)
		{
			if (show_flag) {
				if (TrackerBox == null) {
					// 生成時のパラメータ設定
					TrackerBox = new FormTrackerBox();		// 窓生成
					TrackerBox.TrackerMove += new
									FormTrackerBox.TrackerMoveEventHandler(TrackerBox_TrackerMove);
					TrackerBox.TrackerSize += new
									FormTrackerBox.TrackerSizeEventHandler(TrackerBox_TrackerSize);
					TrackerBox.FormClosed += new
									FormClosedEventHandler(TrackerBox_FormClosed);
					if (m_TrackerBoxLocation != Point.Empty) {
						TrackerBox.StartPosition = FormStartPosition.Manual;
						TrackerBox.Location = m_TrackerBoxLocation;
					} else {
						TrackerBox.StartPosition = FormStartPosition.WindowsDefaultLocation;
					}
				}
				// When shown, the tracker window loads the active child's tracker; without a child
				// it keeps whatever rectangle it last had.
				if (ActiveMdiChild != null) {
					FormChild frm = (FormChild)this.ActiveMdiChild;
					TrackerBox.TrackerRect = frm.Tracker;
				}
				TrackerBox.Show(this);			// window表示
			} else {
				if (TrackerBox != null) {
					TrackerBox.Hide();			// 表示の場合もある
				}
			}
		}
		/// <summary>
		/// ファイルオープンの共通処理
		/// </summary>
		/// <returns>ファイル名配列を返す、失敗はnull</returns>
		private String[] _GetOpenFileNames()
		{
			openFileDialog1.FileName = "";		// 空白に戻す
			openFileDialog1.InitialDirectory = m_folder_open;		// 前回の場所を使用
			DialogResult rt = openFileDialog1.ShowDialog(this);
			if (rt == DialogResult.OK) {
				String[] names = openFileDialog1.FileNames;	// 配列で取得する
				// Every name from one selection is in the same folder, so the first name's
				// directory becomes the starting folder next time.
				m_folder_open = System.IO.Path.GetDirectoryName(names[0]);	// 前回の場所を保存
				return names;
			}
			return null;
		}
		/// <summary>
		/// ファイルセーブの共通処理
		/// </summary>
		/// <param name="orgname">オリジナルファイル名（指定名の親ディレクトリに使われる）</param>
		/// <returns>ファイル名が返る（キャンセルやエラーの場合は""が返る）</returns>
		private String _GetSaveFileName(String orgname)
		{
			// Only the base name is prefilled; the extension of the name the user picks later
			// selects the format in _SaveImageFile.
			saveFileDialog1.FileName = System.IO.Path.GetFileNameWithoutExtension(orgname);		// 元ファイル名をデフォルト設定
			saveFileDialog1.InitialDirectory = m_folder_save;		// 前回の場所を使用
			DialogResult rt = saveFileDialog1.ShowDialog(this);
			if (rt == DialogResult.OK) {
				String name = saveFileDialog1.FileName;	// ファイル名を取得する
				m_folder_save = System.IO.Path.GetDirectoryName(name);	// 前回の場所を保存
				return name;
			}
			return "";		// キャンセルやエラーの場合は、空白の文字列が返る
		}
		/// <summary>
		/// ステータスバー・ステイト表示--共通処理
		/// </summary>
		/// <param name="msg">メッセージ空白無し</param>
		private void _DrawStatusState(String msg)
		{
			// An empty message clears the label in the normal color; any other text is shown in
			// crimson with a warning beep.
			if (msg == "") {
				this.toolStripStatusLabel_State.ForeColor = SystemColors.ControlText;
				this.toolStripStatusLabel_State.Text = "";		// 空白にする
			} else {
				this.toolStripStatusLabel_State.ForeColor = Color.Crimson;
				this.toolStripStatusLabel_State.Text = msg;		// 警告情報
				CsWin32.CsBeep(Zalmevio.MbSounds.MB_ICONEXCLAMATION);
			}
		}
		/// <summary>
		/// ステータスバー・扱属性表示--共通処理
		/// </summary>
		/// <param name="frm">フォーム</param>
		private void _DrawStatusAttr(FormChild frm)
		{
			// Fields are padded to fixed widths, for example a 640x480 image shows as " 640 x
			// 480". The State label is then overwritten with the bitmap's PixelFormat in white.
			this.toolStripStatusLabel_Zoom.Text = String.Format("x{0,2}倍",frm.ZoomRatio);
			this.toolStripStatusLabel_Size.Text = String.Format("{0,4} x {1,4}",frm.BitmapSize.Width,frm.BitmapSize.Height);
			this.toolStripStatusLabel_Bpp.Text = String.Format("{0,2}bpp",frm.OriginalBpp);
			this.toolStripStatusLabel_State.ForeColor = Color.White;
			this.toolStripStatusLabel_State.Text = frm.ImageBitmap.PixelFormat.ToString();
		}
		/// <summary>
		/// ステータスバー・トラッカー位置表示--共通処理
		/// </summary>
		/// <param name="tracker">トラッカー矩形</param>
		private void _DrawTrackerAttr(Rectangle tracker)
		{
			// Rectangle.Empty means no selection and clears the label; any other rectangle is
			// shown as position then size. The tracker window is updated in both cases.
			if (tracker != Rectangle.Empty) {
				this.toolStripStatusLabel_Work.Text = String.Format("選択領域:({0,4},{1,4})-[{2,4},{3,4}]",tracker.X,tracker.Y,tracker.Width,tracker.Height);
			} else {
				this.toolStripStatusLabel_Work.Text = "";
			}
			if (TrackerBox != null) {
				TrackerBox.TrackerRect = tracker;
			}
		}
		/// <summary>
		/// ボタンの活性処理
		/// </summary>
		/// <param name="frm">アクティブウィンドウ, 無い場合null</param>
		private void _ChangeButton(FormChild frm)
		{
			// A null child disables the fixed buttons and every item on the four tool strips.
			if (frm == null) {	// ツール類の無効
				this.toolStripButton_Overwrite.Enabled = false;
				this.toolStripButton_Undo.Enabled = false;
				this.toolStripButton_Print.Enabled = false;
				this.toolStripButton_Copy.Enabled = false;
				foreach (ToolStripItem item in this.toolStrip_Filter.Items) {
					item.Enabled = false;
				}
				foreach (ToolStripItem item in this.toolStrip_Edit.Items) {
					item.Enabled = false;
				}
				foreach (ToolStripItem item in this.toolStrip_Color.Items) {
					item.Enabled = false;
				}
				foreach (ToolStripItem item in this.toolStrip_Draw.Items) {
					item.Enabled = false;
				}
				this.toolStripButton_Undo.Enabled = false;
				return;
			}

			// 共通----
			this.toolStripButton_Overwrite.Enabled = true;
			this.toolStripButton_Undo.Enabled = frm.Undoable;
			this.toolStripButton_Print.Enabled = true;
			this.toolStripButton_Copy.Enabled = true;
			foreach (ToolStripItem item in this.toolStrip_Filter.Items) {
				item.Enabled = true;
			}
			foreach (ToolStripItem item in this.toolStrip_Edit.Items) {
				item.Enabled = true;
			}
			foreach (ToolStripItem item in this.toolStrip_Color.Items) {
				item.Enabled = true;
			}
			foreach (ToolStripItem item in this.toolStrip_Draw.Items) {
				item.Enabled = true;
			}

			// イメージ追加
			this.toolStripDropDownButton_ImageAdd.Enabled = m_clipPastable;	// クリップボードにあるモノは活性化する
			if (frm.TrackerShape == 1) {	// トラッカー形状が1なら回転無効
				this.toolStripButton_RotateR.Enabled = false;
				this.toolStripButton_RotateL.Enabled = false;
			}

			// モノクロイメージをチェックしてフィルタ無効化
			if (frm.BitPerPixel <= 8) {
				foreach (ToolStripItem item in this.toolStrip_Filter.Items) {
					item.Enabled = false;
				}
				foreach (ToolStripItem item in this.toolStrip_Color.Items) {
					item.Enabled = false;
				}
				// For indexed images, a selection also disables flip, mirror and both rotations.
				if (frm.TrackerShape > 0) {		// 選択領域があれば無効化
					this.toolStripButton_Flip.Enabled = false;
					this.toolStripButton_Mirror.Enabled = false;
					this.toolStripButton_RotateR.Enabled = false;
					this.toolStripButton_RotateL.Enabled = false;
				}
				this.toolStripButton_Transparent.Enabled = false;
				this.toolStripSplitButton_FloodPot.Enabled = false;
				this.toolStripSplitButton_PenDraw.Enabled = false;
				this.toolStripSplitButton_LineDraw.Enabled = false;
				this.toolStripSplitButton_RectDraw.Enabled = false;
				this.toolStripSplitButton_EllipseDraw.Enabled = false;
				this.toolStripSplitButton_FingerDraw.Enabled = false;
				this.toolStripButton_TextDraw.Enabled = false;
			}
		}
		/// <summary>
		/// ツールバー(メイン・フィルター)のテキスト/イメージ/リレーション指定
		/// </summary>
		/// <param name="showflag">イメージ付きならTrue、イメージのみはFalse</param>
		/// <param name="relation">リレーション指定</param>
		private void _ChangeTBCaption(bool showflag,int relation)
		{
			// The image-only branch leaves TextImageRelation untouched. The other branch turns
			// relation into a layout with FormDlg_Option.Index2TxImRelation and applies it to all
			// five toolbars.
			if (!showflag) {
				// イメージのみに戻す
				foreach (ToolStripItem item in this.toolStrip_Standard.Items) {
					item.DisplayStyle = ToolStripItemDisplayStyle.Image;
				}
				foreach (ToolStripItem item in this.toolStrip_Filter.Items) {
					item.DisplayStyle = ToolStripItemDisplayStyle.Image;
				}
				foreach (ToolStripItem item in this.toolStrip_Edit.Items) {
					item.DisplayStyle = ToolStripItemDisplayStyle.Image;
				}
				foreach (ToolStripItem item in this.toolStrip_Color.Items) {
					item.DisplayStyle = ToolStripItemDisplayStyle.Image;
				}
				foreach (ToolStripItem item in this.toolStrip_Draw.Items) {
					item.DisplayStyle = ToolStripItemDisplayStyle.Image;
				}
			} else {	// イメージ付きテキスト
				TextImageRelation rl = FormDlg_Option.Index2TxImRelation(relation);
				foreach (ToolStripItem item in this.toolStrip_Standard.Items) {
					item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
					item.TextImageRelation = rl;
				}
				foreach (ToolStripItem item in this.toolStrip_Filter.Items) {
					item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
					item.TextImageRelation = rl;
				}
				foreach (ToolStripItem item in this.toolStrip_Edit.Items) {
					item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
					item.TextImageRelation = rl;
				}
				foreach (ToolStripItem item in this.toolStrip_Color.Items) {
					item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
					item.TextImageRelation = rl;
				}
				foreach (ToolStripItem item in this.toolStrip_Draw.Items) {
					item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
					item.TextImageRelation = rl;
				}
			}
		}
	}
}

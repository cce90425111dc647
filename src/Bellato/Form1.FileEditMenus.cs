/*
 * Runs the main MDI window's File and Edit menus and keeps its menu items matched to the current
 * state. _ChangeMenu enables or hides the commands that need an image. The _Check* helpers set
 * radio-style check marks, and the combo-box helpers convert between list indices and values.
 * Commands that make a new image (new, paste as new, cut out, resize with margin, color reduction)
 * build a fresh Bitmap and pass it to _OpenChildForm. In-place edits call methods on the active
 * FormChild and usually pass its Tracker rectangle. The fields m_inner_clipboard and
 * m_innerClipbmp choose and hold the clipboard contents, m_printerSettings carries printer choices
 * between dialogs, and m_piinfo is rebuilt before each print or preview for the PrintPage handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using Zalmevio;
using Zalmevio.Win32;
using Zalmevio.Imaging;

namespace Bellato
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		///////////////////////
		//private method
		private void	_ChangeMenu(bool flag)
		{
			// One flag drives every command that acts on an open image: file output, printing,
			// editing and transforms all switch together.
			this.toolStripMenuItem_Close.Enabled = flag;
			this.toolStripMenuItem_Overwrite.Enabled = flag;
			this.toolStripMenuItem_SaveAs.Enabled = flag;
			this.toolStripMenuItem_Print.Enabled = flag;
			this.toolStripMenuItem_PrintPreview.Enabled = flag;

			this.toolStripMenuItem_Undo.Enabled = flag;
			this.toolStripMenuItem_Copy.Enabled = flag;
			this.toolStripMenuItem_Cutout.Enabled = flag;
			this.toolStripMenuItem_Select.Enabled = flag;
			this.toolStripMenuItem_Size.Enabled = flag;
			this.toolStripMenuItem_Flip.Enabled = flag;
			this.toolStripMenuItem_Mirror.Enabled = flag;
			this.toolStripMenuItem_RotateR.Enabled = flag;
			this.toolStripMenuItem_RotateL.Enabled = flag;
			this.toolStripMenuItem_ColorResolution.Enabled = flag;

			// Enabling inserts the Color, Quality and Draw top-level menus at fixed indexes 2, 3
			// and 4, so the items before them must already be in place. Window goes just before
			// Help, wherever Help currently sits. Each Contains guard stops repeated true calls
			// from adding duplicates.
			if (flag)
			{
				if( !this.menuStrip1.Items.Contains(this.toolStripMenuItem_Color) )
					this.menuStrip1.Items.Insert(2, this.toolStripMenuItem_Color);
				if( !this.menuStrip1.Items.Contains(this.toolStripMenuItem_Quality) )
					this.menuStrip1.Items.Insert(3, this.toolStripMenuItem_Quality);
				if( !this.menuStrip1.Items.Contains(this.toolStripMenuItem_Draw) )
					this.menuStrip1.Items.Insert(4, this.toolStripMenuItem_Draw);
				if( !this.menuStrip1.Items.Contains(this.toolStripMenuItem_Window) )
					this.menuStrip1.Items.Insert(this.menuStrip1.Items.IndexOf(this.toolStripMenuItem_Help), this.toolStripMenuItem_Window);
			}
			else
			{
				// Disabling removes these menus from the strip instead of greying them out. The
				// Contains checks make repeated false calls harmless.
				if( this.menuStrip1.Items.Contains(this.toolStripMenuItem_Color) )
					this.menuStrip1.Items.Remove(this.toolStripMenuItem_Color);
				if( this.menuStrip1.Items.Contains(this.toolStripMenuItem_Quality) )
					this.menuStrip1.Items.Remove(this.toolStripMenuItem_Quality);
				if( this.menuStrip1.Items.Contains(this.toolStripMenuItem_Draw) )
					this.menuStrip1.Items.Remove(this.toolStripMenuItem_Draw);
				if( this.menuStrip1.Items.Contains(this.toolStripMenuItem_Window) )
					this.menuStrip1.Items.Remove(this.toolStripMenuItem_Window);
			}
		}

		private void	_CheckPotTypeMenu(int pottype)
		{
			// Radio-style check: all three items are cleared, then the one for pottype 0, 1 or 2
			// is checked. Any other value leaves none checked.
			this.toolStripMenuItem_PotFlood4.Checked = false;
			this.toolStripMenuItem_PotFlood8.Checked = false;
			this.toolStripMenuItem_PotAlpha.Checked = false;

			switch (pottype)
			{
			case 0:
				this.toolStripMenuItem_PotFlood4.Checked = true;
				break;
			case 1:
				this.toolStripMenuItem_PotFlood8.Checked = true;
				break;
			case 2:
				this.toolStripMenuItem_PotAlpha.Checked = true;
				break;
			default:
				break;
			}
		}

		private void	_CheckPenTypeMenu(int pentype)
		{
			// Same clear-then-check pattern, but the cases are the size values 1, 2, 4, 8, 15, 25
			// and 35, not list positions. A value such as 3 leaves every pen-type item unchecked.
			this.toolStripMenuItem_Ptype1.Checked = false;
			this.toolStripMenuItem_Ptype2.Checked = false;
			this.toolStripMenuItem_Ptype4.Checked = false;
			this.toolStripMenuItem_Ptype8.Checked = false;
			this.toolStripMenuItem_Ptype15.Checked = false;
			this.toolStripMenuItem_Ptype25.Checked = false;
			this.toolStripMenuItem_Ptype35.Checked = false;

			switch (pentype)
			{
			case 1:
				this.toolStripMenuItem_Ptype1.Checked = true;
				break;
			case 2:
				this.toolStripMenuItem_Ptype2.Checked = true;
				break;
			case 4:
				this.toolStripMenuItem_Ptype4.Checked = true;
				break;
			case 8:
				this.toolStripMenuItem_Ptype8.Checked = true;
				break;
			case 15:
				this.toolStripMenuItem_Ptype15.Checked = true;
				break;
			case 25:
				this.toolStripMenuItem_Ptype25.Checked = true;
				break;
			case 35:
				this.toolStripMenuItem_Ptype35.Checked = true;
				break;
			}
		}

		private void	_CheckLinePenSizeMenu(int pensize)
		{
			// Only sizes 1, 2, 4 and 8 have items. Any other value clears all four.
			this.toolStripMenuItem_LPsize1.Checked = false;
			this.toolStripMenuItem_LPsize2.Checked = false;
			this.toolStripMenuItem_LPsize4.Checked = false;
			this.toolStripMenuItem_LPsize8.Checked = false;

			switch (pensize)
			{
			case 1:
				this.toolStripMenuItem_LPsize1.Checked = true;
				break;
			case 2:
				this.toolStripMenuItem_LPsize2.Checked = true;
				break;
			case 4:
				this.toolStripMenuItem_LPsize4.Checked = true;
				break;
			case 8:
				this.toolStripMenuItem_LPsize8.Checked = true;
				break;
			}
		}

		private void	_CheckRectPenSizeMenu(int pensize)
		{
			// Besides 1, 2, 4 and 8, the values 0 and 99 select RPsize0 and RPsizeM. Anything else
			// leaves all six unchecked.
			this.toolStripMenuItem_RPsize1.Checked = false;
			this.toolStripMenuItem_RPsize2.Checked = false;
			this.toolStripMenuItem_RPsize4.Checked = false;
			this.toolStripMenuItem_RPsize8.Checked = false;
			this.toolStripMenuItem_RPsize0.Checked = false;
			this.toolStripMenuItem_RPsizeM.Checked = false;

			switch (pensize)
			{
			case 1:
				this.toolStripMenuItem_RPsize1.Checked = true;
				break;
			case 2:
				this.toolStripMenuItem_RPsize2.Checked = true;
				break;
			case 4:
				this.toolStripMenuItem_RPsize4.Checked = true;
				break;
			case 8:
				this.toolStripMenuItem_RPsize8.Checked = true;
				break;
			case 0:
				this.toolStripMenuItem_RPsize0.Checked = true;
				break;
			case 99:
				this.toolStripMenuItem_RPsizeM.Checked = true;
				break;
			}
		}

		private void	_CheckEllipsePenSizeMenu(int pensize)
		{
			// Ellipse sizes accept 0 like the rectangle version but have no 99 case.
			this.toolStripMenuItem_EPsize1.Checked = false;
			this.toolStripMenuItem_EPsize2.Checked = false;
			this.toolStripMenuItem_EPsize4.Checked = false;
			this.toolStripMenuItem_EPsize8.Checked = false;
			this.toolStripMenuItem_EPsize0.Checked = false;

			switch (pensize)
			{
			case 1:
				this.toolStripMenuItem_EPsize1.Checked = true;
				break;
			case 2:
				this.toolStripMenuItem_EPsize2.Checked = true;
				break;
			case 4:
				this.toolStripMenuItem_EPsize4.Checked = true;
				break;
			case 8:
				this.toolStripMenuItem_EPsize8.Checked = true;
				break;
			case 0:
				this.toolStripMenuItem_EPsize0.Checked = true;
				break;
			}
		}

		private void	_CheckFingerSizeMenu(int pixsize)
		{
			// Only 3 and 5 match an item. Any other pixsize leaves both unchecked.
			this.toolStripMenuItem_Mix3x3.Checked = false;
			this.toolStripMenuItem_Mix5x5.Checked = false;

			switch (pixsize)
			{
			case 3:
				this.toolStripMenuItem_Mix3x3.Checked = true;
				break;
			case 5:
				this.toolStripMenuItem_Mix5x5.Checked = true;
				break;
			}
		}

		private byte	_GetFloodMaskValue()
		{
			byte	maskvalue;

			// Index to mask: each step down the list clears one more low-order bit, e.g. index 0
			// gives 255 (11111111) and index 3 gives 248 (11111000). Because default shares the
			// case 0 branch, index -1 (nothing selected) or any index above 7 also yields 255.
			switch (this.toolStripComboBox_Floodmask.SelectedIndex)
			{
			default:
			case 0:
				maskvalue = 255;
				break;
			case 1:
				maskvalue = 254;
				break;
			case 2:
				maskvalue = 252;
				break;
			case 3:
				maskvalue = 248;
				break;
			case 4:
				maskvalue = 240;
				break;
			case 5:
				maskvalue = 224;
				break;
			case 6:
				maskvalue = 192;
				break;
			case 7:
				maskvalue = 128;
				break;
			}

			return	maskvalue;
		}

		private void	_SetFloodMaskValue(byte maskvalue)
		{
			// Inverse of _GetFloodMaskValue. Any byte not in the table, 255 included, selects
			// index 0. A value such as 250 therefore reads back as 255.
			switch (maskvalue)
			{
			case 128:
				this.toolStripComboBox_Floodmask.SelectedIndex = 7;
				break;
			case 192:
				this.toolStripComboBox_Floodmask.SelectedIndex = 6;
				break;
			case 224:
				this.toolStripComboBox_Floodmask.SelectedIndex = 5;
				break;
			case 240:
				this.toolStripComboBox_Floodmask.SelectedIndex = 4;
				break;
			case 248:
				this.toolStripComboBox_Floodmask.SelectedIndex = 3;
				break;
			case 252:
				this.toolStripComboBox_Floodmask.SelectedIndex = 2;
				break;
			case 254:
				this.toolStripComboBox_Floodmask.SelectedIndex = 1;
				break;
			default:
				this.toolStripComboBox_Floodmask.SelectedIndex = 0;
				break;
			}
		}

		private int	_GetMeshPixelValue()
		{
			int	pixelvalue;

			// Index to mesh size 8, 10, 16, 20 or 32. As with the flood mask, an unselected or
			// out-of-range index falls through to 8.
			switch (this.toolStripComboBox_RMesh.SelectedIndex)
			{
			default:
			case 0:
				pixelvalue = 8;
				break;
			case 1:
				pixelvalue = 10;
				break;
			case 2:
				pixelvalue = 16;
				break;
			case 3:
				pixelvalue = 20;
				break;
			case 4:
				pixelvalue = 32;
				break;
			}

			return	pixelvalue;
		}

		private void	_SetMeshPixelValue(int pixvalue)
		{
			// Inverse mapping. An unlisted size such as 12 selects index 0, which
			// _GetMeshPixelValue then reads back as 8.
			switch (pixvalue)
			{
			case 10:
				this.toolStripComboBox_RMesh.SelectedIndex = 1;
				break;
			case 16:
				this.toolStripComboBox_RMesh.SelectedIndex = 2;
				break;
			case 20:
				this.toolStripComboBox_RMesh.SelectedIndex = 3;
				break;
			case 32:
				this.toolStripComboBox_RMesh.SelectedIndex = 4;
				break;

			default:
				this.toolStripComboBox_RMesh.SelectedIndex = 0;
				break;
			}
		}

		///////////////////////
		//toolstrip menu command
		private void	toolStripMenuItem_New_Click(object sender, System.EventArgs e)
		{
			// The dialog is seeded with the last-used type, size and four colors, so it reopens
			// with the previous choices.
			FormDlg_New	dlg = new FormDlg_New();
			dlg.NewType = m_new_type;
			dlg.NewWidth = m_new_width;
			dlg.NewHeight = m_new_height;
			dlg.Color1 = m_color1;
			dlg.Color2 = m_color2;
			dlg.Color3 = m_color3;
			dlg.Color4 = m_color4;

			DialogResult	dlgresult = dlg.ShowDialog(this);
			// A form shown with ShowDialog is not disposed when it closes, so each exit path calls
			// Dispose. Cancel returns before the stored settings are touched.
			if (dlgresult == DialogResult.Cancel)
			{
				dlg.Dispose();
				return;
			}

			// Any result other than Cancel copies the dialog values back into the fields that the
			// next New dialog starts from.
			m_new_type = dlg.NewType;
			m_new_width = dlg.NewWidth;
			m_new_height = dlg.NewHeight;
			m_color1 = dlg.Color1;
			m_color2 = dlg.Color2;
			m_color3 = dlg.Color3;
			m_color4 = dlg.Color4;

			dlg.Dispose();

			// Type dispatch: 0 is a solid fill in color1, 1 a color bar, 2 to 6 a gradient that
			// takes the type number itself, and 7 a second gradient form using all four colors.
			// Any other type opens no window. Each new image opens with an empty file name.
			if (m_new_type == 0)
			{
				Bitmap	newbmp = Imaging7.CreateSolidBitmap(m_new_width, m_new_height, m_color1);
				_OpenChildForm(newbmp, "");
			}
			else if (m_new_type == 1)
			{
				Bitmap	newbmp = Imaging7.CreateColorbarBitmap(m_new_width, m_new_height);
				_OpenChildForm(newbmp, "");
			}
			else if ( (m_new_type >= 2) && (m_new_type <= 6) )
			{
				Bitmap	newbmp = Imaging7.CreateGradientBitmap(m_new_width, m_new_height, m_new_type, m_color1, m_color2, m_color3, m_color4);
				_OpenChildForm(newbmp, "");
			}
			else if (m_new_type == 7)
			{
				Bitmap	newbmp = Imaging7.CreateGradientBitmap2(m_new_width, m_new_height, m_color1, m_color2, m_color3, m_color4);
				_OpenChildForm(newbmp, "");
			}
		}

		private void	toolStripMenuItem_Open_Click(object sender, System.EventArgs e)
		{
			// ファイルを開くダイアログを表示
			string[]	files = _GetOpenFileNames();
			// A null array means the dialog was cancelled.
			if (files == null)
				return;		// キャンセルされた

			foreach (string filename in files)
			{
				// 選択されたファイルを読み込む
				Bitmap	loadbmp = this._LoadImageFile(filename);
				// On the first file that fails to load, the file name and m_errmsg go to the
				// status bar and break skips the rest. Windows already opened for earlier files
				// stay open.
				if (loadbmp == null)
				{
					string	msg = string.Format("{0}: {1}", System.IO.Path.GetFileName(filename), m_errmsg);
					_DrawStatusState(msg);
					break;
				}

				_OpenChildForm(loadbmp, filename);
			}
		}

		private void	toolStripMenuItem_Close_Click(object sender, System.EventArgs e)
		{
			// Closing goes through the child's own Close, so whatever the child does on closing
			// runs as usual.
			if (ActiveMdiChild != null)
			{
				FormChild	childform = (FormChild)ActiveMdiChild;

				childform.Close();
			}
		}

		private void	toolStripMenuItem_Overwrite_Click(object sender, System.EventArgs e)
		{
			if (ActiveMdiChild == null)
				return;

			FormChild	childform = (FormChild)ActiveMdiChild;
			string	imagefilename = childform.ImageFileName;

			// An empty ImageFileName makes Overwrite act like Save As, with the window caption as
			// the suggested name.
			if (imagefilename == "")
			{
				// 上書きファイル名称が決まっていない
				string	targetfile = _GetSaveFileName(childform.Text);

				if (targetfile == "")
					return;		// 保存キャンセル

				// _SaveImageFile returns 0 on success. Only then does SetSavedFileInfo record the
				// path, so a failed save leaves the window's file info as it was.
				if (_SaveImageFile(childform.ImageBitmap, targetfile) == 0)
				{
					// 保存成功
					childform.SetSavedFileInfo(targetfile);
				}
			}
			else
			{
				// ロードしたファイル名に上書き
				string	msg = string.Format("{0}\r\n上書き保存します。よろしいですか？", imagefilename);
				// For a known file the user must confirm with Yes before the file is replaced. No
				// or closing the box aborts.
				DialogResult	res = MessageBox.Show(this, msg,
									Application.ProductName,
									MessageBoxButtons.YesNo,
									MessageBoxIcon.Warning);
				if (res != DialogResult.Yes)
					return;	//キャンセル

				if (_SaveImageFile(childform.ImageBitmap, imagefilename) == 0)
				{
					// 保存成功
					childform.SetSavedFileInfo(imagefilename);
				}
			}
		}

		private void	toolStripMenuItem_SaveAs_Click(object sender, System.EventArgs e)
		{
			if (ActiveMdiChild == null)
				return;

			FormChild	childform = (FormChild)ActiveMdiChild;

			// Save As always asks for a name. An empty string means the user cancelled.
			string	targetfile = _GetSaveFileName(childform.Text);
			if (targetfile == "")
				return;		// 保存キャンセル

			if (_SaveImageFile(childform.ImageBitmap, targetfile) == 0)
			{
				// 保存成功
				childform.SetSavedFileInfo(targetfile);
			}
		}

		private void	toolStripMenuItem_CMN_Click(object sender, System.EventArgs e)
		{
			// Starts the external program whose path is in m_cmn_pathname. An empty path only
			// shows a status message.
			if (m_cmn_pathname == "")
			{
				_DrawStatusState("カタログマネージャプログラムファイルが指定されていません。");
				return;
			}

			try
			{
				System.Diagnostics.Process.Start(m_cmn_pathname);
			}
			catch (Exception ex)
			{
				// Any exception from Process.Start, such as a missing file, appears in the status
				// bar as the program's file name plus the exception message.
				string msg = string.Format("{0}: {1}", System.IO.Path.GetFileName(m_cmn_pathname), ex.Message);
				_DrawStatusState(msg);
			}
		}

		private void	toolStripMenuItem_Print_Click(object sender, System.EventArgs e)
		{
			if (ActiveMdiChild == null)
				return;

			int	i;

			// m_piinfo is rebuilt before printing: either every MDI child or only the active one,
			// each with Done reset to false. Fields are written straight into fresh array
			// elements, which works only because PrintImageInfo is a value type.
			if (m_print_allmdi)
			{
				m_piinfo = new PrintImageInfo[MdiChildren.Length];
				for (i=0; i<MdiChildren.Length; i++)
				{
					m_piinfo[i].CForm = (FormChild)MdiChildren[i];
					m_piinfo[i].Done = false;
				}
			}
			else
			{
				m_piinfo = new PrintImageInfo[1];
				m_piinfo[0].CForm = (FormChild)ActiveMdiChild;
				m_piinfo[0].Done = false;
			}

			// Settings kept from an earlier print, preview or setup are reused so the dialog opens
			// on the same printer.
			PrintDocument	prdoc = new PrintDocument();
			if (m_printerSettings != null)
				prdoc.PrinterSettings = m_printerSettings;

			prdoc.PrintPage += new PrintPageEventHandler(this.prdoc_PrintPage);

			PrintDialog	prdlg = new PrintDialog();
			prdlg.Document = prdoc;

			// OK stores the dialog's settings for later commands before printing. Cancel prints
			// nothing and keeps the old settings.
			if (prdlg.ShowDialog(this) == DialogResult.OK)
			{
				// 設定情報を保持する
				m_printerSettings = prdlg.PrinterSettings;
				prdoc.PrinterSettings = m_printerSettings;

				prdoc.Print();
			}

			// Both the dialog and the document are disposed whether or not anything was printed.
			prdlg.Dispose();
			prdoc.Dispose();
		}

		private void	toolStripMenuItem_PrintPreview_Click(object sender, System.EventArgs e)
		{
			if (ActiveMdiChild == null)
				return;

			int	i;

			// Preview builds m_piinfo the same way as Print, so every page's Done flag starts
			// false again for each preview.
			if (m_print_allmdi)
			{
				m_piinfo = new PrintImageInfo[MdiChildren.Length];
				for (i=0; i<MdiChildren.Length; i++)
				{
					m_piinfo[i].CForm = (FormChild)MdiChildren[i];
					m_piinfo[i].Done = false;
				}
			}
			else
			{
				m_piinfo = new PrintImageInfo[1];
				m_piinfo[0].CForm = (FormChild)ActiveMdiChild;
				m_piinfo[0].Done = false;
			}

			PrintDocument	prdoc = new PrintDocument();
			if (m_printerSettings != null)
				prdoc.PrinterSettings = m_printerSettings;

			prdoc.PrintPage += new PrintPageEventHandler(this.prdoc_PrintPage);

			PrintPreviewDialog	prdlg = new PrintPreviewDialog();
			// A manual start position plus the main window's Bounds makes the preview open over
			// the main window, not at a default spot.
			prdlg.StartPosition = FormStartPosition.Manual;
			prdlg.Bounds = this.Bounds;
			prdlg.Document = prdoc;
			prdlg.ShowDialog(this);

			prdlg.Dispose();
			prdoc.Dispose();
		}

		private void	toolStripMenuItem_PrintSetting_Click(object sender, System.EventArgs e)
		{
			// Printer setup only updates m_printerSettings on OK. Nothing is printed here.
			PrintDialog	prdlg = new PrintDialog();
			if (m_printerSettings != null)
				prdlg.PrinterSettings = m_printerSettings;

			if (prdlg.ShowDialog(this) == DialogResult.OK)
			{
				m_printerSettings = prdlg.PrinterSettings;
			}

			prdlg.Dispose();
		}

		private void	toolStripMenuItem_Exit_Click(object sender, System.EventArgs e)
		{
			// すべての子ウィンドウを閉じる
			FormChild	chform;
			// When m_noquery_allclose is set, Touched is cleared on every child before the main
			// form closes, so each child closes marked untouched. With the option off, children
			// keep their Touched state.
			foreach (Form form in this.MdiChildren) 
			{
				chform = (FormChild)form;
				if (m_noquery_allclose)
					chform.Touched = false;
			}

			this.Close();
		}

		private void	toolStripMenuItem_Undo_Click(object sender, System.EventArgs e)
		{
			// アンドゥ実行
			if (ActiveMdiChild != null)
			{
				// Undo is delegated to the active child.
				FormChild	activechildform = (FormChild)ActiveMdiChild;

				activechildform.Undo();
			}
		}

		private void	toolStripMenuItem_Copy_Click(object sender, System.EventArgs e)
		{
			// クリップボードにCopyする
			if (ActiveMdiChild != null)
			{
				FormChild	activechildform = (FormChild)ActiveMdiChild;

				// Two clipboard modes: the system clipboard, or the form-held m_innerClipbmp used
				// by every paste command.
				if (m_inner_clipboard == false)
				{
					// システムのクリップボードを使用
					if (activechildform.Tracker == Rectangle.Empty)
					{
						// 全域をコピー（ウィンドウのビットマップは閉じる時や編集で破棄されるので、複製を渡して破棄しない）
						Clipboard.SetImage(new Bitmap(activechildform.ImageBitmap));
					}
					else
					{
						// 部分コピー
						Bitmap	rbmp = new Bitmap(activechildform.ImageBitmap);
						Bitmap	wbmp = rbmp.Clone(activechildform.Tracker, rbmp.PixelFormat);
						// Monoのクリップボードはこのビットマップ自体を持ち続けるので破棄しない
						Clipboard.SetImage(wbmp);
						rbmp.Dispose();
					}
				}
				else
				{
					// 内蔵クリップボードを使用
					if (m_innerClipbmp != null) m_innerClipbmp.Dispose();	// 前の内容は捨てる
					// The old inner bitmap is disposed first, so m_innerClipbmp always holds only
					// the latest copy.
					if (activechildform.Tracker == Rectangle.Empty)
					{
						// 全域をコピー
						m_innerClipbmp = new Bitmap(activechildform.ImageBitmap);
					}
					else
					{
						// 部分コピー
						Bitmap	rbmp = new Bitmap(activechildform.ImageBitmap);
						m_innerClipbmp = rbmp.Clone(activechildform.Tracker, rbmp.PixelFormat);
						rbmp.Dispose();
					}
				}
			}
		}

		private void	toolStripMenuItem_PasteNew_Click(object sender, System.EventArgs e)
		{
			// Clipboard.GetImage yields null when no image is present, and the null checks then do
			// nothing.
			if (m_inner_clipboard == false)
			{
				// システムのクリップボードから貼り付ける
				Bitmap	pastebmp = (Bitmap)Clipboard.GetImage();
				if (pastebmp != null)
				{
					this._OpenChildForm(pastebmp, "");
				}
			}
			else
			{
				// 内蔵クリップボードから貼り付ける
				Bitmap	pastebmp = (m_innerClipbmp != null) ? (Bitmap)m_innerClipbmp.Clone() : null;
				if (pastebmp != null)
				{
					this._OpenChildForm(pastebmp, "");
				}
			}
		}

		private void	toolStripMenuItem_Cutout_Click(object sender, System.EventArgs e)
		{
			// カットする
			if (ActiveMdiChild != null)
			{
				// Opens the selection, or the whole image, as a new window. This handler does not
				// change the source image.
				FormChild	activechildform = (FormChild)ActiveMdiChild;
				Bitmap	cbmp;

				if (activechildform.Tracker == Rectangle.Empty)
				{
					// 全域
					cbmp = new Bitmap(activechildform.ImageBitmap);
				}
				else
				{
					Bitmap	rbmp = new Bitmap(activechildform.ImageBitmap);
					cbmp = rbmp.Clone(activechildform.Tracker, rbmp.PixelFormat);
					rbmp.Dispose();
				}

				this._OpenChildForm(cbmp, "");
			}
		}

		private void	toolStripMenuItem_PasteSelect_Click(object sender, System.EventArgs e)
		{
			Bitmap	pastebmp = null;

			// クリップボードからラバーバンドで貼り付ける
			if (m_inner_clipboard == false)
			{
				// システムのクリップボードから貼り付ける
				pastebmp = (Bitmap)Clipboard.GetImage();
			}
			else
			{
				// 内蔵クリップボードから貼り付ける
				pastebmp = (m_innerClipbmp != null) ? (Bitmap)m_innerClipbmp.Clone() : null;
			}

			// A pasted image wider or taller than the target bitmap, e.g. 200x50 onto 150x100,
			// only beeps and is disposed. Otherwise it goes to StartPasteTo and is not disposed
			// here.
			if (pastebmp != null && ActiveMdiChild != null)
			{
				FormChild	activechildform = (FormChild)ActiveMdiChild;

				if (pastebmp.Width > activechildform.BitmapSize.Width
					|| pastebmp.Height > activechildform.BitmapSize.Height)
				{
					CsWin32.CsBeep(MbSounds.MB_ICONEXCLAMATION);
					pastebmp.Dispose();
					return;
				}

				activechildform.StartPasteTo(pastebmp, true);
			}
			else if (pastebmp != null)
			{
				// With no child window open, the fetched bitmap has nowhere to go and is disposed.
				pastebmp.Dispose();	// 貼り付け先が無い
			}
		}

		private void	toolStripMenuItem_PasteInto_Click(object sender, System.EventArgs e)
		{
			Bitmap	pastebmp = null;

			// クリップボードからラバーバンドの内部に貼り付ける
			if (m_inner_clipboard == false)
			{
				// システムのクリップボードから貼り付ける
				pastebmp = (Bitmap)Clipboard.GetImage();
			}
			else
			{
				// 内蔵クリップボードから貼り付ける
				pastebmp = (m_innerClipbmp != null) ? (Bitmap)m_innerClipbmp.Clone() : null;
			}

			// Unlike PasteSelect, no size check is made here: the bitmap goes straight to
			// PasteInto on the active child.
			if (pastebmp != null && ActiveMdiChild != null)
			{
				FormChild	activechildform = (FormChild)ActiveMdiChild;

				activechildform.PasteInto(pastebmp, true);
			}
			else if (pastebmp != null)
			{
				pastebmp.Dispose();	// 貼り付け先が無い
			}
		}

		private void	toolStripMenuItem_SelectSquare_Click(object sender, System.EventArgs e)
		{
			if (ActiveMdiChild != null)
			{
				FormChild	activechildform = (FormChild)ActiveMdiChild;

				// Both select commands start a new tracker on the active child; the Square and
				// Rect menus pass 0 and 1.
				activechildform.StartNewTracker(0);
			}
		}

		private void	toolStripMenuItem_SelectRect_Click(object sender, System.EventArgs e)
		{
			if (ActiveMdiChild != null)
			{
				FormChild	activechildform = (FormChild)ActiveMdiChild;

				activechildform.StartNewTracker(1);
			}
		}

		private void	toolStripMenuItem_CopyTracker_Click(object sender, System.EventArgs e)
		{
			if (ActiveMdiChild != null)
			{
				FormChild	activechildform = (FormChild)ActiveMdiChild;

				// Stores the active child's selection for PasteTracker; with no selection this is
				// Rectangle.Empty.
				m_copy_tracker = activechildform.Tracker;
			}
		}

		private void	toolStripMenuItem_PasteTracker_Click(object sender, System.EventArgs e)
		{
			if (ActiveMdiChild != null)
			{
				FormChild	activechildform = (FormChild)ActiveMdiChild;

				// The stored rectangle must fit the target: e.g. (10,10,50,50) has Right 60 and is
				// refused with a beep on a 40-pixel-wide image.
				if (m_copy_tracker.Right > activechildform.BitmapSize.Width
					|| m_copy_tracker.Bottom > activechildform.BitmapSize.Height)
				{
					CsWin32.CsBeep(MbSounds.MB_ICONEXCLAMATION);
					return;
				}

				// The status display is updated only when SetTracker reports the selection was
				// applied.
				if (activechildform.SetTracker(m_copy_tracker))
				{
					_DrawTrackerAttr(activechildform.Tracker);
				}
			}
		}

		private void	toolStripMenuItem_Size_Click(object sender, System.EventArgs e)
		{
			if (ActiveMdiChild != null)
			{
				FormChild	activechildform = (FormChild)ActiveMdiChild;

				FormDlg_Size	dlg = new FormDlg_Size();
				// The dialog starts from the selection size if there is one, otherwise from the
				// whole image size.
				dlg.OriginalSize = (activechildform.Tracker != Rectangle.Empty)
								? activechildform.Tracker.Size
								: activechildform.ImageBitmap.Size;

				dlg.SelectedType = m_resize_type;
				dlg.SelectedDefaultSet = m_resize_defset;
				dlg.SelectedMarginType = m_resize_margintype;
				dlg.EnableInterpolation = m_resize_interp;

				DialogResult	dlgresult = dlg.ShowDialog(this);
				// Settings are saved only on OK, so a cancelled dialog keeps the previous resize
				// choices.
				if (dlgresult == DialogResult.OK)
				{
					m_resize_type = dlg.SelectedType;
					m_resize_defset = dlg.SelectedDefaultSet;
					m_resize_margintype = dlg.SelectedMarginType;
					m_resize_interp = dlg.EnableInterpolation;
					Point	marginpt = dlg.MarginPoint;
					Size	reqsize = dlg.NewSize;

					// Type 2 makes a reqsize canvas filled with m_syring_color and draws the
					// selection or image at marginpt. For example, a 100x80 image on a 120x100
					// canvas at (10,10) gets a 10-pixel border on all sides.
					if (m_resize_type == 2)
					{
						// フリンジ
						Bitmap	wbmp = Imaging7.CreateSolidBitmap(reqsize.Width, reqsize.Height, m_syring_color);
						Graphics	g = Graphics.FromImage(wbmp);
						if (activechildform.Tracker != Rectangle.Empty)
						{
							Rectangle	drawrect = new Rectangle(marginpt, activechildform.Tracker.Size);
							g.DrawImage(activechildform.ImageBitmap, drawrect, activechildform.Tracker, GraphicsUnit.Pixel);
						}
						else
						{
							g.DrawImage(activechildform.ImageBitmap, marginpt);
						}

						g.Dispose();

						_OpenChildForm(wbmp, "");
					}
					else
					{
						// リサイズ
						Bitmap	ebmp;
						// Other types first extract the selection, or a copy of the whole image,
						// then discard the temporary copy before scaling.
						Bitmap	tbmp = new Bitmap(activechildform.ImageBitmap);
						if (activechildform.Tracker != Rectangle.Empty)
						{
							ebmp = tbmp.Clone(activechildform.Tracker, tbmp.PixelFormat);
						}
						else
						{
							ebmp = (Bitmap)tbmp.Clone();
						}
						tbmp.Dispose();

						Bitmap	wbmp;
						// Smooth resizing uses bicubic interpolation. With interpolation off,
						// nearest-neighbour with a half-pixel offset keeps hard pixel edges for a
						// blocky result.
						if (m_resize_interp)
						{
							// スムージング型リサイズ
							wbmp = Imaging7.ResizeBitmap(ebmp, reqsize.Width, reqsize.Height,
											PixelOffsetMode.HighQuality, InterpolationMode.HighQualityBicubic);
						}
						else
						{
							// モザイク型リサイズ
							wbmp = Imaging7.ResizeBitmap(ebmp, reqsize.Width, reqsize.Height,
											PixelOffsetMode.Half, InterpolationMode.NearestNeighbor);
						}
						ebmp.Dispose();

						_OpenChildForm(wbmp, "");
					}
				}

				// The dialog is disposed after any result.
				dlg.Dispose();
			}
		}

		private void	toolStripMenuItem_Flip_Click(object sender, System.EventArgs e)
		{
			if (ActiveMdiChild != null)
			{
				FormChild	activechildform = (FormChild)ActiveMdiChild;

				// Flip and Mirror act in place on the active child, passing its current Tracker.
				activechildform.Flip(activechildform.Tracker, true);
			}
		}

		private void	toolStripMenuItem_Mirror_Click(object sender, System.EventArgs e)
		{
			if (ActiveMdiChild != null)
			{
				FormChild	activechildform = (FormChild)ActiveMdiChild;

				activechildform.Mirror(activechildform.Tracker, true);
			}
		}

		private void	toolStripMenuItem_RotateR_Click(object sender, System.EventArgs e)
		{
			if (ActiveMdiChild != null)
			{
				FormChild	activechildform = (FormChild)ActiveMdiChild;

				// Only TrackerShape 2 rotates the selection, and shape 0 rotates the whole image
				// via Rectangle.Empty. Any other shape just beeps.
				if (activechildform.TrackerShape == 2)
				{
					activechildform.RotateRight(activechildform.Tracker, true);
				}
				else if (activechildform.TrackerShape == 0)
				{
					activechildform.RotateRight(Rectangle.Empty, true);
				}
				else
				{
					CsWin32.CsBeep(MbSounds.MB_ICONEXCLAMATION);
				}
			}
		}

		private void	toolStripMenuItem_RotateL_Click(object sender, System.EventArgs e)
		{
			if (ActiveMdiChild != null)
			{
				FormChild	activechildform = (FormChild)ActiveMdiChild;

				if (activechildform.TrackerShape == 2)
				{
					activechildform.RotateLeft(activechildform.Tracker, true);
				}
				else if (activechildform.TrackerShape == 0)
				{
					activechildform.RotateLeft(Rectangle.Empty, true);
				}
				else
				{
					CsWin32.CsBeep(MbSounds.MB_ICONEXCLAMATION);
				}
			}
		}

		private void	toolStripMenuItem_ColorResolution_Click(object sender, System.EventArgs e)
		{
			if (ActiveMdiChild != null)
			{
				FormChild	activechildform = (FormChild)ActiveMdiChild;

				// Images of 8 bits per pixel or less return silently, since their color count
				// cannot be reduced further.
				if (activechildform.OriginalBpp <= 8)
				{
					// 色数が減らせない
					return;
				}

				// resolutiontype stays 0 unless the dialog returns OK, so a cancel converts
				// nothing.
				int	resolutiontype = 0;
				FormDlg_ColorResolution	dlg = new FormDlg_ColorResolution(activechildform.ImageBitmap, activechildform.OriginalBpp);
				DialogResult	dlgresult = dlg.ShowDialog(this);
				if (dlgresult == DialogResult.OK)
				{
					resolutiontype = dlg.NewResolutionType;
				}

				dlg.Dispose();

				if (resolutiontype > 0)
				{
					Bitmap	bmp = null;
					// Types 1 to 3 produce 1-, 4- and 8-bit indexed images under a wait cursor,
					// and type 4 an 8-bit indexed monochrome one. The result opens as a new
					// window, and a null result opens nothing.
					if (resolutiontype == 1)
					{
						this.Cursor = Cursors.WaitCursor;
						bmp = Imaging7.Bpp1IndexedColor(activechildform.ImageBitmap);
						this.Cursor = Cursors.Default;
					}
					else if (resolutiontype == 2)
					{
						this.Cursor = Cursors.WaitCursor;
						bmp = Imaging7.Bpp4IndexedColor(activechildform.ImageBitmap);
						this.Cursor = Cursors.Default;
					}
					else if (resolutiontype == 3)
					{
						this.Cursor = Cursors.WaitCursor;
						bmp = Imaging7.Bpp8IndexedColor(activechildform.ImageBitmap);
						this.Cursor = Cursors.Default;
					}
					else if (resolutiontype == 4)
					{
						bmp = Imaging7.Bpp8IndexedMonochrome(activechildform.ImageBitmap);
					}

					if (bmp != null)
					{
						this._OpenChildForm(bmp, "");
					}
				}
			}
		}

		private void	toolStripMenuItem_Brightness_Click(object sender, System.EventArgs e)
		{
			if (ActiveMdiChild != null)
			{
				FormChild	activechildform = (FormChild)ActiveMdiChild;

				// Brightness is also refused for images of 8 bits per pixel or less.
				if (activechildform.OriginalBpp <= 8)
				{
					// 色数が減らせない
					return;
				}

				// The dialog gets the image and selection and is seeded with the last brightness
				// and contrast percentages. On OK those values are kept and applied in place to
				// the Tracker area.
				FormDlg_Brightness	dlg = new FormDlg_Brightness(activechildform.ImageBitmap, activechildform.Tracker);
				dlg.BrightnessPercent = m_brightness_val;
				dlg.ContrastPercent = m_contrast_val;
				System.Windows.Forms.DialogResult	dlgresult = dlg.ShowDialog(this);
				if (dlgresult == DialogResult.OK)
				{
					m_brightness_val = dlg.BrightnessPercent;
					m_contrast_val = dlg.ContrastPercent;

					activechildform.Brightness(activechildform.Tracker, true, m_brightness_val, m_contrast_val);
				}
				// The dialog is disposed whether or not the adjustment was applied.
				dlg.Dispose();
			}
		}
	}
}

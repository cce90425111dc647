/*
 * Lets the user choose a contour mode and a threshold and previews the result. Imaging7 takes the
 * 4-neighbour Laplacian r of the luma (-1020..1020) and keeps the pixels where |r| > threshold
 * (mode 0), r > threshold (mode 1, the bright side of an edge) or r < -threshold (mode 2, the dark
 * side); the rest turn white. The constructor keeps a reduced copy of the whole image, or of the
 * given rectangle, as FormDlg_Gamma does, so the preview only approximates the full-size result.
 * The controls hold the values: the setters write them (a value out of range is ignored), and
 * every change redraws the preview from a clone of the copy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zalmevio.Imaging;

namespace Bellato
{
	/// <summary>
	/// 輪郭抽出ダイアログ。
	/// </summary>
	public class FormDlg_ContourDef : System.Windows.Forms.Form
	{
		// 読込済み画像フィールド。
		private System.Drawing.Bitmap		m_bmp;
		/// <summary>
		/// Dispose reads this flag, so the caller's bitmap is not disposed when it is shown
		/// uncopied.
		/// </summary>
		private bool m_own_bmp = true;		// m_bmp をここで作ったとき true (呼び出し元の画像なら false)

		// 抽出モードプロパティ(0:両側 1:明るい側 2:暗い側)。
		public  int		SelectedMode
		{
			// radio_both is the fallback: if neither of the other radios is checked, the mode is
			// 0.
			get { return	radio_bright.Checked ? 1 : ( radio_dark.Checked ? 2 : 0 ); }
			// Values other than 0, 1 and 2 leave the selection as it is; checking a radio raises
			// CheckedChanged, which redraws the preview.
			set { if ( value == 0 )  radio_both.Checked = true;
				  else if ( value == 1 )  radio_bright.Checked = true;
				  else if ( value == 2 )  radio_dark.Checked = true; }
		}
		// しきい値プロパティ。
		public  int		Threshold
		{
			get { return	(int)num_threshold.Value; }
			// NumericUpDown.Value throws outside Minimum..Maximum (the default 0 up to the 1020
			// set in InitializeComponent), so the same range is checked here and any other value
			// is ignored.
			set { if ( value >= 0  &&  value <= 1020 )  num_threshold.Value = value; }
		}

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lbl_src;
		private System.Windows.Forms.PictureBox pic_src;
		private System.Windows.Forms.Label lbl_dst;
		private System.Windows.Forms.PictureBox pic_dst;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radio_both;
		private System.Windows.Forms.RadioButton radio_bright;
		private System.Windows.Forms.RadioButton radio_dark;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown num_threshold;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;

		///////////////////////////////////////////////////////////////////////
		// コンストラクタ。
		public FormDlg_ContourDef( Bitmap bmp, Rectangle rect )
		{
			// Must come first, since pic_src is read next.
			InitializeComponent();

			Size	dstSize = pic_src.Size;
			Size	size;
			Point	offset;
			if ( rect == Rectangle.Empty )
			{	// 選択範囲なし、画像全体が処理対象。
				// A true result from CalcStretchedSize gives a resized copy; otherwise the
				// caller's bitmap is used as it is and must stay alive while the dialog is open.
				if(Imaging7.CalcStretchedSize(bmp.Size, dstSize, out size, out offset))
					m_bmp = Imaging7.ResizeBitmap(bmp, size.Width, size.Height);
				else
				{
					m_bmp = bmp;
					m_own_bmp = false;
				}
			}
			else
			{	// 選択範囲矩形に含まれるビットマップのみ切り出して格納。
				// rect must lie inside bmp for Bitmap.Clone; the cropped copy is disposed once it
				// is resized, since only the resized bitmap is kept.
				if(Imaging7.CalcStretchedSize(rect.Size, dstSize, out size, out offset))
				{
					Bitmap temp = bmp.Clone(rect, bmp.PixelFormat);
					m_bmp = Imaging7.ResizeBitmap(temp, size.Width, size.Height);
					temp.Dispose();
				}
				else
					m_bmp = bmp.Clone(rect, bmp.PixelFormat);
			}

			// 原画像ピクチャボックスに補正前ビットマップを表示。
			pic_src.Image = m_bmp;
		}

		///////////////////////////////////////////////////////////////////////
		// ロード時の処理。
		private void FormDlg_ContourDef_Load(object sender, System.EventArgs e)
		{
			// Draws the first preview for the initial mode and threshold.
			_ShowDstPicture();
		}

		///////////////////////////////////////////////////////////////////////
		// モード変更時の処理(チェックされた側だけで再表示)。
		private void radio_CheckedChanged(object sender, System.EventArgs e)
		{
			// Switching modes raises CheckedChanged on both the old and the new radio; redrawing
			// only for the checked one avoids a second, wasted redraw.
			if ( ((RadioButton)sender).Checked )  _ShowDstPicture();
		}

		///////////////////////////////////////////////////////////////////////
		// しきい値変更時の処理。
		private void num_threshold_ValueChanged(object sender, System.EventArgs e)
		{
			_ShowDstPicture();
		}

		///////////////////////////////////////////////////////////////////////
		// 補正後ピクチャボックスにビットマップを表示。
		private void _ShowDstPicture()
		{
			// The previous preview is freed and detached before it is replaced, so each redraw
			// releases the last result.
			if (pic_dst.Image != null) pic_dst.Image.Dispose();
			pic_dst.Image = null;
			// Each redraw works on a fresh clone, so m_bmp stays unchanged and results don't build
			// up across mode or threshold changes.
			Bitmap	dst = (Bitmap)m_bmp.Clone();
			Imaging7.ContourDefinition( dst, SelectedMode, (int)num_threshold.Value );
			pic_dst.Image = dst;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			if (disposing)
			{
				if (pic_dst.Image != null) pic_dst.Image.Dispose();
				// m_bmp is also pic_src.Image, so it is disposed only here, and only when the form
				// created it.
				if (m_own_bmp) m_bmp.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		private void InitializeComponent()
		{
			this.lbl_src = new System.Windows.Forms.Label();
			this.pic_src = new System.Windows.Forms.PictureBox();
			this.lbl_dst = new System.Windows.Forms.Label();
			this.pic_dst = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radio_both = new System.Windows.Forms.RadioButton();
			this.radio_bright = new System.Windows.Forms.RadioButton();
			this.radio_dark = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.num_threshold = new System.Windows.Forms.NumericUpDown();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pic_src)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_dst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_threshold)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbl_src
			// 
			this.lbl_src.Location = new System.Drawing.Point(10, 8);
			this.lbl_src.Name = "lbl_src";
			this.lbl_src.Size = new System.Drawing.Size(89, 16);
			this.lbl_src.Text = "原画像";
			// 
			// pic_src
			// 
			this.pic_src.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pic_src.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_src.Location = new System.Drawing.Point(10, 26);
			this.pic_src.Name = "pic_src";
			this.pic_src.Size = new System.Drawing.Size(120, 120);
			this.pic_src.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pic_src.TabStop = false;
			// 
			// lbl_dst
			// 
			this.lbl_dst.Location = new System.Drawing.Point(140, 8);
			this.lbl_dst.Name = "lbl_dst";
			this.lbl_dst.Size = new System.Drawing.Size(89, 16);
			this.lbl_dst.Text = "補正画像";
			// 
			// pic_dst
			// 
			this.pic_dst.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pic_dst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_dst.Location = new System.Drawing.Point(140, 26);
			this.pic_dst.Name = "pic_dst";
			this.pic_dst.Size = new System.Drawing.Size(120, 120);
			this.pic_dst.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pic_dst.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radio_both);
			this.groupBox1.Controls.Add(this.radio_bright);
			this.groupBox1.Controls.Add(this.radio_dark);
			this.groupBox1.Location = new System.Drawing.Point(10, 152);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(120, 80);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "抽出する側";
			// 
			// radio_both
			// 
			this.radio_both.Checked = true;
			this.radio_both.Location = new System.Drawing.Point(12, 18);
			this.radio_both.Size = new System.Drawing.Size(90, 16);
			this.radio_both.Name = "radio_both";
			this.radio_both.TabIndex = 0;
			this.radio_both.TabStop = true;
			this.radio_both.Text = "両側";
			this.radio_both.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// radio_bright
			// 
			this.radio_bright.Location = new System.Drawing.Point(12, 36);
			this.radio_bright.Size = new System.Drawing.Size(90, 16);
			this.radio_bright.Name = "radio_bright";
			this.radio_bright.TabIndex = 1;
			this.radio_bright.Text = "明るい側";
			this.radio_bright.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// radio_dark
			// 
			this.radio_dark.Location = new System.Drawing.Point(12, 54);
			this.radio_dark.Size = new System.Drawing.Size(90, 16);
			this.radio_dark.Name = "radio_dark";
			this.radio_dark.TabIndex = 2;
			this.radio_dark.Text = "暗い側";
			this.radio_dark.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(140, 160);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 16);
			this.label1.Text = "しきい値:";
			// 
			// num_threshold
			// 
			this.num_threshold.Location = new System.Drawing.Point(200, 158);
			this.num_threshold.Maximum = new decimal(new int[] { 1020, 0, 0, 0 });
			this.num_threshold.Name = "num_threshold";
			this.num_threshold.Size = new System.Drawing.Size(60, 19);
			this.num_threshold.TabIndex = 1;
			this.num_threshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_threshold.ValueChanged += new System.EventHandler(this.num_threshold_ValueChanged);
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Location = new System.Drawing.Point(306, 10);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.TabIndex = 2;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_cancel.Location = new System.Drawing.Point(306, 38);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_cancel.TabIndex = 3;
			this.btn_cancel.Text = "キャンセル";
			this.btn_cancel.UseVisualStyleBackColor = true;
			// 
			// FormDlg_ContourDef
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(390, 242);
			this.Controls.Add(this.lbl_src);
			this.Controls.Add(this.pic_src);
			this.Controls.Add(this.lbl_dst);
			this.Controls.Add(this.pic_dst);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.num_threshold);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDlg_ContourDef";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "輪郭抽出";
			this.Load += new System.EventHandler(this.FormDlg_ContourDef_Load);
			((System.ComponentModel.ISupportInitialize)(this.pic_src)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_dst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_threshold)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}

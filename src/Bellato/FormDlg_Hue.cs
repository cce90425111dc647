/*
 * Lets the user choose a hue (0..359) with a slider and whether it rotates or fixes the hue of each
 * pixel, and previews the result. The constructor keeps a reduced copy of the whole image, or of
 * the given rectangle, as FormDlg_Gamma does. The controls hold the values: the setters write them
 * (a value out of range is ignored), and every change redraws the preview from a clone of the copy.
 * Mode 0 rotates (Imaging7.HueRotate), mode 1 fixes (Imaging7.HueFix).
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zalmevio.Imaging;

namespace Bellato
{
	/// <summary>
	/// 色相回転・固定ダイアログ。
	/// </summary>
	public class FormDlg_Hue : System.Windows.Forms.Form
	{
		// 読込済み画像フィールド。
		private System.Drawing.Bitmap		m_bmp;
		private bool m_own_bmp = true;		// m_bmp をここで作ったとき true (呼び出し元の画像なら false)

		// 色相値プロパティ。
		public  int		HueValue
		{
			get { return	trackBar_hue.Value; }
			set { if ( value >= 0  &&  value <= 359 )  trackBar_hue.Value = value; }
		}
		// モードプロパティ(0:回転 1:固定)。
		public  int		SelectedMode
		{
			// A checked radio_fix gives 1, and anything else gives 0.
			get { return	radio_fix.Checked ? 1 : 0; }
			// Checking one button clears the other in groupBox1. Both raise CheckedChanged, and
			// the handler redraws the preview once.
			set { if ( value == 0 )  radio_rotate.Checked = true;
				  else if ( value == 1 )  radio_fix.Checked = true; }
		}

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lbl_src;
		private System.Windows.Forms.PictureBox pic_src;
		private System.Windows.Forms.Label lbl_dst;
		private System.Windows.Forms.PictureBox pic_dst;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TrackBar trackBar_hue;
		private System.Windows.Forms.Label lbl_hue;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radio_rotate;
		private System.Windows.Forms.RadioButton radio_fix;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;

		///////////////////////////////////////////////////////////////////////
		// コンストラクタ。
		public FormDlg_Hue( Bitmap bmp, Rectangle rect )
		{
			InitializeComponent();

			Size	dstSize = pic_src.Size;
			Size	size;
			Point	offset;
			// Rectangle.Empty is the only value treated as no selection. Any other rect is cropped
			// from bmp and must lie within it, or Bitmap.Clone throws.
			if ( rect == Rectangle.Empty )
			{	// 選択範囲なし、画像全体が処理対象。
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
				if(Imaging7.CalcStretchedSize(rect.Size, dstSize, out size, out offset))
				{
					Bitmap temp = bmp.Clone(rect, bmp.PixelFormat);
					m_bmp = Imaging7.ResizeBitmap(temp, size.Width, size.Height);
					// The crop is only input to the resize and is released at once.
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
		private void FormDlg_Hue_Load(object sender, System.EventArgs e)
		{
			// The controls start at their defaults without raising events, so the first preview
			// and the hue label are drawn here.
			_ShowDstPicture();
		}

		///////////////////////////////////////////////////////////////////////
		// トラックバー変更時の処理。
		private void trackBar_hue_ValueChanged(object sender, System.EventArgs e)
		{
			_ShowDstPicture();
		}

		///////////////////////////////////////////////////////////////////////
		// モード変更時の処理(チェックされた側だけで再表示)。
		private void radio_CheckedChanged(object sender, System.EventArgs e)
		{
			// A mode change raises CheckedChanged on the button being cleared and on the one being
			// checked. Reacting only to the checked one draws the preview once instead of twice.
			if ( ((RadioButton)sender).Checked )  _ShowDstPicture();
		}

		///////////////////////////////////////////////////////////////////////
		// 設定値と補正後ビットマップを表示。
		private void _ShowDstPicture()
		{
			lbl_hue.Text = trackBar_hue.Value.ToString();

			// The old preview is disposed and detached before filtering, so the box never shows a
			// disposed image if a filter throws.
			if (pic_dst.Image != null) pic_dst.Image.Dispose();
			pic_dst.Image = null;
			// Each redraw starts from the unfiltered copy, so effects do not accumulate: moving
			// the slider from 30 to 60 applies 60 to the copy, not 60 on top of 30.
			Bitmap	dst = (Bitmap)m_bmp.Clone();
			// The mode comes from radio_fix alone, matching SelectedMode: checked calls HueFix,
			// and otherwise HueRotate runs.
			if ( radio_fix.Checked )
				Imaging7.HueFix( dst, trackBar_hue.Value );
			else
				Imaging7.HueRotate( dst, trackBar_hue.Value );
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
				// The last preview belongs to pic_dst and is released here. m_bmp is released only
				// when this form created it.
				if (pic_dst.Image != null) pic_dst.Image.Dispose();
				if (m_own_bmp) m_bmp.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// The slider runs 0..359, with page moves and ticks every 30. radio_rotate starts checked,
		/// so mode 0 is the default.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbl_src = new System.Windows.Forms.Label();
			this.pic_src = new System.Windows.Forms.PictureBox();
			this.lbl_dst = new System.Windows.Forms.Label();
			this.pic_dst = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.trackBar_hue = new System.Windows.Forms.TrackBar();
			this.lbl_hue = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radio_rotate = new System.Windows.Forms.RadioButton();
			this.radio_fix = new System.Windows.Forms.RadioButton();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pic_src)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_dst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_hue)).BeginInit();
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
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 162);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 16);
			this.label1.Text = "色相:";
			// 
			// trackBar_hue
			// 
			this.trackBar_hue.AutoSize = false;
			this.trackBar_hue.LargeChange = 30;
			this.trackBar_hue.Location = new System.Drawing.Point(70, 156);
			this.trackBar_hue.Maximum = 359;
			this.trackBar_hue.Name = "trackBar_hue";
			this.trackBar_hue.Size = new System.Drawing.Size(230, 30);
			this.trackBar_hue.TabIndex = 0;
			this.trackBar_hue.TickFrequency = 30;
			this.trackBar_hue.ValueChanged += new System.EventHandler(this.trackBar_hue_ValueChanged);
			// 
			// lbl_hue
			// 
			this.lbl_hue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_hue.Location = new System.Drawing.Point(304, 162);
			this.lbl_hue.Name = "lbl_hue";
			this.lbl_hue.Size = new System.Drawing.Size(35, 16);
			this.lbl_hue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radio_rotate);
			this.groupBox1.Controls.Add(this.radio_fix);
			this.groupBox1.Location = new System.Drawing.Point(10, 192);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(160, 44);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "モード";
			// 
			// radio_rotate
			// 
			this.radio_rotate.Checked = true;
			this.radio_rotate.Location = new System.Drawing.Point(12, 18);
			this.radio_rotate.Size = new System.Drawing.Size(60, 16);
			this.radio_rotate.Name = "radio_rotate";
			this.radio_rotate.TabIndex = 0;
			this.radio_rotate.TabStop = true;
			this.radio_rotate.Text = "回転";
			this.radio_rotate.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// radio_fix
			// 
			this.radio_fix.Location = new System.Drawing.Point(84, 18);
			this.radio_fix.Size = new System.Drawing.Size(60, 16);
			this.radio_fix.Name = "radio_fix";
			this.radio_fix.TabIndex = 1;
			this.radio_fix.Text = "固定";
			this.radio_fix.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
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
			// FormDlg_Hue
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(390, 246);
			this.Controls.Add(this.lbl_src);
			this.Controls.Add(this.pic_src);
			this.Controls.Add(this.lbl_dst);
			this.Controls.Add(this.pic_dst);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.trackBar_hue);
			this.Controls.Add(this.lbl_hue);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDlg_Hue";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "色相回転・固定";
			this.Load += new System.EventHandler(this.FormDlg_Hue_Load);
			((System.ComponentModel.ISupportInitialize)(this.pic_src)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_dst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_hue)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}

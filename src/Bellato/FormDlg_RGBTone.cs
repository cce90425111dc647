/*
 * Lets the user choose a tone percentage for each of R, G and B with three sliders and previews
 * the result. The constructor keeps a reduced copy of the whole image, or of the given rectangle,
 * as FormDlg_Gamma does. The sliders hold the values: the setters move them (values outside
 * -100..100 are ignored), and every move redraws the preview from a clone of the copy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zalmevio.Imaging;

namespace Bellato
{
	/// <summary>
	/// カラートーン調整ダイアログ。
	/// </summary>
	public class FormDlg_RGBTone : System.Windows.Forms.Form
	{
		// 読込済み画像フィールド。
		private System.Drawing.Bitmap		m_bmp;
		private bool m_own_bmp = true;		// m_bmp をここで作ったとき true (呼び出し元の画像なら false)

		// R・G・Bトーン(%)プロパティ。
		public  int		TonePercentR
		{
			// The slider is the only store of the R percentage, with no backing field, so the
			// getter returns whatever the user left on the slider.
			get { return	trackBar_r.Value; }
			// Values outside -100..100 are dropped rather than passed to TrackBar.Value, which
			// would throw for them; an accepted value that differs from the current one raises
			// ValueChanged and redraws the preview.
			set { if ( value >= -100  &&  value <= 100 )  trackBar_r.Value = value; }
		}
		public  int		TonePercentG
		{
			get { return	trackBar_g.Value; }
			set { if ( value >= -100  &&  value <= 100 )  trackBar_g.Value = value; }
		}
		public  int		TonePercentB
		{
			get { return	trackBar_b.Value; }
			set { if ( value >= -100  &&  value <= 100 )  trackBar_b.Value = value; }
		}

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lbl_src;
		private System.Windows.Forms.PictureBox pic_src;
		private System.Windows.Forms.Label lbl_dst;
		private System.Windows.Forms.PictureBox pic_dst;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TrackBar trackBar_r;
		private System.Windows.Forms.Label lbl_r;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TrackBar trackBar_g;
		private System.Windows.Forms.Label lbl_g;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TrackBar trackBar_b;
		private System.Windows.Forms.Label lbl_b;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;

		///////////////////////////////////////////////////////////////////////
		// コンストラクタ。
		public FormDlg_RGBTone( Bitmap bmp, Rectangle rect )
		{
			// The controls must exist before pic_src.Size is read, because that box size (120x120
			// from the designer) is the target the working copy is shrunk to.
			InitializeComponent();

			Size	dstSize = pic_src.Size;
			Size	size;
			Point	offset;
			// Rectangle.Empty means no selection; any other rect is cut out of bmp with Clone, so
			// it has to lie inside bmp's bounds.
			if ( rect == Rectangle.Empty )
			{	// 選択範囲なし、画像全体が処理対象。
				// When CalcStretchedSize returns true, a resized copy is kept; otherwise the
				// caller's bitmap itself is used and marked as not owned, so Dispose leaves it
				// alone.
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
					// The full-size cut-out is only input to ResizeBitmap and is released at once.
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
		private void FormDlg_RGBTone_Load(object sender, System.EventArgs e)
		{
			_ShowDstPicture();
		}

		///////////////////////////////////////////////////////////////////////
		// トラックバー変更時の処理。
		private void trackBar_ValueChanged(object sender, System.EventArgs e)
		{
			_ShowDstPicture();
		}

		///////////////////////////////////////////////////////////////////////
		// 設定値と補正後ビットマップを表示。
		private void _ShowDstPicture()
		{
			lbl_r.Text = trackBar_r.Value.ToString();
			lbl_g.Text = trackBar_g.Value.ToString();
			lbl_b.Text = trackBar_b.Value.ToString();

			// The old preview is disposed and detached before the new one is built, so only one
			// preview bitmap stays alive.
			if (pic_dst.Image != null) pic_dst.Image.Dispose();
			pic_dst.Image = null;
			// Drawing on a clone keeps m_bmp unchanged, so each redraw starts from the untouched
			// copy and tones never pile up across slider moves.
			Bitmap	dst = (Bitmap)m_bmp.Clone();
			Imaging7.RGBToneAdjustment( dst, trackBar_r.Value, trackBar_g.Value, trackBar_b.Value );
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
				if (m_own_bmp) m_bmp.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// All three sliders run -100..100 and share trackBar_ValueChanged; Load is wired to
		/// FormDlg_RGBTone_Load, which draws the first preview.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbl_src = new System.Windows.Forms.Label();
			this.pic_src = new System.Windows.Forms.PictureBox();
			this.lbl_dst = new System.Windows.Forms.Label();
			this.pic_dst = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.trackBar_r = new System.Windows.Forms.TrackBar();
			this.lbl_r = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.trackBar_g = new System.Windows.Forms.TrackBar();
			this.lbl_g = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.trackBar_b = new System.Windows.Forms.TrackBar();
			this.lbl_b = new System.Windows.Forms.Label();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pic_src)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_dst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_r)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_g)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_b)).BeginInit();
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
			this.label1.Size = new System.Drawing.Size(120, 16);
			this.label1.Text = "R(%):";
			// 
			// trackBar_r
			// 
			this.trackBar_r.AutoSize = false;
			this.trackBar_r.LargeChange = 10;
			this.trackBar_r.Location = new System.Drawing.Point(130, 156);
			this.trackBar_r.Maximum = 100;
			this.trackBar_r.Minimum = -100;
			this.trackBar_r.Name = "trackBar_r";
			this.trackBar_r.Size = new System.Drawing.Size(170, 30);
			this.trackBar_r.TabIndex = 0;
			this.trackBar_r.TickFrequency = 20;
			this.trackBar_r.ValueChanged += new System.EventHandler(this.trackBar_ValueChanged);
			// 
			// lbl_r
			// 
			this.lbl_r.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_r.Location = new System.Drawing.Point(304, 162);
			this.lbl_r.Name = "lbl_r";
			this.lbl_r.Size = new System.Drawing.Size(35, 16);
			this.lbl_r.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 198);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(120, 16);
			this.label2.Text = "G(%):";
			// 
			// trackBar_g
			// 
			this.trackBar_g.AutoSize = false;
			this.trackBar_g.LargeChange = 10;
			this.trackBar_g.Location = new System.Drawing.Point(130, 192);
			this.trackBar_g.Maximum = 100;
			this.trackBar_g.Minimum = -100;
			this.trackBar_g.Name = "trackBar_g";
			this.trackBar_g.Size = new System.Drawing.Size(170, 30);
			this.trackBar_g.TabIndex = 1;
			this.trackBar_g.TickFrequency = 20;
			this.trackBar_g.ValueChanged += new System.EventHandler(this.trackBar_ValueChanged);
			// 
			// lbl_g
			// 
			this.lbl_g.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_g.Location = new System.Drawing.Point(304, 198);
			this.lbl_g.Name = "lbl_g";
			this.lbl_g.Size = new System.Drawing.Size(35, 16);
			this.lbl_g.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(10, 234);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(120, 16);
			this.label3.Text = "B(%):";
			// 
			// trackBar_b
			// 
			this.trackBar_b.AutoSize = false;
			this.trackBar_b.LargeChange = 10;
			this.trackBar_b.Location = new System.Drawing.Point(130, 228);
			this.trackBar_b.Maximum = 100;
			this.trackBar_b.Minimum = -100;
			this.trackBar_b.Name = "trackBar_b";
			this.trackBar_b.Size = new System.Drawing.Size(170, 30);
			this.trackBar_b.TabIndex = 2;
			this.trackBar_b.TickFrequency = 20;
			this.trackBar_b.ValueChanged += new System.EventHandler(this.trackBar_ValueChanged);
			// 
			// lbl_b
			// 
			this.lbl_b.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_b.Location = new System.Drawing.Point(304, 234);
			this.lbl_b.Name = "lbl_b";
			this.lbl_b.Size = new System.Drawing.Size(35, 16);
			this.lbl_b.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Location = new System.Drawing.Point(306, 10);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.TabIndex = 3;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_cancel.Location = new System.Drawing.Point(306, 38);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_cancel.TabIndex = 4;
			this.btn_cancel.Text = "キャンセル";
			this.btn_cancel.UseVisualStyleBackColor = true;
			// 
			// FormDlg_RGBTone
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(390, 270);
			this.Controls.Add(this.lbl_src);
			this.Controls.Add(this.pic_src);
			this.Controls.Add(this.lbl_dst);
			this.Controls.Add(this.pic_dst);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.trackBar_r);
			this.Controls.Add(this.lbl_r);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.trackBar_g);
			this.Controls.Add(this.lbl_g);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.trackBar_b);
			this.Controls.Add(this.lbl_b);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDlg_RGBTone";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "カラートーン調整";
			this.Load += new System.EventHandler(this.FormDlg_RGBTone_Load);
			((System.ComponentModel.ISupportInitialize)(this.pic_src)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_dst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_r)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_g)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_b)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}

/*
 * Lets the user choose an enhance level with a slider and previews the result: -1..-4 smooth,
 * 1..4 sharpen, 0 leaves the image as it is. The constructor keeps a reduced copy of the whole
 * image, or of the given rectangle, as FormDlg_Gamma does, so the preview of this spatial filter
 * is only an approximation of the full-size result. The slider holds the value: the setter moves
 * it (values outside -4..4 are ignored), and every move redraws the preview from a clone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zalmevio.Imaging;

namespace Bellato
{
	/// <summary>
	/// 輪郭強調・平滑化ダイアログ。
	/// </summary>
	public class FormDlg_EdgeEnhance : System.Windows.Forms.Form
	{
		// 読込済み画像フィールド。
		private System.Drawing.Bitmap		m_bmp;
		private bool m_own_bmp = true;		// m_bmp をここで作ったとき true (呼び出し元の画像なら false)

		// 強調レベルプロパティ(負:平滑化 正:強調)。
		public  int		EnhanceValue
		{
			get { return	trackBar_enhance.Value; }
			// TrackBar raises ValueChanged only when the value really changes, so writing a new
			// level redraws the preview at once and writing the current level does nothing.
			set { if ( value >= -4  &&  value <= 4 )  trackBar_enhance.Value = value; }
		}

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lbl_src;
		private System.Windows.Forms.PictureBox pic_src;
		private System.Windows.Forms.Label lbl_dst;
		private System.Windows.Forms.PictureBox pic_dst;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TrackBar trackBar_enhance;
		private System.Windows.Forms.Label lbl_enhance;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;

		///////////////////////////////////////////////////////////////////////
		// コンストラクタ。
		public FormDlg_EdgeEnhance( Bitmap bmp, Rectangle rect )
		{
			InitializeComponent();

			// The preview boxes are 120 by 120, as set in InitializeComponent, and
			// CalcStretchedSize measures the source against this size.
			Size	dstSize = pic_src.Size;
			Size	size;
			Point	offset;
			if ( rect == Rectangle.Empty )
			{	// 選択範囲なし、画像全体が処理対象。
				if(Imaging7.CalcStretchedSize(bmp.Size, dstSize, out size, out offset))
					m_bmp = Imaging7.ResizeBitmap(bmp, size.Width, size.Height);
				else
				{
					// The caller's bitmap itself is kept, which is why m_own_bmp is cleared. This
					// class only clones it, so the caller's pixels are not changed here.
					m_bmp = bmp;
					m_own_bmp = false;
				}
			}
			else
			{	// 選択範囲矩形に含まれるビットマップのみ切り出して格納。
				if(Imaging7.CalcStretchedSize(rect.Size, dstSize, out size, out offset))
				{
					// rect must lie within bmp, or Bitmap.Clone throws. The crop keeps the source
					// pixel format.
					Bitmap temp = bmp.Clone(rect, bmp.PixelFormat);
					m_bmp = Imaging7.ResizeBitmap(temp, size.Width, size.Height);
					// The crop only feeds the resize, so it is released right after.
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
		private void FormDlg_EdgeEnhance_Load(object sender, System.EventArgs e)
		{
			// The slider starts at 0 and fires no event during setup, so the first preview and the
			// label text are produced here.
			_ShowDstPicture();
		}

		///////////////////////////////////////////////////////////////////////
		// トラックバー変更時の処理。
		private void trackBar_enhance_ValueChanged(object sender, System.EventArgs e)
		{
			_ShowDstPicture();
		}

		///////////////////////////////////////////////////////////////////////
		// 設定値と補正後ビットマップを表示。
		private void _ShowDstPicture()
		{
			lbl_enhance.Text = trackBar_enhance.Value.ToString();

			// The old preview is disposed and detached before filtering, so the box never holds a
			// disposed image even if the filter throws.
			if (pic_dst.Image != null) pic_dst.Image.Dispose();
			pic_dst.Image = null;
			// Filtering a fresh clone keeps levels from piling up: moving from 2 to 3 gives level
			// 3 on the unfiltered copy, not 3 on top of 2.
			Bitmap	dst = (Bitmap)m_bmp.Clone();
			Imaging7.EdgeEnhance( dst, trackBar_enhance.Value );
			// pic_dst now owns dst, which the next redraw or Dispose releases.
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
				// Only a bitmap this form created is disposed. A bitmap handed in unreduced is
				// left for the caller.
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
			this.label1 = new System.Windows.Forms.Label();
			this.trackBar_enhance = new System.Windows.Forms.TrackBar();
			this.lbl_enhance = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pic_src)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_dst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_enhance)).BeginInit();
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
			this.label1.Text = "強調レベル:";
			// 
			// trackBar_enhance
			// 
			this.trackBar_enhance.AutoSize = false;
			this.trackBar_enhance.LargeChange = 1;
			this.trackBar_enhance.Location = new System.Drawing.Point(150, 156);
			this.trackBar_enhance.Maximum = 4;
			this.trackBar_enhance.Minimum = -4;
			this.trackBar_enhance.Name = "trackBar_enhance";
			this.trackBar_enhance.Size = new System.Drawing.Size(150, 30);
			this.trackBar_enhance.TabIndex = 0;
			this.trackBar_enhance.ValueChanged += new System.EventHandler(this.trackBar_enhance_ValueChanged);
			// 
			// lbl_enhance
			// 
			this.lbl_enhance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_enhance.Location = new System.Drawing.Point(304, 162);
			this.lbl_enhance.Name = "lbl_enhance";
			this.lbl_enhance.Size = new System.Drawing.Size(35, 16);
			this.lbl_enhance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(154, 190);
			this.label2.Name = "label2";
			this.label2.Text = "平滑化　←";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(246, 190);
			this.label3.Name = "label3";
			this.label3.Text = "→　強調";
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Location = new System.Drawing.Point(306, 10);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.TabIndex = 1;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_cancel.Location = new System.Drawing.Point(306, 38);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_cancel.TabIndex = 2;
			this.btn_cancel.Text = "キャンセル";
			this.btn_cancel.UseVisualStyleBackColor = true;
			// 
			// FormDlg_EdgeEnhance
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(390, 214);
			this.Controls.Add(this.lbl_src);
			this.Controls.Add(this.pic_src);
			this.Controls.Add(this.lbl_dst);
			this.Controls.Add(this.pic_dst);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.trackBar_enhance);
			this.Controls.Add(this.lbl_enhance);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDlg_EdgeEnhance";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "輪郭強調・平滑化";
			this.Load += new System.EventHandler(this.FormDlg_EdgeEnhance_Load);
			((System.ComponentModel.ISupportInitialize)(this.pic_src)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_dst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_enhance)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

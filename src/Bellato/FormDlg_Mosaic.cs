/*
 * Lets the user choose the mosaic block size (1..256 pixels square) and previews the result. The
 * constructor keeps a reduced copy of the whole image, or of the given rectangle, as FormDlg_Gamma
 * does, so the blocks in the preview are relatively larger than in the full-size result. The
 * number field holds the value: the setter writes it (a value outside 1..256 is ignored; Imaging7
 * never ends for 0), and every change redraws the preview from a clone of the copy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zalmevio.Imaging;

namespace Bellato
{
	/// <summary>
	/// モザイクダイアログ。
	/// </summary>
	public class FormDlg_Mosaic : System.Windows.Forms.Form
	{
		// 読込済み画像フィールド。
		private System.Drawing.Bitmap		m_bmp;
		/// <summary>
		/// Dispose frees m_bmp only when this is true, so the caller's bitmap, shown as is in the
		/// whole-image branch, stays the caller's to free.
		/// </summary>
		private bool m_own_bmp = true;		// m_bmp をここで作ったとき true (呼び出し元の画像なら false)

		// ブロックサイズプロパティ。
		public  int		BlockSize
		{
			get { return	(int)num_block.Value; }
			// A value that differs from the current one raises ValueChanged, so the preview is
			// redrawn at once.
			set { if ( value >= 1  &&  value <= 256 )  num_block.Value = value; }
		}

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lbl_src;
		private System.Windows.Forms.PictureBox pic_src;
		private System.Windows.Forms.Label lbl_dst;
		private System.Windows.Forms.PictureBox pic_dst;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown num_block;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;

		///////////////////////////////////////////////////////////////////////
		// コンストラクタ。
		public FormDlg_Mosaic( Bitmap bmp, Rectangle rect )
		{
			InitializeComponent();

			// The copy is fitted to the preview box, 120 by 120 in the designer; offset is not
			// used here.
			Size	dstSize = pic_src.Size;
			Size	size;
			Point	offset;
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
					// The cropped temp is only the input for the resize, so it is disposed once
					// the reduced copy exists.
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
		private void FormDlg_Mosaic_Load(object sender, System.EventArgs e)
		{
			// InitializeComponent sets the default 8 before hooking ValueChanged, so this is the
			// first preview drawn.
			_ShowDstPicture();
		}

		///////////////////////////////////////////////////////////////////////
		// 数値変更時の処理。
		private void num_block_ValueChanged(object sender, System.EventArgs e)
		{
			_ShowDstPicture();
		}

		///////////////////////////////////////////////////////////////////////
		// 補正後ピクチャボックスにビットマップを表示。
		private void _ShowDstPicture()
		{
			// Disposing and detaching the old preview first means each redraw frees its bitmap and
			// the box never holds a disposed image.
			if (pic_dst.Image != null) pic_dst.Image.Dispose();
			pic_dst.Image = null;
			// The mosaic is applied to this clone, which is then shown, so m_bmp, also shown in
			// pic_src, stays the untouched source for the next redraw.
			Bitmap	dst = (Bitmap)m_bmp.Clone();
			int		n = (int)num_block.Value;
			// Blocks are n by n pixels of the reduced copy; n = 8 on a copy 120 pixels wide gives
			// 15 blocks per row.
			Imaging7.Mosaic( dst, new Size(n, n) );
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
		private void InitializeComponent()
		{
			this.lbl_src = new System.Windows.Forms.Label();
			this.pic_src = new System.Windows.Forms.PictureBox();
			this.lbl_dst = new System.Windows.Forms.Label();
			this.pic_dst = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.num_block = new System.Windows.Forms.NumericUpDown();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pic_src)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_dst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_block)).BeginInit();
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
			this.label1.Location = new System.Drawing.Point(10, 160);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 16);
			this.label1.Text = "ブロックサイズ:";
			// 
			// num_block
			// 
			this.num_block.Location = new System.Drawing.Point(140, 158);
			this.num_block.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
			this.num_block.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.num_block.Name = "num_block";
			this.num_block.Size = new System.Drawing.Size(50, 19);
			this.num_block.TabIndex = 0;
			this.num_block.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_block.Value = new decimal(new int[] { 8, 0, 0, 0 });
			this.num_block.ValueChanged += new System.EventHandler(this.num_block_ValueChanged);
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
			// FormDlg_Mosaic
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(390, 190);
			this.Controls.Add(this.lbl_src);
			this.Controls.Add(this.pic_src);
			this.Controls.Add(this.lbl_dst);
			this.Controls.Add(this.pic_dst);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.num_block);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDlg_Mosaic";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "モザイク";
			this.Load += new System.EventHandler(this.FormDlg_Mosaic_Load);
			((System.ComponentModel.ISupportInitialize)(this.pic_src)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_dst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_block)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}

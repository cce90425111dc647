/*
 * Lets the user choose a gamma value with a slider and previews the result. The constructor keeps
 * a reduced copy of the whole image, or of the given rectangle, sized to fit the left picture box.
 * Each slider change clones that copy, gamma-adjusts the clone and shows it on the right. The
 * slider position drives the value: its change handler rewrites m_gamma_val and redraws, while the
 * GammaValue setter and the reset button only move the slider.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zalmevio.Imaging;

namespace Bellato
{
	/// <summary>
	/// ガンマ補正ダイアログ。
	/// </summary>
	public class FormDlg_Gamma : System.Windows.Forms.Form
	{
		// 読込済み画像フィールド。
		private System.Drawing.Bitmap		m_bmp;
		private bool m_own_bmp = true;		// m_bmp をここで作ったとき true (呼び出し元の画像なら false)

		double	m_gamma_val = 1.0;
		// ガンマ補正値プロパティ。
		public  double	GammaValue
		{
			get { return	m_gamma_val; }
			// Values outside 0.2..5.0 are ignored. Moving the slider fires its change handler,
			// which replaces the stored value with the value of the truncated position. For
			// example, 1.23 gives position 4, which maps back to 1.2. If the position does not
			// change, the exact value is kept.
			set { if ( value >= 0.2  &&  value <= 5.0 )
				  {	m_gamma_val = value;
				  	// トラックバー位置を設定。
					trackBar_gamma.Value = _Gamma2Pos( value );

					lbl_gamma.Text = m_gamma_val.ToString("0.000");
				  }
				}
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lbl_gamma;
		private System.Windows.Forms.TrackBar trackBar_gamma;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btn_reset;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Label lbl_dst;
		private System.Windows.Forms.PictureBox pic_dst;
		private System.Windows.Forms.Label lbl_src;
		private System.Windows.Forms.PictureBox pic_src;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;

		///////////////////////////////////////////////////////////////////////
		// コンストラクタ。
		public FormDlg_Gamma( Bitmap bmp, Rectangle rect )
		{
			InitializeComponent();

			Size	dstSize = pic_src.Size;
			Size	size;
			Point	offset;
			// An empty rectangle means there is no selection, so the whole image is previewed.
			if ( rect == Rectangle.Empty )
			{	// 選択範囲なし、画像全体が処理対象。
				if(Imaging7.CalcStretchedSize(bmp.Size, dstSize, out size, out offset))
				{	// 原画像をDestサイズ以下に縮小して格納。
					m_bmp = Imaging7.ResizeBitmap(bmp, size.Width, size.Height);
				}
				else
				{
					// No reduction is needed, so m_bmp refers to the caller's bitmap itself.
					m_bmp = bmp;
					m_own_bmp = false;
				}
			}
			else
			{	// 選択範囲矩形に含まれるビットマップのみ、
				// PictureBoxのサイズを越えないように切り出して格納。
				if(Imaging7.CalcStretchedSize(rect.Size, dstSize, out size, out offset))
				{	// 画像領域を切り抜き、縮小して格納。
					Bitmap temp = bmp.Clone(rect, bmp.PixelFormat);
					m_bmp = Imaging7.ResizeBitmap(temp, size.Width, size.Height);
					// The crop is only needed as input to the resize.
					temp.Dispose();
				}
				else
				{	// そのまま切り抜いて格納。
					m_bmp = bmp.Clone(rect, bmp.PixelFormat);
				}
			}

			// 原画像ピクチャボックスに補正前ビットマップを表示。
			pic_src.Image = m_bmp;
		}

		///////////////////////////////////////////////////////////////////////
		// ロード時の処理。
		private void FormDlg_Gamma_Load(object sender, System.EventArgs e)
		{
			// トラックバー位置を設定。
			// At the default position 0 the slider value does not change, so no change event fires
			// and the preview must be drawn explicitly below.
			trackBar_gamma.Value = _Gamma2Pos( m_gamma_val );

			// ガンマ値表示ラベルに設定値を表示。
			lbl_gamma.Text = m_gamma_val.ToString("0.000");

			// 補正後ピクチャボックスにビットマップを表示。
			_ShowDstPicture();
		}

		///////////////////////////////////////////////////////////////////////
		// リセットボタンクリック時の処理。
		private void btn_reset_Click(object sender, System.EventArgs e)
		{
			// トラックバー位置をガンマ値1.0に相当する0に設定。
			trackBar_gamma.Value = 0;
		}

		///////////////////////////////////////////////////////////////////////
		// トラックバー変更時の処理。
		private void trackBar_gamma_ValueChanged(object sender, System.EventArgs e)
		{
			// トラックバーの位置から、ガンマ値を算出。
			m_gamma_val = _Pos2Gamma(trackBar_gamma.Value);

			// ガンマ値表示ラベルに設定値を表示。
			lbl_gamma.Text = m_gamma_val.ToString("0.000");

			// 補正後ピクチャボックスにビットマップを表示。
			_ShowDstPicture();
		}

		///////////////////////////////////////////////////////////////////////
		// 補正後ピクチャボックスにビットマップを表示。
		private void _ShowDstPicture()
		{
			// ガンマ調整した結果を表示。
			if (pic_dst.Image != null) pic_dst.Image.Dispose();
			pic_dst.Image = null;
			// Adjusting a clone keeps m_bmp uncorrected for the next slider move, and a value of
			// 1.0 skips the adjustment.
			Bitmap	dst = (Bitmap)m_bmp.Clone();
			if ( m_gamma_val != 1.0 )
			{
				Imaging7.GammaAdjustment( dst, m_gamma_val );
			}
			pic_dst.Image = dst;
		}

		///////////////////////////////////////////////////////////////////////
		// ガンマ値をトラックバーの位置に変換。
		private int	_Gamma2Pos( double gamma )
		{
			int		pos;
			// This is the truncating inverse of _Pos2Gamma: 3.0 gives 40, 0.5 gives 20 - 40 = -20,
			// and 0.2 and 5.0 give the slider ends -80 and 80.
			if ( gamma >= 1.0 )
				pos = (int)((gamma - 1.0) * 20);
			else
				pos = (int)(20 - 20/gamma);
			return	pos;
		}
		///////////////////////////////////////////////////////////////////////
		// トラックバーの位置をガンマ値に変換。
		private double	_Pos2Gamma( int pos )
		{
			double	gamma;
			// Below zero the gamma is a reciprocal, so -20 gives 1/2 = 0.5 just as 20 gives 2.0.
			if ( pos >= 0 )
				gamma = 1.0 + pos/20.0;
			else
				gamma = 1.0/(1.0 - pos/20.0);
			return	gamma;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				if (pic_dst.Image != null) pic_dst.Image.Dispose();
				if (m_own_bmp) m_bmp.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.lbl_gamma = new System.Windows.Forms.Label();
			this.trackBar_gamma = new System.Windows.Forms.TrackBar();
			this.label1 = new System.Windows.Forms.Label();
			this.btn_reset = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.btn_ok = new System.Windows.Forms.Button();
			this.lbl_dst = new System.Windows.Forms.Label();
			this.pic_dst = new System.Windows.Forms.PictureBox();
			this.lbl_src = new System.Windows.Forms.Label();
			this.pic_src = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_gamma)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_dst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_src)).BeginInit();
			this.SuspendLayout();
			// 
			// lbl_gamma
			// 
			this.lbl_gamma.BackColor = System.Drawing.SystemColors.Control;
			this.lbl_gamma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_gamma.Location = new System.Drawing.Point(304, 158);
			this.lbl_gamma.Name = "lbl_gamma";
			this.lbl_gamma.Size = new System.Drawing.Size(35, 16);
			this.lbl_gamma.TabIndex = 4;
			this.lbl_gamma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// trackBar_gamma
			// 
			this.trackBar_gamma.AutoSize = false;
			this.trackBar_gamma.BackColor = System.Drawing.SystemColors.Control;
			this.trackBar_gamma.LargeChange = 4;
			this.trackBar_gamma.Location = new System.Drawing.Point(150, 154);
			this.trackBar_gamma.Maximum = 80;
			this.trackBar_gamma.Minimum = -80;
			this.trackBar_gamma.Name = "trackBar_gamma";
			this.trackBar_gamma.Size = new System.Drawing.Size(150, 30);
			this.trackBar_gamma.TabIndex = 3;
			this.trackBar_gamma.TickFrequency = 10;
			this.trackBar_gamma.ValueChanged += new System.EventHandler(this.trackBar_gamma_ValueChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 158);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "ガンマ補正レベル:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btn_reset
			// 
			this.btn_reset.Location = new System.Drawing.Point(306, 66);
			this.btn_reset.Name = "btn_reset";
			this.btn_reset.TabIndex = 9;
			this.btn_reset.Text = "リセット";
			this.btn_reset.Size = new System.Drawing.Size(75, 23);
			this.btn_reset.UseVisualStyleBackColor = true;
			this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_cancel.Location = new System.Drawing.Point(306, 38);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.TabIndex = 8;
			this.btn_cancel.Text = "キャンセル";
			this.btn_cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_cancel.UseVisualStyleBackColor = true;
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Location = new System.Drawing.Point(306, 10);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.TabIndex = 7;
			this.btn_ok.Text = "OK";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.UseVisualStyleBackColor = true;
			// 
			// lbl_dst
			// 
			this.lbl_dst.Location = new System.Drawing.Point(140, 8);
			this.lbl_dst.Name = "lbl_dst";
			this.lbl_dst.Size = new System.Drawing.Size(89, 16);
			this.lbl_dst.TabIndex = 1;
			this.lbl_dst.Text = "補正画像";
			this.lbl_dst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pic_dst
			// 
			this.pic_dst.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pic_dst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_dst.Location = new System.Drawing.Point(140, 26);
			this.pic_dst.Name = "pic_dst";
			this.pic_dst.Size = new System.Drawing.Size(120, 120);
			this.pic_dst.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pic_dst.TabIndex = 15;
			this.pic_dst.TabStop = false;
			// 
			// lbl_src
			// 
			this.lbl_src.Location = new System.Drawing.Point(10, 8);
			this.lbl_src.Name = "lbl_src";
			this.lbl_src.Size = new System.Drawing.Size(89, 16);
			this.lbl_src.TabIndex = 0;
			this.lbl_src.Text = "原画像";
			this.lbl_src.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pic_src
			// 
			this.pic_src.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pic_src.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_src.Location = new System.Drawing.Point(10, 26);
			this.pic_src.Name = "pic_src";
			this.pic_src.Size = new System.Drawing.Size(120, 120);
			this.pic_src.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pic_src.TabIndex = 12;
			this.pic_src.TabStop = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(154, 189);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(52, 24);
			this.label2.TabIndex = 5;
			this.label2.Text = "0.2\r\n明るく　←";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(254, 189);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(43, 24);
			this.label3.TabIndex = 6;
			this.label3.Text = "5.0\r\n→　暗く";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FormDlg_Gamma
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(390, 271);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lbl_gamma);
			this.Controls.Add(this.trackBar_gamma);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btn_reset);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.lbl_dst);
			this.Controls.Add(this.pic_dst);
			this.Controls.Add(this.lbl_src);
			this.Controls.Add(this.pic_src);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDlg_Gamma";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ガンマ補正";
			this.ShowIcon = false;
			this.Load += new System.EventHandler(this.FormDlg_Gamma_Load);
			((System.ComponentModel.ISupportInitialize)(this.trackBar_gamma)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_dst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_src)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

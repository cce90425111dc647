/*
 * Lets the user choose a solarization mapping (0 round, 1 triangle, 2 parallelogram) and previews
 * the result. The constructor keeps a reduced copy of the whole image, or of the given rectangle,
 * as FormDlg_Gamma does. The radio buttons hold the value: the setter checks one (a value outside
 * 0..2 is ignored), and every change redraws the preview from a clone of the copy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zalmevio.Imaging;

namespace Bellato
{
	/// <summary>
	/// ソラリゼーションダイアログ。
	/// </summary>
	public class FormDlg_Solarization : System.Windows.Forms.Form
	{
		// 読込済み画像フィールド。
		private System.Drawing.Bitmap		m_bmp;
		private bool m_own_bmp = true;		// m_bmp をここで作ったとき true (呼び出し元の画像なら false)

		// マッピングモードプロパティ(0:round 1:triangle 2:parallelogram)。
		public  int		MappingMode
		{
			// The mode comes from the buttons alone: triangle gives 1, parallelogram gives 2, and
			// anything else, including round, gives 0.
			get { return	radio_triangle.Checked ? 1 : ( radio_parallelogram.Checked ? 2 : 0 ); }
			// Values other than 0, 1 and 2 are ignored; checking one button of the group unchecks
			// the others, and that change redraws the preview through radio_CheckedChanged.
			set { if ( value == 0 )  radio_round.Checked = true;
				  else if ( value == 1 )  radio_triangle.Checked = true;
				  else if ( value == 2 )  radio_parallelogram.Checked = true; }
		}

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lbl_src;
		private System.Windows.Forms.PictureBox pic_src;
		private System.Windows.Forms.Label lbl_dst;
		private System.Windows.Forms.PictureBox pic_dst;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radio_round;
		private System.Windows.Forms.RadioButton radio_triangle;
		private System.Windows.Forms.RadioButton radio_parallelogram;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;

		///////////////////////////////////////////////////////////////////////
		// コンストラクタ。
		public FormDlg_Solarization( Bitmap bmp, Rectangle rect )
		{
			// The controls must exist before pic_src.Size is read, since that box size is the
			// target the working copy is shrunk to.
			InitializeComponent();

			Size	dstSize = pic_src.Size;
			Size	size;
			Point	offset;
			if ( rect == Rectangle.Empty )
			{	// 選択範囲なし、画像全体が処理対象。
				if(Imaging7.CalcStretchedSize(bmp.Size, dstSize, out size, out offset))
					m_bmp = Imaging7.ResizeBitmap(bmp, size.Width, size.Height);
				else
				{
					// Without a resize the caller's bitmap is shown directly, and the cleared flag
					// keeps Dispose from releasing it.
					m_bmp = bmp;
					m_own_bmp = false;
				}
			}
			else
			{	// 選択範囲矩形に含まれるビットマップのみ切り出して格納。
				// The selected rect is cut out with Clone and shrunk only when CalcStretchedSize
				// returns true.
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
		private void FormDlg_Solarization_Load(object sender, System.EventArgs e)
		{
			_ShowDstPicture();
		}

		///////////////////////////////////////////////////////////////////////
		// モード変更時の処理(チェックされた側だけで再表示)。
		private void radio_CheckedChanged(object sender, System.EventArgs e)
		{
			// A switch raises CheckedChanged on both the button losing its check and the one
			// gaining it; only the checked sender redraws, so one switch means one redraw.
			if ( ((RadioButton)sender).Checked )  _ShowDstPicture();
		}

		///////////////////////////////////////////////////////////////////////
		// 補正後ピクチャボックスにビットマップを表示。
		private void _ShowDstPicture()
		{
			if (pic_dst.Image != null) pic_dst.Image.Dispose();
			pic_dst.Image = null;
			// MappingMode is read from the buttons at draw time, so the preview matches the
			// current choice, and the clone leaves m_bmp untouched.
			Bitmap	dst = (Bitmap)m_bmp.Clone();
			Imaging7.Solarization( dst, MappingMode );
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
				// Only a bitmap built in the constructor is disposed; a bitmap that belongs to the
				// caller is left alone.
				if (m_own_bmp) m_bmp.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// radio_round starts checked, so a dialog whose MappingMode is never set previews mode 0;
		/// all three buttons share radio_CheckedChanged.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbl_src = new System.Windows.Forms.Label();
			this.pic_src = new System.Windows.Forms.PictureBox();
			this.lbl_dst = new System.Windows.Forms.Label();
			this.pic_dst = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radio_round = new System.Windows.Forms.RadioButton();
			this.radio_triangle = new System.Windows.Forms.RadioButton();
			this.radio_parallelogram = new System.Windows.Forms.RadioButton();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pic_src)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_dst)).BeginInit();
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
			this.groupBox1.Controls.Add(this.radio_round);
			this.groupBox1.Controls.Add(this.radio_triangle);
			this.groupBox1.Controls.Add(this.radio_parallelogram);
			this.groupBox1.Location = new System.Drawing.Point(10, 152);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(250, 44);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "マッピング";
			// 
			// radio_round
			// 
			this.radio_round.Checked = true;
			this.radio_round.Location = new System.Drawing.Point(12, 18);
			this.radio_round.Size = new System.Drawing.Size(60, 16);
			this.radio_round.Name = "radio_round";
			this.radio_round.TabIndex = 0;
			this.radio_round.TabStop = true;
			this.radio_round.Text = "円形";
			this.radio_round.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// radio_triangle
			// 
			this.radio_triangle.Location = new System.Drawing.Point(80, 18);
			this.radio_triangle.Size = new System.Drawing.Size(70, 16);
			this.radio_triangle.Name = "radio_triangle";
			this.radio_triangle.TabIndex = 1;
			this.radio_triangle.Text = "三角形";
			this.radio_triangle.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// radio_parallelogram
			// 
			this.radio_parallelogram.Location = new System.Drawing.Point(160, 18);
			this.radio_parallelogram.Size = new System.Drawing.Size(85, 16);
			this.radio_parallelogram.Name = "radio_parallelogram";
			this.radio_parallelogram.TabIndex = 2;
			this.radio_parallelogram.Text = "平行四辺形";
			this.radio_parallelogram.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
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
			// FormDlg_Solarization
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(390, 206);
			this.Controls.Add(this.lbl_src);
			this.Controls.Add(this.pic_src);
			this.Controls.Add(this.lbl_dst);
			this.Controls.Add(this.pic_dst);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDlg_Solarization";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ソラリゼーション";
			this.Load += new System.EventHandler(this.FormDlg_Solarization_Load);
			((System.ComponentModel.ISupportInitialize)(this.pic_src)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_dst)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}

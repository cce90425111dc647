/*
 * Lets the user pick a lower colour resolution for a new indexed copy of the image. The indexed
 * conversions keep the first 2, 16 or 256 colours they meet and do not quantize, so the
 * constructor counts the colours in use and enables a colour depth only when they all fit; 256
 * greys is always offered. The radios carry NewResolutionType as Tags, as in FormDlg_Size, and
 * "変更しない" (0) is checked at first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zalmevio.Imaging;

namespace Bellato
{
	/// <summary>
	/// 色解像度ダイアログ
	/// </summary>
	public class FormDlg_ColorResolution : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stays 0 unless another radio gets checked, matching rdo_none being checked in
		/// InitializeComponent.
		/// </summary>
		private int		m_resolution_type = 0;		// 選ばれた色解像度

		private IContainer components = null;
		private Button btn_ok;
		private Button btn_cancel;
		private Label label1;
		private Label lbl_use_colors;
		private Label label2;
		private Label lbl_bpp;
		private GroupBox groupBox1;
		private RadioButton rdo_none;
		private RadioButton rdo_bpp1;
		private RadioButton rdo_bpp4;
		private RadioButton rdo_bpp8;
		private RadioButton rdo_gray8;

		/// <summary>0 変更なし, 1 2色, 2 16色, 3 256色, 4 256階調グレー</summary>
		public int	NewResolutionType	{ get { return m_resolution_type; } }

		public FormDlg_ColorResolution( Bitmap bmp, int originalBpp )
		{
			InitializeComponent();

			// 使用色数に収まる色数だけ選べる
			int colors = Imaging7.CountInuseColor( bmp );
			lbl_use_colors.Text = colors.ToString();
			// originalBpp is only displayed; it has no effect on which depths are enabled.
			lbl_bpp.Text = originalBpp.ToString() + "bpp";
			// Example: 12 colours in use disable the 2-colour choice but leave 16 and 256 enabled;
			// rdo_none and rdo_gray8 are never disabled here.
			rdo_bpp1.Enabled = ( colors <= 2 );
			rdo_bpp4.Enabled = ( colors <= 16 );
			rdo_bpp8.Enabled = ( colors <= 256 );
		}

		private void radio_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton btn = (RadioButton)sender;
			// CheckedChanged fires for the radio losing its check as well as for the one gaining
			// it, so only the gaining one writes. Its Tag, a string "0".."4", is converted to the
			// type number.
			if( btn.Checked ) {
				m_resolution_type = Convert.ToInt32( btn.Tag );
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.btn_ok = new Button();
			this.btn_cancel = new Button();
			this.label1 = new Label();
			this.lbl_use_colors = new Label();
			this.label2 = new Label();
			this.lbl_bpp = new Label();
			this.groupBox1 = new GroupBox();
			this.rdo_none = new RadioButton();
			this.rdo_bpp1 = new RadioButton();
			this.rdo_bpp4 = new RadioButton();
			this.rdo_bpp8 = new RadioButton();
			this.rdo_gray8 = new RadioButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = DialogResult.OK;
			this.btn_ok.Location = new Point(226, 10);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new Size(75, 23);
			this.btn_ok.TabIndex = 1;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = DialogResult.Cancel;
			this.btn_cancel.Location = new Point(226, 38);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new Size(75, 23);
			this.btn_cancel.TabIndex = 2;
			this.btn_cancel.Text = "キャンセル";
			this.btn_cancel.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(10, 12);
			this.label1.Name = "label1";
			this.label1.Text = "使用色数:";
			// 
			// lbl_use_colors
			// 
			this.lbl_use_colors.BorderStyle = BorderStyle.Fixed3D;
			this.lbl_use_colors.Location = new Point(90, 10);
			this.lbl_use_colors.Name = "lbl_use_colors";
			this.lbl_use_colors.Size = new Size(70, 16);
			this.lbl_use_colors.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(10, 34);
			this.label2.Name = "label2";
			this.label2.Text = "現在の色深度:";
			// 
			// lbl_bpp
			// 
			this.lbl_bpp.BorderStyle = BorderStyle.Fixed3D;
			this.lbl_bpp.Location = new Point(90, 32);
			this.lbl_bpp.Name = "lbl_bpp";
			this.lbl_bpp.Size = new Size(70, 16);
			this.lbl_bpp.TextAlign = ContentAlignment.MiddleRight;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rdo_none);
			this.groupBox1.Controls.Add(this.rdo_bpp1);
			this.groupBox1.Controls.Add(this.rdo_bpp4);
			this.groupBox1.Controls.Add(this.rdo_bpp8);
			this.groupBox1.Controls.Add(this.rdo_gray8);
			this.groupBox1.Location = new Point(10, 58);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(200, 132);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "色解像度";
			// 
			// rdo_none
			// 
			this.rdo_none.Checked = true;
			this.rdo_none.Location = new Point(10, 18);
			this.rdo_none.Name = "rdo_none";
			this.rdo_none.Size = new Size(180, 18);
			this.rdo_none.TabIndex = 0;
			this.rdo_none.Tag = "0";
			this.rdo_none.Text = "変更しない";
			this.rdo_none.UseVisualStyleBackColor = true;
			this.rdo_none.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
			// 
			// rdo_bpp1
			// 
			this.rdo_bpp1.Location = new Point(10, 40);
			this.rdo_bpp1.Name = "rdo_bpp1";
			this.rdo_bpp1.Size = new Size(180, 18);
			this.rdo_bpp1.TabIndex = 1;
			this.rdo_bpp1.Tag = "1";
			this.rdo_bpp1.Text = "2色 (1bpp)";
			this.rdo_bpp1.UseVisualStyleBackColor = true;
			this.rdo_bpp1.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
			// 
			// rdo_bpp4
			// 
			this.rdo_bpp4.Location = new Point(10, 62);
			this.rdo_bpp4.Name = "rdo_bpp4";
			this.rdo_bpp4.Size = new Size(180, 18);
			this.rdo_bpp4.TabIndex = 2;
			this.rdo_bpp4.Tag = "2";
			this.rdo_bpp4.Text = "16色 (4bpp)";
			this.rdo_bpp4.UseVisualStyleBackColor = true;
			this.rdo_bpp4.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
			// 
			// rdo_bpp8
			// 
			this.rdo_bpp8.Location = new Point(10, 84);
			this.rdo_bpp8.Name = "rdo_bpp8";
			this.rdo_bpp8.Size = new Size(180, 18);
			this.rdo_bpp8.TabIndex = 3;
			this.rdo_bpp8.Tag = "3";
			this.rdo_bpp8.Text = "256色 (8bpp)";
			this.rdo_bpp8.UseVisualStyleBackColor = true;
			this.rdo_bpp8.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
			// 
			// rdo_gray8
			// 
			this.rdo_gray8.Location = new Point(10, 106);
			this.rdo_gray8.Name = "rdo_gray8";
			this.rdo_gray8.Size = new Size(180, 18);
			this.rdo_gray8.TabIndex = 4;
			this.rdo_gray8.Tag = "4";
			this.rdo_gray8.Text = "256階調グレー (8bpp)";
			this.rdo_gray8.UseVisualStyleBackColor = true;
			this.rdo_gray8.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
			// 
			// FormDlg_ColorResolution
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new Size(310, 200);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lbl_use_colors);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lbl_bpp);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDlg_ColorResolution";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "色解像度";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

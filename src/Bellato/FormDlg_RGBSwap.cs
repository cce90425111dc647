/*
 * Builds a preview of a bitmap, or of one rectangle of it, sized against the 120x120 pic_src box.
 * Load shows that preview beside five copies, each run through Imaging7.RGBSwapPlane with modes 1
 * to 5. Clicking a preview checks its radio button, and OK turns the checked button into
 * SelectedSwapMode. That value is the same number that produced the chosen preview, so Load and
 * btn_ok_Click must keep their mappings in step. The dialog only picks a mode and leaves the
 * caller's pixels unswapped.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Zalmevio.Imaging;

namespace Bellato
{
	/// <summary>
	/// The constructor turns the caller's bitmap, or one rectangle of it, into m_bmp, resizing when
	/// CalcStretchedSize returns true, and records in m_own_bmp whether that object was made here.
	/// Load then clones m_bmp five times for the swapped previews. Dispose releases those five
	/// previews and releases m_bmp only when the form made it.
	/// </summary>
	public class FormDlg_RGBSwap : System.Windows.Forms.Form
	{
		private Bitmap m_bmp;
		/// <summary>
		/// Dispose reads this flag, so a caller's bitmap shown without resizing is not disposed
		/// along with the form.
		/// </summary>
		private bool m_own_bmp = true;		// m_bmp をここで作ったとき true (呼び出し元の画像なら false)
		/// <summary>
		/// Holds 1 to 5 after OK, or 0 when no radio button is checked, and stays 0 when the dialog
		/// is cancelled.
		/// </summary>
		private int m_selected_swapmode;
		public int SelectedSwapMode
		{
			get	{ return( m_selected_swapmode ); }
		}

		private System.ComponentModel.IContainer components = null;

		public FormDlg_RGBSwap( Bitmap bmp, Rectangle rect )
		{
			this.InitializeComponent();

			Size picsize = pic_src.Size;
			Size newsize;
			Point pt;
			// Rectangle.Empty means the whole bitmap; any other rect must lie inside bmp for Clone
			// to succeed.
			if( rect == Rectangle.Empty )
			{
				// A true result leads to a resized copy at newsize; a false result shows the
				// caller's bitmap as it is.
				if( Imaging7.CalcStretchedSize( bmp.Size, picsize, out newsize, out pt ) )
				{
					m_bmp = Imaging7.ResizeBitmap( bmp, newsize.Width, newsize.Height );
				}
				else
				{
					// Without resizing, the preview is the caller's own bitmap object, which is
					// shown directly in pic_src.
					m_bmp = bmp;
					m_own_bmp = false;
				}
			}
			else
			{
				if( Imaging7.CalcStretchedSize( rect.Size, picsize, out newsize, out pt ) )
				{
					// bmp1 is only the cropped intermediate, so it is disposed as soon as
					// ResizeBitmap has produced m_bmp.
					Bitmap bmp1 = bmp.Clone( rect, bmp.PixelFormat );
					m_bmp = Imaging7.ResizeBitmap( bmp1, newsize.Width, newsize.Height );
					bmp1.Dispose();
				}
				else
				{
					// The crop is a new bitmap, so m_own_bmp keeps its initial true and Dispose
					// frees it.
					m_bmp = bmp.Clone( rect, bmp.PixelFormat );
				}
			}
		}

		private void FormDlg_RGBSwap_Load(object sender, EventArgs e)
		{
			// Each preview gets its own clone because RGBSwapPlane's result comes back through the
			// bitmap passed in, which leaves m_bmp unswapped for pic_src.
			Bitmap bmpRBG = (Bitmap)m_bmp.Clone();
			Bitmap bmpGBR = (Bitmap)m_bmp.Clone();
			Bitmap bmpGRB = (Bitmap)m_bmp.Clone();
			Bitmap bmpBRG = (Bitmap)m_bmp.Clone();
			Bitmap bmpBGR = (Bitmap)m_bmp.Clone();

			// Each mode number must match the radio mapping in btn_ok_Click; for example, mode 3
			// feeds pic_GRB, and rdo_GRB maps back to 3.
			Imaging7.RGBSwapPlane( bmpRBG, 1 );
			Imaging7.RGBSwapPlane( bmpGBR, 2 );
			Imaging7.RGBSwapPlane( bmpGRB, 3 );
			Imaging7.RGBSwapPlane( bmpBRG, 4 );
			Imaging7.RGBSwapPlane( bmpBGR, 5 );
			
			// pic_src gets the unswapped m_bmp, so it is the reference the five previews are
			// compared against.
			pic_src.Image = m_bmp;
			pic_RBG.Image = bmpRBG;
			pic_GBR.Image = bmpGBR;
			pic_GRB.Image = bmpGRB;
			pic_BRG.Image = bmpBRG;
			pic_BGR.Image = bmpBGR;
		}

		private void pic_Click(object sender, EventArgs e)
		{
			PictureBox pic = (PictureBox)sender;
			// pic_src has no Click handler,
			// so clicking it never reaches here.
			if( pic == pic_RBG ) rdo_RBG.Checked = true;
			else if( pic == pic_GBR ) rdo_GBR.Checked = true;
			else if( pic == pic_GRB ) rdo_GRB.Checked = true;
			else if( pic == pic_BRG ) rdo_BRG.Checked = true;
			else if( pic == pic_BGR ) rdo_BGR.Checked = true;
		}

		private void btn_ok_Click(object sender, EventArgs e)
		{
			// rdo_RBG starts checked in the designer, so if the user never clicks a preview, OK
			// yields mode 1.
			if( rdo_RBG.Checked ) m_selected_swapmode = 1;
			else if( rdo_GBR.Checked ) m_selected_swapmode = 2;
			else if( rdo_GRB.Checked ) m_selected_swapmode = 3;
			else if( rdo_BRG.Checked ) m_selected_swapmode = 4;
			else if( rdo_BGR.Checked ) m_selected_swapmode = 5;
			else m_selected_swapmode = 0;
			// btn_ok also carries DialogResult.OK in the designer; setting it here too keeps the
			// result OK however this handler is reached.
			DialogResult = DialogResult.OK;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) components.Dispose();
				// pic_src is left out on purpose, because its image is m_bmp, whose disposal
				// depends on m_own_bmp.
				foreach (PictureBox pic in new PictureBox[] { pic_RBG, pic_GBR, pic_GRB, pic_BRG, pic_BGR })
					if (pic.Image != null) pic.Image.Dispose();
				if (m_own_bmp) m_bmp.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.pic_src = new System.Windows.Forms.PictureBox();
			this.lbl_org = new System.Windows.Forms.Label();
			this.rdo_RBG = new System.Windows.Forms.RadioButton();
			this.pic_RBG = new System.Windows.Forms.PictureBox();
			this.pic_BRG = new System.Windows.Forms.PictureBox();
			this.rdo_BRG = new System.Windows.Forms.RadioButton();
			this.pic_GRB = new System.Windows.Forms.PictureBox();
			this.rdo_GRB = new System.Windows.Forms.RadioButton();
			this.pic_GBR = new System.Windows.Forms.PictureBox();
			this.rdo_GBR = new System.Windows.Forms.RadioButton();
			this.pic_BGR = new System.Windows.Forms.PictureBox();
			this.rdo_BGR = new System.Windows.Forms.RadioButton();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pic_src)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_RBG)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_BRG)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_GRB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_GBR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_BGR)).BeginInit();
			this.SuspendLayout();
			// 
			// pic_src
			// 
			this.pic_src.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pic_src.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_src.Location = new System.Drawing.Point(10, 26);
			this.pic_src.Name = "pic_src";
			this.pic_src.Size = new System.Drawing.Size(120, 120);
			this.pic_src.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pic_src.TabIndex = 0;
			this.pic_src.TabStop = false;
			// 
			// lbl_org
			// 
			this.lbl_org.Location = new System.Drawing.Point(10, 8);
			this.lbl_org.Name = "lbl_org";
			this.lbl_org.Size = new System.Drawing.Size(89, 16);
			this.lbl_org.TabIndex = 0;
			this.lbl_org.Text = "原画像(RGB) →";
			this.lbl_org.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rdo_RBG
			// 
			this.rdo_RBG.AutoSize = true;
			this.rdo_RBG.Checked = true;
			this.rdo_RBG.Location = new System.Drawing.Point(140, 8);
			this.rdo_RBG.Name = "rdo_RBG";
			this.rdo_RBG.Size = new System.Drawing.Size(47, 16);
			this.rdo_RBG.TabIndex = 1;
			this.rdo_RBG.TabStop = true;
			this.rdo_RBG.Text = "RBG";
			this.rdo_RBG.UseVisualStyleBackColor = true;
			// 
			// pic_RBG
			// 
			this.pic_RBG.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pic_RBG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_RBG.Location = new System.Drawing.Point(140, 26);
			this.pic_RBG.Name = "pic_RBG";
			this.pic_RBG.Size = new System.Drawing.Size(120, 120);
			this.pic_RBG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pic_RBG.TabIndex = 3;
			this.pic_RBG.TabStop = false;
			this.pic_RBG.Click += new System.EventHandler(this.pic_Click);
			// 
			// pic_BRG
			// 
			this.pic_BRG.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pic_BRG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_BRG.Location = new System.Drawing.Point(270, 26);
			this.pic_BRG.Name = "pic_BRG";
			this.pic_BRG.Size = new System.Drawing.Size(120, 120);
			this.pic_BRG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pic_BRG.TabIndex = 5;
			this.pic_BRG.TabStop = false;
			this.pic_BRG.Click += new System.EventHandler(this.pic_Click);
			// 
			// rdo_BRG
			// 
			this.rdo_BRG.AutoSize = true;
			this.rdo_BRG.Location = new System.Drawing.Point(270, 8);
			this.rdo_BRG.Name = "rdo_BRG";
			this.rdo_BRG.Size = new System.Drawing.Size(47, 16);
			this.rdo_BRG.TabIndex = 2;
			this.rdo_BRG.Text = "BRG";
			this.rdo_BRG.UseVisualStyleBackColor = true;
			// 
			// pic_GRB
			// 
			this.pic_GRB.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pic_GRB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_GRB.Location = new System.Drawing.Point(10, 172);
			this.pic_GRB.Name = "pic_GRB";
			this.pic_GRB.Size = new System.Drawing.Size(120, 120);
			this.pic_GRB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pic_GRB.TabIndex = 7;
			this.pic_GRB.TabStop = false;
			this.pic_GRB.Click += new System.EventHandler(this.pic_Click);
			// 
			// rdo_GRB
			// 
			this.rdo_GRB.AutoSize = true;
			this.rdo_GRB.Location = new System.Drawing.Point(10, 154);
			this.rdo_GRB.Name = "rdo_GRB";
			this.rdo_GRB.Size = new System.Drawing.Size(47, 16);
			this.rdo_GRB.TabIndex = 3;
			this.rdo_GRB.Text = "GRB";
			this.rdo_GRB.UseVisualStyleBackColor = true;
			// 
			// pic_GBR
			// 
			this.pic_GBR.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pic_GBR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_GBR.Location = new System.Drawing.Point(140, 172);
			this.pic_GBR.Name = "pic_GBR";
			this.pic_GBR.Size = new System.Drawing.Size(120, 120);
			this.pic_GBR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pic_GBR.TabIndex = 9;
			this.pic_GBR.TabStop = false;
			this.pic_GBR.Click += new System.EventHandler(this.pic_Click);
			// 
			// rdo_GBR
			// 
			this.rdo_GBR.AutoSize = true;
			this.rdo_GBR.Location = new System.Drawing.Point(140, 154);
			this.rdo_GBR.Name = "rdo_GBR";
			this.rdo_GBR.Size = new System.Drawing.Size(47, 16);
			this.rdo_GBR.TabIndex = 4;
			this.rdo_GBR.Text = "GBR";
			this.rdo_GBR.UseVisualStyleBackColor = true;
			// 
			// pic_BGR
			// 
			this.pic_BGR.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pic_BGR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_BGR.Location = new System.Drawing.Point(270, 172);
			this.pic_BGR.Name = "pic_BGR";
			this.pic_BGR.Size = new System.Drawing.Size(120, 120);
			this.pic_BGR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pic_BGR.TabIndex = 11;
			this.pic_BGR.TabStop = false;
			this.pic_BGR.Click += new System.EventHandler(this.pic_Click);
			// 
			// rdo_BGR
			// 
			this.rdo_BGR.AutoSize = true;
			this.rdo_BGR.Location = new System.Drawing.Point(270, 154);
			this.rdo_BGR.Name = "rdo_BGR";
			this.rdo_BGR.Size = new System.Drawing.Size(47, 16);
			this.rdo_BGR.TabIndex = 5;
			this.rdo_BGR.Text = "BGR";
			this.rdo_BGR.UseVisualStyleBackColor = true;
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Location = new System.Drawing.Point(400, 10);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.TabIndex = 6;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_cancel.Location = new System.Drawing.Point(400, 38);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_cancel.TabIndex = 7;
			this.btn_cancel.Text = "キャンセル";
			this.btn_cancel.UseVisualStyleBackColor = true;
			// 
			// FormDlg_RGBSwap
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(484, 305);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.pic_BGR);
			this.Controls.Add(this.rdo_BGR);
			this.Controls.Add(this.pic_GBR);
			this.Controls.Add(this.rdo_GBR);
			this.Controls.Add(this.pic_GRB);
			this.Controls.Add(this.rdo_GRB);
			this.Controls.Add(this.pic_BRG);
			this.Controls.Add(this.rdo_BRG);
			this.Controls.Add(this.pic_RBG);
			this.Controls.Add(this.rdo_RBG);
			this.Controls.Add(this.lbl_org);
			this.Controls.Add(this.pic_src);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDlg_RGBSwap";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "RGBプレーンの入れ替え";
			this.Load += new System.EventHandler(this.FormDlg_RGBSwap_Load);
			((System.ComponentModel.ISupportInitialize)(this.pic_src)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_RBG)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_BRG)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_GRB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_GBR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_BGR)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.PictureBox pic_src;
		private System.Windows.Forms.Label lbl_org;
		private System.Windows.Forms.RadioButton rdo_RBG;
		private System.Windows.Forms.PictureBox pic_RBG;
		private System.Windows.Forms.PictureBox pic_BRG;
		private System.Windows.Forms.RadioButton rdo_BRG;
		private System.Windows.Forms.PictureBox pic_GRB;
		private System.Windows.Forms.RadioButton rdo_GRB;
		private System.Windows.Forms.PictureBox pic_GBR;
		private System.Windows.Forms.RadioButton rdo_GBR;
		private System.Windows.Forms.PictureBox pic_BGR;
		private System.Windows.Forms.RadioButton rdo_BGR;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;
	}
}

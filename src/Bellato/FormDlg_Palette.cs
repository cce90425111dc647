/*
 * Shows every entry of a bitmap's palette as a grid of swatches and returns the one the user
 * clicks. The caller sets ImageBitmap before showing the form, because Load reads its palette into
 * m_palettes and builds the matching m_rects. Paint, MouseMove and MouseDown all index both arrays
 * by the same entry number. A left click stores the colour and sets m_selected, and only then does
 * closing give OK, so SelectedColor is meaningful only after an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bellato
{
	public class FormDlg_Palette : Form
	{
		private Bitmap m_bmp;
		private Color[] m_palettes;
		/// <summary>
		/// Swatch rectangle for each palette entry, at the same index as m_palettes, in pnl_palette
		/// coordinates.
		/// </summary>
		private Rectangle[] m_rects;
		private bool m_selected = false;
		private Color m_selcolor = Color.Empty;
		public Color SelectedColor
		{
			get	{ return( m_selcolor ); }
		}
		private IntPtr m_hcursor;

		private System.ComponentModel.IContainer components = null;

		public FormDlg_Palette()
		{
			this.InitializeComponent();
			// Must follow InitializeComponent, which creates pnl_palette and gives it the default
			// cursor this replaces.
			m_hcursor = Telnetra.F7mdicons_GetHCursor( (int)Telnetra.F7Cursors.CURSOR_SYRING );
			pnl_palette.Cursor = new Cursor( m_hcursor );
		}
		public Bitmap ImageBitmap
		{
			set	{ m_bmp = value; }
		}

		private void FormDlg_Palette_Load(object sender, EventArgs e)
		{
			// For a bitmap without palette entries this array is empty, so nothing is drawn and no
			// click can select a colour.
			m_palettes = m_bmp.Palette.Entries;
			lbl_use_colors.Text = m_palettes.Length.ToString();
			m_rects = new Rectangle[ m_palettes.Length];
			int x = 3;
			int y = 3;
			int w = 12;
			int h = 20; 
			for( int i=0; i<m_palettes.Length; i++ )
			{
				// Wraps after every 32 entries: swatches step 14 px across and rows step 22 px
				// down, so entry 33 lands in row 1, column 1, at (17, 25).
				if( i>0 && i%32==0 )
				{
					y += h + 2;
					x = 3;
				}
				m_rects[i] = new Rectangle( x, y, w, h );
				x += w + 2;
			}
		}

		private void pnl_palette_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			Pen pen = new Pen( Brushes.Black );
			for( int i=0; i<m_palettes.Length; i++ )
			{
				SolidBrush brush = new SolidBrush( m_palettes[i] );
				g.FillRectangle( brush, m_rects[i] );
				g.DrawRectangle( pen, m_rects[i] );
				brush.Dispose();
			}
			pen.Dispose();
		}

		private void pnl_palette_MouseMove(object sender, MouseEventArgs e)
		{
			for( int i=0; i<m_rects.Length; i++ )
			{
				if( m_rects[i].Contains(e.X, e.Y) )
				{
					lbl_palette_no.Text = i.ToString();
					lbl_pal_RGB.Text = m_palettes[i].ToString();
					break;
				}
			}
		}

		private void pnl_palette_MouseDown(object sender, MouseEventArgs e)
		{
			if( e.Button == MouseButtons.Left )
			{
				for( int i=0; i<m_rects.Length; i++ )
				{
					if( m_rects[i].Contains(e.X, e.Y) )
					{
						lbl_sel_color.BackColor = m_palettes[i];
						lbl_sel_RGB.Text = m_palettes[i].ToString();
						m_selcolor = m_palettes[i];
						m_selected = true;
						break;
					}
				}
			}
		}

		private void btn_ok_Click(object sender, EventArgs e)
		{
			// The designer gives this button Cancel, and it is also the form's CancelButton, so
			// this handler sets the result however the dialog is closed.
			if( m_selected )
				DialogResult = DialogResult.OK;
			else
				DialogResult = DialogResult.Cancel;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.pnl_palette = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.lbl_use_colors = new System.Windows.Forms.Label();
			this.lbl_palette_no = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lbl_pal_RGB = new System.Windows.Forms.Label();
			this.btn_ok = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.lbl_sel_color = new System.Windows.Forms.Label();
			this.lbl_sel_RGB = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// pnl_palette
			// 
			this.pnl_palette.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnl_palette.Cursor = System.Windows.Forms.Cursors.Default;
			this.pnl_palette.Location = new System.Drawing.Point(10, 32);
			this.pnl_palette.Name = "pnl_palette";
			this.pnl_palette.Size = new System.Drawing.Size(456, 183);
			this.pnl_palette.TabIndex = 0;
			this.pnl_palette.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl_palette_Paint);
			this.pnl_palette.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl_palette_MouseMove);
			this.pnl_palette.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl_palette_MouseDown);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(55, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "使用色数:";
			// 
			// lbl_use_colors
			// 
			this.lbl_use_colors.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbl_use_colors.Location = new System.Drawing.Point(67, 8);
			this.lbl_use_colors.Name = "lbl_use_colors";
			this.lbl_use_colors.Size = new System.Drawing.Size(35, 16);
			this.lbl_use_colors.TabIndex = 2;
			this.lbl_use_colors.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_palette_no
			// 
			this.lbl_palette_no.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbl_palette_no.Location = new System.Drawing.Point(171, 8);
			this.lbl_palette_no.Name = "lbl_palette_no";
			this.lbl_palette_no.Size = new System.Drawing.Size(35, 16);
			this.lbl_palette_no.TabIndex = 4;
			this.lbl_palette_no.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(112, 10);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(57, 12);
			this.label4.TabIndex = 3;
			this.label4.Text = "パレットNO:";
			// 
			// lbl_pal_RGB
			// 
			this.lbl_pal_RGB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbl_pal_RGB.Location = new System.Drawing.Point(216, 8);
			this.lbl_pal_RGB.Name = "lbl_pal_RGB";
			this.lbl_pal_RGB.Size = new System.Drawing.Size(200, 16);
			this.lbl_pal_RGB.TabIndex = 6;
			this.lbl_pal_RGB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_ok.Location = new System.Drawing.Point(391, 221);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.TabIndex = 14;
			this.btn_ok.Text = "閉じる";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 226);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 12);
			this.label2.TabIndex = 11;
			this.label2.Text = "選択パレット:";
			// 
			// lbl_sel_color
			// 
			this.lbl_sel_color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_sel_color.Location = new System.Drawing.Point(76, 224);
			this.lbl_sel_color.Name = "lbl_sel_color";
			this.lbl_sel_color.Size = new System.Drawing.Size(30, 16);
			this.lbl_sel_color.TabIndex = 12;
			// 
			// lbl_sel_RGB
			// 
			this.lbl_sel_RGB.Location = new System.Drawing.Point(110, 226);
			this.lbl_sel_RGB.Name = "lbl_sel_RGB";
			this.lbl_sel_RGB.Size = new System.Drawing.Size(275, 12);
			this.lbl_sel_RGB.TabIndex = 13;
			// 
			// FormDlg_Palette
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_ok;
			this.ClientSize = new System.Drawing.Size(474, 251);
			this.Controls.Add(this.lbl_sel_RGB);
			this.Controls.Add(this.lbl_sel_color);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.lbl_pal_RGB);
			this.Controls.Add(this.lbl_palette_no);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lbl_use_colors);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pnl_palette);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDlg_Palette";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "パレット値一覧表示";
			this.Load += new System.EventHandler(this.FormDlg_Palette_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Panel pnl_palette;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbl_use_colors;
		private System.Windows.Forms.Label lbl_palette_no;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lbl_pal_RGB;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lbl_sel_color;
		private System.Windows.Forms.Label lbl_sel_RGB;
	}
}

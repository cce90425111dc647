/*
 * Shows 28 fixed colour squares drawn on a panel and a swatch of the current colour, and raises
 * ColorSelected whenever the user picks a colour. The constructor fills the colour table, Load
 * lays out one rectangle per entry, and Paint and MouseDown both walk the same two parallel arrays
 * by index, so m_rects and m_palettes must keep the same length and order. A double-click on the
 * swatch opens the colour dialog seeded with the current colour, and a click on the A label
 * reapplies the numeric alpha to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bellato
{
	public class FormPaletteBox : Form
	{
		/// <summary>
		/// Hit areas in panel coordinates, filled in by FormPaletteBox_Load; entry i belongs to
		/// m_palettes[i].
		/// </summary>
		private Rectangle[] m_rects;
		private Color[] m_palettes;
		private IntPtr m_hcursor;
		public event ColorSelectedEventHandler ColorSelected;
		/// <summary>
		/// Starts empty, so an alpha click before any pick yields black with that alpha, since
		/// Color.Empty has zero RGB.
		/// </summary>
		private Color m_selcolor = Color.Empty;
		public Color SelectedColor
		{
			get
			{
				return m_selcolor;
			}
			// Updates the swatch only; ColorSelected is not raised for values set in code.
			set
			{
				m_selcolor = value;
				lbl_selcolor.BackColor = m_selcolor;
			}
		}
		private System.Windows.Forms.Panel pnl_colors;
		private System.Windows.Forms.Label lbl_selcolor;
		private System.Windows.Forms.NumericUpDown num_alpha;
		private System.Windows.Forms.Label lbl_A;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ColorDialog colorDialog1;

		//アルファ
		public int AlphaValue
		{
			get
			{
				return (int)num_alpha.Value;
			}
			// Values outside 0 to 255 are ignored and the control keeps its previous value.
			set
			{
				if(value >= 0 && value <= 255) num_alpha.Value = value;
			}
		}

		public FormPaletteBox()
		{
			InitializeComponent();

			//アイコンパックからカーソル取得
			m_hcursor = Telnetra.F7mdicons_GetHCursor((int)Telnetra.F7Cursors.CURSOR_SYRING);

			pnl_colors.Cursor = new Cursor(m_hcursor);
			lbl_A.Cursor = new Cursor(m_hcursor);

			//初期化
			m_rects = new Rectangle[28];
			m_palettes = new Color[28];

			// Each row of four runs from full intensity down through 192, 128 and 64 (the grey row ends
			// in black): greys, then yellow, magenta, red, cyan, green and blue.
			m_palettes[0] = Color.FromArgb(255, 255, 255, 255);
			m_palettes[1] = Color.FromArgb(255, 192, 192, 192);
			m_palettes[2] = Color.FromArgb(255, 128, 128, 128);
			m_palettes[3] = Color.FromArgb(255, 0, 0, 0);
			m_palettes[4] = Color.FromArgb(255, 255, 255, 0);
			m_palettes[5] = Color.FromArgb(255, 192, 192, 0);
			m_palettes[6] = Color.FromArgb(255, 128, 128, 0);
			m_palettes[7] = Color.FromArgb(255, 64, 64, 0);
			m_palettes[8] = Color.FromArgb(255, 255, 0, 255);
			m_palettes[9] = Color.FromArgb(255, 192, 0, 192);
			m_palettes[10] = Color.FromArgb(255, 128, 0, 128);
			m_palettes[11] = Color.FromArgb(255, 64, 0, 64);
			m_palettes[12] = Color.FromArgb(255, 255, 0, 0);
			m_palettes[13] = Color.FromArgb(255, 192, 0, 0);
			m_palettes[14] = Color.FromArgb(255, 128, 0, 0);
			m_palettes[15] = Color.FromArgb(255, 64, 0, 0);
			m_palettes[16] = Color.FromArgb(255, 0, 255, 255);
			m_palettes[17] = Color.FromArgb(255, 0, 192, 192);
			m_palettes[18] = Color.FromArgb(255, 0, 128, 128);
			m_palettes[19] = Color.FromArgb(255, 0, 64, 64);
			m_palettes[20] = Color.FromArgb(255, 0, 255, 0);
			m_palettes[21] = Color.FromArgb(255, 0, 192, 0);
			m_palettes[22] = Color.FromArgb(255, 0, 128, 0);
			m_palettes[23] = Color.FromArgb(255, 0, 64, 0);
			m_palettes[24] = Color.FromArgb(255, 0, 0, 255);
			m_palettes[25] = Color.FromArgb(255, 0, 0, 192);
			m_palettes[26] = Color.FromArgb(255, 0, 0, 128);
			m_palettes[27] = Color.FromArgb(255, 0, 0, 64);
		}

		//パネルロード
		private void FormPaletteBox_Load(object sender, System.EventArgs e)
		{
			int x = 0;
			int y = 0;

			int w = 12;
			int h = 12;

			for(int i=0; i<m_rects.Length; i++)
			{
				// Every fourth square starts a new row; e.g. i = 5 lands in row 1, column 1 at
				// (14, 14), and i = 27 sits at (42, 84), ending inside the 55 by 100 panel.
				if(i > 0 && i % 4 == 0)
				{
					y += h + 2;	//２ピクセルスペース（枠１、余分１）
					x = 0;
				}

				m_rects[i] = new Rectangle(x, y, w, h);
				x += w + 2;	//２ピクセルスペース（枠１、余分１）
			}
		}

		//描画
		private void pnl_colors_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Pen blackpen = new Pen(Brushes.Black);
			for(int i=0; i<m_rects.Length; i++)
			{
				SolidBrush b = new SolidBrush(m_palettes[i]);
				g.FillRectangle(b, m_rects[i]);

				// DrawRectangle outlines one pixel past the 12 by 12 fill, which the 2 pixel step
				// leaves room for.
				g.DrawRectangle(blackpen, m_rects[i]);

				b.Dispose();
			}

			blackpen.Dispose();
		}

		//クリック
		private void pnl_colors_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				for(int i=0; i<m_rects.Length; i++)
				{
					// Clicks in the gaps match no square and change nothing; the first hit wins.
					if(m_rects[i].Contains(e.X, e.Y))
					{
						lbl_selcolor.BackColor = m_palettes[i];
						m_selcolor = m_palettes[i];

						//イベント発行
						if(ColorSelected != null)
						{
							ColorSelected(this, m_selcolor);
						}
						break;
					}
				}
			}
		}

		//ダブルクリック
		private void lbl_selcolor_DoubleClick(object sender, System.EventArgs e)
		{
			colorDialog1.Color = m_selcolor;
			DialogResult r = colorDialog1.ShowDialog();
			if(r == DialogResult.OK)
			{
				m_selcolor = colorDialog1.Color;
				lbl_selcolor.BackColor = m_selcolor;
				//イベント発行
				if(ColorSelected != null)
				{
					ColorSelected(this, m_selcolor);
				}
			}
		}

		//アルファボタンクリック
		private void lbl_A_Click(object sender, System.EventArgs e)
		{
			// Keeps the RGB of the current colour and swaps in the alpha, e.g. 128 on pure red
			// gives (128, 255, 0, 0).
			m_selcolor = Color.FromArgb((int)num_alpha.Value, m_selcolor);

			//イベント発行
			if(ColorSelected != null)
			{
				ColorSelected(this, m_selcolor);
			}
		}

		//デリゲート
		public delegate void ColorSelectedEventHandler(object sender, Color selected_color);

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region はてな
		/// <summary>
		/// num_alpha runs from 0 to 255 in steps of 5 and starts at 255, which bounds what
		/// AlphaValue returns.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPaletteBox));
			this.pnl_colors = new System.Windows.Forms.Panel();
			this.lbl_selcolor = new System.Windows.Forms.Label();
			this.num_alpha = new System.Windows.Forms.NumericUpDown();
			this.lbl_A = new System.Windows.Forms.Label();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			((System.ComponentModel.ISupportInitialize)(this.num_alpha)).BeginInit();
			this.SuspendLayout();
			// 
			// pnl_colors
			// 
			this.pnl_colors.Location = new System.Drawing.Point(3, 46);
			this.pnl_colors.Name = "pnl_colors";
			this.pnl_colors.Size = new System.Drawing.Size(55, 100);
			this.pnl_colors.TabIndex = 3;
			this.pnl_colors.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl_colors_Paint);
			this.pnl_colors.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl_colors_MouseDown);
			// 
			// lbl_selcolor
			// 
			this.lbl_selcolor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_selcolor.Location = new System.Drawing.Point(3, 4);
			this.lbl_selcolor.Name = "lbl_selcolor";
			this.lbl_selcolor.Size = new System.Drawing.Size(55, 15);
			this.lbl_selcolor.TabIndex = 0;
			this.lbl_selcolor.DoubleClick += new System.EventHandler(this.lbl_selcolor_DoubleClick);
			// 
			// num_alpha
			// 
			this.num_alpha.BackColor = System.Drawing.Color.White;
			this.num_alpha.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.num_alpha.Increment = new decimal(new int[] {
																 5,
																 0,
																 0,
																 0});
			this.num_alpha.Location = new System.Drawing.Point(18, 23);
			this.num_alpha.Maximum = new decimal(new int[] {
															   255,
															   0,
															   0,
															   0});
			this.num_alpha.Name = "num_alpha";
			this.num_alpha.Size = new System.Drawing.Size(40, 19);
			this.num_alpha.TabIndex = 2;
			this.num_alpha.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_alpha.Value = new decimal(new int[] {
															 255,
															 0,
															 0,
															 0});
			// 
			// lbl_A
			// 
			this.lbl_A.BackColor = System.Drawing.Color.White;
			this.lbl_A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_A.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbl_A.Image = ((System.Drawing.Image)(resources.GetObject("lbl_A.Image")));
			this.lbl_A.Location = new System.Drawing.Point(3, 23);
			this.lbl_A.Name = "lbl_A";
			this.lbl_A.Size = new System.Drawing.Size(14, 19);
			this.lbl_A.TabIndex = 1;
			this.lbl_A.Click += new System.EventHandler(this.lbl_A_Click);
			// 
			// colorDialog1
			// 
			this.colorDialog1.AnyColor = true;
			// 
			// FormPaletteBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(62, 148);
			this.Controls.Add(this.num_alpha);
			this.Controls.Add(this.lbl_A);
			this.Controls.Add(this.lbl_selcolor);
			this.Controls.Add(this.pnl_colors);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPaletteBox";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "パレット";
			this.Load += new System.EventHandler(this.FormPaletteBox_Load);
			((System.ComponentModel.ISupportInitialize)(this.num_alpha)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

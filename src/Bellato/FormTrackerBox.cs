/*
 * Turns clicks on arrow panels into events that ask the owner to move or resize the current
 * selection frame by 1 pixel, or 8 when the check box is ticked. Move clicks raise TrackerMove
 * with direction 0 for vertical and 1 for horizontal; size clicks raise TrackerSize with direction
 * 0 for height and 1 for width, and the value carries the signed step. Every handler does nothing
 * while TrackerRect is empty, so the owner must set it before the box reacts. Each panel's Tag
 * holds the index of its normal image, and its highlighted image sits at the next index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bellato
{
	public class FormTrackerBox : Form
	{
		private Point m_start_point = Point.Empty;
		/// <summary>
		/// Only compared against Rectangle.Empty here; its position and size are not read.
		/// </summary>
		private Rectangle m_tracker = Rectangle.Empty;
		private System.Windows.Forms.Panel pnl_up;
		private System.Windows.Forms.Panel pnl_left;
		private System.Windows.Forms.Panel pnl_right;
		private System.Windows.Forms.Panel pnl_down;
		private System.Windows.Forms.Panel pnl_largeNS;
		private System.Windows.Forms.Panel pnl_smallNS;
		private System.Windows.Forms.Panel pnl_largeWE;
		private System.Windows.Forms.Panel pnl_smallWE;
		private System.Windows.Forms.CheckBox chk_8pix;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.ImageList imageList3;
		private System.ComponentModel.IContainer components;

		//トラッカー移動イベント
		public event TrackerMoveEventHandler TrackerMove;

		//トラッカーサイズイベント
		public event TrackerSizeEventHandler TrackerSize;

		//トラッカー開始位置
		public Point StartLocation
		{
			set
			{
				m_start_point = value;
			}
		}

		//トラッカーレクト
		public Rectangle TrackerRect
		{
			set
			{
				m_tracker = value;
			}
		}

		public FormTrackerBox()
		{
			InitializeComponent();
		}

		//フォームロード
		#region
		private void FormTrackerBox_Load(object sender, System.EventArgs e)
		{
			// Even indices are the normal images and match each panel's Tag, so the hover handlers
			// can step between Tag and Tag + 1.
			pnl_up.BackgroundImage		= imageList1.Images[0];
			pnl_left.BackgroundImage	= imageList1.Images[2];
			pnl_down.BackgroundImage	= imageList1.Images[4];
			pnl_right.BackgroundImage	= imageList1.Images[6];

			pnl_largeNS.BackgroundImage	= imageList2.Images[0];
			pnl_smallNS.BackgroundImage	= imageList2.Images[2];

			pnl_largeWE.BackgroundImage	= imageList3.Images[0];
			pnl_smallWE.BackgroundImage	= imageList3.Images[2];
		}
		#endregion

		//0:Up, 2:Left, 4:Down, 6:Right
		private void pnl_move_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//トラッカー障害情報
			if(m_tracker == Rectangle.Empty) return;

			// Other buttons are ignored, and each left press gives a single step; holding the
			// button does not repeat.
			if(e.Button != MouseButtons.Left) return;

			Panel p = (Panel)sender;
			
			//移動単位
			int unit = (chk_8pix.Checked) ? 8 : 1;

			//Up/Down 位置調整
			if(Object.ReferenceEquals(p, pnl_up))
			{
				OnTrackerMove(0, -unit);
			}
			else if(Object.ReferenceEquals(p, pnl_down))
			{
				OnTrackerMove(0, unit);
			}
			else if(Object.ReferenceEquals(p, pnl_left))
			{
				OnTrackerMove(1, -unit);
			}
			else if(Object.ReferenceEquals(p, pnl_right))
			{
				OnTrackerMove(1, unit);
			}
		}

		private void pnl_size_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//トラッカー障害情報
			if(m_tracker == Rectangle.Empty) return;

			if(e.Button != MouseButtons.Left) return;

			Panel p = (Panel)sender;

			//移動単位
			int unit = (chk_8pix.Checked) ? 8 : 1;

			//幅/高さ サイズ調整
			if(Object.ReferenceEquals(p, pnl_largeWE))
			{
				OnTrackerSize(1, unit);
			}
			else if(Object.ReferenceEquals(p, pnl_smallWE))
			{
				OnTrackerSize(1, -unit);
			}
			else if(Object.ReferenceEquals(p, pnl_largeNS))
			{
				OnTrackerSize(0, unit);
			}
			else if(Object.ReferenceEquals(p, pnl_smallNS))
			{
				OnTrackerSize(0, -unit);
			}
		}

		//MouseEnter/MouseLeave(移動Panel)
		private void pnl_move_MouseEnter(object sender, System.EventArgs e)
		{
			//トラッカー障害情報
			if(m_tracker == Rectangle.Empty) return;

			Panel p = (Panel)sender;
			// Tag is a string such as "6" for pnl_right, so Convert turns it into 6 and the hover
			// image becomes Right2.png at index 7.
			int i = System.Convert.ToInt32(p.Tag);
			p.BackgroundImage = imageList1.Images[i + 1];
		}
		#region
		private void pnl_move_MouseLeave(object sender, System.EventArgs e)
		{
			//トラッカー障害情報
			if(m_tracker == Rectangle.Empty) return;

			Panel p = (Panel)sender;
			int i = System.Convert.ToInt32(p.Tag);
			p.BackgroundImage = imageList1.Images[i];
		}
		#endregion

		//MouseEnter/MouseLeave(サイズ変更Panel)
		private void pnl_height_MouseEnter(object sender, System.EventArgs e)
		{
			//トラッカー障害情報
			if(m_tracker == Rectangle.Empty) return;

			Panel p = (Panel)sender;
			int i = System.Convert.ToInt32(p.Tag);
			// The height panels use imageList2 with Tags 0 and 2, so their hover images are
			// indices 1 and 3.
			p.BackgroundImage = imageList2.Images[i + 1];
		}
		#region
		private void pnl_height_MouseLeave(object sender, System.EventArgs e)
		{
			//トラッカー障害情報
			if(m_tracker == Rectangle.Empty) return;

			Panel p = (Panel)sender;
			int i = System.Convert.ToInt32(p.Tag);
			p.BackgroundImage = imageList2.Images[i];
		}
		#endregion

		private void pnl_width_MouseEnter(object sender, System.EventArgs e)
		{
			//トラッカー障害情報
			if(m_tracker == Rectangle.Empty) return;

			Panel p = (Panel)sender;
			int i = System.Convert.ToInt32(p.Tag);
			// Same pairing for the width panels, taken from imageList3.
			p.BackgroundImage = imageList3.Images[i + 1];
		}
		#region
		private void pnl_width_MouseLeave(object sender, System.EventArgs e)
		{
			//トラッカー障害情報
			if(m_tracker == Rectangle.Empty) return;

			Panel p = (Panel)sender;
			int i = System.Convert.ToInt32(p.Tag);
			p.BackgroundImage = imageList3.Images[i];
		}
		#endregion

		//イベント
		//OnTrackerMove
		private void OnTrackerMove(int direction, int value)
		{
			// Raised only when something has subscribed; otherwise the click has no effect.
			if(TrackerMove != null)
			{
				TrackerMove(this, direction, value);
			}
		}

		//OnTrackerSize
		private void OnTrackerSize(int direction, int value)
		{
			if(TrackerSize != null)
			{
				TrackerSize(this, direction, value);
			}
		}

		//デリゲート
		public delegate void TrackerMoveEventHandler(object sender, int direction, int value);
		public delegate void TrackerSizeEventHandler(object sender, int direction, int value);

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
		/// The key names show the pairing of normal and highlighted images by index; reordering
		/// images means changing the panel Tags and the i + 1 stepping together.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTrackerBox));
			this.pnl_up = new System.Windows.Forms.Panel();
			this.pnl_left = new System.Windows.Forms.Panel();
			this.pnl_right = new System.Windows.Forms.Panel();
			this.pnl_down = new System.Windows.Forms.Panel();
			this.pnl_largeNS = new System.Windows.Forms.Panel();
			this.pnl_smallNS = new System.Windows.Forms.Panel();
			this.pnl_largeWE = new System.Windows.Forms.Panel();
			this.pnl_smallWE = new System.Windows.Forms.Panel();
			this.chk_8pix = new System.Windows.Forms.CheckBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.imageList3 = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// pnl_up
			// 
			this.pnl_up.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pnl_up.Location = new System.Drawing.Point(22, 6);
			this.pnl_up.Name = "pnl_up";
			this.pnl_up.Size = new System.Drawing.Size(17, 17);
			this.pnl_up.TabIndex = 0;
			this.pnl_up.Tag = "0";
			this.pnl_up.MouseLeave += new System.EventHandler(this.pnl_move_MouseLeave);
			this.pnl_up.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl_move_MouseDown);
			this.pnl_up.MouseEnter += new System.EventHandler(this.pnl_move_MouseEnter);
			// 
			// pnl_left
			// 
			this.pnl_left.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pnl_left.Location = new System.Drawing.Point(6, 22);
			this.pnl_left.Name = "pnl_left";
			this.pnl_left.Size = new System.Drawing.Size(17, 17);
			this.pnl_left.TabIndex = 1;
			this.pnl_left.Tag = "2";
			this.pnl_left.MouseLeave += new System.EventHandler(this.pnl_move_MouseLeave);
			this.pnl_left.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl_move_MouseDown);
			this.pnl_left.MouseEnter += new System.EventHandler(this.pnl_move_MouseEnter);
			// 
			// pnl_right
			// 
			this.pnl_right.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pnl_right.Location = new System.Drawing.Point(38, 22);
			this.pnl_right.Name = "pnl_right";
			this.pnl_right.Size = new System.Drawing.Size(17, 17);
			this.pnl_right.TabIndex = 3;
			this.pnl_right.Tag = "6";
			this.pnl_right.MouseLeave += new System.EventHandler(this.pnl_move_MouseLeave);
			this.pnl_right.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl_move_MouseDown);
			this.pnl_right.MouseEnter += new System.EventHandler(this.pnl_move_MouseEnter);
			// 
			// pnl_down
			// 
			this.pnl_down.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pnl_down.Location = new System.Drawing.Point(22, 38);
			this.pnl_down.Name = "pnl_down";
			this.pnl_down.Size = new System.Drawing.Size(17, 17);
			this.pnl_down.TabIndex = 2;
			this.pnl_down.Tag = "4";
			this.pnl_down.MouseLeave += new System.EventHandler(this.pnl_move_MouseLeave);
			this.pnl_down.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl_move_MouseDown);
			this.pnl_down.MouseEnter += new System.EventHandler(this.pnl_move_MouseEnter);
			// 
			// pnl_largeNS
			// 
			this.pnl_largeNS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pnl_largeNS.Location = new System.Drawing.Point(60, 6);
			this.pnl_largeNS.Name = "pnl_largeNS";
			this.pnl_largeNS.Size = new System.Drawing.Size(17, 35);
			this.pnl_largeNS.TabIndex = 4;
			this.pnl_largeNS.Tag = "0";
			this.pnl_largeNS.MouseLeave += new System.EventHandler(this.pnl_height_MouseLeave);
			this.pnl_largeNS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl_size_MouseDown);
			this.pnl_largeNS.MouseEnter += new System.EventHandler(this.pnl_height_MouseEnter);
			// 
			// pnl_smallNS
			// 
			this.pnl_smallNS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pnl_smallNS.Location = new System.Drawing.Point(78, 6);
			this.pnl_smallNS.Name = "pnl_smallNS";
			this.pnl_smallNS.Size = new System.Drawing.Size(17, 35);
			this.pnl_smallNS.TabIndex = 5;
			this.pnl_smallNS.Tag = "2";
			this.pnl_smallNS.MouseLeave += new System.EventHandler(this.pnl_height_MouseLeave);
			this.pnl_smallNS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl_size_MouseDown);
			this.pnl_smallNS.MouseEnter += new System.EventHandler(this.pnl_height_MouseEnter);
			// 
			// pnl_largeWE
			// 
			this.pnl_largeWE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pnl_largeWE.Location = new System.Drawing.Point(100, 6);
			this.pnl_largeWE.Name = "pnl_largeWE";
			this.pnl_largeWE.Size = new System.Drawing.Size(35, 17);
			this.pnl_largeWE.TabIndex = 6;
			this.pnl_largeWE.Tag = "0";
			this.pnl_largeWE.MouseLeave += new System.EventHandler(this.pnl_width_MouseLeave);
			this.pnl_largeWE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl_size_MouseDown);
			this.pnl_largeWE.MouseEnter += new System.EventHandler(this.pnl_width_MouseEnter);
			// 
			// pnl_smallWE
			// 
			this.pnl_smallWE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pnl_smallWE.Location = new System.Drawing.Point(100, 24);
			this.pnl_smallWE.Name = "pnl_smallWE";
			this.pnl_smallWE.Size = new System.Drawing.Size(35, 17);
			this.pnl_smallWE.TabIndex = 7;
			this.pnl_smallWE.Tag = "2";
			this.pnl_smallWE.MouseLeave += new System.EventHandler(this.pnl_width_MouseLeave);
			this.pnl_smallWE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl_size_MouseDown);
			this.pnl_smallWE.MouseEnter += new System.EventHandler(this.pnl_width_MouseEnter);
			// 
			// chk_8pix
			// 
			this.chk_8pix.AutoSize = true;
			this.chk_8pix.Location = new System.Drawing.Point(59, 45);
			this.chk_8pix.Name = "chk_8pix";
			this.chk_8pix.Size = new System.Drawing.Size(78, 16);
			this.chk_8pix.TabIndex = 8;
			this.chk_8pix.Text = "8pixel単位";
			this.chk_8pix.UseVisualStyleBackColor = true;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Up.png");
			this.imageList1.Images.SetKeyName(1, "Up2.png");
			this.imageList1.Images.SetKeyName(2, "Left.png");
			this.imageList1.Images.SetKeyName(3, "Left2.png");
			this.imageList1.Images.SetKeyName(4, "Down.png");
			this.imageList1.Images.SetKeyName(5, "Down2.png");
			this.imageList1.Images.SetKeyName(6, "Right.png");
			this.imageList1.Images.SetKeyName(7, "Right2.png");
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "LargeNS.png");
			this.imageList2.Images.SetKeyName(1, "LargeNS2.png");
			this.imageList2.Images.SetKeyName(2, "SmallNS.png");
			this.imageList2.Images.SetKeyName(3, "SmallNS2.png");
			// 
			// imageList3
			// 
			this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
			this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList3.Images.SetKeyName(0, "LargeWE.png");
			this.imageList3.Images.SetKeyName(1, "LargeWE2.png");
			this.imageList3.Images.SetKeyName(2, "SmallWE.png");
			this.imageList3.Images.SetKeyName(3, "SmallWE2.png");
			// 
			// FormTrackerBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(144, 66);
			this.Controls.Add(this.chk_8pix);
			this.Controls.Add(this.pnl_smallWE);
			this.Controls.Add(this.pnl_largeWE);
			this.Controls.Add(this.pnl_smallNS);
			this.Controls.Add(this.pnl_largeNS);
			this.Controls.Add(this.pnl_down);
			this.Controls.Add(this.pnl_right);
			this.Controls.Add(this.pnl_left);
			this.Controls.Add(this.pnl_up);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormTrackerBox";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "トラッカー微調整BOX";
			this.Load += new System.EventHandler(this.FormTrackerBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

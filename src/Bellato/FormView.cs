/*
 * Full-screen view of an image on black. It is a borderless top-level form that fills, in Load,
 * the screen its Location lies on (the caller sets StartPosition Manual and Location before Show).
 * The image is centred; an image larger than the screen is shrunk to fit with
 * Imaging7.CalcStretchedSize, a smaller one is shown 1:1, or enlarged to fill the screen with its
 * aspect kept when ex is set. It draws from its own copy of the bitmap, disposed on close, and
 * closes on a click or a key other than a modifier.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zalmevio.Imaging;

namespace Zalmevio.Forms
{
	/// <summary>
	/// 全画面表示フォーム
	/// </summary>
	public class FormView : System.Windows.Forms.Form
	{
		private Bitmap		m_bmp;						// 表示画像（複製）
		private bool		m_ex;						// 小さい画像を画面いっぱいに拡大
		private Rectangle	m_rect = Rectangle.Empty;	// 描画先矩形

		public FormView( Bitmap bitmap, bool ex )
		{
			InitializeComponent();
			m_bmp = new Bitmap( bitmap );
			m_ex = ex;
		}

		private void FormView_Load(object sender, EventArgs e)
		{
			// 置かれたスクリーン全体に広げる
			Rectangle scr = Screen.FromPoint( this.Location ).Bounds;
			this.Bounds = scr;

			Size	size;
			Point	offset;
			if( Imaging7.CalcStretchedSize( m_bmp.Size, scr.Size, out size, out offset ) ) {
				// 大きい画像は縮小
				m_rect = new Rectangle( offset, size );
			} else if( m_ex ) {
				// 縦横比を保って画面いっぱいに拡大
				double r = Math.Min( (double)scr.Width / m_bmp.Width, (double)scr.Height / m_bmp.Height );
				size = new Size( (int)(m_bmp.Width * r), (int)(m_bmp.Height * r) );
				m_rect = new Rectangle( (scr.Width - size.Width) / 2, (scr.Height - size.Height) / 2, size.Width, size.Height );
			} else {
				// 等倍で中央
				m_rect = new Rectangle( (scr.Width - m_bmp.Width) / 2, (scr.Height - m_bmp.Height) / 2, m_bmp.Width, m_bmp.Height );
			}
		}

		private void FormView_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawImage( m_bmp, m_rect );
		}

		private void FormView_MouseClick(object sender, MouseEventArgs e)
		{
			this.Close();
		}

		private void FormView_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl を押したまま開いたときのキーリピートでは閉じない
			if( e.KeyCode != Keys.ControlKey && e.KeyCode != Keys.ShiftKey && e.KeyCode != Keys.Menu ) {
				this.Close();
			}
		}

		private void FormView_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_bmp.Dispose();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.BackColor = Color.Black;
			this.DoubleBuffered = true;
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "FormView";
			this.ShowInTaskbar = false;
			this.Text = "全画面表示";
			this.TopMost = true;
			this.Load += new EventHandler(this.FormView_Load);
			this.Paint += new PaintEventHandler(this.FormView_Paint);
			this.MouseClick += new MouseEventHandler(this.FormView_MouseClick);
			this.KeyDown += new KeyEventHandler(this.FormView_KeyDown);
			this.FormClosed += new FormClosedEventHandler(this.FormView_FormClosed);
			this.ResumeLayout(false);
		}
	}
}

/*
 * The MDI child window that holds one image. The constructor keeps a pixel-exact working copy of
 * the given bitmap (32bpp ARGB for colour images, indexed images stay indexed with their palette)
 * and shows it in a TrackerPictureBox, drawn at the zoom ratio chosen from the window's context
 * menu. Every image operation works on the whole image or on the tracker area, takes a snapshot
 * for Undo first, and reports its result through ImageChangeNotify. The Start* methods put the
 * picture box into a mouse mode; its events come back here and are committed to the image.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using Zalmevio.Imaging;

namespace Bellato
{
	/// <summary>
	/// 画像子ウィンドウ。
	/// </summary>
	public class FormChild : System.Windows.Forms.Form
	{
		// デリゲート
		public delegate void ImageChangeNotifyEventHandler(object sender, bool result, string errmsg);
		public delegate void TrackerChangeNotifyEventHandler(object sender);
		public delegate void SyringColorSelectedEventHandler(object sender, Color syring_color, bool result_state);

		public event ImageChangeNotifyEventHandler ImageChangeNotify;
		public event TrackerChangeNotifyEventHandler TrackerChangeNotify;
		public event SyringColorSelectedEventHandler SyringColorSelected;

		// 描画モード(Start*で開始、右クリックで終了)
		private const int MODE_NONE = 0;
		private const int MODE_PASTE = 1;			// 貼り付け
		private const int MODE_IMADD = 2;			// 画像加減算
		private const int MODE_IMOVERWRITE = 3;		// 重ね貼り
		private const int MODE_GETPIXEL = 4;		// スポイト/透過色
		private const int MODE_POT = 5;				// 塗りつぶし
		private const int MODE_PIXEL = 6;			// 点描
		private const int MODE_LINE = 7;			// 直線
		private const int MODE_RECT = 8;			// 四角
		private const int MODE_FILLRECT = 9;		// 塗りつぶし四角
		private const int MODE_MESHRECT = 10;		// 格子四角
		private const int MODE_ELLIPSE = 11;		// 丸
		private const int MODE_FILLELLIPSE = 12;	// 塗りつぶし丸
		private const int MODE_FINGER = 13;			// 指描
		private const int MODE_TEXT = 14;			// 文字

		/// <summary>
		/// Owned by this form: replaced through _SetBitmap, which disposes the old one, and
		/// disposed in Dispose.
		/// </summary>
		private Bitmap m_bmp;						// 作業用ビットマップ
		/// <summary>
		/// Holds one level only; each undoable operation replaces it, and Undo hands it over to
		/// become m_bmp.
		/// </summary>
		private Bitmap m_undo_bmp;					// アンドゥ用スナップショット
		/// <summary>
		/// Owned here from the Start* call until the paste rectangle arrives or _EndMode disposes
		/// it, so callers must not dispose a bitmap they pass in.
		/// </summary>
		private Bitmap m_pending_bmp;				// 貼り付け待ちビットマップ
		private string m_fname;
		/// <summary>
		/// Bit depth of the bitmap as loaded, before conversion: a 24bpp file reports 24 here while
		/// m_bpp becomes 32.
		/// </summary>
		private int m_original_bpp;
		private int m_bpp;
		/// <summary>
		/// One of 1, 2, 4 or 8, taken from the Tag of the zoom menu item.
		/// </summary>
		private int m_zoom = 1;
		/// <summary>
		/// Set by _Changed and cleared only by SetSavedFileInfo or the Touched setter.
		/// </summary>
		private bool m_touched = false;
		private ToolStripStatusLabel m_status_label;

		private int m_mode = MODE_NONE;
		/// <summary>
		/// Undo flag for the active mode, read when the mode's mouse events are committed rather
		/// than when the mode starts.
		/// </summary>
		private bool m_mode_undo;
		private Color m_color;
		/// <summary>
		/// Also reused as the grid pitch for MODE_MESHRECT and as the neighbourhood distance for
		/// MODE_FINGER.
		/// </summary>
		private int m_pensize;
		private int m_type;							// GetPixel種別, ポット種別, 加減算モード
		private byte m_floodmask;
		private Color m_keycolor;
		private string m_text;
		private StringFormat m_sf;
		private Font m_font;
		private Color m_bcolor;
		private int m_renderhint;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnl_view;
		private Bellato.TrackerPictureBox pic_view;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Zoom;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Zoom1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Zoom2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Zoom4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Zoom8;

		// 公開プロパティ
		public Bitmap ImageBitmap { get { return m_bmp; } }
		public string ImageFileName { get { return m_fname; } }
		public Size BitmapSize { get { return m_bmp.Size; } }
		public int BitPerPixel { get { return m_bpp; } }
		public int OriginalBpp { get { return m_original_bpp; } }
		public int ZoomRatio { get { return m_zoom; } }
		public Rectangle Tracker { get { return pic_view.Tracker; } }
		// 0:なし, 1:矩形, 2:正方形
		public int TrackerShape
		{
			get
			{
				Rectangle r = pic_view.Tracker;
				if (r.IsEmpty) return 0;
				// A 1x1 tracker counts as a square.
				return (r.Width == r.Height) ? 2 : 1;
			}
		}
		public bool Touched { get { return m_touched; } set { m_touched = value; } }
		public bool Undoable { get { return m_undo_bmp != null; } }
		public ToolStripStatusLabel ParentStatusLabel { set { m_status_label = value; } }

		///////////////////////////////////////////////////////////////////////
		// コンストラクタ。イベントは発行しない(ハンドラとMdiParentは後で設定される)。
		public FormChild(Bitmap bmp, string fname)
		{
			InitializeComponent();

			m_fname = fname;
			// Recorded from the source before _CopyBitmap converts it, so this keeps the loaded
			// depth.
			m_original_bpp = Image.GetPixelFormatSize(bmp.PixelFormat);
			// インデックスカラーはそのまま、それ以外は32bppARGBで複製
			PixelFormat fmt = ((bmp.PixelFormat & PixelFormat.Indexed) != 0) ? bmp.PixelFormat : PixelFormat.Format32bppArgb;
			// Working on a private copy means the caller's bitmap can be disposed after
			// construction; LockBits in _CopyBitmap does the format conversion.
			m_bmp = _CopyBitmap(bmp, fmt);
			if (fname == "")
			{
				this.Text = String.Format("無題{0}", Imaging7.NoTitleCounter());
			}
			else
			{
				this.Text = Path.GetFileName(fname);
			}
			pic_view.ViewportLeftTop = Point.Empty;
			pic_view.ZoomRatio = m_zoom;
			// Runs before any handler is attached, so the _NotifyTracker it may call reaches no
			// one.
			_UpdateImageSize();
		}

		///////////////////////////////////////////////////////////////////////
		// ロード時、画像に合わせてウィンドウサイズを調整。
		private void FormChild_Load(object sender, System.EventArgs e)
		{
			FitWindowSize();
		}

		///////////////////////////////////////////////////////////////////////
		// トラッカー・ファイル情報・アンドゥ・表示
		public bool SetTracker(Rectangle rect)
		{
			// The tracker event fires only when the picture box accepts the rectangle.
			bool result = pic_view.SetTracker(rect);
			if (result)
			{
				_NotifyTracker();
			}
			return result;
		}

		public void StartNewTracker(int shape)
		{
			// Cancels any running mode first, which also disposes a bitmap still waiting to be
			// pasted.
			_EndMode();
			pic_view.SelectNewTracker(shape);
			_NotifyTracker();
		}

		public void SetSavedFileInfo(string fname)
		{
			m_fname = fname;
			this.Text = Path.GetFileName(fname);
			m_touched = false;
		}

		// スナップショットに戻す(やり直しは無し)
		public void Undo()
		{
			if (m_undo_bmp == null) return;
			// Ownership of the snapshot passes to m_bmp, so the reference is cleared rather than
			// disposed; Undoable becomes false.
			_SetBitmap(m_undo_bmp);
			m_undo_bmp = null;
			_Changed();
		}

		// 拡大画像がMDIクライアント内に収まるようにウィンドウサイズを合わせる
		public void FitWindowSize()
		{
			Size size = new Size(m_bmp.Width * m_zoom, m_bmp.Height * m_zoom);
			if (this.MdiParent != null)
			{
				foreach (Control c in this.MdiParent.Controls)
				{
					if (c is MdiClient)
					{
						// The difference between window size and client size is the border and
						// title bar, needed to turn the MDI client area into a client size.
						Size frame = this.Size - this.ClientSize;
						// Example: 800x600 at zoom 2 wants 1600x1200; with an MDI client of
						// 1000x700 and a 16x39 frame the result is 984x661, and the panel scrolls
						// the rest.
						size.Width = Math.Min(size.Width, c.ClientSize.Width - frame.Width);
						size.Height = Math.Min(size.Height, c.ClientSize.Height - frame.Height);
					}
				}
			}
			this.ClientSize = size;
		}

		///////////////////////////////////////////////////////////////////////
		// 画像処理(area が Empty なら画像全体、そうでなければトラッカー領域)
		public void Flip(Rectangle area, bool undo)
		{
			// A whole 1bpp image goes to a dedicated Imaging7 routine; any other format or a
			// tracker area goes through _RotateFlip, which accepts non-32bpp images only for the
			// whole image.
			if (m_bmp.PixelFormat == PixelFormat.Format1bppIndexed && area.IsEmpty)
			{
				_Apply("上下反転", undo, delegate { return Imaging7.FlipBpp1Indexed(m_bmp); });
				return;
			}
			_RotateFlip("上下反転", area, undo, RotateFlipType.RotateNoneFlipY);
		}
		public void Mirror(Rectangle area, bool undo)
		{
			if (m_bmp.PixelFormat == PixelFormat.Format1bppIndexed && area.IsEmpty)
			{
				_Apply("左右反転", undo, delegate { return Imaging7.MirrorBpp1Indexed(m_bmp); });
				return;
			}
			_RotateFlip("左右反転", area, undo, RotateFlipType.RotateNoneFlipX);
		}
		public void RotateRight(Rectangle area, bool undo)
		{
			// Whole-image rotation swaps width and height; _Changed then resizes the view and
			// drops a tracker that no longer fits.
			_RotateFlip("右90度回転", area, undo, RotateFlipType.Rotate90FlipNone);
		}
		public void RotateLeft(Rectangle area, bool undo)
		{
			_RotateFlip("左90度回転", area, undo, RotateFlipType.Rotate270FlipNone);
		}
		public void Brightness(Rectangle area, bool undo, int brightness, int contrast)
		{
			_Filter("輝度・コントラスト調整", area, undo, delegate (Bitmap b) { return Imaging7.BrightnessAdjustment(b, brightness, contrast); });
		}
		public void Gamma(Rectangle area, bool undo, double gamma)
		{
			_Filter("ガンマ補正", area, undo, delegate (Bitmap b) { return Imaging7.GammaAdjustment(b, gamma); });
		}
		public void RGBTone(Rectangle area, bool undo, int r, int g, int b)
		{
			_Filter("カラートーン調整", area, undo, delegate (Bitmap bmp) { return Imaging7.RGBToneAdjustment(bmp, r, g, b); });
		}
		public void RGBSwap(Rectangle area, bool undo, int swapmode)
		{
			_Filter("RGBプレーン入れ替え", area, undo, delegate (Bitmap b) { return Imaging7.RGBSwapPlane(b, swapmode); });
		}
		public void NegaPosi(Rectangle area, bool undo)
		{
			// XOR with 255 on every channel inverts R, G and B.
			_Filter("ネガポジ反転", area, undo, delegate (Bitmap b) { return Imaging7.XOR(b, 255, 255, 255); });
		}
		public void XOR(Rectangle area, bool undo, Color color)
		{
			_Filter("XOR", area, undo, delegate (Bitmap b) { return Imaging7.XOR(b, color.R, color.G, color.B); });
		}
		public void HalfTone(Rectangle area, bool undo, int percent)
		{
			_Filter("ハーフトーン", area, undo, delegate (Bitmap b) { return Imaging7.HalfToneAdjustment(b, percent); });
		}
		public void GrayScale(Rectangle area, bool undo)
		{
			_Filter("グレイスケール", area, undo, delegate (Bitmap b) { return Imaging7.GrayScale(b); });
		}
		public void Sepia(Rectangle area, bool undo)
		{
			_Filter("セピア", area, undo, delegate (Bitmap b) { return Imaging7.Sepia(b); });
		}
		// mode 0:色相回転, 1:色相固定
		public void Hue(Rectangle area, bool undo, int value, int mode)
		{
			_Filter("色相回転・固定", area, undo, delegate (Bitmap b)
			{
				// Any mode other than 0 selects HueFix.
				return (mode == 0) ? Imaging7.HueRotate(b, value) : Imaging7.HueFix(b, value);
			});
		}
		public void EdgeEnhance(Rectangle area, bool undo, int enhance_mode)
		{
			_Filter("輪郭強調・平滑化", area, undo, delegate (Bitmap b) { return Imaging7.EdgeEnhance(b, enhance_mode); });
		}
		public void BandPassRGB(Rectangle area, bool undo, Imaging7.BandParamRGB param)
		{
			_Filter("RGBバンドパスフィルタ", area, undo, delegate (Bitmap b) { return Imaging7.BandPassRGB(b, param); });
		}
		public void BandPassHSV(Rectangle area, bool undo, Imaging7.BandParamHSV param)
		{
			_Filter("HSVバンドパスフィルタ", area, undo, delegate (Bitmap b) { return Imaging7.BandPassHSV(b, param); });
		}
		public void Emboss(Rectangle area, bool undo)
		{
			_Filter("エンボス", area, undo, delegate (Bitmap b) { return Imaging7.Emboss(b); });
		}
		public void ContourDefinition(Rectangle area, bool undo, int mode, int threshold)
		{
			_Filter("輪郭抽出", area, undo, delegate (Bitmap b) { return Imaging7.ContourDefinition(b, mode, threshold); });
		}
		public void Posterization(Rectangle area, bool undo, int rbits, int gbits, int bbits)
		{
			_Filter("ポスタリゼーション", area, undo, delegate (Bitmap b) { return Imaging7.Posterization(b, rbits, gbits, bbits); });
		}
		public void Solarization(Rectangle area, bool undo, int mapmode)
		{
			_Filter("ソラリゼーション", area, undo, delegate (Bitmap b) { return Imaging7.Solarization(b, mapmode); });
		}
		public void Mosaic(Rectangle area, bool undo, Size block)
		{
			_Filter("モザイク", area, undo, delegate (Bitmap b) { return Imaging7.Mosaic(b, block); });
		}
		public void Denoising(Rectangle area, bool undo)
		{
			_Filter("ノイズ除去", area, undo, delegate (Bitmap b) { return Imaging7.DenoisingByMedianFilter(b); });
		}
		// アルファ処理は矩形を直接渡す
		public void AlphaXOR(Rectangle area, bool undo)
		{
			Rectangle rect;
			// Passing false limits this to 32bpp images; the clipped rectangle goes straight to
			// Imaging7 instead of through a cut-out copy.
			if (!_ClipArea("α値の反転", area, false, out rect)) return;
			_Apply("α値の反転", undo, delegate { return Imaging7.AlphaXOR(m_bmp, rect); });
		}
		public void AlphaGradient(Rectangle area, bool undo, byte[] alpha)
		{
			Rectangle rect;
			if (!_ClipArea("α値のグラデーション", area, false, out rect)) return;
			// Checked after clipping, so a tracker that only partly overlaps the image can fail
			// here even if it was large enough.
			if (rect.Width < 2 || rect.Height < 2)
			{
				_Fail("α値のグラデーション", "幅と高さは2ピクセル以上必要です。");
				return;
			}
			_Apply("α値のグラデーション", undo, delegate { return Imaging7.AlphaGradient(m_bmp, rect, alpha); });
		}

		// Q0マスク処理(トラッカー左上からブロック単位に切り詰めた領域)
		public void Q0MaskProcess(Rectangle area, bool undo, int mode, bool nega, int bsizex, int bsizey, string cpcode)
		{
			Rectangle rect;
			if (!_ClipArea("マスク処理", area, false, out rect)) return;
			// Trims the region from the right and bottom so it holds whole blocks while the
			// top-left corner stays fixed; example: width 100 with bsizex 16 becomes 96.
			switch (mode)
			{
				case 0:		// Q0マスク
				case 3:		// FLマスク
				case 4:		// CPマスク
					rect.Width -= rect.Width % bsizex;
					rect.Height -= rect.Height % bsizex;
					break;
				case 1:		// WINマスク
					rect.Width -= rect.Width % 16;
					break;
				case 2:		// WINマスク(横)
					rect.Height -= rect.Height % 16;
					break;
				case 5:		// ガラス
					rect.Width -= rect.Width % bsizex;
					break;
				case 6:		// 横ガラス
					rect.Height -= rect.Height % bsizey;
					break;
			}
			// A region smaller than one block trims to zero and is rejected before any snapshot is
			// taken.
			if (rect.Width <= 0 || rect.Height <= 0)
			{
				_Fail("マスク処理", "マスク処理領域がブロックサイズより小さいです。");
				return;
			}
			_Filter("マスク処理", rect, undo, delegate (Bitmap b)
			{
				switch (mode)
				{
					case 0: return Q0Imaging.Q0Mask(b, bsizex, nega);
					case 1: return Q0Imaging.WinMask(b, nega);
					case 2: return Q0Imaging.WinRMask(b, nega);
					case 3: return Q0Imaging.FLMask(b, bsizex, nega);
					case 4: return Q0Imaging.CPMask(b, bsizex, cpcode, nega);
					case 5: return Q0Imaging.GlassMask(b, bsizex, nega);
					case 6: return Q0Imaging.GlassRMask(b, bsizey, nega);
				}
				// An unknown mode returns -1, which makes _Apply restore the image and report
				// failure.
				return -1;
			});
		}

		///////////////////////////////////////////////////////////////////////
		// 貼り付け
		// 実画サイズで、トラッカー(無ければ画像)の左上に、その内側だけ貼り付ける
		public void PasteInto(Bitmap bmp, bool undo)
		{
			// An empty tracker clips to the whole image, so the clip then lands at the image's
			// top-left corner.
			_PasteAt("既存選択領域に貼り付け", bmp, pic_view.Tracker, undo);
		}
		// 以下はラバーバンドで位置を決めてから貼り付ける
		public void StartPasteTo(Bitmap bmp, bool undo)
		{
			_StartPending(MODE_PASTE, bmp, undo);
		}
		public void StartImAddSubtract(Bitmap bmp, bool undo, int mode)
		{
			_StartPending(MODE_IMADD, bmp, undo);
			// Set after _StartPending because _StartPending ends the previous mode first.
			m_type = mode;
		}
		public void StartImOverwrite(Bitmap bmp, bool undo, Color key)
		{
			_StartPending(MODE_IMOVERWRITE, bmp, undo);
			m_keycolor = key;
		}

		///////////////////////////////////////////////////////////////////////
		// 描画モード開始
		// type 0:スポイト, 1:透過色指定
		public void StartGetPixel(int type)
		{
			// The mode itself is not undoable; the transparent-colour pick forces undo in
			// pic_view_PixelPointSelecting.
			_StartMode(MODE_GETPIXEL, false, Color.Empty, 0);
			m_type = type;
			pic_view.StartGetPixel(type);
		}
		// pottype 0:4近傍, 1:8近傍の水撒き, 2:トラッカー内を塗りつぶし
		public void StartPotDraw(bool undo, Color color, int pottype, byte floodmask)
		{
			_StartMode(MODE_POT, undo, color, 0);
			m_type = pottype;
			m_floodmask = floodmask;
			// The flag is false only for pottype 2, the tracker-fill type.
			pic_view.StartPotDraw(pottype != 2);
		}
		public void StartPixelDraw(bool undo, Color color, int pensize)
		{
			_StartMode(MODE_PIXEL, undo, color, pensize);
			pic_view.StartPixelDraw(color, pensize);
		}
		public void StartLineDraw(bool undo, Color color, int pensize)
		{
			_StartMode(MODE_LINE, undo, color, pensize);
			pic_view.StartLineDraw();
		}
		public void StartRectangleDraw(bool undo, Color color, int pensize)
		{
			_StartMode(MODE_RECT, undo, color, pensize);
			pic_view.StartRectangleDraw(0);
		}
		public void StartFillRectangleDraw(bool undo, Color color)
		{
			_StartMode(MODE_FILLRECT, undo, color, 0);
			pic_view.StartRectangleDraw(0);
		}
		public void StartMeshRectangleDraw(bool undo, Color color, int mesh)
		{
			// The mesh pitch is stored in m_pensize.
			_StartMode(MODE_MESHRECT, undo, color, mesh);
			pic_view.StartRectangleDraw(0);
		}
		public void StartEllipseDraw(bool undo, Color color, int pensize)
		{
			_StartMode(MODE_ELLIPSE, undo, color, pensize);
			pic_view.StartEllipseDraw(false);
		}
		public void StartFillEllipseDraw(bool undo, Color color)
		{
			_StartMode(MODE_FILLELLIPSE, undo, color, 0);
			pic_view.StartEllipseDraw(true);
		}
		// nbdistance 1:3x3, 2:5x5
		public void StartFingerDraw(bool undo, int nbdistance)
		{
			// The neighbourhood distance is stored in m_pensize and passed to Imaging7.FingerMix.
			_StartMode(MODE_FINGER, undo, Color.Empty, nbdistance);
			pic_view.StartFingerDraw();
		}
		// renderhint は TextRenderingHint の値
		public void StartTextDraw(bool undo, string text, StringFormat sf, Font font, Color fcolor, Color bcolor, int renderhint)
		{
			_StartMode(MODE_TEXT, undo, fcolor, 0);
			m_text = text;
			m_sf = sf;
			m_font = font;
			m_bcolor = bcolor;
			m_renderhint = renderhint;
			pic_view.StartRectangleDraw(2);
		}

		///////////////////////////////////////////////////////////////////////
		// ピクチャボックスのイベント
		private void pic_view_Paint(object sender, PaintEventArgs e)
		{
			// Nearest-neighbour sampling keeps each image pixel a solid square when zoomed; Half
			// pixel offset stops GDI+ from shifting the scaled picture by half a source pixel at
			// the edges.
			e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
			e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
			Rectangle dst = new Rectangle(0, 0, m_bmp.Width * m_zoom, m_bmp.Height * m_zoom);
			e.Graphics.DrawImage(m_bmp, dst, new Rectangle(Point.Empty, m_bmp.Size), GraphicsUnit.Pixel);
		}

		private void pic_view_TrackerSelecting(object sender, Point point, Size size)
		{
			// An empty size means no drag is in progress, so only the cursor position is shown.
			if (size.IsEmpty)
			{
				_ShowStatus(String.Format("({0,4},{1,4})", point.X, point.Y));
			}
			else
			{
				_ShowStatus(String.Format("選択領域:({0,4},{1,4})-[{2,4},{3,4}]", point.X, point.Y, size.Width, size.Height));
			}
		}

		private void pic_view_TrackerChanged(object sender)
		{
			_NotifyTracker();
		}

		// 貼り付け位置の決定(Empty は取り消し)
		private void pic_view_PasteRectangleSelected(object sender, Rectangle rect)
		{
			// Mode and bitmap are taken into locals and cleared first so the handler owns the
			// bitmap; the paste operations below then run with no mode active.
			int mode = m_mode;
			Bitmap bmp = m_pending_bmp;
			m_pending_bmp = null;
			m_mode = MODE_NONE;
			if (!rect.IsEmpty)
			{
				if (mode == MODE_PASTE)
				{
					_PasteAt("領域を選択して貼り付け", bmp, rect, m_mode_undo);
				}
				else if (mode == MODE_IMADD)
				{
					// The overlay is a 32bpp ARGB copy, and the using block can dispose it right
					// after _Filter because _Filter runs synchronously.
					using (Bitmap overlay = _CopyBitmap(bmp, PixelFormat.Format32bppArgb))
					{
						// Copied to a local so the delegate uses the value current when the
						// rectangle was chosen.
						int addmode = m_type;
						_Filter("イメージの加算", rect, m_mode_undo, delegate (Bitmap b)
						{
							return Imaging7.ImageAdd(b, overlay, addmode);
						});
					}
				}
				else if (mode == MODE_IMOVERWRITE)
				{
					// This overlay is converted to 32bpp RGB rather than ARGB.
					using (Bitmap overlay = _CopyBitmap(bmp, PixelFormat.Format32bppRgb))
					{
						Color key = m_keycolor;
						_Filter("イメージの加算", rect, m_mode_undo, delegate (Bitmap b)
						{
							return Imaging7.ImageOverwrite(b, overlay, key);
						});
					}
				}
			}
			// Disposed whether the paste was committed or cancelled.
			if (bmp != null) bmp.Dispose();
			_NotifyTracker();
		}

		// スポイト/透過色
		private void pic_view_PixelPointSelecting(object sender, Point point, int state)
		{
			// State 2 is hover: it shows the pixel's ARGB values and keeps the mode running.
			if (state == 2)
			{
				if (_Inside(point))
				{
					// For indexed images GetPixel returns the palette colour, so the status line
					// always shows ARGB.
					Color c = m_bmp.GetPixel(point.X, point.Y);
					_ShowStatus(String.Format("({0,4},{1,4}) A:{2,3} R:{3,3} G:{4,3} B:{5,3}", point.X, point.Y, c.A, c.R, c.G, c.B));
				}
				return;
			}
			// Any other state, or a click outside the image, ends the mode without picking.
			if (state == 1 && _Inside(point))
			{
				Color c = m_bmp.GetPixel(point.X, point.Y);
				if (m_type == 0)
				{
					if (SyringColorSelected != null) SyringColorSelected(this, c, true);
				}
				else
				{
					// This path always takes an undo snapshot, whatever undo flag started the
					// mode.
					_Apply("透過色指定", true, delegate { return Imaging7.SetTransparentColor(m_bmp, c); });
				}
			}
			_EndMode();
			_NotifyTracker();
		}

		// トラッカー内を塗りつぶす(pottype 2)
		private void pic_view_PotPointSelecting(object sender, Point point, int state, bool insideTracker)
		{
			// Hover is ignored; a click outside the tracker ends the mode without filling.
			if (state == 2) return;
			if (state == 1 && insideTracker)
			{
				Rectangle rect = pic_view.Tracker;
				// Goes through _Draw, so it works only on 32bpp images and uses the mode's undo
				// flag.
				_Draw("塗りつぶしポット", delegate (Graphics g)
				{
					using (SolidBrush brush = new SolidBrush(m_color)) g.FillRectangle(brush, rect);
				});
			}
			_EndMode();
			_NotifyTracker();
		}

		// 水撒き(pottype 0/1)
		private void pic_view_FloodPointSelecting(object sender, Point point, int state)
		{
			// The mode stays active after a fill so several areas can be filled in turn; clicks
			// outside the image are ignored.
			if (state == 1)
			{
				if (!_Inside(point)) return;
				_Apply("塗りつぶしポット", m_mode_undo, delegate
				{
					// m_type 1 fills over 8 neighbours, any other value over 4.
					if (m_type == 1) return Imaging7.FloodFill8(m_bmp, point, m_color, m_floodmask);
					return Imaging7.FloodFill4(m_bmp, point, m_color, m_floodmask);
				});
			}
			else if (state == 0)
			{
				_EndMode();
				_NotifyTracker();
			}
		}

		// 点描(ペン 1-8 は四角、15 以上は丸)
		private void pic_view_DrawPixelSelecting(object sender, Point[] points, int state)
		{
			// Each state-3 batch of points is one _Apply, so with undo on, Undo returns to the
			// state before the latest batch.
			if (state == 3)
			{
				_Draw("ペン描画", delegate (Graphics g)
				{
					using (SolidBrush brush = new SolidBrush(m_color))
					{
						foreach (Point p in points)
						{
							if (!_Inside(p)) continue;
							// Each dab is placed with its top-left corner on the point and reaches
							// pensize pixels right and down.
							if (m_pensize >= 15) g.FillEllipse(brush, p.X, p.Y, m_pensize, m_pensize);
							else g.FillRectangle(brush, p.X, p.Y, m_pensize, m_pensize);
						}
					}
				});
			}
			else if (state == 0)
			{
				_EndMode();
				_NotifyTracker();
			}
		}

		private void pic_view_DrawLineSelecting(object sender, Point p1, Point p2, int state)
		{
			if (state == 3)
			{
				_Draw("ライン描画", delegate (Graphics g)
				{
					// Each state-3 event commits one line as its own operation.
					using (Pen pen = new Pen(m_color, m_pensize)) g.DrawLine(pen, p1, p2);
				});
			}
			else if (state == 0)
			{
				_EndMode();
				_NotifyTracker();
			}
		}

		// 四角/丸/文字(モードはこちらで保持している)
		private void pic_view_DrawRectangleSelecting(object sender, Rectangle rect, int state)
		{
			if (state == 0)
			{
				_EndMode();
				_NotifyTracker();
				return;
			}
			// States 1 and 2 are ignored; only state 3 commits the rectangle.
			if (state < 3) return;
			// 逆向きのドラッグでは幅・高さが負(終点 - 始点 + 1)なので、始点と終点の画素を含む枠に直す
			if (rect.Width < 0) rect = Rectangle.FromLTRB(rect.Right - 1, rect.Top, rect.Left + 1, rect.Bottom);
			if (rect.Height < 0) rect = Rectangle.FromLTRB(rect.Left, rect.Bottom - 1, rect.Right, rect.Top + 1);
			Rectangle r = rect;
			// Clipping to the image keeps the shape inside it; a rectangle wholly outside draws
			// nothing.
			r.Intersect(new Rectangle(Point.Empty, m_bmp.Size));
			if (r.Width <= 0 || r.Height <= 0) return;
			_Draw("描画", delegate (Graphics g)
			{
				using (Pen pen = new Pen(m_color, m_pensize))
				using (SolidBrush brush = new SolidBrush(m_color))
				{
					// m_mode is read when the delegate runs inside _Apply, after the rectangle is
					// committed.
					switch (m_mode)
					{
						case MODE_RECT:
							// GDI+ outlines cover width+1 by height+1 pixels, so 1 is subtracted
							// to stay inside r.
							g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
							break;
						case MODE_FILLRECT:
							g.FillRectangle(brush, r);
							break;
						case MODE_MESHRECT:		// 外枠と m_pensize ピクセル毎の格子(線幅1)
							pen.Width = 1;
							g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
							// Example: r.X 0, width 10, pitch 4 draws inner lines at x=4 and x=8,
							// plus the frame at 0 and 9.
							for (int x = r.X + m_pensize; x < r.Right; x += m_pensize) g.DrawLine(pen, x, r.Top, x, r.Bottom - 1);
							for (int y = r.Y + m_pensize; y < r.Bottom; y += m_pensize) g.DrawLine(pen, r.Left, y, r.Right - 1, y);
							break;
						case MODE_ELLIPSE:
							g.DrawEllipse(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
							break;
						case MODE_FILLELLIPSE:
							g.FillEllipse(brush, r);
							break;
						case MODE_TEXT:
							// A background colour with alpha 0 skips the fill, leaving the
							// existing pixels behind the text.
							if (m_bcolor.A != 0)
							{
								using (SolidBrush bbrush = new SolidBrush(m_bcolor)) g.FillRectangle(bbrush, r);
							}
							g.TextRenderingHint = (TextRenderingHint)m_renderhint;
							g.DrawString(m_text, m_font, brush, r, m_sf);
							break;
					}
				}
			});
		}

		// 指描: 2 押下(スナップショット), 3 移動, 4 離す
		private void pic_view_DrawFingerSelecting(object sender, Point[] points, int state)
		{
			if (state == 2 || state == 3)
			{
				// Other depths are ignored without a failure message.
				if (m_bpp != 32) return;
				// The snapshot is taken only on press, so the whole stroke is one undo step.
				if (state == 2 && m_mode_undo) _TakeSnapshot();
				foreach (Point p in points)
				{
					// FingerMix changes m_bmp in place outside _Apply, so there is no rollback if
					// it fails midway.
					if (_Inside(p)) Imaging7.FingerMix(m_bmp, p, m_pensize);
				}
				pic_view.Invalidate();
			}
			else if (state == 4)
			{
				// The change is reported once on release, not on every move.
				if (m_bpp == 32) _Changed();
			}
			else if (state == 0)
			{
				_EndMode();
				_NotifyTracker();
			}
		}

		// 表示倍率メニュー(Tag が倍率)
		private void toolStripMenuItem_Zoom_Click(object sender, System.EventArgs e)
		{
			ToolStripMenuItem item = (ToolStripMenuItem)sender;
			// Tag holds the ratio as a string, for example "4" becomes 4.
			m_zoom = Convert.ToInt32(item.Tag);
			foreach (ToolStripMenuItem i in contextMenuStrip_Zoom.Items)
			{
				// Only the chosen item stays checked.
				i.Checked = (i == item);
			}
			pic_view.ZoomRatio = m_zoom;
			_UpdateImageSize();
			pic_view.Invalidate();
			// Reported as success even though no pixels changed.
			if (ImageChangeNotify != null) ImageChangeNotify(this, true, "");
		}

		///////////////////////////////////////////////////////////////////////
		// 内部処理
		private delegate int ImageOperation();
		private delegate int BitmapOperation(Bitmap bmp);
		private delegate void DrawOperation(Graphics g);

		// 同じ画素のビットマップを指定フォーマットで複製(インデックスカラーはパレットも)
		private static Bitmap _CopyBitmap(Bitmap src, PixelFormat fmt)
		{
			// Both bitmaps are locked in the same format and size, so the destination stride
			// equals the source stride and one flat buffer copies every row, padding included.
			Bitmap dst = new Bitmap(src.Width, src.Height, fmt);
			if ((fmt & PixelFormat.Indexed) != 0)
			{
				// The palette has to be set before locking so index values in the copied bytes
				// keep their colours.
				dst.Palette = src.Palette;
			}
			Rectangle rc = new Rectangle(Point.Empty, src.Size);
			// Locking the source in fmt makes GDI+ convert its pixels, which is how colour images
			// become 32bpp ARGB.
			BitmapData sdata = src.LockBits(rc, ImageLockMode.ReadOnly, fmt);
			BitmapData ddata = dst.LockBits(rc, ImageLockMode.WriteOnly, fmt);
			byte[] buff = new byte[sdata.Stride * src.Height];
			System.Runtime.InteropServices.Marshal.Copy(sdata.Scan0, buff, 0, buff.Length);
			System.Runtime.InteropServices.Marshal.Copy(buff, 0, ddata.Scan0, buff.Length);
			src.UnlockBits(sdata);
			dst.UnlockBits(ddata);
			return dst;
		}

		// 作業用ビットマップを差し替える
		private void _SetBitmap(Bitmap bmp)
		{
			// Passing the current bitmap again leaves it undisposed.
			if (m_bmp != bmp) m_bmp.Dispose();
			m_bmp = bmp;
			_UpdateImageSize();
		}

		// 画像サイズ・倍率をピクチャボックスに反映、はみ出したトラッカーは外す
		private void _UpdateImageSize()
		{
			// Recomputed here because Undo or other replacements can bring in a bitmap of another
			// format.
			m_bpp = Image.GetPixelFormatSize(m_bmp.PixelFormat);
			pic_view.ImageSize = m_bmp.Size;
			pic_view.Size = new Size(m_bmp.Width * m_zoom, m_bmp.Height * m_zoom);
			// Example: after rotating a 400x200 image to 200x400, a tracker at x=300 no longer
			// fits and is cleared.
			if (!new Rectangle(Point.Empty, m_bmp.Size).Contains(pic_view.Tracker))
			{
				pic_view.SetTracker(Rectangle.Empty);
				_NotifyTracker();
			}
		}

		private void _TakeSnapshot()
		{
			if (m_undo_bmp != null) m_undo_bmp.Dispose();
			// Used only by finger drawing; other operations snapshot in _Apply.
			m_undo_bmp = _CopyBitmap(m_bmp, m_bmp.PixelFormat);
		}

		// 処理対象の矩形を求める(Empty は画像全体)。部分処理は32bppのみ。
		private bool _ClipArea(string name, Rectangle area, bool anybpp, out Rectangle rect)
		{
			rect = new Rectangle(Point.Empty, m_bmp.Size);
			// Non-32bpp images pass only when the caller allows any depth and the whole image is
			// targeted; example: an 8bpp image rotates as a whole but fails with a tracker.
			if (m_bpp != 32 && (!anybpp || !area.IsEmpty))
			{
				_Fail(name, "32bppカラー画像でのみ実行できます。");
				return false;
			}
			if (!area.IsEmpty)
			{
				// A tracker partly outside the image is cut down to the overlap.
				rect.Intersect(area);
				if (rect.Width <= 0 || rect.Height <= 0)
				{
					_Fail(name, "選択領域が画像の外です。");
					return false;
				}
			}
			return true;
		}

		// 画像全体、または領域を切り出して処理し書き戻す
		private void _Filter(string name, Rectangle area, bool undo, BitmapOperation op)
		{
			_FilterArea(name, area, undo, false, op);
		}
		private void _FilterArea(string name, Rectangle area, bool undo, bool anybpp, BitmapOperation op)
		{
			Rectangle rect;
			if (!_ClipArea(name, area, anybpp, out rect)) return;
			_Apply(name, undo, delegate
			{
				// rect already lies inside the image, so equal size means it is the whole image at
				// the origin, and op works on m_bmp directly.
				if (rect.Size == m_bmp.Size)
				{
					return op(m_bmp);
				}
				// Partial areas are cut out as 32bpp ARGB, processed, then copied back at the same
				// place.
				using (Bitmap sub = m_bmp.Clone(rect, PixelFormat.Format32bppArgb))
				{
					int result = op(sub);
					// On failure nothing is copied back, and _Apply restores its copy anyway.
					if (result != 0) return result;
					return Imaging7.CopyBitmap(sub, 0, 0, m_bmp, rect.X, rect.Y, rect.Width, rect.Height);
				}
			});
		}

		private void _RotateFlip(string name, Rectangle area, bool undo, RotateFlipType type)
		{
			// Mono の libgdiplus は一度描画したビットマップを回転なしで反転しても変わらないので、未描画の複製に替えておく
			_SetBitmap(_CopyBitmap(m_bmp, m_bmp.PixelFormat));
			_FilterArea(name, area, undo, true, delegate (Bitmap b)
			{
				// 部分領域の回転は正方形のみ
				bool rotate = (type == RotateFlipType.Rotate90FlipNone || type == RotateFlipType.Rotate270FlipNone);
				// b differs from m_bmp only for a partial area; a non-square rotation there would
				// not fit back into the same rectangle, so it fails.
				if (rotate && b != m_bmp && b.Width != b.Height) return -1;
				b.RotateFlip(type);
				return 0;
			});
		}

		private void _PasteAt(string name, Bitmap bmp, Rectangle area, bool undo)
		{
			Rectangle rect;
			if (!_ClipArea(name, area, false, out rect)) return;
			using (Bitmap src = _CopyBitmap(bmp, PixelFormat.Format32bppArgb))
			{
				// Only the overlap of clip and target is copied; example: a 300x200 clip into a
				// 100x100 tracker at (10,10) copies the clip's top-left 100x100.
				int w = Math.Min(src.Width, rect.Width);
				int h = Math.Min(src.Height, rect.Height);
				_Apply(name, undo, delegate { return Imaging7.CopyBitmap(src, 0, 0, m_bmp, rect.X, rect.Y, w, h); });
			}
		}

		// 32bpp画像に Graphics で描く
		private void _Draw(string name, DrawOperation draw)
		{
			if (m_bpp != 32)
			{
				_Fail(name, "32bppカラー画像でのみ実行できます。");
				return;
			}
			// The undo flag comes from the active mode, so _Draw is meant for calls made while a
			// mode runs.
			_Apply(name, m_mode_undo, delegate
			{
				using (Graphics g = Graphics.FromImage(m_bmp)) draw(g);
				return 0;
			});
		}

		// 処理の実行。失敗したら元に戻して通知、成功なら(undo時)処理前をスナップショットにする
		private void _Apply(string name, bool undo, ImageOperation op)
		{
			// The copy is taken before op because op changes m_bmp in place; it serves both as
			// rollback and as the new undo snapshot.
			Bitmap before = _CopyBitmap(m_bmp, m_bmp.PixelFormat);
			int result = op();
			if (result != 0)
			{
				// _SetBitmap disposes the changed bitmap and puts the copy back.
				_SetBitmap(before);
				_Fail(name, "処理できませんでした。");
				return;
			}
			if (undo)
			{
				if (m_undo_bmp != null) m_undo_bmp.Dispose();
				// The earlier snapshot is discarded, keeping a single undo level.
				m_undo_bmp = before;
			}
			else
			{
				before.Dispose();
			}
			_Changed();
		}

		private void _Changed()
		{
			m_touched = true;
			_UpdateImageSize();
			pic_view.Invalidate();
			// The same event carries failures, through _Fail, and zoom changes.
			if (ImageChangeNotify != null) ImageChangeNotify(this, true, "");
		}

		private void _Fail(string name, string msg)
		{
			if (ImageChangeNotify != null) ImageChangeNotify(this, false, name + ": " + msg);
		}

		private void _NotifyTracker()
		{
			if (TrackerChangeNotify != null) TrackerChangeNotify(this);
		}

		private void _ShowStatus(string text)
		{
			if (m_status_label != null) m_status_label.Text = text;
		}

		private bool _Inside(Point p)
		{
			return p.X >= 0 && p.Y >= 0 && p.X < m_bmp.Width && p.Y < m_bmp.Height;
		}

		// 新しいモードの開始(実行中のモードは取り消す)
		private void _StartMode(int mode, bool undo, Color color, int pensize)
		{
			// Ending first disposes any pending bitmap of the previous mode.
			_EndMode();
			m_mode = mode;
			m_mode_undo = undo;
			m_color = color;
			m_pensize = pensize;
		}
		private void _StartPending(int mode, Bitmap bmp, bool undo)
		{
			_StartMode(mode, undo, Color.Empty, 0);
			m_pending_bmp = bmp;
			// The picture box receives only the size; the bitmap stays here until the rectangle
			// event.
			pic_view.SelectPasteRectangle(bmp.Size);
		}
		private void _EndMode()
		{
			if (m_pending_bmp != null)
			{
				m_pending_bmp.Dispose();
				m_pending_bmp = null;
			}
			m_mode = MODE_NONE;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
				// Disposes a bitmap still waiting to be pasted before the undo and working
				// bitmaps.
				_EndMode();
				if (m_undo_bmp != null) m_undo_bmp.Dispose();
				m_bmp.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// pic_view は pnl_view の中に置く(TrackerPictureBox は Parent.Parent のフォームの contextMenuStrip_Zoom を使う)
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnl_view = new System.Windows.Forms.Panel();
			this.pic_view = new Bellato.TrackerPictureBox();
			this.contextMenuStrip_Zoom = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem_Zoom1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_Zoom2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_Zoom4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_Zoom8 = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.pic_view)).BeginInit();
			this.pnl_view.SuspendLayout();
			this.contextMenuStrip_Zoom.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnl_view
			// 
			this.pnl_view.AutoScroll = true;
			this.pnl_view.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.pnl_view.Controls.Add(this.pic_view);
			this.pnl_view.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnl_view.Location = new System.Drawing.Point(0, 0);
			this.pnl_view.Name = "pnl_view";
			this.pnl_view.Size = new System.Drawing.Size(292, 266);
			this.pnl_view.TabIndex = 0;
			// 
			// pic_view
			// 
			this.pic_view.Location = new System.Drawing.Point(0, 0);
			this.pic_view.Name = "pic_view";
			this.pic_view.Size = new System.Drawing.Size(100, 100);
			this.pic_view.TabIndex = 0;
			this.pic_view.TabStop = false;
			this.pic_view.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_view_Paint);
			this.pic_view.TrackerSelecting += new Bellato.TrackerPictureBox.TrackerSelectingEventHandler(this.pic_view_TrackerSelecting);
			this.pic_view.TrackerChanged += new Bellato.TrackerPictureBox.TrackerChangedEventHandler(this.pic_view_TrackerChanged);
			this.pic_view.PasteRectangleSelected += new Bellato.TrackerPictureBox.PasteRectangleSelectedEventHandler(this.pic_view_PasteRectangleSelected);
			this.pic_view.PixelPointSelecting += new Bellato.TrackerPictureBox.PixelPointSelectingEventHandler(this.pic_view_PixelPointSelecting);
			this.pic_view.DrawPixelSelecting += new Bellato.TrackerPictureBox.DrawPixelSelectingEventHandler(this.pic_view_DrawPixelSelecting);
			this.pic_view.PotPointSelecting += new Bellato.TrackerPictureBox.PotPointSelectingEventHandler(this.pic_view_PotPointSelecting);
			this.pic_view.FloodPointSelecting += new Bellato.TrackerPictureBox.FloodPointSelectingEventHandler(this.pic_view_FloodPointSelecting);
			this.pic_view.DrawLineSelecting += new Bellato.TrackerPictureBox.DrawLineSelectingEventHandler(this.pic_view_DrawLineSelecting);
			this.pic_view.DrawRectangleSelecting += new Bellato.TrackerPictureBox.DrawRectangleSelectingEventHandler(this.pic_view_DrawRectangleSelecting);
			this.pic_view.DrawFingerSelecting += new Bellato.TrackerPictureBox.DrawFingerSelectingEventHandler(this.pic_view_DrawFingerSelecting);
			// 
			// contextMenuStrip_Zoom
			// 
			this.contextMenuStrip_Zoom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem_Zoom1,
				this.toolStripMenuItem_Zoom2,
				this.toolStripMenuItem_Zoom4,
				this.toolStripMenuItem_Zoom8});
			this.contextMenuStrip_Zoom.Name = "contextMenuStrip_Zoom";
			// 
			// toolStripMenuItem_Zoom1
			// 
			this.toolStripMenuItem_Zoom1.Checked = true;
			this.toolStripMenuItem_Zoom1.Name = "toolStripMenuItem_Zoom1";
			this.toolStripMenuItem_Zoom1.Tag = "1";
			this.toolStripMenuItem_Zoom1.Text = "x1 倍";
			this.toolStripMenuItem_Zoom1.Click += new System.EventHandler(this.toolStripMenuItem_Zoom_Click);
			// 
			// toolStripMenuItem_Zoom2
			// 
			this.toolStripMenuItem_Zoom2.Name = "toolStripMenuItem_Zoom2";
			this.toolStripMenuItem_Zoom2.Tag = "2";
			this.toolStripMenuItem_Zoom2.Text = "x2 倍";
			this.toolStripMenuItem_Zoom2.Click += new System.EventHandler(this.toolStripMenuItem_Zoom_Click);
			// 
			// toolStripMenuItem_Zoom4
			// 
			this.toolStripMenuItem_Zoom4.Name = "toolStripMenuItem_Zoom4";
			this.toolStripMenuItem_Zoom4.Tag = "4";
			this.toolStripMenuItem_Zoom4.Text = "x4 倍";
			this.toolStripMenuItem_Zoom4.Click += new System.EventHandler(this.toolStripMenuItem_Zoom_Click);
			// 
			// toolStripMenuItem_Zoom8
			// 
			this.toolStripMenuItem_Zoom8.Name = "toolStripMenuItem_Zoom8";
			this.toolStripMenuItem_Zoom8.Tag = "8";
			this.toolStripMenuItem_Zoom8.Text = "x8 倍";
			this.toolStripMenuItem_Zoom8.Click += new System.EventHandler(this.toolStripMenuItem_Zoom_Click);
			// 
			// FormChild
			// 
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.ContextMenuStrip = this.contextMenuStrip_Zoom;
			this.Controls.Add(this.pnl_view);
			this.Name = "FormChild";
			this.Load += new System.EventHandler(this.FormChild_Load);
			((System.ComponentModel.ISupportInitialize)(this.pic_view)).EndInit();
			this.pnl_view.ResumeLayout(false);
			this.contextMenuStrip_Zoom.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

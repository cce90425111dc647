/*
 * Wraps a PictureBox with a mouse-driven tool state machine. It offers a selection tracker with
 * resize grips, a box for choosing a paste position, and pickers and drawing tools for pixel, pot,
 * flood, line, rectangle, ellipse and finger strokes. A caller picks a tool with one of the public
 * Select or Start methods, which set m_msmove_action and clip the cursor to the control.
 * OnMouseDown, OnMouseMove and OnMouseUp then advance that state and raise the matching event.
 * Mouse positions arrive in zoomed view pixels and are snapped to zoom cell edges; the On...
 * raisers divide by the zoom ratio and add the viewport's top-left to report image pixels.
 * Rubber-band feedback uses inverted GDI lines, so drawing the same shape again erases it, while
 * the committed tracker and its grips are redrawn in OnPaint.
 */
namespace Bellato {
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using Zalmevio;
    /// <summary>
    /// Every mode change goes through m_msmove_action. A right click in any active mode returns it
    /// to 0 and raises that mode's event with an empty argument or state 0, so listeners can undo
    /// their preview.
    /// </summary>
    public class TrackerPictureBox : System.Windows.Forms.PictureBox {
        /// <summary>
        /// Side length in view pixels of each square grip handle. _CalcTrackerGrip also uses 2 and
        /// 5 times this value as thresholds for showing the corner and middle grips.
        /// </summary>
        private const int m_grip_size = 7;
        /// <summary>
        /// The int state argument of the drawing and picking events follows the raisers below: 0 is
        /// a right-click cancel, and higher values mark hover, press, drag or release, with the
        /// meaning per tool given at each raiser.
        /// </summary>
        public delegate void TrackerSelectingEventHandler(object sender, Point point, Size size);
        public delegate void TrackerChangedEventHandler(object sender);
        public delegate void PasteRectangleSelectedEventHandler(object sender, Rectangle rect);
        public delegate void PixelPointSelectingEventHandler(object sender, Point point, int state);
        public delegate void DrawPixelSelectingEventHandler(object sender, Point[] points, int state);
        public delegate void PotPointSelectingEventHandler(object sender, Point point, int state, bool insideTracker);
        public delegate void FloodPointSelectingEventHandler(object sender, Point point, int state);
        public delegate void DrawLineSelectingEventHandler(object sender, Point p1, Point p2, int state);
        public delegate void DrawRectangleSelectingEventHandler(object sender, Rectangle rect, int state);
        public delegate void DrawFingerSelectingEventHandler(object sender, Point[] points, int state);

        /// <summary>
        /// Point, size and rectangle arguments of these events are in image pixels, because each
        /// raiser converts from view pixels before firing. An event with no handler is skipped
        /// entirely, including any direct painting its raiser would do.
        /// </summary>
        public event TrackerSelectingEventHandler TrackerSelecting;
        public event TrackerChangedEventHandler TrackerChanged;
        public event PasteRectangleSelectedEventHandler PasteRectangleSelected;
        public event PixelPointSelectingEventHandler PixelPointSelecting;
        public event DrawPixelSelectingEventHandler DrawPixelSelecting;
        public event PotPointSelectingEventHandler PotPointSelecting;
        public event FloodPointSelectingEventHandler FloodPointSelecting;
        public event DrawLineSelectingEventHandler DrawLineSelecting;
        public event DrawRectangleSelectingEventHandler DrawRectangleSelecting;
        public event DrawFingerSelectingEventHandler DrawFingerSelecting;

        /// <summary>
        /// ContextMenuStrip taken off the grandparent control on a right-button press and put back
        /// on the next button release.
        /// </summary>
        private ContextMenuStrip m_backup_Contextmenu;
        /// <summary>
        /// Committed selection in image pixels, as OnMouseUp stores it and OnPotPointSelecting
        /// compares it; Rectangle.Empty means no selection.
        /// </summary>
        private Rectangle m_trackerRect;					// (view_scale)
        /// <summary>
        /// View-pixel copy of m_trackerRect (shifted back by the viewport, then multiplied by the
        /// zoom), used for hit testing and painting.
        /// </summary>
        private Rectangle m_trackerRect_Vi;					// (view_map.Ratio)
        /// <summary>
        /// Grip handles in view pixels: corners LT, RT, RB, LB and edge middles TM, BM, LM, RM. Any
        /// grip that _CalcTrackerGrip leaves Empty is neither painted nor hit, because an Empty
        /// rectangle contains no point.
        /// </summary>
        private Rectangle m_trackerRect_LT;
        private Rectangle m_trackerRect_RT;
        private Rectangle m_trackerRect_RB;
        private Rectangle m_trackerRect_LB;
        private Rectangle m_trackerRect_TM;
        private Rectangle m_trackerRect_BM;
        private Rectangle m_trackerRect_LM;
        private Rectangle m_trackerRect_RM;

        /// <summary>
        /// Only 0 changes behaviour: OnMouseMove then forces a new tracker's width and height to
        /// the smaller of the two.
        /// </summary>
        private int m_tracker_shape;						// (0 : square, 1 : rectangle)
        private int m_zoomratio;							// (view_map.Ratio)
        /// <summary>
        /// Beyond the listed values: 5 pot, 6 flood, 7/8 finger, 9/10 pixel drawing, 11/12 line,
        /// and 13 to 22 the shape tools. In each pair, the odd value waits for a press and the even
        /// value holds while the left button is down.
        /// </summary>
        private int m_msmove_action;						// (0 : nothing, 1 : new tracker, 2 : change tracker, 3 : move tracker, 4 : select get pixel)
        /// <summary>
        /// Cursor handle from Telnetra for the current tool, wrapped in a new Cursor each time a
        /// tool starts.
        /// </summary>
        private IntPtr m_hcursor;
        /// <summary>
        /// Colour and pen size for the dots painted directly during pixel drawing; the size is in
        /// image pixels and is multiplied by the zoom when painted.
        /// </summary>
        private Color m_color_pixdraw;
        private int m_pensize_pixdraw;

        /// <summary>
        /// Set only through ImageSize, with its origin at (0,0). SetTracker and the clamping on
        /// tracker and paste release keep rectangles inside it.
        /// </summary>
        private Rectangle m_image_rect = Rectangle.Empty;	// 画像の大きさ(イメージ座標)
        /// <summary>
        /// Rubber-band rectangle currently shown in inverted lines, in view pixels. Before each
        /// update it is drawn again to erase it.
        /// </summary>
        private Rectangle m_beforeRect_Vi;					// (view_map.Ratio)
        /// <summary>
        /// Anchor in view pixels. It is the press point for new trackers, lines and shapes, but the
        /// last mouse point while moving or resizing, so each move applies only the step since the
        /// previous event.
        /// </summary>
        private Point m_startPoint_Vi;						// (view_map.Ratio)
        /// <summary>
        /// Current free end of the line being dragged, kept so the previous inverted line can be
        /// erased.
        /// </summary>
        private Point m_beforePoint_Vi;						// (view_map.Ratio)
        /// <summary>
        /// Hit-test result set by OnMouseMove while idle: 0 outside the tracker, 68 inside it away
        /// from the grips, and one code per grip. OnMouseDown and the resize switch read it.
        /// </summary>
        private int m_grip_state;

        /// <summary>
        /// Image pixel shown at the view's top-left. It is added after dividing by the zoom and
        /// subtracted before multiplying.
        /// </summary>
        private Point m_viewport_LT = Point.Empty;			// 描画エリア初期位置

        /// <summary>
        /// Image-pixel points collected during a pixel-drawing drag and handed over as one array on
        /// release.
        /// </summary>
        private List<Point> m_list_pixdrawPoints = new List<Point>();
        /// <summary>
        /// Image-pixel points collected between a finger press and its release; each point is also
        /// reported singly as it arrives.
        /// </summary>
        private List<Point> m_list_fingerPoints = new List<Point>();

        /// <summary>
        /// GDI calls for inverted line drawing. With mix mode 6, every pixel a line covers is
        /// inverted, so drawing the same outline twice leaves the screen as it was.
        /// </summary>
        [DllImport("gdi32.dll")] private static extern int SetROP2(IntPtr hdc, int fnDrawMode);
        [DllImport("gdi32.dll")] private static extern bool MoveToEx(IntPtr hdc, int X, int Y, IntPtr lppt);
        [DllImport("gdi32.dll")] private static extern bool LineTo(IntPtr hdc, int nXEnd, int nYEnd);


        /// <summary>
        /// Starts idle with no tracker, free rectangle shape and zoom 1, so coordinates pass
        /// through unscaled until ZoomRatio is set.
        /// </summary>
        public TrackerPictureBox() {
            // 各枠情報をクリア
            _ClearTracker();

            // その他の初期化
            m_beforeRect_Vi = Rectangle.Empty;
            m_startPoint_Vi = Point.Empty;

            // 他の設定値を初期化
            m_tracker_shape = 1;
            m_zoomratio = 1;
            m_msmove_action = 0;
        }


        // 公開プロパティ用アクセッサ
        public int ZoomRatio { set { m_zoomratio = value; } }
        /// <summary>
        /// Committed selection in image pixels, or Rectangle.Empty when there is none.
        /// </summary>
        public Rectangle Tracker { get { return m_trackerRect; } }		// (view_scale is based)
        /// <summary>
        /// Only width and height are used; the bounds always start at the image origin.
        /// </summary>
        public Size ImageSize { set { m_image_rect = new Rectangle(0, 0, value.Width, value.Height); } }
        /// <summary>
        /// Setting it does not move the drawn tracker until the next paint recalculates the grips.
        /// </summary>
        public Point ViewportLeftTop { set { m_viewport_LT = value; } }


        // 以下メソッド群
        public bool SetTracker(Rectangle rect) {		// rect は拡大率が考慮されている(view_scale)
            if (m_image_rect.Contains(rect)) {
                m_trackerRect = rect;
                _CalcTrackerGrip();
                base.Invalidate();
                return true;
            } else {
                return false;
            }
        }


        /// <summary>
        /// Invalidate only queues a repaint, which runs after _ClearTracker, so the old frame is
        /// not painted again. Mode 1 then waits for a left press. A mode of 0 makes the next
        /// tracker square; other values leave it free.
        /// </summary>
        public void SelectNewTracker(int mode) {
            base.Invalidate();
            _ClearTracker();						// 各枠情報をクリア
            m_beforeRect_Vi = Rectangle.Empty;	// その他の初期化
            m_startPoint_Vi = Point.Empty;
            m_msmove_action = 1;					// 新規作成モードにする
            m_tracker_shape = mode;
            this.Cursor = Cursors.Cross;
            Cursor.Clip = this.RectangleToScreen(this.ClientRectangle);	// カーソルのクリッピング
        }


        /// <summary>
        /// Shows a box of the paste size, scaled to view pixels, at the view's top-left, and enters
        /// move mode 3. For example, size 20x10 at zoom 3 gives a 60x30 box. The cursor is put at
        /// the client origin to match m_startPoint_Vi, so the first move shifts the box by the
        /// cursor's real travel.
        /// </summary>
        public void SelectPasteRectangle(Size size) {
            int x = size.Width * m_zoomratio;		// (view_map.Ratio is based)
            int y = size.Height * m_zoomratio;		// (view_map.Ratio is based)
            m_startPoint_Vi = Point.Empty;
            m_beforeRect_Vi = new Rectangle(0, 0, x, y);
            m_msmove_action = 3;					// 移動モードにする
            _DrawReversibleBox(m_beforeRect_Vi);	// 点線で標示する
            this.Cursor = Cursors.Cross;
            Cursor.Clip = this.RectangleToScreen(this.ClientRectangle);			// カーソルのクリッピング
            Cursor.Position = this.PointToScreen(m_startPoint_Vi);		// カーソルを左上へ
        }


        // 以下、GetPixel関係およびDraw関係のメソッド
        public void StartGetPixel(int selecttype) {
            m_msmove_action = 4;				// 現在の座標を得るモードにする
            if (selecttype == 0) {
                m_hcursor = Telnetra.F7mdicons_GetHCursor((int)Telnetra.F7Cursors.CURSOR_SYRING);
            } else {
                m_hcursor = Telnetra.F7mdicons_GetHCursor((int)Telnetra.F7Cursors.CURSOR_TRANSPARENT);
            }
            this.Cursor = new Cursor(m_hcursor);
            // Clipping keeps mouse coordinates inside the client area and non-negative, so the
            // integer divisions in the raisers round down. The clip is released when the mode
            // ends.
            Cursor.Clip = this.RectangleToScreen(this.ClientRectangle);
            Cursor.Position = this.PointToScreen(Point.Empty);
        }


        /// <summary>
        /// Enters mode 9. Each left press switches to 10 for a stroke and each release returns to
        /// 9, so strokes repeat until a right click.
        /// </summary>
        public void StartPixelDraw(Color color, int pensize) {
            m_msmove_action = 9;				// 点描モードを開始
            m_color_pixdraw = color;
            m_pensize_pixdraw = pensize;
            m_hcursor = Telnetra.F7mdicons_GetHCursor((int)Telnetra.F7Cursors.CURSOR_PEN);
            this.Cursor = new Cursor(m_hcursor);
            Cursor.Clip = this.RectangleToScreen(this.ClientRectangle);
            Cursor.Position = this.PointToScreen(Point.Empty);
        }


        /// <summary>
        /// When flood is true, mode 6 stays active after each left click, so several fills can be
        /// made. When it is false, mode 5 ends after one click.
        /// </summary>
        public void StartPotDraw(bool flood) {
            if (flood) {
                m_msmove_action = 6;			// ポットモードを開始
            } else {
                m_msmove_action = 5;			// ポットモードを開始
            }
            m_hcursor = Telnetra.F7mdicons_GetHCursor((int)Telnetra.F7Cursors.CURSOR_POT);
            this.Cursor = new Cursor(m_hcursor);
            Cursor.Clip = this.RectangleToScreen(this.ClientRectangle);
            Cursor.Position = this.PointToScreen(Point.Empty);
        }


        /// <summary>
        /// Enters mode 11. Each press-drag-release draws one line and returns to 11, until a right
        /// click.
        /// </summary>
        public void StartLineDraw() {
            m_msmove_action = 11;				// 直線描画モードを開始
            m_hcursor = Telnetra.F7mdicons_GetHCursor((int)Telnetra.F7Cursors.CURSOR_CROSSBW);
            this.Cursor = new Cursor(m_hcursor);
            Cursor.Clip = this.RectangleToScreen(this.ClientRectangle);
            Cursor.Position = this.PointToScreen(Point.Empty);
        }


        /// <summary>
        /// Type 1 selects mode 15 and type 2 selects mode 21; any other value selects 13. Their
        /// releases are reported as states 4, 7 and 3 respectively.
        /// </summary>
        public void StartRectangleDraw(int type) {
            if (type == 1) {		// Corner Rounded
                m_msmove_action = 15;			// 角丸四角描画モードを開始
            } else if (type == 2) {	// Free
                m_msmove_action = 21;			// フリー四角描画モードを開始
            } else {				// Normal
                m_msmove_action = 13;			// 四角描画モードを開始
            }
            m_hcursor = Telnetra.F7mdicons_GetHCursor((int)Telnetra.F7Cursors.CURSOR_CROSSBW);
            this.Cursor = new Cursor(m_hcursor);
            Cursor.Clip = this.RectangleToScreen(this.ClientRectangle);
            Cursor.Position = this.PointToScreen(Point.Empty);
        }


        /// <summary>
        /// When bfill is true, mode 19 is used and reported on release as state 6; when false, mode
        /// 17 is used and reported as state 5.
        /// </summary>
        public void StartEllipseDraw(bool bfill) {
            if (bfill) {
                m_msmove_action = 19;			// 丸描画（塗りつぶし有り）モードを開始
            } else {
                m_msmove_action = 17;			// 丸描画（塗りつぶし無し）モードを開始
            }
            m_hcursor = Telnetra.F7mdicons_GetHCursor((int)Telnetra.F7Cursors.CURSOR_CROSSBW);
            this.Cursor = new Cursor(m_hcursor);
            Cursor.Clip = this.RectangleToScreen(this.ClientRectangle);
            Cursor.Position = this.PointToScreen(Point.Empty);
        }


        /// <summary>
        /// Enters mode 7. Each press switches to 8 for a stroke and each release returns to 7.
        /// </summary>
        public void StartFingerDraw() {
            m_msmove_action = 7;				// 指描モードを開始
            m_hcursor = Telnetra.F7mdicons_GetHCursor((int)Telnetra.F7Cursors.CURSOR_FINGER);
            this.Cursor = new Cursor(m_hcursor);
            Cursor.Clip = this.RectangleToScreen(this.ClientRectangle);
            Cursor.Position = this.PointToScreen(Point.Empty);
        }


        ////////////////////////////////////////////////////////////////////////////////////
        // 処理（イベント発生）
        private void OnTrackerChanged() {
            if (TrackerChanged != null)
                TrackerChanged(this);
        }
        /// <summary>
        /// rect is in image pixels, already clamped into the image, or Rectangle.Empty when the
        /// paste was cancelled.
        /// </summary>
        private void OnPasteRectangleSelected(Rectangle rect) {
            if (PasteRectangleSelected != null)
                PasteRectangleSelected(this, rect);
        }
        /// <summary>
        /// Hover feedback while waiting to start a new tracker. Example: zoom 3, view point (10,7)
        /// and viewport (100,50) give (10/3, 7/3) = (3,2), plus the viewport = (103,52).
        /// </summary>
        private void OnTrackerSelecting(Point point) {
            if (TrackerSelecting != null) {
                if (m_zoomratio == 1) {
                    point.Offset(m_viewport_LT);		// View座標からイメージ座標に変換
                    TrackerSelecting(this, point, Size.Empty);
                } else {
                    int x = point.X / m_zoomratio;
                    int y = point.Y / m_zoomratio;
                    Point pp = new Point(x, y);
                    pp.Offset(m_viewport_LT);			// View座標からイメージ座標に変換
                    TrackerSelecting(this, pp, Size.Empty);
                }
            }
        }
        /// <summary>
        /// Reports the rubber-band box during drags. The size is divided by the zoom separately
        /// from the location, so at zoom 3 a box 10 pixels wide reports width 3.
        /// </summary>
        private void OnTrackerSelecting(Point point, Size size) {
            if (TrackerSelecting != null) {
                if (m_zoomratio == 1) {
                    point.Offset(m_viewport_LT);		// View座標からイメージ座標に変換
                    TrackerSelecting(this, point, size);
                } else {
                    int x = point.X / m_zoomratio;
                    int y = point.Y / m_zoomratio;
                    Point pp = new Point(x, y);
                    int x1 = size.Width / m_zoomratio;
                    int y1 = size.Height / m_zoomratio;
                    Size sz = new Size(x1, y1);
                    pp.Offset(m_viewport_LT);			// View座標からイメージ座標に変換
                    TrackerSelecting(this, pp, sz);
                }
            }
        }
        /// <summary>
        /// State 1 is the left click that ends picking, 2 a mouse move, and 0 a right-click cancel.
        /// The cancel point is Point.Empty run through the same conversion, so it arrives as the
        /// viewport's top-left.
        /// </summary>
        private void OnPixelPointSelecting(Point point, int state) {
            if (PixelPointSelecting != null) {
                if (m_zoomratio == 1) {
                    point.Offset(m_viewport_LT);		// View座標からイメージ座標に変換
                    PixelPointSelecting(this, point, state);
                } else {
                    int x = point.X / m_zoomratio;
                    int y = point.Y / m_zoomratio;
                    Point pp = new Point(x, y);
                    pp.Offset(m_viewport_LT);			// View座標からイメージ座標に変換
                    PixelPointSelecting(this, pp, state);
                }
            }
        }
        /// <summary>
        /// State 2 paints a dot straight onto the control and only stores its image point. State 3
        /// hands over all stored points at once and clears the list. State 1 reports a single hover
        /// point, and any other state, 0 on cancel, sends null and clears.
        /// </summary>
        private void OnDrawPixelSelecting(Point point, int state) {
            if (DrawPixelSelecting != null) {
                if (state == 2) {
                    // The dot is the pen size times the zoom in view pixels, with its top-left at
                    // the snapped point. For example, pen 3 at zoom 4 gives a 12x12 square; pens
                    // of 15 or more are drawn as circles of that diameter.
                    int x = m_pensize_pixdraw * m_zoomratio;
                    SolidBrush myBrush = new SolidBrush(m_color_pixdraw);
                    Graphics g = Graphics.FromHwnd(this.Handle);
                    if (m_pensize_pixdraw >= 15) {
                        g.FillEllipse(myBrush, point.X, point.Y, x, x);
                    } else {
                        g.FillRectangle(myBrush, point.X, point.Y, x, x);
                    }
                    g.Dispose();
                    myBrush.Dispose();
                }
                // Conversion comes after painting, because painting needs view pixels and the list
                // needs image pixels.
                Point pp;
                if (m_zoomratio == 1) {
                    pp = point;		// Convert to Image Coordination
                } else {
                    int x = point.X / m_zoomratio;
                    int y = point.Y / m_zoomratio;
                    pp = new Point(x, y);
                }
                pp.Offset(m_viewport_LT);
                if (state == 1) {
                    Point[] array = new Point[1];
                    array[0] = pp;
                    DrawPixelSelecting(this, array, state);
                } else if (state == 2) {
                    m_list_pixdrawPoints.Add(pp);
                } else if (state == 3) {
                    var array = m_list_pixdrawPoints.ToArray();
                    DrawPixelSelecting(this, array, state);
                    m_list_pixdrawPoints.Clear();
                } else {
                    DrawPixelSelecting(this, null, state);
                    m_list_pixdrawPoints.Clear();
                }
            }
        }
        /// <summary>
        /// insideTracker compares the image point with m_trackerRect, both in image pixels, and
        /// stays false when there is no tracker. State 1 is the ending click, 2 a move and 0 a
        /// cancel.
        /// </summary>
        private void OnPotPointSelecting(Point point, int state) {
            if (PotPointSelecting != null) {
                bool insideTracker = false;
                if (m_zoomratio == 1) {
                    point.Offset(m_viewport_LT);		// View座標からイメージ座標に変換
                    if (m_trackerRect != Rectangle.Empty) {
                        insideTracker = m_trackerRect.Contains(point);
                    }
                    PotPointSelecting(this, point, state, insideTracker);
                } else {
                    int x = point.X / m_zoomratio;
                    int y = point.Y / m_zoomratio;
                    Point pp = new Point(x, y);
                    pp.Offset(m_viewport_LT);			// View座標からイメージ座標に変換
                    if (m_trackerRect != Rectangle.Empty) {
                        insideTracker = m_trackerRect.Contains(pp);
                    }
                    PotPointSelecting(this, pp, state, insideTracker);
                }
            }
        }
        /// <summary>
        /// State 1 is a left click, after which the mode stays active; 2 is a move and 0 a cancel.
        /// </summary>
        private void OnFloodPointSelecting(Point point, int state) {
            if (FloodPointSelecting != null) {
                if (m_zoomratio == 1) {
                    point.Offset(m_viewport_LT);		// View座標からイメージ座標に変換
                    FloodPointSelecting(this, point, state);
                } else {
                    int x = point.X / m_zoomratio;
                    int y = point.Y / m_zoomratio;
                    Point pp = new Point(x, y);
                    pp.Offset(m_viewport_LT);			// View座標からイメージ座標に変換
                    FloodPointSelecting(this, pp, state);
                }
            }
        }
        /// <summary>
        /// p1 is the start and p2 the current or final end. In hover state 1, p2 is Point.Empty and
        /// is still offset, so it arrives as the viewport's top-left.
        /// </summary>
        private void OnDrawLineSelecting(Point p1, Point p2, int state) {
            if (DrawLineSelecting != null) {
                if (m_zoomratio == 1) {
                    p1.Offset(m_viewport_LT);			// View座標からイメージ座標に変換
                    p2.Offset(m_viewport_LT);			// View座標からイメージ座標に変換
                    DrawLineSelecting(this, p1, p2, state);
                } else {
                    int x = p1.X / m_zoomratio;
                    int y = p1.Y / m_zoomratio;
                    Point pp1 = new Point(x, y);
                    x = p2.X / m_zoomratio;
                    y = p2.Y / m_zoomratio;
                    Point pp2 = new Point(x, y);
                    pp1.Offset(m_viewport_LT);			// View座標からイメージ座標に変換
                    pp2.Offset(m_viewport_LT);			// View座標からイメージ座標に変換
                    DrawLineSelecting(this, pp1, pp2, state);
                }
            }
        }
        /// <summary>
        /// Location and size are each divided by the zoom. State 1 is hover with zero size, 2 a
        /// drag update, 0 a cancel, and 3 to 7 a release, chosen in OnMouseUp.
        /// </summary>
        private void OnDrawRectangleSelecting(Rectangle rect, int state) {
            if (DrawRectangleSelecting != null) {
                if (m_zoomratio == 1) {
                    rect.Offset(m_viewport_LT);			// View座標からイメージ座標に変換
                    DrawRectangleSelecting(this, rect, state);
                } else {
                    int x = rect.Left / m_zoomratio;
                    int y = rect.Top / m_zoomratio;
                    int w = rect.Width / m_zoomratio;
                    int h = rect.Height / m_zoomratio;
                    Rectangle r = new Rectangle(x, y, w, h);
                    r.Offset(m_viewport_LT);			// View座標からイメージ座標に変換
                    DrawRectangleSelecting(this, r, state);
                }
            }
        }
        /// <summary>
        /// State 1 (hover) sends one point. States 2 (press) and 3 (drag) both store and send the
        /// point. State 4 (release) sends all stored points and clears them, and other states send
        /// null and clear.
        /// </summary>
        private void OnDrawFingerSelecting(Point point, int state) {
            if (DrawFingerSelecting != null) {
                Point pp;
                if (m_zoomratio == 1) {
                    pp = point;
                } else {
                    int x = point.X / m_zoomratio;
                    int y = point.Y / m_zoomratio;
                    pp = new Point(x, y);
                }
                pp.Offset(m_viewport_LT);			// View座標からイメージ座標に変換
                if (state == 1) {
                    Point[] array = new Point[1];
                    array[0] = pp;
                    DrawFingerSelecting(this, array, state);
                } else if (state == 2 || state == 3) {
                    m_list_fingerPoints.Add(pp);
                    Point[] array = new Point[1];
                    array[0] = pp;
                    DrawFingerSelecting(this, array, state);
                } else if (state == 4) {
                    var array = m_list_fingerPoints.ToArray();
                    DrawFingerSelecting(this, array, state);
                    m_list_fingerPoints.Clear();
                } else {
                    DrawFingerSelecting(this, null, state);
                    m_list_fingerPoints.Clear();
                }
            }
        }


        // メッセージハンドラ
        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left) {
                if (m_msmove_action == 1) {		// 新規追加モードのとき
                    m_msmove_action = 2;			// マスクを変更するモードにする
                    m_beforeRect_Vi = Rectangle.Empty;
                    // The press point is rounded up to a zoom cell edge; for example, x=9 at zoom
                    // 4 becomes 12.
                    m_startPoint_Vi = _AdjustViPoint(e.X, e.Y);
                } else if (m_msmove_action == 0 && m_grip_state != 0) {	// マスクの選択状態のとき
                    m_msmove_action = 2;			// マスクを変更するモードにする
                    m_beforeRect_Vi = m_trackerRect_Vi;
                    m_startPoint_Vi = _AdjustViPoint(e.X, e.Y);
                    _DrawReversibleBox(m_beforeRect_Vi);
                    Cursor.Clip = this.RectangleToScreen(this.ClientRectangle);			// カーソルのクリッピング

                } else if (m_msmove_action == 3) {	// 張り付け位置を決める
                    m_msmove_action = 0;
                    this.Cursor = Cursors.Default;
                    Cursor.Clip = Rectangle.Empty;
                    // Paste release: the box becomes image pixels, then shifts right or down if it
                    // starts left of or above the image, and left or up if it ends past the right
                    // or bottom edge. For example, in an image 100 wide, a box at x=-5 with width
                    // 20 shifts by 5 to x=0.
                    Rectangle rect = _CalcNoZoomedRectangle(m_beforeRect_Vi);
                    rect.Offset(m_viewport_LT);
                    int x = (rect.Left < 0) ? (0 - rect.Left) : 0;
                    int y = (rect.Top < 0) ? (0 - rect.Top) : 0;
                    rect.Offset(x, y);
                    x = (rect.Right > m_image_rect.Right) ? m_image_rect.Right - rect.Right : 0;
                    y = (rect.Bottom > m_image_rect.Bottom) ? m_image_rect.Bottom - rect.Bottom : 0;
                    rect.Offset(x, y);
                    this.OnPasteRectangleSelected(rect);
                } else if (m_msmove_action == 4) {	// 選択していたPixelをOnPixelPoint()に知らせる
                    m_msmove_action = 0;
                    // Rounded down to the cell containing the press; for example, x=9 at zoom 4
                    // becomes 8, which the raiser divides to image pixel 2.
                    Point pt = _AdjustViPointROUND(e.X, e.Y);
                    this.Cursor = Cursors.Default;
                    Cursor.Clip = Rectangle.Empty;
                    this.OnPixelPointSelecting(pt, 1);
                } else if (m_msmove_action == 5) {	// 選択していたPocketをOnPotPoint()に知らせる
                    m_msmove_action = 0;
                    Point pt = _AdjustViPointROUND(e.X, e.Y);
                    this.Cursor = Cursors.Default;
                    Cursor.Clip = Rectangle.Empty;
                    this.OnPotPointSelecting(pt, 1);
                } else if (m_msmove_action == 6) {	// Flood
                    // The mode is kept, so the next left click fills again.
                    Point pt = _AdjustViPointROUND(e.X, e.Y);
                    this.OnFloodPointSelecting(pt, 1);
                } else if (m_msmove_action == 7) {	// 指描モード0へ
                    // The press is reported as state 2 and stored, starting a stroke.
                    m_msmove_action = 8;
                    Point pt = _AdjustViPointROUND(e.X, e.Y);
                    OnDrawFingerSelecting(pt, 2);
                    Invalidate();
                } else if (m_msmove_action == 9) {	// 点描モード0へ
                    // The first dot is painted at the press point and stored.
                    m_msmove_action = 10;
                    Point pt = _AdjustViPointROUND(e.X, e.Y);
                    this.OnDrawPixelSelecting(pt, 2);
                } else if (m_msmove_action == 11) {	// 直線描画モード0へ
                    // The start point also becomes the current end, so the first drag step has a
                    // zero-length line to erase.
                    m_msmove_action = 12;
                    m_startPoint_Vi = _AdjustViPointROUND(e.X, e.Y);
                    m_beforePoint_Vi = m_startPoint_Vi;
                } else if (m_msmove_action == 13 || m_msmove_action == 15 || m_msmove_action == 17 || m_msmove_action == 19 || m_msmove_action == 21) {	// 角丸四角/四角/丸/フリー描画モード0へ
                    m_msmove_action++;
                    m_beforeRect_Vi = Rectangle.Empty;
                    m_startPoint_Vi = _AdjustViPointROUND(e.X, e.Y);
                }
            } else if (e.Button == MouseButtons.Right) {
                // A right click inside the tracker but off every grip (code 68) deletes the
                // selection. On a grip or outside the tracker, nothing happens here.
                if (m_msmove_action == 0 && m_grip_state == 68) {	// 選択枠を削除
                    this.Cursor = Cursors.Default;
                    m_grip_state = 0;
                    _BackupParentContextMenu();
                    base.Invalidate();
                    _ClearTracker();
                    this.OnTrackerChanged();

                } else if (m_msmove_action == 1) {		// 枠新規追加モードのとき
                    m_msmove_action = 0;
                    _BackupParentContextMenu();
                    this.Cursor = Cursors.Default;
                    Cursor.Clip = Rectangle.Empty;
                    this.OnTrackerChanged();
                } else if (m_msmove_action == 2) {		// マスク新規追加で決める途中のとき
                    // Cancelling a drag leaves m_trackerRect as it was before the drag; the
                    // repaint wipes the inverted box.
                    m_msmove_action = 0;
                    _BackupParentContextMenu();
                    this.Cursor = Cursors.Default;
                    Cursor.Clip = Rectangle.Empty;
                    base.Invalidate();
                    this.OnTrackerChanged();
                } else if (m_msmove_action == 3) {		// 張り付け枠の選択中
                    m_msmove_action = 0;
                    _BackupParentContextMenu();
                    this.Cursor = Cursors.Default;
                    Cursor.Clip = Rectangle.Empty;
                    base.Invalidate();
                    this.OnPasteRectangleSelected(Rectangle.Empty);
                } else if (m_msmove_action == 4) {	// 現在の座標を得るモードのとき
                    m_msmove_action = 0;
                    _BackupParentContextMenu();
                    this.Cursor = Cursors.Default;
                    Cursor.Clip = Rectangle.Empty;
                    this.OnPixelPointSelecting(Point.Empty, 0);
                } else if (m_msmove_action == 5) {	// ポットを得るモードのとき
                    m_msmove_action = 0;
                    _BackupParentContextMenu();
                    this.Cursor = Cursors.Default;
                    Cursor.Clip = Rectangle.Empty;
                    this.OnPotPointSelecting(Point.Empty, 0);
                } else if (m_msmove_action == 6) {	// FIllポットを得るモードのとき
                    m_msmove_action = 0;
                    _BackupParentContextMenu();
                    this.Cursor = Cursors.Default;
                    Cursor.Clip = Rectangle.Empty;
                    this.OnFloodPointSelecting(Point.Empty, 0);
                } else if (m_msmove_action == 7 || m_msmove_action == 8) {	// 指描モード0へ
                    m_msmove_action = 0;
                    _BackupParentContextMenu();
                    this.Cursor = Cursors.Default;
                    Cursor.Clip = Rectangle.Empty;
                    this.OnDrawFingerSelecting(Point.Empty, 0);
                    Invalidate();
                } else if (m_msmove_action == 9 || m_msmove_action == 10) {	// 点描モード0へ
                    m_msmove_action = 0;
                    _BackupParentContextMenu();
                    this.Cursor = Cursors.Default;
                    Cursor.Clip = Rectangle.Empty;
                    this.OnDrawPixelSelecting(Point.Empty, 0);
                    Invalidate();
                } else if (m_msmove_action == 11 || m_msmove_action == 12) {	// 直線描画モード0へ
                    m_msmove_action = 0;
                    _BackupParentContextMenu();
                    this.Cursor = Cursors.Default;
                    Cursor.Clip = Rectangle.Empty;
                    this.OnDrawLineSelecting(Point.Empty, Point.Empty, 0);
                    Invalidate();
                } else if (m_msmove_action >= 13 && m_msmove_action <= 22) {	// 角丸四角/四角/丸描画モード0/１へ
                    m_msmove_action = 0;
                    _BackupParentContextMenu();
                    this.Cursor = Cursors.Default;
                    Cursor.Clip = Rectangle.Empty;
                    this.OnDrawRectangleSelecting(Rectangle.Empty, 0);
                    Invalidate();
                }
            }

        }

        /// <summary>
        /// Restores the grandparent's context menu on any button release, then finishes the
        /// left-button drag of the current mode.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            _RestoreParentContextMenu();
            if (e.Button == MouseButtons.Left) {
                if (m_msmove_action == 0) {			// 選択状態も新規追加モードにあらず
                    //  何もしない
                } else if (m_msmove_action == 2) {	// マスク変更の最中に離したとき
                    m_msmove_action = 0;
                    this.Cursor = Cursors.Default;
                    Cursor.Clip = Rectangle.Empty;
                    // Only a drag with positive width and height becomes the tracker; otherwise
                    // m_trackerRect stays unchanged. Example: zoom 4 and box (8,8,40,24) give
                    // (2,2,10,6). Viewport (30,0) makes that (32,2,10,6). In a 40-wide image, the
                    // right edge 42 is pulled back by 2 to x=30.
                    if (m_beforeRect_Vi.Width > 0 && m_beforeRect_Vi.Height > 0) {
                        m_trackerRect = _CalcNoZoomedRectangle(m_beforeRect_Vi);
                        m_trackerRect.Offset(m_viewport_LT);
                        // Capping the size first means the two shifts below can always fit the box
                        // inside the image.
                        m_trackerRect.Width = Math.Min(m_trackerRect.Width, m_image_rect.Width);
                        m_trackerRect.Height = Math.Min(m_trackerRect.Height, m_image_rect.Height);
                        int x = (m_trackerRect.Left < 0) ? (0 - m_trackerRect.Left) : 0;
                        int y = (m_trackerRect.Top < 0) ? (0 - m_trackerRect.Top) : 0;
                        m_trackerRect.Offset(x, y);
                        x = (m_trackerRect.Right > m_image_rect.Right) ? (m_image_rect.Right - m_trackerRect.Right) : 0;
                        y = (m_trackerRect.Bottom > m_image_rect.Bottom) ? (m_image_rect.Bottom - m_trackerRect.Bottom) : 0;
                        m_trackerRect.Offset(x, y);
                        _CalcTrackerGrip();
                    }
                    base.Invalidate();
                    this.OnTrackerChanged();
                } else if (m_msmove_action == 8) {	// 指描モード1を終わりパイプラインする
                    // The release point is reported as state 4 along with every stored point, and
                    // the mode returns to 7 for another stroke.
                    Point pt = _AdjustViPointROUND(e.X, e.Y);
                    OnDrawFingerSelecting(pt, 4);
                    m_msmove_action = 7;
                } else if (m_msmove_action == 10) {	// 点描モード1を終わりパイプラインする
                    Point pt = _AdjustViPointROUND(e.X, e.Y);
                    this.OnDrawPixelSelecting(pt, 3);
                    Invalidate();
                    m_msmove_action = 9;
                } else if (m_msmove_action == 12) {	// 直線描画モード1を終わりパイプラインする
                    // The final line uses the last move's end point, not the release position. The
                    // repaint that follows wipes the inverted line.
                    this.OnDrawLineSelecting(m_startPoint_Vi, m_beforePoint_Vi, 3);
                    Invalidate();
                    m_msmove_action = 11;
                } else if (m_msmove_action == 14 || m_msmove_action == 16 || m_msmove_action == 18 || m_msmove_action == 20 || m_msmove_action == 22) {	// 角丸四角/四角/丸/フリー描画モード1を終わりパイプラインする
                    // Release states: 3 for the normal rectangle, 4 for rounded, 5 for ellipse
                    // without fill, 6 for filled ellipse and 7 for the free rectangle.
                    if (m_msmove_action == 14) {
                        this.OnDrawRectangleSelecting(m_beforeRect_Vi, 3);
                    } else if (m_msmove_action == 16) {
                        this.OnDrawRectangleSelecting(m_beforeRect_Vi, 4);
                    } else if (m_msmove_action == 18) {
                        this.OnDrawRectangleSelecting(m_beforeRect_Vi, 5);
                    } else if (m_msmove_action == 20) {
                        this.OnDrawRectangleSelecting(m_beforeRect_Vi, 6);
                    } else {
                        this.OnDrawRectangleSelecting(m_beforeRect_Vi, 7);
                    }
                    Invalidate();
                    // Back to the odd waiting state, so another shape can be drawn.
                    m_msmove_action--;
                }
            }
        }

        /// <summary>
        /// While idle with a tracker, hit-tests the grips to choose the cursor and m_grip_state. In
        /// other modes it updates rubber-band feedback and raises the mode's event.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            if (m_msmove_action == 0 && m_trackerRect_Vi != Rectangle.Empty) {	// 特になし
                Point p = new Point(e.X, e.Y);
                // Corners are tested before edge middles and the body, so where small grips
                // overlap, the first match wins.
                if (m_trackerRect_LT.Contains(p)) {
                    this.Cursor = Cursors.SizeNWSE;
                    m_grip_state = 17;
                } else if (m_trackerRect_RT.Contains(p)) {
                    this.Cursor = Cursors.SizeNESW;
                    m_grip_state = 33;
                } else if (m_trackerRect_LB.Contains(p)) {
                    this.Cursor = Cursors.SizeNESW;
                    m_grip_state = 18;
                } else if (m_trackerRect_RB.Contains(p)) {
                    this.Cursor = Cursors.SizeNWSE;
                    m_grip_state = 34;
                } else if (m_trackerRect_TM.Contains(p)) {
                    this.Cursor = Cursors.SizeNS;
                    m_grip_state = 65;
                } else if (m_trackerRect_BM.Contains(p)) {
                    this.Cursor = Cursors.SizeNS;
                    m_grip_state = 66;
                } else if (m_trackerRect_LM.Contains(p)) {
                    this.Cursor = Cursors.SizeWE;
                    m_grip_state = 20;
                } else if (m_trackerRect_RM.Contains(p)) {
                    this.Cursor = Cursors.SizeWE;
                    m_grip_state = 36;
                } else if (m_trackerRect_Vi.Contains(p)) {
                    this.Cursor = Cursors.SizeAll;
                    m_grip_state = 68;
                } else {
                    this.Cursor = Cursors.Default;
                    m_grip_state = 0;
                }
            } else if (m_msmove_action == 1) {	// 新規追加中のとき
                Point pt = _AdjustViPointROUND(e.X, e.Y);
                OnTrackerSelecting(pt);
            } else if (m_msmove_action == 2) {	// マスクの大きさ変更中のとき
                // Rounded up to cell edges, so a box edge lands on a zoomed pixel boundary.
                Point pt = _AdjustViPoint(e.X, e.Y);
                int dx, dy;
                // Grip code 0 here means a new tracker. The box spans from the press point to the
                // cursor, with one extra pixel at zoom 1 so that the cursor pixel is included.
                if (m_grip_state == 0) {
                    _CalcDeltaType2(pt, out dx, out dy);
                    // Square shape: for example, dx 30 and dy 20 give a 20x20 box.
                    if (m_tracker_shape == 0) {		// 正方形
                        if (dx > dy) {
                            dx = dy;
                        } else if (dx < dy) {
                            dy = dx;
                        }
                    }
                    _DrawReversibleBox(m_beforeRect_Vi);
                    m_beforeRect_Vi = new Rectangle(m_startPoint_Vi.X, m_startPoint_Vi.Y, dx, dy);
                    _DrawReversibleBox(m_beforeRect_Vi);
                } else if (m_grip_state == 68) {
                    _CalcDeltaType1(pt, out dx, out dy);
                    _DrawReversibleBox(m_beforeRect_Vi);
                    m_beforeRect_Vi.Offset(dx, dy);
                    _DrawReversibleBox(m_beforeRect_Vi);
                    m_startPoint_Vi = pt;
                } else {
                    // A grip drag moves only the edges that grip owns, while Rectangle.FromLTRB
                    // keeps the opposite edges fixed. For example, code 33 (top-right) moves Right
                    // by dx and Top by dy.
                    _DrawReversibleBox(m_beforeRect_Vi);
                    _CalcDeltaType1(pt, out dx, out dy);
                    switch (m_grip_state) {
                        case 17:
                            int x = m_beforeRect_Vi.Left + dx;
                            int y = m_beforeRect_Vi.Top + dy;
                            m_beforeRect_Vi = Rectangle.FromLTRB(x, y, m_beforeRect_Vi.Right, m_beforeRect_Vi.Bottom);
                            break;
                        case 18:
                            x = m_beforeRect_Vi.Left + dx;
                            int w = m_beforeRect_Vi.Bottom + dy;
                            m_beforeRect_Vi = Rectangle.FromLTRB(x, m_beforeRect_Vi.Top, m_beforeRect_Vi.Right, w);
                            break;
                        case 33:
                            w = m_beforeRect_Vi.Right + dx;
                            y = m_beforeRect_Vi.Top + dy;
                            m_beforeRect_Vi = Rectangle.FromLTRB(m_beforeRect_Vi.Left, y, w, m_beforeRect_Vi.Bottom);
                            break;
                        case 34:
                            w = m_beforeRect_Vi.Right + dx;
                            int h = m_beforeRect_Vi.Bottom + dy;
                            m_beforeRect_Vi = Rectangle.FromLTRB(m_beforeRect_Vi.Left, m_beforeRect_Vi.Top, w, h);
                            break;
                        case 65:
                            y = m_beforeRect_Vi.Top + dy;
                            m_beforeRect_Vi = Rectangle.FromLTRB(m_beforeRect_Vi.Left, y, m_beforeRect_Vi.Right, m_beforeRect_Vi.Bottom);
                            break;
                        case 66:
                            h = m_beforeRect_Vi.Bottom + dy;
                            m_beforeRect_Vi = Rectangle.FromLTRB(m_beforeRect_Vi.Left, m_beforeRect_Vi.Top, m_beforeRect_Vi.Right, h);
                            break;
                        case 20:
                            x = m_beforeRect_Vi.Left + dx;
                            m_beforeRect_Vi = Rectangle.FromLTRB(x, m_beforeRect_Vi.Top, m_beforeRect_Vi.Right, m_beforeRect_Vi.Bottom);
                            break;
                        case 36:
                            w = m_beforeRect_Vi.Right + dx;
                            m_beforeRect_Vi = Rectangle.FromLTRB(m_beforeRect_Vi.Left, m_beforeRect_Vi.Top, w, m_beforeRect_Vi.Bottom);
                            break;
                        // Codes 19 and 35 leave the box unchanged.
                        case 19:
                            break;
                        case 35:
                            break;
                    }
                    _DrawReversibleBox(m_beforeRect_Vi);
                    m_startPoint_Vi = pt;
                }
                // The box is reported even when its size is zero or negative and so is not drawn.
                OnTrackerSelecting(m_beforeRect_Vi.Location, m_beforeRect_Vi.Size);
            } else if (m_msmove_action == 3) {	// マスク移動モード中
                // Moves by the step from the last point. m_startPoint_Vi starts at the origin,
                // where SelectPasteRectangle put the cursor.
                Point pt = _AdjustViPoint(e.X, e.Y);
                int x = pt.X - m_startPoint_Vi.X;
                int y = pt.Y - m_startPoint_Vi.Y;
                _DrawReversibleBox(m_beforeRect_Vi);
                m_beforeRect_Vi.Offset(x, y);
                _DrawReversibleBox(m_beforeRect_Vi);
                m_startPoint_Vi = pt;
                OnTrackerSelecting(m_beforeRect_Vi.Location, m_beforeRect_Vi.Size);
            } else if (m_msmove_action == 4) {	// Pixel取得決定モード中
                Point pt = _AdjustViPointROUND(e.X, e.Y);
                this.OnPixelPointSelecting(pt, 2);
            } else if (m_msmove_action == 5) {	// Pot取得決定モード中
                Point pt = _AdjustViPointROUND(e.X, e.Y);
                this.OnPotPointSelecting(pt, 2);
            } else if (m_msmove_action == 6) {	// Flood取得決定モード中
                Point pt = _AdjustViPointROUND(e.X, e.Y);
                this.OnFloodPointSelecting(pt, 2);
            } else if (m_msmove_action == 7) {	// 指描モード0中
                Point pt = _AdjustViPointROUND(e.X, e.Y);
                this.OnDrawFingerSelecting(pt, 1);
            } else if (m_msmove_action == 8) {	// 指描モード1中
                Point pt = _AdjustViPointROUND(e.X, e.Y);
                this.OnDrawFingerSelecting(pt, 3);
                Invalidate();
            } else if (m_msmove_action == 9) {	// 点描モード0中
                Point pt = _AdjustViPointROUND(e.X, e.Y);
                this.OnDrawPixelSelecting(pt, 1);
            } else if (m_msmove_action == 10) {	// 点描モード1中
                Point pt = _AdjustViPointROUND(e.X, e.Y);
                this.OnDrawPixelSelecting(pt, 2);
            } else if (m_msmove_action == 11) {	// 直線描画モード0中
                Point pt = _AdjustViPointROUND(e.X, e.Y);
                this.OnDrawLineSelecting(pt, Point.Empty, 1);
            } else if (m_msmove_action == 12) {	// 直線描画モード1中
                Point pt = _AdjustViPointROUND(e.X, e.Y);
                // Erase-then-draw: the old line is drawn again to remove it before the new one
                // appears.
                _DrawReversibleLine(m_startPoint_Vi, m_beforePoint_Vi);
                m_beforePoint_Vi = pt;
                _DrawReversibleLine(m_startPoint_Vi, m_beforePoint_Vi);
                this.OnDrawLineSelecting(m_startPoint_Vi, m_beforePoint_Vi, 2);
            } else if (m_msmove_action == 13 || m_msmove_action == 15 || m_msmove_action == 17 || m_msmove_action == 19 || m_msmove_action == 21) {	// 角丸四角/四角/丸/フリー描画モード0中
                Point pt = _AdjustViPointROUND(e.X, e.Y);
                // Hover reports a zero-size rectangle at the snapped cursor.
                Rectangle rect = new Rectangle(pt, Size.Empty);
                OnDrawRectangleSelecting(rect, 1);
            } else if (m_msmove_action == 14 || m_msmove_action == 16 || m_msmove_action == 18 || m_msmove_action == 20 || m_msmove_action == 22) {	// 角丸四角/四角/丸/フリー描画モード1中
                // The box runs from the press point to the cursor, with one extra pixel at zoom 1,
                // as for a new tracker. A box dragged up or left has a negative size; it is not
                // drawn but is still reported.
                Point pt = _AdjustViPoint(e.X, e.Y);
                int w, h;
                if (m_zoomratio == 1) {
                    w = pt.X - m_startPoint_Vi.X + 1;
                    h = pt.Y - m_startPoint_Vi.Y + 1;
                } else {
                    w = pt.X - m_startPoint_Vi.X;
                    h = pt.Y - m_startPoint_Vi.Y;
                }
                _DrawReversibleRectangle(m_beforeRect_Vi);
                m_beforeRect_Vi = new Rectangle(m_startPoint_Vi.X, m_startPoint_Vi.Y, w, h);
                _DrawReversibleRectangle(m_beforeRect_Vi);
                OnDrawRectangleSelecting(m_beforeRect_Vi, 2);
            }
        }

        /// <summary>
        /// Grips are recomputed on every paint, so zoom or viewport changes made through the
        /// properties appear once the control repaints. With no tracker, nothing is drawn over the
        /// image.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe) {
            base.OnPaint(pe);
            if (m_trackerRect != Rectangle.Empty) {
                _CalcTrackerGrip();
                _DrawOverwriteBox(pe.Graphics);
            }
        }



        // メソッド
        // 一時的に親ウィンドウのコンテクストメニューを解除する
        private void _BackupParentContextMenu() {
            // Needs a parent and a grandparent; without them this throws. The grandparent's menu
            // is stored, then removed.
            System.Windows.Forms.Control parent = this.Parent.Parent;
            m_backup_Contextmenu = parent.ContextMenuStrip;
            parent.ContextMenuStrip = null;
        }
        // 一時的に親ウィンドウのコンテクストメニューを元に戻す
        private void _RestoreParentContextMenu() {
            // Puts the menu back only if the grandparent still has none, so a menu assigned in the
            // meantime is kept.
            if (m_backup_Contextmenu != null) {
                System.Windows.Forms.Control parent = this.Parent.Parent;
                if (parent.ContextMenuStrip == null) {
                    parent.ContextMenuStrip = m_backup_Contextmenu;
                }
            }
        }
        // 拡大画素の境界に合わせる（切り上げ）
        private Point _AdjustViPoint(int x, int y) {
            // Rounds up to a multiple of the zoom r as (x + r - 1) / r * r. For example, with r=4,
            // x=9 gives 12 and x=8 stays 8.
            if (m_zoomratio == 1) {
                return new Point(x, y);
            } else {
                int px = (x + m_zoomratio - 1) / m_zoomratio;
                int py = (y + m_zoomratio - 1) / m_zoomratio;
                return new Point(px * m_zoomratio, py * m_zoomratio);
            }
        }
        // 拡大画素の境界に合わせる（切り下げ）
        private Point _AdjustViPointROUND(int x, int y) {
            // Rounds down to a multiple of the zoom, the top-left of the zoomed cell under the
            // cursor; for example, with r=4, x=11 gives 8.
            if (m_zoomratio == 1) {
                return new Point(x, y);
            } else {
                int px = x / m_zoomratio;
                int py = y / m_zoomratio;
                return new Point(px * m_zoomratio, py * m_zoomratio);
            }
        }
        /// <summary>
        /// Step since m_startPoint_Vi, used for moves and grip drags, where the anchor is updated
        /// after each event.
        /// </summary>
        private void _CalcDeltaType1(Point pt, out int deltx, out int delty) {
            deltx = pt.X - m_startPoint_Vi.X;
            delty = pt.Y - m_startPoint_Vi.Y;
        }
        /// <summary>
        /// Size from the anchor to the point. At zoom 1, one is added so both end pixels count; for
        /// example, 10 to 19 gives 10. At larger zooms, the rounded-up point already lies on the
        /// far cell edge.
        /// </summary>
        private void _CalcDeltaType2(Point pt, out int deltx, out int delty) {
            if (m_zoomratio == 1) {
                deltx = pt.X - m_startPoint_Vi.X + 1;
                delty = pt.Y - m_startPoint_Vi.Y + 1;
            } else {
                deltx = pt.X - m_startPoint_Vi.X;
                delty = pt.Y - m_startPoint_Vi.Y;
            }
        }
        /// <summary>
        /// Divides location and size by the zoom, truncating; with view values on cell edges the
        /// division is exact. For example, (8,8,40,24) at zoom 4 gives (2,2,10,6). The viewport is
        /// not added here, so callers offset the result.
        /// </summary>
        private Rectangle _CalcNoZoomedRectangle(Rectangle rect) {
            if (m_zoomratio == 1) {
                return rect;
            } else {
                int x = rect.Left / m_zoomratio;
                int y = rect.Top / m_zoomratio;
                int w = rect.Width / m_zoomratio;
                int h = rect.Height / m_zoomratio;
                return new Rectangle(x, y, w, h);
            }
        }
        // 枠を描く
        private void _DrawOverwriteBox(Graphics g) {
            // Draws the frame in solid yellow overlaid with red dots, then fills each existing
            // grip in black. It draws into the paint Graphics, so it lasts until the next repaint.
            if (m_trackerRect_Vi != Rectangle.Empty) {
                Pen p1 = new Pen(Brushes.Yellow);
                Pen p2 = new Pen(Brushes.Red);
                p2.DashStyle = DashStyle.Dot;
                g.DrawRectangle(p1, m_trackerRect_Vi);
                g.DrawRectangle(p2, m_trackerRect_Vi);
                p1.Dispose();
                p2.Dispose();
                if (m_trackerRect_LT != Rectangle.Empty) {
                    g.FillRectangle(Brushes.Black, m_trackerRect_LT);
                }
                if (m_trackerRect_RT != Rectangle.Empty) {
                    g.FillRectangle(Brushes.Black, m_trackerRect_RT);
                }
                if (m_trackerRect_RB != Rectangle.Empty) {
                    g.FillRectangle(Brushes.Black, m_trackerRect_RB);
                }
                if (m_trackerRect_LB != Rectangle.Empty) {
                    g.FillRectangle(Brushes.Black, m_trackerRect_LB);
                }
                if (m_trackerRect_TM != Rectangle.Empty) {
                    g.FillRectangle(Brushes.Black, m_trackerRect_TM);
                }
                if (m_trackerRect_BM != Rectangle.Empty) {
                    g.FillRectangle(Brushes.Black, m_trackerRect_BM);
                }
                if (m_trackerRect_LM != Rectangle.Empty) {
                    g.FillRectangle(Brushes.Black, m_trackerRect_LM);
                }
                if (m_trackerRect_RM != Rectangle.Empty) {
                    g.FillRectangle(Brushes.Black, m_trackerRect_RM);
                }
            }
        }
        private void _DrawReversibleBox(Rectangle rect) {
            // Inverts the outline one pixel up and left of rect, and skips Empty or non-positive
            // sizes. Because a skipped box is skipped again when erased, paired calls still cancel
            // out.
            if (rect == Rectangle.Empty) {
                return;
            }
            if (rect.Width > 0 && rect.Height > 0) {
                Graphics g = this.CreateGraphics();
                IntPtr hdc = g.GetHdc();
                SetROP2(hdc, 6);	// R2_NOT;
                rect.Offset(-1, -1);
                MoveToEx(hdc, rect.Left, rect.Top, IntPtr.Zero);
                LineTo(hdc, rect.Right, rect.Top);
                LineTo(hdc, rect.Right, rect.Bottom);
                LineTo(hdc, rect.Left, rect.Bottom);
                LineTo(hdc, rect.Left, rect.Top);
                g.ReleaseHdc(hdc);
                g.Dispose();
            }
        }
        /// <summary>
        /// Same inverted outline as the box, without the one-pixel shift; used for the shape tools.
        /// </summary>
        private void _DrawReversibleRectangle(Rectangle rect) {
            if (rect == Rectangle.Empty) {
                return;
            }
            if (rect.Width > 0 && rect.Height > 0) {
                Graphics g = this.CreateGraphics();
                IntPtr hdc = g.GetHdc();
                SetROP2(hdc, 6);	// R2_NOT;
                MoveToEx(hdc, rect.Left, rect.Top, IntPtr.Zero);
                LineTo(hdc, rect.Right, rect.Top);
                LineTo(hdc, rect.Right, rect.Bottom);
                LineTo(hdc, rect.Left, rect.Bottom);
                LineTo(hdc, rect.Left, rect.Top);
                g.ReleaseHdc(hdc);
                g.Dispose();
            }
        }

        /// <summary>
        /// No size check is needed, since LineTo stops short of its end point and a zero-length
        /// line inverts nothing.
        /// </summary>
        private void _DrawReversibleLine(Point pt1, Point pt2) {
            Graphics g = this.CreateGraphics();
            IntPtr hdc = g.GetHdc();
            SetROP2(hdc, 6);	// R2_NOT;
            MoveToEx(hdc, pt1.X, pt1.Y, IntPtr.Zero);
            LineTo(hdc, pt2.X, pt2.Y);
            g.ReleaseHdc(hdc);
            g.Dispose();
        }


        // 枠の計算
        private void _CalcTrackerGrip() {
            Rectangle rect = m_trackerRect;
            rect.Offset(-m_viewport_LT.X, -m_viewport_LT.Y);
            Rectangle ViRect;
            if (m_zoomratio == 1) {
                ViRect = rect;
            } else {
                int x = rect.Left * m_zoomratio;
                int y = rect.Top * m_zoomratio;
                int w = rect.Width * m_zoomratio;
                int h = rect.Height * m_zoomratio;
                ViRect = new Rectangle(x, y, w, h);
            }
            m_trackerRect_Vi = ViRect;
            m_trackerRect_LT = new Rectangle(ViRect.Left, ViRect.Top, m_grip_size, m_grip_size);
            m_trackerRect_RB = new Rectangle(ViRect.Right - m_grip_size, ViRect.Bottom - m_grip_size, m_grip_size, m_grip_size);
            m_trackerRect_RT = Rectangle.Empty;
            m_trackerRect_LB = Rectangle.Empty;
            m_trackerRect_TM = Rectangle.Empty;
            m_trackerRect_BM = Rectangle.Empty;
            m_trackerRect_LM = Rectangle.Empty;
            m_trackerRect_RM = Rectangle.Empty;
            if (ViRect.Width >= (2 * m_grip_size) && ViRect.Height >= (2 * m_grip_size)) {
                m_trackerRect_RT = new Rectangle(ViRect.Right - m_grip_size, ViRect.Top, m_grip_size, m_grip_size);
                m_trackerRect_LB = new Rectangle(ViRect.Left, ViRect.Bottom - m_grip_size, m_grip_size, m_grip_size);
                if (ViRect.Width >= 5 * m_grip_size) {
                    int x = ViRect.Left + ViRect.Width / 2 - m_grip_size / 2;
                    m_trackerRect_TM = new Rectangle(x, ViRect.Top, m_grip_size, m_grip_size);
                    m_trackerRect_BM = new Rectangle(x, ViRect.Bottom - m_grip_size, m_grip_size, m_grip_size);
                }
                if (ViRect.Height >= 5 * m_grip_size) {
                    int y = ViRect.Top + ViRect.Height / 2 - m_grip_size / 2;
                    m_trackerRect_LM = new Rectangle(ViRect.Left, y, m_grip_size, m_grip_size);
                    m_trackerRect_RM = new Rectangle(ViRect.Right - m_grip_size, y, m_grip_size, m_grip_size);
                }
            }
        }

        // 枠情報クリアのメソッド
        private void _ClearTracker() {
            m_trackerRect = Rectangle.Empty;
            m_trackerRect_Vi = Rectangle.Empty;
            m_trackerRect_LT = Rectangle.Empty;
            m_trackerRect_RT = Rectangle.Empty;
            m_trackerRect_RB = Rectangle.Empty;
            m_trackerRect_LB = Rectangle.Empty;
            m_trackerRect_TM = Rectangle.Empty;
            m_trackerRect_BM = Rectangle.Empty;
            m_trackerRect_LM = Rectangle.Empty;
            m_trackerRect_RM = Rectangle.Empty;
            m_grip_state = 0;
        }
    }
}

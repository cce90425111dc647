/*
 * Restores the main form's state from the profile named by m_profile when it loads and writes it
 * back when it closes: file-dialog filters, option flags, window geometry, tool strip visibility
 * and docking, palette and tracker box placement, and image-processing parameters. Points and
 * colours are stored as comma-separated text, written with string.Format and read back through
 * _AnalyzeLocation and _AnalyzeColor, which return Empty values for malformed text. Each tool
 * strip's dock side is saved as the name of its parent panel. On load, the strips are grouped per
 * panel and joined in location order using DockInfo and DockInfoSort. The same partial class
 * handles MDI child activation, opening images dropped as files or as item records read from the
 * clipboard, and a Ctrl+Q shortcut that runs Q0 mask processing on the active child's selection.
 * Load starts the 100 ms timer and opens the first command-line argument, and close stops the
 * timer before saving.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Zalmevio;
using SD = System.Diagnostics;
using W32 = Zalmevio.Win32.CsWin32;

using CI = Bellato.CiItem;
using CD = Bellato.CiData;

namespace Bellato
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class Form1 : Form
    {
        #region ロード／セーブ

        /// <summary>
        /// ロードコールバック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            // 開くファイルダイアログの初期化
            StringBuilder sb = new StringBuilder();
            // フィルタ
            // ワイルドカードの連結は「;」
            // ファイルフィルタは「|」を使って連結
            sb.Append("全てのファイル|*.jpg;*.jpeg;*.tif;*.tiff;*.bmp;*.png;*.gif;*.tga;*.raw;*.q0|");
            // Each entry is a "display name|patterns" pair, and patterns within one entry are
            // joined with ';'. The leading entry combines every supported extension, so one choice
            // shows all openable types at once.
            sb.Append("JPEGファイル(*.jpg;*.jpeg)|*.jpg;*.jpeg|");
            sb.Append("Tiffファイル(*.tif;*.tiff)|*.tif;*.tiff|");
            sb.Append("BMPファイル(*.bmp)|*.bmp|");
            sb.Append("Pngファイル(*.png)|*.png|");
            sb.Append("Gifファイル(*.gif)|*.gif|");
            sb.Append("Targaファイル(*.tga)|*.tga|");
            sb.Append("HSI-Rawファイル(*.raw)|*.raw|");
            // The last pair has no trailing '|'. The Filter property needs an even number of
            // '|'-separated parts and throws ArgumentException otherwise, so every later edit must
            // keep this shape.
            sb.Append("Q0+IPRファイル(*.q0)|*.q0");
            openFileDialog1.Filter = sb.ToString();
            // ファイル名未定義
            openFileDialog1.FileName = "";

            // 保存ファイルダイアログの初期化
            sb.Remove(0, sb.Length);
            // フィルタ
            sb.Append("JPEGファイル(*.jpg)|*.jpg|");
            // Unlike the open filter, this filter has no combined entry: each of the eight pairs
            // lists exactly one format.
            sb.Append("Tiffファイル(*.tif)|*.tif|");
            sb.Append("BMPファイル(*.bmp)|*.bmp|");
            sb.Append("Pngファイル(*.png)|*.png|");
            sb.Append("Gifファイル(*.gif)|*.gif|");
            sb.Append("Targaファイル(*.tga)|*.TGA|");
            sb.Append("HSI-Rawファイル(*.raw)|*.RAW|");
            sb.Append("Q0+IPRファイル(*.q0)|*.Q0");
            saveFileDialog1.Filter = sb.ToString();
            // ファイル名未定義
            saveFileDialog1.FileName = "";


            // オプション
            m_cmn_pathname = W32.CsGetProfile("Option", "CmnPathName", "", m_profile);

            // Each CsGetProfile call reads one key from a section of m_profile, and the third
            // argument supplies the value and type to use when nothing is stored. NoqueryMdiClose
            // defaults to true while NoqueryAllClose defaults to false.
            m_noquery_allclose = W32.CsGetProfile("Option", "NoqueryAllClose", false, m_profile);
            m_noquery_mdiclose = W32.CsGetProfile("Option", "NoqueryMdiClose", true, m_profile);
            m_show_tbcaption = W32.CsGetProfile("Option", "ShowTBCaption", true, m_profile);
            m_tximrelation = W32.CsGetProfile("Option", "TBTxtImgRelation", 0, m_profile);
            m_inner_clipboard = W32.CsGetProfile("Option", "BuiltInClipBoard", false, m_profile);

            // Initial open and save folders default to an empty string when the profile has no
            // entry.
            m_folder_open = W32.CsGetProfile("Option", "InitialOpenFolder", "", m_profile);
            m_folder_save = W32.CsGetProfile("Option", "InitialSaveFolder", "", m_profile);

            // JPEG quality defaults to 85. It is read as a plain int with no range check here.
            m_save_quality_jpeg = W32.CsGetProfile("Option", "SaveJPEG_Quality", 85, m_profile);

            m_save_force24_bmp = W32.CsGetProfile("Option", "SaveBMP_Force24bpp", false, m_profile);
            m_save_force24_png = W32.CsGetProfile("Option", "SavePNG_Force24bpp", false, m_profile);

            m_save_force24_tiff = W32.CsGetProfile("Option", "SaveTIFF_Force24bpp", false, m_profile);
            // Unlike the boolean force-24bpp flags around it, the TIFF compression setting is an
            // int with a default of 1.
            m_save_compress_tiff = W32.CsGetProfile("Option", "SaveTIFF_Compress", 1, m_profile);

            m_save_force24_tga = W32.CsGetProfile("Option", "SaveTGA_Force24bpp", false, m_profile);

            m_print_allmdi = W32.CsGetProfile("Option", "PrintAllClients", false, m_profile);
            m_print_title = W32.CsGetProfile("Option", "PrintImageTitle", false, m_profile);
            m_print_datetime = W32.CsGetProfile("Option", "PrintDateTime", false, m_profile);

            // This flag gates the Ctrl+Q handler in Form1_KeyPress: when false, the shortcut
            // returns without doing anything.
            m_Q0mask_enable = W32.CsGetProfile("Option", "Q0MaskEnable", false, m_profile);

            // ウィンドウ配置
            int f_x = W32.CsGetProfile("Location", "Xpos", 0, m_profile);
            // The defaults are a position of 0,0 and a size of 800x600. Form1_FormClosed writes
            // these keys back only when the window ends in the Normal state, so a session that
            // ends maximized leaves the previous values in the profile.
            int f_y = W32.CsGetProfile("Location", "Ypos", 0, m_profile);
            int f_w = W32.CsGetProfile("Location", "Xsize", 800, m_profile);
            int f_h = W32.CsGetProfile("Location", "Ysize", 600, m_profile);
            DesktopLocation = new Point(f_x, f_y);
            Size = new Size(f_w, f_h);

            // ツールストリップ表示
            bool ts_s = W32.CsGetProfile("ShowStrip", "Standard", true, m_profile);
            bool ts_f = W32.CsGetProfile("ShowStrip", "Filter", true, m_profile);
            bool ts_c = W32.CsGetProfile("ShowStrip", "Color", true, m_profile);
            bool ts_e = W32.CsGetProfile("ShowStrip", "Edit", true, m_profile);
            bool ts_d = W32.CsGetProfile("ShowStrip", "Draw", true, m_profile);
            // The sixth flag covers statusStrip1 rather than a tool strip, but it is stored under
            // the same ShowStrip section.
            bool ts_b = W32.CsGetProfile("ShowStrip", "Status", true, m_profile);
            // ツールストリップのテキスト／イメージ関係
            _ChangeTBCaption(m_show_tbcaption, m_tximrelation);
            // ツールストリップをメニューから可視に
            toolStrip_Standard.Visible = ts_s;
            // Each bool sets both a strip's Visible property and its menu item's check mark, so
            // the two start in agreement.
            toolStrip_Filter.Visible = ts_f;
            toolStrip_Color.Visible = ts_c;
            toolStrip_Edit.Visible = ts_e;
            toolStrip_Draw.Visible = ts_d;
            statusStrip1.Visible = ts_b;
            toolStripMenuItem_TBStandard.Checked = ts_s;
            toolStripMenuItem_TBFilter.Checked = ts_f;
            toolStripMenuItem_TBColor.Checked = ts_c;
            toolStripMenuItem_TBEdit.Checked = ts_e;
            toolStripMenuItem_TBDraw.Checked = ts_d;
            toolStripMenuItem_Statusbar.Checked = ts_b;
            // ツールストリップ配置
            _LoadToolStripInfo(m_profile);

            // 画像処理パラメータ
            _LoadImProcessParameter(m_profile);

            // PaletteBox配置
            m_PaletteBoxVisible = W32.CsGetProfile("PaletteBox", "Show", false, m_profile);
            // A missing or malformed location gives Point.Empty, which is 0,0. The palette's alpha
            // value defaults to 255.
            m_PaletteBoxLocation = _AnalyzeLocation(W32.CsGetProfile("PaletteBox", "Locate", "", m_profile));
            m_PaletteBoxAlphaVal = W32.CsGetProfile("PaletteBox", "AlphaValue", 255, m_profile);
            // パレットボックスをメニューから可視に
            toolStripMenuItem_PaletteBox.Checked = m_PaletteBoxVisible;
            _ShowPaletteBox(m_PaletteBoxVisible);

            // TrackerBox配置
            m_TrackerBoxVisible = W32.CsGetProfile("TrackerBox", "Show", false, m_profile);
            // The tracker box has no alpha setting, only visibility and a location parsed the same
            // way as the palette box's.
            m_TrackerBoxLocation = _AnalyzeLocation(W32.CsGetProfile("TrackerBox", "Locate", "", m_profile));
            // トラッカーボックスをメニューから可視に
            toolStripMenuItem_TrackerBox.Checked = m_TrackerBoxVisible;
            _ShowTrackerBox(m_TrackerBoxVisible);

            // mdi子フォーム無し
            _ChangeMenu(false);
            // mdi子フォーム無し
            _ChangeButton(null);
            // タイマー開始
            timer1.Interval = 100; // 0.1sec
            // The timer runs every 100 ms from here on. Form1_FormClosed stops it before anything
            // is saved.
            timer1.Start();

            // 起動時子フォーム
            string[] eargv = System.Environment.GetCommandLineArgs();
            // Element 0 of GetCommandLineArgs is the program itself, so eargv[1] is the first real
            // argument. Any further arguments are ignored.
            if (eargv.Length > 1)
            {
                OpenCommandLineFile(eargv[1]);
            }

        }

        /// <summary>
        /// Only sets m_mainform_now_closing, so other code can tell that the main form is shutting
        /// down. The close is never cancelled here.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_mainform_now_closing = true;
        }

        /// <summary>
        /// 終了コールバック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // タイマー停止
            timer1.Stop();

            // 現在がノーマル(最大化していないで終わる)なら位置情報セーブ
            if (WindowState == FormWindowState.Normal)
            {
                // Window geometry, palette and tracker box placement, and tool strip layout are
                // all written only inside this Normal-state branch. The option keys below are
                // written in every case.
                W32.CsWriteProfile("Location", "Xpos", DesktopLocation.X, m_profile);
                W32.CsWriteProfile("Location", "Ypos", DesktopLocation.Y, m_profile);
                W32.CsWriteProfile("Location", "Xsize", Size.Width, m_profile);
                W32.CsWriteProfile("Location", "Ysize", Size.Height, m_profile);

                // PaletteBox位置セーブ
                string tx;
                // Locations are stored as "X,Y", the two-part form _AnalyzeLocation parses. For
                // example, Point(120,45) is written as "120,45" and read back as the same point.
                tx = string.Format("{0},{1}", m_PaletteBoxLocation.X, m_PaletteBoxLocation.Y);
                W32.CsWriteProfile("PaletteBox", "Locate", tx, m_profile);
                // Visibility is written as a bool so it matches the bool read with a false default
                // in Form1_Load.
                W32.CsWriteProfile("PaletteBox", "Show", m_PaletteBoxVisible, m_profile);
                W32.CsWriteProfile("PaletteBox", "AlphaValue", m_PaletteBoxAlphaVal, m_profile);
                // TrackerBox位置セーブ
                tx = string.Format("{0},{1}", m_TrackerBoxLocation.X, m_TrackerBoxLocation.Y);
                // Same "X,Y" text format as the palette box, read back by _AnalyzeLocation in
                // Form1_Load.
                W32.CsWriteProfile("TrackerBox", "Locate", tx, m_profile);
                W32.CsWriteProfile("TrackerBox", "Show", m_TrackerBoxVisible, m_profile);
                // ToolStrip配置セーブ
                _SaveToolStripInfo(m_profile);
            }

            // オプション変更
            W32.CsWriteProfile("Option", "CmnPathName", m_cmn_pathname, m_profile);
            // These option writes run whatever the window state, so option changes made during a
            // maximized session are still kept.
            W32.CsWriteProfile("Option", "RenderXPStyle", m_render_xpstyle, m_profile);
            W32.CsWriteProfile("Option", "NoqueryAllClose", m_noquery_allclose, m_profile);
            W32.CsWriteProfile("Option", "NoqueryMdiClose", m_noquery_mdiclose, m_profile);
            W32.CsWriteProfile("Option", "ShowTBCaption", m_show_tbcaption, m_profile);
            W32.CsWriteProfile("Option", "TBTxtImgRelation", m_tximrelation, m_profile);
            W32.CsWriteProfile("Option", "BuiltInClipBoard", m_inner_clipboard, m_profile);

            // Folder paths are written as the current strings, which may be empty if no folder was
            // ever set.
            W32.CsWriteProfile("Option", "InitialOpenFolder", m_folder_open, m_profile);
            W32.CsWriteProfile("Option", "InitialSaveFolder", m_folder_save, m_profile);

            // Quality is written back exactly as held, with no clamping.
            W32.CsWriteProfile("Option", "SaveJPEG_Quality", m_save_quality_jpeg, m_profile);

            W32.CsWriteProfile("Option", "SaveBMP_Force24bpp", m_save_force24_bmp, m_profile);
            W32.CsWriteProfile("Option", "SavePNG_Force24bpp", m_save_force24_png, m_profile);

            W32.CsWriteProfile("Option", "SaveTIFF_Force24bpp", m_save_force24_tiff, m_profile);
            W32.CsWriteProfile("Option", "SaveTIFF_Compress", m_save_compress_tiff, m_profile);

            W32.CsWriteProfile("Option", "SaveTGA_Force24bpp", m_save_force24_tga, m_profile);

            W32.CsWriteProfile("Option", "PrintAllClients", m_print_allmdi, m_profile);

            W32.CsWriteProfile("Option", "PrintImageTitle", m_print_title, m_profile);
            W32.CsWriteProfile("Option", "PrintDateTime", m_print_datetime, m_profile);

            // ツールストリップ表示状態
            W32.CsWriteProfile("ShowStrip", "Standard", toolStrip_Standard.Visible, m_profile);
            W32.CsWriteProfile("ShowStrip", "Filter", toolStrip_Filter.Visible, m_profile);
            W32.CsWriteProfile("ShowStrip", "Color", toolStrip_Color.Visible, m_profile);
            W32.CsWriteProfile("ShowStrip", "Edit", toolStrip_Edit.Visible, m_profile);
            W32.CsWriteProfile("ShowStrip", "Draw", toolStrip_Draw.Visible, m_profile);
            W32.CsWriteProfile("ShowStrip", "Status", statusStrip1.Visible, m_profile);

            // 画像処理パラメータ
            _SaveImProcessParameter(m_profile);

        }

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="fnm">ファイル名</param>
        private void _LoadToolStripInfo(string fnm)
        {
            // The strips are collected per dock side first, so that each panel's strips can be
            // sorted by saved location before any of them is joined.
            List<DockInfo> list_top = new List<DockInfo>();
            List<DockInfo> list_left = new List<DockInfo>();
            List<DockInfo> list_right = new List<DockInfo>();
            List<DockInfo> list_bottom = new List<DockInfo>();

            DockInfo di;
            string buf;
            // Strips whose saved dock text is empty, "Auto" or unrecognised are joined to the top
            // panel by row number, starting at 1. On a first run with no profile, all five fall
            // through: Standard goes to row 1, Filter to row 2, and so on up to Draw on row 5.
            int svindex = 1; // 初期インデックス

            // di is a struct, so List.Add stores a copy. Overwriting di.ts and di.pt for the next
            // strip leaves entries already in the lists unchanged.
            di.ts = toolStrip_Standard;
            di.pt = _AnalyzeLocation(W32.CsGetProfile("TSLocation", "Locate.Standard", "", fnm));
            buf = W32.CsGetProfile("TSLocation", "Dock.Standard", "", fnm);
            // The match is exact and case-sensitive against the names _AnalyzeTsParent produces
            // when saving.
            if (buf == "Top")
                list_top.Add(di);
            else if (buf == "Left")
                list_left.Add(di);
            else if (buf == "Right")
                list_right.Add(di);
            else if (buf == "Bottom")
                list_bottom.Add(di);
            else
                toolStripPanel_Top.Join(di.ts, svindex++); // Dock外は上段に強制配置


            di.ts = toolStrip_Filter;
            di.pt = _AnalyzeLocation(W32.CsGetProfile("TSLocation", "Locate.Filter", "", fnm));
            buf = W32.CsGetProfile("TSLocation", "Dock.Filter", "", fnm);
            if (buf == "Top")
                list_top.Add(di);
            else if (buf == "Left")
                list_left.Add(di);
            else if (buf == "Right")
                list_right.Add(di);
            else if (buf == "Bottom")
                list_bottom.Add(di);
            else
                toolStripPanel_Top.Join(di.ts, svindex++); // Dock外は上段に強制配置

            di.ts = toolStrip_Color;
            di.pt = _AnalyzeLocation(W32.CsGetProfile("TSLocation", "Locate.Color", "", fnm));
            buf = W32.CsGetProfile("TSLocation", "Dock.Color", "", fnm);
            if (buf == "Top")
                list_top.Add(di);
            else if (buf == "Left")
                list_left.Add(di);
            else if (buf == "Right")
                list_right.Add(di);
            else if (buf == "Bottom")
                list_bottom.Add(di);
            else
                toolStripPanel_Top.Join(di.ts, svindex++); // Dock外は上段に強制配置

            di.ts = toolStrip_Edit;
            di.pt = _AnalyzeLocation(W32.CsGetProfile("TSLocation", "Locate.Edit", "", fnm));
            buf = W32.CsGetProfile("TSLocation", "Dock.Edit", "", fnm);
            if (buf == "Top")
                list_top.Add(di);
            else if (buf == "Left")
                list_left.Add(di);
            else if (buf == "Right")
                list_right.Add(di);
            else if (buf == "Bottom")
                list_bottom.Add(di);
            else
                toolStripPanel_Top.Join(di.ts, svindex++); // Dock外は上段に強制配置

            // The five blocks differ only in the strip and the key suffix. A new strip needs a
            // block here and a matching one in _SaveToolStripInfo that uses the same suffix.
            di.ts = toolStrip_Draw;
            di.pt = _AnalyzeLocation(W32.CsGetProfile("TSLocation", "Locate.Draw", "", fnm));
            buf = W32.CsGetProfile("TSLocation", "Dock.Draw", "", fnm);
            if (buf == "Top")
                list_top.Add(di);
            else if (buf == "Left")
                list_left.Add(di);
            else if (buf == "Right")
                list_right.Add(di);
            else if (buf == "Bottom")
                list_bottom.Add(di);
            else
                toolStripPanel_Top.Join(di.ts, svindex++); // Dock外は上段に強制配置

            // Dock配置変更
            DockInfoSort eq = new DockInfoSort();

            // Sorting with DockInfoSort joins strips from smallest X to largest, then by Y.
            // Join(ToolStrip, Point) places each strip at its saved point in the panel's client
            // coordinates. An empty list is simply skipped.
            if (list_top.Count > 0)
            {
                list_top.Sort(eq);
                foreach (DockInfo buf2 in list_top)
                {
                    // Joining in sorted order means strips placed earlier are already on the panel
                    // when later, further-out ones arrive.
                    toolStripPanel_Top.Join(buf2.ts, buf2.pt);
                }
            }

            if (list_left.Count > 0)
            {
                list_left.Sort(eq);
                foreach (DockInfo buf2 in list_left)
                {
                    toolStripPanel_Left.Join(buf2.ts, buf2.pt);
                }
            }

            if (list_right.Count > 0)
            {
                list_right.Sort(eq);
                foreach (DockInfo buf2 in list_right)
                {
                    toolStripPanel_Right.Join(buf2.ts, buf2.pt);
                }
            }

            if (list_bottom.Count > 0)
            {
                list_bottom.Sort(eq);
                foreach (DockInfo buf2 in list_bottom)
                {
                    toolStripPanel_Bottom.Join(buf2.ts, buf2.pt);
                }
            }
        }

        /// <summary>
        /// セーブ
        /// </summary>
        /// <param name="fnm">ファイル名</param>
        private void _SaveToolStripInfo(string fnm)
        {
            // For each strip, this writes the dock side from _AnalyzeTsParent and the strip's
            // Location. Location is relative to the parent panel, which matches the point form
            // that _LoadToolStripInfo passes to Join.
            string buf;
            string tx;

            // toolStrip_Standard
            buf = _AnalyzeTsParent(toolStrip_Standard);
            // Formatted as "X,Y", e.g. "0,25" for a strip on a second row at the left edge.
            tx = string.Format("{0},{1}", toolStrip_Standard.Location.X, toolStrip_Standard.Location.Y);
            W32.CsWriteProfile("TSLocation", "Dock.Standard", buf, fnm);
            W32.CsWriteProfile("TSLocation", "Locate.Standard", tx, fnm);

            // toolStrip_Filter
            buf = _AnalyzeTsParent(toolStrip_Filter);
            tx = string.Format("{0},{1}", toolStrip_Filter.Location.X, toolStrip_Filter.Location.Y);
            W32.CsWriteProfile("TSLocation", "Dock.Filter", buf, fnm);
            W32.CsWriteProfile("TSLocation", "Locate.Filter", tx, fnm);

            // toolStrip_Color
            buf = _AnalyzeTsParent(toolStrip_Color);
            tx = string.Format("{0},{1}", toolStrip_Color.Location.X, toolStrip_Color.Location.Y);
            W32.CsWriteProfile("TSLocation", "Dock.Color", buf, fnm);
            W32.CsWriteProfile("TSLocation", "Locate.Color", tx, fnm);

            // toolStrip_Edit
            buf = _AnalyzeTsParent(toolStrip_Edit);
            tx = string.Format("{0},{1}", toolStrip_Edit.Location.X, toolStrip_Edit.Location.Y);
            W32.CsWriteProfile("TSLocation", "Dock.Edit", buf, fnm);
            W32.CsWriteProfile("TSLocation", "Locate.Edit", tx, fnm);

            // toolStrip_Draw
            buf = _AnalyzeTsParent(toolStrip_Draw);
            tx = string.Format("{0},{1}", toolStrip_Draw.Location.X, toolStrip_Draw.Location.Y);
            W32.CsWriteProfile("TSLocation", "Dock.Draw", buf, fnm);
            W32.CsWriteProfile("TSLocation", "Locate.Draw", tx, fnm);
        }

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="fnm">ファイル名</param>
        private void _LoadImProcessParameter(string fnm)
        {
            // 吸い取り色
            m_syring_color = _AnalyzeColor(W32.CsGetProfile("Parameter", "SyringColor", "0,0,0", fnm));

            // 描画ポットパラメータ
            m_pottype = W32.CsGetProfile("Parameter", "DrawPotType", 0, fnm);
            // The stored int is cast to byte. In the default unchecked context only the low 8 bits
            // survive, so a stored 300 becomes 44.
            m_potflood_maskbyte = (byte)W32.CsGetProfile("Parameter", "DrawPotFloodMask", 255, fnm);

            // 描画サイズパラメータ
            m_pensize_pixdraw = W32.CsGetProfile("Parameter", "DrawPixelPenSize", 1, fnm);
            // Line, rectangle, ellipse and pixel pen sizes default to 1; the finger size defaults
            // to 3.
            m_pensize_linedraw = W32.CsGetProfile("Parameter", "DrawLinePenSize", 1, fnm);
            m_pensize_rectdraw = W32.CsGetProfile("Parameter", "DrawRectPenSize", 1, fnm);
            m_pensize_elpsdraw = W32.CsGetProfile("Parameter", "DrawEllipsePenSize", 1, fnm);
            m_pixsize_fingdraw = W32.CsGetProfile("Parameter", "DrawFingerPixSize", 3, fnm);
            // メニューにチェック
            _CheckPotTypeMenu(m_pottype);
            // These calls bring the menu check marks in line with the values just read, so the
            // calls must follow the reads above.
            _SetFloodMaskValue(m_potflood_maskbyte);
            // The mesh value is always 8 at startup. _SaveImProcessParameter never writes it, so
            // it is not persisted.
            _SetMeshPixelValue(8);// ここは8で固定
            _CheckPenTypeMenu(m_pensize_pixdraw);
            _CheckLinePenSizeMenu(m_pensize_linedraw);
            _CheckRectPenSizeMenu(m_pensize_rectdraw);
            _CheckEllipsePenSizeMenu(m_pensize_elpsdraw);
            _CheckFingerSizeMenu(m_pixsize_fingdraw);

            // 新規作成パラメータ
            m_new_type = W32.CsGetProfile("Parameter", "NewType", 0, fnm);
            // A new image defaults to 512x384.
            m_new_width = W32.CsGetProfile("Parameter", "NewWidth", 512, fnm);
            m_new_height = W32.CsGetProfile("Parameter", "NewHeight", 384, fnm);
            // The default text is parsed the same way as a stored value. A malformed stored value
            // therefore gives Color.Empty, not the default colour.
            m_color1 = _AnalyzeColor(W32.CsGetProfile("Parameter", "NewColor1", "255,255,255", fnm));
            m_color2 = _AnalyzeColor(W32.CsGetProfile("Parameter", "NewColor2", "255,0,0", fnm));
            m_color3 = _AnalyzeColor(W32.CsGetProfile("Parameter", "NewColor3", "0,255,0", fnm));
            m_color4 = _AnalyzeColor(W32.CsGetProfile("Parameter", "NewColor4", "0,0,255", fnm));
        }

        /// <summary>
        /// セーブ
        /// </summary>
        /// <param name="fnm">ファイル名</param>
        private void _SaveImProcessParameter(string fnm)
        {
            // Colours are saved as "R,G,B" without alpha. For example, Color.FromArgb(255,0,0) is
            // written as "255,0,0". Color.Empty has all components 0, so it is written as "0,0,0"
            // and reloads as opaque black.
            string buf;

            // 吸い取り色
            buf = string.Format("{0},{1},{2}", m_syring_color.R, m_syring_color.G, m_syring_color.B);
            W32.CsWriteProfile("Parameter", "SyringColor", buf, fnm);

            // 描画ポットパラメータ
            W32.CsWriteProfile("Parameter", "DrawPotType", m_pottype, fnm);
            W32.CsWriteProfile("Parameter", "DrawPotFloodMask", m_potflood_maskbyte, fnm);

            // 描画サイズパラメータ
            W32.CsWriteProfile("Parameter", "DrawPixelPenSize", m_pensize_pixdraw, fnm);
            W32.CsWriteProfile("Parameter", "DrawLinePenSize", m_pensize_linedraw, fnm);
            W32.CsWriteProfile("Parameter", "DrawRectPenSize", m_pensize_rectdraw, fnm);
            W32.CsWriteProfile("Parameter", "DrawEllipsePenSize", m_pensize_elpsdraw, fnm);
            W32.CsWriteProfile("Parameter", "DrawFingerPixSize", m_pixsize_fingdraw, fnm);

            // 新規作成パラメータ
            W32.CsWriteProfile("Parameter", "NewType", m_new_type, fnm);
            // Width and height are written as plain ints, matching the int defaults used by the
            // loader.
            W32.CsWriteProfile("Parameter", "NewWidth", m_new_width, fnm);
            W32.CsWriteProfile("Parameter", "NewHeight", m_new_height, fnm);

            buf = string.Format("{0},{1},{2}", m_color1.R, m_color1.G, m_color1.B);
            W32.CsWriteProfile("Parameter", "NewColor1", buf, fnm);
            buf = string.Format("{0},{1},{2}", m_color2.R, m_color2.G, m_color2.B);
            W32.CsWriteProfile("Parameter", "NewColor2", buf, fnm);
            buf = string.Format("{0},{1},{2}", m_color3.R, m_color3.G, m_color3.B);
            W32.CsWriteProfile("Parameter", "NewColor3", buf, fnm);
            buf = string.Format("{0},{1},{2}", m_color4.R, m_color4.G, m_color4.B);
            W32.CsWriteProfile("Parameter", "NewColor4", buf, fnm);
        }

        /// <summary>
        /// 文字列のlocateを点に解析
        /// </summary>
        /// <param name="text_point">文字列</param>
        /// <returns></returns>
        private Point _AnalyzeLocation(string text_point)
        {
            // An empty string means no saved location. Because Point.Empty is also 0,0, a saved
            // "0,0" cannot be told apart from a missing entry. A null argument is not handled here
            // and would throw at Split.
            if (text_point == "")
            {
                return Point.Empty;
            }

            // 分割
            // XX,YY=>XX/YY
            string[] sbuf = text_point.Split(',');
            // 要素数チェック
            if (sbuf.Length != 2)
            {
                // Exactly two parts are required: "120" and "1,2,3" both give Point.Empty.
                return Point.Empty;
            }
            // 数値化
            Point pt;
            // Each part is trimmed, so "120, 45" gives (120,45). Text like "a,5" or an
            // out-of-range number throws, and the catch turns that into Point.Empty.
            try
            {
                int x = int.Parse(sbuf[0].Trim());
                int y = int.Parse(sbuf[1].Trim());
                pt = new Point(x, y);
            }
            catch
            {
                pt = Point.Empty;
            }
            return pt;
        }

        /// <summary>
        /// 文字列の色解析
        /// </summary>
        /// <param name="text_color">文字列</param>
        /// <returns></returns>
        private Color _AnalyzeColor(string text_color)
        {
            // An empty string gives Color.Empty. Otherwise the text must split into exactly three
            // parts.
            if (text_color == "")
            {
                return Color.Empty;
            }

            // 分割
            // RR,GG,BB=>RR/GG/BB
            string[] sbuf = text_color.Split(',');
            // 要素数チェック
            if (sbuf.Length != 3)
            {
                return Color.Empty;
            }
            // 数値化
            Color clr;
            // Color.FromArgb(r,g,b) creates an opaque colour and throws ArgumentException for any
            // component outside 0..255. For example, "256,0,0" is caught and gives Color.Empty,
            // just as "x,0,0" does.
            try
            {
                int r = int.Parse(sbuf[0].Trim());
                int g = int.Parse(sbuf[1].Trim());
                int b = int.Parse(sbuf[2].Trim());
                clr = Color.FromArgb(r, g, b);
            }
            catch
            {
                clr = Color.Empty;
            }
            return clr;
        }

        /// <summary>
        /// Parentを文字列に解析
        /// </summary>
        /// <param name="ts">対象ToolStrip</param>
        /// <returns></returns>
        private string _AnalyzeTsParent(ToolStrip ts)
        {
            
            // The direct cast requires each strip's parent to be null or a ToolStripPanel; any
            // other parent type would throw InvalidCastException. A null parent, or a panel other
            // than the four known ones, returns "Auto", which _LoadToolStripInfo does not
            // recognise and places on the top panel.
            ToolStripPanel buf = (ToolStripPanel)ts.Parent;
            if (buf == null)
                return "Auto";
            else if (buf == toolStripPanel_Top)
                return "Top";
            else if (buf == toolStripPanel_Left)
                return "Left";
            else if (buf == toolStripPanel_Right)
                return "Right";
            else if (buf == toolStripPanel_Bottom)
                return "Bottom";
            else
                return "Auto";
        }


        #endregion ロード／セーブ


        #region MDI
        /// <summary>
        /// MDIアクティブ化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_MdiChildActivate(object sender, EventArgs e)
        {
            // ステータス文消去
            _DrawStatusState("");

            // mdi消滅通知？
            if (this.ActiveMdiChild == null)
            {
                // ズーム／サイズ／深さクリア
                toolStripStatusLabel_Zoom.Text = "";
                // ActiveMdiChild is null when no child is active, for instance after the last one
                // closes. The status labels, tracker, menus and buttons then return to the
                // no-document state that Form1_Load also sets up. In the other branch, the active
                // child is cast directly to FormChild, so every MDI child must be a FormChild.
                toolStripStatusLabel_Size.Text = "";
                toolStripStatusLabel_Bpp.Text = "";
                // トラッカークリア
                _DrawTrackerAttr(Rectangle.Empty);

                // すべてのウィンドウを閉じたときのメニュー変更
                _ChangeMenu(false);

                // すべてのウィンドウを閉じたときのボタン変更
                _ChangeButton(null);
            }
            else
            {
                // アクティブなMDI子ウィンドウ
                FormChild mc = (FormChild)this.ActiveMdiChild;
                // ズーム／サイズ／深さ表示
                _DrawStatusAttr(mc);
                // Tracker change
                _DrawTrackerAttr(mc.Tracker);
                // 開いているMDI_Childの種類でメニュー変更
                _ChangeMenu(true);
                // 開いているMDI_Childの種類でボタン変更
                _ChangeButton(mc);
            }
        }

        #endregion MDI


        #region ドラッグドロップ存在チェック


        /// <summary>
        /// Accepts file drops and the "F7cat5.CiItem[]" format as a Copy. Anything else is given
        /// the None effect, so dropping it has no effect.
        /// </summary>
        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else if (e.Data.GetDataPresent("F7cat5.CiItem[]"))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Dropped files are loaded in order. At the first one _LoadImageFile cannot read, the
        /// status bar shows that file's name with m_errmsg and the method returns. For example,
        /// dropping a.png, b.txt and c.png opens a.png, fails on b.txt, and never tries c.png.
        /// </summary>
        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            // ステータス文消去
            _DrawStatusState("");

            // 外部からのファイルドロップ
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // FileDrop data is an array of full paths, each passed both to the loader and to
                // _OpenChildForm as the window's file name.
                string[] fnms = (string[])e.Data.GetData(DataFormats.FileDrop);
                for (int i = 0; i < fnms.Length; i++)
                {
                    // 画像ファイル読み込み
                    Bitmap bmp = _LoadImageFile(fnms[i]);
                    // ファイル読めなかったらステータス書いて後続処理打ち切り
                    if (bmp == null)
                    {
                        // Path.GetFileName strips the directory so the status message stays short.
                        string mesg = string.Format("{0}: {1}", System.IO.Path.GetFileName(fnms[i]), m_errmsg);
                        _DrawStatusState(mesg);
                        return;
                    }
                    // 子供ウィンドウへ添付
                    _OpenChildForm(bmp, fnms[i]);
                }
            }
            else
            {
                // SH上からの1個以上ドロップ
                if (e.Data.GetDataPresent("F7cat5.CiItem[]"))
                {
                    // 外部で立ち上げたF7cat5からのみ相当
                    UInt32 qqq = (UInt32)e.Data.GetData("F7cat5.CiItem[]");
                    // The item records come from the clipboard under the "Zalmevio.CiItemDrag"
                    // format through _ClipboardGet, not from the drag data object. A null result
                    // means that format is not on the clipboard, and nothing is opened.
                    CI[] items = _ClipboardGet("Zalmevio.CiItemDrag"); // クリップボード経由
                    if (items != null)
                    {
                        // Only items whose CiType lies in the inclusive FF_IMAGE_MIN..FF_IMAGE_MAX
                        // range are loaded; other items are skipped without a message.
                        foreach (CI ci in items)
                        {
                            // リニア画像ファイル？
                            if (ci.CiType >= CiTypes.FF_IMAGE_MIN && ci.CiType <= CiTypes.FF_IMAGE_MAX)
                            {
                                // 読んでみる
                                Bitmap bmp = _LoadImageFile(ci.OriginalFilename);
                                // ファイル読めなかったらステータス書いて後続処理打ち切り
                                if (bmp == null)
                                {
                                    // On the first unreadable image, break leaves the loop.
                                    // Nothing follows it, so this has the same effect as
                                    // returning: later items are not tried.
                                    string mesg = string.Format("{0}: {1}", System.IO.Path.GetFileName(ci.OriginalFilename), m_errmsg);
                                    _DrawStatusState(mesg);
                                    break;
                                }
                                // 子供ウィンドウへ添付
                                _OpenChildForm(bmp, ci.OriginalFilename);
                            }
                        }
                    }
                }
            }
        }

        #endregion ドラッグドロップ存在チェック

        #region クリップボード／キー入力

        /// <summary>
        /// クリップボード取得
        /// </summary>
        /// <param name="typestr"></param>
        /// <returns></returns>
        private CI[] _ClipboardGet(string typestr)
        {
            // データ取り出し
            IDataObject ido = Clipboard.GetDataObject();
            // The clipboard data must be a byte array of fixed-size records, each CD.LEN_CIITEM
            // bytes long and placed back to back. The loop copies one record per step into buf and
            // builds a CI from it, so a buffer of three records yields items taken from offsets 0,
            // LEN_CIITEM and 2×LEN_CIITEM. The length must be a whole multiple of LEN_CIITEM, or
            // Array.Copy throws on the partial tail.
            if (ido != null && ido.GetDataPresent(typestr))
            {
                List<CI> list = new List<CI>();
                byte[] buf = new byte[CD.LEN_CIITEM];
                byte[] bt = (byte[])ido.GetData(typestr);
                int seek = 0;
                while (seek < bt.Length)
                {
                    Array.Copy(bt, seek, buf, 0, CD.LEN_CIITEM);
                    CI ci = new CI();
                    ci.SetByteData(buf);
                    list.Add(ci);
                    seek += CD.LEN_CIITEM;
                }
                // An empty byte array gives an empty array, not null. Null is returned only when
                // there is no data object or the format is absent.
                return list.ToArray();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// KeyChar 0x11 is the control character Ctrl+Q produces, since Ctrl plus a letter gives
        /// that letter's position in the alphabet. Every early return leaves e.Handled false, so
        /// the key continues on as usual.
        /// </summary>
        private void Form1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Q0マスク処理Dialog///////////////////////////////////////////
            // CTRL+Qマスク処理
            if (e.KeyChar == 0x11)
            {
                // 無効の場合は処理しない
                if (m_Q0mask_enable == false)
                    return;
                // mdi消滅通知？
                if (this.ActiveMdiChild == null)
                    return;
                // childが32bppではないか選択範囲が無い場合は反応しない
                FormChild mc = (FormChild)this.ActiveMdiChild;
                // Processing needs a 32bpp child and a non-empty tracker. Rectangle.Empty has all
                // fields zero, so a zero-size selection at 0,0 counts as no selection.
                if (mc.BitPerPixel != 32 || mc.Tracker == Rectangle.Empty)
                    return;

                // Dialogを作る
                FormDlg_Q0Mask dlg = new FormDlg_Q0Mask(mc.Tracker);

                // 直近の値を持たせる
                dlg.SelectedMaskType = m_Q0mask_mode;
                // The dialog starts from the last-used values held in the m_Q0mask_* fields. These
                // fields are updated only when the dialog returns OK, so Cancel keeps the previous
                // settings for the next time.
                dlg.BlockSizeX = m_Q0mask_bsizex;
                dlg.BlockSizeY = m_Q0mask_bsizey;
                dlg.EnableNegative = m_Q0mask_nega;
                dlg.CpCode = m_Q0mask_cpcode;

                // Dialogを出す
                DialogResult ret = dlg.ShowDialog(this);

                // okで戻ったらパラメータ更新し、マスク画像処理を呼ぶ
                if (ret == DialogResult.OK)
                {
                    // パラメータ更新
                    m_Q0mask_mode = dlg.SelectedMaskType;
                    // The fields are updated before Q0MaskProcess runs, so the call uses the
                    // values just chosen, along with the child's current tracker rectangle.
                    m_Q0mask_nega = dlg.EnableNegative;
                    m_Q0mask_cpcode = dlg.CpCode;
                    m_Q0mask_bsizex = dlg.BlockSizeX;
                    m_Q0mask_bsizey = dlg.BlockSizeY;

                    // 画像処理呼出
                    mc.Q0MaskProcess(mc.Tracker, true, m_Q0mask_mode, m_Q0mask_nega, m_Q0mask_bsizex, m_Q0mask_bsizey, m_Q0mask_cpcode);
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here. e.Handled is then set whether the dialog returned OK or not.
                dlg.Dispose();
                // キー押下は処理済み
                e.Handled = true;
            }
            // 以下通過
        }



        #endregion クリップボード／キー入力

        #region ツールストリップ配置情報
        /// <summary>
        /// Pairs a tool strip with its saved location so the strips for one panel can be sorted
        /// before they are joined. As a struct, it is copied into each list.
        /// </summary>
        public struct DockInfo
        {
            public ToolStrip ts;
            public Point pt;
        }

        /// <summary>
        /// Orders by X ascending, then by Y. For example, (10,5) against (10,30) gives -25 and
        /// sorts first, while (40,0) against (10,99) gives 30 and sorts after. List.Sort is not
        /// stable, so strips with identical points may join in either order.
        /// </summary>
        public class DockInfoSort : IComparer<DockInfo>
        {
            public int Compare(DockInfo a, DockInfo b)
            {
                if (a.pt.X == b.pt.X)
                    return (a.pt.Y - b.pt.Y);
                else
                    return (a.pt.X - b.pt.X);
            }
        }
        #endregion ツールストリップ配置情報
    }
}

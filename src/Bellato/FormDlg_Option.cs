/*
 * A modal settings form whose public properties mostly read and write its controls directly, so a
 * caller sets them before ShowDialog and reads them afterwards. Two values are kept in fields
 * instead: the TIFF compression mode and the toolbar text/image relation index. Load copies them
 * into the radio buttons and the combo box, and the OK click copies them back, so only OK changes
 * them. The checkbox-backed properties always report the live control state. Static helpers
 * convert TextImageRelation values to and from the combo's item order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Bellato
{
	/// <summary>
	/// A caller sets the properties, calls ShowDialog, and reads them back after OK. Most
	/// properties read the live controls, so after Cancel they still return the user's edits, and
	/// the caller must use DialogResult to decide whether to keep them.
	/// </summary>
	public class FormDlg_Option : System.Windows.Forms.Form
	{
		public bool RenderXPStyle
		{
			get{ return chk_render_xpstyle.Checked; }
			set{ chk_render_xpstyle.Checked = value; }
		}
		/// <summary>
		/// Setting this before showing raises CheckedChanged, which enables or disables the combo.
		/// Load then sets Enabled again from the same state.
		/// </summary>
		public bool ShowTBCaption
		{
			get{ return chk_show_tbcaption.Checked; }
			set{ chk_show_tbcaption.Checked = value; }
		}
		/// <summary>
		/// Index in the combo's item order (0 to 4), normally the saved TBTxtImgRelation setting. The setter
		/// doesn't check the range, and Load assigns it to SelectedIndex, which throws for values
		/// below -1 or above 4.
		/// </summary>
		public int TBTextImageRelation
		{
			// The getter returns the field, which reflects the combo only after OK. After Cancel
			// it still holds the value assigned before ShowDialog.
			get{ return m_tximrelation; }
			set{ m_tximrelation = value; }
		}
		public bool NoqueryAllClose
		{
			get{ return chk_noquery_allclose.Checked; }
			set{ chk_noquery_allclose.Checked = value; }
		}
		/// <summary>
		/// Order matters when setting both. Making this true checks and disables
		/// chk_noquery_allclose through CheckedChanged, so set NoqueryAllClose first, or a later
		/// false leaves that box unchecked yet disabled.
		/// </summary>
		public bool NoqueryMdiClose
		{
			get{ return chk_noquery_mdiclose.Checked; }
			set{ chk_noquery_mdiclose.Checked = value; }
		}
		public bool EnableBuiltInClipBoard
		{
			get{ return chk_inner_clipboard.Checked; }
			set{ chk_inner_clipboard.Checked = value; }
		}
		public string CatalogManagerPath
		{
			get { return txt_cmnpath.Text; }
			set { txt_cmnpath.Text = value; }
		}
		/// <summary>
		/// A value outside 0 to 100 is ignored and the previous value is kept. This range matches
		/// the trackbar's Maximum of 100 and its default Minimum of 0.
		/// </summary>
		public int JPEG_Quality
		{
			// Changing the trackbar raises ValueChanged, which keeps lbl_jpegQuality showing the
			// number.
			get{ return trackBar_jpegQuality.Value; }
			set{
				if( value>=0 && value<=100 ){
					// The range check keeps TrackBar.Value from throwing for a value outside its
					// Minimum and Maximum.
					trackBar_jpegQuality.Value = value;
				}
			}
		}
		/// <summary>
		/// 0 means uncompressed and 1 means LZW. Any other value is ignored.
		/// </summary>
		public int TIFF_Compress
		{
			// Read this after ShowDialog returns OK to get the user's radio choice. After Cancel
			// it still holds the value set before.
			get{ return m_tiff_compress; }
			set{
				if( value>=0 && value<=1 ){
					m_tiff_compress = value;
				}
			}
		}

		public bool TIFF_ForceSave24bpp
		{
			get{ return chk_tiff_force24bpp.Checked; }
			set{ chk_tiff_force24bpp.Checked = value; }
		}
		public bool PNG_ForceSave24bpp
		{
			get{ return chk_png_force24bpp.Checked; }
			set{ chk_png_force24bpp.Checked = value; }
		}
		public bool BMP_ForceSave24bpp
		{
			get{ return chk_bmp_force24bpp.Checked; }
			set{ chk_bmp_force24bpp.Checked = value; }
		}
		public bool TGA_ForceSave24bpp
		{
			get{ return chk_tga_force24bpp.Checked; }
			set{ chk_tga_force24bpp.Checked = value; }
		}

		public bool PrintAllMdiClients
		{
			get{ return chk_print_allmdi.Checked; }
			set{ chk_print_allmdi.Checked = value; }
		}
		public bool PrintImageTitle
		{
			get{ return chk_print_title.Checked; }
			set{ chk_print_title.Checked = value; }
		}
		public bool PrintDateTime
		{
			get{ return chk_print_datetime.Checked; }
			set{ chk_print_datetime.Checked = value; }
		}

		/// <summary>
		/// These fields reach the controls only in Load and are updated only by btn_ok_Click.
		/// </summary>
		int m_tiff_compress;
		/// <summary>
		/// This starts at 0, so a caller that never sets TBTextImageRelation gets ImageAboveText
		/// selected.
		/// </summary>
		int m_tximrelation;

#region "designed code"

		private System.ComponentModel.IContainer components;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private Button btn_ok;
		private Button btn_cancel;
		private CheckBox chk_render_xpstyle;
		private TabPage tabPage3;
		private CheckBox chk_show_tbcaption;
		private CheckBox chk_noquery_allclose;
		private TrackBar trackBar_jpegQuality;
		private Label label1;
		private Label lbl_jpegQuality;
		private Label label3;
		private Label label2;
		private GroupBox groupBox1;
		private RadioButton rdo_tiffcomp_LZW;
		private RadioButton rdo_tiffcomp_NONE;
		private CheckBox chk_noquery_mdiclose;
		private CheckBox chk_tiff_force24bpp;
		private ComboBox cmb_tximrelation;
		private CheckBox chk_inner_clipboard;
		private CheckBox chk_tga_force24bpp;
		private CheckBox chk_png_force24bpp;
		private CheckBox chk_bmp_force24bpp;
		private TabPage tabPage4;
		private CheckBox chk_print_datetime;
		private CheckBox chk_print_title;
		private CheckBox chk_print_allmdi;
		private Button btn_cmnbrws;
		private TextBox txt_cmnpath;
		private Label label4;

		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.btn_cmnbrws = new System.Windows.Forms.Button();
			this.txt_cmnpath = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.chk_inner_clipboard = new System.Windows.Forms.CheckBox();
			this.cmb_tximrelation = new System.Windows.Forms.ComboBox();
			this.chk_noquery_mdiclose = new System.Windows.Forms.CheckBox();
			this.chk_show_tbcaption = new System.Windows.Forms.CheckBox();
			this.chk_noquery_allclose = new System.Windows.Forms.CheckBox();
			this.chk_render_xpstyle = new System.Windows.Forms.CheckBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lbl_jpegQuality = new System.Windows.Forms.Label();
			this.trackBar_jpegQuality = new System.Windows.Forms.TrackBar();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.chk_tga_force24bpp = new System.Windows.Forms.CheckBox();
			this.chk_png_force24bpp = new System.Windows.Forms.CheckBox();
			this.chk_bmp_force24bpp = new System.Windows.Forms.CheckBox();
			this.chk_tiff_force24bpp = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rdo_tiffcomp_LZW = new System.Windows.Forms.RadioButton();
			this.rdo_tiffcomp_NONE = new System.Windows.Forms.RadioButton();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.chk_print_allmdi = new System.Windows.Forms.CheckBox();
			this.chk_print_datetime = new System.Windows.Forms.CheckBox();
			this.chk_print_title = new System.Windows.Forms.CheckBox();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_jpegQuality)).BeginInit();
			this.tabPage3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Multiline = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(392, 238);
			this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.btn_cmnbrws);
			this.tabPage1.Controls.Add(this.txt_cmnpath);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.chk_inner_clipboard);
			this.tabPage1.Controls.Add(this.cmb_tximrelation);
			this.tabPage1.Controls.Add(this.chk_noquery_mdiclose);
			this.tabPage1.Controls.Add(this.chk_show_tbcaption);
			this.tabPage1.Controls.Add(this.chk_noquery_allclose);
			this.tabPage1.Controls.Add(this.chk_render_xpstyle);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(384, 213);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "全般";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// btn_cmnbrws
			// 
			this.btn_cmnbrws.Location = new System.Drawing.Point(330, 161);
			this.btn_cmnbrws.Name = "btn_cmnbrws";
			this.btn_cmnbrws.Size = new System.Drawing.Size(45, 21);
			this.btn_cmnbrws.TabIndex = 8;
			this.btn_cmnbrws.Text = "参照...";
			this.btn_cmnbrws.UseVisualStyleBackColor = true;
			this.btn_cmnbrws.Click += new System.EventHandler(this.btn_cmnbrws_Click);
			// 
			// txt_cmnpath
			// 
			this.txt_cmnpath.Location = new System.Drawing.Point(8, 162);
			this.txt_cmnpath.MaxLength = 512;
			this.txt_cmnpath.Name = "txt_cmnpath";
			this.txt_cmnpath.Size = new System.Drawing.Size(320, 19);
			this.txt_cmnpath.TabIndex = 7;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 146);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(116, 12);
			this.label4.TabIndex = 6;
			this.label4.Text = "カタログマネージャのパス";
			// 
			// chk_inner_clipboard
			// 
			this.chk_inner_clipboard.AutoSize = true;
			this.chk_inner_clipboard.Location = new System.Drawing.Point(8, 124);
			this.chk_inner_clipboard.Name = "chk_inner_clipboard";
			this.chk_inner_clipboard.Size = new System.Drawing.Size(207, 16);
			this.chk_inner_clipboard.TabIndex = 5;
			this.chk_inner_clipboard.Text = "Rennevo5内部のクリップボードを使用する";
			this.chk_inner_clipboard.UseVisualStyleBackColor = true;
			// 
			// cmb_tximrelation
			// 
			this.cmb_tximrelation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_tximrelation.FormattingEnabled = true;
			this.cmb_tximrelation.Location = new System.Drawing.Point(24, 50);
			this.cmb_tximrelation.Name = "cmb_tximrelation";
			this.cmb_tximrelation.Size = new System.Drawing.Size(150, 20);
			this.cmb_tximrelation.TabIndex = 2;
			// 
			// chk_noquery_mdiclose
			// 
			this.chk_noquery_mdiclose.AutoSize = true;
			this.chk_noquery_mdiclose.Location = new System.Drawing.Point(8, 80);
			this.chk_noquery_mdiclose.Name = "chk_noquery_mdiclose";
			this.chk_noquery_mdiclose.Size = new System.Drawing.Size(289, 16);
			this.chk_noquery_mdiclose.TabIndex = 3;
			this.chk_noquery_mdiclose.Text = "MDI子ウィンドウの個別クローズ時に未保存確認をしない";
			this.chk_noquery_mdiclose.UseVisualStyleBackColor = true;
			this.chk_noquery_mdiclose.CheckedChanged += new System.EventHandler(this.chk_noquery_mdiclose_CheckedChanged);
			// 
			// chk_show_tbcaption
			// 
			this.chk_show_tbcaption.AutoSize = true;
			this.chk_show_tbcaption.Location = new System.Drawing.Point(8, 30);
			this.chk_show_tbcaption.Name = "chk_show_tbcaption";
			this.chk_show_tbcaption.Size = new System.Drawing.Size(198, 16);
			this.chk_show_tbcaption.TabIndex = 1;
			this.chk_show_tbcaption.Text = "ツールバーボタンのテキストを表示する";
			this.chk_show_tbcaption.UseVisualStyleBackColor = true;
			this.chk_show_tbcaption.CheckedChanged += new System.EventHandler(this.chk_show_tbcaption_CheckedChanged);
			// 
			// chk_noquery_allclose
			// 
			this.chk_noquery_allclose.AutoSize = true;
			this.chk_noquery_allclose.Location = new System.Drawing.Point(8, 102);
			this.chk_noquery_allclose.Name = "chk_noquery_allclose";
			this.chk_noquery_allclose.Size = new System.Drawing.Size(277, 16);
			this.chk_noquery_allclose.TabIndex = 4;
			this.chk_noquery_allclose.Text = "MDI子ウィンドウの全クローズ時に未保存確認をしない";
			this.chk_noquery_allclose.UseVisualStyleBackColor = true;
			// 
			// chk_render_xpstyle
			// 
			this.chk_render_xpstyle.AutoSize = true;
			this.chk_render_xpstyle.Location = new System.Drawing.Point(8, 8);
			this.chk_render_xpstyle.Name = "chk_render_xpstyle";
			this.chk_render_xpstyle.Size = new System.Drawing.Size(349, 16);
			this.chk_render_xpstyle.TabIndex = 0;
			this.chk_render_xpstyle.Text = "ツールバーにWindowsXPスタイルを適用する （Rennevo5の再開が必要）";
			this.chk_render_xpstyle.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label3);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Controls.Add(this.lbl_jpegQuality);
			this.tabPage2.Controls.Add(this.trackBar_jpegQuality);
			this.tabPage2.Controls.Add(this.label1);
			this.tabPage2.Location = new System.Drawing.Point(4, 21);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(384, 213);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "JPEG圧縮";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(177, 41);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(57, 24);
			this.label3.TabIndex = 4;
			this.label3.Text = "100\r\n→ 高画質";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(94, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(57, 24);
			this.label2.TabIndex = 3;
			this.label2.Text = "0\r\n高圧縮 ←";
			// 
			// lbl_jpegQuality
			// 
			this.lbl_jpegQuality.BackColor = System.Drawing.Color.Transparent;
			this.lbl_jpegQuality.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_jpegQuality.Location = new System.Drawing.Point(241, 10);
			this.lbl_jpegQuality.Name = "lbl_jpegQuality";
			this.lbl_jpegQuality.Size = new System.Drawing.Size(35, 16);
			this.lbl_jpegQuality.TabIndex = 2;
			this.lbl_jpegQuality.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// trackBar_jpegQuality
			// 
			this.trackBar_jpegQuality.AutoSize = false;
			this.trackBar_jpegQuality.Location = new System.Drawing.Point(85, 8);
			this.trackBar_jpegQuality.Maximum = 100;
			this.trackBar_jpegQuality.Name = "trackBar_jpegQuality";
			this.trackBar_jpegQuality.Size = new System.Drawing.Size(150, 30);
			this.trackBar_jpegQuality.TabIndex = 1;
			this.trackBar_jpegQuality.TickFrequency = 10;
			this.trackBar_jpegQuality.ValueChanged += new System.EventHandler(this.trackBar_jpegQuality_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(71, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "圧縮クオリティ:";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.chk_tga_force24bpp);
			this.tabPage3.Controls.Add(this.chk_png_force24bpp);
			this.tabPage3.Controls.Add(this.chk_bmp_force24bpp);
			this.tabPage3.Controls.Add(this.chk_tiff_force24bpp);
			this.tabPage3.Controls.Add(this.groupBox1);
			this.tabPage3.Location = new System.Drawing.Point(4, 21);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(384, 213);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "ビットマップ保存";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// chk_tga_force24bpp
			// 
			this.chk_tga_force24bpp.AutoSize = true;
			this.chk_tga_force24bpp.Location = new System.Drawing.Point(8, 124);
			this.chk_tga_force24bpp.Name = "chk_tga_force24bpp";
			this.chk_tga_force24bpp.Size = new System.Drawing.Size(326, 16);
			this.chk_tga_force24bpp.TabIndex = 4;
			this.chk_tga_force24bpp.Text = "TGAフルカラーイメージは24bit-Bitmapオブジェクトとして保存する";
			this.chk_tga_force24bpp.UseVisualStyleBackColor = true;
			// 
			// chk_png_force24bpp
			// 
			this.chk_png_force24bpp.AutoSize = true;
			this.chk_png_force24bpp.Location = new System.Drawing.Point(8, 102);
			this.chk_png_force24bpp.Name = "chk_png_force24bpp";
			this.chk_png_force24bpp.Size = new System.Drawing.Size(326, 16);
			this.chk_png_force24bpp.TabIndex = 3;
			this.chk_png_force24bpp.Text = "PNGフルカラーイメージは24bit-Bitmapオブジェクトとして保存する";
			this.chk_png_force24bpp.UseVisualStyleBackColor = true;
			// 
			// chk_bmp_force24bpp
			// 
			this.chk_bmp_force24bpp.AutoSize = true;
			this.chk_bmp_force24bpp.Location = new System.Drawing.Point(8, 80);
			this.chk_bmp_force24bpp.Name = "chk_bmp_force24bpp";
			this.chk_bmp_force24bpp.Size = new System.Drawing.Size(327, 16);
			this.chk_bmp_force24bpp.TabIndex = 2;
			this.chk_bmp_force24bpp.Text = "BMPフルカラーイメージは24bit-Bitmapオブジェクトとして保存する";
			this.chk_bmp_force24bpp.UseVisualStyleBackColor = true;
			// 
			// chk_tiff_force24bpp
			// 
			this.chk_tiff_force24bpp.AutoSize = true;
			this.chk_tiff_force24bpp.Location = new System.Drawing.Point(8, 8);
			this.chk_tiff_force24bpp.Name = "chk_tiff_force24bpp";
			this.chk_tiff_force24bpp.Size = new System.Drawing.Size(327, 16);
			this.chk_tiff_force24bpp.TabIndex = 0;
			this.chk_tiff_force24bpp.Text = "TIFFフルカラーイメージは24bit-Bitmapオブジェクトとして保存する";
			this.chk_tiff_force24bpp.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rdo_tiffcomp_LZW);
			this.groupBox1.Controls.Add(this.rdo_tiffcomp_NONE);
			this.groupBox1.Location = new System.Drawing.Point(8, 30);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(154, 42);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "TIFF保存形式";
			// 
			// rdo_tiffcomp_LZW
			// 
			this.rdo_tiffcomp_LZW.AutoSize = true;
			this.rdo_tiffcomp_LZW.Location = new System.Drawing.Point(75, 18);
			this.rdo_tiffcomp_LZW.Name = "rdo_tiffcomp_LZW";
			this.rdo_tiffcomp_LZW.Size = new System.Drawing.Size(69, 16);
			this.rdo_tiffcomp_LZW.TabIndex = 1;
			this.rdo_tiffcomp_LZW.TabStop = true;
			this.rdo_tiffcomp_LZW.Text = "LZW圧縮";
			this.rdo_tiffcomp_LZW.UseVisualStyleBackColor = true;
			// 
			// rdo_tiffcomp_NONE
			// 
			this.rdo_tiffcomp_NONE.AutoSize = true;
			this.rdo_tiffcomp_NONE.Location = new System.Drawing.Point(10, 18);
			this.rdo_tiffcomp_NONE.Name = "rdo_tiffcomp_NONE";
			this.rdo_tiffcomp_NONE.Size = new System.Drawing.Size(59, 16);
			this.rdo_tiffcomp_NONE.TabIndex = 0;
			this.rdo_tiffcomp_NONE.TabStop = true;
			this.rdo_tiffcomp_NONE.Text = "無圧縮";
			this.rdo_tiffcomp_NONE.UseVisualStyleBackColor = true;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.chk_print_allmdi);
			this.tabPage4.Controls.Add(this.chk_print_datetime);
			this.tabPage4.Controls.Add(this.chk_print_title);
			this.tabPage4.Location = new System.Drawing.Point(4, 21);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(384, 213);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "印刷";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// chk_print_allmdi
			// 
			this.chk_print_allmdi.AutoSize = true;
			this.chk_print_allmdi.Location = new System.Drawing.Point(8, 8);
			this.chk_print_allmdi.Name = "chk_print_allmdi";
			this.chk_print_allmdi.Size = new System.Drawing.Size(225, 16);
			this.chk_print_allmdi.TabIndex = 0;
			this.chk_print_allmdi.Text = "開いている全てのイメージを並べて印刷する";
			this.chk_print_allmdi.UseVisualStyleBackColor = true;
			// 
			// chk_print_datetime
			// 
			this.chk_print_datetime.AutoSize = true;
			this.chk_print_datetime.Location = new System.Drawing.Point(8, 52);
			this.chk_print_datetime.Name = "chk_print_datetime";
			this.chk_print_datetime.Size = new System.Drawing.Size(156, 16);
			this.chk_print_datetime.TabIndex = 2;
			this.chk_print_datetime.Text = "フッタに印刷時刻を印字する";
			this.chk_print_datetime.UseVisualStyleBackColor = true;
			// 
			// chk_print_title
			// 
			this.chk_print_title.AutoSize = true;
			this.chk_print_title.Location = new System.Drawing.Point(8, 30);
			this.chk_print_title.Name = "chk_print_title";
			this.chk_print_title.Size = new System.Drawing.Size(252, 16);
			this.chk_print_title.TabIndex = 1;
			this.chk_print_title.Text = "印刷イメージの上部にイメージタイトルを印字する";
			this.chk_print_title.UseVisualStyleBackColor = true;
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Location = new System.Drawing.Point(232, 244);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.TabIndex = 1;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_cancel.Location = new System.Drawing.Point(312, 244);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_cancel.TabIndex = 2;
			this.btn_cancel.Text = "キャンセル";
			this.btn_cancel.UseVisualStyleBackColor = true;
			// 
			// FormDlg_Option
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(392, 273);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDlg_Option";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "環境設定";
			this.Load += new System.EventHandler(this.FormDlg_Option_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_jpegQuality)).EndInit();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.ResumeLayout(false);

		}
#endregion

		/// <summary>
		/// InitializeComponent must run first, since the combo items below are added to the control
		/// it creates.
		/// </summary>
		public FormDlg_Option()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// 
			// cmb_tximrelation
			// 
			this.cmb_tximrelation.Items.Add( "ImageAboveText" );
			// This item order must match the indices used by TxImRelation2Index and
			// Index2TxImRelation.
			this.cmb_tximrelation.Items.Add( "ImageBeforeText" );
			// Load selects by index from these five items, so they must be added here, before Load
			// runs. Index2TxImRelation maps the same indices back.
			this.cmb_tximrelation.Items.Add( "Overlay" );
			this.cmb_tximrelation.Items.Add( "TextAboveImage" );
			this.cmb_tximrelation.Items.Add( "TextBeforeImage" );
		}

		private void FormDlg_Option_Load(object sender, System.EventArgs e)
		{
			// Setting the values here is needed because CheckedChanged and ValueChanged fire only
			// on a change. An untouched default, such as a JPEG quality of 0, would otherwise
			// leave the combo's enabled state and the label stale.
			cmb_tximrelation.SelectedIndex = m_tximrelation;
			// The combo is usable only while toolbar captions are shown. Turning captions off
			// disables it but keeps its selection.
			cmb_tximrelation.Enabled = chk_show_tbcaption.Checked;
			// The label text is the bare number, for example 75 for a trackbar value of 75,
			// matching what ValueChanged writes later.
			lbl_jpegQuality.Text = trackBar_jpegQuality.Value.ToString();
			// Any nonzero value selects LZW.
			if( m_tiff_compress == 0 ){
				// Both radios sit in groupBox1, so checking one clears the other, and exactly one
				// is checked from here on.
				rdo_tiffcomp_NONE.Checked = true;
			}else{
				rdo_tiffcomp_LZW.Checked = true;
			}
		}

		private void btn_cmnbrws_Click(object sender, EventArgs e)
		{
			// The dialog is created for each click and disposed at the end, after its result has
			// been copied.
			OpenFileDialog dlg;
			dlg = new OpenFileDialog();

			// Only .exe files are listed, with this single filter as index 1.
			dlg.Filter = "EXEファイル(*.exe)|*.exe";
			dlg.FilterIndex = 1;
			dlg.CheckFileExists = true;

			// Starts the dialog at the current path. CheckFileExists means only a file that exists
			// can be returned.
			dlg.FileName = txt_cmnpath.Text;
			dlg.Title = "カタログマネージャのパス指定";

			if( dlg.ShowDialog(this)==System.Windows.Forms.DialogResult.OK){
				// Cancel leaves the text box unchanged.
				txt_cmnpath.Text = dlg.FileName;
			}
			dlg.Dispose();
		}

		private void trackBar_jpegQuality_ValueChanged(object sender, System.EventArgs e)
		{
			// This keeps the label in step with every trackbar change, whether made by the user or
			// through JPEG_Quality.
			lbl_jpegQuality.Text = trackBar_jpegQuality.Value.ToString();
		}

		private void chk_show_tbcaption_CheckedChanged(object sender, System.EventArgs e)
		{
			// This runs on every toggle, so the combo follows the checkbox both before and after
			// Load.
			cmb_tximrelation.Enabled = chk_show_tbcaption.Checked;
		}

		private void chk_noquery_mdiclose_CheckedChanged(object sender, System.EventArgs e)
		{
			// Skipping the prompt for single closes implies skipping it for close-all, so that box
			// is forced on and locked. Unchecking this box unlocks it but leaves it checked.
			if( chk_noquery_mdiclose.Checked ){
				// Setting Checked here triggers no further handler in this class, since
				// chk_noquery_allclose has none attached.
				chk_noquery_allclose.Checked = true;
				chk_noquery_allclose.Enabled = false;
			}else{
				chk_noquery_allclose.Enabled = true;
			}
		}

		private void btn_ok_Click(object sender, System.EventArgs e)
		{
			// btn_ok has DialogResult.OK, so this handler runs before the form closes and the
			// caller then reads the updated fields.
			m_tximrelation = cmb_tximrelation.SelectedIndex;
			// Load always checks one radio, so this reads the user's final choice. LZW gives 1 and
			// anything else gives 0.
			if( rdo_tiffcomp_LZW.Checked ){
				m_tiff_compress = 1;
			}else{
				m_tiff_compress = 0;
			}
		}

		/// <summary>
		/// Any value not listed, including ImageAboveText, gives 0. For example, Overlay gives 2,
		/// which selects "Overlay", and Index2TxImRelation(2) turns it back into Overlay.
		/// </summary>
		public static int TxImRelation2Index(TextImageRelation tximval)
		{
			if( tximval==TextImageRelation.ImageBeforeText){
				return 1;
			}else
			if( tximval==TextImageRelation.Overlay){
				return 2;
			}else
			if( tximval==TextImageRelation.TextAboveImage){
				return 3;
			}else
			if( tximval==TextImageRelation.TextBeforeImage){
				return 4;
			}else{
				// ImageAboveText and any other value land here, so the result is always 0 to 4, a
				// valid combo index.
				return 0;
			}
		}
		/// <summary>
		/// An out-of-range index such as -1 falls back to ImageAboveText, as index 0 does.
		/// </summary>
		public static TextImageRelation Index2TxImRelation(int index)
		{
			// For each of the five listed enum values, TxImRelation2Index followed by this method
			// returns the same value.
			switch( index ){
				case 0:
					return TextImageRelation.ImageAboveText;
				case 1:
					return TextImageRelation.ImageBeforeText;
				case 2:
					return TextImageRelation.Overlay;
				case 3:
					return TextImageRelation.TextAboveImage;
				case 4:
					return TextImageRelation.TextBeforeImage;
				default:
					return TextImageRelation.ImageAboveText;
			}
		}

		/// clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			// The component container is released only on an explicit dispose, not from a
			// finalizer.
			if( disposing ){
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}

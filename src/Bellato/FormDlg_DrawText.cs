/*
 * Collects what the text tool draws: the text, its font, the text and background colours, the
 * alignment and direction, and the rendering hint. The checkbox-backed properties read their
 * controls directly; the font, the colours and the alignment are kept in fields that Load and the
 * handlers show. With "スポイトの色を使う" checked, DrawFColor returns the syringe colour; with
 * "透明" checked, DrawBColor returns Color.Transparent. RenderHintParam is the index of a
 * System.Drawing.Text.TextRenderingHint value. The font chosen in the font dialog is handed to the
 * caller, which keeps it, so it is never disposed here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bellato
{
	/// <summary>
	/// 文字列描画ダイアログ
	/// </summary>
	public class FormDlg_DrawText : System.Windows.Forms.Form
	{
		/// <summary>
		/// Null until DrawFont is set or a font is picked, so the DrawFont getter can return null.
		/// </summary>
		private Font	m_font;							// フォント
		private Color	m_fcolor = Color.Black;			// 文字色
		private Color	m_bcolor = Color.White;			// 背景色（透明でないとき）
		/// <summary>
		/// Kept apart from m_fcolor, so unchecking the syringe box brings back the chosen text
		/// colour.
		/// </summary>
		private Color	m_syring_color = Color.Black;	// スポイト色
		/// <summary>
		/// Also cast straight to StringAlignment in DrawStringFormat, so only 0..2 have meaning.
		/// </summary>
		private int		m_ncf = 0;						// 0 左上, 1 中央, 2 右下

		private IContainer components = null;
		private Button btn_ok;
		private Button btn_cancel;
		private Label label1;
		private TextBox txt_text;
		private Button btn_font;
		private Label lbl_font;
		private Label label2;
		private Button btn_fcolor;
		private CheckBox chk_syring;
		private Label lbl_syring;
		private Label label3;
		private Button btn_bcolor;
		private CheckBox chk_transparent;
		private GroupBox groupBox1;
		private RadioButton rdo_near;
		private RadioButton rdo_center;
		private RadioButton rdo_far;
		private CheckBox chk_vertical;
		private Label label4;
		private ComboBox cmb_renderhint;
		private FontDialog fontDialog1;
		private ColorDialog colorDialog1;

		public string	DrawText			{ get { return txt_text.Text; } set { txt_text.Text = value; } }
		public Font		DrawFont
		{
			get { return m_font; }
			// value must not be null, since its Name is read; for a 12-point font the label shows
			// the name followed by "  12pt".
			set { m_font = value; lbl_font.Text = string.Format( "{0}  {1}pt", value.Name, value.SizeInPoints ); }
		}
		public Color	DrawFColor
		{
			get { return chk_syring.Checked ? m_syring_color : m_fcolor; }
			set { m_fcolor = value; btn_fcolor.BackColor = value; }
		}
		/// <summary>透明 (A=0) を渡すと「透明」をチェックする</summary>
		public Color	DrawBColor
		{
			get { return chk_transparent.Checked ? Color.Transparent : m_bcolor; }
			set {
				// Example: passing Color.Transparent ticks the box, which disables btn_bcolor
				// through its handler, and leaves m_bcolor as it was, so unchecking restores the
				// last opaque colour.
				chk_transparent.Checked = ( value.A == 0 );
				if( value.A != 0 ) {
					m_bcolor = value;
					btn_bcolor.BackColor = value;
				}
			}
		}
		/// <summary>
		/// The setter does not move the radios; Load shows the value, so it has to be set before
		/// the dialog is shown.
		/// </summary>
		public int		NearCenterFar		{ get { return m_ncf; } set { m_ncf = value; } }
		public Color	SyringColor			{ set { m_syring_color = value; lbl_syring.BackColor = value; } }
		public bool		ApplySyringToFColor	{ get { return chk_syring.Checked; } set { chk_syring.Checked = value; } }
		public bool		VerticalDirection	{ get { return chk_vertical.Checked; } set { chk_vertical.Checked = value; } }
		/// <summary>TextRenderingHint の値 (0..5)。範囲外は無視</summary>
		public int		RenderHintParam
		{
			get { return cmb_renderhint.SelectedIndex; }
			// Guarded by the item count of 6, because setting SelectedIndex out of range throws;
			// InitializeComponent starts the box at index 2.
			set { if( value >= 0 && value < cmb_renderhint.Items.Count ) cmb_renderhint.SelectedIndex = value; }
		}
		/// <summary>配置と縦書き指定から作る書式</summary>
		public StringFormat	DrawStringFormat
		{
			get {
				// Each read builds a new StringFormat, which the caller must dispose.
				StringFormat sf = new StringFormat();
				// StringAlignment は Near=0, Center=1, Far=2
				sf.Alignment = (StringAlignment)m_ncf;
				// Both directions use m_ncf, so 2 gives Far for both, that is right and bottom.
				sf.LineAlignment = (StringAlignment)m_ncf;
				if( chk_vertical.Checked ) {
					sf.FormatFlags |= StringFormatFlags.DirectionVertical;
				}
				return sf;
			}
		}

		public FormDlg_DrawText()
		{
			InitializeComponent();
			// Run through the setters after InitializeComponent so the colour buttons show the
			// defaults and the transparent box matches the opaque white background.
			DrawFColor = m_fcolor;
			DrawBColor = m_bcolor;
		}

		private void FormDlg_DrawText_Load(object sender, EventArgs e)
		{
			// 配置の初期値を反映（範囲外なら左上）
			if( m_ncf == 1 ) {
				rdo_center.Checked = true;
			} else if( m_ncf == 2 ) {
				rdo_far.Checked = true;
			} else {
				// Example: NearCenterFar = 5 checks rdo_near, whose CheckedChanged handler then
				// sets m_ncf to 0, so the format uses Near.
				rdo_near.Checked = true;
			}
		}

		private void radio_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton btn = (RadioButton)sender;
			if( btn.Checked ) {
				// Only the radio gaining the check writes; its Tag string "0".."2" becomes m_ncf.
				m_ncf = Convert.ToInt32( btn.Tag );
			}
		}

		private void btn_font_Click(object sender, EventArgs e)
		{
			// Preselects the current font; if the dialog is cancelled, nothing changes.
			fontDialog1.Font = m_font;
			if( fontDialog1.ShowDialog( this ) == DialogResult.OK ) {
				DrawFont = fontDialog1.Font;
			}
		}

		private void btn_fcolor_Click(object sender, EventArgs e)
		{
			// colorDialog1 is shared by both colour buttons, so each handler sets its starting
			// colour before showing it.
			colorDialog1.Color = m_fcolor;
			if( colorDialog1.ShowDialog( this ) == DialogResult.OK ) {
				DrawFColor = colorDialog1.Color;
			}
		}

		private void btn_bcolor_Click(object sender, EventArgs e)
		{
			colorDialog1.Color = m_bcolor;
			if( colorDialog1.ShowDialog( this ) == DialogResult.OK ) {
				// Goes through DrawBColor, so a chosen colour with alpha 0 would tick 透明 instead
				// of replacing m_bcolor.
				DrawBColor = colorDialog1.Color;
			}
		}

		private void chk_syring_CheckedChanged(object sender, EventArgs e)
		{
			// While the syringe colour is in use, the text-colour button is disabled because its
			// colour would be ignored.
			btn_fcolor.Enabled = !chk_syring.Checked;
		}

		private void chk_transparent_CheckedChanged(object sender, EventArgs e)
		{
			// Likewise, the background colour is unused while 透明 is ticked.
			btn_bcolor.Enabled = !chk_transparent.Checked;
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
			this.txt_text = new TextBox();
			this.btn_font = new Button();
			this.lbl_font = new Label();
			this.label2 = new Label();
			this.btn_fcolor = new Button();
			this.chk_syring = new CheckBox();
			this.lbl_syring = new Label();
			this.label3 = new Label();
			this.btn_bcolor = new Button();
			this.chk_transparent = new CheckBox();
			this.groupBox1 = new GroupBox();
			this.rdo_near = new RadioButton();
			this.rdo_center = new RadioButton();
			this.rdo_far = new RadioButton();
			this.chk_vertical = new CheckBox();
			this.label4 = new Label();
			this.cmb_renderhint = new ComboBox();
			this.fontDialog1 = new FontDialog();
			this.colorDialog1 = new ColorDialog();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = DialogResult.OK;
			this.btn_ok.Location = new Point(306, 10);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new Size(75, 23);
			this.btn_ok.TabIndex = 12;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = DialogResult.Cancel;
			this.btn_cancel.Location = new Point(306, 38);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new Size(75, 23);
			this.btn_cancel.TabIndex = 13;
			this.btn_cancel.Text = "キャンセル";
			this.btn_cancel.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(10, 10);
			this.label1.Name = "label1";
			this.label1.Text = "文字列:";
			// 
			// txt_text
			// 
			this.txt_text.AcceptsReturn = true;
			this.txt_text.Location = new Point(10, 26);
			this.txt_text.Multiline = true;
			this.txt_text.Name = "txt_text";
			this.txt_text.ScrollBars = ScrollBars.Vertical;
			this.txt_text.Size = new Size(284, 60);
			this.txt_text.TabIndex = 0;
			// 
			// btn_font
			// 
			this.btn_font.Location = new Point(10, 94);
			this.btn_font.Name = "btn_font";
			this.btn_font.Size = new Size(75, 23);
			this.btn_font.TabIndex = 1;
			this.btn_font.Text = "フォント...";
			this.btn_font.UseVisualStyleBackColor = true;
			this.btn_font.Click += new EventHandler(this.btn_font_Click);
			// 
			// lbl_font
			// 
			this.lbl_font.BorderStyle = BorderStyle.Fixed3D;
			this.lbl_font.Location = new Point(90, 96);
			this.lbl_font.Name = "lbl_font";
			this.lbl_font.Size = new Size(204, 19);
			this.lbl_font.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(10, 130);
			this.label2.Name = "label2";
			this.label2.Text = "文字色:";
			// 
			// btn_fcolor
			// 
			this.btn_fcolor.FlatStyle = FlatStyle.Flat;
			this.btn_fcolor.Location = new Point(64, 126);
			this.btn_fcolor.Name = "btn_fcolor";
			this.btn_fcolor.Size = new Size(36, 20);
			this.btn_fcolor.TabIndex = 2;
			this.btn_fcolor.Click += new EventHandler(this.btn_fcolor_Click);
			// 
			// chk_syring
			// 
			this.chk_syring.AutoSize = true;
			this.chk_syring.Location = new Point(112, 128);
			this.chk_syring.Name = "chk_syring";
			this.chk_syring.TabIndex = 3;
			this.chk_syring.Text = "スポイトの色を使う";
			this.chk_syring.UseVisualStyleBackColor = true;
			this.chk_syring.CheckedChanged += new EventHandler(this.chk_syring_CheckedChanged);
			// 
			// lbl_syring
			// 
			this.lbl_syring.BorderStyle = BorderStyle.FixedSingle;
			this.lbl_syring.Location = new Point(258, 128);
			this.lbl_syring.Name = "lbl_syring";
			this.lbl_syring.Size = new Size(36, 16);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(10, 156);
			this.label3.Name = "label3";
			this.label3.Text = "背景色:";
			// 
			// btn_bcolor
			// 
			this.btn_bcolor.FlatStyle = FlatStyle.Flat;
			this.btn_bcolor.Location = new Point(64, 152);
			this.btn_bcolor.Name = "btn_bcolor";
			this.btn_bcolor.Size = new Size(36, 20);
			this.btn_bcolor.TabIndex = 4;
			this.btn_bcolor.Click += new EventHandler(this.btn_bcolor_Click);
			// 
			// chk_transparent
			// 
			this.chk_transparent.AutoSize = true;
			this.chk_transparent.Location = new Point(112, 154);
			this.chk_transparent.Name = "chk_transparent";
			this.chk_transparent.TabIndex = 5;
			this.chk_transparent.Text = "透明";
			this.chk_transparent.UseVisualStyleBackColor = true;
			this.chk_transparent.CheckedChanged += new EventHandler(this.chk_transparent_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rdo_near);
			this.groupBox1.Controls.Add(this.rdo_center);
			this.groupBox1.Controls.Add(this.rdo_far);
			this.groupBox1.Location = new Point(10, 180);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(284, 44);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "配置";
			// 
			// rdo_near
			// 
			this.rdo_near.Location = new Point(10, 18);
			this.rdo_near.Name = "rdo_near";
			this.rdo_near.Size = new Size(86, 18);
			this.rdo_near.TabIndex = 0;
			this.rdo_near.Tag = "0";
			this.rdo_near.Text = "左・上寄せ";
			this.rdo_near.UseVisualStyleBackColor = true;
			this.rdo_near.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
			// 
			// rdo_center
			// 
			this.rdo_center.Location = new Point(102, 18);
			this.rdo_center.Name = "rdo_center";
			this.rdo_center.Size = new Size(86, 18);
			this.rdo_center.TabIndex = 1;
			this.rdo_center.Tag = "1";
			this.rdo_center.Text = "中央";
			this.rdo_center.UseVisualStyleBackColor = true;
			this.rdo_center.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
			// 
			// rdo_far
			// 
			this.rdo_far.Location = new Point(194, 18);
			this.rdo_far.Name = "rdo_far";
			this.rdo_far.Size = new Size(86, 18);
			this.rdo_far.TabIndex = 2;
			this.rdo_far.Tag = "2";
			this.rdo_far.Text = "右・下寄せ";
			this.rdo_far.UseVisualStyleBackColor = true;
			this.rdo_far.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
			// 
			// chk_vertical
			// 
			this.chk_vertical.AutoSize = true;
			this.chk_vertical.Location = new Point(10, 232);
			this.chk_vertical.Name = "chk_vertical";
			this.chk_vertical.TabIndex = 7;
			this.chk_vertical.Text = "縦書き";
			this.chk_vertical.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(10, 260);
			this.label4.Name = "label4";
			this.label4.Text = "描画品質:";
			// 
			// cmb_renderhint (System.Drawing.Text.TextRenderingHint の順)
			// 
			this.cmb_renderhint.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmb_renderhint.Items.AddRange(new object[] {
				"システム既定",
				"1ビット/画素 (グリッド合わせ)",
				"1ビット/画素",
				"アンチエイリアス (グリッド合わせ)",
				"アンチエイリアス",
				"ClearType (グリッド合わせ)"});
			this.cmb_renderhint.Location = new Point(80, 256);
			this.cmb_renderhint.Name = "cmb_renderhint";
			this.cmb_renderhint.Size = new Size(214, 20);
			this.cmb_renderhint.SelectedIndex = 2;
			this.cmb_renderhint.TabIndex = 8;
			// 
			// FormDlg_DrawText
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new Size(390, 288);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txt_text);
			this.Controls.Add(this.btn_font);
			this.Controls.Add(this.lbl_font);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btn_fcolor);
			this.Controls.Add(this.chk_syring);
			this.Controls.Add(this.lbl_syring);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btn_bcolor);
			this.Controls.Add(this.chk_transparent);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.chk_vertical);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.cmb_renderhint);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDlg_DrawText";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "文字列描画";
			this.Load += new EventHandler(this.FormDlg_DrawText_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

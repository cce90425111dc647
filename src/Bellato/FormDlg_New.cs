/*
 * Asks for the kind and size of a new image and its four corner colours (top-left, top-right,
 * bottom-left, bottom-right, the order of FormDlg_AlphaGrad's corners). The type radios carry the
 * NewType values 0 to 7 as Tags; Load checks the one for NewType and the handler records it. The
 * colour bar divides by width-1, and the four-corner gradient writes each row's last pixel after
 * its first, which runs past the image at width 1, so those two types raise the width's minimum
 * to 2. Width and height are read straight from the spinners, colours from the swatches.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bellato
{
	/// <summary>
	/// 新規イメージダイアログ
	/// </summary>
	public class FormDlg_New : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the Tag value, 0 to 7, of the checked radio; a value set through NewType before
		/// Load decides which radio Load checks.
		/// </summary>
		private int			m_new_type = 0;			// 選ばれた種類
		/// <summary>
		/// Index order top-left, top-right, bottom-left, bottom-right matches the Tags 0 to 3 of
		/// btn_color1 to btn_color4.
		/// </summary>
		private Color[]		m_colors = new Color[] { Color.White, Color.Red, Color.Lime, Color.Blue };	// 4隅の色
		private Button[]	m_swatches;				// 4隅の色ボタン

		private IContainer components = null;
		private Button btn_ok;
		private Button btn_cancel;
		private GroupBox groupBox1;
		private RadioButton rdo_type0;
		private RadioButton rdo_type1;
		private RadioButton rdo_type2;
		private RadioButton rdo_type3;
		private RadioButton rdo_type4;
		private RadioButton rdo_type5;
		private RadioButton rdo_type6;
		private RadioButton rdo_type7;
		private Label label1;
		private Label label2;
		private Label label3;
		private NumericUpDown num_width;
		private NumericUpDown num_height;
		private Panel panel1;
		private Button btn_color1;
		private Button btn_color2;
		private Button btn_color3;
		private Button btn_color4;
		private ColorDialog colorDialog1;

		/// <summary>0 単色, 1 カラーバー, 2-6 グラデーション, 7 4隅補間</summary>
		public int		NewType		{ get { return m_new_type; } set { m_new_type = value; } }
		/// <summary>幅 (1..9999 に丸める)</summary>
		public int		NewWidth	{ get { return (int)num_width.Value; } set { num_width.Value = Math.Max( num_width.Minimum, Math.Min( 9999, value ) ); } }
		/// <summary>高さ (1..9999 に丸める)</summary>
		public int		NewHeight	{ get { return (int)num_height.Value; } set { num_height.Value = Math.Max( 1, Math.Min( 9999, value ) ); } }
		/// <summary>
		/// Each colour setter goes through _SetColor, so the swatch button repaints together with
		/// the stored colour.
		/// </summary>
		public Color	Color1		{ get { return m_colors[0]; } set { _SetColor( 0, value ); } }
		public Color	Color2		{ get { return m_colors[1]; } set { _SetColor( 1, value ); } }
		public Color	Color3		{ get { return m_colors[2]; } set { _SetColor( 2, value ); } }
		public Color	Color4		{ get { return m_colors[3]; } set { _SetColor( 3, value ); } }

		public FormDlg_New()
		{
			InitializeComponent();
			// m_swatches is filled here, after InitializeComponent creates the buttons, and then
			// painted with the default colours.
			m_swatches = new Button[] { btn_color1, btn_color2, btn_color3, btn_color4 };
			for( int i=0; i<4; i++ ) {
				m_swatches[i].BackColor = m_colors[i];
			}
		}

		private void FormDlg_New_Load(object sender, EventArgs e)
		{
			// 種類の初期値を反映（範囲外なら単色）
			RadioButton sel = rdo_type0;
			// Every control in groupBox1 is a radio whose Tag is a digit string, so
			// Convert.ToInt32 parses it; a NewType matching no Tag leaves rdo_type0 chosen.
			foreach( Control c in groupBox1.Controls ) {
				if( Convert.ToInt32( c.Tag ) == m_new_type ) {
					sel = (RadioButton)c;
				}
			}
			// Checking the radio raises CheckedChanged, which stores its type and sets the width
			// minimum; with NewType 9, for example, rdo_type0 is checked and NewType reads back 0.
			sel.Checked = true;
		}

		private void radio_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton btn = (RadioButton)sender;
			// CheckedChanged also fires on the radio being unchecked, so only the one now checked
			// is recorded.
			if( btn.Checked ) {
				// Raising num_width.Minimum to 2 also lifts a width of 1 to 2, since NumericUpDown
				// moves its Value up to a new Minimum.
				m_new_type = Convert.ToInt32( btn.Tag );
				// カラーバーと4隅補間は幅2以上
				num_width.Minimum = ( m_new_type == 1 || m_new_type == 7 ) ? 2 : 1;
			}
		}

		private void btn_color_Click(object sender, EventArgs e)
		{
			int idx = Convert.ToInt32( ((Button)sender).Tag );
			// The dialog opens on the corner's current colour, and Cancel leaves both the colour
			// and the swatch unchanged.
			colorDialog1.Color = m_colors[idx];
			if( colorDialog1.ShowDialog( this ) == DialogResult.OK ) {
				_SetColor( idx, colorDialog1.Color );
			}
		}

		private void _SetColor( int idx, Color color )
		{
			m_colors[idx] = color;
			m_swatches[idx].BackColor = color;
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
			this.groupBox1 = new GroupBox();
			this.rdo_type0 = new RadioButton();
			this.rdo_type1 = new RadioButton();
			this.rdo_type2 = new RadioButton();
			this.rdo_type3 = new RadioButton();
			this.rdo_type4 = new RadioButton();
			this.rdo_type5 = new RadioButton();
			this.rdo_type6 = new RadioButton();
			this.rdo_type7 = new RadioButton();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.num_width = new NumericUpDown();
			this.num_height = new NumericUpDown();
			this.panel1 = new Panel();
			this.btn_color1 = new Button();
			this.btn_color2 = new Button();
			this.btn_color3 = new Button();
			this.btn_color4 = new Button();
			this.colorDialog1 = new ColorDialog();
			this.groupBox1.SuspendLayout();
			((ISupportInitialize)(this.num_width)).BeginInit();
			((ISupportInitialize)(this.num_height)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = DialogResult.OK;
			this.btn_ok.Location = new Point(306, 10);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new Size(75, 23);
			this.btn_ok.TabIndex = 4;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = DialogResult.Cancel;
			this.btn_cancel.Location = new Point(306, 38);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new Size(75, 23);
			this.btn_cancel.TabIndex = 5;
			this.btn_cancel.Text = "キャンセル";
			this.btn_cancel.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rdo_type0);
			this.groupBox1.Controls.Add(this.rdo_type1);
			this.groupBox1.Controls.Add(this.rdo_type2);
			this.groupBox1.Controls.Add(this.rdo_type3);
			this.groupBox1.Controls.Add(this.rdo_type4);
			this.groupBox1.Controls.Add(this.rdo_type5);
			this.groupBox1.Controls.Add(this.rdo_type6);
			this.groupBox1.Controls.Add(this.rdo_type7);
			this.groupBox1.Location = new Point(10, 10);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(170, 212);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "種類";
			// 
			// rdo_type0
			// 
			this.rdo_type0.Location = new Point(10, 18);
			this.rdo_type0.Name = "rdo_type0";
			this.rdo_type0.Size = new Size(150, 18);
			this.rdo_type0.TabIndex = 0;
			this.rdo_type0.Tag = "0";
			this.rdo_type0.Text = "単色";
			this.rdo_type0.UseVisualStyleBackColor = true;
			this.rdo_type0.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
			// 
			// rdo_type1
			// 
			this.rdo_type1.Location = new Point(10, 42);
			this.rdo_type1.Name = "rdo_type1";
			this.rdo_type1.Size = new Size(150, 18);
			this.rdo_type1.TabIndex = 1;
			this.rdo_type1.Tag = "1";
			this.rdo_type1.Text = "カラーバー";
			this.rdo_type1.UseVisualStyleBackColor = true;
			this.rdo_type1.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
			// 
			// rdo_type2
			// 
			this.rdo_type2.Location = new Point(10, 66);
			this.rdo_type2.Name = "rdo_type2";
			this.rdo_type2.Size = new Size(150, 18);
			this.rdo_type2.TabIndex = 2;
			this.rdo_type2.Tag = "2";
			this.rdo_type2.Text = "横グラデーション";
			this.rdo_type2.UseVisualStyleBackColor = true;
			this.rdo_type2.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
			// 
			// rdo_type3
			// 
			this.rdo_type3.Location = new Point(10, 90);
			this.rdo_type3.Name = "rdo_type3";
			this.rdo_type3.Size = new Size(150, 18);
			this.rdo_type3.TabIndex = 3;
			this.rdo_type3.Tag = "3";
			this.rdo_type3.Text = "縦グラデーション";
			this.rdo_type3.UseVisualStyleBackColor = true;
			this.rdo_type3.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
			// 
			// rdo_type4
			// 
			this.rdo_type4.Location = new Point(10, 114);
			this.rdo_type4.Name = "rdo_type4";
			this.rdo_type4.Size = new Size(150, 18);
			this.rdo_type4.TabIndex = 4;
			this.rdo_type4.Tag = "4";
			this.rdo_type4.Text = "斜めグラデーション(＼)";
			this.rdo_type4.UseVisualStyleBackColor = true;
			this.rdo_type4.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
			// 
			// rdo_type5
			// 
			this.rdo_type5.Location = new Point(10, 138);
			this.rdo_type5.Name = "rdo_type5";
			this.rdo_type5.Size = new Size(150, 18);
			this.rdo_type5.TabIndex = 5;
			this.rdo_type5.Tag = "5";
			this.rdo_type5.Text = "斜めグラデーション(／)";
			this.rdo_type5.UseVisualStyleBackColor = true;
			this.rdo_type5.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
			// 
			// rdo_type6
			// 
			this.rdo_type6.Location = new Point(10, 162);
			this.rdo_type6.Name = "rdo_type6";
			this.rdo_type6.Size = new Size(150, 18);
			this.rdo_type6.TabIndex = 6;
			this.rdo_type6.Tag = "6";
			this.rdo_type6.Text = "4点グラデーション";
			this.rdo_type6.UseVisualStyleBackColor = true;
			this.rdo_type6.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
			// 
			// rdo_type7
			// 
			this.rdo_type7.Location = new Point(10, 186);
			this.rdo_type7.Name = "rdo_type7";
			this.rdo_type7.Size = new Size(150, 18);
			this.rdo_type7.TabIndex = 7;
			this.rdo_type7.Tag = "7";
			this.rdo_type7.Text = "4隅補間グラデーション";
			this.rdo_type7.UseVisualStyleBackColor = true;
			this.rdo_type7.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new Point(190, 14);
			this.label1.Name = "label1";
			this.label1.Size = new Size(36, 19);
			this.label1.Text = "幅:";
			this.label1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// num_width
			// 
			this.num_width.BorderStyle = BorderStyle.FixedSingle;
			this.num_width.Location = new Point(228, 14);
			this.num_width.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.num_width.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.num_width.Name = "num_width";
			this.num_width.Size = new Size(60, 19);
			this.num_width.TabIndex = 1;
			this.num_width.Value = new decimal(new int[] { 512, 0, 0, 0 });
			// 
			// label2
			// 
			this.label2.Location = new Point(190, 38);
			this.label2.Name = "label2";
			this.label2.Size = new Size(36, 19);
			this.label2.Text = "高さ:";
			this.label2.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// num_height
			// 
			this.num_height.BorderStyle = BorderStyle.FixedSingle;
			this.num_height.Location = new Point(228, 38);
			this.num_height.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.num_height.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.num_height.Name = "num_height";
			this.num_height.Size = new Size(60, 19);
			this.num_height.TabIndex = 2;
			this.num_height.Value = new decimal(new int[] { 384, 0, 0, 0 });
			// 
			// label3
			// 
			this.label3.Location = new Point(190, 72);
			this.label3.Name = "label3";
			this.label3.Size = new Size(80, 19);
			this.label3.Text = "4隅の色:";
			this.label3.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btn_color1);
			this.panel1.Controls.Add(this.btn_color2);
			this.panel1.Controls.Add(this.btn_color3);
			this.panel1.Controls.Add(this.btn_color4);
			this.panel1.BorderStyle = BorderStyle.FixedSingle;
			this.panel1.Location = new Point(190, 92);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(100, 70);
			this.panel1.TabIndex = 3;
			// 
			// btn_color1 (左上)
			// 
			this.btn_color1.FlatStyle = FlatStyle.Flat;
			this.btn_color1.Location = new Point(-1, -1);
			this.btn_color1.Name = "btn_color1";
			this.btn_color1.Size = new Size(30, 20);
			this.btn_color1.TabIndex = 0;
			this.btn_color1.Tag = "0";
			this.btn_color1.Click += new EventHandler(this.btn_color_Click);
			// 
			// btn_color2 (右上)
			// 
			this.btn_color2.FlatStyle = FlatStyle.Flat;
			this.btn_color2.Location = new Point(69, -1);
			this.btn_color2.Name = "btn_color2";
			this.btn_color2.Size = new Size(30, 20);
			this.btn_color2.TabIndex = 1;
			this.btn_color2.Tag = "1";
			this.btn_color2.Click += new EventHandler(this.btn_color_Click);
			// 
			// btn_color3 (左下)
			// 
			this.btn_color3.FlatStyle = FlatStyle.Flat;
			this.btn_color3.Location = new Point(-1, 49);
			this.btn_color3.Name = "btn_color3";
			this.btn_color3.Size = new Size(30, 20);
			this.btn_color3.TabIndex = 2;
			this.btn_color3.Tag = "2";
			this.btn_color3.Click += new EventHandler(this.btn_color_Click);
			// 
			// btn_color4 (右下)
			// 
			this.btn_color4.FlatStyle = FlatStyle.Flat;
			this.btn_color4.Location = new Point(69, 49);
			this.btn_color4.Name = "btn_color4";
			this.btn_color4.Size = new Size(30, 20);
			this.btn_color4.TabIndex = 3;
			this.btn_color4.Tag = "3";
			this.btn_color4.Click += new EventHandler(this.btn_color_Click);
			// 
			// FormDlg_New
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new Size(390, 232);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.num_width);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.num_height);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDlg_New";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "新規イメージ";
			this.Load += new EventHandler(this.FormDlg_New_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((ISupportInitialize)(this.num_width)).EndInit();
			((ISupportInitialize)(this.num_height)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}

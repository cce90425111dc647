/*
 * Asks for the kind and size of a new image and its four corner colours (top-left, top-right,
 * bottom-left, bottom-right, the order of FormDlg_AlphaGrad's corners). The type radios carry the
 * NewType values 0 to 7 as Tags; Load checks the one for NewType and the handler records it. The
 * colour bar and the four-corner gradient divide by width-1, so those two types raise the width's
 * minimum to 2. Width and height are read straight from the spinners, colours from the swatches.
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
		private int			m_new_type = 0;			// 選ばれた種類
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
		public Color	Color1		{ get { return m_colors[0]; } set { _SetColor( 0, value ); } }
		public Color	Color2		{ get { return m_colors[1]; } set { _SetColor( 1, value ); } }
		public Color	Color3		{ get { return m_colors[2]; } set { _SetColor( 2, value ); } }
		public Color	Color4		{ get { return m_colors[3]; } set { _SetColor( 3, value ); } }

		public FormDlg_New()
		{
			InitializeComponent();
			m_swatches = new Button[] { btn_color1, btn_color2, btn_color3, btn_color4 };
			for( int i=0; i<4; i++ ) {
				m_swatches[i].BackColor = m_colors[i];
			}
		}

		private void FormDlg_New_Load(object sender, EventArgs e)
		{
			// 種類の初期値を反映（範囲外なら単色）
			RadioButton sel = rdo_type0;
			foreach( Control c in groupBox1.Controls ) {
				if( Convert.ToInt32( c.Tag ) == m_new_type ) {
					sel = (RadioButton)c;
				}
			}
			sel.Checked = true;
		}

		private void radio_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton btn = (RadioButton)sender;
			if( btn.Checked ) {
				m_new_type = Convert.ToInt32( btn.Tag );
				// カラーバーと4隅補間は幅2以上
				num_width.Minimum = ( m_new_type == 1 || m_new_type == 7 ) ? 2 : 1;
			}
		}

		private void btn_color_Click(object sender, EventArgs e)
		{
			int idx = Convert.ToInt32( ((Button)sender).Tag );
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
			RadioButton[] radios = new RadioButton[] { this.rdo_type0, this.rdo_type1, this.rdo_type2, this.rdo_type3,
													   this.rdo_type4, this.rdo_type5, this.rdo_type6, this.rdo_type7 };
			string[] texts = new string[] { "単色", "カラーバー", "横グラデーション", "縦グラデーション",
											"斜めグラデーション(＼)", "斜めグラデーション(／)", "4点グラデーション", "4隅補間グラデーション" };
			for( int i=0; i<radios.Length; i++ ) {
				radios[i].Location = new Point(10, 18 + i*24);
				radios[i].Size = new Size(150, 18);
				radios[i].Name = "rdo_type" + i;
				radios[i].TabIndex = i;
				radios[i].Tag = i.ToString();
				radios[i].Text = texts[i];
				radios[i].UseVisualStyleBackColor = true;
				radios[i].CheckedChanged += new EventHandler(this.radio_CheckedChanged);
				this.groupBox1.Controls.Add(radios[i]);
			}
			this.groupBox1.Location = new Point(10, 10);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(170, 212);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "種類";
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
			// panel1 (左上, 右上, 左下, 右下)
			// 
			Button[] swatches = new Button[] { this.btn_color1, this.btn_color2, this.btn_color3, this.btn_color4 };
			Point[] corners = new Point[] { new Point(-1, -1), new Point(69, -1), new Point(-1, 49), new Point(69, 49) };
			for( int i=0; i<swatches.Length; i++ ) {
				swatches[i].FlatStyle = FlatStyle.Flat;
				swatches[i].Location = corners[i];
				swatches[i].Name = "btn_color" + (i+1);
				swatches[i].Size = new Size(30, 20);
				swatches[i].TabIndex = i;
				swatches[i].Tag = i.ToString();
				swatches[i].Click += new EventHandler(this.btn_color_Click);
				this.panel1.Controls.Add(swatches[i]);
			}
			this.panel1.BorderStyle = BorderStyle.FixedSingle;
			this.panel1.Location = new Point(190, 92);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(100, 70);
			this.panel1.TabIndex = 3;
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

/*
 * Lets the user edit four corner alpha values, each from 0 to 255, for a gradient. A caller may
 * pass an array through AlphaValue before showing the dialog, and Load copies it into the four
 * spinners. The sample panels overwrite the spinners with preset patterns. Only the OK click
 * copies the spinners back into that array, so Cancel or Escape leave it untouched. A new dialog
 * starts with all four corners at 255.
 */
namespace Bellato
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormDlg_AlphaGrad : Form
    {
        private IContainer components = null;
        private Button btn_cancel;
        private Button btn_ok;
        private NumericUpDown num_a0;
        private Panel panel1;
        private NumericUpDown num_a3;
        private NumericUpDown num_a2;
        private NumericUpDown num_a1;
        private Label label1;
        private Panel pnl_type1;
        private Panel pnl_type2;
        private Panel pnl_type3;
        private Panel pnl_type4;
        private Panel pnl_type5;
        private Panel pnl_type6;
        private Panel pnl_type7;
        private Panel pnl_type8;
        private GroupBox groupBox1;
        private Panel pnl_type10;
        private Panel pnl_type9;
        /// <summary>
        /// Corner order follows where InitializeComponent places num_a0 to num_a3: 0 top-left, 1
        /// top-right, 2 bottom-left, 3 bottom-right. Load and OK index 0 to 3, so the array needs
        /// at least four entries.
        /// </summary>
        private byte[] m_alpha = new byte[] { 0xff, 0xff, 0xff, 0xff };

        public FormDlg_AlphaGrad()
        {
            this.InitializeComponent();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The spinners run from 0 to 255, so these byte casts cannot overflow. The setter
            // keeps the caller's array reference, so these writes land in that same array.
            this.m_alpha[0] = (byte) this.num_a0.Value;
            this.m_alpha[1] = (byte) this.num_a1.Value;
            this.m_alpha[2] = (byte) this.num_a2.Value;
            this.m_alpha[3] = (byte) this.num_a3.Value;
        }

        private void FormDlg_AlphaGrad_Load(object sender, EventArgs e)
        {
            this.num_a0.Value = this.m_alpha[0];
            this.num_a1.Value = this.m_alpha[1];
            this.num_a2.Value = this.m_alpha[2];
            this.num_a3.Value = this.m_alpha[3];
        }

        private void pnl_type_Click(object sender, EventArgs e)
        {
            // Each sample panel carries its number as a string Tag from 1 to 10. A tag outside
            // that range falls through and leaves the spinners as they are. Only the spinners
            // change here, so m_alpha stays the same until OK.
            switch (Convert.ToInt32(((Panel) sender).Tag))
            {
                case 1:
                    // Pattern 1 makes the left corners 255 and the right corners 0, giving an
                    // opaque left edge and a transparent right edge. Pattern 3 instead makes the
                    // top row opaque.
                    this.num_a0.Value = 255M;
                    this.num_a1.Value = 0M;
                    this.num_a2.Value = 255M;
                    this.num_a3.Value = 0M;
                    break;

                case 2:
                    this.num_a0.Value = 0M;
                    this.num_a1.Value = 255M;
                    this.num_a2.Value = 0M;
                    this.num_a3.Value = 255M;
                    break;

                case 3:
                    this.num_a0.Value = 255M;
                    this.num_a1.Value = 255M;
                    this.num_a2.Value = 0M;
                    this.num_a3.Value = 0M;
                    break;

                case 4:
                    this.num_a0.Value = 0M;
                    this.num_a1.Value = 0M;
                    this.num_a2.Value = 255M;
                    this.num_a3.Value = 255M;
                    break;

                case 5:
                    this.num_a0.Value = 0M;
                    this.num_a1.Value = 255M;
                    this.num_a2.Value = 255M;
                    this.num_a3.Value = 255M;
                    break;

                case 6:
                    this.num_a0.Value = 255M;
                    this.num_a1.Value = 0M;
                    this.num_a2.Value = 255M;
                    this.num_a3.Value = 255M;
                    break;

                case 7:
                    this.num_a0.Value = 255M;
                    this.num_a1.Value = 255M;
                    this.num_a2.Value = 0M;
                    this.num_a3.Value = 255M;
                    break;

                case 8:
                    this.num_a0.Value = 255M;
                    this.num_a1.Value = 255M;
                    this.num_a2.Value = 255M;
                    this.num_a3.Value = 0M;
                    break;

                case 9:
                    this.num_a0.Value = 255M;
                    this.num_a1.Value = 0M;
                    this.num_a2.Value = 0M;
                    this.num_a3.Value = 255M;
                    break;

                case 10:
                    this.num_a0.Value = 0M;
                    this.num_a1.Value = 255M;
                    this.num_a2.Value = 255M;
                    this.num_a3.Value = 0M;
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormDlg_AlphaGrad));
            this.btn_cancel = new Button();
            this.btn_ok = new Button();
            this.num_a0 = new NumericUpDown();
            this.panel1 = new Panel();
            this.num_a3 = new NumericUpDown();
            this.num_a2 = new NumericUpDown();
            this.num_a1 = new NumericUpDown();
            this.label1 = new Label();
            this.pnl_type1 = new Panel();
            this.pnl_type2 = new Panel();
            this.pnl_type3 = new Panel();
            this.pnl_type4 = new Panel();
            this.pnl_type5 = new Panel();
            this.pnl_type6 = new Panel();
            this.pnl_type7 = new Panel();
            this.pnl_type8 = new Panel();
            this.groupBox1 = new GroupBox();
            this.pnl_type9 = new Panel();
            this.pnl_type10 = new Panel();
            ((ISupportInitialize) this.num_a0).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.num_a3).BeginInit();
            ((ISupportInitialize) this.num_a2).BeginInit();
            ((ISupportInitialize) this.num_a1).BeginInit();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(306, 38);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(75, 23);
            this.btn_cancel.TabIndex = 1;
            this.btn_cancel.Text = "キャンセル";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Location = new Point(306, 10);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(75, 23);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.num_a0.BorderStyle = BorderStyle.FixedSingle;
            this.num_a0.Location = new Point(-1, -1);
            this.num_a0.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.num_a0.Name = "num_a0";
            this.num_a0.Size = new Size(42, 19);
            this.num_a0.TabIndex = 0;
            this.num_a0.TextAlign = HorizontalAlignment.Right;
            this.num_a0.Value = new decimal(new int[] { 255, 0, 0, 0 });
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.num_a3);
            this.panel1.Controls.Add(this.num_a2);
            this.panel1.Controls.Add(this.num_a1);
            this.panel1.Controls.Add(this.num_a0);
            this.panel1.Location = new Point(136, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(120, 80);
            this.panel1.TabIndex = 4;
            this.num_a3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.num_a3.BorderStyle = BorderStyle.FixedSingle;
            this.num_a3.Location = new Point(77, 60);
            this.num_a3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.num_a3.Name = "num_a3";
            this.num_a3.Size = new Size(42, 19);
            this.num_a3.TabIndex = 3;
            this.num_a3.TextAlign = HorizontalAlignment.Right;
            this.num_a3.Value = new decimal(new int[] { 255, 0, 0, 0 });
            this.num_a2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.num_a2.BorderStyle = BorderStyle.FixedSingle;
            this.num_a2.Location = new Point(-1, 60);
            this.num_a2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.num_a2.Name = "num_a2";
            this.num_a2.Size = new Size(42, 19);
            this.num_a2.TabIndex = 2;
            this.num_a2.TextAlign = HorizontalAlignment.Right;
            this.num_a2.Value = new decimal(new int[] { 255, 0, 0, 0 });
            this.num_a1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.num_a1.BorderStyle = BorderStyle.FixedSingle;
            this.num_a1.Location = new Point(77, -1);
            this.num_a1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.num_a1.Name = "num_a1";
            this.num_a1.Size = new Size(42, 19);
            this.num_a1.TabIndex = 1;
            this.num_a1.TextAlign = HorizontalAlignment.Right;
            this.num_a1.Value = new decimal(new int[] { 255, 0, 0, 0 });
            this.label1.Location = new Point(136, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 19);
            this.label1.TabIndex = 3;
            this.label1.Text = "4隅のα値:";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.pnl_type1.BackgroundImage = (Image) resources.GetObject("pnl_type1.BackgroundImage");
            this.pnl_type1.BorderStyle = BorderStyle.FixedSingle;
            this.pnl_type1.Location = new Point(10, 18);
            this.pnl_type1.Name = "pnl_type1";
            this.pnl_type1.Size = new Size(40, 30);
            this.pnl_type1.TabIndex = 0;
            this.pnl_type1.Tag = "1";
            this.pnl_type1.Click += new EventHandler(this.pnl_type_Click);
            this.pnl_type2.BackgroundImage = (Image) resources.GetObject("pnl_type2.BackgroundImage");
            this.pnl_type2.BorderStyle = BorderStyle.FixedSingle;
            this.pnl_type2.Location = new Point(56, 18);
            this.pnl_type2.Name = "pnl_type2";
            this.pnl_type2.Size = new Size(40, 30);
            this.pnl_type2.TabIndex = 1;
            this.pnl_type2.Tag = "2";
            this.pnl_type2.Click += new EventHandler(this.pnl_type_Click);
            this.pnl_type3.BackgroundImage = (Image) resources.GetObject("pnl_type3.BackgroundImage");
            this.pnl_type3.BorderStyle = BorderStyle.FixedSingle;
            this.pnl_type3.Location = new Point(10, 54);
            this.pnl_type3.Name = "pnl_type3";
            this.pnl_type3.Size = new Size(40, 30);
            this.pnl_type3.TabIndex = 2;
            this.pnl_type3.Tag = "3";
            this.pnl_type3.Click += new EventHandler(this.pnl_type_Click);
            this.pnl_type4.BackgroundImage = (Image) resources.GetObject("pnl_type4.BackgroundImage");
            this.pnl_type4.BorderStyle = BorderStyle.FixedSingle;
            this.pnl_type4.Location = new Point(56, 54);
            this.pnl_type4.Name = "pnl_type4";
            this.pnl_type4.Size = new Size(40, 30);
            this.pnl_type4.TabIndex = 3;
            this.pnl_type4.Tag = "4";
            this.pnl_type4.Click += new EventHandler(this.pnl_type_Click);
            this.pnl_type5.BackgroundImage = (Image) resources.GetObject("pnl_type5.BackgroundImage");
            this.pnl_type5.BorderStyle = BorderStyle.FixedSingle;
            this.pnl_type5.Location = new Point(10, 90);
            this.pnl_type5.Name = "pnl_type5";
            this.pnl_type5.Size = new Size(40, 30);
            this.pnl_type5.TabIndex = 4;
            this.pnl_type5.Tag = "5";
            this.pnl_type5.Click += new EventHandler(this.pnl_type_Click);
            this.pnl_type6.BackgroundImage = (Image) resources.GetObject("pnl_type6.BackgroundImage");
            this.pnl_type6.BorderStyle = BorderStyle.FixedSingle;
            this.pnl_type6.Location = new Point(56, 90);
            this.pnl_type6.Name = "pnl_type6";
            this.pnl_type6.Size = new Size(40, 30);
            this.pnl_type6.TabIndex = 5;
            this.pnl_type6.Tag = "6";
            this.pnl_type6.Click += new EventHandler(this.pnl_type_Click);
            this.pnl_type7.BackgroundImage = (Image) resources.GetObject("pnl_type7.BackgroundImage");
            this.pnl_type7.BorderStyle = BorderStyle.FixedSingle;
            this.pnl_type7.Location = new Point(10, 126);
            this.pnl_type7.Name = "pnl_type7";
            this.pnl_type7.Size = new Size(40, 30);
            this.pnl_type7.TabIndex = 6;
            this.pnl_type7.Tag = "7";
            this.pnl_type7.Click += new EventHandler(this.pnl_type_Click);
            this.pnl_type8.BackgroundImage = (Image) resources.GetObject("pnl_type8.BackgroundImage");
            this.pnl_type8.BorderStyle = BorderStyle.FixedSingle;
            this.pnl_type8.Location = new Point(56, 126);
            this.pnl_type8.Name = "pnl_type8";
            this.pnl_type8.Size = new Size(40, 30);
            this.pnl_type8.TabIndex = 7;
            this.pnl_type8.Tag = "8";
            this.pnl_type8.Click += new EventHandler(this.pnl_type_Click);
            this.groupBox1.Controls.Add(this.pnl_type10);
            this.groupBox1.Controls.Add(this.pnl_type9);
            this.groupBox1.Controls.Add(this.pnl_type1);
            this.groupBox1.Controls.Add(this.pnl_type8);
            this.groupBox1.Controls.Add(this.pnl_type2);
            this.groupBox1.Controls.Add(this.pnl_type7);
            this.groupBox1.Controls.Add(this.pnl_type3);
            this.groupBox1.Controls.Add(this.pnl_type6);
            this.groupBox1.Controls.Add(this.pnl_type4);
            this.groupBox1.Controls.Add(this.pnl_type5);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(107, 203);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "サンプルパターン";
            this.pnl_type9.BackgroundImage = (Image) resources.GetObject("pnl_type9.BackgroundImage");
            this.pnl_type9.BorderStyle = BorderStyle.FixedSingle;
            this.pnl_type9.Location = new Point(10, 162);
            this.pnl_type9.Name = "pnl_type9";
            this.pnl_type9.Size = new Size(40, 30);
            this.pnl_type9.TabIndex = 8;
            this.pnl_type9.Tag = "9";
            this.pnl_type9.Click += new EventHandler(this.pnl_type_Click);
            this.pnl_type10.BackgroundImage = (Image) resources.GetObject("pnl_type10.BackgroundImage");
            this.pnl_type10.BorderStyle = BorderStyle.FixedSingle;
            this.pnl_type10.Location = new Point(56, 162);
            this.pnl_type10.Name = "pnl_type10";
            this.pnl_type10.Size = new Size(40, 30);
            this.pnl_type10.TabIndex = 9;
            this.pnl_type10.Tag = "10";
            this.pnl_type10.Click += new EventHandler(this.pnl_type_Click);
            base.AcceptButton = this.btn_ok;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btn_cancel;
            base.ClientSize = new Size(390, 271);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.btn_cancel);
            base.Controls.Add(this.btn_ok);
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormDlg_AlphaGrad";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "α値のグラデーション";
            base.Load += new EventHandler(this.FormDlg_AlphaGrad_Load);
            ((ISupportInitialize) this.num_a0).EndInit();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize) this.num_a3).EndInit();
            ((ISupportInitialize) this.num_a2).EndInit();
            ((ISupportInitialize) this.num_a1).EndInit();
            this.groupBox1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Gets or sets the array itself, not a copy, so after OK the caller sees the result in the
        /// array it passed in.
        /// </summary>
        public byte[] AlphaValue
        {
            get
            {
                return this.m_alpha;
            }
            set
            {
                this.m_alpha = value;
            }
        }
    }
}

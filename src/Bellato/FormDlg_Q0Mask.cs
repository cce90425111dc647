/*
 * Lets the caller preset a mask type, block sizes, an inversion flag and a letter code through
 * properties, then show the dialog over a rectangle passed to the constructor. Load copies those
 * presets into the controls. After that, every change of type, preset button or numeric box
 * follows the same path: _ChangeButton resets the block-size controls for the type, _CalcBlock
 * recomputes the block counts, and the processed-area label is redrawn. m_allow_event stops the
 * ValueChanged handlers from running while code itself assigns numeric values. OK checks the code
 * text only for type 4.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bellato
{
    public class FormDlg_Q0Mask : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        // 選択したQ0マスク
        private int m_selected_Q0mask;

        // トラッカー矩形
        private Rectangle m_rect;

        // 外部から設定されたブロックサイズ
        private int m_set_bsizex;

        // 外部から設定されたブロックサイズ
        private int m_set_bsizey;

        /// <summary>
        /// Holds a value from 0 to 6 that matches the radio button Tags. Load reads it only once to
        /// check a radio, so setting it after Load does not move the selection. Any other value
        /// checks no radio and leaves both _ChangeButton and _CalcBlock inert.
        /// </summary>
        public int SelectedMaskType
        {
            get { return m_selected_Q0mask; }
            set { m_selected_Q0mask = value; }
        }

        /// <summary>
        /// The setter only stores the value for Load to copy into the numeric box when the type
        /// lets the user change that box. Load lowers it to the Maximum set by _ChangeButton when
        /// it lies above. The getter reads the box itself, so after closing it returns whatever
        /// value the chosen type left there.
        /// </summary>
        public int BlockSizeX
        {
            get { return (int)num_bsize_x.Value; }
            set { m_set_bsizex = value; }
        }

        public int BlockSizeY
        {
            get { return (int)num_bsize_y.Value; }
            set { m_set_bsizey = value; }
        }

        public bool EnableNegative
        {
            get { return chk_nega.Checked; }
            set { chk_nega.Checked = value; }
        }

        /// <summary>
        /// The setter fills the text box when type 4 is selected. The getter returns a value that
        /// changes only when OK accepts a code under type 4.
        /// </summary>
        public string CpCode
        {
            get { return m_cpcode; }
            set { m_cpcode = value; }
        }

        // CPコード
        string m_cpcode = "";

        // 直前のブロックサイズ
        private int m_prev_bsize = 8;

        // ブロック数
        private int m_bcount_x = 1;
        private int m_bcount_y = 1;

        // イベント許可
        private bool m_allow_event = true;

        #region コンストラクタ
        /// <summary>
        /// Only the rectangle is kept here. Controls are filled at Load because the properties are
        /// set between construction and showing.
        /// </summary>
        public FormDlg_Q0Mask(Rectangle rect)
        {
            InitializeComponent();

            m_rect = rect;
        }
        #endregion
        #region ロード時処理
        private void FormDlg_Q0Mask_Load(object sender, System.EventArgs e)
        {
            // Events stay off through Load because _ChangeButton and the two block-size
            // assignments below each raise ValueChanged.
            m_allow_event = false;

            // トラッカー領域
            lbl_tracker_rect.Text = string.Format("({0,4},{1,4})-[{2,4},{3,4}]", m_rect.Left, m_rect.Top, m_rect.Width, m_rect.Height);

            switch (m_selected_Q0mask)
            {
                case 0:
                    rdo_mask1.Checked = true;
                    break;
                case 1:
                    rdo_mask2.Checked = true;
                    break;
                case 2:
                    rdo_mask3.Checked = true;
                    break;
                case 3:
                    rdo_mask4.Checked = true;
                    break;
                case 4:
                    rdo_mask5.Checked = true;
                    break;
                case 5:
                    rdo_mask6.Checked = true;
                    break;
                case 6:
                    rdo_mask7.Checked = true;
                    break;
            }
            // This must run first, so the values assigned next are held to the type's
            // Maximum. They then replace the values _ChangeButton just set in the boxes the type
            // lets the user change; the square types' Y follows X, and locked sizes stay.
            _ChangeButton();

            if (num_bsize_x.Enabled)
                num_bsize_x.Value = Math.Min(m_set_bsizex, num_bsize_x.Maximum);
            if (num_bsize_y.Enabled)
                num_bsize_y.Value = Math.Min(m_set_bsizey, num_bsize_y.Maximum);
            else if (btn_bsize2x2.Enabled)
                num_bsize_y.Value = num_bsize_x.Value;

            _CalcBlock();

            // The processed size is block size times count, which rounds down to whole blocks. For
            // example, width 100 with block 8 gives 12 blocks, so 96.
            lbl_mask_rect.Text = string.Format("({0,4},{1,4})-[{2,4},{3,4}]", m_rect.Left, m_rect.Top, num_bsize_x.Value * m_bcount_x, num_bsize_y.Value * m_bcount_y);

            m_allow_event = true;
        }
        #endregion
        #region OKボタン押下処理
        /// <summary>
        /// Every type except 4 closes with OK at once. Setting DialogResult on a modal form is what
        /// closes it.
        /// </summary>
        private void btn_ok_Click(object sender, System.EventArgs e)
        {
            // CPマスクの場合はCPコードチェック
            if (m_selected_Q0mask == 4)
            {
                if (txt_cpcode.Text == "")
                {
                    MessageBox.Show(this, "CPコードを入力してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // After upper-casing, every character must fall between A and Z. So "ab" becomes
                // "AB" and is accepted, while "ab1" fails at '1', and accented letters fail as
                // well. The box allows at most 16 characters.
                string cpcode = txt_cpcode.Text.ToUpper();  // 英小文字は大文字に変換

                // CPコードチェック
                foreach (char cp in cpcode.ToCharArray())
                {
                    if (cp < 'A' || cp > 'Z')
                    {
                        MessageBox.Show(this, "CPコードは英大文字のみ使用可能です。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                // The field is overwritten only after the whole code passes. A rejected entry or
                // Cancel leaves the previous code in place.
                m_cpcode = cpcode;
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
		#endregion

        #region Q0マスク変更時
        /// <summary>
        /// This fires for the radio being cleared as well as the one being checked; only the
        /// checked one acts. Its Tag string "0" to "6" becomes the type.
        /// </summary>
        private void rdo_mask_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rdo = (RadioButton)sender;

            if (rdo.Checked == true)
            {
                m_selected_Q0mask = Convert.ToInt32(rdo.Tag);

                m_allow_event = false;

                _ChangeButton();
                _CalcBlock();

                m_allow_event = true;

                lbl_mask_rect.Text = string.Format("({0,4},{1,4})-[{2,4},{3,4}]", m_rect.Left, m_rect.Top, num_bsize_x.Value * m_bcount_x, num_bsize_y.Value * m_bcount_y);
            }
        }
        /// <summary>
        /// For the square types 0, 3 and 4, Y is disabled and mirrors X. Setting Y raises Y's
        /// handler, which recalculates with the new pair; the call below repeats that with the same
        /// values.
        /// </summary>
        private void num_bsize_x_ValueChanged(object sender, EventArgs e)
        {
            if (m_allow_event == false) return;

            if (m_selected_Q0mask == 0 ||
                m_selected_Q0mask == 3 ||
                m_selected_Q0mask == 4)
            {
                num_bsize_y.Value = num_bsize_x.Value;
            }

            _CalcBlock();

            lbl_mask_rect.Text = string.Format("({0,4},{1,4})-[{2,4},{3,4}]", m_rect.Left, m_rect.Top, num_bsize_x.Value * m_bcount_x, num_bsize_y.Value * m_bcount_y);
        }
        /// <summary>
        /// A user can edit Y directly only under type 6. Otherwise this runs when the X handler
        /// copies X into Y.
        /// </summary>
        private void num_bsize_y_ValueChanged(object sender, EventArgs e)
        {
            if (m_allow_event == false) return;

            _CalcBlock();

            lbl_mask_rect.Text = string.Format("({0,4},{1,4})-[{2,4},{3,4}]", m_rect.Left, m_rect.Top, num_bsize_x.Value * m_bcount_x, num_bsize_y.Value * m_bcount_y);
        }
        /// <summary>
        /// The Tag holds 2, 4 or 8. The buttons are enabled only for types 0, 3 and 4, so
        /// _ChangeButton takes its square branch and writes this size into both boxes.
        /// </summary>
        private void btn_bsize_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            m_prev_bsize = Convert.ToInt32(btn.Tag);

            m_allow_event = false;

            _ChangeButton();
            _CalcBlock();

            m_allow_event = true;

            lbl_mask_rect.Text = string.Format("({0,4},{1,4})-[{2,4},{3,4}]", m_rect.Left, m_rect.Top, num_bsize_x.Value * m_bcount_x, num_bsize_y.Value * m_bcount_y);
        }

        /// <summary>
        /// Counts use integer division, so partial blocks are dropped; the minimum of 1 on both
        /// boxes rules out division by zero. For a 100×50 rectangle: type 0 with block 8 gives
        /// 12×6, type 1 gives 6×50 (16-wide columns, one per row), and type 5 with X at 8 gives
        /// 12×50. Unknown types return without touching the labels.
        /// </summary>
        private void _CalcBlock()
        {
            switch (m_selected_Q0mask)
            {
                case 0:
                case 3:
                case 4:
                    m_bcount_x = m_rect.Width / (int)num_bsize_x.Value;
                    m_bcount_y = m_rect.Height / (int)num_bsize_y.Value;
                    break;
                case 1:
                    m_bcount_x = m_rect.Width / 16;
                    m_bcount_y = m_rect.Height;
                    break;
                case 2:
                    m_bcount_x = m_rect.Width;
                    m_bcount_y = m_rect.Height / 16;
                    break;
                case 5:
                    m_bcount_x = m_rect.Width / (int)num_bsize_x.Value;
                    m_bcount_y = m_rect.Height;
                    break;
                case 6:
                    m_bcount_x = m_rect.Width;
                    m_bcount_y = m_rect.Height / (int)num_bsize_y.Value;
                    break;
                default:
                    return;
            }

            lbl_bcount_x.Text = m_bcount_x.ToString();
            lbl_bcount_y.Text = m_bcount_y.ToString();
        }

        /// <summary>
        /// For each type this sets the allowed range, the starting block size and which inputs the
        /// user may change. Maximum is set before Value in each branch, and a value above it is
        /// lowered to it. Types 1 and 2 lock in 16×1 and 1×16. Types 5 and 6 start at 8 on their
        /// one editable axis.
        /// </summary>
        private void _ChangeButton()
        {
            switch (m_selected_Q0mask)
            {
                case 0:
                case 3:
                case 4:
                    // The smaller side is the limit so a square block fits both ways. For example,
                    // 100×50 gives 50.
                    int max = Math.Min(m_rect.Width, m_rect.Height);

                    num_bsize_x.Maximum = max;
                    num_bsize_y.Maximum = max;

                    if (m_selected_Q0mask == 4)
                    {
                        pnl_cp.Enabled = true;
                        txt_cpcode.Text = m_cpcode;
                    }
                    else
                    {
                        pnl_cp.Enabled = false;
                        txt_cpcode.Text = "";
                    }

                    num_bsize_x.Value = Math.Min(m_prev_bsize, max);
                    num_bsize_y.Value = Math.Min(m_prev_bsize, max);
                    num_bsize_x.Enabled = true;
                    num_bsize_y.Enabled = false;
                    btn_bsize2x2.Enabled = true;
                    btn_bsize4x4.Enabled = true;
                    btn_bsize8x8.Enabled = true;
                    break;
                case 1:
                    num_bsize_x.Maximum = m_rect.Width;
                    num_bsize_y.Maximum = m_rect.Height;

                    pnl_cp.Enabled = false;

                    num_bsize_x.Value = Math.Min(16, num_bsize_x.Maximum);
                    num_bsize_y.Value = 1;
                    num_bsize_x.Enabled = false;
                    num_bsize_y.Enabled = false;
                    btn_bsize2x2.Enabled = false;
                    btn_bsize4x4.Enabled = false;
                    btn_bsize8x8.Enabled = false;
                    break;
                case 2:
                    num_bsize_x.Maximum = m_rect.Width;
                    num_bsize_y.Maximum = m_rect.Height;

                    pnl_cp.Enabled = false;

                    num_bsize_x.Value = 1;
                    num_bsize_y.Value = Math.Min(16, num_bsize_y.Maximum);
                    num_bsize_x.Enabled = false;
                    num_bsize_y.Enabled = false;
                    btn_bsize2x2.Enabled = false;
                    btn_bsize4x4.Enabled = false;
                    btn_bsize8x8.Enabled = false;
                    break;
                case 5:
                    num_bsize_x.Maximum = m_rect.Width;
                    num_bsize_y.Maximum = m_rect.Height;

                    pnl_cp.Enabled = false;

                    num_bsize_x.Value = Math.Min(8, num_bsize_x.Maximum);
                    num_bsize_y.Value = 1;
                    num_bsize_x.Enabled = true;
                    num_bsize_y.Enabled = false;
                    btn_bsize2x2.Enabled = false;
                    btn_bsize4x4.Enabled = false;
                    btn_bsize8x8.Enabled = false;
                    break;
                case 6:
                    num_bsize_x.Maximum = m_rect.Width;
                    num_bsize_y.Maximum = m_rect.Height;

                    pnl_cp.Enabled = false;

                    num_bsize_x.Value = 1;
                    num_bsize_y.Value = Math.Min(8, num_bsize_y.Maximum);
                    num_bsize_x.Enabled = false;
                    num_bsize_y.Enabled = true;
                    btn_bsize2x2.Enabled = false;
                    btn_bsize4x4.Enabled = false;
                    btn_bsize8x8.Enabled = false;
                    break;
            }
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        
        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here. Controls are released by the base
			// class.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdo_mask4;
        private System.Windows.Forms.RadioButton rdo_mask3;
        private System.Windows.Forms.RadioButton rdo_mask2;
        private System.Windows.Forms.RadioButton rdo_mask1;
        private System.Windows.Forms.RadioButton rdo_mask7;
        private System.Windows.Forms.RadioButton rdo_mask6;
        private System.Windows.Forms.RadioButton rdo_mask5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnl_cp;
        private System.Windows.Forms.CheckBox chk_nega;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown num_bsize_x;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown num_bsize_y;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_bsize2x2;
        private System.Windows.Forms.Button btn_bsize4x4;
        private System.Windows.Forms.Button btn_bsize8x8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbl_tracker_rect;
        private System.Windows.Forms.Label lbl_mask_rect;
        private System.Windows.Forms.Label lbl_bcount_y;
        private System.Windows.Forms.Label lbl_bcount_x;
        private TextBox txt_cpcode;
        #endregion

        /// <summary>
        /// The radio Tags carry the type numbers 0 to 6, and the preset Tags carry the sizes 2, 4
        /// and 8. Both numeric boxes start at 8 with a range of 1 to 9999 until _ChangeButton
        /// narrows it. Enter triggers OK's checks, and Esc closes with Cancel without touching the
        /// stored code.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdo_mask7 = new System.Windows.Forms.RadioButton();
            this.rdo_mask6 = new System.Windows.Forms.RadioButton();
            this.rdo_mask5 = new System.Windows.Forms.RadioButton();
            this.rdo_mask4 = new System.Windows.Forms.RadioButton();
            this.rdo_mask3 = new System.Windows.Forms.RadioButton();
            this.rdo_mask2 = new System.Windows.Forms.RadioButton();
            this.rdo_mask1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pnl_cp = new System.Windows.Forms.Panel();
            this.txt_cpcode = new System.Windows.Forms.TextBox();
            this.chk_nega = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbl_bcount_y = new System.Windows.Forms.Label();
            this.lbl_bcount_x = new System.Windows.Forms.Label();
            this.btn_bsize2x2 = new System.Windows.Forms.Button();
            this.btn_bsize4x4 = new System.Windows.Forms.Button();
            this.btn_bsize8x8 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.num_bsize_y = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.num_bsize_x = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_tracker_rect = new System.Windows.Forms.Label();
            this.lbl_mask_rect = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.pnl_cp.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_bsize_y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_bsize_x)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(306, 38);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 1;
            this.btn_cancel.Text = "キャンセル";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(306, 10);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdo_mask7);
            this.groupBox1.Controls.Add(this.rdo_mask6);
            this.groupBox1.Controls.Add(this.rdo_mask5);
            this.groupBox1.Controls.Add(this.rdo_mask4);
            this.groupBox1.Controls.Add(this.rdo_mask3);
            this.groupBox1.Controls.Add(this.rdo_mask2);
            this.groupBox1.Controls.Add(this.rdo_mask1);
            this.groupBox1.Location = new System.Drawing.Point(10, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(282, 66);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "マスクタイプ";
            // 
            // rdo_mask7
            // 
            this.rdo_mask7.AutoSize = true;
            this.rdo_mask7.Location = new System.Drawing.Point(210, 40);
            this.rdo_mask7.Name = "rdo_mask7";
            this.rdo_mask7.Size = new System.Drawing.Size(62, 16);
            this.rdo_mask7.TabIndex = 6;
            this.rdo_mask7.TabStop = true;
            this.rdo_mask7.Tag = "6";
            this.rdo_mask7.Text = "横ガラス";
            this.rdo_mask7.UseVisualStyleBackColor = true;
            this.rdo_mask7.CheckedChanged += new System.EventHandler(this.rdo_mask_CheckedChanged);
            // 
            // rdo_mask6
            // 
            this.rdo_mask6.AutoSize = true;
            this.rdo_mask6.Location = new System.Drawing.Point(154, 40);
            this.rdo_mask6.Name = "rdo_mask6";
            this.rdo_mask6.Size = new System.Drawing.Size(50, 16);
            this.rdo_mask6.TabIndex = 5;
            this.rdo_mask6.TabStop = true;
            this.rdo_mask6.Tag = "5";
            this.rdo_mask6.Text = "ガラス";
            this.rdo_mask6.UseVisualStyleBackColor = true;
            this.rdo_mask6.CheckedChanged += new System.EventHandler(this.rdo_mask_CheckedChanged);
            // 
            // rdo_mask5
            // 
            this.rdo_mask5.AutoSize = true;
            this.rdo_mask5.Location = new System.Drawing.Point(79, 40);
            this.rdo_mask5.Name = "rdo_mask5";
            this.rdo_mask5.Size = new System.Drawing.Size(64, 16);
            this.rdo_mask5.TabIndex = 4;
            this.rdo_mask5.TabStop = true;
            this.rdo_mask5.Tag = "4";
            this.rdo_mask5.Text = "CPマスク";
            this.rdo_mask5.UseVisualStyleBackColor = true;
            this.rdo_mask5.CheckedChanged += new System.EventHandler(this.rdo_mask_CheckedChanged);
            // 
            // rdo_mask4
            // 
            this.rdo_mask4.AutoSize = true;
            this.rdo_mask4.Location = new System.Drawing.Point(10, 40);
            this.rdo_mask4.Name = "rdo_mask4";
            this.rdo_mask4.Size = new System.Drawing.Size(62, 16);
            this.rdo_mask4.TabIndex = 3;
            this.rdo_mask4.TabStop = true;
            this.rdo_mask4.Tag = "3";
            this.rdo_mask4.Text = "FLマスク";
            this.rdo_mask4.UseVisualStyleBackColor = true;
            this.rdo_mask4.CheckedChanged += new System.EventHandler(this.rdo_mask_CheckedChanged);
            // 
            // rdo_mask3
            // 
            this.rdo_mask3.AutoSize = true;
            this.rdo_mask3.Location = new System.Drawing.Point(154, 18);
            this.rdo_mask3.Name = "rdo_mask3";
            this.rdo_mask3.Size = new System.Drawing.Size(89, 16);
            this.rdo_mask3.TabIndex = 2;
            this.rdo_mask3.TabStop = true;
            this.rdo_mask3.Tag = "2";
            this.rdo_mask3.Text = "WINマスク(横)";
            this.rdo_mask3.UseVisualStyleBackColor = true;
            this.rdo_mask3.CheckedChanged += new System.EventHandler(this.rdo_mask_CheckedChanged);
            // 
            // rdo_mask2
            // 
            this.rdo_mask2.AutoSize = true;
            this.rdo_mask2.Location = new System.Drawing.Point(79, 18);
            this.rdo_mask2.Name = "rdo_mask2";
            this.rdo_mask2.Size = new System.Drawing.Size(69, 16);
            this.rdo_mask2.TabIndex = 1;
            this.rdo_mask2.TabStop = true;
            this.rdo_mask2.Tag = "1";
            this.rdo_mask2.Text = "WINマスク";
            this.rdo_mask2.UseVisualStyleBackColor = true;
            this.rdo_mask2.CheckedChanged += new System.EventHandler(this.rdo_mask_CheckedChanged);
            // 
            // rdo_mask1
            // 
            this.rdo_mask1.AutoSize = true;
            this.rdo_mask1.Location = new System.Drawing.Point(10, 18);
            this.rdo_mask1.Name = "rdo_mask1";
            this.rdo_mask1.Size = new System.Drawing.Size(63, 16);
            this.rdo_mask1.TabIndex = 0;
            this.rdo_mask1.TabStop = true;
            this.rdo_mask1.Tag = "0";
            this.rdo_mask1.Text = "Q0マスク";
            this.rdo_mask1.UseVisualStyleBackColor = true;
            this.rdo_mask1.CheckedChanged += new System.EventHandler(this.rdo_mask_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "CPコード:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_cp
            // 
            this.pnl_cp.Controls.Add(this.txt_cpcode);
            this.pnl_cp.Controls.Add(this.label1);
            this.pnl_cp.Location = new System.Drawing.Point(120, 82);
            this.pnl_cp.Name = "pnl_cp";
            this.pnl_cp.Size = new System.Drawing.Size(200, 19);
            this.pnl_cp.TabIndex = 4;
            // 
            // txt_cpcode
            // 
            this.txt_cpcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_cpcode.Location = new System.Drawing.Point(54, 0);
            this.txt_cpcode.MaxLength = 16;
            this.txt_cpcode.Name = "txt_cpcode";
            this.txt_cpcode.Size = new System.Drawing.Size(118, 19);
            this.txt_cpcode.TabIndex = 1;
            // 
            // chk_nega
            // 
            this.chk_nega.Location = new System.Drawing.Point(20, 82);
            this.chk_nega.Name = "chk_nega";
            this.chk_nega.Size = new System.Drawing.Size(90, 19);
            this.chk_nega.TabIndex = 3;
            this.chk_nega.Text = "ネガポジ反転";
            this.chk_nega.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbl_bcount_y);
            this.groupBox2.Controls.Add(this.lbl_bcount_x);
            this.groupBox2.Controls.Add(this.btn_bsize2x2);
            this.groupBox2.Controls.Add(this.btn_bsize4x4);
            this.groupBox2.Controls.Add(this.btn_bsize8x8);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.num_bsize_y);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.num_bsize_x);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(10, 114);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(282, 106);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "処理ブロックサイズ・ブロック数";
            // 
            // lbl_bcount_y
            // 
            this.lbl_bcount_y.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_bcount_y.Location = new System.Drawing.Point(102, 78);
            this.lbl_bcount_y.Name = "lbl_bcount_y";
            this.lbl_bcount_y.Size = new System.Drawing.Size(38, 19);
            this.lbl_bcount_y.TabIndex = 7;
            this.lbl_bcount_y.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_bcount_x
            // 
            this.lbl_bcount_x.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_bcount_x.Location = new System.Drawing.Point(102, 58);
            this.lbl_bcount_x.Name = "lbl_bcount_x";
            this.lbl_bcount_x.Size = new System.Drawing.Size(38, 19);
            this.lbl_bcount_x.TabIndex = 5;
            this.lbl_bcount_x.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_bsize2x2
            // 
            this.btn_bsize2x2.Location = new System.Drawing.Point(180, 66);
            this.btn_bsize2x2.Name = "btn_bsize2x2";
            this.btn_bsize2x2.Size = new System.Drawing.Size(60, 23);
            this.btn_bsize2x2.TabIndex = 10;
            this.btn_bsize2x2.Tag = "2";
            this.btn_bsize2x2.Text = "2 x 2";
            this.btn_bsize2x2.UseVisualStyleBackColor = true;
            this.btn_bsize2x2.Click += new System.EventHandler(this.btn_bsize_Click);
            // 
            // btn_bsize4x4
            // 
            this.btn_bsize4x4.Location = new System.Drawing.Point(180, 42);
            this.btn_bsize4x4.Name = "btn_bsize4x4";
            this.btn_bsize4x4.Size = new System.Drawing.Size(60, 23);
            this.btn_bsize4x4.TabIndex = 9;
            this.btn_bsize4x4.Tag = "4";
            this.btn_bsize4x4.Text = "4 x 4";
            this.btn_bsize4x4.UseVisualStyleBackColor = true;
            this.btn_bsize4x4.Click += new System.EventHandler(this.btn_bsize_Click);
            // 
            // btn_bsize8x8
            // 
            this.btn_bsize8x8.Location = new System.Drawing.Point(180, 18);
            this.btn_bsize8x8.Name = "btn_bsize8x8";
            this.btn_bsize8x8.Size = new System.Drawing.Size(60, 23);
            this.btn_bsize8x8.TabIndex = 8;
            this.btn_bsize8x8.Tag = "8";
            this.btn_bsize8x8.Text = "8 x 8";
            this.btn_bsize8x8.UseVisualStyleBackColor = true;
            this.btn_bsize8x8.Click += new System.EventHandler(this.btn_bsize_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(4, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 19);
            this.label5.TabIndex = 6;
            this.label5.Text = "(Y):";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(4, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 19);
            this.label4.TabIndex = 4;
            this.label4.Text = "ブロック数 (X):";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // num_bsize_y
            // 
            this.num_bsize_y.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.num_bsize_y.Location = new System.Drawing.Point(102, 38);
            this.num_bsize_y.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.num_bsize_y.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_bsize_y.Name = "num_bsize_y";
            this.num_bsize_y.Size = new System.Drawing.Size(54, 19);
            this.num_bsize_y.TabIndex = 3;
            this.num_bsize_y.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_bsize_y.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.num_bsize_y.ValueChanged += new System.EventHandler(this.num_bsize_y_ValueChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(4, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 19);
            this.label3.TabIndex = 2;
            this.label3.Text = "(Y):";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // num_bsize_x
            // 
            this.num_bsize_x.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.num_bsize_x.Location = new System.Drawing.Point(102, 18);
            this.num_bsize_x.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.num_bsize_x.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_bsize_x.Name = "num_bsize_x";
            this.num_bsize_x.Size = new System.Drawing.Size(54, 19);
            this.num_bsize_x.TabIndex = 1;
            this.num_bsize_x.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_bsize_x.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.num_bsize_x.ValueChanged += new System.EventHandler(this.num_bsize_x_ValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "ブロックサイズ (X):";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(18, 225);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 19);
            this.label6.TabIndex = 6;
            this.label6.Text = "トラッカー領域:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(18, 245);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 19);
            this.label7.TabIndex = 8;
            this.label7.Text = "マスク処理領域:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_tracker_rect
            // 
            this.lbl_tracker_rect.Location = new System.Drawing.Point(108, 226);
            this.lbl_tracker_rect.Name = "lbl_tracker_rect";
            this.lbl_tracker_rect.Size = new System.Drawing.Size(210, 19);
            this.lbl_tracker_rect.TabIndex = 7;
            this.lbl_tracker_rect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_mask_rect
            // 
            this.lbl_mask_rect.Location = new System.Drawing.Point(108, 245);
            this.lbl_mask_rect.Name = "lbl_mask_rect";
            this.lbl_mask_rect.Size = new System.Drawing.Size(210, 19);
            this.lbl_mask_rect.TabIndex = 9;
            this.lbl_mask_rect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormDlg_Q0Mask
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(390, 271);
            this.Controls.Add(this.lbl_mask_rect);
            this.Controls.Add(this.lbl_tracker_rect);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.chk_nega);
            this.Controls.Add(this.pnl_cp);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDlg_Q0Mask";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "マスク処理";
            this.Load += new System.EventHandler(this.FormDlg_Q0Mask_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnl_cp.ResumeLayout(false);
            this.pnl_cp.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_bsize_y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_bsize_x)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

/*
 * Builds a dialog that edits an HSV band-pass parameter set and previews the result. The
 * constructor takes the whole bitmap, or only rect when rect is not empty, and scales it to the
 * size CalcStretchedSize gives for the picture box. Param must be set before the form loads,
 * because Load copies its values into the controls. After that, each control handler writes the
 * dialog's state back into m_param and redraws the right-hand preview by filtering a clone of the
 * source. m_allow_event is switched off while code fills the controls, so the handlers do not fire
 * partway through.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Zalmevio.Imaging;

namespace Bellato
{
	// FormDlg_BandpassHSV クラス ============================================//
	/// <summary>
	/// HSV成分バンドパスフィルタのダイアログを提供します。
	/// </summary>
	public class FormDlg_BandpassHSV : Form
	{
		// フィールド ------------------------------------------------------//
		// 内部フィールド
		private Bitmap m_bmp;                    // プレビュー画像
		/// <summary>
		/// Dispose reads this flag to decide whether m_bmp is released along with the dialog.
		/// </summary>
		private bool m_own_bmp = true;		// m_bmp をここで作ったとき true (呼び出し元の画像なら false)
		/// <summary>
		/// Shared by all handlers and read back through Param after the dialog closes.
		/// </summary>
		private Imaging7.BandParamHSV m_param;   // バンドパラメータ
		// コントロール
		private System.ComponentModel.IContainer components;
		private PictureBox pic_src;              // 原画像
		private Label lbl_src;                   // "原画像"
		private Label lbl_dst;                   // "補正画像"
		private PictureBox pic_dst;              // 結果画像
		private Button btn_cancel;               // 「キャンセル」ボタン
		private Button btn_ok;                   // 「OK」ボタン
		private Button btn_reset;                // 「リセット」ボタン
		private Label label6;                    // "V"
		private Label label4;                    // "S"
		private Label label2;                    // "H"
		/// <summary>
		/// Index 0 is "Inside" and 1 is "Outside", following the Items order; the S and V combos
		/// use the same order.
		/// </summary>
		private ComboBox cmb_h;                  // コンボボックス
		/// <summary>
		/// All six NumericUpDown controls share num_minmaxhsv_ValueChanged, so a change to any one
		/// of them rewrites all six bounds in m_param at once.
		/// </summary>
		private NumericUpDown num_minh;          // 数値入力コントロール
		private NumericUpDown num_maxh;          // 数値入力コントロール
		private Label label3;                    // "～"
		private GroupBox groupBox1;              // グループボックス
		/// <summary>
		/// groupBox1 makes the three radios one exclusive group, and the handlers map NONE, AND and
		/// OR to LogicalOp 0, 1 and 2.
		/// </summary>
		private RadioButton radio_OR;            // ラジオボタン
		private RadioButton radio_AND;           // ラジオボタン
		private Label label1;                    // "フィルタパス条件:"
		private Label label5;                    // "～"
		private NumericUpDown num_maxs;          // 数値入力コントロール
		private NumericUpDown num_mins;          // 数値入力コントロール
		private ComboBox cmb_s;                  // コンボボックス
		private Label label7;                    // "～"
		private NumericUpDown num_maxv;          // 数値入力コントロール
		private NumericUpDown num_minv;          // 数値入力コントロール
		private ComboBox cmb_v;                  // コンボボックス
		private RadioButton radio_NONE;          // ラジオボタン
		/// <summary>
		/// pnl_s and pnl_v hold the S and V rows, so enabling a panel turns its whole row on or
		/// off.
		/// </summary>
		private Panel pnl_s;                     // パネル
		private Panel pnl_v;                     // パネル

		// プロパティ ------------------------------------------------------//
		/// <summary>
		/// フィルタパス条件を取得、設定します。
		/// </summary>
		public Imaging7.BandParamHSV Param { get { return m_param; } set { m_param = value; } }

		// 内部フィールド --------------------------------------------------//
		bool m_allow_event = true;		// コントロールのイベントを有効/無効にするフラグ
		

		// メソッド --------------------------------------------------------//
		// コンストラクタ
		public FormDlg_BandpassHSV(Bitmap bmp, Rectangle rect)
		{
			// InitializeComponent has to run first, because pic_src.Size, read next, is the
			// designer's 120 by 120 box that the image is fitted to.
			InitializeComponent();
			Size sz_pic = pic_src.Size;
			Size sizeNew;
			Point pointOffset;

			// Rectangle.Empty selects the whole bitmap; any other rect is a crop region and must
			// lie inside bmp, since Bitmap.Clone throws otherwise.
			if(rect == Rectangle.Empty)
			{
				// When CalcStretchedSize reports no new size, the bitmap is used at its own size.
				if(Imaging7.CalcStretchedSize(bmp.Size, sz_pic, out sizeNew, out pointOffset))
				{
					// m_own_bmp stays true on this path, so Dispose releases the resized result.
					m_bmp = Imaging7.ResizeBitmap(bmp, sizeNew.Width, sizeNew.Height);
				}
				else
				{
					// This branch keeps a reference to the caller's bitmap, which is why
					// _ShowDstPicture filters a clone instead of m_bmp itself.
					m_bmp = bmp;
					// With the flag false, Dispose leaves the caller's bitmap for the caller to
					// release.
					m_own_bmp = false;
				}
			}
			else
			{
				if(Imaging7.CalcStretchedSize(rect.Size, sz_pic, out sizeNew, out pointOffset))
				{
					// The cropped clone is only input to the resize, so it is disposed right
					// after.
					Bitmap temp = bmp.Clone(rect, bmp.PixelFormat);
					m_bmp = Imaging7.ResizeBitmap(temp, sizeNew.Width, sizeNew.Height);
					temp.Dispose();
				}
				else
				{
					// Without scaling, the crop itself becomes m_bmp, and the dialog still owns it
					// because m_own_bmp keeps its true default.
					m_bmp = bmp.Clone(rect, bmp.PixelFormat);
				}			
			}

			// CenterImage centres m_bmp in pic_src when it is smaller than the 120 by 120 box.
			pic_src.Image = m_bmp;
		}
		// フォームロード時
		private void FormDlg_BandpassHSV_Load(object sender, EventArgs e)
		{
			// Each Value assignment would otherwise run num_minmaxhsv_ValueChanged, which copies
			// all six controls into m_param. For example, setting num_minh first would write
			// num_maxh's old value, 0, into MaximumH before MaximumH is loaded.
			m_allow_event = false;
			// These are the same codes radio_AND_OR_CheckedChanged writes back: 1 checks AND and 2
			// checks OR, both with the S and V rows enabled.
			switch(m_param.LogicalOp)
			{
				case 1: radio_AND.Checked  = true; pnl_s.Enabled = true;  pnl_v.Enabled = true;  break;
				case 2: radio_OR.Checked   = true; pnl_s.Enabled = true;  pnl_v.Enabled = true;  break;
				// Any LogicalOp other than 1 or 2 is treated as NONE, which leaves only the H row
				// editable.
				default: radio_NONE.Checked = true; pnl_s.Enabled = false; pnl_v.Enabled = false; break;
			}
			// A true Inside flag selects index 0, "Inside", and false selects index 1, "Outside";
			// cmb_hsv_SelectedIndexChanged reverses the same mapping.
			if(m_param.InsideH) cmb_h.SelectedIndex = 0; else cmb_h.SelectedIndex = 1;
			if(m_param.InsideS) cmb_s.SelectedIndex = 0; else cmb_s.SelectedIndex = 1;
			if(m_param.InsideV) cmb_v.SelectedIndex = 0; else cmb_v.SelectedIndex = 1;

			// NumericUpDown throws when Value falls outside its range, so H must be 0 to 359 and S
			// and V must be 0 to 255.
			num_minh.Value = m_param.MinimumH;
			num_maxh.Value = m_param.MaximumH;
			num_mins.Value = m_param.MinimumS;
			num_maxs.Value = m_param.MaximumS;
			num_minv.Value = m_param.MinimumV;
			num_maxv.Value = m_param.MaximumV;
			// Events are turned back on only after every control holds its loaded value, so the
			// next user edit copies a complete set into m_param.
			m_allow_event = true;
			// The first preview is drawn here, once, from the values just loaded.
			_ShowDstPicture();
		}
		// [ボタン] リセット
		private void btn_reset_Click(object sender, EventArgs e)
		{
			// m_param.Reset sets the values first, and the controls are then filled from them with
			// events off, so the preview is drawn only once.
			m_param.Reset();
			// Events stay off until all controls are filled, so no handler copies half-filled
			// control values back over what Reset just set.
			m_allow_event = false;
			radio_NONE.Checked = true;
			pnl_s.Enabled = false;
			pnl_v.Enabled = false;
			cmb_h.SelectedIndex = 0;
			cmb_s.SelectedIndex = 0;
			cmb_v.SelectedIndex = 0;
			num_minh.Value = m_param.MinimumH;
			num_maxh.Value = m_param.MaximumH;
			num_mins.Value = m_param.MinimumS;
			num_maxs.Value = m_param.MaximumS;
			num_minv.Value = m_param.MinimumV;
			num_maxv.Value = m_param.MaximumV;
			// Turning events back on before the redraw lets the user's next edit go straight into
			// m_param.
			m_allow_event = true;
			_ShowDstPicture();
		}
		// [コントロール] 論理条件
		private void radio_AND_OR_CheckedChanged(object sender, EventArgs e)
		{
			// While Load or the reset handler is filling the controls, this returns without
			// touching m_param or the preview.
			if(!m_allow_event) return;
			// This handler runs for both the radio that loses its check and the one that gains it,
			// so it reads the group state instead of the sender.
			if(radio_NONE.Checked)
			{
				m_param.LogicalOp = 0;
				pnl_s.Enabled = false;
				pnl_v.Enabled = false;
			}
			else if(radio_AND.Checked)
			{
				m_param.LogicalOp = 1;
				pnl_s.Enabled = true;
				pnl_v.Enabled = true;
			}
			else
			{
				m_param.LogicalOp = 2;
				pnl_s.Enabled = true;
				pnl_v.Enabled = true;
			}
			// Every logic change redraws the preview, even though disabling the S and V rows does
			// not change their stored bounds.
			_ShowDstPicture();
		}
		// [コントロール] フィルタパス条件
		private void cmb_hsv_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(!m_allow_event) return;
			// All three flags are refreshed from their combos, whichever combo raised the event.
			m_param.InsideH = (cmb_h.SelectedIndex == 0);
			m_param.InsideS = (cmb_s.SelectedIndex == 0);
			m_param.InsideV = (cmb_v.SelectedIndex == 0);
			_ShowDstPicture();
		}
		// [コントロール] フィルタパス条件
		private void num_minmaxhsv_ValueChanged(object sender, EventArgs e)
		{
			if(!m_allow_event) return;
			// Casting from decimal to int drops any fraction, and the designer limits keep H
			// within 0 to 359 and S and V within 0 to 255.
			m_param.MaximumH = (int)num_maxh.Value;
			m_param.MinimumH = (int)num_minh.Value;
			m_param.MaximumS = (int)num_maxs.Value;
			m_param.MinimumS = (int)num_mins.Value;
			m_param.MaximumV = (int)num_maxv.Value;
			m_param.MinimumV = (int)num_minv.Value;
			_ShowDstPicture();
		}

		// プライベートメソッド --------------------------------------------//
		// プレビューを表示します。
		private void _ShowDstPicture()
		{
			// The old preview is disposed before it is replaced, and Image is set to null so the
			// box never shows a disposed bitmap if the clone or the filter throws.
			if (pic_dst.Image != null) pic_dst.Image.Dispose();
			pic_dst.Image = null;
			// The filter runs on a clone, so m_bmp stays the unfiltered source that pic_src shows.
			Bitmap bmpDst = (Bitmap)m_bmp.Clone();
			// The result is read from bmpDst itself, because no return value is used.
			Imaging7.BandPassHSV(bmpDst, m_param);
			// pic_dst now holds the only reference to the clone, which the next redraw or Dispose
			// releases.
			pic_dst.Image = bmpDst;
		}

		// コントロールイベント --------------------------------------------//
		private void label4_Click(object sender, EventArgs e)
		{

		}


		// コントロールコード ----------------------------------------------//
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed resources are released only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// The last preview clone is disposed here; pic_src's image is m_bmp itself, so it
				// is covered by the next line rather than disposed separately.
				if (pic_dst.Image != null) pic_dst.Image.Dispose();
				// When m_own_bmp is false, m_bmp is the caller's bitmap and is left for the caller
				// to dispose.
				if (m_own_bmp) m_bmp.Dispose();
			}
			// The base Form disposes the controls after the bitmaps they displayed have been
			// released.
			base.Dispose( disposing );
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pic_src = new System.Windows.Forms.PictureBox();
			this.lbl_src = new System.Windows.Forms.Label();
			this.lbl_dst = new System.Windows.Forms.Label();
			this.pic_dst = new System.Windows.Forms.PictureBox();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_reset = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cmb_h = new System.Windows.Forms.ComboBox();
			this.num_minh = new System.Windows.Forms.NumericUpDown();
			this.num_maxh = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radio_NONE = new System.Windows.Forms.RadioButton();
			this.radio_OR = new System.Windows.Forms.RadioButton();
			this.radio_AND = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.num_maxs = new System.Windows.Forms.NumericUpDown();
			this.num_mins = new System.Windows.Forms.NumericUpDown();
			this.cmb_s = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.num_maxv = new System.Windows.Forms.NumericUpDown();
			this.num_minv = new System.Windows.Forms.NumericUpDown();
			this.cmb_v = new System.Windows.Forms.ComboBox();
			this.pnl_s = new System.Windows.Forms.Panel();
			this.pnl_v = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.pic_src)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_dst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_minh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_maxh)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_maxs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_mins)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_maxv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_minv)).BeginInit();
			this.pnl_s.SuspendLayout();
			this.pnl_v.SuspendLayout();
			this.SuspendLayout();
			// 
			// pic_src
			// 
			this.pic_src.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pic_src.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_src.Location = new System.Drawing.Point(10, 26);
			this.pic_src.Name = "pic_src";
			this.pic_src.Size = new System.Drawing.Size(120, 120);
			this.pic_src.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pic_src.TabIndex = 0;
			this.pic_src.TabStop = false;
			// 
			// lbl_src
			// 
			this.lbl_src.Location = new System.Drawing.Point(10, 8);
			this.lbl_src.Name = "lbl_src";
			this.lbl_src.Size = new System.Drawing.Size(89, 16);
			this.lbl_src.TabIndex = 0;
			this.lbl_src.Text = "原画像";
			this.lbl_src.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_dst
			// 
			this.lbl_dst.Location = new System.Drawing.Point(140, 8);
			this.lbl_dst.Name = "lbl_dst";
			this.lbl_dst.Size = new System.Drawing.Size(89, 16);
			this.lbl_dst.TabIndex = 1;
			this.lbl_dst.Text = "補正画像";
			this.lbl_dst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pic_dst
			// 
			this.pic_dst.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pic_dst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_dst.Location = new System.Drawing.Point(140, 26);
			this.pic_dst.Name = "pic_dst";
			this.pic_dst.Size = new System.Drawing.Size(120, 120);
			this.pic_dst.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pic_dst.TabIndex = 2;
			this.pic_dst.TabStop = false;
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_cancel.Location = new System.Drawing.Point(306, 38);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_cancel.TabIndex = 12;
			this.btn_cancel.Text = "キャンセル";
			this.btn_cancel.UseVisualStyleBackColor = true;
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Location = new System.Drawing.Point(306, 10);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.TabIndex = 11;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			// 
			// btn_reset
			// 
			this.btn_reset.Location = new System.Drawing.Point(306, 66);
			this.btn_reset.Name = "btn_reset";
			this.btn_reset.Size = new System.Drawing.Size(75, 23);
			this.btn_reset.TabIndex = 13;
			this.btn_reset.Text = "リセット";
			this.btn_reset.UseVisualStyleBackColor = true;
			this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(0, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(18, 19);
			this.label6.TabIndex = 0;
			this.label6.Text = "V";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(0, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(18, 19);
			this.label4.TabIndex = 0;
			this.label4.Text = "S";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label4.Click += new System.EventHandler(this.label4_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(136, 157);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(18, 19);
			this.label2.TabIndex = 4;
			this.label2.Text = "H";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmb_h
			// 
			this.cmb_h.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_h.FormattingEnabled = true;
			this.cmb_h.Items.AddRange(new object[] {
            "Inside",
            "Outside"});
			this.cmb_h.Location = new System.Drawing.Point(160, 157);
			this.cmb_h.Name = "cmb_h";
			this.cmb_h.Size = new System.Drawing.Size(80, 20);
			this.cmb_h.TabIndex = 5;
			this.cmb_h.SelectedIndexChanged += new System.EventHandler(this.cmb_hsv_SelectedIndexChanged);
			// 
			// num_minh
			// 
			this.num_minh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.num_minh.Location = new System.Drawing.Point(250, 157);
			this.num_minh.Maximum = new decimal(new int[] {
            359,
            0,
            0,
            0});
			this.num_minh.Name = "num_minh";
			this.num_minh.Size = new System.Drawing.Size(45, 19);
			this.num_minh.TabIndex = 6;
			this.num_minh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_minh.ValueChanged += new System.EventHandler(this.num_minmaxhsv_ValueChanged);
			// 
			// num_maxh
			// 
			this.num_maxh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.num_maxh.Location = new System.Drawing.Point(318, 157);
			this.num_maxh.Maximum = new decimal(new int[] {
            359,
            0,
            0,
            0});
			this.num_maxh.Name = "num_maxh";
			this.num_maxh.Size = new System.Drawing.Size(45, 19);
			this.num_maxh.TabIndex = 8;
			this.num_maxh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_maxh.ValueChanged += new System.EventHandler(this.num_minmaxhsv_ValueChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(299, 157);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(18, 19);
			this.label3.TabIndex = 7;
			this.label3.Text = "～";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radio_NONE);
			this.groupBox1.Controls.Add(this.radio_OR);
			this.groupBox1.Controls.Add(this.radio_AND);
			this.groupBox1.Location = new System.Drawing.Point(10, 182);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(85, 77);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "論理条件";
			// 
			// radio_NONE
			// 
			this.radio_NONE.AutoSize = true;
			this.radio_NONE.Checked = true;
			this.radio_NONE.Location = new System.Drawing.Point(12, 18);
			this.radio_NONE.Name = "radio_NONE";
			this.radio_NONE.Size = new System.Drawing.Size(54, 16);
			this.radio_NONE.TabIndex = 0;
			this.radio_NONE.TabStop = true;
			this.radio_NONE.Text = "NONE";
			this.radio_NONE.UseVisualStyleBackColor = true;
			this.radio_NONE.CheckedChanged += new System.EventHandler(this.radio_AND_OR_CheckedChanged);
			// 
			// radio_OR
			// 
			this.radio_OR.AutoSize = true;
			this.radio_OR.Location = new System.Drawing.Point(12, 54);
			this.radio_OR.Name = "radio_OR";
			this.radio_OR.Size = new System.Drawing.Size(39, 16);
			this.radio_OR.TabIndex = 2;
			this.radio_OR.Text = "OR";
			this.radio_OR.UseVisualStyleBackColor = true;
			this.radio_OR.CheckedChanged += new System.EventHandler(this.radio_AND_OR_CheckedChanged);
			// 
			// radio_AND
			// 
			this.radio_AND.AutoSize = true;
			this.radio_AND.Location = new System.Drawing.Point(12, 36);
			this.radio_AND.Name = "radio_AND";
			this.radio_AND.Size = new System.Drawing.Size(47, 16);
			this.radio_AND.TabIndex = 1;
			this.radio_AND.Text = "AND";
			this.radio_AND.UseVisualStyleBackColor = true;
			this.radio_AND.CheckedChanged += new System.EventHandler(this.radio_AND_OR_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 158);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(102, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "フィルタパス条件:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(163, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(18, 19);
			this.label5.TabIndex = 3;
			this.label5.Text = "～";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// num_maxs
			// 
			this.num_maxs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.num_maxs.Location = new System.Drawing.Point(182, 0);
			this.num_maxs.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.num_maxs.Name = "num_maxs";
			this.num_maxs.Size = new System.Drawing.Size(45, 19);
			this.num_maxs.TabIndex = 4;
			this.num_maxs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_maxs.ValueChanged += new System.EventHandler(this.num_minmaxhsv_ValueChanged);
			// 
			// num_mins
			// 
			this.num_mins.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.num_mins.Location = new System.Drawing.Point(114, 0);
			this.num_mins.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.num_mins.Name = "num_mins";
			this.num_mins.Size = new System.Drawing.Size(45, 19);
			this.num_mins.TabIndex = 2;
			this.num_mins.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_mins.ValueChanged += new System.EventHandler(this.num_minmaxhsv_ValueChanged);
			// 
			// cmb_s
			// 
			this.cmb_s.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_s.FormattingEnabled = true;
			this.cmb_s.Items.AddRange(new object[] {
            "Inside",
            "Outside"});
			this.cmb_s.Location = new System.Drawing.Point(24, 0);
			this.cmb_s.Name = "cmb_s";
			this.cmb_s.Size = new System.Drawing.Size(80, 20);
			this.cmb_s.TabIndex = 1;
			this.cmb_s.SelectedIndexChanged += new System.EventHandler(this.cmb_hsv_SelectedIndexChanged);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(163, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(18, 19);
			this.label7.TabIndex = 3;
			this.label7.Text = "～";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// num_maxv
			// 
			this.num_maxv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.num_maxv.Location = new System.Drawing.Point(182, 0);
			this.num_maxv.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.num_maxv.Name = "num_maxv";
			this.num_maxv.Size = new System.Drawing.Size(45, 19);
			this.num_maxv.TabIndex = 4;
			this.num_maxv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_maxv.ValueChanged += new System.EventHandler(this.num_minmaxhsv_ValueChanged);
			// 
			// num_minv
			// 
			this.num_minv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.num_minv.Location = new System.Drawing.Point(114, 0);
			this.num_minv.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.num_minv.Name = "num_minv";
			this.num_minv.Size = new System.Drawing.Size(45, 19);
			this.num_minv.TabIndex = 2;
			this.num_minv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_minv.ValueChanged += new System.EventHandler(this.num_minmaxhsv_ValueChanged);
			// 
			// cmb_v
			// 
			this.cmb_v.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_v.FormattingEnabled = true;
			this.cmb_v.Items.AddRange(new object[] {
            "Inside",
            "Outside"});
			this.cmb_v.Location = new System.Drawing.Point(24, 0);
			this.cmb_v.Name = "cmb_v";
			this.cmb_v.Size = new System.Drawing.Size(80, 20);
			this.cmb_v.TabIndex = 1;
			this.cmb_v.SelectedIndexChanged += new System.EventHandler(this.cmb_hsv_SelectedIndexChanged);
			// 
			// pnl_s
			// 
			this.pnl_s.Controls.Add(this.cmb_s);
			this.pnl_s.Controls.Add(this.label4);
			this.pnl_s.Controls.Add(this.num_mins);
			this.pnl_s.Controls.Add(this.num_maxs);
			this.pnl_s.Controls.Add(this.label5);
			this.pnl_s.Location = new System.Drawing.Point(136, 190);
			this.pnl_s.Name = "pnl_s";
			this.pnl_s.Size = new System.Drawing.Size(233, 22);
			this.pnl_s.TabIndex = 9;
			// 
			// pnl_v
			// 
			this.pnl_v.Controls.Add(this.label6);
			this.pnl_v.Controls.Add(this.cmb_v);
			this.pnl_v.Controls.Add(this.label7);
			this.pnl_v.Controls.Add(this.num_minv);
			this.pnl_v.Controls.Add(this.num_maxv);
			this.pnl_v.Location = new System.Drawing.Point(136, 223);
			this.pnl_v.Name = "pnl_v";
			this.pnl_v.Size = new System.Drawing.Size(233, 22);
			this.pnl_v.TabIndex = 10;
			// 
			// FormDlg_BandpassHSV
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(390, 271);
			this.Controls.Add(this.pnl_v);
			this.Controls.Add(this.pnl_s);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.num_maxh);
			this.Controls.Add(this.num_minh);
			this.Controls.Add(this.cmb_h);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btn_reset);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.lbl_dst);
			this.Controls.Add(this.pic_dst);
			this.Controls.Add(this.lbl_src);
			this.Controls.Add(this.pic_src);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDlg_BandpassHSV";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "HSVバンドパスフィルタ";
			this.Load += new System.EventHandler(this.FormDlg_BandpassHSV_Load);
			((System.ComponentModel.ISupportInitialize)(this.pic_src)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_dst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_minh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_maxh)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_maxs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_mins)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_maxv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_minv)).EndInit();
			this.pnl_s.ResumeLayout(false);
			this.pnl_v.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}

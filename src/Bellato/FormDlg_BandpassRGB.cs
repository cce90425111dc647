/*
 * Shows a working copy of a source image, or of a cropped region of it, beside a filtered preview,
 * and lets the user edit the band-pass parameters in m_param. The caller assigns Param before the
 * dialog loads. The Load handler then copies m_param into the controls. After that, every control
 * change writes its whole group of values back into m_param and redraws the preview. The
 * m_allow_event flag mutes the change handlers while code sets controls in bulk, so the preview is
 * drawn once at the end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zalmevio.Imaging;

namespace Bellato
{
	/// <summary>
	/// RGBバンドパスフィルタ用ダイアログクラス
	/// </summary>
	public class FormDlg_BandpassRGB : System.Windows.Forms.Form
	{
		#region フィールド

		/// <summary>
		/// 内部処理用画像
		/// </summary>
		private Bitmap m_bmp;
		/// <summary>
		/// Dispose reads this flag, so a bitmap that belongs to the caller is left for the caller
		/// to dispose.
		/// </summary>
		private bool m_own_bmp = true;		// m_bmp をここで作ったとき true (呼び出し元の画像なら false)

		/// <summary>
		/// 入力画像パラメータ
		/// </summary>
		private Imaging7.BandParamRGB m_param;

		#endregion

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.PictureBox pic_src;
		private System.Windows.Forms.Label lbl_src;
		private System.Windows.Forms.Label lbl_dst;
		private System.Windows.Forms.PictureBox pic_dst;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_reset;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmb_r;
		private System.Windows.Forms.NumericUpDown num_minr;
		private System.Windows.Forms.NumericUpDown num_maxr;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// LogicalOp is 0 for radio_NONE, 1 for radio_AND and 2 for radio_OR, both when Load reads
		/// it and when the radio handler writes it.
		/// </summary>
		private System.Windows.Forms.RadioButton radio_OR;
		private System.Windows.Forms.RadioButton radio_AND;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown num_maxg;
		private System.Windows.Forms.NumericUpDown num_ming;
		private System.Windows.Forms.ComboBox cmb_g;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown num_maxb;
		private System.Windows.Forms.NumericUpDown num_minb;
		private System.Windows.Forms.ComboBox cmb_b;
		private System.Windows.Forms.RadioButton radio_NONE;
		/// <summary>
		/// Load and reset set this false while they write to controls, so the handlers fired by
		/// those writes neither overwrite m_param with half-updated values nor redraw the preview.
		/// </summary>
		private bool m_allow_event = true;	// 真のときイベントを許可

		#region プロパティ

		/// <summary>
		/// パラメータ
		/// </summary>
		public Imaging7.BandParamRGB Param
		{
			get { return m_param; }
			// Load reads m_param and the change handlers write into it, so Param must be assigned
			// before the form loads and can be read back after the dialog closes.
			set { m_param = value; }
		}

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="bmp"></param>
		public FormDlg_BandpassRGB(Bitmap bmp, Rectangle rect)
		{
			// This must run first, because pic_src is created here and its 120 x 120 size decides
			// the preview size below.
			InitializeComponent();

			// 画像表示ピクチャーのサイズ
			Size size = pic_src.Size;

			// 表示ピクチャーに合わせて画像をリサイズして格納
			if(rect == Rectangle.Empty)
			{
				Size sizeNew;
				Point point;
				
				// When CalcStretchedSize returns true, a copy resized to sizeNew is stored.
				// Otherwise m_bmp refers to the caller's bitmap itself, not to a copy.
				if(Imaging7.CalcStretchedSize(bmp.Size, size, out sizeNew, out point))
				{
					// The resized copy is a new bitmap, so m_own_bmp stays true and Dispose
					// releases it.
					m_bmp = Imaging7.ResizeBitmap(bmp, sizeNew.Width, sizeNew.Height);
				}
				else
				{
					m_bmp = bmp;
					// Clearing the flag stops Dispose from disposing the caller's bitmap, which
					// pic_src is still showing.
					m_own_bmp = false;
				}
			}
			else
			{
				Size reSize;
				Point point;

				// This is the same decision as the whole-image case, but it is based on the crop
				// rectangle's size rather than the full image's size.
				if(Imaging7.CalcStretchedSize(rect.Size, size, out reSize, out point))
				{
					// A non-empty rect limits the preview to that region, cropped with Clone in
					// the source pixel format. When resizing is needed, the crop is resized and
					// the intermediate crop is disposed.
					Bitmap trimmedBmp = bmp.Clone(rect, bmp.PixelFormat);
					m_bmp = Imaging7.ResizeBitmap(trimmedBmp, reSize.Width, reSize.Height);

					trimmedBmp.Dispose();
				}
				else
				{
					// Clone always returns a new bitmap, even without resizing, so this branch
					// keeps ownership and m_own_bmp stays true.
					m_bmp = bmp.Clone(rect, bmp.PixelFormat);
				}
			}

			// 画像を表示
			pic_src.Image = m_bmp;
		}

		#region 初期化・後始末

		/// <summary>
		/// Any LogicalOp other than 1 or 2 selects radio_NONE. For example, a value of 5 shows
		/// NONE, but m_param keeps 5 until the user clicks a radio button, because the handler is
		/// muted here.
		/// </summary>
		private void FormDlg_BandpassRGB_Load(object sender, System.EventArgs e)
		{
			// Setting Checked, SelectedIndex and Value each raises its change event. Muting those
			// events keeps m_param from being rewritten from a half-filled set of controls.
			m_allow_event = false;
			
			// パラメータをコントロールにセットする。
			if(m_param.LogicalOp == 1)
			{
				radio_AND.Checked = true;
			}
			else if(m_param.LogicalOp == 2)
			{
				radio_OR.Checked = true;
			}
			else
			{
				radio_NONE.Checked = true;
			}

			// Index 0 is "Inside" and 1 is "Outside", matching the item order in
			// InitializeComponent.
			if(m_param.InsideR)
			{
				cmb_r.SelectedIndex = 0;
			}
			else
			{
				cmb_r.SelectedIndex = 1;
			}
			
			if(m_param.InsideG)
			{
				cmb_g.SelectedIndex = 0;
			}
			else
			{
				cmb_g.SelectedIndex = 1;
			}

			if(m_param.InsideB)
			{
				cmb_b.SelectedIndex = 0;
			}
			else
			{
				cmb_b.SelectedIndex = 1;
			}

			// The NumericUpDown range is 0 to 255, and setting Value outside it throws
			// ArgumentOutOfRangeException.
			num_minr.Value = m_param.MinimumR;
			num_maxr.Value = m_param.MaximumR;
			num_ming.Value = m_param.MinimumG;
			num_maxg.Value = m_param.MaximumG;
			num_minb.Value = m_param.MinimumB;
			num_maxb.Value = m_param.MaximumB;

			m_allow_event = true;

			// The preview is drawn only once, after every control matches m_param.
			_ShowDstPicture();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			if (disposing)
			{
				// pic_dst only ever holds a clone made by _ShowDstPicture, so the form owns that
				// bitmap and must release it.
				if (pic_dst.Image != null) pic_dst.Image.Dispose();
				if (m_own_bmp) m_bmp.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#endregion

		#region コントロールイベント
		
		#region btn_reset_Click 画像パラメーターのリセット処理

		private void btn_reset_Click(object sender, System.EventArgs e)
		{
			// パラメーターをリセット
			m_param.Reset();

			// 初期値をセットする。
			m_allow_event = false;
			
			// Unlike Load, the radio button and combos are set to fixed choices here, NONE and
			// Inside, instead of being read back from m_param. Only the bounds below are taken
			// from the values Reset left.
			radio_NONE.Checked = true;
			
			cmb_r.SelectedIndex = 0;
			cmb_g.SelectedIndex = 0;
			cmb_b.SelectedIndex = 0;

			num_minr.Value = m_param.MinimumR;
			num_maxr.Value = m_param.MaximumR;
			num_ming.Value = m_param.MinimumG;
			num_maxg.Value = m_param.MaximumG;
			num_minb.Value = m_param.MinimumB;
			num_maxb.Value = m_param.MaximumB;
			
			m_allow_event = true;

			_ShowDstPicture();
		}
		
		#endregion

		#region radio_AND_OR_CheckedChanged 論理演算の変更

		private void radio_AND_OR_CheckedChanged(object sender, System.EventArgs e)
		{
			// Every radio button shares this handler, so one click raises it for both the button
			// losing its check and the one gaining it.
			if(!m_allow_event) return;

			// Each time the handler fires, it reads all the buttons. A single click can raise it
			// twice, and the second call stores the state that finally stands.
			if(radio_NONE.Checked)
			{
				m_param.LogicalOp = 0;
			}
			else if(radio_AND.Checked)
			{
				m_param.LogicalOp = 1;
			}
			else
			{
				m_param.LogicalOp = 2;
			}

			_ShowDstPicture();
		}
		
		#endregion

		#region cmb_rgb_SelectedIndexChanged 範囲内・範囲外の変更

		private void cmb_rgb_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!m_allow_event) return;

			// All three flags are re-read whatever the sender. For example, choosing Outside on
			// cmb_g sets InsideG false and rewrites R and B unchanged.
			m_param.InsideR = (cmb_r.SelectedIndex == 0) ? true : false;
			m_param.InsideG = (cmb_g.SelectedIndex == 0) ? true : false;
			m_param.InsideB = (cmb_b.SelectedIndex == 0) ? true : false;

			_ShowDstPicture();
		}
		
		#endregion

		#region num_minmaxrgb_ValueChanged 最小値・最大値の変更

		private void num_minmaxrgb_ValueChanged(object sender, System.EventArgs e)
		{
			if(!m_allow_event) return;

			// All six bounds are re-read from the controls on any change. For example, setting
			// num_maxr to 200 stores MaximumR = 200.
			m_param.MaximumR = (int)num_maxr.Value;
			// No ordering between minimum and maximum is enforced here. For example, a minimum of
			// 200 and a maximum of 100 are both stored as entered and passed on to BandPassRGB.
			// The casts drop nothing, because the controls hold whole numbers from 0 to 255.
			m_param.MinimumR = (int)num_minr.Value;
			m_param.MaximumG = (int)num_maxg.Value;
			m_param.MinimumG = (int)num_ming.Value;
			m_param.MaximumB = (int)num_maxb.Value;
			m_param.MinimumB = (int)num_minb.Value;

			_ShowDstPicture();
		}
		
		#endregion

		#endregion

		#region メソッド

		#region _ShowDstPicture 出力画像の表示

		/// <summary>
		/// Each redraw filters a fresh clone of m_bmp. Filters therefore never stack on one
		/// another, and the source image in pic_src stays unfiltered.
		/// </summary>
		private void _ShowDstPicture()
		{
			// メモリクリア
			if (pic_dst.Image != null) pic_dst.Image.Dispose();
			// Clearing the reference before Clone and BandPassRGB run means that if either one
			// throws, pic_dst is not left holding a disposed bitmap, and Dispose will not release
			// that bitmap a second time.
			pic_dst.Image = null;

			// 作業用イメージを用意して処理を行
			Bitmap bmp = (Bitmap)m_bmp.Clone();

			// バンドパスフィルタ処理
			Imaging7.BandPassRGB(bmp, m_param);

			// 表示
			pic_dst.Image = bmp;
		}
		
		#endregion

		#endregion

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで修正しないでください。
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
			this.cmb_r = new System.Windows.Forms.ComboBox();
			this.num_minr = new System.Windows.Forms.NumericUpDown();
			this.num_maxr = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radio_NONE = new System.Windows.Forms.RadioButton();
			this.radio_OR = new System.Windows.Forms.RadioButton();
			this.radio_AND = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.num_maxg = new System.Windows.Forms.NumericUpDown();
			this.num_ming = new System.Windows.Forms.NumericUpDown();
			this.cmb_g = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.num_maxb = new System.Windows.Forms.NumericUpDown();
			this.num_minb = new System.Windows.Forms.NumericUpDown();
			this.cmb_b = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.pic_src)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_dst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_minr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_maxr)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_maxg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_ming)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_maxb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_minb)).BeginInit();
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
			this.btn_cancel.TabIndex = 20;
			this.btn_cancel.Text = "キャンセル";
			this.btn_cancel.UseVisualStyleBackColor = true;
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Location = new System.Drawing.Point(306, 10);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.TabIndex = 19;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			// 
			// btn_reset
			// 
			this.btn_reset.Location = new System.Drawing.Point(306, 66);
			this.btn_reset.Name = "btn_reset";
			this.btn_reset.Size = new System.Drawing.Size(75, 23);
			this.btn_reset.TabIndex = 21;
			this.btn_reset.Text = "リセット";
			this.btn_reset.UseVisualStyleBackColor = true;
			this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(136, 223);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(18, 19);
			this.label6.TabIndex = 14;
			this.label6.Text = "B";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(136, 190);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(18, 19);
			this.label4.TabIndex = 9;
			this.label4.Text = "G";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(136, 157);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(18, 19);
			this.label2.TabIndex = 4;
			this.label2.Text = "R";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmb_r
			// 
			this.cmb_r.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_r.FormattingEnabled = true;
			this.cmb_r.Items.AddRange(new object[] {
            "Inside",
            "Outside"});
			this.cmb_r.Location = new System.Drawing.Point(160, 157);
			this.cmb_r.Name = "cmb_r";
			this.cmb_r.Size = new System.Drawing.Size(80, 20);
			this.cmb_r.TabIndex = 5;
			this.cmb_r.SelectedIndexChanged += new System.EventHandler(this.cmb_rgb_SelectedIndexChanged);
			// 
			// num_minr
			// 
			this.num_minr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.num_minr.Location = new System.Drawing.Point(250, 157);
			this.num_minr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.num_minr.Name = "num_minr";
			this.num_minr.Size = new System.Drawing.Size(45, 19);
			this.num_minr.TabIndex = 6;
			this.num_minr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_minr.ValueChanged += new System.EventHandler(this.num_minmaxrgb_ValueChanged);
			// 
			// num_maxr
			// 
			this.num_maxr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.num_maxr.Location = new System.Drawing.Point(318, 157);
			this.num_maxr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.num_maxr.Name = "num_maxr";
			this.num_maxr.Size = new System.Drawing.Size(45, 19);
			this.num_maxr.TabIndex = 8;
			this.num_maxr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_maxr.ValueChanged += new System.EventHandler(this.num_minmaxrgb_ValueChanged);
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
			this.label5.Location = new System.Drawing.Point(299, 190);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(18, 19);
			this.label5.TabIndex = 12;
			this.label5.Text = "～";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// num_maxg
			// 
			this.num_maxg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.num_maxg.Location = new System.Drawing.Point(318, 190);
			this.num_maxg.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.num_maxg.Name = "num_maxg";
			this.num_maxg.Size = new System.Drawing.Size(45, 19);
			this.num_maxg.TabIndex = 13;
			this.num_maxg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_maxg.ValueChanged += new System.EventHandler(this.num_minmaxrgb_ValueChanged);
			// 
			// num_ming
			// 
			this.num_ming.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.num_ming.Location = new System.Drawing.Point(250, 190);
			this.num_ming.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.num_ming.Name = "num_ming";
			this.num_ming.Size = new System.Drawing.Size(45, 19);
			this.num_ming.TabIndex = 11;
			this.num_ming.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_ming.ValueChanged += new System.EventHandler(this.num_minmaxrgb_ValueChanged);
			// 
			// cmb_g
			// 
			this.cmb_g.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_g.FormattingEnabled = true;
			this.cmb_g.Items.AddRange(new object[] {
            "Inside",
            "Outside"});
			this.cmb_g.Location = new System.Drawing.Point(160, 190);
			this.cmb_g.Name = "cmb_g";
			this.cmb_g.Size = new System.Drawing.Size(80, 20);
			this.cmb_g.TabIndex = 10;
			this.cmb_g.SelectedIndexChanged += new System.EventHandler(this.cmb_rgb_SelectedIndexChanged);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(299, 223);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(18, 19);
			this.label7.TabIndex = 17;
			this.label7.Text = "～";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// num_maxb
			// 
			this.num_maxb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.num_maxb.Location = new System.Drawing.Point(318, 223);
			this.num_maxb.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.num_maxb.Name = "num_maxb";
			this.num_maxb.Size = new System.Drawing.Size(45, 19);
			this.num_maxb.TabIndex = 18;
			this.num_maxb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_maxb.ValueChanged += new System.EventHandler(this.num_minmaxrgb_ValueChanged);
			// 
			// num_minb
			// 
			this.num_minb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.num_minb.Location = new System.Drawing.Point(250, 223);
			this.num_minb.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.num_minb.Name = "num_minb";
			this.num_minb.Size = new System.Drawing.Size(45, 19);
			this.num_minb.TabIndex = 16;
			this.num_minb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_minb.ValueChanged += new System.EventHandler(this.num_minmaxrgb_ValueChanged);
			// 
			// cmb_b
			// 
			this.cmb_b.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_b.FormattingEnabled = true;
			this.cmb_b.Items.AddRange(new object[] {
            "Inside",
            "Outside"});
			this.cmb_b.Location = new System.Drawing.Point(160, 223);
			this.cmb_b.Name = "cmb_b";
			this.cmb_b.Size = new System.Drawing.Size(80, 20);
			this.cmb_b.TabIndex = 15;
			this.cmb_b.SelectedIndexChanged += new System.EventHandler(this.cmb_rgb_SelectedIndexChanged);
			// 
			// FormDlg_BandpassRGB
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(390, 271);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.num_maxb);
			this.Controls.Add(this.num_minb);
			this.Controls.Add(this.cmb_b);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.num_maxg);
			this.Controls.Add(this.num_ming);
			this.Controls.Add(this.cmb_g);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.num_maxr);
			this.Controls.Add(this.num_minr);
			this.Controls.Add(this.cmb_r);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label4);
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
			this.Name = "FormDlg_BandpassRGB";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "RGBバンドパスフィルタ";
			this.Load += new System.EventHandler(this.FormDlg_BandpassRGB_Load);
			((System.ComponentModel.ISupportInitialize)(this.pic_src)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_dst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_minr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_maxr)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_maxg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_ming)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_maxb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_minb)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

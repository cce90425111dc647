/*
 * Shows a resize dialog that works in one of three modes: free width and height with an optional
 * proportion lock, a preset picked from a list, or a larger canvas with margins placed by
 * alignment. Load reads the values given through OriginalSize, SelectedType, SelectedDefaultSet
 * and SelectedMarginType, so they are set before the dialog is shown. The mode radios pass their
 * Tag to _ChangeButton, which enables only the matching group and records the mode. On OK,
 * btn_ok_Click turns that mode's controls into NewSize and, for margin mode, MarginPoint and
 * SelectedMarginType. m_allow_event is cleared while values are set from code so that the two
 * proportion handlers do not feed back into each other.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Zalmevio;
using Zalmevio.Win32;

namespace Bellato
{
	/// <summary>
	/// サイズダイアログ
	/// </summary>
	public class FormDlg_Size : System.Windows.Forms.Form
	{
		#region クラス定義：規定サイズ情報

		/// <summary>
		/// 規定サイズ情報
		/// </summary>
		private class DefaultSizeSet
		{
			private string		m_text;		// 表示文字列
			private int			m_setid;	// セットID
			private Size		m_size;		// サイズ

			public int		SetID		{ get { return m_setid; } }
			public string	DisplayText	{ get { return string.Format( "{0}　{1}x{2}", m_text, m_size.Width, m_size.Height ); } }
			public Size		Size		{ get { return m_size; } }

			public DefaultSizeSet( int setid, string text, Size size )
			{
				m_setid = setid;
				m_text = text;
				m_size = size;
			}
		}
		#endregion

		private Size			m_size = Size.Empty;			// ドキュメントのサイズ
		private Size			m_new_size = Size.Empty;		// ユーザーが入力した新しいサイズ
		/// <summary>
		/// Added to the original size to give the starting canvas size in margin mode, so 800x600
		/// starts at 802x602.
		/// </summary>
		private Size			m_defmargin_size = new Size(2,2);// 余白挿入時のデフォルトサイズ
		private Point			m_margin_point = Point.Empty;	// 余白挿入時の余白位置
		/// <summary>
		/// Checked only by the width and height handlers; other handlers run even while it is
		/// false.
		/// </summary>
		private bool			m_allow_event = true;			// イベント許可

		/// <summary>
		/// Bound as the combo box's DataSource; each entry's SetID equals its index, so a saved
		/// SetID can be used directly as SelectedIndex.
		/// </summary>
		private ArrayList		m_al;				// サイズセット
		private int				m_selected_type;	// 選ばれたタイプ
		private int				m_selected_defset;	// 選ばれた規定サイズセット番号
		/// <summary>
		/// Tens digit is horizontal (0 left, 1 center, 2 right) and ones digit vertical (0 top, 1
		/// middle, 2 bottom); e.g. 12 means center and bottom.
		/// </summary>
		private int				m_selected_margintype;	// 選ばれた挿入マージンタイプ
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.NumericUpDown num_width;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown num_height;
		private System.Windows.Forms.GroupBox group1;
		private System.Windows.Forms.RadioButton radio1;
		private System.Windows.Forms.RadioButton radio3;
		private System.Windows.Forms.CheckBox chk_aspect;
		private System.Windows.Forms.RadioButton radio2;
		private System.Windows.Forms.GroupBox group2;
		private System.Windows.Forms.ComboBox cmb_defsize;
		private System.Windows.Forms.GroupBox group3;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown num_new_height;
		private System.Windows.Forms.NumericUpDown num_new_width;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox chk_interp;
		private System.Windows.Forms.Panel pnl_LCR;
		private System.Windows.Forms.RadioButton rdo_right;
		private System.Windows.Forms.RadioButton rdo_center;
		private System.Windows.Forms.RadioButton rdo_left;
		private System.Windows.Forms.Panel pnl_TMB;
		private System.Windows.Forms.RadioButton rdo_bottom;
		private System.Windows.Forms.RadioButton rdo_middle;
		private System.Windows.Forms.RadioButton rdo_top;

		/// <summary>現在ドキュメントサイズ</summary>
		public Size		OriginalSize		{ set { m_size = value; } }
		/// <summary>ユーザーの入力した新しいサイズ</summary>
		public Size		NewSize				{ get { return m_new_size; } }
		/// <summary>選ばれた「サイズ変更タイプ」</summary>
		public int		SelectedType		{ get { return m_selected_type; } set { m_selected_type = value; } }
		/// <summary>選ばれた規定サイズセット番号</summary>
		public int		SelectedDefaultSet	{ get { return m_selected_defset; } set { m_selected_defset = value; } }
		/// <summary>補間処理を反映するかどうか</summary>
		public bool		EnableInterpolation	{ get { return chk_interp.Checked; } set { chk_interp.Checked = value; } }
		/// <summary>デフォルトサイズ余白</summary>
		public Size		DefaultMarginSize	{ get { return m_defmargin_size; } set { m_defmargin_size = value; } }
		/// <summary>余白挿入マージンタイプ</summary>
		public int		SelectedMarginType	{ get { return m_selected_margintype; } set { m_selected_margintype = value; } }
		/// <summary>余白挿入開始位置</summary>
		public Point	MarginPoint			{ get { return m_margin_point; } }

		#region ダイアログ初期化

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormDlg_Size()
		{
			InitializeComponent();
		}

		private void FormDlg_Size_Load(object sender, System.EventArgs e)
		{
			// Stops the proportion handlers from rewriting one field while the other is being
			// filled in.
			m_allow_event = false;

			num_width.Value		= m_size.Width;
			num_height.Value	= m_size.Height;

			num_new_width.Value		= m_size.Width  + m_defmargin_size.Width;
			num_new_height.Value	= m_size.Height + m_defmargin_size.Height;
			// The canvas fields cannot go below the original size, so margin mode can only grow
			// the picture.
			num_new_width.Minimum	= m_size.Width;
			num_new_height.Minimum	= m_size.Height;

			// 挿入マージンオプションを初期値にセットする
			int type = m_selected_margintype/10;
			switch( type ) {
				case 0:	rdo_left.Checked	= true;	break;
				case 1:	rdo_center.Checked	= true;	break;
				case 2:	rdo_right.Checked	= true;	break;
			}
			switch( m_selected_margintype%10 ) {
				case 0:	rdo_top.Checked		= true;	break;
				case 1:	rdo_middle.Checked	= true;	break;
				case 2:	rdo_bottom.Checked	= true;	break;
			}

			// 規定サイズセットを作成
			m_al = new ArrayList();
			// The ratio presets are computed from the current size. A side of 1 halves to 0, which
			// the OK handler refuses.
			m_al.Add( new DefaultSizeSet( 0, "長さ比 1/2",		new Size( m_size.Width/2, m_size.Height/2 ) ) );
			m_al.Add( new DefaultSizeSet( 1, "長さ比 x2 ",		new Size( m_size.Width*2, m_size.Height*2 ) ) );
			// Dividing by 1.4142 (about √2) on each side halves the area; for 800x600 this gives
			// 565x424 after truncation.
			m_al.Add( new DefaultSizeSet( 2, "面積比 1/2",		new Size( (int)(m_size.Width/1.4142), (int)(m_size.Height/1.4142) ) ) );
			m_al.Add( new DefaultSizeSet( 3, "面積比 x2 ",		new Size( (int)(m_size.Width*1.4142), (int)(m_size.Height*1.4142) ) ) );
			m_al.Add( new DefaultSizeSet( 4, "XGA (横)  ",		new Size( 1024, 768 ) ) );
			m_al.Add( new DefaultSizeSet( 5, "XGA (縦)  ",		new Size(  768,1024 ) ) );
			m_al.Add( new DefaultSizeSet( 6, "SVGA(横)  ",		new Size(  800, 600 ) ) );
			m_al.Add( new DefaultSizeSet( 7, "SVGA(縦)  ",		new Size(  600, 800 ) ) );
			m_al.Add( new DefaultSizeSet( 8, "VGA (横)  ",		new Size(  640, 480 ) ) );
			m_al.Add( new DefaultSizeSet( 9, "VGA (縦)  ",		new Size(  480, 640 ) ) );
			m_al.Add( new DefaultSizeSet( 10,"QVGA(横)  ",		new Size(  320, 240 ) ) );
			m_al.Add( new DefaultSizeSet( 11,"QVGA(縦)  ",		new Size(  240, 320 ) ) );

			// 規定サイズリストを初期化
			cmb_defsize.DataSource		= m_al;
			cmb_defsize.DisplayMember	= "DisplayText";
			cmb_defsize.ValueMember		= "Size";
			cmb_defsize.SelectedIndex	= m_selected_defset;

			// dialog control initialize
			if( m_selected_type==0 ) {
				radio1.Checked = true;
			} else if( m_selected_type==1 ) {
				radio2.Checked = true;
			} else {
				radio3.Checked = true;
			}
			// Called directly as well, so the group enabling matches m_selected_type even if no
			// CheckedChanged is raised.
			_ChangeButton( m_selected_type );
			m_allow_event = true;
		}
		#endregion

		#region コントロールイベント

		/// <summary>
		/// Shared by all three mode radios. It fires for the button losing its check too, so only
		/// the newly checked one acts. Tags are "0", "1" and "2".
		/// </summary>
		private void radio_CheckedChanged(object sender, System.EventArgs e)
		{
			RadioButton btn = (RadioButton)sender;
			if( btn.Checked ) {
				int tag = Convert.ToInt32( btn.Tag );
				_ChangeButton( tag );
			}
		}

		// 幅を入力した時の動作
		private void num_width_ValueChanged(object sender, System.EventArgs e)
		{
			if( chk_aspect.Checked ) {
				if( !m_allow_event ) {
					return;
				}

				// 高さがアスペクト比を保つように調整する
				int newh = m_size.Height*(int)num_width.Value/m_size.Width;
				// A very small width can give 0, e.g. 600*1/800, which is below the field's
				// minimum of 1, so the height is left alone.
				if( newh > 0 ) {
					// Cleared around the assignment so num_height_ValueChanged does not recompute
					// the width in return.
					m_allow_event = false;
					num_height.Value = newh;
					m_allow_event = true;
				}
			}
		}

		// 高さを入力した時の動作
		private void num_height_ValueChanged(object sender, System.EventArgs e)
		{
			if( chk_aspect.Checked ) {
				if( !m_allow_event ) {
					return;
				}

				// 幅がアスペクト比を保つように調整する
				int neww = m_size.Width*(int)num_height.Value/m_size.Height;
				if( neww > 0 ) {
					m_allow_event = false;
					num_width.Value = neww;
					m_allow_event = true;
				}
			}
		}

		private void num_new_width_ValueChanged(object sender, System.EventArgs e)
		{
			// Alignment only matters when there is extra width; at equal width the panel is
			// disabled. This also runs when Load sets the value.
			if( (int)num_new_width.Value > m_size.Width ) {
				pnl_LCR.Enabled = true;
			} else {
				pnl_LCR.Enabled = false;
			}
		}

		private void num_new_height_ValueChanged(object sender, System.EventArgs e)
		{
			if( (int)num_new_height.Value > m_size.Height ) {
				pnl_TMB.Enabled = true;
			} else {
				pnl_TMB.Enabled = false;
			}
		}

		private void btn_ok_Click(object sender, System.EventArgs e)
		{
			if( m_selected_type == 0 ) {
				m_new_size = new Size( (int)num_width.Value, (int)num_height.Value );
			} else if( m_selected_type == 1 ) {
				DefaultSizeSet ds = (DefaultSizeSet)cmb_defsize.SelectedItem;
				// A preset with a zero side beeps and returns without setting DialogResult, so the
				// dialog stays open.
				if( ds.Size.Width < 1 || ds.Size.Height < 1 ) {
					CsWin32.CsBeep( MbSounds.MB_ICONWARNING );
					return;
				} else {
				    m_selected_defset = ds.SetID;
				    m_new_size = ds.Size;
				}
			} else if( m_selected_type == 2 ) {
				m_new_size = new Size( (int)num_new_width.Value, (int)num_new_height.Value );

				// 余白マージンを生成
				int marginx = 0;
				int marginy = 0;
				// Rebuilt from the radios in the same tens/ones encoding that Load decodes; left
				// and top add nothing.
				m_selected_margintype = 0;
				if( rdo_center.Checked ) {
					m_selected_margintype += 10;
					// Half the extra width, truncated; a width of 100 grown to 105 gives 2 with
					// center and 5 with right.
					marginx = (m_new_size.Width-m_size.Width)/2;
				} else if( rdo_right.Checked ) {
					m_selected_margintype += 20;
					marginx = m_new_size.Width-m_size.Width;
				}
				if( rdo_middle.Checked ) {
					m_selected_margintype += 1;
					marginy = (m_new_size.Height-m_size.Height)/2;
				} else if( rdo_bottom.Checked ) {
					m_selected_margintype += 2;
					marginy = m_new_size.Height-m_size.Height;
				}
				// The offset at which the original picture sits inside the new canvas. It is 0 on
				// an axis that did not grow.
				m_margin_point	= new Point( marginx, marginy );
			}
			// Closes the modal dialog with OK; btn_ok has no DialogResult of its own, which lets
			// the early return above keep the dialog open.
			this.DialogResult = DialogResult.OK;
		}
		#endregion

		/// <summary>
		/// Enables only the group for the given mode. Interpolation is disabled in margin mode,
		/// which changes no scale. The tag is stored even if it matches no case.
		/// </summary>
		private void _ChangeButton( int tag )
		{
			switch( tag )
			{
				case 0:
					group1.Enabled		= true;
					group2.Enabled		= false;
					group3.Enabled		= false;
					chk_interp.Enabled	= true;
					break;
				case 1:
					group1.Enabled		= false;
					group2.Enabled		= true;
					group3.Enabled		= false;
					chk_interp.Enabled	= true;
					break;
				case 2:
					group1.Enabled		= false;
					group2.Enabled		= false;
					group3.Enabled		= true;
					chk_interp.Enabled	= false;
					break;
			}
			m_selected_type = tag;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.btn_cancel = new System.Windows.Forms.Button();
			this.btn_ok = new System.Windows.Forms.Button();
			this.num_width = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.num_height = new System.Windows.Forms.NumericUpDown();
			this.group1 = new System.Windows.Forms.GroupBox();
			this.chk_aspect = new System.Windows.Forms.CheckBox();
			this.radio1 = new System.Windows.Forms.RadioButton();
			this.radio3 = new System.Windows.Forms.RadioButton();
			this.radio2 = new System.Windows.Forms.RadioButton();
			this.group2 = new System.Windows.Forms.GroupBox();
			this.cmb_defsize = new System.Windows.Forms.ComboBox();
			this.group3 = new System.Windows.Forms.GroupBox();
			this.pnl_TMB = new System.Windows.Forms.Panel();
			this.rdo_bottom = new System.Windows.Forms.RadioButton();
			this.rdo_middle = new System.Windows.Forms.RadioButton();
			this.rdo_top = new System.Windows.Forms.RadioButton();
			this.pnl_LCR = new System.Windows.Forms.Panel();
			this.rdo_right = new System.Windows.Forms.RadioButton();
			this.rdo_center = new System.Windows.Forms.RadioButton();
			this.rdo_left = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.num_new_height = new System.Windows.Forms.NumericUpDown();
			this.num_new_width = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.chk_interp = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.num_width)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_height)).BeginInit();
			this.group1.SuspendLayout();
			this.group2.SuspendLayout();
			this.group3.SuspendLayout();
			this.pnl_TMB.SuspendLayout();
			this.pnl_LCR.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_new_height)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_new_width)).BeginInit();
			this.SuspendLayout();
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_cancel.Location = new System.Drawing.Point(306, 38);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_cancel.TabIndex = 8;
			this.btn_cancel.Text = "キャンセル";
			this.btn_cancel.UseVisualStyleBackColor = true;
			// 
			// btn_ok
			// 
			this.btn_ok.Location = new System.Drawing.Point(306, 10);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.TabIndex = 7;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// num_width
			// 
			this.num_width.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.num_width.Location = new System.Drawing.Point(38, 14);
			this.num_width.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.num_width.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.num_width.Name = "num_width";
			this.num_width.Size = new System.Drawing.Size(50, 19);
			this.num_width.TabIndex = 1;
			this.num_width.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_width.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.num_width.ValueChanged += new System.EventHandler(this.num_width_ValueChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(30, 19);
			this.label1.TabIndex = 0;
			this.label1.Text = "幅:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 35);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(30, 19);
			this.label2.TabIndex = 2;
			this.label2.Text = "高さ:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// num_height
			// 
			this.num_height.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.num_height.Location = new System.Drawing.Point(38, 35);
			this.num_height.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.num_height.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.num_height.Name = "num_height";
			this.num_height.Size = new System.Drawing.Size(50, 19);
			this.num_height.TabIndex = 3;
			this.num_height.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_height.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.num_height.ValueChanged += new System.EventHandler(this.num_height_ValueChanged);
			// 
			// group1
			// 
			this.group1.Controls.Add(this.chk_aspect);
			this.group1.Controls.Add(this.label1);
			this.group1.Controls.Add(this.num_height);
			this.group1.Controls.Add(this.num_width);
			this.group1.Controls.Add(this.label2);
			this.group1.Location = new System.Drawing.Point(10, 25);
			this.group1.Name = "group1";
			this.group1.Size = new System.Drawing.Size(110, 84);
			this.group1.TabIndex = 1;
			this.group1.TabStop = false;
			// 
			// chk_aspect
			// 
			this.chk_aspect.AutoSize = true;
			this.chk_aspect.Checked = true;
			this.chk_aspect.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk_aspect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chk_aspect.Location = new System.Drawing.Point(9, 60);
			this.chk_aspect.Name = "chk_aspect";
			this.chk_aspect.Size = new System.Drawing.Size(87, 16);
			this.chk_aspect.TabIndex = 4;
			this.chk_aspect.Text = "縦横比を保つ";
			this.chk_aspect.UseVisualStyleBackColor = true;
			// 
			// radio1
			// 
			this.radio1.AutoSize = true;
			this.radio1.Location = new System.Drawing.Point(10, 10);
			this.radio1.Name = "radio1";
			this.radio1.Size = new System.Drawing.Size(76, 16);
			this.radio1.TabIndex = 0;
			this.radio1.TabStop = true;
			this.radio1.Tag = "0";
			this.radio1.Text = "任意サイズ";
			this.radio1.UseVisualStyleBackColor = true;
			this.radio1.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// radio3
			// 
			this.radio3.AutoSize = true;
			this.radio3.Location = new System.Drawing.Point(10, 124);
			this.radio3.Name = "radio3";
			this.radio3.Size = new System.Drawing.Size(71, 16);
			this.radio3.TabIndex = 5;
			this.radio3.TabStop = true;
			this.radio3.Tag = "2";
			this.radio3.Text = "余白挿入";
			this.radio3.UseVisualStyleBackColor = true;
			this.radio3.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// radio2
			// 
			this.radio2.AutoSize = true;
			this.radio2.Location = new System.Drawing.Point(126, 10);
			this.radio2.Name = "radio2";
			this.radio2.Size = new System.Drawing.Size(76, 16);
			this.radio2.TabIndex = 2;
			this.radio2.TabStop = true;
			this.radio2.Tag = "1";
			this.radio2.Text = "規定サイズ";
			this.radio2.UseVisualStyleBackColor = true;
			this.radio2.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// group2
			// 
			this.group2.Controls.Add(this.cmb_defsize);
			this.group2.Location = new System.Drawing.Point(126, 25);
			this.group2.Name = "group2";
			this.group2.Size = new System.Drawing.Size(172, 44);
			this.group2.TabIndex = 3;
			this.group2.TabStop = false;
			// 
			// cmb_defsize
			// 
			this.cmb_defsize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_defsize.DropDownWidth = 146;
			this.cmb_defsize.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmb_defsize.FormattingEnabled = true;
			this.cmb_defsize.Location = new System.Drawing.Point(8, 14);
			this.cmb_defsize.Name = "cmb_defsize";
			this.cmb_defsize.Size = new System.Drawing.Size(156, 20);
			this.cmb_defsize.TabIndex = 0;
			// 
			// group3
			// 
			this.group3.Controls.Add(this.pnl_TMB);
			this.group3.Controls.Add(this.pnl_LCR);
			this.group3.Controls.Add(this.label3);
			this.group3.Controls.Add(this.num_new_height);
			this.group3.Controls.Add(this.num_new_width);
			this.group3.Controls.Add(this.label4);
			this.group3.Location = new System.Drawing.Point(10, 139);
			this.group3.Name = "group3";
			this.group3.Size = new System.Drawing.Size(288, 90);
			this.group3.TabIndex = 6;
			this.group3.TabStop = false;
			// 
			// pnl_TMB
			// 
			this.pnl_TMB.Controls.Add(this.rdo_bottom);
			this.pnl_TMB.Controls.Add(this.rdo_middle);
			this.pnl_TMB.Controls.Add(this.rdo_top);
			this.pnl_TMB.Location = new System.Drawing.Point(190, 17);
			this.pnl_TMB.Name = "pnl_TMB";
			this.pnl_TMB.Size = new System.Drawing.Size(80, 66);
			this.pnl_TMB.TabIndex = 5;
			// 
			// rdo_bottom
			// 
			this.rdo_bottom.AutoSize = true;
			this.rdo_bottom.Location = new System.Drawing.Point(0, 44);
			this.rdo_bottom.Name = "rdo_bottom";
			this.rdo_bottom.Size = new System.Drawing.Size(57, 16);
			this.rdo_bottom.TabIndex = 2;
			this.rdo_bottom.TabStop = true;
			this.rdo_bottom.Text = "下詰め";
			this.rdo_bottom.UseVisualStyleBackColor = true;
			// 
			// rdo_middle
			// 
			this.rdo_middle.AutoSize = true;
			this.rdo_middle.Location = new System.Drawing.Point(0, 22);
			this.rdo_middle.Name = "rdo_middle";
			this.rdo_middle.Size = new System.Drawing.Size(71, 16);
			this.rdo_middle.TabIndex = 1;
			this.rdo_middle.TabStop = true;
			this.rdo_middle.Text = "上下中央";
			this.rdo_middle.UseVisualStyleBackColor = true;
			// 
			// rdo_top
			// 
			this.rdo_top.AutoSize = true;
			this.rdo_top.Location = new System.Drawing.Point(0, 0);
			this.rdo_top.Name = "rdo_top";
			this.rdo_top.Size = new System.Drawing.Size(57, 16);
			this.rdo_top.TabIndex = 0;
			this.rdo_top.TabStop = true;
			this.rdo_top.Text = "上詰め";
			this.rdo_top.UseVisualStyleBackColor = true;
			// 
			// pnl_LCR
			// 
			this.pnl_LCR.Controls.Add(this.rdo_right);
			this.pnl_LCR.Controls.Add(this.rdo_center);
			this.pnl_LCR.Controls.Add(this.rdo_left);
			this.pnl_LCR.Location = new System.Drawing.Point(104, 17);
			this.pnl_LCR.Name = "pnl_LCR";
			this.pnl_LCR.Size = new System.Drawing.Size(80, 66);
			this.pnl_LCR.TabIndex = 4;
			// 
			// rdo_right
			// 
			this.rdo_right.AutoSize = true;
			this.rdo_right.Location = new System.Drawing.Point(0, 44);
			this.rdo_right.Name = "rdo_right";
			this.rdo_right.Size = new System.Drawing.Size(57, 16);
			this.rdo_right.TabIndex = 2;
			this.rdo_right.TabStop = true;
			this.rdo_right.Text = "右詰め";
			this.rdo_right.UseVisualStyleBackColor = true;
			// 
			// rdo_center
			// 
			this.rdo_center.AutoSize = true;
			this.rdo_center.Location = new System.Drawing.Point(0, 22);
			this.rdo_center.Name = "rdo_center";
			this.rdo_center.Size = new System.Drawing.Size(71, 16);
			this.rdo_center.TabIndex = 1;
			this.rdo_center.TabStop = true;
			this.rdo_center.Text = "左右中央";
			this.rdo_center.UseVisualStyleBackColor = true;
			// 
			// rdo_left
			// 
			this.rdo_left.AutoSize = true;
			this.rdo_left.Location = new System.Drawing.Point(0, 0);
			this.rdo_left.Name = "rdo_left";
			this.rdo_left.Size = new System.Drawing.Size(57, 16);
			this.rdo_left.TabIndex = 0;
			this.rdo_left.TabStop = true;
			this.rdo_left.Text = "左詰め";
			this.rdo_left.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 14);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(30, 19);
			this.label3.TabIndex = 0;
			this.label3.Text = "幅:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// num_new_height
			// 
			this.num_new_height.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.num_new_height.Location = new System.Drawing.Point(38, 35);
			this.num_new_height.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.num_new_height.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.num_new_height.Name = "num_new_height";
			this.num_new_height.Size = new System.Drawing.Size(50, 19);
			this.num_new_height.TabIndex = 3;
			this.num_new_height.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_new_height.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.num_new_height.ValueChanged += new System.EventHandler(this.num_new_height_ValueChanged);
			// 
			// num_new_width
			// 
			this.num_new_width.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.num_new_width.Location = new System.Drawing.Point(38, 14);
			this.num_new_width.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.num_new_width.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.num_new_width.Name = "num_new_width";
			this.num_new_width.Size = new System.Drawing.Size(50, 19);
			this.num_new_width.TabIndex = 1;
			this.num_new_width.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_new_width.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.num_new_width.ValueChanged += new System.EventHandler(this.num_new_width_ValueChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 35);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(30, 19);
			this.label4.TabIndex = 2;
			this.label4.Text = "高さ:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chk_interp
			// 
			this.chk_interp.AutoSize = true;
			this.chk_interp.Checked = true;
			this.chk_interp.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk_interp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chk_interp.Location = new System.Drawing.Point(130, 85);
			this.chk_interp.Name = "chk_interp";
			this.chk_interp.Size = new System.Drawing.Size(167, 16);
			this.chk_interp.TabIndex = 4;
			this.chk_interp.Text = "拡大縮小時の補間処理を行う";
			this.chk_interp.UseVisualStyleBackColor = true;
			// 
			// FormDlg_Size
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(390, 271);
			this.Controls.Add(this.radio3);
			this.Controls.Add(this.radio2);
			this.Controls.Add(this.chk_interp);
			this.Controls.Add(this.group3);
			this.Controls.Add(this.group2);
			this.Controls.Add(this.radio1);
			this.Controls.Add(this.group1);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDlg_Size";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "サイズ変更";
			this.Load += new System.EventHandler(this.FormDlg_Size_Load);
			((System.ComponentModel.ISupportInitialize)(this.num_width)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_height)).EndInit();
			this.group1.ResumeLayout(false);
			this.group1.PerformLayout();
			this.group2.ResumeLayout(false);
			this.group3.ResumeLayout(false);
			this.pnl_TMB.ResumeLayout(false);
			this.pnl_TMB.PerformLayout();
			this.pnl_LCR.ResumeLayout(false);
			this.pnl_LCR.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_new_height)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_new_width)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

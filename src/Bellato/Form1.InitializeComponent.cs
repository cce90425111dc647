/*
 * Builds the MDI parent window's menus, tool strips and status bar; toolbar buttons reuse the menu
 * items' Click handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;



namespace Bellato{
//-------------------------------------------------------------
/// <summary>
/// MDI親フォーム
/// </summary>
   public partial class Form1 : System.Windows.Forms.Form{
      private void InitializeComponent(){
         this.components=new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(Form1));
         this.menuStrip1=new System.Windows.Forms.MenuStrip();
         this.toolStripMenuItem_File=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_New=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Open=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Close=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Overwrite=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_SaveAs=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_File1=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_CMN=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_File2=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_Print=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_PrintPreview=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_PrintSetting=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_File3=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_Exit=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Edit=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Undo=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_Edit1=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_Copy=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_PasteNew=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_PasteSelect=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_PasteInto=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_Edit2=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_Cutout=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_Edit3=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_Select=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_SelectSquare=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_SelectRect=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator8=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_CopyTracker=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_PasteTracker=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Size=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_Edit4=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_Flip=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Mirror=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_RotateR=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_RotateL=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_Edit5=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_ColorResolution=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Color=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Brightness=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Gamma=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_RGBTone=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_RGBSwap=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_NegaPosi=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_XOR=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Hue=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_Color1=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_HalfTone=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Half25p=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Half50p=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Half75p=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_GrayScale=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Sepia=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Quality=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_EdgeEnhance=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_BandpassRGB=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_BandpassHSV=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Emboss=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Edge=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Poster=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Solarize=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Mosaic=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Denoising=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_Quality1=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_ImageAdd=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_ImAddOriginal=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_ImAddHalf=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_ImAddSubtraction=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_ImAddBlack=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_ImAddKeyColor=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_Quality2=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_AlphaXOR=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_AlphaGradient=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Draw=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_GetPixel=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_SetTransparent=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_Draw1=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_FloodPot=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_PenDraw=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_LineDraw=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_RectDraw=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_FillRectDraw=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_MeshRectDraw=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_EllipseDraw=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_FillEllipseDraw=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_FingerDraw=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_TextDraw=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_View=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Toolbar=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_TBStandard=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_TBEdit=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_TBColor=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_TBFilter=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_TBDraw=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Statusbar=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_PaletteBox=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_TrackerBox=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_View1=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_ViewPalette=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_ViewHistogram=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Window=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Cascade=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Tile=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_Window1=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_FullScreen=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_FitClient=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_Window2=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_CloseAll=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Help=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Option=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_ShellOpen=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_Help1=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_About=new System.Windows.Forms.ToolStripMenuItem();
         this.statusStrip1=new System.Windows.Forms.StatusStrip();
         this.toolStripStatusLabel_State=new System.Windows.Forms.ToolStripStatusLabel();
         this.toolStripStatusLabel_Work=new System.Windows.Forms.ToolStripStatusLabel();
         this.toolStripStatusLabel_Zoom=new System.Windows.Forms.ToolStripStatusLabel();
         this.toolStripStatusLabel_Size=new System.Windows.Forms.ToolStripStatusLabel();
         this.toolStripStatusLabel_Bpp=new System.Windows.Forms.ToolStripStatusLabel();
         this.toolStripPanel_Top=new System.Windows.Forms.ToolStripPanel();
         this.toolStripPanel_Bottom=new System.Windows.Forms.ToolStripPanel();
         this.toolStripPanel_Left=new System.Windows.Forms.ToolStripPanel();
         this.toolStripPanel_Right=new System.Windows.Forms.ToolStripPanel();
         this.openFileDialog1=new System.Windows.Forms.OpenFileDialog();
         this.toolStrip_Standard=new System.Windows.Forms.ToolStrip();
         this.toolStripButton_New=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_Open=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_Overwrite=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_Undo=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_Exit=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_CMN=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_Option=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_Print=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_Copy=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_Paste=new System.Windows.Forms.ToolStripButton();
         this.toolStrip_Draw=new System.Windows.Forms.ToolStrip();
         this.toolStripButton_GetPixel=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_Transparent=new System.Windows.Forms.ToolStripButton();
         this.toolStripSplitButton_FloodPot=new System.Windows.Forms.ToolStripSplitButton();
         this.toolStripMenuItem_PotFlood4=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_PotFlood8=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripComboBox_Floodmask=new System.Windows.Forms.ToolStripComboBox();
         this.toolStripSeparator_Pot1=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_PotAlpha=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSplitButton_PenDraw=new System.Windows.Forms.ToolStripSplitButton();
         this.toolStripMenuItem_Ptype1=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_Ptype1=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_Ptype2=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Ptype4=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Ptype8=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_Ptype2=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_Ptype15=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Ptype25=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Ptype35=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSplitButton_LineDraw=new System.Windows.Forms.ToolStripSplitButton();
         this.toolStripMenuItem_LPsize1=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_LPsize2=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_LPsize4=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_LPsize8=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSplitButton_RectDraw=new System.Windows.Forms.ToolStripSplitButton();
         this.toolStripMenuItem_RPsize1=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_RPsize2=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_RPsize4=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_RPsize8=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_RPsize1=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_RPsize0=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_RPsize2=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_RPsizeM=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripComboBox_RMesh=new System.Windows.Forms.ToolStripComboBox();
         this.toolStripSplitButton_EllipseDraw=new System.Windows.Forms.ToolStripSplitButton();
         this.toolStripMenuItem_EPsize1=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_EPsize2=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_EPsize4=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_EPsize8=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator_EPsize=new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItem_EPsize0=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSplitButton_FingerDraw=new System.Windows.Forms.ToolStripSplitButton();
         this.toolStripMenuItem_Mix3x3=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Mix5x5=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripButton_TextDraw=new System.Windows.Forms.ToolStripButton();
         this.toolStrip_Edit=new System.Windows.Forms.ToolStrip();
         this.toolStripButton_FitClient=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_FullScreen=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_SelectSquare=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_SelectRect=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_Size=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_Flip=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_Mirror=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_RotateR=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_RotateL=new System.Windows.Forms.ToolStripButton();
         this.toolStrip_Filter=new System.Windows.Forms.ToolStrip();
         this.toolStripButton_EdgeEnhance=new System.Windows.Forms.ToolStripButton();
         this.toolStripDropDownButton_Bandpass=new System.Windows.Forms.ToolStripDropDownButton();
         this.toolStripMenuItem_BandpassRGB2=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_BandpassHSV2=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripButton_Emboss=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_Edge=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_Poster=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_Solarize=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_Mosaic=new System.Windows.Forms.ToolStripButton();
         this.toolStripDropDownButton_ImageAdd=new System.Windows.Forms.ToolStripDropDownButton();
         this.toolStripMenuItem_ImAddOriginal2=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_ImAddHalf2=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_ImAddSubtraction2=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_ImAddBlack2=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_ImAddKeyColor2=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStrip_Color=new System.Windows.Forms.ToolStrip();
         this.toolStripButton_Brightness=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_Gamma=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_RGBTone=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_RGBSwap=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_NegaPosi=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_XOR=new System.Windows.Forms.ToolStripButton();
         this.toolStripButton_Hue=new System.Windows.Forms.ToolStripButton();
         this.toolStripDropDownButton_HalfTone=new System.Windows.Forms.ToolStripDropDownButton();
         this.toolStripMenuItem_Half25p2=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Half50p2=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_Half75p2=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripButton_GrayScale=new System.Windows.Forms.ToolStripButton();
         this.timer1=new System.Windows.Forms.Timer(this.components);
         this.saveFileDialog1=new System.Windows.Forms.SaveFileDialog();
         this.toolStripMenuItem_RPen1=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_RPen2=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_RPen4=new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem_RPen8=new System.Windows.Forms.ToolStripMenuItem();
         this.menuStrip1.SuspendLayout();
         this.statusStrip1.SuspendLayout();
         this.toolStrip_Standard.SuspendLayout();
         this.toolStrip_Draw.SuspendLayout();
         this.toolStrip_Edit.SuspendLayout();
         this.toolStrip_Filter.SuspendLayout();
         this.toolStrip_Color.SuspendLayout();
         this.SuspendLayout();
         // 
         // menuStrip1
         // 
         this.menuStrip1.Dock=System.Windows.Forms.DockStyle.None;
         this.menuStrip1.GripStyle=System.Windows.Forms.ToolStripGripStyle.Visible;
         this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_File,
            this.toolStripMenuItem_Edit,
            this.toolStripMenuItem_Color,
            this.toolStripMenuItem_Quality,
            this.toolStripMenuItem_Draw,
            this.toolStripMenuItem_View,
            this.toolStripMenuItem_Window,
            this.toolStripMenuItem_Help});
         this.menuStrip1.Location=new System.Drawing.Point(9, 9);
         this.menuStrip1.MdiWindowListItem=this.toolStripMenuItem_Window;
         this.menuStrip1.Name="menuStrip1";
         this.menuStrip1.Size=new System.Drawing.Size(621, 26);
         this.menuStrip1.TabIndex=1;
         this.menuStrip1.Text="menuStrip1";
         this.menuStrip1.MenuActivate += new System.EventHandler(this.menuStrip1_MenuActivate);
         // 
         // toolStripMenuItem_File
         // 
         this.toolStripMenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_New,
            this.toolStripMenuItem_Open,
            this.toolStripMenuItem_Close,
            this.toolStripMenuItem_Overwrite,
            this.toolStripMenuItem_SaveAs,
            this.toolStripSeparator_File1,
            this.toolStripMenuItem_CMN,
            this.toolStripSeparator_File2,
            this.toolStripMenuItem_Print,
            this.toolStripMenuItem_PrintPreview,
            this.toolStripMenuItem_PrintSetting,
            this.toolStripSeparator_File3,
            this.toolStripMenuItem_Exit});
         this.toolStripMenuItem_File.Name="toolStripMenuItem_File";
         this.toolStripMenuItem_File.Size=new System.Drawing.Size(85, 22);
         this.toolStripMenuItem_File.Text="ファイル(&F)";
         // 
         // toolStripMenuItem_New
         // 
         this.toolStripMenuItem_New.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_New.Image")));
         this.toolStripMenuItem_New.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_New.Name="toolStripMenuItem_New";
         this.toolStripMenuItem_New.ShortcutKeys=((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
         this.toolStripMenuItem_New.Size=new System.Drawing.Size(251, 24);
         this.toolStripMenuItem_New.Text="新規イメージ(&N)...";
         this.toolStripMenuItem_New.Click += new System.EventHandler(this.toolStripMenuItem_New_Click);
         // 
         // toolStripMenuItem_Open
         // 
         this.toolStripMenuItem_Open.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Open.Image")));
         this.toolStripMenuItem_Open.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_Open.Name="toolStripMenuItem_Open";
         this.toolStripMenuItem_Open.ShortcutKeys=((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
         this.toolStripMenuItem_Open.Size=new System.Drawing.Size(251, 24);
         this.toolStripMenuItem_Open.Text="開く(&O)...";
         this.toolStripMenuItem_Open.Click += new System.EventHandler(this.toolStripMenuItem_Open_Click);
         // 
         // toolStripMenuItem_Close
         // 
         this.toolStripMenuItem_Close.Name="toolStripMenuItem_Close";
         this.toolStripMenuItem_Close.Size=new System.Drawing.Size(251, 24);
         this.toolStripMenuItem_Close.Text="閉じる(&C)";
         this.toolStripMenuItem_Close.Click += new System.EventHandler(this.toolStripMenuItem_Close_Click);
         // 
         // toolStripMenuItem_Overwrite
         // 
         this.toolStripMenuItem_Overwrite.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Overwrite.Image")));
         this.toolStripMenuItem_Overwrite.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_Overwrite.Name="toolStripMenuItem_Overwrite";
         this.toolStripMenuItem_Overwrite.Size=new System.Drawing.Size(251, 24);
         this.toolStripMenuItem_Overwrite.Text="上書き保存(&S)";
         this.toolStripMenuItem_Overwrite.Click += new System.EventHandler(this.toolStripMenuItem_Overwrite_Click);
         // 
         // toolStripMenuItem_SaveAs
         // 
         this.toolStripMenuItem_SaveAs.Name="toolStripMenuItem_SaveAs";
         this.toolStripMenuItem_SaveAs.ShortcutKeys=((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
         this.toolStripMenuItem_SaveAs.Size=new System.Drawing.Size(251, 24);
         this.toolStripMenuItem_SaveAs.Text="名前を付けて保存(&A)...";
         this.toolStripMenuItem_SaveAs.Click += new System.EventHandler(this.toolStripMenuItem_SaveAs_Click);
         // 
         // toolStripSeparator_File1
         // 
         this.toolStripSeparator_File1.Name="toolStripSeparator_File1";
         this.toolStripSeparator_File1.Size=new System.Drawing.Size(248, 6);
         // 
         // toolStripMenuItem_CMN
         // 
         this.toolStripMenuItem_CMN.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_CMN.Image")));
         this.toolStripMenuItem_CMN.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_CMN.Name="toolStripMenuItem_CMN";
         this.toolStripMenuItem_CMN.Size=new System.Drawing.Size(251, 24);
         this.toolStripMenuItem_CMN.Text="カタログマネージャの起動(&M)";
         this.toolStripMenuItem_CMN.Click += new System.EventHandler(this.toolStripMenuItem_CMN_Click);
         // 
         // toolStripSeparator_File2
         // 
         this.toolStripSeparator_File2.Name="toolStripSeparator_File2";
         this.toolStripSeparator_File2.Size=new System.Drawing.Size(248, 6);
         // 
         // toolStripMenuItem_Print
         // 
         this.toolStripMenuItem_Print.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Print.Image")));
         this.toolStripMenuItem_Print.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_Print.Name="toolStripMenuItem_Print";
         this.toolStripMenuItem_Print.ShortcutKeys=((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
         this.toolStripMenuItem_Print.Size=new System.Drawing.Size(251, 24);
         this.toolStripMenuItem_Print.Text="印刷(&P)...";
         this.toolStripMenuItem_Print.Click += new System.EventHandler(this.toolStripMenuItem_Print_Click);
         // 
         // toolStripMenuItem_PrintPreview
         // 
         this.toolStripMenuItem_PrintPreview.Name="toolStripMenuItem_PrintPreview";
         this.toolStripMenuItem_PrintPreview.Size=new System.Drawing.Size(251, 24);
         this.toolStripMenuItem_PrintPreview.Text="印刷プレビュー(&V)";
         this.toolStripMenuItem_PrintPreview.Click += new System.EventHandler(this.toolStripMenuItem_PrintPreview_Click);
         // 
         // toolStripMenuItem_PrintSetting
         // 
         this.toolStripMenuItem_PrintSetting.Name="toolStripMenuItem_PrintSetting";
         this.toolStripMenuItem_PrintSetting.Size=new System.Drawing.Size(251, 24);
         this.toolStripMenuItem_PrintSetting.Text="プリンタの設定(&R)...";
         this.toolStripMenuItem_PrintSetting.Click += new System.EventHandler(this.toolStripMenuItem_PrintSetting_Click);
         // 
         // toolStripSeparator_File3
         // 
         this.toolStripSeparator_File3.Name="toolStripSeparator_File3";
         this.toolStripSeparator_File3.Size=new System.Drawing.Size(248, 6);
         // 
         // toolStripMenuItem_Exit
         // 
         this.toolStripMenuItem_Exit.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Exit.Image")));
         this.toolStripMenuItem_Exit.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_Exit.Name="toolStripMenuItem_Exit";
         this.toolStripMenuItem_Exit.Size=new System.Drawing.Size(251, 24);
         this.toolStripMenuItem_Exit.Text="終了(&X)";
         this.toolStripMenuItem_Exit.Click += new System.EventHandler(this.toolStripMenuItem_Exit_Click);
         // 
         // toolStripMenuItem_Edit
         // 
         this.toolStripMenuItem_Edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_Undo,
            this.toolStripSeparator_Edit1,
            this.toolStripMenuItem_Copy,
            this.toolStripMenuItem_PasteNew,
            this.toolStripMenuItem_PasteSelect,
            this.toolStripMenuItem_PasteInto,
            this.toolStripSeparator_Edit2,
            this.toolStripMenuItem_Cutout,
            this.toolStripSeparator_Edit3,
            this.toolStripMenuItem_Select,
            this.toolStripMenuItem_Size,
            this.toolStripSeparator_Edit4,
            this.toolStripMenuItem_Flip,
            this.toolStripMenuItem_Mirror,
            this.toolStripMenuItem_RotateR,
            this.toolStripMenuItem_RotateL,
            this.toolStripSeparator_Edit5,
            this.toolStripMenuItem_ColorResolution});
         this.toolStripMenuItem_Edit.Name="toolStripMenuItem_Edit";
         this.toolStripMenuItem_Edit.Size=new System.Drawing.Size(61, 22);
         this.toolStripMenuItem_Edit.Text="編集(&E)";
         // 
         // toolStripMenuItem_Undo
         // 
         this.toolStripMenuItem_Undo.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Undo.Image")));
         this.toolStripMenuItem_Undo.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_Undo.Name="toolStripMenuItem_Undo";
         this.toolStripMenuItem_Undo.ShortcutKeys=((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control)));
         this.toolStripMenuItem_Undo.Size=new System.Drawing.Size(298, 24);
         this.toolStripMenuItem_Undo.Text="元に戻す(&U)";
         this.toolStripMenuItem_Undo.Click += new System.EventHandler(this.toolStripMenuItem_Undo_Click);
         // 
         // toolStripSeparator_Edit1
         // 
         this.toolStripSeparator_Edit1.Name="toolStripSeparator_Edit1";
         this.toolStripSeparator_Edit1.Size=new System.Drawing.Size(295, 6);
         // 
         // toolStripMenuItem_Copy
         // 
         this.toolStripMenuItem_Copy.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Copy.Image")));
         this.toolStripMenuItem_Copy.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_Copy.Name="toolStripMenuItem_Copy";
         this.toolStripMenuItem_Copy.ShortcutKeys=((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
         this.toolStripMenuItem_Copy.Size=new System.Drawing.Size(298, 24);
         this.toolStripMenuItem_Copy.Text="コピー(&C)";
         this.toolStripMenuItem_Copy.Click += new System.EventHandler(this.toolStripMenuItem_Copy_Click);
         // 
         // toolStripMenuItem_PasteNew
         // 
         this.toolStripMenuItem_PasteNew.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_PasteNew.Image")));
         this.toolStripMenuItem_PasteNew.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_PasteNew.Name="toolStripMenuItem_PasteNew";
         this.toolStripMenuItem_PasteNew.ShortcutKeys=((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
         this.toolStripMenuItem_PasteNew.Size=new System.Drawing.Size(298, 24);
         this.toolStripMenuItem_PasteNew.Text="新しいウィンドウに貼り付け(&P)";
         this.toolStripMenuItem_PasteNew.Click += new System.EventHandler(this.toolStripMenuItem_PasteNew_Click);
         // 
         // toolStripMenuItem_PasteSelect
         // 
         this.toolStripMenuItem_PasteSelect.Name="toolStripMenuItem_PasteSelect";
         this.toolStripMenuItem_PasteSelect.Size=new System.Drawing.Size(298, 24);
         this.toolStripMenuItem_PasteSelect.Text="領域を選択して貼り付け(&S)";
         this.toolStripMenuItem_PasteSelect.Click += new System.EventHandler(this.toolStripMenuItem_PasteSelect_Click);
         // 
         // toolStripMenuItem_PasteInto
         // 
         this.toolStripMenuItem_PasteInto.Name="toolStripMenuItem_PasteInto";
         this.toolStripMenuItem_PasteInto.Size=new System.Drawing.Size(298, 24);
         this.toolStripMenuItem_PasteInto.Text="既存選択領域に貼り付け(&A)";
         this.toolStripMenuItem_PasteInto.Click += new System.EventHandler(this.toolStripMenuItem_PasteInto_Click);
         // 
         // toolStripSeparator_Edit2
         // 
         this.toolStripSeparator_Edit2.Name="toolStripSeparator_Edit2";
         this.toolStripSeparator_Edit2.Size=new System.Drawing.Size(295, 6);
         // 
         // toolStripMenuItem_Cutout
         // 
         this.toolStripMenuItem_Cutout.Name="toolStripMenuItem_Cutout";
         this.toolStripMenuItem_Cutout.ShortcutKeys=((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
         this.toolStripMenuItem_Cutout.Size=new System.Drawing.Size(298, 24);
         this.toolStripMenuItem_Cutout.Text="切り取り＋新規貼り付け(&X)";
         this.toolStripMenuItem_Cutout.Click += new System.EventHandler(this.toolStripMenuItem_Cutout_Click);
         // 
         // toolStripSeparator_Edit3
         // 
         this.toolStripSeparator_Edit3.Name="toolStripSeparator_Edit3";
         this.toolStripSeparator_Edit3.Size=new System.Drawing.Size(295, 6);
         // 
         // toolStripMenuItem_Select
         // 
         this.toolStripMenuItem_Select.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_SelectSquare,
            this.toolStripMenuItem_SelectRect,
            this.toolStripSeparator8,
            this.toolStripMenuItem_CopyTracker,
            this.toolStripMenuItem_PasteTracker});
         this.toolStripMenuItem_Select.Name="toolStripMenuItem_Select";
         this.toolStripMenuItem_Select.Size=new System.Drawing.Size(298, 24);
         this.toolStripMenuItem_Select.Text="範囲選択(&T)";
         // 
         // toolStripMenuItem_SelectSquare
         // 
         this.toolStripMenuItem_SelectSquare.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_SelectSquare.Image")));
         this.toolStripMenuItem_SelectSquare.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_SelectSquare.Name="toolStripMenuItem_SelectSquare";
         this.toolStripMenuItem_SelectSquare.Size=new System.Drawing.Size(251, 24);
         this.toolStripMenuItem_SelectSquare.Text="正方領域(&S)";
         this.toolStripMenuItem_SelectSquare.Click += new System.EventHandler(this.toolStripMenuItem_SelectSquare_Click);
         // 
         // toolStripMenuItem_SelectRect
         // 
         this.toolStripMenuItem_SelectRect.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_SelectRect.Image")));
         this.toolStripMenuItem_SelectRect.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_SelectRect.Name="toolStripMenuItem_SelectRect";
         this.toolStripMenuItem_SelectRect.Size=new System.Drawing.Size(251, 24);
         this.toolStripMenuItem_SelectRect.Text="矩形領域(&R)";
         this.toolStripMenuItem_SelectRect.Click += new System.EventHandler(this.toolStripMenuItem_SelectRect_Click);
         // 
         // toolStripSeparator8
         // 
         this.toolStripSeparator8.Name="toolStripSeparator8";
         this.toolStripSeparator8.Size=new System.Drawing.Size(248, 6);
         // 
         // toolStripMenuItem_CopyTracker
         // 
         this.toolStripMenuItem_CopyTracker.Name="toolStripMenuItem_CopyTracker";
         this.toolStripMenuItem_CopyTracker.Size=new System.Drawing.Size(251, 24);
         this.toolStripMenuItem_CopyTracker.Text="選択トラッカーのコピー(&C)";
         this.toolStripMenuItem_CopyTracker.Click += new System.EventHandler(this.toolStripMenuItem_CopyTracker_Click);
         // 
         // toolStripMenuItem_PasteTracker
         // 
         this.toolStripMenuItem_PasteTracker.Name="toolStripMenuItem_PasteTracker";
         this.toolStripMenuItem_PasteTracker.Size=new System.Drawing.Size(251, 24);
         this.toolStripMenuItem_PasteTracker.Text="コピートラッカーの貼り付け(&P)";
         this.toolStripMenuItem_PasteTracker.Click += new System.EventHandler(this.toolStripMenuItem_PasteTracker_Click);
         // 
         // toolStripMenuItem_Size
         // 
         this.toolStripMenuItem_Size.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Size.Image")));
         this.toolStripMenuItem_Size.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_Size.Name="toolStripMenuItem_Size";
         this.toolStripMenuItem_Size.Size=new System.Drawing.Size(298, 24);
         this.toolStripMenuItem_Size.Text="サイズ変更(&O)...";
         this.toolStripMenuItem_Size.Click += new System.EventHandler(this.toolStripMenuItem_Size_Click);
         // 
         // toolStripSeparator_Edit4
         // 
         this.toolStripSeparator_Edit4.Name="toolStripSeparator_Edit4";
         this.toolStripSeparator_Edit4.Size=new System.Drawing.Size(295, 6);
         // 
         // toolStripMenuItem_Flip
         // 
         this.toolStripMenuItem_Flip.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Flip.Image")));
         this.toolStripMenuItem_Flip.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_Flip.Name="toolStripMenuItem_Flip";
         this.toolStripMenuItem_Flip.Size=new System.Drawing.Size(298, 24);
         this.toolStripMenuItem_Flip.Text="上下反転(&F)";
         this.toolStripMenuItem_Flip.Click += new System.EventHandler(this.toolStripMenuItem_Flip_Click);
         // 
         // toolStripMenuItem_Mirror
         // 
         this.toolStripMenuItem_Mirror.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Mirror.Image")));
         this.toolStripMenuItem_Mirror.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_Mirror.Name="toolStripMenuItem_Mirror";
         this.toolStripMenuItem_Mirror.Size=new System.Drawing.Size(298, 24);
         this.toolStripMenuItem_Mirror.Text="左右反転(&M)";
         this.toolStripMenuItem_Mirror.Click += new System.EventHandler(this.toolStripMenuItem_Mirror_Click);
         // 
         // toolStripMenuItem_RotateR
         // 
         this.toolStripMenuItem_RotateR.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_RotateR.Image")));
         this.toolStripMenuItem_RotateR.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_RotateR.Name="toolStripMenuItem_RotateR";
         this.toolStripMenuItem_RotateR.Size=new System.Drawing.Size(298, 24);
         this.toolStripMenuItem_RotateR.Text="右90度回転(R)";
         this.toolStripMenuItem_RotateR.Click += new System.EventHandler(this.toolStripMenuItem_RotateR_Click);
         // 
         // toolStripMenuItem_RotateL
         // 
         this.toolStripMenuItem_RotateL.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_RotateL.Image")));
         this.toolStripMenuItem_RotateL.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_RotateL.Name="toolStripMenuItem_RotateL";
         this.toolStripMenuItem_RotateL.Size=new System.Drawing.Size(298, 24);
         this.toolStripMenuItem_RotateL.Text="左90度回転(&L)";
         this.toolStripMenuItem_RotateL.Click += new System.EventHandler(this.toolStripMenuItem_RotateL_Click);
         // 
         // toolStripSeparator_Edit5
         // 
         this.toolStripSeparator_Edit5.Name="toolStripSeparator_Edit5";
         this.toolStripSeparator_Edit5.Size=new System.Drawing.Size(295, 6);
         // 
         // toolStripMenuItem_ColorResolution
         // 
         this.toolStripMenuItem_ColorResolution.Name="toolStripMenuItem_ColorResolution";
         this.toolStripMenuItem_ColorResolution.Size=new System.Drawing.Size(298, 24);
         this.toolStripMenuItem_ColorResolution.Text="色解像度(&N)...";
         this.toolStripMenuItem_ColorResolution.Click += new System.EventHandler(this.toolStripMenuItem_ColorResolution_Click);
         // 
         // toolStripMenuItem_Color
         // 
         this.toolStripMenuItem_Color.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_Brightness,
            this.toolStripMenuItem_Gamma,
            this.toolStripMenuItem_RGBTone,
            this.toolStripMenuItem_RGBSwap,
            this.toolStripMenuItem_NegaPosi,
            this.toolStripMenuItem_XOR,
            this.toolStripMenuItem_Hue,
            this.toolStripSeparator_Color1,
            this.toolStripMenuItem_HalfTone,
            this.toolStripMenuItem_GrayScale,
            this.toolStripMenuItem_Sepia});
         this.toolStripMenuItem_Color.Name="toolStripMenuItem_Color";
         this.toolStripMenuItem_Color.Size=new System.Drawing.Size(74, 22);
         this.toolStripMenuItem_Color.Text="色補正(&C)";
         // 
         // toolStripMenuItem_Brightness
         // 
         this.toolStripMenuItem_Brightness.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Brightness.Image")));
         this.toolStripMenuItem_Brightness.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_Brightness.Name="toolStripMenuItem_Brightness";
         this.toolStripMenuItem_Brightness.Size=new System.Drawing.Size(240, 24);
         this.toolStripMenuItem_Brightness.Text="輝度・コントラスト調整(&B)...";
         this.toolStripMenuItem_Brightness.Click += new System.EventHandler(this.toolStripMenuItem_Brightness_Click);
         // 
         // toolStripMenuItem_Gamma
         // 
         this.toolStripMenuItem_Gamma.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Gamma.Image")));
         this.toolStripMenuItem_Gamma.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_Gamma.Name="toolStripMenuItem_Gamma";
         this.toolStripMenuItem_Gamma.Size=new System.Drawing.Size(240, 24);
         this.toolStripMenuItem_Gamma.Text="ガンマ補正(&G)...";
         this.toolStripMenuItem_Gamma.Click += new System.EventHandler(this.toolStripMenuItem_Gamma_Click);
         // 
         // toolStripMenuItem_RGBTone
         // 
         this.toolStripMenuItem_RGBTone.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_RGBTone.Image")));
         this.toolStripMenuItem_RGBTone.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_RGBTone.Name="toolStripMenuItem_RGBTone";
         this.toolStripMenuItem_RGBTone.Size=new System.Drawing.Size(240, 24);
         this.toolStripMenuItem_RGBTone.Text="カラートーン調整(&T)...";
         this.toolStripMenuItem_RGBTone.Click += new System.EventHandler(this.toolStripMenuItem_RGBTone_Click);
         // 
         // toolStripMenuItem_RGBSwap
         // 
         this.toolStripMenuItem_RGBSwap.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_RGBSwap.Image")));
         this.toolStripMenuItem_RGBSwap.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_RGBSwap.Name="toolStripMenuItem_RGBSwap";
         this.toolStripMenuItem_RGBSwap.Size=new System.Drawing.Size(240, 24);
         this.toolStripMenuItem_RGBSwap.Text="RGBプレーン入れ替え(&P)...";
         this.toolStripMenuItem_RGBSwap.Click += new System.EventHandler(this.toolStripMenuItem_RGBSwap_Click);
         // 
         // toolStripMenuItem_NegaPosi
         // 
         this.toolStripMenuItem_NegaPosi.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_NegaPosi.Image")));
         this.toolStripMenuItem_NegaPosi.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_NegaPosi.Name="toolStripMenuItem_NegaPosi";
         this.toolStripMenuItem_NegaPosi.Size=new System.Drawing.Size(240, 24);
         this.toolStripMenuItem_NegaPosi.Text="ネガポジ反転(&N)";
         this.toolStripMenuItem_NegaPosi.Click += new System.EventHandler(this.toolStripMenuItem_NegaPosi_Click);
         // 
         // toolStripMenuItem_XOR
         // 
         this.toolStripMenuItem_XOR.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_XOR.Image")));
         this.toolStripMenuItem_XOR.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_XOR.Name="toolStripMenuItem_XOR";
         this.toolStripMenuItem_XOR.Size=new System.Drawing.Size(240, 24);
         this.toolStripMenuItem_XOR.Text="XOR(&X)...";
         this.toolStripMenuItem_XOR.Click += new System.EventHandler(this.toolStripMenuItem_XOR_Click);
         // 
         // toolStripMenuItem_Hue
         // 
         this.toolStripMenuItem_Hue.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Hue.Image")));
         this.toolStripMenuItem_Hue.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_Hue.Name="toolStripMenuItem_Hue";
         this.toolStripMenuItem_Hue.Size=new System.Drawing.Size(240, 24);
         this.toolStripMenuItem_Hue.Text="色相回転・固定(&U)...";
         this.toolStripMenuItem_Hue.Click += new System.EventHandler(this.toolStripMenuItem_Hue_Click);
         // 
         // toolStripSeparator_Color1
         // 
         this.toolStripSeparator_Color1.Name="toolStripSeparator_Color1";
         this.toolStripSeparator_Color1.Size=new System.Drawing.Size(237, 6);
         // 
         // toolStripMenuItem_HalfTone
         // 
         this.toolStripMenuItem_HalfTone.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_Half25p,
            this.toolStripMenuItem_Half50p,
            this.toolStripMenuItem_Half75p});
         this.toolStripMenuItem_HalfTone.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_HalfTone.Image")));
         this.toolStripMenuItem_HalfTone.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_HalfTone.Name="toolStripMenuItem_HalfTone";
         this.toolStripMenuItem_HalfTone.Size=new System.Drawing.Size(240, 24);
         this.toolStripMenuItem_HalfTone.Text="ハーフトーン(&H)";
         // 
         // toolStripMenuItem_Half25p
         // 
         this.toolStripMenuItem_Half25p.Name="toolStripMenuItem_Half25p";
         this.toolStripMenuItem_Half25p.Size=new System.Drawing.Size(150, 22);
         this.toolStripMenuItem_Half25p.Tag="25";
         this.toolStripMenuItem_Half25p.Text="25パーセント";
         this.toolStripMenuItem_Half25p.Click += new System.EventHandler(this.toolStripMenuItem_HalfTone_Click);
         // 
         // toolStripMenuItem_Half50p
         // 
         this.toolStripMenuItem_Half50p.Name="toolStripMenuItem_Half50p";
         this.toolStripMenuItem_Half50p.Size=new System.Drawing.Size(150, 22);
         this.toolStripMenuItem_Half50p.Tag="50";
         this.toolStripMenuItem_Half50p.Text="50パーセント";
         this.toolStripMenuItem_Half50p.Click += new System.EventHandler(this.toolStripMenuItem_HalfTone_Click);
         // 
         // toolStripMenuItem_Half75p
         // 
         this.toolStripMenuItem_Half75p.Name="toolStripMenuItem_Half75p";
         this.toolStripMenuItem_Half75p.Size=new System.Drawing.Size(150, 22);
         this.toolStripMenuItem_Half75p.Tag="75";
         this.toolStripMenuItem_Half75p.Text="75パーセント";
         this.toolStripMenuItem_Half75p.Click += new System.EventHandler(this.toolStripMenuItem_HalfTone_Click);
         // 
         // toolStripMenuItem_GrayScale
         // 
         this.toolStripMenuItem_GrayScale.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_GrayScale.Image")));
         this.toolStripMenuItem_GrayScale.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_GrayScale.Name="toolStripMenuItem_GrayScale";
         this.toolStripMenuItem_GrayScale.Size=new System.Drawing.Size(240, 24);
         this.toolStripMenuItem_GrayScale.Text="グレイスケール(&Y)";
         this.toolStripMenuItem_GrayScale.Click += new System.EventHandler(this.toolStripMenuItem_GrayScale_Click);
         // 
         // toolStripMenuItem_Sepia
         // 
         this.toolStripMenuItem_Sepia.Name="toolStripMenuItem_Sepia";
         this.toolStripMenuItem_Sepia.Size=new System.Drawing.Size(240, 24);
         this.toolStripMenuItem_Sepia.Text="セピア(&S)";
         this.toolStripMenuItem_Sepia.Click += new System.EventHandler(this.toolStripMenuItem_Sepia_Click);
         // 
         // toolStripMenuItem_Quality
         // 
         this.toolStripMenuItem_Quality.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_EdgeEnhance,
            this.toolStripMenuItem_BandpassRGB,
            this.toolStripMenuItem_BandpassHSV,
            this.toolStripMenuItem_Emboss,
            this.toolStripMenuItem_Edge,
            this.toolStripMenuItem_Poster,
            this.toolStripMenuItem_Solarize,
            this.toolStripMenuItem_Mosaic,
            this.toolStripMenuItem_Denoising,
            this.toolStripSeparator_Quality1,
            this.toolStripMenuItem_ImageAdd,
            this.toolStripSeparator_Quality2,
            this.toolStripMenuItem_AlphaXOR,
            this.toolStripMenuItem_AlphaGradient});
         this.toolStripMenuItem_Quality.Name="toolStripMenuItem_Quality";
         this.toolStripMenuItem_Quality.Size=new System.Drawing.Size(87, 22);
         this.toolStripMenuItem_Quality.Text="フィルタ(&Q)";
         // 
         // toolStripMenuItem_EdgeEnhance
         // 
         this.toolStripMenuItem_EdgeEnhance.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_EdgeEnhance.Image")));
         this.toolStripMenuItem_EdgeEnhance.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_EdgeEnhance.Name="toolStripMenuItem_EdgeEnhance";
         this.toolStripMenuItem_EdgeEnhance.Size=new System.Drawing.Size(242, 24);
         this.toolStripMenuItem_EdgeEnhance.Text="輪郭強調・平滑化(&E)...";
         this.toolStripMenuItem_EdgeEnhance.Click += new System.EventHandler(this.toolStripMenuItem_EdgeEnhance_Click);
         // 
         // toolStripMenuItem_BandpassRGB
         // 
         this.toolStripMenuItem_BandpassRGB.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_BandpassRGB.Image")));
         this.toolStripMenuItem_BandpassRGB.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_BandpassRGB.Name="toolStripMenuItem_BandpassRGB";
         this.toolStripMenuItem_BandpassRGB.Size=new System.Drawing.Size(242, 24);
         this.toolStripMenuItem_BandpassRGB.Text="RGBバンドパスフィルタ(&R)...";
         this.toolStripMenuItem_BandpassRGB.Click += new System.EventHandler(this.toolStripMenuItem_BandpassRGB_Click);
         // 
         // toolStripMenuItem_BandpassHSV
         // 
         this.toolStripMenuItem_BandpassHSV.Name="toolStripMenuItem_BandpassHSV";
         this.toolStripMenuItem_BandpassHSV.Size=new System.Drawing.Size(242, 24);
         this.toolStripMenuItem_BandpassHSV.Text="HSVバンドパスフィルタ(&H)...";
         this.toolStripMenuItem_BandpassHSV.Click += new System.EventHandler(this.toolStripMenuItem_BandpassHSV_Click);
         // 
         // toolStripMenuItem_Emboss
         // 
         this.toolStripMenuItem_Emboss.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Emboss.Image")));
         this.toolStripMenuItem_Emboss.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_Emboss.Name="toolStripMenuItem_Emboss";
         this.toolStripMenuItem_Emboss.Size=new System.Drawing.Size(242, 24);
         this.toolStripMenuItem_Emboss.Text="エンボス(&B)";
         this.toolStripMenuItem_Emboss.Click += new System.EventHandler(this.toolStripMenuItem_Emboss_Click);
         // 
         // toolStripMenuItem_Edge
         // 
         this.toolStripMenuItem_Edge.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Edge.Image")));
         this.toolStripMenuItem_Edge.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_Edge.Name="toolStripMenuItem_Edge";
         this.toolStripMenuItem_Edge.Size=new System.Drawing.Size(242, 24);
         this.toolStripMenuItem_Edge.Text="輪郭抽出(&X)...";
         this.toolStripMenuItem_Edge.Click += new System.EventHandler(this.toolStripMenuItem_Edge_Click);
         // 
         // toolStripMenuItem_Poster
         // 
         this.toolStripMenuItem_Poster.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Poster.Image")));
         this.toolStripMenuItem_Poster.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_Poster.Name="toolStripMenuItem_Poster";
         this.toolStripMenuItem_Poster.Size=new System.Drawing.Size(242, 24);
         this.toolStripMenuItem_Poster.Text="ポスタリゼーション(&P)...";
         this.toolStripMenuItem_Poster.Click += new System.EventHandler(this.toolStripMenuItem_Poster_Click);
         // 
         // toolStripMenuItem_Solarize
         // 
         this.toolStripMenuItem_Solarize.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Solarize.Image")));
         this.toolStripMenuItem_Solarize.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_Solarize.Name="toolStripMenuItem_Solarize";
         this.toolStripMenuItem_Solarize.Size=new System.Drawing.Size(242, 24);
         this.toolStripMenuItem_Solarize.Text="ソラリゼーション(&S)...";
         this.toolStripMenuItem_Solarize.Click += new System.EventHandler(this.toolStripMenuItem_Solarize_Click);
         // 
         // toolStripMenuItem_Mosaic
         // 
         this.toolStripMenuItem_Mosaic.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Mosaic.Image")));
         this.toolStripMenuItem_Mosaic.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_Mosaic.Name="toolStripMenuItem_Mosaic";
         this.toolStripMenuItem_Mosaic.Size=new System.Drawing.Size(242, 24);
         this.toolStripMenuItem_Mosaic.Text="モザイク(&M)...";
         this.toolStripMenuItem_Mosaic.Click += new System.EventHandler(this.toolStripMenuItem_Mosaic_Click);
         // 
         // toolStripMenuItem_Denoising
         // 
         this.toolStripMenuItem_Denoising.Name="toolStripMenuItem_Denoising";
         this.toolStripMenuItem_Denoising.Size=new System.Drawing.Size(242, 24);
         this.toolStripMenuItem_Denoising.Text="ノイズ除去(&D)";
         this.toolStripMenuItem_Denoising.Click += new System.EventHandler(this.toolStripMenuItem_Denoising_Click);
         // 
         // toolStripSeparator_Quality1
         // 
         this.toolStripSeparator_Quality1.Name="toolStripSeparator_Quality1";
         this.toolStripSeparator_Quality1.Size=new System.Drawing.Size(239, 6);
         // 
         // toolStripMenuItem_ImageAdd
         // 
         this.toolStripMenuItem_ImageAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_ImAddOriginal,
            this.toolStripMenuItem_ImAddHalf,
            this.toolStripMenuItem_ImAddSubtraction,
            this.toolStripMenuItem_ImAddBlack,
            this.toolStripMenuItem_ImAddKeyColor});
         this.toolStripMenuItem_ImageAdd.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_ImageAdd.Image")));
         this.toolStripMenuItem_ImageAdd.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_ImageAdd.Name="toolStripMenuItem_ImageAdd";
         this.toolStripMenuItem_ImageAdd.Size=new System.Drawing.Size(242, 24);
         this.toolStripMenuItem_ImageAdd.Text="イメージの加算(&A)";
         // 
         // toolStripMenuItem_ImAddOriginal
         // 
         this.toolStripMenuItem_ImAddOriginal.Name="toolStripMenuItem_ImAddOriginal";
         this.toolStripMenuItem_ImAddOriginal.Size=new System.Drawing.Size(226, 22);
         this.toolStripMenuItem_ImAddOriginal.Text="そのまま加算(&A)";
         this.toolStripMenuItem_ImAddOriginal.Click += new System.EventHandler(this.toolStripMenuItem_ImAddOriginal_Click);
         // 
         // toolStripMenuItem_ImAddHalf
         // 
         this.toolStripMenuItem_ImAddHalf.Name="toolStripMenuItem_ImAddHalf";
         this.toolStripMenuItem_ImAddHalf.Size=new System.Drawing.Size(226, 22);
         this.toolStripMenuItem_ImAddHalf.Text="ハーフトーンで加算(&H)";
         this.toolStripMenuItem_ImAddHalf.Click += new System.EventHandler(this.toolStripMenuItem_ImAddHalf_Click);
         // 
         // toolStripMenuItem_ImAddSubtraction
         // 
         this.toolStripMenuItem_ImAddSubtraction.Name="toolStripMenuItem_ImAddSubtraction";
         this.toolStripMenuItem_ImAddSubtraction.Size=new System.Drawing.Size(226, 22);
         this.toolStripMenuItem_ImAddSubtraction.Text="そのまま減算(&S)";
         this.toolStripMenuItem_ImAddSubtraction.Click += new System.EventHandler(this.toolStripMenuItem_ImAddSubtraction_Click);
         // 
         // toolStripMenuItem_ImAddBlack
         // 
         this.toolStripMenuItem_ImAddBlack.Name="toolStripMenuItem_ImAddBlack";
         this.toolStripMenuItem_ImAddBlack.Size=new System.Drawing.Size(226, 22);
         this.toolStripMenuItem_ImAddBlack.Text="黒以外を上書き(&B)";
         this.toolStripMenuItem_ImAddBlack.Click += new System.EventHandler(this.toolStripMenuItem_ImAddBlack_Click);
         // 
         // toolStripMenuItem_ImAddKeyColor
         // 
         this.toolStripMenuItem_ImAddKeyColor.Name="toolStripMenuItem_ImAddKeyColor";
         this.toolStripMenuItem_ImAddKeyColor.Size=new System.Drawing.Size(226, 22);
         this.toolStripMenuItem_ImAddKeyColor.Text="キーカラー以外を上書き(&C)";
         this.toolStripMenuItem_ImAddKeyColor.Click += new System.EventHandler(this.toolStripMenuItem_ImAddKeyColor_Click);
         // 
         // toolStripSeparator_Quality2
         // 
         this.toolStripSeparator_Quality2.Name="toolStripSeparator_Quality2";
         this.toolStripSeparator_Quality2.Size=new System.Drawing.Size(239, 6);
         // 
         // toolStripMenuItem_AlphaXOR
         // 
         this.toolStripMenuItem_AlphaXOR.Name="toolStripMenuItem_AlphaXOR";
         this.toolStripMenuItem_AlphaXOR.Size=new System.Drawing.Size(242, 24);
         this.toolStripMenuItem_AlphaXOR.Text="α値の反転(&L)";
         this.toolStripMenuItem_AlphaXOR.Click += new System.EventHandler(this.toolStripMenuItem_AlphaXOR_Click);
         // 
         // toolStripMenuItem_AlphaGradient
         // 
         this.toolStripMenuItem_AlphaGradient.Name="toolStripMenuItem_AlphaGradient";
         this.toolStripMenuItem_AlphaGradient.Size=new System.Drawing.Size(242, 24);
         this.toolStripMenuItem_AlphaGradient.Text="α値のグラデーション(&G)...";
         this.toolStripMenuItem_AlphaGradient.Click += new System.EventHandler(this.toolStripMenuItem_AlphaGradient_Click);
         // 
         // toolStripMenuItem_Draw
         // 
         this.toolStripMenuItem_Draw.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_GetPixel,
            this.toolStripMenuItem_SetTransparent,
            this.toolStripSeparator_Draw1,
            this.toolStripMenuItem_FloodPot,
            this.toolStripMenuItem_PenDraw,
            this.toolStripMenuItem_LineDraw,
            this.toolStripMenuItem_RectDraw,
            this.toolStripMenuItem_FillRectDraw,
            this.toolStripMenuItem_MeshRectDraw,
            this.toolStripMenuItem_EllipseDraw,
            this.toolStripMenuItem_FillEllipseDraw,
            this.toolStripMenuItem_FingerDraw,
            this.toolStripMenuItem_TextDraw});
         this.toolStripMenuItem_Draw.Name="toolStripMenuItem_Draw";
         this.toolStripMenuItem_Draw.Size=new System.Drawing.Size(63, 22);
         this.toolStripMenuItem_Draw.Text="描画(&D)";
         // 
         // toolStripMenuItem_GetPixel
         // 
         this.toolStripMenuItem_GetPixel.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_GetPixel.Image")));
         this.toolStripMenuItem_GetPixel.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_GetPixel.Name="toolStripMenuItem_GetPixel";
         this.toolStripMenuItem_GetPixel.Size=new System.Drawing.Size(205, 24);
         this.toolStripMenuItem_GetPixel.Text="ピクセル値取得(&G)";
         this.toolStripMenuItem_GetPixel.Click += new System.EventHandler(this.toolStripMenuItem_GetPixel_Click);
         // 
         // toolStripMenuItem_SetTransparent
         // 
         this.toolStripMenuItem_SetTransparent.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_SetTransparent.Image")));
         this.toolStripMenuItem_SetTransparent.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_SetTransparent.Name="toolStripMenuItem_SetTransparent";
         this.toolStripMenuItem_SetTransparent.Size=new System.Drawing.Size(205, 24);
         this.toolStripMenuItem_SetTransparent.Text="透過色指定(&T)";
         this.toolStripMenuItem_SetTransparent.Click += new System.EventHandler(this.toolStripMenuItem_SetTransparent_Click);
         // 
         // toolStripSeparator_Draw1
         // 
         this.toolStripSeparator_Draw1.Name="toolStripSeparator_Draw1";
         this.toolStripSeparator_Draw1.Size=new System.Drawing.Size(202, 6);
         // 
         // toolStripMenuItem_FloodPot
         // 
         this.toolStripMenuItem_FloodPot.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_FloodPot.Image")));
         this.toolStripMenuItem_FloodPot.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_FloodPot.Name="toolStripMenuItem_FloodPot";
         this.toolStripMenuItem_FloodPot.Size=new System.Drawing.Size(205, 24);
         this.toolStripMenuItem_FloodPot.Text="塗りつぶしポット(&O)";
         this.toolStripMenuItem_FloodPot.Click += new System.EventHandler(this.toolStripMenuItem_FloodPot_Click);
         // 
         // toolStripMenuItem_PenDraw
         // 
         this.toolStripMenuItem_PenDraw.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_PenDraw.Image")));
         this.toolStripMenuItem_PenDraw.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_PenDraw.Name="toolStripMenuItem_PenDraw";
         this.toolStripMenuItem_PenDraw.Size=new System.Drawing.Size(205, 24);
         this.toolStripMenuItem_PenDraw.Text="ペン描画(&P)";
         this.toolStripMenuItem_PenDraw.Click += new System.EventHandler(this.toolStripMenuItem_PenDraw_Click);
         // 
         // toolStripMenuItem_LineDraw
         // 
         this.toolStripMenuItem_LineDraw.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_LineDraw.Image")));
         this.toolStripMenuItem_LineDraw.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_LineDraw.Name="toolStripMenuItem_LineDraw";
         this.toolStripMenuItem_LineDraw.Size=new System.Drawing.Size(205, 24);
         this.toolStripMenuItem_LineDraw.Text="ライン描画(&L)";
         this.toolStripMenuItem_LineDraw.Click += new System.EventHandler(this.toolStripMenuItem_LineDraw_Click);
         // 
         // toolStripMenuItem_RectDraw
         // 
         this.toolStripMenuItem_RectDraw.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_RectDraw.Image")));
         this.toolStripMenuItem_RectDraw.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_RectDraw.Name="toolStripMenuItem_RectDraw";
         this.toolStripMenuItem_RectDraw.Size=new System.Drawing.Size(205, 24);
         this.toolStripMenuItem_RectDraw.Text="矩形描画(&R)";
         this.toolStripMenuItem_RectDraw.Click += new System.EventHandler(this.toolStripMenuItem_RectDraw_Click);
         // 
         // toolStripMenuItem_FillRectDraw
         // 
         this.toolStripMenuItem_FillRectDraw.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_FillRectDraw.Image")));
         this.toolStripMenuItem_FillRectDraw.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_FillRectDraw.Name="toolStripMenuItem_FillRectDraw";
         this.toolStripMenuItem_FillRectDraw.Size=new System.Drawing.Size(205, 24);
         this.toolStripMenuItem_FillRectDraw.Text="塗りつぶし矩形描画(&F)";
         this.toolStripMenuItem_FillRectDraw.Click += new System.EventHandler(this.toolStripMenuItem_FillRectDraw_Click);
         // 
         // toolStripMenuItem_MeshRectDraw
         // 
         this.toolStripMenuItem_MeshRectDraw.Name="toolStripMenuItem_MeshRectDraw";
         this.toolStripMenuItem_MeshRectDraw.Size=new System.Drawing.Size(205, 24);
         this.toolStripMenuItem_MeshRectDraw.Text="メッシュ矩形描画(&M)";
         this.toolStripMenuItem_MeshRectDraw.Click += new System.EventHandler(this.toolStripMenuItem_MeshRectDraw_Click);
         // 
         // toolStripMenuItem_EllipseDraw
         // 
         this.toolStripMenuItem_EllipseDraw.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_EllipseDraw.Image")));
         this.toolStripMenuItem_EllipseDraw.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_EllipseDraw.Name="toolStripMenuItem_EllipseDraw";
         this.toolStripMenuItem_EllipseDraw.Size=new System.Drawing.Size(205, 24);
         this.toolStripMenuItem_EllipseDraw.Text="楕円描画(&C)";
         this.toolStripMenuItem_EllipseDraw.Click += new System.EventHandler(this.toolStripMenuItem_EllipseDraw_Click);
         // 
         // toolStripMenuItem_FillEllipseDraw
         // 
         this.toolStripMenuItem_FillEllipseDraw.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_FillEllipseDraw.Image")));
         this.toolStripMenuItem_FillEllipseDraw.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_FillEllipseDraw.Name="toolStripMenuItem_FillEllipseDraw";
         this.toolStripMenuItem_FillEllipseDraw.Size=new System.Drawing.Size(205, 24);
         this.toolStripMenuItem_FillEllipseDraw.Text="塗りつぶし楕円描画(&E)";
         this.toolStripMenuItem_FillEllipseDraw.Click += new System.EventHandler(this.toolStripMenuItem_FillEllipseDraw_Click);
         // 
         // toolStripMenuItem_FingerDraw
         // 
         this.toolStripMenuItem_FingerDraw.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_FingerDraw.Image")));
         this.toolStripMenuItem_FingerDraw.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_FingerDraw.Name="toolStripMenuItem_FingerDraw";
         this.toolStripMenuItem_FingerDraw.Size=new System.Drawing.Size(205, 24);
         this.toolStripMenuItem_FingerDraw.Text="近傍ピクセル色混合(&N)";
         this.toolStripMenuItem_FingerDraw.Click += new System.EventHandler(this.toolStripMenuItem_FingerDraw_Click);
         // 
         // toolStripMenuItem_TextDraw
         // 
         this.toolStripMenuItem_TextDraw.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_TextDraw.Image")));
         this.toolStripMenuItem_TextDraw.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_TextDraw.Name="toolStripMenuItem_TextDraw";
         this.toolStripMenuItem_TextDraw.Size=new System.Drawing.Size(205, 24);
         this.toolStripMenuItem_TextDraw.Text="文字列描画(&A)...";
         this.toolStripMenuItem_TextDraw.Click += new System.EventHandler(this.toolStripMenuItem_TextDraw_Click);
         // 
         // toolStripMenuItem_View
         // 
         this.toolStripMenuItem_View.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_Toolbar,
            this.toolStripMenuItem_Statusbar,
            this.toolStripMenuItem_PaletteBox,
            this.toolStripMenuItem_TrackerBox,
            this.toolStripSeparator_View1,
            this.toolStripMenuItem_ViewPalette,
            this.toolStripMenuItem_ViewHistogram});
         this.toolStripMenuItem_View.Name="toolStripMenuItem_View";
         this.toolStripMenuItem_View.Size=new System.Drawing.Size(62, 22);
         this.toolStripMenuItem_View.Text="表示(&V)";
         // 
         // toolStripMenuItem_Toolbar
         // 
         this.toolStripMenuItem_Toolbar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_TBStandard,
            this.toolStripMenuItem_TBEdit,
            this.toolStripMenuItem_TBColor,
            this.toolStripMenuItem_TBFilter,
            this.toolStripMenuItem_TBDraw});
         this.toolStripMenuItem_Toolbar.Name="toolStripMenuItem_Toolbar";
         this.toolStripMenuItem_Toolbar.Size=new System.Drawing.Size(250, 22);
         this.toolStripMenuItem_Toolbar.Text="ツールバー(&T)";
         // 
         // toolStripMenuItem_TBStandard
         // 
         this.toolStripMenuItem_TBStandard.Name="toolStripMenuItem_TBStandard";
         this.toolStripMenuItem_TBStandard.Size=new System.Drawing.Size(179, 22);
         this.toolStripMenuItem_TBStandard.Text="標準(&T)";
         this.toolStripMenuItem_TBStandard.Click += new System.EventHandler(this.toolStripMenuItem_TBStandard_Click);
         // 
         // toolStripMenuItem_TBEdit
         // 
         this.toolStripMenuItem_TBEdit.Name="toolStripMenuItem_TBEdit";
         this.toolStripMenuItem_TBEdit.Size=new System.Drawing.Size(179, 22);
         this.toolStripMenuItem_TBEdit.Text="編集(&E)";
         this.toolStripMenuItem_TBEdit.Click += new System.EventHandler(this.toolStripMenuItem_TBEdit_Click);
         // 
         // toolStripMenuItem_TBColor
         // 
         this.toolStripMenuItem_TBColor.Name="toolStripMenuItem_TBColor";
         this.toolStripMenuItem_TBColor.Size=new System.Drawing.Size(179, 22);
         this.toolStripMenuItem_TBColor.Text="色補正(&C)";
         this.toolStripMenuItem_TBColor.Click += new System.EventHandler(this.toolStripMenuItem_TBColor_Click);
         // 
         // toolStripMenuItem_TBFilter
         // 
         this.toolStripMenuItem_TBFilter.Name="toolStripMenuItem_TBFilter";
         this.toolStripMenuItem_TBFilter.Size=new System.Drawing.Size(179, 22);
         this.toolStripMenuItem_TBFilter.Text="画質・フィルタ(&Q)";
         this.toolStripMenuItem_TBFilter.Click += new System.EventHandler(this.toolStripMenuItem_TBFilter_Click);
         // 
         // toolStripMenuItem_TBDraw
         // 
         this.toolStripMenuItem_TBDraw.Name="toolStripMenuItem_TBDraw";
         this.toolStripMenuItem_TBDraw.Size=new System.Drawing.Size(179, 22);
         this.toolStripMenuItem_TBDraw.Text="描画(&D)";
         this.toolStripMenuItem_TBDraw.Click += new System.EventHandler(this.toolStripMenuItem_TBDraw_Click);
         // 
         // toolStripMenuItem_Statusbar
         // 
         this.toolStripMenuItem_Statusbar.Name="toolStripMenuItem_Statusbar";
         this.toolStripMenuItem_Statusbar.Size=new System.Drawing.Size(250, 22);
         this.toolStripMenuItem_Statusbar.Text="ステータスバー(&S)";
         this.toolStripMenuItem_Statusbar.Click += new System.EventHandler(this.toolStripMenuItem_Statusbar_Click);
         // 
         // toolStripMenuItem_PaletteBox
         // 
         this.toolStripMenuItem_PaletteBox.Name="toolStripMenuItem_PaletteBox";
         this.toolStripMenuItem_PaletteBox.Size=new System.Drawing.Size(250, 22);
         this.toolStripMenuItem_PaletteBox.Text="パレットボックス(&P)";
         this.toolStripMenuItem_PaletteBox.Click += new System.EventHandler(this.toolStripMenuItem_PaletteBox_Click);
         // 
         // toolStripMenuItem_TrackerBox
         // 
         this.toolStripMenuItem_TrackerBox.Name="toolStripMenuItem_TrackerBox";
         this.toolStripMenuItem_TrackerBox.Size=new System.Drawing.Size(250, 22);
         this.toolStripMenuItem_TrackerBox.Text="トラッッカー微調整ボックス(&K)";
         this.toolStripMenuItem_TrackerBox.Click += new System.EventHandler(this.toolStripMenuItem_TrackerBox_Click);
         // 
         // toolStripSeparator_View1
         // 
         this.toolStripSeparator_View1.Name="toolStripSeparator_View1";
         this.toolStripSeparator_View1.Size=new System.Drawing.Size(247, 6);
         // 
         // toolStripMenuItem_ViewPalette
         // 
         this.toolStripMenuItem_ViewPalette.Name="toolStripMenuItem_ViewPalette";
         this.toolStripMenuItem_ViewPalette.Size=new System.Drawing.Size(250, 22);
         this.toolStripMenuItem_ViewPalette.Text="パレット値一覧表示(&V)";
         this.toolStripMenuItem_ViewPalette.Click += new System.EventHandler(this.toolStripMenuItem_ViewPalette_Click);
         // 
         // toolStripMenuItem_ViewHistogram
         // 
         this.toolStripMenuItem_ViewHistogram.Name="toolStripMenuItem_ViewHistogram";
         this.toolStripMenuItem_ViewHistogram.Size=new System.Drawing.Size(250, 22);
         this.toolStripMenuItem_ViewHistogram.Text="RGBヒストグラム表示(&H)";
         this.toolStripMenuItem_ViewHistogram.Click += new System.EventHandler(this.toolStripMenuItem_ViewHistogram_Click);
         // 
         // toolStripMenuItem_Window
         // 
         this.toolStripMenuItem_Window.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_Cascade,
            this.toolStripMenuItem_Tile,
            this.toolStripSeparator_Window1,
            this.toolStripMenuItem_FullScreen,
            this.toolStripMenuItem_FitClient,
            this.toolStripSeparator_Window2,
            this.toolStripMenuItem_CloseAll});
         this.toolStripMenuItem_Window.Name="toolStripMenuItem_Window";
         this.toolStripMenuItem_Window.Size=new System.Drawing.Size(102, 22);
         this.toolStripMenuItem_Window.Text="ウィンドウ(&W)";
         // 
         // toolStripMenuItem_Cascade
         // 
         this.toolStripMenuItem_Cascade.Name="toolStripMenuItem_Cascade";
         this.toolStripMenuItem_Cascade.Size=new System.Drawing.Size(291, 22);
         this.toolStripMenuItem_Cascade.Text="重ねて表示(&C)";
         this.toolStripMenuItem_Cascade.Click += new System.EventHandler(this.toolStripMenuItem_Cascade_Click);
         // 
         // toolStripMenuItem_Tile
         // 
         this.toolStripMenuItem_Tile.Name="toolStripMenuItem_Tile";
         this.toolStripMenuItem_Tile.Size=new System.Drawing.Size(291, 22);
         this.toolStripMenuItem_Tile.Text="並べて表示(&T)";
         this.toolStripMenuItem_Tile.Click += new System.EventHandler(this.toolStripMenuItem_Tile_Click);
         // 
         // toolStripSeparator_Window1
         // 
         this.toolStripSeparator_Window1.Name="toolStripSeparator_Window1";
         this.toolStripSeparator_Window1.Size=new System.Drawing.Size(288, 6);
         // 
         // toolStripMenuItem_FullScreen
         // 
         this.toolStripMenuItem_FullScreen.Name="toolStripMenuItem_FullScreen";
         this.toolStripMenuItem_FullScreen.Size=new System.Drawing.Size(291, 22);
         this.toolStripMenuItem_FullScreen.Text="全画面表示(&F)";
         this.toolStripMenuItem_FullScreen.Click += new System.EventHandler(this.toolStripMenuItem_FullScreen_Click);
         // 
         // toolStripMenuItem_FitClient
         // 
         this.toolStripMenuItem_FitClient.Name="toolStripMenuItem_FitClient";
         this.toolStripMenuItem_FitClient.ShortcutKeys=((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control)));
         this.toolStripMenuItem_FitClient.Size=new System.Drawing.Size(291, 22);
         this.toolStripMenuItem_FitClient.Text="ウィンドウサイズの自動調整(&I)";
         this.toolStripMenuItem_FitClient.Click += new System.EventHandler(this.toolStripMenuItem_FitClient_Click);
         // 
         // toolStripSeparator_Window2
         // 
         this.toolStripSeparator_Window2.Name="toolStripSeparator_Window2";
         this.toolStripSeparator_Window2.Size=new System.Drawing.Size(288, 6);
         // 
         // toolStripMenuItem_CloseAll
         // 
         this.toolStripMenuItem_CloseAll.Name="toolStripMenuItem_CloseAll";
         this.toolStripMenuItem_CloseAll.ShortcutKeys=((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control)));
         this.toolStripMenuItem_CloseAll.Size=new System.Drawing.Size(291, 22);
         this.toolStripMenuItem_CloseAll.Text="全てのウィンドウを閉じる(&L)";
         this.toolStripMenuItem_CloseAll.Click += new System.EventHandler(this.toolStripMenuItem_CloseAll_Click);
         // 
         // toolStripMenuItem_Help
         // 
         this.toolStripMenuItem_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_Option,
            this.toolStripMenuItem_ShellOpen,
            this.toolStripSeparator_Help1,
            this.toolStripMenuItem_About});
         this.toolStripMenuItem_Help.Name="toolStripMenuItem_Help";
         this.toolStripMenuItem_Help.Size=new System.Drawing.Size(75, 22);
         this.toolStripMenuItem_Help.Text="ヘルプ(&H)";
         // 
         // toolStripMenuItem_Option
         // 
         this.toolStripMenuItem_Option.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Option.Image")));
         this.toolStripMenuItem_Option.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripMenuItem_Option.Name="toolStripMenuItem_Option";
         this.toolStripMenuItem_Option.Size=new System.Drawing.Size(203, 24);
         this.toolStripMenuItem_Option.Text="環境設定(&O)...";
         this.toolStripMenuItem_Option.Click += new System.EventHandler(this.toolStripMenuItem_Option_Click);
         // 
         // toolStripMenuItem_ShellOpen
         // 
         this.toolStripMenuItem_ShellOpen.Name="toolStripMenuItem_ShellOpen";
         this.toolStripMenuItem_ShellOpen.Size=new System.Drawing.Size(203, 24);
         this.toolStripMenuItem_ShellOpen.Text="拡張子の関連付け(&E)...";
         this.toolStripMenuItem_ShellOpen.Click += new System.EventHandler(this.toolStripMenuItem_ShellOpen_Click);
         // 
         // toolStripSeparator_Help1
         // 
         this.toolStripSeparator_Help1.Name="toolStripSeparator_Help1";
         this.toolStripSeparator_Help1.Size=new System.Drawing.Size(200, 6);
         // 
         // toolStripMenuItem_About
         // 
         this.toolStripMenuItem_About.Name="toolStripMenuItem_About";
         this.toolStripMenuItem_About.Size=new System.Drawing.Size(203, 24);
         this.toolStripMenuItem_About.Text="バージョン情報(&A)...";
         this.toolStripMenuItem_About.Click += new System.EventHandler(this.toolStripMenuItem_About_Click);
         // 
         // statusStrip1
         // 
         this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripStatusLabel_State,
            this.toolStripStatusLabel_Work,
            this.toolStripStatusLabel_Zoom,
            this.toolStripStatusLabel_Size,
            this.toolStripStatusLabel_Bpp});
         this.statusStrip1.Location=new System.Drawing.Point(0, 431);
         this.statusStrip1.Name="statusStrip1";
         this.statusStrip1.RenderMode=System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
         this.statusStrip1.Size=new System.Drawing.Size(632, 22);
         this.statusStrip1.TabIndex=2;
         this.statusStrip1.Text="statusStrip1";
         // 
         // toolStripStatusLabel_State
         // 
         this.toolStripStatusLabel_State.BackColor=System.Drawing.SystemColors.Control;
         this.toolStripStatusLabel_State.DisplayStyle=System.Windows.Forms.ToolStripItemDisplayStyle.Text;
         this.toolStripStatusLabel_State.ForeColor=System.Drawing.Color.White;
         this.toolStripStatusLabel_State.ImageAlign=System.Drawing.ContentAlignment.MiddleLeft;
         this.toolStripStatusLabel_State.Name="toolStripStatusLabel_State";
         this.toolStripStatusLabel_State.Size=new System.Drawing.Size(249, 17);
         this.toolStripStatusLabel_State.Spring=true;
         this.toolStripStatusLabel_State.TextAlign=System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // toolStripStatusLabel_Work
         // 
         this.toolStripStatusLabel_Work.AutoSize=false;
         this.toolStripStatusLabel_Work.BorderSides=System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
         this.toolStripStatusLabel_Work.BorderStyle=System.Windows.Forms.Border3DStyle.SunkenOuter;
         this.toolStripStatusLabel_Work.Font=new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
         this.toolStripStatusLabel_Work.Name="toolStripStatusLabel_Work";
         this.toolStripStatusLabel_Work.Size=new System.Drawing.Size(218, 17);
         this.toolStripStatusLabel_Work.TextAlign=System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // toolStripStatusLabel_Zoom
         // 
         this.toolStripStatusLabel_Zoom.AutoSize=false;
         this.toolStripStatusLabel_Zoom.BorderSides=System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
         this.toolStripStatusLabel_Zoom.BorderStyle=System.Windows.Forms.Border3DStyle.SunkenOuter;
         this.toolStripStatusLabel_Zoom.Font=new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
         this.toolStripStatusLabel_Zoom.Name="toolStripStatusLabel_Zoom";
         this.toolStripStatusLabel_Zoom.Size=new System.Drawing.Size(38, 17);
         // 
         // toolStripStatusLabel_Size
         // 
         this.toolStripStatusLabel_Size.AutoSize=false;
         this.toolStripStatusLabel_Size.BorderSides=System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
         this.toolStripStatusLabel_Size.BorderStyle=System.Windows.Forms.Border3DStyle.SunkenOuter;
         this.toolStripStatusLabel_Size.Font=new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
         this.toolStripStatusLabel_Size.Name="toolStripStatusLabel_Size";
         this.toolStripStatusLabel_Size.Size=new System.Drawing.Size(72, 17);
         // 
         // toolStripStatusLabel_Bpp
         // 
         this.toolStripStatusLabel_Bpp.AutoSize=false;
         this.toolStripStatusLabel_Bpp.BorderSides=System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
         this.toolStripStatusLabel_Bpp.BorderStyle=System.Windows.Forms.Border3DStyle.SunkenOuter;
         this.toolStripStatusLabel_Bpp.DisplayStyle=System.Windows.Forms.ToolStripItemDisplayStyle.Text;
         this.toolStripStatusLabel_Bpp.Font=new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
         this.toolStripStatusLabel_Bpp.Name="toolStripStatusLabel_Bpp";
         this.toolStripStatusLabel_Bpp.Size=new System.Drawing.Size(40, 17);
         // 
         // toolStripPanel_Top
         // 
         this.toolStripPanel_Top.Dock=System.Windows.Forms.DockStyle.Top;
         this.toolStripPanel_Top.Location=new System.Drawing.Point(0, 0);
         this.toolStripPanel_Top.Name="toolStripPanel_Top";
         this.toolStripPanel_Top.Orientation=System.Windows.Forms.Orientation.Horizontal;
         this.toolStripPanel_Top.RowMargin=new System.Windows.Forms.Padding(3, 0, 0, 0);
         this.toolStripPanel_Top.Size=new System.Drawing.Size(632, 0);
         // 
         // toolStripPanel_Bottom
         // 
         this.toolStripPanel_Bottom.Dock=System.Windows.Forms.DockStyle.Bottom;
         this.toolStripPanel_Bottom.Location=new System.Drawing.Point(0, 431);
         this.toolStripPanel_Bottom.Name="toolStripPanel_Bottom";
         this.toolStripPanel_Bottom.Orientation=System.Windows.Forms.Orientation.Horizontal;
         this.toolStripPanel_Bottom.RowMargin=new System.Windows.Forms.Padding(3, 0, 0, 0);
         this.toolStripPanel_Bottom.Size=new System.Drawing.Size(632, 0);
         // 
         // toolStripPanel_Left
         // 
         this.toolStripPanel_Left.Dock=System.Windows.Forms.DockStyle.Left;
         this.toolStripPanel_Left.Location=new System.Drawing.Point(0, 0);
         this.toolStripPanel_Left.Name="toolStripPanel_Left";
         this.toolStripPanel_Left.Orientation=System.Windows.Forms.Orientation.Vertical;
         this.toolStripPanel_Left.RowMargin=new System.Windows.Forms.Padding(0, 3, 0, 0);
         this.toolStripPanel_Left.Size=new System.Drawing.Size(0, 431);
         // 
         // toolStripPanel_Right
         // 
         this.toolStripPanel_Right.Dock=System.Windows.Forms.DockStyle.Right;
         this.toolStripPanel_Right.Location=new System.Drawing.Point(632, 0);
         this.toolStripPanel_Right.Name="toolStripPanel_Right";
         this.toolStripPanel_Right.Orientation=System.Windows.Forms.Orientation.Vertical;
         this.toolStripPanel_Right.RowMargin=new System.Windows.Forms.Padding(0, 3, 0, 0);
         this.toolStripPanel_Right.Size=new System.Drawing.Size(0, 431);
         // 
         // openFileDialog1
         // 
         this.openFileDialog1.FileName="openFileDialog1";
         this.openFileDialog1.Multiselect=true;
         this.openFileDialog1.SupportMultiDottedExtensions=true;
         // 
         // toolStrip_Standard
         // 
         this.toolStrip_Standard.Dock=System.Windows.Forms.DockStyle.None;
         this.toolStrip_Standard.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripButton_New,
            this.toolStripButton_Open,
            this.toolStripButton_Overwrite,
            this.toolStripButton_Undo,
            this.toolStripButton_Exit,
            this.toolStripButton_CMN,
            this.toolStripButton_Option,
            this.toolStripButton_Print,
            this.toolStripButton_Copy,
            this.toolStripButton_Paste});
         this.toolStrip_Standard.Location=new System.Drawing.Point(9, 45);
         this.toolStrip_Standard.Name="toolStrip_Standard";
         this.toolStrip_Standard.Size=new System.Drawing.Size(387, 43);
         this.toolStrip_Standard.TabIndex=5;
         this.toolStrip_Standard.Text="標準";
         // 
         // toolStripButton_New
         // 
         this.toolStripButton_New.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_New.Image")));
         this.toolStripButton_New.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_New.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_New.Name="toolStripButton_New";
         this.toolStripButton_New.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_New.Text="新規";
         this.toolStripButton_New.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_New.ToolTipText="新規イメージ";
         this.toolStripButton_New.Click += new System.EventHandler(this.toolStripMenuItem_New_Click);
         // 
         // toolStripButton_Open
         // 
         this.toolStripButton_Open.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_Open.Image")));
         this.toolStripButton_Open.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_Open.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_Open.Name="toolStripButton_Open";
         this.toolStripButton_Open.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_Open.Text="開く";
         this.toolStripButton_Open.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_Open.Click += new System.EventHandler(this.toolStripMenuItem_Open_Click);
         // 
         // toolStripButton_Overwrite
         // 
         this.toolStripButton_Overwrite.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_Overwrite.Image")));
         this.toolStripButton_Overwrite.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_Overwrite.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_Overwrite.Name="toolStripButton_Overwrite";
         this.toolStripButton_Overwrite.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_Overwrite.Text="保存";
         this.toolStripButton_Overwrite.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_Overwrite.ToolTipText="上書き保存";
         this.toolStripButton_Overwrite.Click += new System.EventHandler(this.toolStripMenuItem_Overwrite_Click);
         // 
         // toolStripButton_Undo
         // 
         this.toolStripButton_Undo.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_Undo.Image")));
         this.toolStripButton_Undo.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_Undo.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_Undo.Name="toolStripButton_Undo";
         this.toolStripButton_Undo.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_Undo.Text="戻す";
         this.toolStripButton_Undo.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_Undo.ToolTipText="元に戻す";
         this.toolStripButton_Undo.Click += new System.EventHandler(this.toolStripMenuItem_Undo_Click);
         // 
         // toolStripButton_Exit
         // 
         this.toolStripButton_Exit.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_Exit.Image")));
         this.toolStripButton_Exit.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_Exit.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_Exit.Name="toolStripButton_Exit";
         this.toolStripButton_Exit.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_Exit.Text="終了";
         this.toolStripButton_Exit.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_Exit.Click += new System.EventHandler(this.toolStripMenuItem_Exit_Click);
         // 
         // toolStripButton_CMN
         // 
         this.toolStripButton_CMN.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_CMN.Image")));
         this.toolStripButton_CMN.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_CMN.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_CMN.Name="toolStripButton_CMN";
         this.toolStripButton_CMN.Size=new System.Drawing.Size(39, 40);
         this.toolStripButton_CMN.Text="CMN";
         this.toolStripButton_CMN.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_CMN.ToolTipText="カタログマネージャ";
         this.toolStripButton_CMN.Click += new System.EventHandler(this.toolStripMenuItem_CMN_Click);
         // 
         // toolStripButton_Option
         // 
         this.toolStripButton_Option.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_Option.Image")));
         this.toolStripButton_Option.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_Option.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_Option.Name="toolStripButton_Option";
         this.toolStripButton_Option.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_Option.Text="環境";
         this.toolStripButton_Option.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_Option.ToolTipText="環境設定";
         this.toolStripButton_Option.Click += new System.EventHandler(this.toolStripMenuItem_Option_Click);
         // 
         // toolStripButton_Print
         // 
         this.toolStripButton_Print.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_Print.Image")));
         this.toolStripButton_Print.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_Print.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_Print.Name="toolStripButton_Print";
         this.toolStripButton_Print.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_Print.Text="印刷";
         this.toolStripButton_Print.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_Print.Click += new System.EventHandler(this.toolStripMenuItem_Print_Click);
         // 
         // toolStripButton_Copy
         // 
         this.toolStripButton_Copy.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_Copy.Image")));
         this.toolStripButton_Copy.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_Copy.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_Copy.Name="toolStripButton_Copy";
         this.toolStripButton_Copy.Size=new System.Drawing.Size(48, 40);
         this.toolStripButton_Copy.Text="コピー";
         this.toolStripButton_Copy.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_Copy.Click += new System.EventHandler(this.toolStripMenuItem_Copy_Click);
         // 
         // toolStripButton_Paste
         // 
         this.toolStripButton_Paste.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_Paste.Image")));
         this.toolStripButton_Paste.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_Paste.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_Paste.Name="toolStripButton_Paste";
         this.toolStripButton_Paste.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_Paste.Text="貼付";
         this.toolStripButton_Paste.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_Paste.ToolTipText="貼り付け";
         this.toolStripButton_Paste.Click += new System.EventHandler(this.toolStripButton_Paste_Click);
         // 
         // toolStrip_Draw
         // 
         this.toolStrip_Draw.Dock=System.Windows.Forms.DockStyle.None;
         this.toolStrip_Draw.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripButton_GetPixel,
            this.toolStripButton_Transparent,
            this.toolStripSplitButton_FloodPot,
            this.toolStripSplitButton_PenDraw,
            this.toolStripSplitButton_LineDraw,
            this.toolStripSplitButton_RectDraw,
            this.toolStripSplitButton_EllipseDraw,
            this.toolStripSplitButton_FingerDraw,
            this.toolStripButton_TextDraw});
         this.toolStrip_Draw.Location=new System.Drawing.Point(9, 235);
         this.toolStrip_Draw.Name="toolStrip_Draw";
         this.toolStrip_Draw.Size=new System.Drawing.Size(410, 43);
         this.toolStrip_Draw.TabIndex=6;
         this.toolStrip_Draw.Text="描画";
         // 
         // toolStripButton_GetPixel
         // 
         this.toolStripButton_GetPixel.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_GetPixel.Image")));
         this.toolStripButton_GetPixel.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_GetPixel.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_GetPixel.Name="toolStripButton_GetPixel";
         this.toolStripButton_GetPixel.Size=new System.Drawing.Size(38, 40);
         this.toolStripButton_GetPixel.Text="Px値";
         this.toolStripButton_GetPixel.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_GetPixel.ToolTipText="ピクセル値取得";
         this.toolStripButton_GetPixel.Click += new System.EventHandler(this.toolStripMenuItem_GetPixel_Click);
         // 
         // toolStripButton_Transparent
         // 
         this.toolStripButton_Transparent.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_Transparent.Image")));
         this.toolStripButton_Transparent.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_Transparent.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_Transparent.Name="toolStripButton_Transparent";
         this.toolStripButton_Transparent.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_Transparent.Text="透過";
         this.toolStripButton_Transparent.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_Transparent.ToolTipText="透過色の指定";
         this.toolStripButton_Transparent.Click += new System.EventHandler(this.toolStripMenuItem_SetTransparent_Click);
         // 
         // toolStripSplitButton_FloodPot
         // 
         this.toolStripSplitButton_FloodPot.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_PotFlood4,
            this.toolStripMenuItem_PotFlood8,
            this.toolStripComboBox_Floodmask,
            this.toolStripSeparator_Pot1,
            this.toolStripMenuItem_PotAlpha});
         this.toolStripSplitButton_FloodPot.Image=((System.Drawing.Image)(resources.GetObject("toolStripSplitButton_FloodPot.Image")));
         this.toolStripSplitButton_FloodPot.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripSplitButton_FloodPot.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripSplitButton_FloodPot.Name="toolStripSplitButton_FloodPot";
         this.toolStripSplitButton_FloodPot.Size=new System.Drawing.Size(60, 40);
         this.toolStripSplitButton_FloodPot.Text="ポット";
         this.toolStripSplitButton_FloodPot.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripSplitButton_FloodPot.ToolTipText="塗りつぶしポット";
         this.toolStripSplitButton_FloodPot.ButtonClick += new System.EventHandler(this.toolStripMenuItem_FloodPot_Click);
         // 
         // toolStripMenuItem_PotFlood4
         // 
         this.toolStripMenuItem_PotFlood4.Name="toolStripMenuItem_PotFlood4";
         this.toolStripMenuItem_PotFlood4.Size=new System.Drawing.Size(313, 22);
         this.toolStripMenuItem_PotFlood4.Tag="0";
         this.toolStripMenuItem_PotFlood4.Text="FloodFillでの塗りつぶし(上下左右画素判定)";
         this.toolStripMenuItem_PotFlood4.Click += new System.EventHandler(this.toolStripMenuItem_PotType_Click);
         // 
         // toolStripMenuItem_PotFlood8
         // 
         this.toolStripMenuItem_PotFlood8.Name="toolStripMenuItem_PotFlood8";
         this.toolStripMenuItem_PotFlood8.Size=new System.Drawing.Size(313, 22);
         this.toolStripMenuItem_PotFlood8.Tag="1";
         this.toolStripMenuItem_PotFlood8.Text="FloodFillでの塗りつぶし(周囲8画素判定)";
         this.toolStripMenuItem_PotFlood8.Click += new System.EventHandler(this.toolStripMenuItem_PotType_Click);
         // 
         // toolStripComboBox_Floodmask
         // 
         this.toolStripComboBox_Floodmask.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.toolStripComboBox_Floodmask.Items.AddRange(new object[]{
            "同一カラー判定マスク: 未使用",
            "同一カラー判定マスク: 7ビット",
            "同一カラー判定マスク: 6ビット",
            "同一カラー判定マスク: 5ビット",
            "同一カラー判定マスク: 4ビット",
            "同一カラー判定マスク: 3ビット",
            "同一カラー判定マスク: 2ビット",
            "同一カラー判定マスク: 1ビット"});
         this.toolStripComboBox_Floodmask.Name="toolStripComboBox_Floodmask";
         this.toolStripComboBox_Floodmask.Size=new System.Drawing.Size(216, 26);
         // 
         // toolStripSeparator_Pot1
         // 
         this.toolStripSeparator_Pot1.Name="toolStripSeparator_Pot1";
         this.toolStripSeparator_Pot1.Size=new System.Drawing.Size(310, 6);
         // 
         // toolStripMenuItem_PotAlpha
         // 
         this.toolStripMenuItem_PotAlpha.Name="toolStripMenuItem_PotAlpha";
         this.toolStripMenuItem_PotAlpha.Size=new System.Drawing.Size(313, 22);
         this.toolStripMenuItem_PotAlpha.Tag="2";
         this.toolStripMenuItem_PotAlpha.Text="FillRectangleでの塗りつぶし";
         this.toolStripMenuItem_PotAlpha.Click += new System.EventHandler(this.toolStripMenuItem_PotType_Click);
         // 
         // toolStripSplitButton_PenDraw
         // 
         this.toolStripSplitButton_PenDraw.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_Ptype1,
            this.toolStripSeparator_Ptype1,
            this.toolStripMenuItem_Ptype2,
            this.toolStripMenuItem_Ptype4,
            this.toolStripMenuItem_Ptype8,
            this.toolStripSeparator_Ptype2,
            this.toolStripMenuItem_Ptype15,
            this.toolStripMenuItem_Ptype25,
            this.toolStripMenuItem_Ptype35});
         this.toolStripSplitButton_PenDraw.Image=((System.Drawing.Image)(resources.GetObject("toolStripSplitButton_PenDraw.Image")));
         this.toolStripSplitButton_PenDraw.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripSplitButton_PenDraw.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripSplitButton_PenDraw.Name="toolStripSplitButton_PenDraw";
         this.toolStripSplitButton_PenDraw.Size=new System.Drawing.Size(48, 40);
         this.toolStripSplitButton_PenDraw.Text="ペン";
         this.toolStripSplitButton_PenDraw.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripSplitButton_PenDraw.ToolTipText="ペン描画";
         this.toolStripSplitButton_PenDraw.ButtonClick += new System.EventHandler(this.toolStripMenuItem_PenDraw_Click);
         // 
         // toolStripMenuItem_Ptype1
         // 
         this.toolStripMenuItem_Ptype1.Name="toolStripMenuItem_Ptype1";
         this.toolStripMenuItem_Ptype1.Size=new System.Drawing.Size(178, 22);
         this.toolStripMenuItem_Ptype1.Tag="1";
         this.toolStripMenuItem_Ptype1.Text="1ピクセル";
         this.toolStripMenuItem_Ptype1.Click += new System.EventHandler(this.toolStripMenuItem_Ptype_Click);
         // 
         // toolStripSeparator_Ptype1
         // 
         this.toolStripSeparator_Ptype1.Name="toolStripSeparator_Ptype1";
         this.toolStripSeparator_Ptype1.Size=new System.Drawing.Size(175, 6);
         // 
         // toolStripMenuItem_Ptype2
         // 
         this.toolStripMenuItem_Ptype2.Name="toolStripMenuItem_Ptype2";
         this.toolStripMenuItem_Ptype2.Size=new System.Drawing.Size(178, 22);
         this.toolStripMenuItem_Ptype2.Tag="2";
         this.toolStripMenuItem_Ptype2.Text="2ピクセル 角ペン";
         this.toolStripMenuItem_Ptype2.Click += new System.EventHandler(this.toolStripMenuItem_Ptype_Click);
         // 
         // toolStripMenuItem_Ptype4
         // 
         this.toolStripMenuItem_Ptype4.Name="toolStripMenuItem_Ptype4";
         this.toolStripMenuItem_Ptype4.Size=new System.Drawing.Size(178, 22);
         this.toolStripMenuItem_Ptype4.Tag="4";
         this.toolStripMenuItem_Ptype4.Text="4ピクセル 角ペン";
         this.toolStripMenuItem_Ptype4.Click += new System.EventHandler(this.toolStripMenuItem_Ptype_Click);
         // 
         // toolStripMenuItem_Ptype8
         // 
         this.toolStripMenuItem_Ptype8.Name="toolStripMenuItem_Ptype8";
         this.toolStripMenuItem_Ptype8.Size=new System.Drawing.Size(178, 22);
         this.toolStripMenuItem_Ptype8.Tag="8";
         this.toolStripMenuItem_Ptype8.Text="8ピクセル 角ペン";
         this.toolStripMenuItem_Ptype8.Click += new System.EventHandler(this.toolStripMenuItem_Ptype_Click);
         // 
         // toolStripSeparator_Ptype2
         // 
         this.toolStripSeparator_Ptype2.Name="toolStripSeparator_Ptype2";
         this.toolStripSeparator_Ptype2.Size=new System.Drawing.Size(175, 6);
         // 
         // toolStripMenuItem_Ptype15
         // 
         this.toolStripMenuItem_Ptype15.Name="toolStripMenuItem_Ptype15";
         this.toolStripMenuItem_Ptype15.Size=new System.Drawing.Size(178, 22);
         this.toolStripMenuItem_Ptype15.Tag="15";
         this.toolStripMenuItem_Ptype15.Text="15ピクセル 丸ペン";
         this.toolStripMenuItem_Ptype15.Click += new System.EventHandler(this.toolStripMenuItem_Ptype_Click);
         // 
         // toolStripMenuItem_Ptype25
         // 
         this.toolStripMenuItem_Ptype25.Name="toolStripMenuItem_Ptype25";
         this.toolStripMenuItem_Ptype25.Size=new System.Drawing.Size(178, 22);
         this.toolStripMenuItem_Ptype25.Tag="25";
         this.toolStripMenuItem_Ptype25.Text="25ピクセル 丸ペン";
         this.toolStripMenuItem_Ptype25.Click += new System.EventHandler(this.toolStripMenuItem_Ptype_Click);
         // 
         // toolStripMenuItem_Ptype35
         // 
         this.toolStripMenuItem_Ptype35.Name="toolStripMenuItem_Ptype35";
         this.toolStripMenuItem_Ptype35.Size=new System.Drawing.Size(178, 22);
         this.toolStripMenuItem_Ptype35.Tag="35";
         this.toolStripMenuItem_Ptype35.Text="35ピクセル 丸ペン";
         this.toolStripMenuItem_Ptype35.Click += new System.EventHandler(this.toolStripMenuItem_Ptype_Click);
         // 
         // toolStripSplitButton_LineDraw
         // 
         this.toolStripSplitButton_LineDraw.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_LPsize1,
            this.toolStripMenuItem_LPsize2,
            this.toolStripMenuItem_LPsize4,
            this.toolStripMenuItem_LPsize8});
         this.toolStripSplitButton_LineDraw.Image=((System.Drawing.Image)(resources.GetObject("toolStripSplitButton_LineDraw.Image")));
         this.toolStripSplitButton_LineDraw.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripSplitButton_LineDraw.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripSplitButton_LineDraw.Name="toolStripSplitButton_LineDraw";
         this.toolStripSplitButton_LineDraw.Size=new System.Drawing.Size(36, 40);
         this.toolStripSplitButton_LineDraw.Text="線";
         this.toolStripSplitButton_LineDraw.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripSplitButton_LineDraw.ToolTipText="線描画";
         this.toolStripSplitButton_LineDraw.ButtonClick += new System.EventHandler(this.toolStripMenuItem_LineDraw_Click);
         // 
         // toolStripMenuItem_LPsize1
         // 
         this.toolStripMenuItem_LPsize1.Name="toolStripMenuItem_LPsize1";
         this.toolStripMenuItem_LPsize1.Size=new System.Drawing.Size(131, 22);
         this.toolStripMenuItem_LPsize1.Tag="1";
         this.toolStripMenuItem_LPsize1.Text="1ピクセル";
         this.toolStripMenuItem_LPsize1.Click += new System.EventHandler(this.toolStripMenuItem_LPsize_Click);
         // 
         // toolStripMenuItem_LPsize2
         // 
         this.toolStripMenuItem_LPsize2.Name="toolStripMenuItem_LPsize2";
         this.toolStripMenuItem_LPsize2.Size=new System.Drawing.Size(131, 22);
         this.toolStripMenuItem_LPsize2.Tag="2";
         this.toolStripMenuItem_LPsize2.Text="2ピクセル";
         this.toolStripMenuItem_LPsize2.Click += new System.EventHandler(this.toolStripMenuItem_LPsize_Click);
         // 
         // toolStripMenuItem_LPsize4
         // 
         this.toolStripMenuItem_LPsize4.Name="toolStripMenuItem_LPsize4";
         this.toolStripMenuItem_LPsize4.Size=new System.Drawing.Size(131, 22);
         this.toolStripMenuItem_LPsize4.Tag="4";
         this.toolStripMenuItem_LPsize4.Text="4ピクセル";
         this.toolStripMenuItem_LPsize4.Click += new System.EventHandler(this.toolStripMenuItem_LPsize_Click);
         // 
         // toolStripMenuItem_LPsize8
         // 
         this.toolStripMenuItem_LPsize8.Name="toolStripMenuItem_LPsize8";
         this.toolStripMenuItem_LPsize8.Size=new System.Drawing.Size(131, 22);
         this.toolStripMenuItem_LPsize8.Tag="8";
         this.toolStripMenuItem_LPsize8.Text="8ピクセル";
         this.toolStripMenuItem_LPsize8.Click += new System.EventHandler(this.toolStripMenuItem_LPsize_Click);
         // 
         // toolStripSplitButton_RectDraw
         // 
         this.toolStripSplitButton_RectDraw.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_RPsize1,
            this.toolStripMenuItem_RPsize2,
            this.toolStripMenuItem_RPsize4,
            this.toolStripMenuItem_RPsize8,
            this.toolStripSeparator_RPsize1,
            this.toolStripMenuItem_RPsize0,
            this.toolStripSeparator_RPsize2,
            this.toolStripMenuItem_RPsizeM,
            this.toolStripComboBox_RMesh});
         this.toolStripSplitButton_RectDraw.Image=((System.Drawing.Image)(resources.GetObject("toolStripSplitButton_RectDraw.Image")));
         this.toolStripSplitButton_RectDraw.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripSplitButton_RectDraw.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripSplitButton_RectDraw.Name="toolStripSplitButton_RectDraw";
         this.toolStripSplitButton_RectDraw.Size=new System.Drawing.Size(48, 40);
         this.toolStripSplitButton_RectDraw.Text="矩形";
         this.toolStripSplitButton_RectDraw.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripSplitButton_RectDraw.ToolTipText="矩形描画";
         this.toolStripSplitButton_RectDraw.ButtonClick += new System.EventHandler(this.toolStripMenuItem_RectDraw_Click);
         // 
         // toolStripMenuItem_RPsize1
         // 
         this.toolStripMenuItem_RPsize1.Name="toolStripMenuItem_RPsize1";
         this.toolStripMenuItem_RPsize1.Size=new System.Drawing.Size(181, 22);
         this.toolStripMenuItem_RPsize1.Tag="1";
         this.toolStripMenuItem_RPsize1.Text="1ピクセル";
         this.toolStripMenuItem_RPsize1.Click += new System.EventHandler(this.toolStripMenuItem_RPsize_Click);
         // 
         // toolStripMenuItem_RPsize2
         // 
         this.toolStripMenuItem_RPsize2.Name="toolStripMenuItem_RPsize2";
         this.toolStripMenuItem_RPsize2.Size=new System.Drawing.Size(181, 22);
         this.toolStripMenuItem_RPsize2.Tag="2";
         this.toolStripMenuItem_RPsize2.Text="2ピクセル";
         this.toolStripMenuItem_RPsize2.Click += new System.EventHandler(this.toolStripMenuItem_RPsize_Click);
         // 
         // toolStripMenuItem_RPsize4
         // 
         this.toolStripMenuItem_RPsize4.Name="toolStripMenuItem_RPsize4";
         this.toolStripMenuItem_RPsize4.Size=new System.Drawing.Size(181, 22);
         this.toolStripMenuItem_RPsize4.Tag="4";
         this.toolStripMenuItem_RPsize4.Text="4ピクセル";
         this.toolStripMenuItem_RPsize4.Click += new System.EventHandler(this.toolStripMenuItem_RPsize_Click);
         // 
         // toolStripMenuItem_RPsize8
         // 
         this.toolStripMenuItem_RPsize8.Name="toolStripMenuItem_RPsize8";
         this.toolStripMenuItem_RPsize8.Size=new System.Drawing.Size(181, 22);
         this.toolStripMenuItem_RPsize8.Tag="8";
         this.toolStripMenuItem_RPsize8.Text="8ピクセル";
         this.toolStripMenuItem_RPsize8.Click += new System.EventHandler(this.toolStripMenuItem_RPsize_Click);
         // 
         // toolStripSeparator_RPsize1
         // 
         this.toolStripSeparator_RPsize1.Name="toolStripSeparator_RPsize1";
         this.toolStripSeparator_RPsize1.Size=new System.Drawing.Size(178, 6);
         // 
         // toolStripMenuItem_RPsize0
         // 
         this.toolStripMenuItem_RPsize0.Name="toolStripMenuItem_RPsize0";
         this.toolStripMenuItem_RPsize0.Size=new System.Drawing.Size(181, 22);
         this.toolStripMenuItem_RPsize0.Tag="0";
         this.toolStripMenuItem_RPsize0.Text="塗りつぶし矩形";
         this.toolStripMenuItem_RPsize0.Click += new System.EventHandler(this.toolStripMenuItem_RPsize_Click);
         // 
         // toolStripSeparator_RPsize2
         // 
         this.toolStripSeparator_RPsize2.Name="toolStripSeparator_RPsize2";
         this.toolStripSeparator_RPsize2.Size=new System.Drawing.Size(178, 6);
         // 
         // toolStripMenuItem_RPsizeM
         // 
         this.toolStripMenuItem_RPsizeM.Name="toolStripMenuItem_RPsizeM";
         this.toolStripMenuItem_RPsizeM.Size=new System.Drawing.Size(181, 22);
         this.toolStripMenuItem_RPsizeM.Tag="99";
         this.toolStripMenuItem_RPsizeM.Text="メッシュ矩形";
         this.toolStripMenuItem_RPsizeM.Click += new System.EventHandler(this.toolStripMenuItem_RPsize_Click);
         // 
         // toolStripComboBox_RMesh
         // 
         this.toolStripComboBox_RMesh.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.toolStripComboBox_RMesh.Items.AddRange(new object[]{
            "8ピクセル格子",
            "10ピクセル格子",
            "16ピクセル格子",
            "20ピクセル格子",
            "32ピクセル格子"});
         this.toolStripComboBox_RMesh.Name="toolStripComboBox_RMesh";
         this.toolStripComboBox_RMesh.Size=new System.Drawing.Size(121, 26);
         // 
         // toolStripSplitButton_EllipseDraw
         // 
         this.toolStripSplitButton_EllipseDraw.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_EPsize1,
            this.toolStripMenuItem_EPsize2,
            this.toolStripMenuItem_EPsize4,
            this.toolStripMenuItem_EPsize8,
            this.toolStripSeparator_EPsize,
            this.toolStripMenuItem_EPsize0});
         this.toolStripSplitButton_EllipseDraw.Image=((System.Drawing.Image)(resources.GetObject("toolStripSplitButton_EllipseDraw.Image")));
         this.toolStripSplitButton_EllipseDraw.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripSplitButton_EllipseDraw.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripSplitButton_EllipseDraw.Name="toolStripSplitButton_EllipseDraw";
         this.toolStripSplitButton_EllipseDraw.Size=new System.Drawing.Size(48, 40);
         this.toolStripSplitButton_EllipseDraw.Text="楕円";
         this.toolStripSplitButton_EllipseDraw.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripSplitButton_EllipseDraw.ToolTipText="楕円描画";
         this.toolStripSplitButton_EllipseDraw.ButtonClick += new System.EventHandler(this.toolStripMenuItem_EllipseDraw_Click);
         // 
         // toolStripMenuItem_EPsize1
         // 
         this.toolStripMenuItem_EPsize1.Name="toolStripMenuItem_EPsize1";
         this.toolStripMenuItem_EPsize1.Size=new System.Drawing.Size(160, 22);
         this.toolStripMenuItem_EPsize1.Tag="1";
         this.toolStripMenuItem_EPsize1.Text="1ピクセル";
         this.toolStripMenuItem_EPsize1.Click += new System.EventHandler(this.toolStripMenuItem_EPsize_Click);
         // 
         // toolStripMenuItem_EPsize2
         // 
         this.toolStripMenuItem_EPsize2.Name="toolStripMenuItem_EPsize2";
         this.toolStripMenuItem_EPsize2.Size=new System.Drawing.Size(160, 22);
         this.toolStripMenuItem_EPsize2.Tag="2";
         this.toolStripMenuItem_EPsize2.Text="2ピクセル";
         this.toolStripMenuItem_EPsize2.Click += new System.EventHandler(this.toolStripMenuItem_EPsize_Click);
         // 
         // toolStripMenuItem_EPsize4
         // 
         this.toolStripMenuItem_EPsize4.Name="toolStripMenuItem_EPsize4";
         this.toolStripMenuItem_EPsize4.Size=new System.Drawing.Size(160, 22);
         this.toolStripMenuItem_EPsize4.Tag="4";
         this.toolStripMenuItem_EPsize4.Text="4ピクセル";
         this.toolStripMenuItem_EPsize4.Click += new System.EventHandler(this.toolStripMenuItem_EPsize_Click);
         // 
         // toolStripMenuItem_EPsize8
         // 
         this.toolStripMenuItem_EPsize8.Name="toolStripMenuItem_EPsize8";
         this.toolStripMenuItem_EPsize8.Size=new System.Drawing.Size(160, 22);
         this.toolStripMenuItem_EPsize8.Tag="8";
         this.toolStripMenuItem_EPsize8.Text="8ピクセル";
         this.toolStripMenuItem_EPsize8.Click += new System.EventHandler(this.toolStripMenuItem_EPsize_Click);
         // 
         // toolStripSeparator_EPsize
         // 
         this.toolStripSeparator_EPsize.Name="toolStripSeparator_EPsize";
         this.toolStripSeparator_EPsize.Size=new System.Drawing.Size(157, 6);
         // 
         // toolStripMenuItem_EPsize0
         // 
         this.toolStripMenuItem_EPsize0.Name="toolStripMenuItem_EPsize0";
         this.toolStripMenuItem_EPsize0.Size=new System.Drawing.Size(160, 22);
         this.toolStripMenuItem_EPsize0.Tag="0";
         this.toolStripMenuItem_EPsize0.Text="塗りつぶし楕円";
         this.toolStripMenuItem_EPsize0.Click += new System.EventHandler(this.toolStripMenuItem_EPsize_Click);
         // 
         // toolStripSplitButton_FingerDraw
         // 
         this.toolStripSplitButton_FingerDraw.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_Mix3x3,
            this.toolStripMenuItem_Mix5x5});
         this.toolStripSplitButton_FingerDraw.Image=((System.Drawing.Image)(resources.GetObject("toolStripSplitButton_FingerDraw.Image")));
         this.toolStripSplitButton_FingerDraw.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripSplitButton_FingerDraw.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripSplitButton_FingerDraw.Name="toolStripSplitButton_FingerDraw";
         this.toolStripSplitButton_FingerDraw.Size=new System.Drawing.Size(48, 40);
         this.toolStripSplitButton_FingerDraw.Text="混合";
         this.toolStripSplitButton_FingerDraw.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripSplitButton_FingerDraw.ToolTipText="近傍ピクセル色混合";
         this.toolStripSplitButton_FingerDraw.ButtonClick += new System.EventHandler(this.toolStripMenuItem_FingerDraw_Click);
         // 
         // toolStripMenuItem_Mix3x3
         // 
         this.toolStripMenuItem_Mix3x3.Name="toolStripMenuItem_Mix3x3";
         this.toolStripMenuItem_Mix3x3.Size=new System.Drawing.Size(169, 22);
         this.toolStripMenuItem_Mix3x3.Tag="3";
         this.toolStripMenuItem_Mix3x3.Text="3x3ピクセル混合";
         this.toolStripMenuItem_Mix3x3.Click += new System.EventHandler(this.toolStripMenuItem_MixType_Click);
         // 
         // toolStripMenuItem_Mix5x5
         // 
         this.toolStripMenuItem_Mix5x5.Name="toolStripMenuItem_Mix5x5";
         this.toolStripMenuItem_Mix5x5.Size=new System.Drawing.Size(169, 22);
         this.toolStripMenuItem_Mix5x5.Tag="5";
         this.toolStripMenuItem_Mix5x5.Text="5x5ピクセル混合";
         this.toolStripMenuItem_Mix5x5.Click += new System.EventHandler(this.toolStripMenuItem_MixType_Click);
         // 
         // toolStripButton_TextDraw
         // 
         this.toolStripButton_TextDraw.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_TextDraw.Image")));
         this.toolStripButton_TextDraw.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_TextDraw.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_TextDraw.Name="toolStripButton_TextDraw";
         this.toolStripButton_TextDraw.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_TextDraw.Text="文字";
         this.toolStripButton_TextDraw.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_TextDraw.ToolTipText="文字列描画";
         this.toolStripButton_TextDraw.Click += new System.EventHandler(this.toolStripMenuItem_TextDraw_Click);
         // 
         // toolStrip_Edit
         // 
         this.toolStrip_Edit.Dock=System.Windows.Forms.DockStyle.None;
         this.toolStrip_Edit.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripButton_FitClient,
            this.toolStripButton_FullScreen,
            this.toolStripButton_SelectSquare,
            this.toolStripButton_SelectRect,
            this.toolStripButton_Size,
            this.toolStripButton_Flip,
            this.toolStripButton_Mirror,
            this.toolStripButton_RotateR,
            this.toolStripButton_RotateL});
         this.toolStrip_Edit.Location=new System.Drawing.Point(9, 93);
         this.toolStrip_Edit.Name="toolStrip_Edit";
         this.toolStrip_Edit.Size=new System.Drawing.Size(348, 43);
         this.toolStrip_Edit.TabIndex=7;
         this.toolStrip_Edit.Text="編集";
         // 
         // toolStripButton_FitClient
         // 
         this.toolStripButton_FitClient.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_FitClient.Image")));
         this.toolStripButton_FitClient.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_FitClient.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_FitClient.Name="toolStripButton_FitClient";
         this.toolStripButton_FitClient.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_FitClient.Text="Fit !";
         this.toolStripButton_FitClient.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_FitClient.ToolTipText="ウィンドウサイズの自動調整";
         this.toolStripButton_FitClient.Click += new System.EventHandler(this.toolStripMenuItem_FitClient_Click);
         // 
         // toolStripButton_FullScreen
         // 
         this.toolStripButton_FullScreen.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_FullScreen.Image")));
         this.toolStripButton_FullScreen.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_FullScreen.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_FullScreen.Name="toolStripButton_FullScreen";
         this.toolStripButton_FullScreen.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_FullScreen.Text="全面";
         this.toolStripButton_FullScreen.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_FullScreen.ToolTipText="全画面表示";
         this.toolStripButton_FullScreen.Click += new System.EventHandler(this.toolStripMenuItem_FullScreen_Click);
         // 
         // toolStripButton_SelectSquare
         // 
         this.toolStripButton_SelectSquare.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_SelectSquare.Image")));
         this.toolStripButton_SelectSquare.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_SelectSquare.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_SelectSquare.Name="toolStripButton_SelectSquare";
         this.toolStripButton_SelectSquare.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_SelectSquare.Text="正方";
         this.toolStripButton_SelectSquare.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_SelectSquare.ToolTipText="領域選択・正方形";
         this.toolStripButton_SelectSquare.Click += new System.EventHandler(this.toolStripMenuItem_SelectSquare_Click);
         // 
         // toolStripButton_SelectRect
         // 
         this.toolStripButton_SelectRect.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_SelectRect.Image")));
         this.toolStripButton_SelectRect.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_SelectRect.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_SelectRect.Name="toolStripButton_SelectRect";
         this.toolStripButton_SelectRect.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_SelectRect.Text="矩形";
         this.toolStripButton_SelectRect.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_SelectRect.ToolTipText="領域選択・矩形";
         this.toolStripButton_SelectRect.Click += new System.EventHandler(this.toolStripMenuItem_SelectRect_Click);
         // 
         // toolStripButton_Size
         // 
         this.toolStripButton_Size.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_Size.Image")));
         this.toolStripButton_Size.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_Size.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_Size.Name="toolStripButton_Size";
         this.toolStripButton_Size.Size=new System.Drawing.Size(48, 40);
         this.toolStripButton_Size.Text="サイズ";
         this.toolStripButton_Size.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_Size.ToolTipText="サイズ変更";
         this.toolStripButton_Size.Click += new System.EventHandler(this.toolStripMenuItem_Size_Click);
         // 
         // toolStripButton_Flip
         // 
         this.toolStripButton_Flip.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_Flip.Image")));
         this.toolStripButton_Flip.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_Flip.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_Flip.Name="toolStripButton_Flip";
         this.toolStripButton_Flip.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_Flip.Text="上下";
         this.toolStripButton_Flip.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_Flip.ToolTipText="上下反転";
         this.toolStripButton_Flip.Click += new System.EventHandler(this.toolStripMenuItem_Flip_Click);
         // 
         // toolStripButton_Mirror
         // 
         this.toolStripButton_Mirror.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_Mirror.Image")));
         this.toolStripButton_Mirror.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_Mirror.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_Mirror.Name="toolStripButton_Mirror";
         this.toolStripButton_Mirror.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_Mirror.Text="左右";
         this.toolStripButton_Mirror.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_Mirror.ToolTipText="左右反転";
         this.toolStripButton_Mirror.Click += new System.EventHandler(this.toolStripMenuItem_Mirror_Click);
         // 
         // toolStripButton_RotateR
         // 
         this.toolStripButton_RotateR.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_RotateR.Image")));
         this.toolStripButton_RotateR.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_RotateR.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_RotateR.Name="toolStripButton_RotateR";
         this.toolStripButton_RotateR.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_RotateR.Text="右転";
         this.toolStripButton_RotateR.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_RotateR.ToolTipText="右90度回転";
         this.toolStripButton_RotateR.Click += new System.EventHandler(this.toolStripMenuItem_RotateR_Click);
         // 
         // toolStripButton_RotateL
         // 
         this.toolStripButton_RotateL.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_RotateL.Image")));
         this.toolStripButton_RotateL.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_RotateL.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_RotateL.Name="toolStripButton_RotateL";
         this.toolStripButton_RotateL.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_RotateL.Text="左転";
         this.toolStripButton_RotateL.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_RotateL.ToolTipText="左90度回転";
         this.toolStripButton_RotateL.Click += new System.EventHandler(this.toolStripMenuItem_RotateL_Click);
         // 
         // toolStrip_Filter
         // 
         this.toolStrip_Filter.Dock=System.Windows.Forms.DockStyle.None;
         this.toolStrip_Filter.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripButton_EdgeEnhance,
            this.toolStripDropDownButton_Bandpass,
            this.toolStripButton_Emboss,
            this.toolStripButton_Edge,
            this.toolStripButton_Poster,
            this.toolStripButton_Solarize,
            this.toolStripButton_Mosaic,
            this.toolStripDropDownButton_ImageAdd});
         this.toolStrip_Filter.Location=new System.Drawing.Point(9, 141);
         this.toolStrip_Filter.Name="toolStrip_Filter";
         this.toolStrip_Filter.Size=new System.Drawing.Size(378, 43);
         this.toolStrip_Filter.TabIndex=8;
         this.toolStrip_Filter.Text="フィルタ";
         // 
         // toolStripButton_EdgeEnhance
         // 
         this.toolStripButton_EdgeEnhance.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_EdgeEnhance.Image")));
         this.toolStripButton_EdgeEnhance.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_EdgeEnhance.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_EdgeEnhance.Name="toolStripButton_EdgeEnhance";
         this.toolStripButton_EdgeEnhance.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_EdgeEnhance.Text="強調";
         this.toolStripButton_EdgeEnhance.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_EdgeEnhance.ToolTipText="輪郭強調・平滑化";
         this.toolStripButton_EdgeEnhance.Click += new System.EventHandler(this.toolStripMenuItem_EdgeEnhance_Click);
         // 
         // toolStripDropDownButton_Bandpass
         // 
         this.toolStripDropDownButton_Bandpass.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_BandpassRGB2,
            this.toolStripMenuItem_BandpassHSV2});
         this.toolStripDropDownButton_Bandpass.Image=((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton_Bandpass.Image")));
         this.toolStripDropDownButton_Bandpass.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripDropDownButton_Bandpass.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripDropDownButton_Bandpass.Name="toolStripDropDownButton_Bandpass";
         this.toolStripDropDownButton_Bandpass.Size=new System.Drawing.Size(57, 40);
         this.toolStripDropDownButton_Bandpass.Text="バンド";
         this.toolStripDropDownButton_Bandpass.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripDropDownButton_Bandpass.ToolTipText="バンドパスフィルタ";
         // 
         // toolStripMenuItem_BandpassRGB2
         // 
         this.toolStripMenuItem_BandpassRGB2.Name="toolStripMenuItem_BandpassRGB2";
         this.toolStripMenuItem_BandpassRGB2.Size=new System.Drawing.Size(240, 22);
         this.toolStripMenuItem_BandpassRGB2.Text="RGBバンドパスフィルタ(&R)...";
         this.toolStripMenuItem_BandpassRGB2.Click += new System.EventHandler(this.toolStripMenuItem_BandpassRGB_Click);
         // 
         // toolStripMenuItem_BandpassHSV2
         // 
         this.toolStripMenuItem_BandpassHSV2.Name="toolStripMenuItem_BandpassHSV2";
         this.toolStripMenuItem_BandpassHSV2.Size=new System.Drawing.Size(240, 22);
         this.toolStripMenuItem_BandpassHSV2.Text="HSVバンドパスフィルタ(&H)...";
         this.toolStripMenuItem_BandpassHSV2.Click += new System.EventHandler(this.toolStripMenuItem_BandpassHSV_Click);
         // 
         // toolStripButton_Emboss
         // 
         this.toolStripButton_Emboss.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_Emboss.Image")));
         this.toolStripButton_Emboss.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_Emboss.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_Emboss.Name="toolStripButton_Emboss";
         this.toolStripButton_Emboss.Size=new System.Drawing.Size(48, 40);
         this.toolStripButton_Emboss.Text="エンボ";
         this.toolStripButton_Emboss.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_Emboss.ToolTipText="エンボス";
         this.toolStripButton_Emboss.Click += new System.EventHandler(this.toolStripMenuItem_Emboss_Click);
         // 
         // toolStripButton_Edge
         // 
         this.toolStripButton_Edge.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_Edge.Image")));
         this.toolStripButton_Edge.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_Edge.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_Edge.Name="toolStripButton_Edge";
         this.toolStripButton_Edge.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_Edge.Text="輪郭";
         this.toolStripButton_Edge.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_Edge.ToolTipText="輪郭抽出";
         this.toolStripButton_Edge.Click += new System.EventHandler(this.toolStripMenuItem_Edge_Click);
         // 
         // toolStripButton_Poster
         // 
         this.toolStripButton_Poster.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_Poster.Image")));
         this.toolStripButton_Poster.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_Poster.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_Poster.Name="toolStripButton_Poster";
         this.toolStripButton_Poster.Size=new System.Drawing.Size(48, 40);
         this.toolStripButton_Poster.Text="ポスタ";
         this.toolStripButton_Poster.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_Poster.ToolTipText="ポスタリゼーション";
         this.toolStripButton_Poster.Click += new System.EventHandler(this.toolStripMenuItem_Poster_Click);
         // 
         // toolStripButton_Solarize
         // 
         this.toolStripButton_Solarize.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_Solarize.Image")));
         this.toolStripButton_Solarize.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_Solarize.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_Solarize.Name="toolStripButton_Solarize";
         this.toolStripButton_Solarize.Size=new System.Drawing.Size(48, 40);
         this.toolStripButton_Solarize.Text="ソラリ";
         this.toolStripButton_Solarize.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_Solarize.ToolTipText="ソラリゼーション";
         this.toolStripButton_Solarize.Click += new System.EventHandler(this.toolStripMenuItem_Solarize_Click);
         // 
         // toolStripButton_Mosaic
         // 
         this.toolStripButton_Mosaic.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_Mosaic.Image")));
         this.toolStripButton_Mosaic.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_Mosaic.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_Mosaic.Name="toolStripButton_Mosaic";
         this.toolStripButton_Mosaic.Size=new System.Drawing.Size(48, 40);
         this.toolStripButton_Mosaic.Text="モザイ";
         this.toolStripButton_Mosaic.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_Mosaic.ToolTipText="モザイク";
         this.toolStripButton_Mosaic.Click += new System.EventHandler(this.toolStripMenuItem_Mosaic_Click);
         // 
         // toolStripDropDownButton_ImageAdd
         // 
         this.toolStripDropDownButton_ImageAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_ImAddOriginal2,
            this.toolStripMenuItem_ImAddHalf2,
            this.toolStripMenuItem_ImAddSubtraction2,
            this.toolStripMenuItem_ImAddBlack2,
            this.toolStripMenuItem_ImAddKeyColor2});
         this.toolStripDropDownButton_ImageAdd.Image=((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton_ImageAdd.Image")));
         this.toolStripDropDownButton_ImageAdd.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripDropDownButton_ImageAdd.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripDropDownButton_ImageAdd.Name="toolStripDropDownButton_ImageAdd";
         this.toolStripDropDownButton_ImageAdd.Size=new System.Drawing.Size(45, 40);
         this.toolStripDropDownButton_ImageAdd.Text="加算";
         this.toolStripDropDownButton_ImageAdd.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripDropDownButton_ImageAdd.ToolTipText="イメージの加算";
         // 
         // toolStripMenuItem_ImAddOriginal2
         // 
         this.toolStripMenuItem_ImAddOriginal2.Name="toolStripMenuItem_ImAddOriginal2";
         this.toolStripMenuItem_ImAddOriginal2.Size=new System.Drawing.Size(226, 22);
         this.toolStripMenuItem_ImAddOriginal2.Text="そのまま加算(&A)";
         this.toolStripMenuItem_ImAddOriginal2.Click += new System.EventHandler(this.toolStripMenuItem_ImAddOriginal_Click);
         // 
         // toolStripMenuItem_ImAddHalf2
         // 
         this.toolStripMenuItem_ImAddHalf2.Name="toolStripMenuItem_ImAddHalf2";
         this.toolStripMenuItem_ImAddHalf2.Size=new System.Drawing.Size(226, 22);
         this.toolStripMenuItem_ImAddHalf2.Text="ハーフトーンで加算(&H)";
         this.toolStripMenuItem_ImAddHalf2.Click += new System.EventHandler(this.toolStripMenuItem_ImAddHalf_Click);
         // 
         // toolStripMenuItem_ImAddSubtraction2
         // 
         this.toolStripMenuItem_ImAddSubtraction2.Name="toolStripMenuItem_ImAddSubtraction2";
         this.toolStripMenuItem_ImAddSubtraction2.Size=new System.Drawing.Size(226, 22);
         this.toolStripMenuItem_ImAddSubtraction2.Text="そのまま減算(&S)";
         this.toolStripMenuItem_ImAddSubtraction2.Click += new System.EventHandler(this.toolStripMenuItem_ImAddSubtraction_Click);
         // 
         // toolStripMenuItem_ImAddBlack2
         // 
         this.toolStripMenuItem_ImAddBlack2.Name="toolStripMenuItem_ImAddBlack2";
         this.toolStripMenuItem_ImAddBlack2.Size=new System.Drawing.Size(226, 22);
         this.toolStripMenuItem_ImAddBlack2.Text="黒以外を上書き(&B)";
         this.toolStripMenuItem_ImAddBlack2.Click += new System.EventHandler(this.toolStripMenuItem_ImAddBlack_Click);
         // 
         // toolStripMenuItem_ImAddKeyColor2
         // 
         this.toolStripMenuItem_ImAddKeyColor2.Name="toolStripMenuItem_ImAddKeyColor2";
         this.toolStripMenuItem_ImAddKeyColor2.Size=new System.Drawing.Size(226, 22);
         this.toolStripMenuItem_ImAddKeyColor2.Text="キーカラー以外を上書き(&C)";
         this.toolStripMenuItem_ImAddKeyColor2.Click += new System.EventHandler(this.toolStripMenuItem_ImAddKeyColor_Click);
         // 
         // toolStrip_Color
         // 
         this.toolStrip_Color.Dock=System.Windows.Forms.DockStyle.None;
         this.toolStrip_Color.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripButton_Brightness,
            this.toolStripButton_Gamma,
            this.toolStripButton_RGBTone,
            this.toolStripButton_RGBSwap,
            this.toolStripButton_NegaPosi,
            this.toolStripButton_XOR,
            this.toolStripButton_Hue,
            this.toolStripDropDownButton_HalfTone,
            this.toolStripButton_GrayScale});
         this.toolStrip_Color.Location=new System.Drawing.Point(9, 188);
         this.toolStrip_Color.Name="toolStrip_Color";
         this.toolStrip_Color.Size=new System.Drawing.Size(394, 43);
         this.toolStrip_Color.TabIndex=9;
         this.toolStrip_Color.Text="色補正";
         // 
         // toolStripButton_Brightness
         // 
         this.toolStripButton_Brightness.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_Brightness.Image")));
         this.toolStripButton_Brightness.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_Brightness.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_Brightness.Name="toolStripButton_Brightness";
         this.toolStripButton_Brightness.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_Brightness.Text="輝度";
         this.toolStripButton_Brightness.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_Brightness.ToolTipText="輝度・コントラスト";
         this.toolStripButton_Brightness.Click += new System.EventHandler(this.toolStripMenuItem_Brightness_Click);
         // 
         // toolStripButton_Gamma
         // 
         this.toolStripButton_Gamma.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_Gamma.Image")));
         this.toolStripButton_Gamma.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_Gamma.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_Gamma.Name="toolStripButton_Gamma";
         this.toolStripButton_Gamma.Size=new System.Drawing.Size(48, 40);
         this.toolStripButton_Gamma.Text="ガンマ";
         this.toolStripButton_Gamma.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_Gamma.ToolTipText="ガンマ補正";
         this.toolStripButton_Gamma.Click += new System.EventHandler(this.toolStripMenuItem_Gamma_Click);
         // 
         // toolStripButton_RGBTone
         // 
         this.toolStripButton_RGBTone.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_RGBTone.Image")));
         this.toolStripButton_RGBTone.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_RGBTone.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_RGBTone.Name="toolStripButton_RGBTone";
         this.toolStripButton_RGBTone.Size=new System.Drawing.Size(48, 40);
         this.toolStripButton_RGBTone.Text="トーン";
         this.toolStripButton_RGBTone.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_RGBTone.ToolTipText="カラートーン調整";
         this.toolStripButton_RGBTone.Click += new System.EventHandler(this.toolStripMenuItem_RGBTone_Click);
         // 
         // toolStripButton_RGBSwap
         // 
         this.toolStripButton_RGBSwap.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_RGBSwap.Image")));
         this.toolStripButton_RGBSwap.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_RGBSwap.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_RGBSwap.Name="toolStripButton_RGBSwap";
         this.toolStripButton_RGBSwap.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_RGBSwap.Text="入替";
         this.toolStripButton_RGBSwap.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_RGBSwap.ToolTipText="RGBプレーン入れ替え";
         this.toolStripButton_RGBSwap.Click += new System.EventHandler(this.toolStripMenuItem_RGBSwap_Click);
         // 
         // toolStripButton_NegaPosi
         // 
         this.toolStripButton_NegaPosi.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_NegaPosi.Image")));
         this.toolStripButton_NegaPosi.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_NegaPosi.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_NegaPosi.Name="toolStripButton_NegaPosi";
         this.toolStripButton_NegaPosi.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_NegaPosi.Text="ネガ";
         this.toolStripButton_NegaPosi.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_NegaPosi.ToolTipText="ネガポジ反転";
         this.toolStripButton_NegaPosi.Click += new System.EventHandler(this.toolStripMenuItem_NegaPosi_Click);
         // 
         // toolStripButton_XOR
         // 
         this.toolStripButton_XOR.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_XOR.Image")));
         this.toolStripButton_XOR.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_XOR.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_XOR.Name="toolStripButton_XOR";
         this.toolStripButton_XOR.Size=new System.Drawing.Size(37, 40);
         this.toolStripButton_XOR.Text="XOR";
         this.toolStripButton_XOR.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_XOR.Click += new System.EventHandler(this.toolStripMenuItem_XOR_Click);
         // 
         // toolStripButton_Hue
         // 
         this.toolStripButton_Hue.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_Hue.Image")));
         this.toolStripButton_Hue.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_Hue.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_Hue.Name="toolStripButton_Hue";
         this.toolStripButton_Hue.Size=new System.Drawing.Size(36, 40);
         this.toolStripButton_Hue.Text="色相";
         this.toolStripButton_Hue.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_Hue.ToolTipText="色相回転・固定";
         this.toolStripButton_Hue.Click += new System.EventHandler(this.toolStripMenuItem_Hue_Click);
         // 
         // toolStripDropDownButton_HalfTone
         // 
         this.toolStripDropDownButton_HalfTone.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolStripMenuItem_Half25p2,
            this.toolStripMenuItem_Half50p2,
            this.toolStripMenuItem_Half75p2});
         this.toolStripDropDownButton_HalfTone.Image=((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton_HalfTone.Image")));
         this.toolStripDropDownButton_HalfTone.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripDropDownButton_HalfTone.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripDropDownButton_HalfTone.Name="toolStripDropDownButton_HalfTone";
         this.toolStripDropDownButton_HalfTone.Size=new System.Drawing.Size(57, 40);
         this.toolStripDropDownButton_HalfTone.Text="ハーフ";
         this.toolStripDropDownButton_HalfTone.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripDropDownButton_HalfTone.ToolTipText="ハーフトーン";
         // 
         // toolStripMenuItem_Half25p2
         // 
         this.toolStripMenuItem_Half25p2.Name="toolStripMenuItem_Half25p2";
         this.toolStripMenuItem_Half25p2.Size=new System.Drawing.Size(150, 22);
         this.toolStripMenuItem_Half25p2.Tag="25";
         this.toolStripMenuItem_Half25p2.Text="25パーセント";
         this.toolStripMenuItem_Half25p2.Click += new System.EventHandler(this.toolStripMenuItem_HalfTone_Click);
         // 
         // toolStripMenuItem_Half50p2
         // 
         this.toolStripMenuItem_Half50p2.Name="toolStripMenuItem_Half50p2";
         this.toolStripMenuItem_Half50p2.Size=new System.Drawing.Size(150, 22);
         this.toolStripMenuItem_Half50p2.Tag="50";
         this.toolStripMenuItem_Half50p2.Text="50パーセント";
         this.toolStripMenuItem_Half50p2.Click += new System.EventHandler(this.toolStripMenuItem_HalfTone_Click);
         // 
         // toolStripMenuItem_Half75p2
         // 
         this.toolStripMenuItem_Half75p2.Name="toolStripMenuItem_Half75p2";
         this.toolStripMenuItem_Half75p2.Size=new System.Drawing.Size(150, 22);
         this.toolStripMenuItem_Half75p2.Tag="75";
         this.toolStripMenuItem_Half75p2.Text="75パーセント";
         this.toolStripMenuItem_Half75p2.Click += new System.EventHandler(this.toolStripMenuItem_HalfTone_Click);
         // 
         // toolStripButton_GrayScale
         // 
         this.toolStripButton_GrayScale.Image=((System.Drawing.Image)(resources.GetObject("toolStripButton_GrayScale.Image")));
         this.toolStripButton_GrayScale.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
         this.toolStripButton_GrayScale.ImageTransparentColor=System.Drawing.Color.Magenta;
         this.toolStripButton_GrayScale.Name="toolStripButton_GrayScale";
         this.toolStripButton_GrayScale.Size=new System.Drawing.Size(48, 40);
         this.toolStripButton_GrayScale.Text="グレイ";
         this.toolStripButton_GrayScale.TextImageRelation=System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.toolStripButton_GrayScale.ToolTipText="グレイスケール";
         this.toolStripButton_GrayScale.Click += new System.EventHandler(this.toolStripMenuItem_GrayScale_Click);
         // 
         // timer1
         // 
         this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
         // 
         // toolStripMenuItem_RPen1
         // 
         this.toolStripMenuItem_RPen1.Name="toolStripMenuItem_RPen1";
         this.toolStripMenuItem_RPen1.Size=new System.Drawing.Size(113, 22);
         this.toolStripMenuItem_RPen1.Tag="1";
         this.toolStripMenuItem_RPen1.Text="1ピクセル";
         this.toolStripMenuItem_RPen1.Click += new System.EventHandler(this.toolStripMenuItem_RPsize_Click);
         // 
         // toolStripMenuItem_RPen2
         // 
         this.toolStripMenuItem_RPen2.Name="toolStripMenuItem_RPen2";
         this.toolStripMenuItem_RPen2.Size=new System.Drawing.Size(113, 22);
         this.toolStripMenuItem_RPen2.Tag="2";
         this.toolStripMenuItem_RPen2.Text="2ピクセル";
         this.toolStripMenuItem_RPen2.Click += new System.EventHandler(this.toolStripMenuItem_RPsize_Click);
         // 
         // toolStripMenuItem_RPen4
         // 
         this.toolStripMenuItem_RPen4.Name="toolStripMenuItem_RPen4";
         this.toolStripMenuItem_RPen4.Size=new System.Drawing.Size(113, 22);
         this.toolStripMenuItem_RPen4.Tag="4";
         this.toolStripMenuItem_RPen4.Text="4ピクセル";
         this.toolStripMenuItem_RPen4.Click += new System.EventHandler(this.toolStripMenuItem_RPsize_Click);
         // 
         // toolStripMenuItem_RPen8
         // 
         this.toolStripMenuItem_RPen8.Name="toolStripMenuItem_RPen8";
         this.toolStripMenuItem_RPen8.Size=new System.Drawing.Size(113, 22);
         this.toolStripMenuItem_RPen8.Tag="8";
         this.toolStripMenuItem_RPen8.Text="8ピクセル";
         this.toolStripMenuItem_RPen8.Click += new System.EventHandler(this.toolStripMenuItem_RPsize_Click);
         // 
         // Form1
         // 
         this.AllowDrop=true;
         this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 12F);
         this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize=new System.Drawing.Size(632, 453);
         this.Controls.Add(this.toolStrip_Color);
         this.Controls.Add(this.toolStrip_Filter);
         this.Controls.Add(this.toolStrip_Edit);
         this.Controls.Add(this.toolStrip_Draw);
         this.Controls.Add(this.toolStrip_Standard);
         this.Controls.Add(this.toolStripPanel_Right);
         this.Controls.Add(this.toolStripPanel_Left);
         this.Controls.Add(this.toolStripPanel_Bottom);
         this.Controls.Add(this.toolStripPanel_Top);
         this.Controls.Add(this.statusStrip1);
         this.Controls.Add(this.menuStrip1);
         this.Icon=((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.IsMdiContainer=true;
         this.KeyPreview=true;
         this.MainMenuStrip=this.menuStrip1;
         this.Name="Form1";
         this.Text="マルチ画像ビューア5";
         this.Load += new System.EventHandler(this.Form1_Load);
         this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
         this.MdiChildActivate += new System.EventHandler(this.Form1_MdiChildActivate);
         this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
         this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form1_KeyPress);
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
         this.menuStrip1.ResumeLayout(false);
         this.menuStrip1.PerformLayout();
         this.statusStrip1.ResumeLayout(false);
         this.statusStrip1.PerformLayout();
         this.toolStrip_Standard.ResumeLayout(false);
         this.toolStrip_Standard.PerformLayout();
         this.toolStrip_Draw.ResumeLayout(false);
         this.toolStrip_Draw.PerformLayout();
         this.toolStrip_Edit.ResumeLayout(false);
         this.toolStrip_Edit.PerformLayout();
         this.toolStrip_Filter.ResumeLayout(false);
         this.toolStrip_Filter.PerformLayout();
         this.toolStrip_Color.ResumeLayout(false);
         this.toolStrip_Color.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}

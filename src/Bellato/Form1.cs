/*
 * Sets up the application's main window. Its fields hold settings for new images, resizing, color
 * filters, text drawing, printing, tool panels and painting pens, each set to a default here or
 * left at the type's zero value. The constructor builds the designer controls and tints the MDI
 * client area. It then makes sure the settings folder under the user's application data exists and
 * reads the tool strip style option from the profile file there. Last, it docks the menu strip
 * into the top tool strip panel and gives text drawing a starting font.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

using Zalmevio.Imaging;
using Zalmevio.Win32;

namespace Bellato
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Full path of the settings profile, filled in by the constructor before the first option
        /// is read from it.
        /// </summary>
        private string m_profile = "";
        private string m_errmsg = "";
        private Rectangle m_copy_tracker = Rectangle.Empty;
        private string m_cmn_pathname = "";
        private bool m_render_xpstyle = true;
        private bool m_show_tbcaption = true;
        private string m_folder_open = "";
        private string m_folder_save = "";
        private int m_save_quality_jpeg = 85;
        private int m_save_compress_tiff = 1;
        private bool m_save_force24_bmp = false;
        private bool m_save_force24_png = false;
        private bool m_save_force24_tiff = false;
        private bool m_save_force24_tga = false;
        private bool m_clipPastable = false;
        private bool m_mainform_now_closing = false;
        private int m_new_type;
        private int m_new_width = 512;
        private int m_new_height = 384;
        private Color m_color1 = Color.White;
        private Color m_color2 = Color.Red;
        private Color m_color3 = Color.Lime;
        private Color m_color4 = Color.Blue;
        private int m_resize_type;
        private bool m_resize_interp = true;
        private int m_resize_defset = 0;
        private int m_resize_margintype = 0;
        private bool m_inner_clipboard = false;
        private int m_tximrelation;
        private int m_brightness_val;
        private int m_contrast_val;
        private int m_toneR_val;
        private int m_toneG_val;
        private int m_toneB_val;
        private int m_hue_val = 0;
        private int m_hue_mode = 0;
        private int m_enhance_val;
        private double m_gamma_val = 1.0;
        private int m_solari_mapmode;
        private int m_contour_mode = 2;
        private int m_contour_threshold = 12;
        private int m_posterR_val = 4;
        private int m_posterG_val = 4;
        private int m_posterB_val = 4;
        private byte[] m_alpha_gradient = new byte[4] { 255, 255, 255, 255 };
        private Color m_syring_color = Color.Black;
        private Color m_xor_color = Color.Black;
        private int m_mosaic_block = 8;
        private Imaging7.BandParamRGB m_bandparam_rgb = new Imaging7.BandParamRGB(0);
        private Imaging7.BandParamHSV m_bandparam_hsv = new Imaging7.BandParamHSV(0);
        private string m_drawtext_text = "";
        /// <summary>
        /// Stays null until the constructor copies the form's font into it.
        /// </summary>
        private Font m_drawtext_font;
        private Color m_drawtext_fcolor = Color.Black;
        private Color m_drawtext_bcolor = Color.Transparent;
        private bool m_drawtext_applysyringfcolor = false;
        private bool m_drawtext_applyverticaldir = false;
        private int m_drawtext_ncf = 0;
        private StringFormat m_drawtext_sf;
        private int m_drawtext_renderhparam = 2;
        private FormPaletteBox PaletteBox;
        private FormTrackerBox TrackerBox;
        private bool m_PaletteBoxVisible = false;
        private bool m_TrackerBoxVisible = false;
        private Point m_PaletteBoxLocation = Point.Empty;
        private Point m_TrackerBoxLocation = Point.Empty;
        private int m_PaletteBoxAlphaVal;
        private bool m_noquery_allclose = false;
        private bool m_noquery_mdiclose = false;
        private PrinterSettings m_printerSettings;
        private bool m_print_allmdi = false;
        private bool m_print_title;
        private bool m_print_datetime;
        private PrintImageInfo[] m_piinfo = null;
        private byte m_potflood_maskbyte = 255;
        private int m_pottype;
        private int m_pensize_pixdraw = 1;
        private int m_pensize_linedraw = 1;
        private int m_pensize_rectdraw = 1;
        private int m_pensize_elpsdraw = 1;
        private int m_pixsize_fingdraw = 3;
        private Bitmap m_innerClipbmp = null;
        private bool m_Q0mask_enable = false;
        private int m_Q0mask_mode = 0;
        private int m_Q0mask_bsizex = 8;
        private int m_Q0mask_bsizey = 8;
        private bool m_Q0mask_nega = true;
        private string m_Q0mask_cpcode = "";

        public Form1()
        {
            InitializeComponent();

            // Only the first MdiClient found is recolored, because the loop stops there. That
            // control fills an MDI parent's client area, so setting the form's own BackColor would
            // not show behind child windows.
            foreach (Control c in this.Controls)
            {
                if (c is MdiClient)
                {
                    c.BackColor = Color.FromArgb(0x78, 0x80, 0x80);
                    break;
                }
            }

            // The verbatim string makes SampleWorks\Bellato two nested folders under the roaming
            // application data folder.
            string app_folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"SampleWorks\Bellato");
            m_profile = Path.Combine(app_folder, "Bellato.ini");
            // CreateDirectory also creates any missing parent folder, so one call covers both
            // levels.
            if (!System.IO.Directory.Exists(app_folder)) {
                System.IO.Directory.CreateDirectory(app_folder);
            }

            // The value passed as the third argument matches the field's initial value of true.
            m_render_xpstyle = CsWin32.CsGetProfile("Option", "RenderXPStyle", true, m_profile);
            // RenderMode is static, so switching to System changes every tool strip in the
            // application, not only this form's.
            if (!m_render_xpstyle) ToolStripManager.RenderMode = ToolStripManagerRenderMode.System;
            // Places the menu strip in the first row of the top panel.
            toolStripPanel_Top.Join(menuStrip1, 0);
            // Gives text drawing a usable font before the user picks one.
            m_drawtext_font = this.Font;
        }
    }
}

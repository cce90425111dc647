/*
 * Shows a fixed-size about box. The Load handler fills the version label from the running
 * application's product version. Clicking the support link opens that page through the shell and
 * then closes the dialog with OK. The close button, which is also the Escape button, returns
 * Cancel.
 */
namespace Bellato
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormDlg_About : Form
    {
        private IContainer components = null;
        private Panel pnl_icon;
        private Label label1;
        private Label label2;
        private Label lbl_version;
        private Label label3;
        private Button btn_ok;
        private Label label4;
        private LinkLabel link_f7web;
        private Label label5;

        public FormDlg_About()
        {
            this.InitializeComponent();
        }

        private void FormDlg_About_Load(object sender, EventArgs e)
        {
            this.lbl_version.Text = Application.ProductVersion;
        }

        private void link_f7web_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://viewer-support.example/");
            // Setting DialogResult on a modal form closes it, so the dialog ends right after the
            // page is launched.
            base.DialogResult = DialogResult.OK;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormDlg_About));
            this.pnl_icon = new Panel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.lbl_version = new Label();
            this.label3 = new Label();
            this.btn_ok = new Button();
            this.label4 = new Label();
            this.link_f7web = new LinkLabel();
            this.label5 = new Label();
            base.SuspendLayout();
            this.pnl_icon.BackgroundImage = (Image) resources.GetObject("pnl_icon.BackgroundImage");
            this.pnl_icon.BackgroundImageLayout = ImageLayout.Center;
            this.pnl_icon.Location = new Point(12, 12);
            this.pnl_icon.Name = "pnl_icon";
            this.pnl_icon.Size = new Size(36, 36);
            this.pnl_icon.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(60, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(162, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "サンプル工房 マルチ画像ビューア5";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(60, 31);
            this.label2.Name = "label2";
            this.label2.Size = new Size(52, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "バージョン:";
            this.lbl_version.Location = new Point(118, 31);
            this.lbl_version.Name = "lbl_version";
            this.lbl_version.Size = new Size(165, 12);
            this.lbl_version.TabIndex = 3;
            this.lbl_version.Text = "0.0.0.0";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(60, 47);
            this.label3.Name = "label3";
            this.label3.Size = new Size(275, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "Copyright (C) ZALMEVIO, 2009-2010,2012,2014,2015";
            this.btn_ok.DialogResult = DialogResult.Cancel;
            this.btn_ok.Location = new Point(306, 10);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(75, 23);
            this.btn_ok.TabIndex = 5;
            this.btn_ok.Text = "閉じる";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.label4.BorderStyle = BorderStyle.Fixed3D;
            this.label4.Location = new Point(60, 68);
            this.label4.Name = "label4";
            this.label4.Size = new Size(320, 2);
            this.label4.TabIndex = 6;
            this.link_f7web.AutoSize = true;
            this.link_f7web.Location = new Point(132, 78);
            this.link_f7web.Name = "link_f7web";
            this.link_f7web.Size = new Size(197, 12);
            this.link_f7web.TabIndex = 8;
            this.link_f7web.TabStop = true;
            this.link_f7web.Text = "http://viewer-support.example/";
            this.link_f7web.LinkClicked += new LinkLabelLinkClickedEventHandler(this.link_f7web_LinkClicked);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(60, 78);
            this.label5.Name = "label5";
            this.label5.Size = new Size(66, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "サポートWeb:";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btn_ok;
            base.ClientSize = new Size(390, 103);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.link_f7web);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.btn_ok);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.lbl_version);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.pnl_icon);
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormDlg_About";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "マルチ画像ビューアのバージョン情報";
            base.Load += new EventHandler(this.FormDlg_About_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

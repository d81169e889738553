/*
 * An about dialog that shows a logo, a description and the configured SkyCommand URL. Clicking the
 * link or the logo opens that URL with the system's default handler, and the close button closes
 * the form. Control names and texts are read from a string table by number.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace LogViewer
{
    public class SkyCommandAboutForm : Form
    {
        private IContainer components;
        private Label labelDescription;
        private LinkLabel linkLabelUrl;
        private Label labelVisit;
        private PictureBox pictureBoxLogo;
        private Button buttonClose;

        public SkyCommandAboutForm()
        {
            InitializeComponent();
        }

        private void linkLabelUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(ClientConfigManager.Instance.ClientConfig.SkyCommandUrl);
        }

        private void SkyCommandAboutForm_Shown(object sender, EventArgs e)
        {
            // The link text is filled when the form is shown, replacing the text set in
            // InitializeComponent, so it displays the same configured URL that the link and logo
            // clicks open.
            linkLabelUrl.Text = ClientConfigManager.Instance.ClientConfig.SkyCommandUrl;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pictureBoxLogo_Click(object sender, EventArgs e)
        {
            Process.Start(ClientConfigManager.Instance.ClientConfig.SkyCommandUrl);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelDescription = new Label();
            this.linkLabelUrl = new LinkLabel();
            this.labelVisit = new Label();
            this.pictureBoxLogo = new PictureBox();
            this.buttonClose = new Button();
            ((ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new Point(12, 103);
            this.labelDescription.Name = StringTable.ReadString(14393);
            this.labelDescription.Size = new Size(408, 13);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = StringTable.ReadString(49627);
            // 
            // linkLabelUrl
            // 
            this.linkLabelUrl.AutoSize = true;
            this.linkLabelUrl.Location = new Point(12, 164);
            this.linkLabelUrl.Name = StringTable.ReadString(49789);
            this.linkLabelUrl.Size = new Size(114, 13);
            this.linkLabelUrl.TabIndex = 1;
            this.linkLabelUrl.TabStop = true;
            this.linkLabelUrl.Text = StringTable.ReadString(49810);
            this.linkLabelUrl.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelUrl_LinkClicked);
            // 
            // labelVisit
            // 
            this.labelVisit.AutoSize = true;
            this.labelVisit.Location = new Point(12, 128);
            this.labelVisit.Name = StringTable.ReadString(12610);
            this.labelVisit.Size = new Size(342, 13);
            this.labelVisit.TabIndex = 0;
            this.labelVisit.Text = StringTable.ReadString(49847);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBoxLogo.Image = IconResources.SC_Logo;
            this.pictureBoxLogo.Location = new Point(77, 12);
            this.pictureBoxLogo.Name = StringTable.ReadString(1733);
            this.pictureBoxLogo.Size = new Size(343, 70);
            this.pictureBoxLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabIndex = 2;
            this.pictureBoxLogo.TabStop = false;
            this.pictureBoxLogo.Click += new EventHandler(this.pictureBoxLogo_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new Point(369, 206);
            this.buttonClose.Name = StringTable.ReadString(49989);
            this.buttonClose.Size = new Size(100, 23);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = StringTable.ReadString(198);
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // SkyCommandAboutForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(481, 241);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.pictureBoxLogo);
            this.Controls.Add(this.linkLabelUrl);
            this.Controls.Add(this.labelVisit);
            this.Controls.Add(this.labelDescription);
            this.Name = StringTable.ReadString(50004);
            this.Text = StringTable.ReadString(50051);
            this.Shown += new EventHandler(this.SkyCommandAboutForm_Shown);
            ((ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace LogViewer
{
    public partial class PanelStatusView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpLocalRatio;
        private System.Windows.Forms.Label lblReceiverType;
        private System.Windows.Forms.Label lblReceiverTypeCaption;
        private System.Windows.Forms.Label lblReceiverLink;
        private System.Windows.Forms.Label lblReceiverLinkCaption;
        private System.Windows.Forms.Label lblLastComms;
        private StatusBarControl statusBar;
        private System.Windows.Forms.Timer tmrRefresh;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpLocalRatio = new System.Windows.Forms.GroupBox();
            this.lblReceiverType = new System.Windows.Forms.Label();
            this.lblReceiverTypeCaption = new System.Windows.Forms.Label();
            this.lblReceiverLink = new System.Windows.Forms.Label();
            this.lblReceiverLinkCaption = new System.Windows.Forms.Label();
            this.lblLastComms = new System.Windows.Forms.Label();
            this.statusBar = new StatusBarControl();
            this.tmrRefresh = new System.Windows.Forms.Timer( this.components );
            this.grpLocalRatio.SuspendLayout();
            this.SuspendLayout();
            //
            // grpLocalRatio
            //
            this.grpLocalRatio.Controls.Add( this.lblReceiverType );
            this.grpLocalRatio.Controls.Add( this.lblReceiverTypeCaption );
            this.grpLocalRatio.Controls.Add( this.lblReceiverLink );
            this.grpLocalRatio.Controls.Add( this.lblReceiverLinkCaption );
            this.grpLocalRatio.Controls.Add( this.lblLastComms );
            this.grpLocalRatio.Controls.Add( this.statusBar );
            this.grpLocalRatio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpLocalRatio.Location = new System.Drawing.Point( 0, 0 );
            this.grpLocalRatio.Name = "grpLocalRatio";
            this.grpLocalRatio.Size = new System.Drawing.Size( 527, 57 );
            this.grpLocalRatio.TabIndex = 38;
            this.grpLocalRatio.TabStop = false;
            this.grpLocalRatio.Text = "Receiver Comms Status";
            //
            // lblReceiverType
            //
            this.lblReceiverType.Location = new System.Drawing.Point( 125, 35 );
            this.lblReceiverType.Name = "lblReceiverType";
            this.lblReceiverType.Size = new System.Drawing.Size( 232, 13 );
            this.lblReceiverType.TabIndex = 45;
            this.lblReceiverType.Text = "n/a";
            this.lblReceiverType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblReceiverTypeCaption
            //
            this.lblReceiverTypeCaption.AutoSize = true;
            this.lblReceiverTypeCaption.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold,
                                                                                  System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.lblReceiverTypeCaption.Location = new System.Drawing.Point( 55, 35 );
            this.lblReceiverTypeCaption.Name = "lblReceiverTypeCaption";
            this.lblReceiverTypeCaption.Size = new System.Drawing.Size( 69, 13 );
            this.lblReceiverTypeCaption.TabIndex = 44;
            this.lblReceiverTypeCaption.Text = "Receiver Type:";
            //
            // lblReceiverLink
            //
            this.lblReceiverLink.Location = new System.Drawing.Point( 125, 16 );
            this.lblReceiverLink.Name = "lblReceiverLink";
            this.lblReceiverLink.Size = new System.Drawing.Size( 215, 13 );
            this.lblReceiverLink.TabIndex = 43;
            this.lblReceiverLink.Text = "n/a";
            this.lblReceiverLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblReceiverLinkCaption
            //
            this.lblReceiverLinkCaption.AutoSize = true;
            this.lblReceiverLinkCaption.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold,
                                                                                  System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.lblReceiverLinkCaption.Location = new System.Drawing.Point( 6, 16 );
            this.lblReceiverLinkCaption.Name = "lblReceiverLinkCaption";
            this.lblReceiverLinkCaption.Size = new System.Drawing.Size( 118, 13 );
            this.lblReceiverLinkCaption.TabIndex = 42;
            this.lblReceiverLinkCaption.Text = "Primary Receiver Link:";
            //
            // lblLastComms
            //
            this.lblLastComms.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top
                                                                                                                   | System.Windows.Forms.AnchorStyles.Right))
                );
            this.lblLastComms.Location = new System.Drawing.Point( 358, 35 );
            this.lblLastComms.Name = "lblLastComms";
            this.lblLastComms.Size = new System.Drawing.Size( 162, 13 );
            this.lblLastComms.TabIndex = 41;
            this.lblLastComms.Text = "n/a";
            this.lblLastComms.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // statusBar
            //
            this.statusBar.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top
                                                                                                                   | System.Windows.Forms.AnchorStyles.Right))
                );
            this.statusBar.PrimaryFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F,
                                                                                                               System.Drawing.FontStyle.Bold,
                                                                                                               System.Drawing.GraphicsUnit.
                                                                                                                   Point, ((byte)(0)) );
            this.statusBar.PrimaryText = "clientSerialCommsOnlineLabel";
            this.statusBar.Location = new System.Drawing.Point( 358, 13 );
            this.statusBar.MinimumSize = new System.Drawing.Size( 0, 16 );
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size( 162, 16 );
            this.statusBar.State = Priority.Normal;
            this.statusBar.TrailingLabelWidth = 26;
            this.statusBar.TabIndex = 40;
            this.statusBar.IsOk = false;
            this.statusBar.FallbackText = "";
            //
            // tmrRefresh
            //
            this.tmrRefresh.Enabled = true;
            this.tmrRefresh.Interval = 1000;
            this.tmrRefresh.Tick += new System.EventHandler( this.tmrRefresh_Tick );
            //
            // ConnectionDisplays
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.grpLocalRatio );
            this.Name = "ConnectionDisplays";
            this.Size = new System.Drawing.Size( 527, 57 );
            this.grpLocalRatio.ResumeLayout( false );
            this.grpLocalRatio.PerformLayout();
            this.ResumeLayout( false );
        }

        #endregion
    }
}

/*
 * Shows one device's details in a WinForms panel and runs a set of configuration checks on it.
 * DisplayStu fills the value labels from the device, or blanks them when given null, then calls
 * CheckConfiguration. CheckConfiguration compares the device's product type, SIM card count and
 * firmware with its plan's polling paths, and ends in one of ShowOk, ShowWarning or ShowError.
 * Those three methods set the status icon, the message colour and text, and the statusOk flag that
 * StatusOk reports.
 */
namespace LogViewer {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class StuStatusPanel : UserControl {
        public StuStatusPanel() { InitializeComponent(); }
        /// <summary>
        /// True after ShowOk or ShowWarning and false after ShowError. It starts true, and
        /// ClearDevice does not touch it, so passing null keeps whatever the last check reported.
        /// </summary>
        public bool StatusOk { get { return statusOk; } }
        /// <param name="stu"></param>
        public void DisplayStu(MIPCommon.Domain.STUSlim stu) {
            // Any exception here is swallowed. Labels already set before the failure keep their
            // new text, and CheckConfiguration is skipped.
            try {
                // if invalid
                if (stu == null) {
                    ClearDevice();
                } else {
                    // ident
                    modelNameLabel.Text = stu.ProductModelName;
                    versionLabel.Text = stu.STUVersion;
                    serialNumberLabel.Text = stu.SerialNumber;
                    modemTypeLabel.Text = stu.ModemType;
                    simCardCountLabel.Text = stu.NumSimCards.ToString();
                    ethernetLabel.Text = stu.EthernetCardPresent ? "Detected" : "None";
                    pstnLabel.Text = stu.PSTNPresent ? "Detected" : "None";
                    // Runs only for a non-null device, so the status message is refreshed only
                    // when a device is shown.
                    CheckConfiguration(stu);
                }
            } catch (Exception) {
            }
        }
        /// <param name="stu"></param>
        private void CheckConfiguration(MIPCommon.Domain.STUSlim stu) {
            // Each branch that finishes makes one Show call and returns. The first rule that fails
            // decides the message, so the order of the checks below matters.
            try {
                // convenience
                var versionInfo = new MIPCommon.STUMessages.IPFast.Decoders.STUVersionInfo(stu);
                // conditions
                if (stu.ProductType == MIPCommon.STUMessages.IPFast.IPFastMessage.ProductType.Premier) {
                    // A Premier device with any of the GPRS, GPRS_2 or TenBaseT paths available is
                    // rejected at once.
                    if (stu.Plan.PollingProfile.GetPathProfile(MIPCommon.STUMessages.IPFast.IPFastMessage.Path.GPRS).PathAvailible ||
                        stu.Plan.PollingProfile.GetPathProfile(MIPCommon.STUMessages.IPFast.IPFastMessage.Path.GPRS_2).PathAvailible ||
                        stu.Plan.PollingProfile.GetPathProfile(MIPCommon.STUMessages.IPFast.IPFastMessage.Path.TenBaseT).PathAvailible) {
                        ShowError("At least one non PSTN path requested, device is PSTN only");
                        return;
                    }
                } else if (stu.ProductType == MIPCommon.STUMessages.IPFast.IPFastMessage.ProductType.SkyTunnelDevice) {
                    // A SkyTunnelDevice is reported OK straight away, so the polling-rate and SIM
                    // checks below never run for it.
                    ShowOk("Configurations look OK");
                    return;
                } else {
                    // handle forced PSTN
                    if (stu.Plan.PollingProfile.GetPathProfile(MIPCommon.STUMessages.IPFast.IPFastMessage.Path.PSTN_Direct).PathAvailible) {
                        if (!stu.Plan.PollingProfile.GetPathProfile(MIPCommon.STUMessages.IPFast.IPFastMessage.Path.GPRS).PathAvailible
                            && !stu.Plan.PollingProfile.GetPathProfile(MIPCommon.STUMessages.IPFast.IPFastMessage.Path.GPRS_2).PathAvailible
                            && !stu.Plan.PollingProfile.GetPathProfile(MIPCommon.STUMessages.IPFast.IPFastMessage.Path.TenBaseT).PathAvailible) {
                            ShowError("A forced PSTN path is required, but requested IP path will not work for PSTN only device");
                            return;
                        }
                    }
                }
                // This check runs for Premier devices and for other types that passed the PSTN
                // test above. It fails when the plan has more than one polling rate but the
                // firmware's version info lacks multiple poll times.
                if (stu.Plan.PollingProfile.HasMultiplePollingRates())
                    if (!versionInfo.HasMultiplePollTimes) {
                        ShowError("Plan has different polling periods, but the STU firmware does not support it");
                        return;
                    }
                // conditions - check cards
                if (stu.NumSimCards == 0) {
                    if (stu.Plan.PollingProfile.GetPathProfile(MIPCommon.STUMessages.IPFast.IPFastMessage.Path.GPRS).PathAvailible) {
                        ShowError("Your plan requests an IP only polling path, but this STU does not have any Sim cards so you will have no IP connectivity");
                        return;
                    }
                }
                // Example: a device with one card and an optional GPRS_2 path gets a warning, and
                // StatusOk stays true.
                if (stu.NumSimCards < 2) {
                    if (stu.Plan.PollingProfile.GetPathProfile(MIPCommon.STUMessages.IPFast.IPFastMessage.Path.GPRS_2).PathAvailible) {
                        var message = "Your plan contains an IP_2 path, but this STU only has one card";
                        // A required IP_2 path is an error; an optional one only a warning.
                        if (stu.Plan.PollingProfile.GetPathProfile(MIPCommon.STUMessages.IPFast.IPFastMessage.Path.GPRS_2).PathRequired) {
                            ShowError(message);
                        } else {
                            ShowWarning(message);
                        };
                        return;
                    }
                }

                ShowOk("Configurations look OK");
                return;
            } catch (Exception ex) {
                // A failure while checking, for example while reading the plan, becomes a warning.
                // It therefore leaves StatusOk true.
                ShowWarning(ex.Message);
                return;
            }
        }

        /// <param name="message"></param>
        private void ShowOk(String message) {
            statusIcon.Image = IconResources.clean;
            statusMessageLabel.ForeColor = Color.Green;
            statusMessageLabel.Text = message;
            statusOk = true;
        }
        /// <param name="message"></param>
        private void ShowWarning(String message) {
            statusIcon.Image = IconResources.important;
            statusMessageLabel.ForeColor = Color.Orange;
            statusMessageLabel.Text = message;
            // A warning counts as OK for StatusOk; only ShowError sets the flag false.
            statusOk = true;
        }
        /// <param name="message"></param>
        private void ShowError(String message) {
            statusIcon.Image = IconResources.delete1;
            statusMessageLabel.ForeColor = Color.Red;
            statusMessageLabel.Text = message;
            statusOk = false;
        }

        /// <summary>
        /// Blanks only the value labels. The status icon, the message and statusOk keep their
        /// previous values.
        /// </summary>
        private void ClearDevice() {
            modelNameLabel.Text = "No Device";
            versionLabel.Text = "";
            serialNumberLabel.Text = "";
            modemTypeLabel.Text = "";
            simCardCountLabel.Text = "";
            ethernetLabel.Text = "";
            pstnLabel.Text = "";
        }

        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) { if (disposing && (components != null)) { components.Dispose(); }; base.Dispose(disposing); }

        /// <summary>
        /// The layout has 5 columns and 5 rows. Four 20-pixel rows hold the captions and values,
        /// and the last row takes the remaining 32 of the panel's 112 pixels for the status
        /// message, which spans all columns. The status icon spans the first four rows of column 0.
        /// </summary>
        private void InitializeComponent() {
            layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            modemTypeLabel = new System.Windows.Forms.Label();
            serialNumCaption = new System.Windows.Forms.Label();
            versionCaption = new System.Windows.Forms.Label();
            modemCaption = new System.Windows.Forms.Label();
            pstnPortCaption = new System.Windows.Forms.Label();
            ethPortCaption = new System.Windows.Forms.Label();
            simCardsCaption = new System.Windows.Forms.Label();
            productTypeCaption = new System.Windows.Forms.Label();
            modelNameLabel = new System.Windows.Forms.Label();
            versionLabel = new System.Windows.Forms.Label();
            serialNumberLabel = new System.Windows.Forms.Label();
            simCardCountLabel = new System.Windows.Forms.Label();
            ethernetLabel = new System.Windows.Forms.Label();
            pstnLabel = new System.Windows.Forms.Label();
            statusIcon = new System.Windows.Forms.Label();
            statusMessageLabel = new System.Windows.Forms.Label();
            layoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // layoutPanel
            // 
            layoutPanel.ColumnCount = 5;
            layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.93507F));
            layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.06493F));
            layoutPanel.Controls.Add(modemTypeLabel, 2, 3);
            layoutPanel.Controls.Add(serialNumCaption, 1, 0);
            layoutPanel.Controls.Add(versionCaption, 1, 1);
            layoutPanel.Controls.Add(modemCaption, 1, 2);
            layoutPanel.Controls.Add(pstnPortCaption, 3, 2);
            layoutPanel.Controls.Add(ethPortCaption, 3, 1);
            layoutPanel.Controls.Add(simCardsCaption, 1, 3);
            layoutPanel.Controls.Add(productTypeCaption, 3, 0);
            layoutPanel.Controls.Add(modelNameLabel, 2, 0);
            layoutPanel.Controls.Add(versionLabel, 2, 1);
            layoutPanel.Controls.Add(serialNumberLabel, 2, 2);
            layoutPanel.Controls.Add(simCardCountLabel, 4, 0);
            layoutPanel.Controls.Add(ethernetLabel, 4, 1);
            layoutPanel.Controls.Add(pstnLabel, 4, 2);
            layoutPanel.Controls.Add(statusIcon, 0, 0);
            layoutPanel.Controls.Add(statusMessageLabel, 0, 4);
            layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutPanel.Location = new System.Drawing.Point(0, 0);
            layoutPanel.Name = "layoutPanel";
            layoutPanel.RowCount = 5;
            layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            layoutPanel.Size = new System.Drawing.Size(439, 112);
            layoutPanel.TabIndex = 0;
            // 
            // modemTypeLabel
            // 
            modemTypeLabel.AutoSize = true;
            modemTypeLabel.Dock = System.Windows.Forms.DockStyle.Left;
            modemTypeLabel.Location = new System.Drawing.Point(181, 60);
            modemTypeLabel.Name = "modemTypeLabel";
            modemTypeLabel.Size = new System.Drawing.Size(75, 20);
            modemTypeLabel.TabIndex = 14;
            modemTypeLabel.Text = "ModemType";
            modemTypeLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // serialNumCaption
            // 
            serialNumCaption.AutoSize = true;
            serialNumCaption.Dock = System.Windows.Forms.DockStyle.Left;
            serialNumCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serialNumCaption.Location = new System.Drawing.Point(93, 0);
            serialNumCaption.Name = "serialNumCaption";
            serialNumCaption.Size = new System.Drawing.Size(64, 20);
            serialNumCaption.TabIndex = 0;
            serialNumCaption.Text = "Serial Num";
            serialNumCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // versionCaption
            // 
            versionCaption.AutoSize = true;
            versionCaption.Dock = System.Windows.Forms.DockStyle.Left;
            versionCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            versionCaption.Location = new System.Drawing.Point(93, 20);
            versionCaption.Name = "versionCaption";
            versionCaption.Size = new System.Drawing.Size(49, 20);
            versionCaption.TabIndex = 1;
            versionCaption.Text = "Version";
            versionCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // modemCaption
            // 
            modemCaption.AutoSize = true;
            modemCaption.Dock = System.Windows.Forms.DockStyle.Left;
            modemCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            modemCaption.Location = new System.Drawing.Point(93, 40);
            modemCaption.Name = "modemCaption";
            modemCaption.Size = new System.Drawing.Size(59, 20);
            modemCaption.TabIndex = 2;
            modemCaption.Text = "Modem ©";
            modemCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pstnPortCaption
            // 
            pstnPortCaption.AutoSize = true;
            pstnPortCaption.Dock = System.Windows.Forms.DockStyle.Left;
            pstnPortCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pstnPortCaption.Location = new System.Drawing.Point(285, 40);
            pstnPortCaption.Name = "pstnPortCaption";
            pstnPortCaption.Size = new System.Drawing.Size(66, 20);
            pstnPortCaption.TabIndex = 7;
            pstnPortCaption.Text = "PSTN Port";
            pstnPortCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ethPortCaption
            // 
            ethPortCaption.AutoSize = true;
            ethPortCaption.Dock = System.Windows.Forms.DockStyle.Left;
            ethPortCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ethPortCaption.Location = new System.Drawing.Point(285, 20);
            ethPortCaption.Name = "ethPortCaption";
            ethPortCaption.Size = new System.Drawing.Size(81, 20);
            ethPortCaption.TabIndex = 5;
            ethPortCaption.Text = "Eth Port";
            ethPortCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // simCardsCaption
            // 
            simCardsCaption.AutoSize = true;
            simCardsCaption.Dock = System.Windows.Forms.DockStyle.Left;
            simCardsCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            simCardsCaption.Location = new System.Drawing.Point(93, 60);
            simCardsCaption.Name = "simCardsCaption";
            simCardsCaption.Size = new System.Drawing.Size(79, 20);
            simCardsCaption.TabIndex = 3;
            simCardsCaption.Text = "Sim Cards";
            simCardsCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // productTypeCaption
            // 
            productTypeCaption.AutoSize = true;
            productTypeCaption.Dock = System.Windows.Forms.DockStyle.Left;
            productTypeCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            productTypeCaption.Location = new System.Drawing.Point(285, 0);
            productTypeCaption.Name = "productTypeCaption";
            productTypeCaption.Size = new System.Drawing.Size(92, 20);
            productTypeCaption.TabIndex = 4;
            productTypeCaption.Text = "Product Type";
            productTypeCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // modelNameLabel
            // 
            modelNameLabel.AutoSize = true;
            modelNameLabel.Dock = System.Windows.Forms.DockStyle.Left;
            modelNameLabel.Location = new System.Drawing.Point(181, 0);
            modelNameLabel.Name = "modelNameLabel";
            modelNameLabel.Size = new System.Drawing.Size(62, 20);
            modelNameLabel.TabIndex = 8;
            modelNameLabel.Text = "SerialNum";
            modelNameLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // versionLabel
            // 
            versionLabel.AutoSize = true;
            versionLabel.Dock = System.Windows.Forms.DockStyle.Left;
            versionLabel.Location = new System.Drawing.Point(181, 20);
            versionLabel.Name = "versionLabel";
            versionLabel.Size = new System.Drawing.Size(48, 20);
            versionLabel.TabIndex = 9;
            versionLabel.Text = "Version";
            versionLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // serialNumberLabel
            // 
            serialNumberLabel.AutoSize = true;
            serialNumberLabel.Dock = System.Windows.Forms.DockStyle.Left;
            serialNumberLabel.Location = new System.Drawing.Point(181, 40);
            serialNumberLabel.Name = "serialNumberLabel";
            serialNumberLabel.Size = new System.Drawing.Size(56, 20);
            serialNumberLabel.TabIndex = 10;
            serialNumberLabel.Text = "PSTN ©";
            serialNumberLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // simCardCountLabel
            // 
            simCardCountLabel.AutoSize = true;
            simCardCountLabel.Dock = System.Windows.Forms.DockStyle.Left;
            simCardCountLabel.Location = new System.Drawing.Point(385, 0);
            simCardCountLabel.Name = "simCardCountLabel";
            simCardCountLabel.Size = new System.Drawing.Size(37, 20);
            simCardCountLabel.TabIndex = 11;
            simCardCountLabel.Text = "Num";
            simCardCountLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ethernetLabel
            // 
            ethernetLabel.AutoSize = true;
            ethernetLabel.Dock = System.Windows.Forms.DockStyle.Left;
            ethernetLabel.Location = new System.Drawing.Point(385, 20);
            ethernetLabel.Name = "ethernetLabel";
            ethernetLabel.Size = new System.Drawing.Size(50, 20);
            ethernetLabel.TabIndex = 12;
            ethernetLabel.Text = "Eth Port";
            ethernetLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pstnLabel
            // 
            pstnLabel.AutoSize = true;
            pstnLabel.Dock = System.Windows.Forms.DockStyle.Left;
            pstnLabel.Location = new System.Drawing.Point(385, 40);
            pstnLabel.Name = "pstnLabel";
            pstnLabel.Size = new System.Drawing.Size(39, 20);
            pstnLabel.TabIndex = 13;
            pstnLabel.Text = "PSTN";
            pstnLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statusIcon
            // 
            statusIcon.Dock = System.Windows.Forms.DockStyle.Left;
            statusIcon.Image = IconResources.clean;
            statusIcon.Location = new System.Drawing.Point(3, 0);
            statusIcon.Name = "statusIcon";
            layoutPanel.SetRowSpan(statusIcon, 4);
            statusIcon.Size = new System.Drawing.Size(64, 80);
            statusIcon.TabIndex = 15;
            // 
            // statusMessageLabel
            // 
            statusMessageLabel.AutoSize = true;
            layoutPanel.SetColumnSpan(statusMessageLabel, 5);
            statusMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            statusMessageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            statusMessageLabel.ForeColor = System.Drawing.Color.Green;
            statusMessageLabel.Location = new System.Drawing.Point(3, 80);
            statusMessageLabel.Name = "statusMessageLabel";
            statusMessageLabel.Size = new System.Drawing.Size(433, 32);
            statusMessageLabel.TabIndex = 16;
            statusMessageLabel.Text = "Configurations look OK";
            statusMessageLabel.TextAlign = ContentAlignment.BottomCenter;
            // 
            // StuStatusPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            Controls.Add(layoutPanel);
            Name = "(Data partial control)";
            Size = new System.Drawing.Size(439, 112);
            layoutPanel.ResumeLayout(false);
            layoutPanel.PerformLayout();
            ResumeLayout(false);
        }

        private IContainer components;
        private TableLayoutPanel layoutPanel;
        private Label serialNumCaption;
        private Label versionCaption;
        private Label modemCaption;
        private Label pstnPortCaption;
        private Label ethPortCaption;
        private Label simCardsCaption;
        private Label productTypeCaption;
        private Label modemTypeLabel;
        private Label modelNameLabel;
        private Label versionLabel;
        private Label serialNumberLabel;
        private Label simCardCountLabel;
        private Label ethernetLabel;
        private Label pstnLabel;
        private Label statusIcon;
        private Label statusMessageLabel;
        /// <summary>
        /// Starts true, so StatusOk reports OK before any device has been checked.
        /// </summary>
        private Boolean statusOk = true;
    }
}

namespace LogViewer
{
    partial class PhoneNumberDialog
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            primaryCheckBox = new global::System.Windows.Forms.CheckBox();
            backupCheckBox = new global::System.Windows.Forms.CheckBox();
            primaryTextBox = new global::System.Windows.Forms.TextBox();
            backupTextBox = new global::System.Windows.Forms.TextBox();
            optionsGroupBox = new global::System.Windows.Forms.GroupBox();
            scheduleComboBox = new ResetOptionComboBox();
            automaticNoteLabel = new global::System.Windows.Forms.Label();
            automaticRadioButton = new global::System.Windows.Forms.RadioButton();
            sendNumbersRadioButton = new global::System.Windows.Forms.RadioButton();
            okButton = new global::System.Windows.Forms.Button();
            cancelButton = new global::System.Windows.Forms.Button();
            infoPanel = new global::System.Windows.Forms.Panel();
            infoLabel = new global::System.Windows.Forms.Label();
            optionsGroupBox.SuspendLayout();
            infoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // primaryCheckBox
            // 
            primaryCheckBox.AutoSize = true;
            primaryCheckBox.Checked = true;
            primaryCheckBox.CheckState = global::System.Windows.Forms.CheckState.Checked;
            primaryCheckBox.Location = new global::System.Drawing.Point(56, 42);
            primaryCheckBox.Name = "primaryCheckBox";
            primaryCheckBox.Size = new global::System.Drawing.Size(82, 17);
            primaryCheckBox.TabIndex = 0;
            primaryCheckBox.Text = "Primary #:";
            primaryCheckBox.UseVisualStyleBackColor = true;
            primaryCheckBox.CheckedChanged += new global::System.EventHandler(this.Option_CheckedChanged);
            // 
            // backupCheckBox
            // 
            backupCheckBox.AutoSize = true;
            backupCheckBox.Checked = true;
            backupCheckBox.CheckState = global::System.Windows.Forms.CheckState.Checked;
            backupCheckBox.Location = new global::System.Drawing.Point(56, 68);
            backupCheckBox.Name = "backupCheckBox";
            backupCheckBox.Size = new global::System.Drawing.Size(85, 17);
            backupCheckBox.TabIndex = 1;
            backupCheckBox.Text = "Backup #:";
            backupCheckBox.UseVisualStyleBackColor = true;
            backupCheckBox.CheckedChanged += new global::System.EventHandler(this.Option_CheckedChanged);
            // 
            // primaryTextBox
            // 
            primaryTextBox.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right)));
            primaryTextBox.Location = new global::System.Drawing.Point(148, 40);
            primaryTextBox.Name = "primaryTextBox";
            primaryTextBox.Size = new global::System.Drawing.Size(241, 20);
            primaryTextBox.TabIndex = 2;
            primaryTextBox.Validated += new global::System.EventHandler(this.PhoneTextBox_Validated);
            // 
            // backupTextBox
            // 
            backupTextBox.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right)));
            backupTextBox.Location = new global::System.Drawing.Point(148, 66);
            backupTextBox.Name = "backupTextBox";
            backupTextBox.Size = new global::System.Drawing.Size(241, 20);
            backupTextBox.TabIndex = 3;
            backupTextBox.Validated += new global::System.EventHandler(this.PhoneTextBox_Validated);
            // 
            // optionsGroupBox
            // 
            optionsGroupBox.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right)));
            optionsGroupBox.Controls.Add(scheduleComboBox);
            optionsGroupBox.Controls.Add(automaticNoteLabel);
            optionsGroupBox.Controls.Add(automaticRadioButton);
            optionsGroupBox.Controls.Add(sendNumbersRadioButton);
            optionsGroupBox.Controls.Add(primaryCheckBox);
            optionsGroupBox.Controls.Add(backupTextBox);
            optionsGroupBox.Controls.Add(backupCheckBox);
            optionsGroupBox.Controls.Add(primaryTextBox);
            optionsGroupBox.Location = new global::System.Drawing.Point(122, 2);
            optionsGroupBox.Name = "optionsGroupBox";
            optionsGroupBox.Size = new global::System.Drawing.Size(398, 179);
            optionsGroupBox.TabIndex = 4;
            optionsGroupBox.TabStop = false;
            optionsGroupBox.Text = "Hard Reset... Options";
            // 
            // scheduleComboBox
            // 
            scheduleComboBox.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right)));
            scheduleComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            scheduleComboBox.FormattingEnabled = true;
            scheduleComboBox.Items.AddRange(new global::System.Object[] {
            "Daily @ 1am",
            "Every 4 hours",
            "Every 8 hours",
            "Every 12 hours",
            "Daily",
            "Every 2 days"});
            scheduleComboBox.Location = new global::System.Drawing.Point(148, 102);
            scheduleComboBox.Name = "scheduleComboBox";
            scheduleComboBox.Size = new global::System.Drawing.Size(241, 21);
            scheduleComboBox.TabIndex = 8;
            // 
            // automaticNoteLabel
            // 
            automaticNoteLabel.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right)));
            automaticNoteLabel.Font = new global::System.Drawing.Font("Flama", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            automaticNoteLabel.ForeColor = global::System.Drawing.Color.DimGray;
            automaticNoteLabel.Location = new global::System.Drawing.Point(16, 130);
            automaticNoteLabel.Name = "automaticNoteLabel";
            automaticNoteLabel.Size = new global::System.Drawing.Size(376, 41);
            automaticNoteLabel.TabIndex = 7;
            automaticNoteLabel.Text = "This will automatically cause a \"Re-Registration\" and ensure your phone number is" +
            " used for call filtering.";
            // 
            // automaticRadioButton
            // 
            automaticRadioButton.AutoSize = true;
            automaticRadioButton.Location = new global::System.Drawing.Point(16, 103);
            automaticRadioButton.Name = "automaticRadioButton";
            automaticRadioButton.Size = new global::System.Drawing.Size(125, 17);
            automaticRadioButton.TabIndex = 5;
            automaticRadioButton.Text = "Automatic every...";
            automaticRadioButton.UseVisualStyleBackColor = true;
            // 
            // sendNumbersRadioButton
            // 
            sendNumbersRadioButton.AutoSize = true;
            sendNumbersRadioButton.Checked = true;
            sendNumbersRadioButton.Location = new global::System.Drawing.Point(16, 19);
            sendNumbersRadioButton.Name = "sendNumbersRadioButton";
            sendNumbersRadioButton.Size = new global::System.Drawing.Size(94, 17);
            sendNumbersRadioButton.TabIndex = 4;
            sendNumbersRadioButton.TabStop = true;
            sendNumbersRadioButton.Text = "Send Numbers:";
            sendNumbersRadioButton.UseVisualStyleBackColor = true;
            sendNumbersRadioButton.CheckedChanged += new global::System.EventHandler(this.Option_CheckedChanged);
            // 
            // okButton
            // 
            okButton.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            okButton.Location = new global::System.Drawing.Point(445, 187);
            okButton.Name = "okButton";
            okButton.Size = new global::System.Drawing.Size(75, 23);
            okButton.TabIndex = 5;
            okButton.Text = "Do it...";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new global::System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            cancelButton.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            cancelButton.Location = new global::System.Drawing.Point(364, 187);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new global::System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 6;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new global::System.EventHandler(this.cancelButton_Click);
            // 
            // infoPanel
            // 
            infoPanel.BackColor = global::System.Drawing.Color.DimGray;
            infoPanel.Controls.Add(infoLabel);
            infoPanel.Dock = global::System.Windows.Forms.DockStyle.Left;
            infoPanel.Location = new global::System.Drawing.Point(0, 0);
            infoPanel.Name = "infoPanel";
            infoPanel.Padding = new global::System.Windows.Forms.Padding(4, 24, 4, 4);
            infoPanel.Size = new global::System.Drawing.Size(120, 214);
            infoPanel.TabIndex = 10;
            // 
            // infoLabel
            // 
            infoLabel.Dock = global::System.Windows.Forms.DockStyle.Top;
            infoLabel.Font = new global::System.Drawing.Font("Flama", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            infoLabel.ForeColor = global::System.Drawing.Color.White;
            infoLabel.Location = new global::System.Drawing.Point(4, 24);
            infoLabel.Name = "infoLabel";
            infoLabel.Size = new global::System.Drawing.Size(112, 181);
            infoLabel.TabIndex = 0;
            infoLabel.Text = "This function allows you to automatically send a numbered SIM reset to your device" +
            ".\r\n\r\nSome phone numbers are registered regardless of location, others have to b" +
            "e registered with a nearby tower.\r\n\r\nThis is one of the easiest ways to solve" +
            " the problem.";
            // 
            // PhoneNumberDialog
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(524, 214);
            this.Controls.Add(infoPanel);
            this.Controls.Add(cancelButton);
            this.Controls.Add(okButton);
            this.Controls.Add(optionsGroupBox);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HardReset";
            this.Text = "Schedule a Hard Reset...";
            optionsGroupBox.ResumeLayout(false);
            optionsGroupBox.PerformLayout();
            infoPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private global::System.Windows.Forms.CheckBox primaryCheckBox;
        private global::System.Windows.Forms.CheckBox backupCheckBox;
        private global::System.Windows.Forms.TextBox primaryTextBox;
        private global::System.Windows.Forms.TextBox backupTextBox;
        private global::System.Windows.Forms.GroupBox optionsGroupBox;
        private global::System.Windows.Forms.RadioButton automaticRadioButton;
        private global::System.Windows.Forms.RadioButton sendNumbersRadioButton;
        private global::System.Windows.Forms.Button okButton;
        private global::System.Windows.Forms.Button cancelButton;
        private global::System.Windows.Forms.Label automaticNoteLabel;
        private global::System.Windows.Forms.Panel infoPanel;
        private global::System.Windows.Forms.Label infoLabel;
        private ResetOptionComboBox scheduleComboBox;
    }
}

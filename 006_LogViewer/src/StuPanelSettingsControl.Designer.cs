namespace LogViewer
{
    partial class StuPanelSettingsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._labelPanelComms = new System.Windows.Forms.Label();
            this._labelReportingFormat = new System.Windows.Forms.Label();
            this._labelScan = new System.Windows.Forms.Label();
            this._bindingSourceSTU = new System.Windows.Forms.BindingSource(this.components);
            this._comboBoxAvailableReportFormats = new System.Windows.Forms.ComboBox();
            this._checkBoxTamper = new System.Windows.Forms.CheckBox();
            this._comboBoxPanelCom = new System.Windows.Forms.ComboBox();
            this._labelSerialIndex = new System.Windows.Forms.Label();
            this._comboBoxSerialIndex = new System.Windows.Forms.ComboBox();
            this._maskedTextBoxScan = new PhoneNumberBox();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSourceSTU)).BeginInit();
            this.SuspendLayout();
            // 
            // _labelPanelComms
            // 
            this._labelPanelComms.AutoSize = true;
            this._labelPanelComms.Location = new System.Drawing.Point(3, 3);
            this._labelPanelComms.Name = StringTable.ReadString(63099);
            this._labelPanelComms.Size = new System.Drawing.Size(114, 13);
            this._labelPanelComms.TabIndex = 0;
            this._labelPanelComms.Text = StringTable.ReadString(36470);
            // 
            // _labelReportingFormat
            // 
            this._labelReportingFormat.AutoSize = true;
            this._labelReportingFormat.Location = new System.Drawing.Point(3, 83);
            this._labelReportingFormat.Name = StringTable.ReadString(36282);
            this._labelReportingFormat.Size = new System.Drawing.Size(88, 13);
            this._labelReportingFormat.TabIndex = 17;
            this._labelReportingFormat.Text = StringTable.ReadString(17827);
            // 
            // _labelScan
            // 
            this._labelScan.AutoSize = true;
            this._labelScan.Location = new System.Drawing.Point(3, 58);
            this._labelScan.Name = StringTable.ReadString(34335);
            this._labelScan.Size = new System.Drawing.Size(61, 13);
            this._labelScan.TabIndex = 8;
            this._labelScan.Text = StringTable.ReadString(404);
            // 
            // _bindingSourceSTU
            // 
            this._bindingSourceSTU.DataSource = typeof(MIPCommon.Domain.STU);
            // 
            // _comboBoxAvailableReportFormats
            // 
            this._comboBoxAvailableReportFormats.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._comboBoxAvailableReportFormats.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(34117), this._bindingSourceSTU, StringTable.ReadString(30304), true));
            this._comboBoxAvailableReportFormats.FormattingEnabled = true;
            this._comboBoxAvailableReportFormats.Location = new System.Drawing.Point(122, 80);
            this._comboBoxAvailableReportFormats.Name = StringTable.ReadString(36212);
            this._comboBoxAvailableReportFormats.Size = new System.Drawing.Size(170, 21);
            this._comboBoxAvailableReportFormats.TabIndex = 25;
            // 
            // _checkBoxTamper
            // 
            this._checkBoxTamper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._checkBoxTamper.AutoSize = true;
            this._checkBoxTamper.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._bindingSourceSTU, StringTable.ReadString(30209), true));
            this._checkBoxTamper.Location = new System.Drawing.Point(185, 57);
            this._checkBoxTamper.Name = StringTable.ReadString(63136);
            this._checkBoxTamper.Size = new System.Drawing.Size(110, 17);
            this._checkBoxTamper.TabIndex = 23;
            this._checkBoxTamper.Text = StringTable.ReadString(63177);
            this._checkBoxTamper.UseVisualStyleBackColor = true;
            // 
            // _comboBoxPanelCom
            // 
            this._comboBoxPanelCom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._comboBoxPanelCom.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4066), this._bindingSourceSTU, StringTable.ReadString(63214), true));
            this._comboBoxPanelCom.FormattingEnabled = true;
            this._comboBoxPanelCom.Location = new System.Drawing.Point(122, 0);
            this._comboBoxPanelCom.Name = StringTable.ReadString(36402);
            this._comboBoxPanelCom.Size = new System.Drawing.Size(170, 21);
            this._comboBoxPanelCom.Sorted = true;
            this._comboBoxPanelCom.TabIndex = 26;
            this._comboBoxPanelCom.SelectedIndexChanged += new System.EventHandler(this._comboBoxPanelCom_SelectedIndexChanged);
            // 
            // _labelSerialIndex
            // 
            this._labelSerialIndex.AutoSize = true;
            this._labelSerialIndex.Location = new System.Drawing.Point(3, 31);
            this._labelSerialIndex.Name = StringTable.ReadString(63247);
            this._labelSerialIndex.Size = new System.Drawing.Size(78, 13);
            this._labelSerialIndex.TabIndex = 27;
            this._labelSerialIndex.Text = StringTable.ReadString(63284);
            // 
            // _comboBoxSerialIndex
            // 
            this._comboBoxSerialIndex.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4066), this._bindingSourceSTU, StringTable.ReadString(63317), true));
            this._comboBoxSerialIndex.FormattingEnabled = true;
            this._comboBoxSerialIndex.Location = new System.Drawing.Point(122, 27);
            this._comboBoxSerialIndex.Name = StringTable.ReadString(63340);
            this._comboBoxSerialIndex.Size = new System.Drawing.Size(170, 21);
            this._comboBoxSerialIndex.TabIndex = 28;
            // 
            // _maskedTextBoxScan
            // 
            this._maskedTextBoxScan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._maskedTextBoxScan.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(3570), this._bindingSourceSTU, StringTable.ReadString(992), true));
            this._maskedTextBoxScan.Enabled = false;
            this._maskedTextBoxScan.Location = new System.Drawing.Point(123, 55);
            this._maskedTextBoxScan.Mask = StringTable.ReadString(34287);
            this._maskedTextBoxScan.Name = StringTable.ReadString(34304);
            this._maskedTextBoxScan.Size = new System.Drawing.Size(53, 20);
            this._maskedTextBoxScan.TabIndex = 24;
            // 
            // StuPanelSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._comboBoxSerialIndex);
            this.Controls.Add(this._labelSerialIndex);
            this.Controls.Add(this._comboBoxPanelCom);
            this.Controls.Add(this._comboBoxAvailableReportFormats);
            this.Controls.Add(this._maskedTextBoxScan);
            this.Controls.Add(this._checkBoxTamper);
            this.Controls.Add(this._labelPanelComms);
            this.Controls.Add(this._labelReportingFormat);
            this.Controls.Add(this._labelScan);
            this.Name = StringTable.ReadString(63381);
            this.Size = new System.Drawing.Size(295, 110);
            ((System.ComponentModel.ISupportInitialize)(this._bindingSourceSTU)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.BindingSource _bindingSourceSTU;
        private System.Windows.Forms.Label _labelPanelComms;
        private System.Windows.Forms.Label _labelReportingFormat;
        private System.Windows.Forms.Label _labelScan;
        private System.Windows.Forms.ComboBox _comboBoxAvailableReportFormats;
        private PhoneNumberBox _maskedTextBoxScan;
        private System.Windows.Forms.CheckBox _checkBoxTamper;
        private System.Windows.Forms.ComboBox _comboBoxPanelCom;
        private System.Windows.Forms.Label _labelSerialIndex;
        private System.Windows.Forms.ComboBox _comboBoxSerialIndex;
    }
}

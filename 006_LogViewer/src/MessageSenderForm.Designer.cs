namespace LogViewer
{
    partial class MessageSenderForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.topPanel = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonSet = new System.Windows.Forms.Button();
            this._txtCPoint = new global::LogViewer.PhoneNumberBox();
            this.maskLabel1 = new System.Windows.Forms.Label();
            this.gbTransitionType = new System.Windows.Forms.GroupBox();
            this.rbOnOff = new System.Windows.Forms.RadioButton();
            this.rbOn = new System.Windows.Forms.RadioButton();
            this.rbOff = new System.Windows.Forms.RadioButton();
            this.gbMessageFormat = new System.Windows.Forms.GroupBox();
            this.radioMinADEMCO = new System.Windows.Forms.RadioButton();
            this.rbADEMCO = new System.Windows.Forms.RadioButton();
            this.rbPointType = new System.Windows.Forms.RadioButton();
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.activeMessagesTab = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlActiveMessages = new DevExpress.XtraGrid.GridControl();
            this.activeMessagesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewActiveMessages = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAMInstrumentImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTraceCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMessage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemComboBoxQSMType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.irfTab = new DevExpress.XtraTab.XtraTabPage();
            this.irfPanel = new System.Windows.Forms.Panel();
            this.cbModuleType = new System.Windows.Forms.ComboBox();
            this._txtArea = new System.Windows.Forms.TextBox();
            this.lblArea = new System.Windows.Forms.Label();
            this._txtZone = new System.Windows.Forms.TextBox();
            this.lblZone = new System.Windows.Forms.Label();
            this._txtModule = new System.Windows.Forms.TextBox();
            this.lblModule = new System.Windows.Forms.Label();
            this.lblModuleType = new System.Windows.Forms.Label();
            this.acctPanel = new System.Windows.Forms.Panel();
            this._txtUDL = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this._txtDigit2 = new System.Windows.Forms.TextBox();
            this.lblZ = new System.Windows.Forms.Label();
            this._txtName = new System.Windows.Forms.TextBox();
            this.lblDigit3and4 = new System.Windows.Forms.Label();
            this.topPanel.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gbTransitionType.SuspendLayout();
            this.gbMessageFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            this.activeMessagesTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlActiveMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeMessagesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewActiveMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxQSMType)).BeginInit();
            this.irfTab.SuspendLayout();
            this.irfPanel.SuspendLayout();
            this.acctPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.groupBox4);
            this.topPanel.Controls.Add(this.gbTransitionType);
            this.topPanel.Controls.Add(this.gbMessageFormat);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = StringTable.ReadString(102757);
            this.topPanel.Size = new System.Drawing.Size(701, 100);
            this.topPanel.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.buttonSet);
            this.groupBox4.Controls.Add(this._txtCPoint);
            this.groupBox4.Controls.Add(this.maskLabel1);
            this.groupBox4.Location = new System.Drawing.Point(394, 5);
            this.groupBox4.Name = StringTable.ReadString(102790);
            this.groupBox4.Size = new System.Drawing.Size(295, 87);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "ADEMCO Contact ID";
            // 
            // buttonSet
            // 
            this.buttonSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSet.Image = global::LogViewer.IconResources.agt_fore_green;
            this.buttonSet.Location = new System.Drawing.Point(219, 58);
            this.buttonSet.Name = StringTable.ReadString(1329);
            this.buttonSet.Size = new System.Drawing.Size(70, 23);
            this.buttonSet.TabIndex = 7;
            this.buttonSet.Text = "Send";
            this.buttonSet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.CommandButton_Click);
            // 
            // _txtCPoint
            // 
            this._txtCPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._txtCPoint.Location = new System.Drawing.Point(219, 19);
            this._txtCPoint.Mask = "9999";
            this._txtCPoint.Name = StringTable.ReadString(34304);
            this._txtCPoint.Size = new System.Drawing.Size(70, 20);
            this._txtCPoint.TabIndex = 1;
            // 
            // maskLabel1
            // 
            this.maskLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.maskLabel1.AutoSize = true;
            this.maskLabel1.Location = new System.Drawing.Point(152, 23);
            this.maskLabel1.Name = StringTable.ReadString(34335);
            this.maskLabel1.Size = new System.Drawing.Size(61, 13);
            this.maskLabel1.TabIndex = 0;
            this.maskLabel1.Text = "C Point (*C)";
            // 
            // gbTransitionType
            // 
            this.gbTransitionType.Controls.Add(this.rbOnOff);
            this.gbTransitionType.Controls.Add(this.rbOn);
            this.gbTransitionType.Controls.Add(this.rbOff);
            this.gbTransitionType.Location = new System.Drawing.Point(188, 5);
            this.gbTransitionType.Name = StringTable.ReadString(102832);
            this.gbTransitionType.Size = new System.Drawing.Size(200, 87);
            this.gbTransitionType.TabIndex = 1;
            this.gbTransitionType.TabStop = false;
            this.gbTransitionType.Text = "Desired State";
            // 
            // rbOnOff
            // 
            this.rbOnOff.AutoSize = true;
            this.rbOnOff.Location = new System.Drawing.Point(24, 64);
            this.rbOnOff.Name = StringTable.ReadString(102882);
            this.rbOnOff.Size = new System.Drawing.Size(86, 17);
            this.rbOnOff.TabIndex = 3;
            this.rbOnOff.Text = "On or Off";
            this.rbOnOff.UseVisualStyleBackColor = true;
            // 
            // rbOn
            // 
            this.rbOn.AutoSize = true;
            this.rbOn.Location = new System.Drawing.Point(24, 41);
            this.rbOn.Name = StringTable.ReadString(102950);
            this.rbOn.Size = new System.Drawing.Size(75, 17);
            this.rbOn.TabIndex = 2;
            this.rbOn.Text = "Test State";
            this.rbOn.UseVisualStyleBackColor = true;
            // 
            // rbOff
            // 
            this.rbOff.AutoSize = true;
            this.rbOff.Checked = true;
            this.rbOff.Location = new System.Drawing.Point(24, 19);
            this.rbOff.Name = StringTable.ReadString(103010);
            this.rbOff.Size = new System.Drawing.Size(112, 17);
            this.rbOff.TabIndex = 1;
            this.rbOff.TabStop = true;
            this.rbOff.Text = "On or Off (Coded)";
            this.rbOff.UseVisualStyleBackColor = true;
            // 
            // gbMessageFormat
            // 
            this.gbMessageFormat.Controls.Add(this.radioMinADEMCO);
            this.gbMessageFormat.Controls.Add(this.rbADEMCO);
            this.gbMessageFormat.Controls.Add(this.rbPointType);
            this.gbMessageFormat.Location = new System.Drawing.Point(12, 5);
            this.gbMessageFormat.Name = StringTable.ReadString(103090);
            this.gbMessageFormat.Size = new System.Drawing.Size(170, 87);
            this.gbMessageFormat.TabIndex = 0;
            this.gbMessageFormat.TabStop = false;
            this.gbMessageFormat.Text = "Message Format";
            // 
            // radioMinADEMCO
            // 
            this.radioMinADEMCO.AutoSize = true;
            this.radioMinADEMCO.Location = new System.Drawing.Point(34, 64);
            this.radioMinADEMCO.Name = StringTable.ReadString(103152);
            this.radioMinADEMCO.Size = new System.Drawing.Size(83, 17);
            this.radioMinADEMCO.TabIndex = 2;
            this.radioMinADEMCO.TabStop = true;
            this.radioMinADEMCO.Text = "Miniature ID";
            this.radioMinADEMCO.UseVisualStyleBackColor = true;
            this.radioMinADEMCO.Click += new System.EventHandler(this.FormatRadioButtonGroup_Changed);
            // 
            // rbADEMCO
            // 
            this.rbADEMCO.AutoSize = true;
            this.rbADEMCO.Location = new System.Drawing.Point(34, 41);
            this.rbADEMCO.Name = StringTable.ReadString(103218);
            this.rbADEMCO.Size = new System.Drawing.Size(59, 17);
            this.rbADEMCO.TabIndex = 1;
            this.rbADEMCO.Text = "ADEMCO";
            this.rbADEMCO.UseVisualStyleBackColor = true;
            this.rbADEMCO.Click += new System.EventHandler(this.FormatRadioButtonGroup_Changed);
            // 
            // rbPointType
            // 
            this.rbPointType.AutoSize = true;
            this.rbPointType.Checked = true;
            this.rbPointType.Location = new System.Drawing.Point(34, 19);
            this.rbPointType.Name = StringTable.ReadString(103266);
            this.rbPointType.Size = new System.Drawing.Size(76, 17);
            this.rbPointType.TabIndex = 0;
            this.rbPointType.TabStop = true;
            this.rbPointType.Text = "Point Type";
            this.rbPointType.UseVisualStyleBackColor = true;
            this.rbPointType.Click += new System.EventHandler(this.FormatRadioButtonGroup_Changed);
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl2.Location = new System.Drawing.Point(0, 100);
            this.xtraTabControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControl2.LookAndFeel.UseWindowsXPTheme = true;
            this.xtraTabControl2.Name = "metroTabControl1";
            this.xtraTabControl2.SelectedTabPage = this.activeMessagesTab;
            this.xtraTabControl2.Size = new System.Drawing.Size(701, 333);
            this.xtraTabControl2.TabIndex = 1;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.activeMessagesTab,
            this.irfTab});
            // 
            // activeMessagesTab
            // 
            this.activeMessagesTab.Controls.Add(this.gridControlActiveMessages);
            this.activeMessagesTab.Name = StringTable.ReadString(103326);
            this.activeMessagesTab.Size = new System.Drawing.Size(693, 305);
            this.activeMessagesTab.Text = "Active Messages";
            // 
            // gridControlActiveMessages
            // 
            this.gridControlActiveMessages.DataSource = this.activeMessagesBindingSource;
            this.gridControlActiveMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlActiveMessages.Location = new System.Drawing.Point(0, 0);
            this.gridControlActiveMessages.LookAndFeel.SkinName = StringTable.ReadString(64909);
            this.gridControlActiveMessages.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControlActiveMessages.LookAndFeel.UseWindowsXPTheme = true;
            this.gridControlActiveMessages.MainView = this.gridViewActiveMessages;
            this.gridControlActiveMessages.Name = StringTable.ReadString(103404);
            this.gridControlActiveMessages.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemComboBoxQSMType});
            this.gridControlActiveMessages.Size = new System.Drawing.Size(693, 305);
            this.gridControlActiveMessages.TabIndex = 12;
            this.gridControlActiveMessages.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewActiveMessages});
            // 
            // activeMessagesBindingSource
            // 
            this.activeMessagesBindingSource.DataSource = typeof(MIPCommon.Domain.ServerGeneratedMessage);
            // 
            // gridViewActiveMessages
            // 
            this.gridViewActiveMessages.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAMInstrumentImage,
            this.colTraceCode,
            this.colMessage});
            this.gridViewActiveMessages.GridControl = this.gridControlActiveMessages;
            this.gridViewActiveMessages.Name = StringTable.ReadString(103445);
            this.gridViewActiveMessages.OptionsBehavior.Editable = false;
            this.gridViewActiveMessages.OptionsCustomization.AllowFilter = false;
            this.gridViewActiveMessages.OptionsCustomization.AllowGroup = false;
            this.gridViewActiveMessages.OptionsMenu.EnableColumnMenu = false;
            this.gridViewActiveMessages.OptionsView.ShowGroupPanel = false;
            // 
            // colAMInstrumentImage
            // 
            this.colAMInstrumentImage.FieldName = StringTable.ReadString(60270);
            this.colAMInstrumentImage.Name = StringTable.ReadString(60285);
            this.colAMInstrumentImage.OptionsColumn.FixedWidth = true;
            this.colAMInstrumentImage.Visible = true;
            this.colAMInstrumentImage.VisibleIndex = 0;
            // 
            // colTraceCode
            // 
            this.colTraceCode.FieldName = StringTable.ReadString(103494);
            this.colTraceCode.Name = StringTable.ReadString(103517);
            this.colTraceCode.OptionsColumn.FixedWidth = true;
            this.colTraceCode.Visible = true;
            this.colTraceCode.VisibleIndex = 1;
            this.colTraceCode.Width = 165;
            // 
            // colMessage
            // 
            this.colMessage.FieldName = StringTable.ReadString(37284);
            this.colMessage.Name = StringTable.ReadString(60306);
            this.colMessage.Visible = true;
            this.colMessage.VisibleIndex = 2;
            this.colMessage.Width = 403;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.ReadString(33676), "Name", 66, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code", 66, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Far)});
            this.repositoryItemLookUpEdit1.DisplayMember = "Name";
            this.repositoryItemLookUpEdit1.Name = StringTable.ReadString(65282);
            // 
            // repositoryItemComboBoxQSMType
            // 
            this.repositoryItemComboBoxQSMType.AutoHeight = false;
            this.repositoryItemComboBoxQSMType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxQSMType.Name = StringTable.ReadString(65299);
            // 
            // irfTab
            // 
            this.irfTab.Controls.Add(this.irfPanel);
            this.irfTab.Controls.Add(this.acctPanel);
            this.irfTab.Name = StringTable.ReadString(103546);
            this.irfTab.Size = new System.Drawing.Size(693, 305);
            this.irfTab.Text = "IRF 3000";
            // 
            // irfPanel
            // 
            this.irfPanel.Controls.Add(this.cbModuleType);
            this.irfPanel.Controls.Add(this._txtArea);
            this.irfPanel.Controls.Add(this.lblArea);
            this.irfPanel.Controls.Add(this._txtZone);
            this.irfPanel.Controls.Add(this.lblZone);
            this.irfPanel.Controls.Add(this._txtModule);
            this.irfPanel.Controls.Add(this.lblModule);
            this.irfPanel.Controls.Add(this.lblModuleType);
            this.irfPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.irfPanel.Location = new System.Drawing.Point(0, 97);
            this.irfPanel.Name = StringTable.ReadString(103620);
            this.irfPanel.Size = new System.Drawing.Size(693, 97);
            this.irfPanel.TabIndex = 1;
            this.irfPanel.Visible = false;
            // 
            // cbModuleType
            // 
            this.cbModuleType.FormattingEnabled = true;
            this.cbModuleType.Location = new System.Drawing.Point(99, 9);
            this.cbModuleType.Name = StringTable.ReadString(103651);
            this.cbModuleType.Size = new System.Drawing.Size(55, 21);
            this.cbModuleType.TabIndex = 14;
            // 
            // _txtArea
            // 
            this._txtArea.Location = new System.Drawing.Point(219, 9);
            this._txtArea.Name = StringTable.ReadString(103682);
            this._txtArea.Size = new System.Drawing.Size(55, 20);
            this._txtArea.TabIndex = 13;
            this._txtArea.Text = "0";
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(184, 13);
            this.lblArea.Name = StringTable.ReadString(12610);
            this.lblArea.Size = new System.Drawing.Size(29, 13);
            this.lblArea.TabIndex = 12;
            this.lblArea.Text = "Area";
            // 
            // _txtZone
            // 
            this._txtZone.Location = new System.Drawing.Point(99, 61);
            this._txtZone.Name = StringTable.ReadString(103728);
            this._txtZone.Size = new System.Drawing.Size(55, 20);
            this._txtZone.TabIndex = 11;
            this._txtZone.Text = "0";
            // 
            // lblZone
            // 
            this.lblZone.AutoSize = true;
            this.lblZone.Location = new System.Drawing.Point(12, 64);
            this.lblZone.Name = StringTable.ReadString(14393);
            this.lblZone.Size = new System.Drawing.Size(72, 13);
            this.lblZone.TabIndex = 10;
            this.lblZone.Text = "IRF Zone Ref";
            // 
            // _txtModule
            // 
            this._txtModule.Location = new System.Drawing.Point(99, 35);
            this._txtModule.Name = StringTable.ReadString(103788);
            this._txtModule.Size = new System.Drawing.Size(55, 20);
            this._txtModule.TabIndex = 9;
            this._txtModule.Text = "0";
            // 
            // lblModule
            // 
            this.lblModule.AutoSize = true;
            this.lblModule.Location = new System.Drawing.Point(12, 38);
            this.lblModule.Name = StringTable.ReadString(103829);
            this.lblModule.Size = new System.Drawing.Size(82, 13);
            this.lblModule.TabIndex = 8;
            this.lblModule.Text = "IRF Module Ref";
            // 
            // lblModuleType
            // 
            this.lblModuleType.AutoSize = true;
            this.lblModuleType.Location = new System.Drawing.Point(12, 12);
            this.lblModuleType.Name = StringTable.ReadString(103887);
            this.lblModuleType.Size = new System.Drawing.Size(69, 13);
            this.lblModuleType.TabIndex = 6;
            this.lblModuleType.Text = "IRF Module";
            // 
            // acctPanel
            // 
            this.acctPanel.Controls.Add(this._txtUDL);
            this.acctPanel.Controls.Add(this.lblCode);
            this.acctPanel.Controls.Add(this._txtDigit2);
            this.acctPanel.Controls.Add(this.lblZ);
            this.acctPanel.Controls.Add(this._txtName);
            this.acctPanel.Controls.Add(this.lblDigit3and4);
            this.acctPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.acctPanel.Location = new System.Drawing.Point(0, 0);
            this.acctPanel.Name = StringTable.ReadString(103929);
            this.acctPanel.Size = new System.Drawing.Size(693, 97);
            this.acctPanel.TabIndex = 0;
            // 
            // _txtUDL
            // 
            this._txtUDL.Location = new System.Drawing.Point(49, 61);
            this._txtUDL.Name = StringTable.ReadString(103966);
            this._txtUDL.Size = new System.Drawing.Size(55, 20);
            this._txtUDL.TabIndex = 5;
            this._txtUDL.Text = "0";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(12, 64);
            this.lblCode.Name = StringTable.ReadString(104005);
            this.lblCode.Size = new System.Drawing.Size(31, 13);
            this.lblCode.TabIndex = 4;
            this.lblCode.Text = "Type";
            // 
            // _txtDigit2
            // 
            this._txtDigit2.Location = new System.Drawing.Point(49, 35);
            this._txtDigit2.Name = StringTable.ReadString(104033);
            this._txtDigit2.Size = new System.Drawing.Size(55, 20);
            this._txtDigit2.TabIndex = 3;
            this._txtDigit2.Text = "0";
            // 
            // lblZ
            // 
            this.lblZ.AutoSize = true;
            this.lblZ.Location = new System.Drawing.Point(11, 38);
            this.lblZ.Name = StringTable.ReadString(104072);
            this.lblZ.Size = new System.Drawing.Size(36, 13);
            this.lblZ.TabIndex = 2;
            this.lblZ.Text = "Status";
            // 
            // _txtName
            // 
            this._txtName.Location = new System.Drawing.Point(49, 9);
            this._txtName.Name = StringTable.ReadString(104100);
            this._txtName.Size = new System.Drawing.Size(55, 20);
            this._txtName.TabIndex = 1;
            this._txtName.Tag = "";
            this._txtName.Text = "1234";
            // 
            // lblDigit3and4
            // 
            this.lblDigit3and4.AutoSize = true;
            this.lblDigit3and4.Location = new System.Drawing.Point(11, 12);
            this.lblDigit3and4.Name = StringTable.ReadString(104144);
            this.lblDigit3and4.Size = new System.Drawing.Size(32, 13);
            this.lblDigit3and4.TabIndex = 0;
            this.lblDigit3and4.Text = "Event";
            // 
            // MessageSenderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 433);
            this.Controls.Add(this.xtraTabControl2);
            this.Controls.Add(this.topPanel);
            this.Name = StringTable.ReadString(104168);
            this.ShowIcon = false;
            this.Text = StringTable.ReadString(104215);
            this.topPanel.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.gbTransitionType.ResumeLayout(false);
            this.gbTransitionType.PerformLayout();
            this.gbMessageFormat.ResumeLayout(false);
            this.gbMessageFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            this.xtraTabControl2.ResumeLayout(false);
            this.activeMessagesTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlActiveMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeMessagesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewActiveMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxQSMType)).EndInit();
            this.irfTab.ResumeLayout(false);
            this.irfPanel.ResumeLayout(false);
            this.irfPanel.PerformLayout();
            this.acctPanel.ResumeLayout(false);
            this.acctPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private global::DevExpress.XtraTab.XtraTabPage activeMessagesTab;
        private global::DevExpress.XtraGrid.GridControl gridControlActiveMessages;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gridViewActiveMessages;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private global::DevExpress.XtraGrid.Columns.GridColumn colMessage;
        private global::System.Windows.Forms.BindingSource activeMessagesBindingSource;
        private global::DevExpress.XtraGrid.Columns.GridColumn colAMInstrumentImage;
        private global::DevExpress.XtraGrid.Columns.GridColumn colTraceCode;
        private global::DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxQSMType;
        private global::System.Windows.Forms.Panel irfPanel;
        private global::System.Windows.Forms.ComboBox cbModuleType;
        private global::System.Windows.Forms.TextBox _txtArea;
        private global::System.Windows.Forms.Label lblArea;
        private global::System.Windows.Forms.TextBox _txtZone;
        private global::System.Windows.Forms.Label lblZone;
        private global::System.Windows.Forms.TextBox _txtModule;
        private global::System.Windows.Forms.Label lblModule;
        private global::System.Windows.Forms.Label lblModuleType;
        private global::System.Windows.Forms.Panel acctPanel;
        private global::System.Windows.Forms.TextBox _txtUDL;
        private global::System.Windows.Forms.Label lblCode;
        private global::System.Windows.Forms.TextBox _txtDigit2;
        private global::System.Windows.Forms.Label lblZ;
        private global::System.Windows.Forms.TextBox _txtName;
        private global::System.Windows.Forms.Label lblDigit3and4;

        #region Windows Forms Controls

        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button buttonSet;
        private global::LogViewer.PhoneNumberBox _txtCPoint;
        private System.Windows.Forms.Label maskLabel1;
        private System.Windows.Forms.GroupBox gbTransitionType;
        private System.Windows.Forms.RadioButton rbOnOff;
        private System.Windows.Forms.RadioButton rbOn;
        private System.Windows.Forms.RadioButton rbOff;
        private System.Windows.Forms.GroupBox gbMessageFormat;
        private System.Windows.Forms.RadioButton radioMinADEMCO;
        private System.Windows.Forms.RadioButton rbADEMCO;
        private System.Windows.Forms.RadioButton rbPointType;

        private DevExpress.XtraTab.XtraTabPage irfTab;
        #endregion
    }
}

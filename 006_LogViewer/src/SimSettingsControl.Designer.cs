namespace LogViewer {
	partial class SimSettingsControl {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.GroupBox grpGeneral;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.GroupBox grpCustomSettings;
        private System.Windows.Forms.DataGridView dgCustomSettings;
        private System.Windows.Forms.GroupBox grpNetworkProfile;
        private System.Windows.Forms.Label lblNetworkProfile;
        private System.Windows.Forms.ComboBox cbCustomNetworkProfile;
        private System.Windows.Forms.BindingSource _stuSettingBindingSource;
        private System.Windows.Forms.TextBox txtFormattedValue;
        private System.Windows.Forms.BindingSource _planBindingSource;
        private System.Windows.Forms.Label lblFormattedValue;
        private System.Windows.Forms.TextBox txtAttribute;
        private System.Windows.Forms.Label lblAttribute;
        private System.Windows.Forms.GroupBox grpPaths;
        private System.Windows.Forms.DataGridView dgPathConnectDisconnect;
        private System.Windows.Forms.BindingSource _pathsBindingSource;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colPathFlag1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colPathFlag2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPathName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPathValue1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPathValue2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPathValue3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPathValue4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPathValue5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPathValue6;
        private System.Windows.Forms.CheckBox chkOption1;
        private System.Windows.Forms.CheckBox chkOption2;
        private System.Windows.Forms.DataGridViewComboBoxColumn cmbSTUType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.CheckBox chkOption3;
        private System.Windows.Forms.NumericUpDown nudOption3;
        private System.Windows.Forms.Label lblOption3Unit;
        private System.Windows.Forms.CheckBox chkOption4;
        private System.Windows.Forms.Label lblSendSMS;
        private System.Windows.Forms.ComboBox cbCustomSendSMS;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.grpPaths = new System.Windows.Forms.GroupBox();
            this.dgPathConnectDisconnect = new System.Windows.Forms.DataGridView();
            this.colPathFlag1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPathFlag2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPathName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPathValue1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPathValue2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPathValue3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPathValue4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPathValue5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPathValue6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._pathsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._planBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.txtFormattedValue = new System.Windows.Forms.TextBox();
            this.lblFormattedValue = new System.Windows.Forms.Label();
            this.txtAttribute = new System.Windows.Forms.TextBox();
            this.lblAttribute = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.grpCustomSettings = new System.Windows.Forms.GroupBox();
            this.cbCustomSendSMS = new System.Windows.Forms.ComboBox();
            this.lblSendSMS = new System.Windows.Forms.Label();
            this.lblOption3Unit = new System.Windows.Forms.Label();
            this.nudOption3 = new System.Windows.Forms.NumericUpDown();
            this.chkOption3 = new System.Windows.Forms.CheckBox();
            this.chkOption2 = new System.Windows.Forms.CheckBox();
            this.dgCustomSettings = new System.Windows.Forms.DataGridView();
            this.cmbSTUType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSetting = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._stuSettingBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.chkOption4 = new System.Windows.Forms.CheckBox();
            this.chkOption1 = new System.Windows.Forms.CheckBox();
            this.grpNetworkProfile = new System.Windows.Forms.GroupBox();
            this.lblNetworkProfile = new System.Windows.Forms.Label();
            this.cbCustomNetworkProfile = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel.SuspendLayout();
            this.grpPaths.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPathConnectDisconnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pathsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._planBindingSource)).BeginInit();
            this.grpGeneral.SuspendLayout();
            this.grpCustomSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOption3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgCustomSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._stuSettingBindingSource)).BeginInit();
            this.grpNetworkProfile.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Controls.Add(this.grpPaths, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.grpGeneral, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.grpCustomSettings, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.grpNetworkProfile, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = StringTable.ReadString(108982);
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(700, 403);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // grpPaths
            // 
            this.tableLayoutPanel.SetColumnSpan(this.grpPaths, 2);
            this.grpPaths.Controls.Add(this.dgPathConnectDisconnect);
            this.grpPaths.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPaths.Location = new System.Drawing.Point(3, 233);
            this.grpPaths.Name = StringTable.ReadString(109009);
            this.grpPaths.Size = new System.Drawing.Size(694, 167);
            this.grpPaths.TabIndex = 3;
            this.grpPaths.TabStop = false;
            this.grpPaths.Text = StringTable.ReadString(109036);
            // 
            // dgPathConnectDisconnect
            // 
            this.dgPathConnectDisconnect.AllowUserToAddRows = false;
            this.dgPathConnectDisconnect.AllowUserToDeleteRows = false;
            this.dgPathConnectDisconnect.AutoGenerateColumns = false;
            this.dgPathConnectDisconnect.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPathFlag1,
            this.colPathFlag2,
            this.colPathName,
            this.colPathValue1,
            this.colPathValue2,
            this.colPathValue3,
            this.colPathValue4,
            this.colPathValue5,
            this.colPathValue6});
            this.dgPathConnectDisconnect.DataSource = this._pathsBindingSource;
            this.dgPathConnectDisconnect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPathConnectDisconnect.Location = new System.Drawing.Point(3, 16);
            this.dgPathConnectDisconnect.Name = StringTable.ReadString(109073);
            this.dgPathConnectDisconnect.Size = new System.Drawing.Size(688, 148);
            this.dgPathConnectDisconnect.TabIndex = 0;
            // 
            // colPathFlag1
            // 
            this.colPathFlag1.DataPropertyName = StringTable.ReadString(86511);
            this.colPathFlag1.HeaderText = StringTable.ReadString(81290);
            this.colPathFlag1.Name = StringTable.ReadString(109134);
            this.colPathFlag1.Width = 60;
            // 
            // colPathFlag2
            // 
            this.colPathFlag2.DataPropertyName = StringTable.ReadString(86571);
            this.colPathFlag2.HeaderText = StringTable.ReadString(81365);
            this.colPathFlag2.Name = StringTable.ReadString(109189);
            this.colPathFlag2.Width = 60;
            // 
            // colPathName
            // 
            this.colPathName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPathName.DataPropertyName = StringTable.ReadString(86627);
            this.colPathName.HeaderText = StringTable.ReadString(1320);
            this.colPathName.Name = StringTable.ReadString(109244);
            this.colPathName.ReadOnly = true;
            // 
            // colPathValue1
            // 
            this.colPathValue1.DataPropertyName = StringTable.ReadString(86755);
            this.colPathValue1.HeaderText = StringTable.ReadString(86734);
            this.colPathValue1.Name = StringTable.ReadString(109297);
            this.colPathValue1.Width = 70;
            // 
            // colPathValue2
            // 
            this.colPathValue2.DataPropertyName = StringTable.ReadString(86694);
            this.colPathValue2.HeaderText = StringTable.ReadString(86675);
            this.colPathValue2.Name = StringTable.ReadString(109350);
            this.colPathValue2.Width = 70;
            // 
            // colPathValue3
            // 
            this.colPathValue3.DataPropertyName = StringTable.ReadString(109403);
            this.colPathValue3.HeaderText = StringTable.ReadString(109418);
            this.colPathValue3.Name = StringTable.ReadString(109435);
            this.colPathValue3.Width = 70;
            // 
            // colPathValue4
            // 
            this.colPathValue4.DataPropertyName = StringTable.ReadString(109488);
            this.colPathValue4.HeaderText = StringTable.ReadString(109505);
            this.colPathValue4.Name = StringTable.ReadString(109524);
            this.colPathValue4.Width = 70;
            // 
            // colPathValue5
            // 
            this.colPathValue5.DataPropertyName = StringTable.ReadString(109577);
            this.colPathValue5.HeaderText = StringTable.ReadString(109594);
            this.colPathValue5.Name = StringTable.ReadString(109613);
            this.colPathValue5.Width = 70;
            // 
            // colPathValue6
            // 
            this.colPathValue6.DataPropertyName = StringTable.ReadString(109666);
            this.colPathValue6.HeaderText = StringTable.ReadString(109683);
            this.colPathValue6.Name = StringTable.ReadString(109702);
            this.colPathValue6.Width = 70;
            // 
            // _pathsBindingSource
            // 
            this._pathsBindingSource.DataMember = StringTable.ReadString(109755);
            this._pathsBindingSource.DataSource = this._planBindingSource;
            // 
            // _planBindingSource
            // 
            this._planBindingSource.DataSource = typeof(MIPCommon.Domain.Plan);
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.txtFormattedValue);
            this.grpGeneral.Controls.Add(this.lblFormattedValue);
            this.grpGeneral.Controls.Add(this.txtAttribute);
            this.grpGeneral.Controls.Add(this.lblAttribute);
            this.grpGeneral.Controls.Add(this.txtDescription);
            this.grpGeneral.Controls.Add(this.lblDescription);
            this.grpGeneral.Controls.Add(this.txtName);
            this.grpGeneral.Controls.Add(this.lblName);
            this.grpGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGeneral.Location = new System.Drawing.Point(3, 3);
            this.grpGeneral.Name = StringTable.ReadString(104763);
            this.grpGeneral.Size = new System.Drawing.Size(344, 124);
            this.grpGeneral.TabIndex = 0;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = StringTable.ReadString(104792);
            // 
            // txtFormattedValue
            // 
            this.txtFormattedValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtFormattedValue.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(3570), this._planBindingSource, StringTable.ReadString(65259), true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, StringTable.ReadString(109792), StringTable.ReadString(109803)));
            this.txtFormattedValue.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtFormattedValue.Location = new System.Drawing.Point(268, 45);
            this.txtFormattedValue.Name = StringTable.ReadString(109808);
            this.txtFormattedValue.Size = new System.Drawing.Size(60, 20);
            this.txtFormattedValue.TabIndex = 5;
            // 
            // lblFormattedValue
            // 
            this.lblFormattedValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblFormattedValue.AutoSize = true;
            this.lblFormattedValue.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFormattedValue.Location = new System.Drawing.Point(194, 48);
            this.lblFormattedValue.Name = StringTable.ReadString(14393);
            this.lblFormattedValue.Size = new System.Drawing.Size(68, 13);
            this.lblFormattedValue.TabIndex = 4;
            this.lblFormattedValue.Text = StringTable.ReadString(109841);
            // 
            // txtAttribute
            // 
            this.txtAttribute.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtAttribute.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(3570), this._planBindingSource, StringTable.ReadString(88428), true));
            this.txtAttribute.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtAttribute.Location = new System.Drawing.Point(79, 45);
            this.txtAttribute.Name = StringTable.ReadString(109866);
            this.txtAttribute.Size = new System.Drawing.Size(109, 20);
            this.txtAttribute.TabIndex = 3;
            // 
            // lblAttribute
            // 
            this.lblAttribute.AutoSize = true;
            this.lblAttribute.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAttribute.Location = new System.Drawing.Point(11, 48);
            this.lblAttribute.Name = StringTable.ReadString(12610);
            this.lblAttribute.Size = new System.Drawing.Size(62, 13);
            this.lblAttribute.TabIndex = 2;
            this.lblAttribute.Text = StringTable.ReadString(109899);
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDescription.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(3570), this._planBindingSource, StringTable.ReadString(104817), true));
            this.txtDescription.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtDescription.Location = new System.Drawing.Point(79, 71);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = StringTable.ReadString(104832);
            this.txtDescription.Size = new System.Drawing.Size(249, 41);
            this.txtDescription.TabIndex = 7;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDescription.Location = new System.Drawing.Point(11, 71);
            this.lblDescription.Name = StringTable.ReadString(104857);
            this.lblDescription.Size = new System.Drawing.Size(51, 13);
            this.lblDescription.TabIndex = 6;
            this.lblDescription.Text = StringTable.ReadString(104817);
            // 
            // txtName
            // 
            this.txtName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtName.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(3570), this._planBindingSource, StringTable.ReadString(33676), true));
            this.txtName.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtName.Location = new System.Drawing.Point(79, 19);
            this.txtName.Name = StringTable.ReadString(109924);
            this.txtName.Size = new System.Drawing.Size(249, 20);
            this.txtName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblName.Location = new System.Drawing.Point(11, 22);
            this.lblName.Name = StringTable.ReadString(104934);
            this.lblName.Size = new System.Drawing.Size(59, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = StringTable.ReadString(67046);
            // 
            // grpCustomSettings
            // 
            this.grpCustomSettings.Controls.Add(this.cbCustomSendSMS);
            this.grpCustomSettings.Controls.Add(this.lblSendSMS);
            this.grpCustomSettings.Controls.Add(this.lblOption3Unit);
            this.grpCustomSettings.Controls.Add(this.nudOption3);
            this.grpCustomSettings.Controls.Add(this.chkOption3);
            this.grpCustomSettings.Controls.Add(this.chkOption2);
            this.grpCustomSettings.Controls.Add(this.dgCustomSettings);
            this.grpCustomSettings.Controls.Add(this.chkOption4);
            this.grpCustomSettings.Controls.Add(this.chkOption1);
            this.grpCustomSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCustomSettings.Location = new System.Drawing.Point(353, 3);
            this.grpCustomSettings.Name = StringTable.ReadString(109951);
            this.tableLayoutPanel.SetRowSpan(this.grpCustomSettings, 2);
            this.grpCustomSettings.Size = new System.Drawing.Size(344, 224);
            this.grpCustomSettings.TabIndex = 2;
            this.grpCustomSettings.TabStop = false;
            this.grpCustomSettings.Text = StringTable.ReadString(66669);
            // 
            // cbCustomSendSMS
            // 
            this.cbCustomSendSMS.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(34117), this._planBindingSource, StringTable.ReadString(109994), true));
            this.cbCustomSendSMS.FormattingEnabled = true;
            this.cbCustomSendSMS.Location = new System.Drawing.Point(191, 198);
            this.cbCustomSendSMS.Name = StringTable.ReadString(67354);
            this.cbCustomSendSMS.Size = new System.Drawing.Size(101, 21);
            this.cbCustomSendSMS.TabIndex = 9;
            // 
            // lblSendSMS
            // 
            this.lblSendSMS.AutoSize = true;
            this.lblSendSMS.Location = new System.Drawing.Point(122, 201);
            this.lblSendSMS.Name = StringTable.ReadString(110019);
            this.lblSendSMS.Size = new System.Drawing.Size(72, 13);
            this.lblSendSMS.TabIndex = 8;
            this.lblSendSMS.Text = StringTable.ReadString(67290);
            // 
            // lblOption3Unit
            // 
            this.lblOption3Unit.AutoSize = true;
            this.lblOption3Unit.Location = new System.Drawing.Point(298, 180);
            this.lblOption3Unit.Name = StringTable.ReadString(110050);
            this.lblOption3Unit.Size = new System.Drawing.Size(33, 13);
            this.lblOption3Unit.TabIndex = 7;
            this.lblOption3Unit.Text = StringTable.ReadString(110065);
            // 
            // nudOption3
            // 
            this.nudOption3.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(61668), this._planBindingSource, StringTable.ReadString(110076), true));
            this.nudOption3.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudOption3.Location = new System.Drawing.Point(191, 178);
            this.nudOption3.Maximum = new decimal(new int[] { -1, -1, -1, 0 });
            this.nudOption3.Name = StringTable.ReadString(110133);
            this.nudOption3.Size = new System.Drawing.Size(101, 20);
            this.nudOption3.TabIndex = 6;
            // 
            // chkOption3
            // 
            this.chkOption3.AutoSize = true;
            this.chkOption3.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._planBindingSource, StringTable.ReadString(110158), true));
            this.chkOption3.Location = new System.Drawing.Point(3, 179);
            this.chkOption3.Name = StringTable.ReadString(110199);
            this.chkOption3.Size = new System.Drawing.Size(182, 17);
            this.chkOption3.TabIndex = 5;
            this.chkOption3.Text = StringTable.ReadString(110230);
            this.chkOption3.UseVisualStyleBackColor = true;
            // 
            // chkOption2
            // 
            this.chkOption2.AutoSize = true;
            this.chkOption2.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._planBindingSource, StringTable.ReadString(110285), true));
            this.chkOption2.Location = new System.Drawing.Point(125, 153);
            this.chkOption2.Name = StringTable.ReadString(110334);
            this.chkOption2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.chkOption2.Size = new System.Drawing.Size(210, 22);
            this.chkOption2.TabIndex = 4;
            this.chkOption2.Text = StringTable.ReadString(110405);
            this.chkOption2.UseVisualStyleBackColor = true;
            // 
            // dgCustomSettings
            // 
            this.dgCustomSettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgCustomSettings.AutoGenerateColumns = false;
            this.dgCustomSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgCustomSettings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cmbSTUType,
            this.colSetting,
            this.colValue});
            this.dgCustomSettings.DataSource = this._stuSettingBindingSource;
            this.dgCustomSettings.Location = new System.Drawing.Point(3, 16);
            this.dgCustomSettings.Name = StringTable.ReadString(66708);
            this.dgCustomSettings.Size = new System.Drawing.Size(338, 131);
            this.dgCustomSettings.TabIndex = 0;
            // 
            // cmbSTUType
            // 
            this.cmbSTUType.DataPropertyName = StringTable.ReadString(66739);
            this.cmbSTUType.HeaderText = StringTable.ReadString(66739);
            this.cmbSTUType.Name = StringTable.ReadString(66739);
            // 
            // colSetting
            // 
            this.colSetting.DataPropertyName = StringTable.ReadString(67428);
            this.colSetting.HeaderText = StringTable.ReadString(67428);
            this.colSetting.Name = StringTable.ReadString(67445);
            this.colSetting.Width = 60;
            // 
            // colValue
            // 
            this.colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colValue.DataPropertyName = StringTable.ReadString(61668);
            this.colValue.HeaderText = StringTable.ReadString(61668);
            this.colValue.Name = StringTable.ReadString(67512);
            // 
            // _stuSettingBindingSource
            // 
            this._stuSettingBindingSource.DataSource = typeof(MIPCommon.Domain.STUSetting);
            // 
            // chkOption4
            // 
            this.chkOption4.AutoSize = true;
            this.chkOption4.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._planBindingSource, StringTable.ReadString(110478), true));
            this.chkOption4.Location = new System.Drawing.Point(3, 196);
            this.chkOption4.Name = StringTable.ReadString(110501);
            this.chkOption4.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.chkOption4.Size = new System.Drawing.Size(77, 22);
            this.chkOption4.TabIndex = 3;
            this.chkOption4.Text = StringTable.ReadString(110534);
            this.chkOption4.UseVisualStyleBackColor = true;
            // 
            // chkOption1
            // 
            this.chkOption1.AutoSize = true;
            this.chkOption1.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._planBindingSource, StringTable.ReadString(110555), true));
            this.chkOption1.Location = new System.Drawing.Point(3, 153);
            this.chkOption1.Name = StringTable.ReadString(110574);
            this.chkOption1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.chkOption1.Size = new System.Drawing.Size(116, 22);
            this.chkOption1.TabIndex = 3;
            this.chkOption1.Text = StringTable.ReadString(110603);
            this.chkOption1.UseVisualStyleBackColor = true;
            // 
            // grpNetworkProfile
            // 
            this.grpNetworkProfile.Controls.Add(this.lblNetworkProfile);
            this.grpNetworkProfile.Controls.Add(this.cbCustomNetworkProfile);
            this.grpNetworkProfile.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpNetworkProfile.Location = new System.Drawing.Point(3, 133);
            this.grpNetworkProfile.Name = StringTable.ReadString(110636);
            this.grpNetworkProfile.Size = new System.Drawing.Size(344, 70);
            this.grpNetworkProfile.TabIndex = 1;
            this.grpNetworkProfile.TabStop = false;
            this.grpNetworkProfile.Text = StringTable.ReadString(37342);
            // 
            // lblNetworkProfile
            // 
            this.lblNetworkProfile.AutoSize = true;
            this.lblNetworkProfile.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblNetworkProfile.Location = new System.Drawing.Point(11, 16);
            this.lblNetworkProfile.Name = StringTable.ReadString(37307);
            this.lblNetworkProfile.Size = new System.Drawing.Size(79, 13);
            this.lblNetworkProfile.TabIndex = 0;
            this.lblNetworkProfile.Text = StringTable.ReadString(37342);
            // 
            // cbCustomNetworkProfile
            // 
            this.cbCustomNetworkProfile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbCustomNetworkProfile.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4066), this._planBindingSource, StringTable.ReadString(110671), true));
            this.cbCustomNetworkProfile.FormattingEnabled = true;
            this.cbCustomNetworkProfile.Location = new System.Drawing.Point(14, 32);
            this.cbCustomNetworkProfile.Name = StringTable.ReadString(110700);
            this.cbCustomNetworkProfile.Size = new System.Drawing.Size(313, 21);
            this.cbCustomNetworkProfile.TabIndex = 1;
            // 
            // SimSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = StringTable.ReadString(110739);
            this.Size = new System.Drawing.Size(700, 403);
            this.tableLayoutPanel.ResumeLayout(false);
            this.grpPaths.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPathConnectDisconnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pathsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._planBindingSource)).EndInit();
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            this.grpCustomSettings.ResumeLayout(false);
            this.grpCustomSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOption3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgCustomSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._stuSettingBindingSource)).EndInit();
            this.grpNetworkProfile.ResumeLayout(false);
            this.grpNetworkProfile.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

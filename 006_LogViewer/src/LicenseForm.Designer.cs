namespace LogViewer{
	partial class LicenseForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
					components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(LicenseForm));
			this.sidePanel = new System.Windows.Forms.Panel();
			this.sidePanelLabel = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.licenseGroupBox = new System.Windows.Forms.GroupBox();
			this.lblBoardName = new System.Windows.Forms.Label();
			this.lblBoardNameCaption = new System.Windows.Forms.Label();
			this.lblDeviceAmount = new System.Windows.Forms.Label();
			this.lblBoardCode = new System.Windows.Forms.Label();
			this.txtBoardCode = new System.Windows.Forms.TextBox();
			this.lblLicenseCode = new System.Windows.Forms.Label();
			this.btnEnterNewLicense = new System.Windows.Forms.Button();
			this.licensedProductsGrid = new System.Windows.Forms.DataGridView();
			this.btnImportLicenseFile = new System.Windows.Forms.Button();
			this.licensedProductsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.systemLicenseInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.productNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.productDescriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.statusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sidePanel.SuspendLayout();
			this.licenseGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.licensedProductsGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.licensedProductsBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.systemLicenseInfoBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// sidePanel
			// 
			this.sidePanel.BackColor = System.Drawing.Color.DimGray;
			this.sidePanel.Controls.Add(this.sidePanelLabel);
			this.sidePanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.sidePanel.Location = new System.Drawing.Point(0, 0);
			this.sidePanel.Name = "sidePanel";
			this.sidePanel.Padding = new System.Windows.Forms.Padding(4, 24, 4, 4);
			this.sidePanel.Size = new System.Drawing.Size(120, 282);
			this.sidePanel.TabIndex = 11;
			// 
			// sidePanelLabel
			// 
			this.sidePanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.sidePanelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sidePanelLabel.ForeColor = System.Drawing.Color.White;
			this.sidePanelLabel.Location = new System.Drawing.Point(4, 24);
			this.sidePanelLabel.Name = "sidePanelLabel";
			this.sidePanelLabel.Size = new System.Drawing.Size(112, 258);
			this.sidePanelLabel.TabIndex = 0;
			this.sidePanelLabel.Text = resources.GetString("label1.Text");
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(531, 253);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 12;
			this.btnClose.Text = "&Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// licenseGroupBox
			// 
			this.licenseGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.licenseGroupBox.Controls.Add(this.lblBoardName);
			this.licenseGroupBox.Controls.Add(this.lblBoardNameCaption);
			this.licenseGroupBox.Controls.Add(this.lblDeviceAmount);
			this.licenseGroupBox.Controls.Add(this.lblBoardCode);
			this.licenseGroupBox.Controls.Add(this.txtBoardCode);
			this.licenseGroupBox.Controls.Add(this.lblLicenseCode);
			this.licenseGroupBox.Location = new System.Drawing.Point(126, 4);
			this.licenseGroupBox.Name = "licenseGroupBox";
			this.licenseGroupBox.Size = new System.Drawing.Size(480, 72);
			this.licenseGroupBox.TabIndex = 14;
			this.licenseGroupBox.TabStop = false;
			this.licenseGroupBox.Text = "Mandala Manager 2000 License";
			// 
			// lblBoardName
			// 
			this.lblBoardName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBoardName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.systemLicenseInfoBindingSource, "LicenseStatus", true));
			this.lblBoardName.Location = new System.Drawing.Point(152, 49);
			this.lblBoardName.Name = "lblBoardName";
			this.lblBoardName.Size = new System.Drawing.Size(148, 13);
			this.lblBoardName.TabIndex = 5;
			this.lblBoardName.Text = StringTable.ReadString(6967);
			// 
			// lblBoardNameCaption
			// 
			this.lblBoardNameCaption.AutoSize = true;
			this.lblBoardNameCaption.Location = new System.Drawing.Point(39, 49);
			this.lblBoardNameCaption.Name = "lblBoardNameCaption";
			this.lblBoardNameCaption.Size = new System.Drawing.Size(107, 13);
			this.lblBoardNameCaption.TabIndex = 4;
			this.lblBoardNameCaption.Text = "Board Name/System:";
			// 
			// lblDeviceAmount
			// 
			this.lblDeviceAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDeviceAmount.Location = new System.Drawing.Point(377, 20);
			this.lblDeviceAmount.Name = "lblDeviceAmount";
			this.lblDeviceAmount.Size = new System.Drawing.Size(95, 13);
			this.lblDeviceAmount.TabIndex = 3;
			this.lblDeviceAmount.Text = "Device Amount:";
			// 
			// lblBoardCode
			// 
			this.lblBoardCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblBoardCode.AutoSize = true;
			this.lblBoardCode.Location = new System.Drawing.Point(306, 20);
			this.lblBoardCode.Name = "lblBoardCode";
			this.lblBoardCode.Size = new System.Drawing.Size(65, 13);
			this.lblBoardCode.TabIndex = 2;
			this.lblBoardCode.Text = "Board Code";
			// 
			// txtBoardCode
			// 
			this.txtBoardCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBoardCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.systemLicenseInfoBindingSource, "HardwareSerialNo", true));
			this.txtBoardCode.Location = new System.Drawing.Point(155, 17);
			this.txtBoardCode.Name = "txtBoardCode";
			this.txtBoardCode.ReadOnly = true;
			this.txtBoardCode.Size = new System.Drawing.Size(145, 20);
			this.txtBoardCode.TabIndex = 1;
			// 
			// lblLicenseCode
			// 
			this.lblLicenseCode.AutoSize = true;
			this.lblLicenseCode.Location = new System.Drawing.Point(6, 20);
			this.lblLicenseCode.Name = "lblLicenseCode";
			this.lblLicenseCode.Size = new System.Drawing.Size(143, 13);
			this.lblLicenseCode.TabIndex = 0;
			this.lblLicenseCode.Text = "Processor Specific License Code:";
			// 
			// btnEnterNewLicense
			// 
			this.btnEnterNewLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnEnterNewLicense.Location = new System.Drawing.Point(126, 253);
			this.btnEnterNewLicense.Name = "btnEnterNewLicense";
			this.btnEnterNewLicense.Size = new System.Drawing.Size(105, 23);
			this.btnEnterNewLicense.TabIndex = 15;
			this.btnEnterNewLicense.Text = "&Enter License";
			this.btnEnterNewLicense.UseVisualStyleBackColor = true;
			this.btnEnterNewLicense.Click += new System.EventHandler(this.btnEnterNewLicense_Click);
			// 
			// licensedProductsGrid
			// 
			this.licensedProductsGrid.AllowUserToAddRows = false;
			this.licensedProductsGrid.AllowUserToDeleteRows = false;
			this.licensedProductsGrid.AllowUserToResizeRows = false;
			this.licensedProductsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.licensedProductsGrid.AutoGenerateColumns = false;
			this.licensedProductsGrid.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
			this.licensedProductsGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.licensedProductsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.licensedProductsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.productNameColumn,
            this.productDescriptionColumn,
            this.statusColumn});
            this.licensedProductsGrid.DataSource = this.licensedProductsBindingSource;
			this.licensedProductsGrid.Location = new System.Drawing.Point(126, 82);
			this.licensedProductsGrid.Name = "licensedProductsGrid";
			this.licensedProductsGrid.ReadOnly = true;
			this.licensedProductsGrid.RowHeadersVisible = false;
			this.licensedProductsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.licensedProductsGrid.Size = new System.Drawing.Size(480, 165);
			this.licensedProductsGrid.TabIndex = 16;
			// 
			// btnImportLicenseFile
			// 
			this.btnImportLicenseFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnImportLicenseFile.Location = new System.Drawing.Point(237, 253);
			this.btnImportLicenseFile.Name = "btnImportLicenseFile";
			this.btnImportLicenseFile.Size = new System.Drawing.Size(142, 23);
			this.btnImportLicenseFile.TabIndex = 17;
			this.btnImportLicenseFile.Text = "&Import License File";
			this.btnImportLicenseFile.UseVisualStyleBackColor = true;
			// 
			// licensedProductsBindingSource
			// 
			this.licensedProductsBindingSource.DataMember = "LicenseKeys";
			this.licensedProductsBindingSource.DataSource = this.systemLicenseInfoBindingSource;
			// 
			// systemLicenseInfoBindingSource
			// 
			this.systemLicenseInfoBindingSource.DataSource = typeof(MIPCommon.SharedTypes.SystemLicenseInfo);
			// 
			// productNameColumn
			// 
			this.productNameColumn.DataPropertyName = "LicenseKey";
			this.productNameColumn.HeaderText = "Product Name";
			this.productNameColumn.Name = "productNameColumn";
			this.productNameColumn.ReadOnly = true;
			this.productNameColumn.Width = 140;
			// 
			// productDescriptionColumn
			// 
			this.productDescriptionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.productDescriptionColumn.DataPropertyName = "LicenseDescription";
			this.productDescriptionColumn.HeaderText = "Product Description";
			this.productDescriptionColumn.Name = "productDescriptionColumn";
			this.productDescriptionColumn.ReadOnly = true;
			// 
			// statusColumn
			// 
			this.statusColumn.DataPropertyName = "Status";
			this.statusColumn.HeaderText = "Status";
			this.statusColumn.Name = "statusColumn";
			this.statusColumn.ReadOnly = true;
			this.statusColumn.Width = 70;
			// 
			// ProcessorLicenseWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(610, 282);
			this.Controls.Add(this.btnImportLicenseFile);
			this.Controls.Add(this.licensedProductsGrid);
			this.Controls.Add(this.btnEnterNewLicense);
			this.Controls.Add(this.licenseGroupBox);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.sidePanel);
			this.Name = "ProcessorLicenseWindow";
			this.Text = "Mandala Manager 2000 License";
			this.sidePanel.ResumeLayout(false);
			this.licenseGroupBox.ResumeLayout(false);
			this.licenseGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.licensedProductsGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.licensedProductsBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.systemLicenseInfoBindingSource)).EndInit();
			this.ResumeLayout(false);
			
		}
		#endregion

		private System.Windows.Forms.Panel sidePanel;
		private System.Windows.Forms.Label sidePanelLabel;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.GroupBox licenseGroupBox;
		private System.Windows.Forms.Label lblDeviceAmount;
		private System.Windows.Forms.Label lblBoardCode;
		private System.Windows.Forms.TextBox txtBoardCode;
		private System.Windows.Forms.Label lblLicenseCode;
		private System.Windows.Forms.Button btnEnterNewLicense;
		private System.Windows.Forms.DataGridView licensedProductsGrid;
		private System.Windows.Forms.Label lblBoardName;
		private System.Windows.Forms.Label lblBoardNameCaption;
		private System.Windows.Forms.Button btnImportLicenseFile;
		private System.Windows.Forms.BindingSource systemLicenseInfoBindingSource;
		private System.Windows.Forms.BindingSource licensedProductsBindingSource;
		private System.Windows.Forms.DataGridViewTextBoxColumn productNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn productDescriptionColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn statusColumn;
	}
}

namespace LogViewer {
    partial class NetworkConfigControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.cEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.cNetworkLabel = new System.Windows.Forms.Label();
            this.cAPNGroupBox = new System.Windows.Forms.GroupBox();
            this.cAPNTable = new System.Windows.Forms.TableLayoutPanel();
            this.cAPNPasswordTextBox = new System.Windows.Forms.TextBox();
            this.cAPNNameLabel = new System.Windows.Forms.Label();
            this.cAPNPassLabel = new System.Windows.Forms.Label();
            this.cAPNTextBox = new System.Windows.Forms.TextBox();
            this.cAPNUserNameTextBox = new System.Windows.Forms.TextBox();
            this.cAPNUserNameLabel = new System.Windows.Forms.Label();
            this.cNetworkTextBox = new System.Windows.Forms.TextBox();
            this.cForceConfigCheckBox = new System.Windows.Forms.CheckBox();
            this.cAPNGroupBox.SuspendLayout();
            this.cAPNTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // cEnableCheckBox
            // 
            this.cEnableCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cEnableCheckBox.AutoSize = true;
            this.cEnableCheckBox.Location = new System.Drawing.Point(291, 6);
            this.cEnableCheckBox.Name = "cEnableCheckBox";
            this.cEnableCheckBox.Size = new System.Drawing.Size(65, 17);
            this.cEnableCheckBox.TabIndex = 2;
            this.cEnableCheckBox.Text = "Enable?";
            this.cEnableCheckBox.UseVisualStyleBackColor = true;
            // 
            // cNetworkLabel
            // 
            this.cNetworkLabel.AutoSize = true;
            this.cNetworkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cNetworkLabel.Location = new System.Drawing.Point(7, 7);
            this.cNetworkLabel.Name = "cNetworkLabel";
            this.cNetworkLabel.Size = new System.Drawing.Size(35, 13);
            this.cNetworkLabel.TabIndex = 0;
            this.cNetworkLabel.Text = "Name:";
            // 
            // cAPNGroupBox
            // 
            this.cAPNGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cAPNGroupBox.Controls.Add(this.cAPNTable);
            this.cAPNGroupBox.Location = new System.Drawing.Point(1, 27);
            this.cAPNGroupBox.Name = "cAPNGroupBox";
            this.cAPNGroupBox.Size = new System.Drawing.Size(360, 91);
            this.cAPNGroupBox.TabIndex = 3;
            this.cAPNGroupBox.TabStop = false;
            this.cAPNGroupBox.Text = "APN";
            // 
            // cAPNTable
            // 
            this.cAPNTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cAPNTable.ColumnCount = 4;
            this.cAPNTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.cAPNTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.cAPNTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.cAPNTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.cAPNTable.Controls.Add(this.cAPNPasswordTextBox, 3, 1);
            this.cAPNTable.Controls.Add(this.cAPNNameLabel, 0, 0);
            this.cAPNTable.Controls.Add(this.cAPNPassLabel, 2, 1);
            this.cAPNTable.Controls.Add(this.cAPNTextBox, 1, 0);
            this.cAPNTable.Controls.Add(this.cAPNUserNameTextBox, 1, 1);
            this.cAPNTable.Controls.Add(this.cAPNUserNameLabel, 0, 1);
            this.cAPNTable.Location = new System.Drawing.Point(9, 13);
            this.cAPNTable.Name = "cAPNTable";
            this.cAPNTable.RowCount = 3;
            this.cAPNTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.cAPNTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.cAPNTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.cAPNTable.Size = new System.Drawing.Size(346, 71);
            this.cAPNTable.TabIndex = 21;
            // 
            // cAPNPasswordTextBox
            // 
            this.cAPNPasswordTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cAPNPasswordTextBox.Location = new System.Drawing.Point(236, 27);
            this.cAPNPasswordTextBox.Name = "cAPNPasswordTextBox";
            this.cAPNPasswordTextBox.Size = new System.Drawing.Size(107, 20);
            this.cAPNPasswordTextBox.TabIndex = 5;
            // 
            // cAPNNameLabel
            // 
            this.cAPNNameLabel.AutoSize = true;
            this.cAPNNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cAPNNameLabel.Location = new System.Drawing.Point(3, 0);
            this.cAPNNameLabel.Name = "cAPNNameLabel";
            this.cAPNNameLabel.Size = new System.Drawing.Size(56, 24);
            this.cAPNNameLabel.TabIndex = 0;
            this.cAPNNameLabel.Text = "Name:";
            this.cAPNNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cAPNPassLabel
            // 
            this.cAPNPassLabel.AutoSize = true;
            this.cAPNPassLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cAPNPassLabel.Location = new System.Drawing.Point(177, 24);
            this.cAPNPassLabel.Name = "cAPNPassLabel";
            this.cAPNPassLabel.Size = new System.Drawing.Size(53, 24);
            this.cAPNPassLabel.TabIndex = 4;
            this.cAPNPassLabel.Text = "Pass:";
            this.cAPNPassLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cAPNTextBox
            // 
            this.cAPNTable.SetColumnSpan(this.cAPNTextBox, 3);
            this.cAPNTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cAPNTextBox.Location = new System.Drawing.Point(65, 3);
            this.cAPNTextBox.Name = "cAPNTextBox";
            this.cAPNTextBox.Size = new System.Drawing.Size(278, 20);
            this.cAPNTextBox.TabIndex = 1;
            // 
            // cAPNUserNameTextBox
            // 
            this.cAPNUserNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cAPNUserNameTextBox.Location = new System.Drawing.Point(65, 27);
            this.cAPNUserNameTextBox.Name = "cAPNUserNameTextBox";
            this.cAPNUserNameTextBox.Size = new System.Drawing.Size(106, 20);
            this.cAPNUserNameTextBox.TabIndex = 3;
            // 
            // cAPNUserNameLabel
            // 
            this.cAPNUserNameLabel.AutoSize = true;
            this.cAPNUserNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cAPNUserNameLabel.Location = new System.Drawing.Point(3, 24);
            this.cAPNUserNameLabel.Name = "cAPNUserNameLabel";
            this.cAPNUserNameLabel.Size = new System.Drawing.Size(56, 24);
            this.cAPNUserNameLabel.TabIndex = 2;
            this.cAPNUserNameLabel.Text = "Login:";
            this.cAPNUserNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cNetworkTextBox
            // 
            this.cNetworkTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cNetworkTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cNetworkTextBox.Location = new System.Drawing.Point(48, 4);
            this.cNetworkTextBox.Name = "cNetworkTextBox";
            this.cNetworkTextBox.Size = new System.Drawing.Size(111, 20);
            this.cNetworkTextBox.TabIndex = 1;
            // 
            // cForceConfigCheckBox
            // 
            this.cForceConfigCheckBox.AutoSize = true;
            this.cForceConfigCheckBox.Location = new System.Drawing.Point(165, 6);
            this.cForceConfigCheckBox.Name = "cForceConfigCheckBox";
            this.cForceConfigCheckBox.Size = new System.Drawing.Size(86, 17);
            this.cForceConfigCheckBox.TabIndex = 4;
            this.cForceConfigCheckBox.Text = "Force Update";
            this.cForceConfigCheckBox.UseVisualStyleBackColor = true;
            // 
            // GprsConfigurator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cForceConfigCheckBox);
            this.Controls.Add(this.cEnableCheckBox);
            this.Controls.Add(this.cNetworkLabel);
            this.Controls.Add(this.cAPNGroupBox);
            this.Controls.Add(this.cNetworkTextBox);
            this.Name = "GprsConfigurator";
            this.Size = new System.Drawing.Size(363, 127);
            this.cAPNGroupBox.ResumeLayout(false);
            this.cAPNTable.ResumeLayout(false);
            this.cAPNTable.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        
        private System.Windows.Forms.CheckBox cEnableCheckBox;
        private System.Windows.Forms.Label cNetworkLabel;
        private System.Windows.Forms.GroupBox cAPNGroupBox;
        private System.Windows.Forms.TableLayoutPanel cAPNTable;
        private System.Windows.Forms.TextBox cAPNPasswordTextBox;
        private System.Windows.Forms.Label cAPNNameLabel;
        private System.Windows.Forms.Label cAPNPassLabel;
        private System.Windows.Forms.TextBox cAPNTextBox;
        private System.Windows.Forms.TextBox cAPNUserNameTextBox;
        private System.Windows.Forms.Label cAPNUserNameLabel;
        private System.Windows.Forms.TextBox cNetworkTextBox;
        private System.Windows.Forms.CheckBox cForceConfigCheckBox;

    }
}

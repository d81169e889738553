/*
 * A login dialog that, when shown, loads the client configuration, fills the server combo box with
 * named connection specs and saves the configuration back. If loading fails, it offers to import a
 * config file through a file dialog, or it closes with Cancel. OK, Enter in a text field, or
 * PromptLogin builds LoginParameters from the username, password, assembly version and the chosen
 * connection's NodeID, then closes with OK. Ctrl plus a double-click on the modem icon switches
 * server selection between the combo box and free-text server and port fields. Callers read
 * Credentials after the dialog closes.
 */
using System;
using System.Windows.Forms;
using MIPCommon.SystemConfiguration;
using MIPCommon.SharedTypes;
namespace LogViewer
{
	/// <summary>
	/// Summary description for LoginForm.
	/// </summary>
	public class LoginForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// False by default. When true, SelectedConnection ignores the combo box and builds a spec
		/// from the server and port text fields. Only uxArachnyThing2_Click flips it.
		/// </summary>
		private bool useManualServer;
		private System.Windows.Forms.PictureBox uxLogo;
		private System.Windows.Forms.Label uxUsernameLabel;
		private System.Windows.Forms.TextBox uxUserNameFld;
		private System.Windows.Forms.TextBox uxPasswordFld;
		private System.Windows.Forms.Label uxPasswordLabel;
		private System.Windows.Forms.TextBox uxServernameFld;
		private System.Windows.Forms.Label uxFauxService;
		private System.Windows.Forms.Label uxFauxPortLabel;
		private System.Windows.Forms.TextBox uxPortFld;
		private System.Windows.Forms.Button uxOkButton;
		private System.Windows.Forms.Button uxCancelButton;
		private System.Windows.Forms.Label uxAppName;
		private System.Windows.Forms.Label uxAuxiliaryTextLabel;
		private System.Windows.Forms.Label uxAuxiliaryText;
		private System.Windows.Forms.Label uxSelectServerLabel;
		private System.Windows.Forms.ComboBox uxServerList;
        private Label label1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shared configuration singleton. This form loads, refreshes, imports and saves through
        /// it.
        /// </summary>
        private ClientConfigManager configMgr = ClientConfigManager.Instance;
        public LoginForm()
		{
            InitializeComponent();
        }
		/// <summary>
		/// Handler for the form's Shown event. PromptLogin also calls it directly with null
		/// arguments to fill the list without showing the form.
		/// </summary>
		private void reloadConnection(object sender, EventArgs e)
		{
            this.GetConnectionSelections();
        }
        private void GetConnectionSelections()
        {
            try
            {
                this.configMgr.LoadDefaultConfig();
                this.configMgr.RefreshAllNodes();
                // get any server or port pre-selections
                int selectedIndex = Math.Max(0, this.uxServerList.SelectedIndex);
                this.uxServerList.Items.Clear();
                foreach (NamedConnectionSpec csClientConn in this.configMgr.ClientConfig.ClientConnections)
                {
                    int i = this.uxServerList.Items.Add(csClientConn);
                }
                // The guard matters because setting SelectedIndex on an empty combo box throws.
                if (this.uxServerList.Items.Count > 0) this.uxServerList.SelectedIndex = selectedIndex;
                this.configMgr.SaveConfig();
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(
                    "MIP Client exited with configuration settings error: " + ex.Message + "\nCreate one now?", "missing info",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // No falls through both cases and leaves the form open with whatever list it has,
                // so a later login may fall back to the manual server and port fields.
                switch (result)
                {
                    case DialogResult.Yes:
                        // If the user dismisses the file dialog, the login form closes with Cancel
                        // as well.
                        if (!OpenConfigFile())
                        {
                            // DialogResult is set before Close so that PromptLogin and ShowDialog
                            // callers both see Cancel.
                            this.DialogResult = DialogResult.Cancel;
                            this.Close();
                        }
                        break;
                    case DialogResult.Cancel:
                        this.DialogResult = DialogResult.Cancel;
                        this.Close();
                        break;
                }
            }
        }
        private bool OpenConfigFile()
        {
            string cwd = System.IO.Directory.GetCurrentDirectory();
            try
            {
                // Each failed import shows an error and reopens the file dialog. The loop ends
                // only by returning true after a successful import or false when the dialog is
                // dismissed.
                while (true)
                {
                    OpenFileDialog dlg = new OpenFileDialog();
                    dlg.Filter = "Client config files|*.clientconfig";
                    if (DialogResult.OK == dlg.ShowDialog())
                    {
                        try
                        {
                            this.configMgr.LoadConfigFromFile(dlg.FileName);
                            // Saving right after loading makes the imported file the stored
                            // configuration, so later LoadDefaultConfig calls pick it up.
                            this.configMgr.SaveConfig();
                            this.uxServerList.Items.Clear();
                            foreach (NamedConnectionSpec csClientConn in this.configMgr.ClientConfig.ClientConnections)
                            {
                                int i = this.uxServerList.Items.Add(csClientConn);
                            }
                            // After an import the selection resets to the first entry instead of
                            // keeping the earlier index.
                            if (this.uxServerList.Items.Count > 0) this.uxServerList.SelectedIndex = 0;
                            return true;
                        }
                        catch (Exception ex)
                        {
                            DialogResult yesno = MessageBox.Show(
                                "Error when attempting to import config file: " + ex.Message, "failed to import a new config file",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        return false;    // NOTE:  a dialog cancel is considered a later-failure, because they said they wanted to import a new config file, but then cancelled.  So, close this login box, too
                    }
                }
            }
            finally
            {
                // There's a process-wide cwd thats weird with file dialogs.  So no matter what, this'll bring it back
                System.IO.Directory.SetCurrentDirectory(cwd);
            }
        }
        // some callers already have connection instance, but this can construct one from the widgets in cases when none is available yet
        public NamedConnectionSpec SelectedConnection
		{
            get 
			{
                // The as cast yields null when nothing is selected, so an empty list also falls
                // through to the manual spec.
                NamedConnectionSpec csClientConn = this.uxServerList.SelectedItem as NamedConnectionSpec;
                if (!this.useManualServer && csClientConn != null)
					return csClientConn;
                csClientConn = new NamedConnectionSpec(Guid.Empty, "Generic ClientConnection spec");
				// short.Parse accepts only 16-bit signed values, so "40000" throws
				// OverflowException and non-numeric text throws FormatException. The default
				// "2200" gives port 2200.
				EndpointBinding epb = new EndpointBinding(this.uxServernameFld.Text, (int)short.Parse(this.uxPortFld.Text));
                ConnectionSpec conn = new ConnectionSpec(epb);
                conn.Enabled = true;
                csClientConn.Endpoints.Add(conn);
                return csClientConn; 
			}
		}

        /// <summary>
        /// Credentials is replaced on every call. SystemID comes from whichever spec
        /// SelectedConnection returns, including the one built from Guid.Empty in manual mode.
        /// </summary>
        private void PerformLogin()
        {
            Credentials = new LoginParameters(this.uxUserNameFld.Text, this.uxPasswordFld.Text, LoginClientType.MIPClient);
            System.Reflection.AssemblyName an = System.Reflection.Assembly.GetExecutingAssembly().GetName();
            Credentials.ClientVersion = an.Version;
            this.Credentials.SystemID = this.SelectedConnection.NodeID;
            // Setting OK and then closing ends a ShowDialog call with DialogResult.OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void uxOkButton_Click(object sender, System.EventArgs e)
        {
            PerformLogin();
        }

        /// <summary>
        /// Non-interactive login: it reloads the connection list, which may still show message
        /// boxes, fills in the given username and password, and submits. It returns Cancel if the
        /// reload ended in Cancel, otherwise OK.
        /// </summary>
        public DialogResult PromptLogin(string username, string password)
        {
            this.reloadConnection(null, null);
            // This depends on GetConnectionSelections having set Cancel, whether the user chose
            // Cancel or abandoned the config import.
            if (this.DialogResult == DialogResult.Cancel)
                return this.DialogResult;
            this.uxUserNameFld.Text = username;
            this.uxPasswordFld.Text = password;
            this.PerformLogin();
            return this.DialogResult;
        }
        /// <summary>
        /// Null until PerformLogin runs, so read it only after an OK result.
        /// </summary>
        public LoginParameters Credentials { get; private set;  }

        private void uxCancelButton_Click(object sender, System.EventArgs e)
		{
            this.DialogResult = DialogResult.Cancel;   
			this.Close();
		}
		/// <summary>
		/// The username, password, server and port fields all share this handler, so Enter in any
		/// of them submits the login.
		/// </summary>
		private void uxUserNameFld_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                PerformLogin();
                e.Handled = true;
            }
		}
		private void uxArachnyThing_DoubleClick(object sender, System.EventArgs e)
		{
		}
		private void uxArachnyThing2_Click(object sender, System.EventArgs e)
		{
            // Equals requires Control alone, so Ctrl+Shift or Ctrl+Alt does not toggle. The
            // handler is wired to the modem icon's DoubleClick, not to a Click event.
            if (ModifierKeys.Equals(Keys.Control))
            {
                this.useManualServer = !this.useManualServer;
                // The combo box with its label and the manual server and port fields are shown in
                // turn, never at the same time.
                this.uxSelectServerLabel.Visible = !this.useManualServer;
                this.uxServerList.Visible = !this.useManualServer;
                this.uxServernameFld.Visible = this.useManualServer;
                this.uxPortFld.Visible = this.useManualServer;
            }
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.uxUsernameLabel = new System.Windows.Forms.Label();
            this.uxLogo = new System.Windows.Forms.PictureBox();
            this.uxUserNameFld = new System.Windows.Forms.TextBox();
            this.uxPasswordFld = new System.Windows.Forms.TextBox();
            this.uxPasswordLabel = new System.Windows.Forms.Label();
            this.uxServernameFld = new System.Windows.Forms.TextBox();
            this.uxFauxService = new System.Windows.Forms.Label();
            this.uxFauxPortLabel = new System.Windows.Forms.Label();
            this.uxPortFld = new System.Windows.Forms.TextBox();
            this.uxOkButton = new System.Windows.Forms.Button();
            this.uxCancelButton = new System.Windows.Forms.Button();
            this.uxAuxiliaryTextLabel = new System.Windows.Forms.Label();
            this.uxAuxiliaryText = new System.Windows.Forms.Label();
            this.uxServerList = new System.Windows.Forms.ComboBox();
            this.uxSelectServerLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.uxAppName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.uxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // uxUsernameLabel
            // 
            this.uxUsernameLabel.AutoSize = true;
            this.uxUsernameLabel.BackColor = System.Drawing.Color.Transparent;
            this.uxUsernameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxUsernameLabel.Location = new System.Drawing.Point(89, 136);
            this.uxUsernameLabel.Name = StringTable.ReadString(39515);
            this.uxUsernameLabel.Size = new System.Drawing.Size(73, 16);
            this.uxUsernameLabel.TabIndex = 1;
            this.uxUsernameLabel.Text = StringTable.ReadString(39538);
            // 
            // uxLogo
            // 
            this.uxLogo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(31)))), ((int)(((byte)(32)))));
            this.uxLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxLogo.Image = ((System.Drawing.Image)(resources.GetObject("uxLogo.Image")));
            this.uxLogo.Location = new System.Drawing.Point(0, 0);
            this.uxLogo.Name = "uxLogo";
            this.uxLogo.Size = new System.Drawing.Size(474, 100);
            this.uxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.uxLogo.TabIndex = 0;
            this.uxLogo.TabStop = false;
            // 
            // uxUserNameFld
            // 
            this.uxUserNameFld.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxUserNameFld.Location = new System.Drawing.Point(162, 135);
            this.uxUserNameFld.Name = "uxUserNameFld";
            this.uxUserNameFld.Size = new System.Drawing.Size(300, 20);
            this.uxUserNameFld.TabIndex = 2;
            this.uxUserNameFld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uxUserNameFld_KeyDown);
            // 
            // uxPasswordFld
            // 
            this.uxPasswordFld.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxPasswordFld.Location = new System.Drawing.Point(162, 161);
            this.uxPasswordFld.Name = "uxPasswordFld";
            this.uxPasswordFld.PasswordChar = '*';
            this.uxPasswordFld.Size = new System.Drawing.Size(300, 20);
            this.uxPasswordFld.TabIndex = 4;
            this.uxPasswordFld.UseSystemPasswordChar = true;
            this.uxPasswordFld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uxUserNameFld_KeyDown);
            // 
            // uxPasswordLabel
            // 
            this.uxPasswordLabel.AutoSize = true;
            this.uxPasswordLabel.BackColor = System.Drawing.Color.Transparent;
            this.uxPasswordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxPasswordLabel.Location = new System.Drawing.Point(97, 162);
            this.uxPasswordLabel.Name = StringTable.ReadString(8018);
            this.uxPasswordLabel.Size = new System.Drawing.Size(65, 16);
            this.uxPasswordLabel.TabIndex = 3;
            this.uxPasswordLabel.Text = StringTable.ReadString(1773);
            // 
            // uxServernameFld
            // 
            this.uxServernameFld.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxServernameFld.Location = new System.Drawing.Point(162, 215);
            this.uxServernameFld.Name = "uxServernameFld";
            this.uxServernameFld.Size = new System.Drawing.Size(193, 20);
            this.uxServernameFld.TabIndex = 7;
            this.uxServernameFld.Text = "local";
            this.uxServernameFld.Visible = false;
            this.uxServernameFld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uxUserNameFld_KeyDown);
            // 
            // uxFauxService
            // 
            this.uxFauxService.AutoSize = true;
            this.uxFauxService.BackColor = System.Drawing.Color.Transparent;
            this.uxFauxService.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxFauxService.Location = new System.Drawing.Point(127, 218);
            this.uxFauxService.Name = StringTable.ReadString(39649);
            this.uxFauxService.Size = new System.Drawing.Size(35, 16);
            this.uxFauxService.TabIndex = 6;
            this.uxFauxService.Text = StringTable.ReadString(39664);
            // 
            // uxFauxPortLabel
            // 
            this.uxFauxPortLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxFauxPortLabel.AutoSize = true;
            this.uxFauxPortLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxFauxPortLabel.Location = new System.Drawing.Point(361, 218);
            this.uxFauxPortLabel.Name = StringTable.ReadString(4971);
            this.uxFauxPortLabel.Size = new System.Drawing.Size(32, 16);
            this.uxFauxPortLabel.TabIndex = 8;
            this.uxFauxPortLabel.Text = StringTable.ReadString(4943);
            // 
            // uxPortFld
            // 
            this.uxPortFld.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxPortFld.Location = new System.Drawing.Point(393, 215);
            this.uxPortFld.Name = "uxPortFld";
            this.uxPortFld.Size = new System.Drawing.Size(69, 20);
            this.uxPortFld.TabIndex = 9;
            this.uxPortFld.Text = "2200";
            this.uxPortFld.Visible = false;
            this.uxPortFld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uxUserNameFld_KeyDown);
            // 
            // uxOkButton
            // 
            this.uxOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxOkButton.Location = new System.Drawing.Point(306, 255);
            this.uxOkButton.Name = "uxOkButton";
            this.uxOkButton.Size = new System.Drawing.Size(75, 23);
            this.uxOkButton.TabIndex = 7;
            this.uxOkButton.Text = "OK";
            this.uxOkButton.UseVisualStyleBackColor = true;
            this.uxOkButton.Click += new System.EventHandler(this.uxOkButton_Click);
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancelButton.Location = new System.Drawing.Point(387, 255);
            this.uxCancelButton.Name = "uxCancelButton";
            this.uxCancelButton.Size = new System.Drawing.Size(75, 23);
            this.uxCancelButton.TabIndex = 8;
            this.uxCancelButton.Text = "Cancel";
            this.uxCancelButton.UseVisualStyleBackColor = true;
            this.uxCancelButton.Click += new System.EventHandler(this.uxCancelButton_Click);
            // 
            // uxAuxiliaryTextLabel
            // 
            this.uxAuxiliaryTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxAuxiliaryTextLabel.BackColor = System.Drawing.Color.DimGray;
            this.uxAuxiliaryTextLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxAuxiliaryTextLabel.ForeColor = System.Drawing.Color.White;
            this.uxAuxiliaryTextLabel.Location = new System.Drawing.Point(89, 115);
            this.uxAuxiliaryTextLabel.Name = "uxAuxiliaryTextLabel";
            this.uxAuxiliaryTextLabel.Size = new System.Drawing.Size(373, 14);
            this.uxAuxiliaryTextLabel.TabIndex = 0;
            this.uxAuxiliaryTextLabel.Text = "Contact Info:";
            // 
            // uxAuxiliaryText
            // 
            this.uxAuxiliaryText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxAuxiliaryText.BackColor = System.Drawing.Color.DimGray;
            this.uxAuxiliaryText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxAuxiliaryText.ForeColor = System.Drawing.Color.White;
            this.uxAuxiliaryText.Location = new System.Drawing.Point(89, 194);
            this.uxAuxiliaryText.Name = "uxAuxiliaryText";
            this.uxAuxiliaryText.Size = new System.Drawing.Size(373, 14);
            this.uxAuxiliaryText.TabIndex = 5;
            this.uxAuxiliaryText.Text = "Username:";
            // 
            // uxServerList
            // 
            this.uxServerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxServerList.FormattingEnabled = true;
            this.uxServerList.Location = new System.Drawing.Point(162, 213);
            this.uxServerList.Name = "uxServerList";
            this.uxServerList.Size = new System.Drawing.Size(300, 21);
            this.uxServerList.TabIndex = 6;
            // 
            // uxSelectServerLabel
            // 
            this.uxSelectServerLabel.AutoSize = true;
            this.uxSelectServerLabel.BackColor = System.Drawing.Color.Transparent;
            this.uxSelectServerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxSelectServerLabel.Location = new System.Drawing.Point(107, 216);
            this.uxSelectServerLabel.Name = "uxSelectServerLabel";
            this.uxSelectServerLabel.Size = new System.Drawing.Size(53, 16);
            this.uxSelectServerLabel.TabIndex = 5;
            this.uxSelectServerLabel.Text = "Server:";
            // 
            // label1
            // 
            this.label1.Image = ((System.Drawing.Image)(IconResources.modem));
            this.label1.Location = new System.Drawing.Point(16, 185);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 64);
            this.label1.TabIndex = 13;
            this.label1.DoubleClick += new System.EventHandler(this.uxArachnyThing2_Click);
            // 
            // uxAppName
            // 
            this.uxAppName.Image = ((System.Drawing.Image)(IconResources.password64));
            this.uxAppName.Location = new System.Drawing.Point(16, 114);
            this.uxAppName.Name = StringTable.ReadString(8387);
            this.uxAppName.Size = new System.Drawing.Size(64, 64);
            this.uxAppName.TabIndex = 12;
            this.uxAppName.DoubleClick += new System.EventHandler(this.uxArachnyThing_DoubleClick);
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.uxCancelButton;
            this.ClientSize = new System.Drawing.Size(474, 290);
            this.Controls.Add(this.uxServerList);
            this.Controls.Add(this.uxSelectServerLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.uxAuxiliaryText);
            this.Controls.Add(this.uxAuxiliaryTextLabel);
            this.Controls.Add(this.uxCancelButton);
            this.Controls.Add(this.uxOkButton);
            this.Controls.Add(this.uxPortFld);
            this.Controls.Add(this.uxFauxPortLabel);
            this.Controls.Add(this.uxServernameFld);
            this.Controls.Add(this.uxFauxService);
            this.Controls.Add(this.uxPasswordFld);
            this.Controls.Add(this.uxPasswordLabel);
            this.Controls.Add(this.uxUserNameFld);
            this.Controls.Add(this.uxUsernameLabel);
            this.Controls.Add(this.uxLogo);
            this.Controls.Add(this.uxAppName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginControl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.Shown += new System.EventHandler(this.reloadConnection);
            ((System.ComponentModel.ISupportInitialize)(this.uxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}

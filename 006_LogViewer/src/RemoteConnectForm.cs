/*
 * A dialog that shows a device's name, serial number and remote access mode read-only, and lets
 * the user pick a duration for remote access. On OK it asks the processor session's state manager
 * to allow remote access for that device and duration. The request runs on a background thread,
 * and its outcome is marshalled back with Invoke to update the status label. Success closes the
 * form, while failure or timeout leaves it open with a red message. Only the STU constructor sets
 * the device id and fills the duration list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenreDex;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;

namespace LogViewer
{
    public class RemoteConnectForm : Form
    {
        /// <summary>
        /// Set from the STU's ID in the constructor and passed unchanged to AllowRemoteAccess.
        /// </summary>
        Guid deviceGUID;

        private IContainer components = null;
        private Panel panelInfo;
        private Label lblInfo;
        private Button btnCancel;
        private Button btnOK;
        private GroupBox grpDevice;
        private TextBox txtName;
        private Label lblName;
        private Label lblDuration;
        private ComboBox cbDuration;
        private Label lblAccessMode;
        private TextBox txtAccessMode;
        private StatusLabel statusArea;
        private TextBox txtSerialNumber;
        private Label lblSerialNumber;
        private GroupBox grpAccess;
		
        #region Constructors
        public RemoteConnectForm()
        {
        	InitializeComponent();
        }
        public RemoteConnectForm(STU stu) : this()
        {
        	deviceGUID = stu.ID;
        	txtName.Text = stu.STUName;
        	txtSerialNumber.Text = stu.SerialNumber;
        	txtAccessMode.Text = Misc.GetEnumDescription(stu.RemoteAccessMode);
        	
        	PopulateDurations();
        }
        /// <summary>
        /// Each item pairs a display label with a minute count. DisplayMember "Key" shows the
        /// label, and selecting index 0 makes "None" (0 minutes) the default.
        /// </summary>
        void PopulateDurations()
        {
        	int iNone = cbDuration.Items.Add(new KeyValuePair<string,int>("None", 0));
        	cbDuration.Items.Add(new KeyValuePair<string,int>("15 mins", 15));
        	cbDuration.Items.Add(new KeyValuePair<string,int>("30 mins", 30));
        	int i60 = cbDuration.Items.Add(new KeyValuePair<string,int>("60 mins", 60));
        	int i120 = cbDuration.Items.Add(new KeyValuePair<string,int>("2 hours", 120));
        	int i240 = cbDuration.Items.Add(new KeyValuePair<string,int>("4 hours", 240));
        	cbDuration.DisplayMember = "Key";
        	cbDuration.SelectedIndex = 0;
        	
        }
        #endregion
        
        #region Accessors
        /// <summary>
        /// Returns the minutes of the selected pair, so "2 hours" yields 120. It returns 0 when
        /// nothing is selected, because a null SelectedItem fails the type test.
        /// </summary>
        int SelectedDuration
        {
        	get 
        	{ 
        		if (cbDuration.SelectedItem is KeyValuePair<string, int>)
        			return ((KeyValuePair<string, int>)cbDuration.SelectedItem).Value;
        		return 0;
        	}
        }
        #endregion
		
		/// <summary>
		/// When raised off the UI thread, this re-posts itself through BeginInvoke and returns, so
		/// the status label and Close only run on the UI thread.
		/// </summary>
		void UploadFeedbackFinished(object sender, BulkCommandStatusArgs e)
		{
			if (this.InvokeRequired)
			{
				BeginInvoke(new EventHandler<BulkCommandStatusArgs>(UploadFeedbackFinished), new object[] { sender, e});
				return;
			}
			
			switch (e.CommandStatus)
			{
				case EBulkCommandStatus.InProgress:
					statusArea.ShowStatus("Executing allow remote access operation...", SystemColors.ControlText, true);
					break;
					
				case EBulkCommandStatus.Fail:
					statusArea.ShowStatus("Could not setup allow remote access operation. This is probably due to a processing error with your device. Try again.", Color.Red, false);
                    break;
					
				case EBulkCommandStatus.Success:
					statusArea.ShowStatus("Allow remote access operation completed.", SystemColors.ControlText, false);
					Close();
					break;
					
				default:
					break;
			}
		}

		void CancelBtnClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
    	   	Close();
		}
		void OKBtnClick(object sender, EventArgs e)
		{
			// Read on the UI thread before the worker starts, so the background delegate never
			// touches the combo box.
			int selectedDuration = this.SelectedDuration;
			
			statusArea.ShowStatus("Executing allow remote access operation...", SystemColors.ControlText, true);
			
			UiDispatcher.ExecuteOnBackgroundThreadAndCatchExceptions((MethodInvoker)delegate
			{
                try
                {
                     // True closes the form after showing completion; false keeps the dialog open
                     // so the user can retry.
                     var result = ProcessorSession.Instance.StateManager.AllowRemoteAccess(deviceGUID, selectedDuration);
                    if (result)
                    {
                        // Invoke is needed because this delegate runs on a worker thread and
                        // controls may only be updated on the UI thread.
                        Invoke((MethodInvoker) delegate
                        {
                            statusArea.ShowStatus("Allow remote access operation completed.", SystemColors.ControlText,
                                false);
                            Close();
                        });
                    }
                    else
                    {
                        Invoke((MethodInvoker)delegate
                        {
                            statusArea.ShowStatus("Could not setup allow remote access operation. This is probably due to a processing error with your device. Try again.", Color.Red,
                                false);
                            
                        });
                    }

                }
                catch (TimeoutException)
                {
                    // Only TimeoutException is handled here; any other exception leaves this
                    // delegate unhandled by this method.
                    Invoke((MethodInvoker) delegate
                        {statusArea.ShowStatus("Could not send command", Color.Red, false); });
                }
			}, new object[0]);
		}

		void RemoteConnectFormFormClosing(object sender, FormClosingEventArgs e)
		{
			
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and lays out every control. Names, captions and the info font come from
		/// StringTable lookups by number, and layout is suspended until all children are added.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelInfo = new Panel();
			this.lblInfo = new Label();
			this.btnCancel = new Button();
			this.btnOK = new Button();
			this.grpDevice = new GroupBox();
			this.txtSerialNumber = new TextBox();
			this.lblSerialNumber = new Label();
			this.lblAccessMode = new Label();
			this.txtAccessMode = new TextBox();
			this.txtName = new TextBox();
			this.lblName = new Label();
			this.lblDuration = new Label();
			this.cbDuration = new ComboBox();
			this.statusArea = new StatusLabel();
			this.grpAccess = new GroupBox();
			this.panelInfo.SuspendLayout();
			this.grpDevice.SuspendLayout();
			this.grpAccess.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelInfo
			// 
			this.panelInfo.BackColor = Color.DimGray;
			this.panelInfo.Controls.Add(this.lblInfo);
			this.panelInfo.Dock = DockStyle.Left;
			this.panelInfo.Location = new Point(0, 0);
			this.panelInfo.Name = StringTable.ReadString(6723);
			this.panelInfo.Padding = new Padding(4, 24, 4, 4);
			this.panelInfo.Size = new Size(120, 196);
			this.panelInfo.TabIndex = 11;
			// 
			// lblInfo
			// 
			this.lblInfo.Dock = DockStyle.Top;
			this.lblInfo.Font = new Font(StringTable.ReadString(6746), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblInfo.ForeColor = Color.White;
			this.lblInfo.Location = new Point(4, 24);
			this.lblInfo.Name = StringTable.ReadString(6761);
			this.lblInfo.Size = new Size(112, 161);
			this.lblInfo.TabIndex = 0;
			this.lblInfo.Text = StringTable.ReadString(11962);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.Location = new Point(307, 166);
			this.btnCancel.Name = StringTable.ReadString(179);
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 13;
			this.btnCancel.Text = StringTable.ReadString(198);
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.CancelBtnClick);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new Point(388, 166);
			this.btnOK.Name = StringTable.ReadString(163);
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 12;
			this.btnOK.Text = StringTable.ReadString(174);
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.OKBtnClick);
			// 
			// grpDevice
			// 
			this.grpDevice.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.grpDevice.Controls.Add(this.txtSerialNumber);
			this.grpDevice.Controls.Add(this.lblSerialNumber);
			this.grpDevice.Controls.Add(this.lblAccessMode);
			this.grpDevice.Controls.Add(this.txtAccessMode);
			this.grpDevice.Controls.Add(this.txtName);
			this.grpDevice.Controls.Add(this.lblName);
			this.grpDevice.Location = new Point(122, 0);
			this.grpDevice.Name = StringTable.ReadString(12324);
			this.grpDevice.Size = new Size(351, 102);
			this.grpDevice.TabIndex = 14;
			this.grpDevice.TabStop = false;
			this.grpDevice.Text = StringTable.ReadString(12339);
			// 
			// txtSerialNumber
			// 
			this.txtSerialNumber.Location = new Point(136, 48);
			this.txtSerialNumber.Name = StringTable.ReadString(12370);
			this.txtSerialNumber.ReadOnly = true;
			this.txtSerialNumber.Size = new Size(192, 20);
			this.txtSerialNumber.TabIndex = 8;
			// 
			// lblSerialNumber
			// 
			this.lblSerialNumber.AutoSize = true;
			this.lblSerialNumber.Location = new Point(18, 51);
			this.lblSerialNumber.Name = StringTable.ReadString(12397);
			this.lblSerialNumber.Size = new Size(50, 13);
			this.lblSerialNumber.TabIndex = 7;
			this.lblSerialNumber.Text = StringTable.ReadString(12420);
			// 
			// lblAccessMode
			// 
			this.lblAccessMode.AutoSize = true;
			this.lblAccessMode.Location = new Point(18, 77);
			this.lblAccessMode.Name = StringTable.ReadString(12439);
			this.lblAccessMode.Size = new Size(112, 13);
			this.lblAccessMode.TabIndex = 4;
			this.lblAccessMode.Text = StringTable.ReadString(12478);
			// 
			// txtAccessMode
			// 
			this.txtAccessMode.Location = new Point(136, 74);
			this.txtAccessMode.Name = StringTable.ReadString(12515);
			this.txtAccessMode.ReadOnly = true;
			this.txtAccessMode.Size = new Size(192, 20);
			this.txtAccessMode.TabIndex = 3;
			// 
			// txtName
			// 
			this.txtName.Location = new Point(136, 21);
			this.txtName.Name = StringTable.ReadString(12564);
			this.txtName.ReadOnly = true;
			this.txtName.Size = new Size(192, 20);
			this.txtName.TabIndex = 1;
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new Point(18, 24);
			this.lblName.Name = StringTable.ReadString(12589);
			this.lblName.Size = new Size(60, 13);
			this.lblName.TabIndex = 0;
			this.lblName.Text = StringTable.ReadString(475);
			// 
			// lblDuration
			// 
			this.lblDuration.AutoSize = true;
			this.lblDuration.Location = new Point(21, 22);
			this.lblDuration.Name = StringTable.ReadString(12610);
			this.lblDuration.Size = new Size(47, 13);
			this.lblDuration.TabIndex = 6;
			this.lblDuration.Text = StringTable.ReadString(12623);
			// 
			// cbDuration
			// 
			this.cbDuration.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbDuration.FormattingEnabled = true;
			this.cbDuration.Location = new Point(136, 19);
			this.cbDuration.Name = StringTable.ReadString(12640);
			this.cbDuration.Size = new Size(192, 21);
			this.cbDuration.TabIndex = 5;
			// 
			// statusArea
			// 
			this.statusArea.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.statusArea.Location = new Point(126, 166);
			this.statusArea.Name = StringTable.ReadString(12667);
			this.statusArea.WaitActive = false;
			this.statusArea.Size = new Size(179, 21);
			this.statusArea.TabIndex = 0;
			// 
			// grpAccess
			// 
			this.grpAccess.Controls.Add(this.cbDuration);
			this.grpAccess.Controls.Add(this.lblDuration);
			this.grpAccess.Location = new Point(122, 108);
			this.grpAccess.Name = StringTable.ReadString(12698);
			this.grpAccess.Size = new Size(351, 52);
			this.grpAccess.TabIndex = 15;
			this.grpAccess.TabStop = false;
			this.grpAccess.Text = StringTable.ReadString(12725);
			// 
			// RemoteConnectForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(475, 196);
			this.Controls.Add(this.grpAccess);
			this.Controls.Add(this.statusArea);
			this.Controls.Add(this.grpDevice);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.panelInfo);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringTable.ReadString(12776);
			this.ShowIcon = false;
			this.Text = StringTable.ReadString(12813);
			this.FormClosing += new FormClosingEventHandler(this.RemoteConnectFormFormClosing);
			this.panelInfo.ResumeLayout(false);
			this.grpDevice.ResumeLayout(false);
			this.grpDevice.PerformLayout();
			this.grpAccess.ResumeLayout(false);
			this.grpAccess.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}

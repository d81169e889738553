/*
 * Lets the user send a server-generated message to the processor, either by picking a row from the
 * active-messages grid or by building one from the input fields. The format radio buttons choose
 * which input panel is visible. The Send button routes by the selected tab and format to one of
 * three builders, and all three end in SendMessage. SendMessage reads the desired-state and format
 * radio buttons and the C point box, then makes a single RPC call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MIPCommon.ASMessages;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;

namespace LogViewer
{
    public partial class MessageSenderForm : Form
    {
        /// <summary>
        /// Set only by the list-taking constructor; with the default constructor the binding source
        /// keeps its type-only source, so the grid shows no rows.
        /// </summary>
        private BindingList<ServerGeneratedMessage> messages;
        private IProcessorRPCRoot processorRoot;

        public MessageSenderForm()
        {
            InitializeComponent();
            // Taken once from the session singleton; every later send goes through this reference.
            processorRoot = ProcessorSession.Instance.ProcessorRoot;

            // Values run 0 to 15, then 30 and 31; SendIrfMessage adds one to the chosen value
            // before sending.
            List<KeyValuePair<string, int>> moduleTypes = new List<KeyValuePair<string, int>>
            {
                new KeyValuePair<string, int>(StringTable.ReadString(104262), 0),
                new KeyValuePair<string, int>(StringTable.ReadString(74614), 1),
                new KeyValuePair<string, int>(StringTable.ReadString(104265), 2),
                new KeyValuePair<string, int>(StringTable.ReadString(104268), 3),
                new KeyValuePair<string, int>(StringTable.ReadString(104271), 4),
                new KeyValuePair<string, int>(StringTable.ReadString(104274), 5),
                new KeyValuePair<string, int>(StringTable.ReadString(74704), 6),
                new KeyValuePair<string, int>(StringTable.ReadString(43863), 7),
                new KeyValuePair<string, int>(StringTable.ReadString(104277), 8),
                new KeyValuePair<string, int>(StringTable.ReadString(104280), 9),
                new KeyValuePair<string, int>(StringTable.ReadString(104283), 10),
                new KeyValuePair<string, int>(StringTable.ReadString(104286), 11),
                new KeyValuePair<string, int>(StringTable.ReadString(74582), 12),
                new KeyValuePair<string, int>(StringTable.ReadString(43876), 13),
                new KeyValuePair<string, int>(StringTable.ReadString(104289), 14),
                new KeyValuePair<string, int>(StringTable.ReadString(104292), 15),
                new KeyValuePair<string, int>(StringTable.ReadString(104295), 30),
                new KeyValuePair<string, int>(StringTable.ReadString(104298), 31)
            };
            this.cbModuleType.DataSource = moduleTypes;
            this.cbModuleType.DisplayMember = StringTable.ReadString(11858);
            this.cbModuleType.ValueMember = StringTable.ReadString(61668);
        }

        /// <summary>
        /// Chains to the default constructor so the controls exist before the binding source is
        /// re-pointed at the caller's list, which the grid then shows and tracks.
        /// </summary>
        public MessageSenderForm(BindingList<ServerGeneratedMessage> messages) : this()
        {
            this.messages = messages;
            this.activeMessagesBindingSource.DataSource = this.messages;
        }

        /// <summary>
        /// Wired to Click on all three format buttons; since they form one radio group, exactly one
        /// of the two panels ends up visible.
        /// </summary>
        private void FormatRadioButtonGroup_Changed(object sender, EventArgs e)
        {
            this.acctPanel.Visible = this.rbPointType.Checked;
            this.irfPanel.Visible = this.rbADEMCO.Checked || this.radioMinADEMCO.Checked;
        }

        /// <summary>
        /// Any other tab page sends nothing, and on the IRF tab nothing is sent unless a format
        /// button is checked.
        /// </summary>
        private void CommandButton_Click(object sender, EventArgs e)
        {
            if (this.xtraTabControl2.SelectedTabPage == this.activeMessagesTab)
            {
                SendSelectedMessage();
            }
            else if (this.xtraTabControl2.SelectedTabPage == this.irfTab)
            {
                if (this.rbPointType.Checked)
                {
                    SendContactIdMessage();
                }
                else if (this.rbADEMCO.Checked || this.radioMinADEMCO.Checked)
                {
                    SendIrfMessage();
                }
            }
        }

        private void SendSelectedMessage()
        {
            // Only the first selected row is sent, even when several are selected.
            int[] selectedRows = this.gridViewActiveMessages.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                return;
            }
            ServerGeneratedMessage message = (ServerGeneratedMessage)this.gridViewActiveMessages.GetRow(selectedRows[0]);
            SendMessage(message);
        }

        private void SendContactIdMessage()
        {
            ServerGeneratedMessage message = new ServerGeneratedMessage();
            // Convert throws FormatException on empty or non-numeric text and OverflowException
            // past the type's range (65535 for UInt16, 255 for Byte); nothing here catches either.
            message.CIDCode = Convert.ToUInt16(this._txtName.Text);
            message.CIDGroup = Convert.ToByte(this._txtDigit2.Text);
            message.CIDPoint = Convert.ToUInt16(this._txtUDL.Text);
            SendMessage(message);
        }

        private void SendIrfMessage()
        {
            ServerGeneratedMessage message = new ServerGeneratedMessage();
            // SelectedValue holds the pair's int, shifted by one: 0 becomes 1, 31 becomes 32; a
            // null selection converts to 0 and sends 1.
            message.IRFModuleType = (byte)(Convert.ToByte(this.cbModuleType.SelectedValue) + 1);
            message.IRFModuleNumber = Convert.ToByte(this._txtModule.Text);
            message.IRFZoneNumber = Convert.ToByte(this._txtZone.Text);
            message.IRFArea = Convert.ToByte(this._txtArea.Text);
            SendMessage(message);
        }

        private void SendMessage(ServerGeneratedMessage message)
        {
            // Stays None only if no state button is checked; rbOff starts checked. rbOff maps to
            // Restore, rbOn to Alarm, rbOnOff to AlarmRestorePair.
            ETransitionType transition = ETransitionType.None;
            if (this.rbOff.Checked)
            {
                transition = ETransitionType.Restore;
            }
            else if (this.rbOn.Checked)
            {
                transition = ETransitionType.Alarm;
            }
            else if (this.rbOnOff.Checked)
            {
                transition = ETransitionType.AlarmRestorePair;
            }

            // Point Type, the default, falls to the else branch and sends IRFast.
            MessageFormat format;
            if (this.rbADEMCO.Checked)
            {
                format = MessageFormat.ContactID;
            }
            else if (this.radioMinADEMCO.Checked)
            {
                format = MessageFormat.IRFastText;
            }
            else
            {
                format = MessageFormat.IRFast;
            }

            processorRoot.SendASMessage(message, this._txtCPoint.Value, format, transition);
        }
    }
}

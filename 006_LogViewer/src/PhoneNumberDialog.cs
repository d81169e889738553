/*
 * Sends a hard reset for one STU through the processor session's state manager, either with a list
 * of standardised phone numbers or with a schedule interval from the combo box. The public
 * constructor fills the phone fields from the STU and calls UpdateControls, which enables inputs
 * by chosen mode, SIM count, product type and online state. Changes to the checkboxes and the
 * send-numbers radio button re-run it. OK sends the command and closes with OK, while Cancel
 * closes without sending.
 */
namespace LogViewer
{
    using System.Collections.Generic;

    /// <summary>
    /// Screen to send a hard reset to an STU.
    /// </summary>
    public partial class PhoneNumberDialog : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Target of every command; stays null if only the protected constructor runs.
        /// </summary>
        private global::MIPCommon.Domain.STUSlim stu;

        private global::MIPCommon.RPCInterfaces.Processor.IStuStateManager stateManager;

        /// <summary>
        /// Constructor needed for Windows Forms designer - don't use.
        /// </summary>
        protected PhoneNumberDialog()
            : base()
        {
            this.InitializeComponent();

            this.stateManager = ProcessorSession.Instance.StateManager;
        }

        /// <summary>
        /// The constructor to use when running this screen - needs the STU to send commands to.
        /// </summary>
        public PhoneNumberDialog(global::MIPCommon.Domain.STUSlim stu)
            : this()
        {
            this.stu = stu;

            // The STU must be assigned first, because changing Checked here raises
            // Option_CheckedChanged, which reads it. The backup box is ticked only when the STU
            // has more than one SIM.
            this.backupCheckBox.Checked = this.stu.NumSimCards > 1;
            primaryTextBox.Text = stu.PhonePrimary;
            backupTextBox.Text = stu.PhoneBackup;
            this.UpdateControls();
            // Automatic mode is preselected only when the state is neither Offline nor Unknown.
            // Checking it unchecks the send-numbers button in the same group box, and that
            // button's handler re-runs UpdateControls.
            this.automaticRadioButton.Checked = this.stu.OnlineState != global::MIPCommon.Domain.ESTUOnlineState.Offline && this.stu.OnlineState != global::MIPCommon.Domain.ESTUOnlineState.Unknown;
        }

        private void Option_CheckedChanged(object sender, global::System.EventArgs e)
        {
            if (this.sendNumbersRadioButton.Checked)
            {
                // Sky tunnel devices cannot use send-numbers mode, so the choice is switched back
                // to automatic. That switch unchecks the send-numbers button and re-enters this
                // handler, which then updates the controls.
                if (this.stu.ProductType == global::MIPCommon.STUMessages.IPFast.IPFastMessage.ProductType.SkyTunnelDevice)
                {
                    this.automaticRadioButton.Checked = true;

                    return;
                }
            }

            this.UpdateControls();
        }

        private void UpdateControls()
        {
            if (this.stu.ProductType == global::MIPCommon.STUMessages.IPFast.IPFastMessage.ProductType.SkyTunnelDevice)
            {
                this.sendNumbersRadioButton.Enabled = this.sendNumbersRadioButton.Checked = false;
                this.automaticRadioButton.Checked = true;
            }

            // Unlike the preselection in the constructor, Unknown still leaves automatic mode
            // enabled; only Offline disables it.
            this.automaticRadioButton.Enabled = this.stu.OnlineState != global::MIPCommon.Domain.ESTUOnlineState.Offline;

            bool sendNumbers = this.sendNumbersRadioButton.Checked;
            bool automatic = !this.sendNumbersRadioButton.Checked;

            this.primaryCheckBox.Enabled = sendNumbers;
            // Even in send-numbers mode, a single-SIM STU keeps the backup option disabled.
            this.backupCheckBox.Enabled = sendNumbers ? this.stu.NumSimCards > 1 : false;
            primaryTextBox.Enabled = this.sendNumbersRadioButton.Checked && this.primaryCheckBox.Checked;
            backupTextBox.Enabled = this.sendNumbersRadioButton.Checked && this.backupCheckBox.Checked;
            this.scheduleComboBox.Enabled = automatic;
        }

        private void cancelButton_Click(object sender, global::System.EventArgs e)
        {
            this.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void okButton_Click(object sender, global::System.EventArgs e)
        {
            if (this.sendNumbersRadioButton.Checked)
            {
                List<string> numbers = new List<string>();

                if (this.primaryCheckBox.Checked)
                {
                    numbers.Add(global::MIPCommon.Domain.STU.StandardisePhoneNumber(primaryTextBox.Text));
                }

                if (this.backupCheckBox.Checked)
                {
                    numbers.Add(global::MIPCommon.Domain.STU.StandardisePhoneNumber(backupTextBox.Text));
                }

                // With neither box ticked nothing is sent, yet the dialog still closes with OK.
                if (numbers.Count > 0)
                {
                    this.stateManager.SendHardReset(this.stu.ID, numbers);
                }
            }
            else
            {
                this.stateManager.SendHardReset(this.stu.ID, scheduleComboBox.GetSelectedInterval());
            }

            this.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void PhoneTextBox_Validated(object sender, global::System.EventArgs e)
        {
            if (!(sender is global::System.Windows.Forms.TextBox textBox))
            {
                return;
            }

            // Rewrites the field in standardised form once focus leaves it, so the user sees what
            // will be sent.
            textBox.Text = global::MIPCommon.Domain.STU.StandardisePhoneNumber(textBox.Text);
        }
    }
}

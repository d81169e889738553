/*
 * Sends one firmware file to the STUs ticked in the inherited grid. The constructor puts a row of
 * file, download-method and path pickers above the inherited list panel. Send checks the input,
 * creates one IFirmwareUpdate on first use and keeps it, marks each ticked STU, fills in the
 * update's hash, method, file name, path and destinations, and sends. The update's status events
 * go back into the grid through ShowStatus. Closing the form unhooks and releases the update.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using IR.RPC;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.STUMessages.IPFast;

namespace LogViewer
{
    /// <summary>
    /// Sends a firmware update to the ticked STUs: the firmware file is named by its hash, the STUs
    /// download it the way chosen, and each STU's status comes back through CommandStatus.
    /// </summary>
    public class FirmwareUpdateForm : BulkStuListForm
    {
        /// <summary>
        /// Created on the first Send and reused for every later one, so OnCommandStatus is attached
        /// only once; OnFormClosed releases it.
        /// </summary>
        private IFirmwareUpdate m_update;
        private TextBox m_file;
        private ComboBox m_downloadVia;
        private ComboBox m_path;

        public FirmwareUpdateForm(BindingList<STUSlim> available) : base(available)
        {
            m_grid.Columns["CommandStatus"].Visible = false;
            m_file = new TextBox { Width = 300 };
            var browse = new Button { Text = "Browse...", AutoSize = true };
            m_downloadVia = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true, Width = 110 };
            // Choosing index 0 gives the combo a selection before any Send, because OnSendClick
            // unboxes SelectedItem without a check.
            m_downloadVia.Items.AddRange(Enum.GetValues(typeof(EFirmwareDownloadVia)).Cast<object>().ToArray());
            m_downloadVia.SelectedIndex = 0;
            // The paths a command can take are the ones with a description.
            m_path = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 110 };
            // A value whose Description is empty is left out, as is a value with no
            // DescriptionAttribute; the field is looked up by the value's name.
            m_path.Items.AddRange(Enum.GetValues(typeof(IPFastMessage.Path)).Cast<object>()
                .Where(p => typeof(IPFastMessage.Path).GetField(p.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false)
                    .Cast<DescriptionAttribute>().Any(d => d.Description.Length > 0)).ToArray());
            // OnSendClick unboxes this combo's SelectedItem, so a path must be selected when Send
            // is pressed.
            m_path.SelectedItem = IPFastMessage.Path.AllPaths;
            var send = new Button { Text = "Send Update", AutoSize = true };
            browse.Click += OnBrowseClick;
            send.Click += OnSendClick;
            // WrapContents lets the controls flow onto more rows when the form is narrow.
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true };
            top.Controls.AddRange(new Control[] {
                new Label { Text = "Firmware:", AutoSize = true, Anchor = AnchorStyles.Left }, m_file, browse,
                new Label { Text = "Download via:", AutoSize = true, Anchor = AnchorStyles.Left }, m_downloadVia,
                new Label { Text = "Path:", AutoSize = true, Anchor = AnchorStyles.Left }, m_path, send });
            // The top row is added last, so it docks before the list panel and keeps its strip.
            Controls.Add(m_listPanel);
            Controls.Add(top);
            Text = "Firmware Update";
        }

        private void OnBrowseClick(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                // Cancelling the dialog leaves the file box as it was.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    m_file.Text = dialog.FileName;
            }
        }

        private void OnSendClick(object sender, EventArgs e)
        {
            var ids = CheckedStuIds;
            // File.Exists is false for empty text, so an unchosen file gets the same warning as a
            // missing one.
            if (ids.Count == 0 || !File.Exists(m_file.Text))
            {
                MessageBox.Show(this, "Choose a firmware file and tick at least one STU.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (m_update == null)
            {
                // Handlers are attached only here, so repeated sends add no duplicate
                // CommandStatus handlers.
                m_update = ProcessorSession.Instance.StateManager.CreateFirmwareUpdate(ProcessorSession.Instance.Username);
                m_update.CommandStatus += OnCommandStatus;
            }
            // Rows are marked before the file is hashed and the command sent; later status events
            // overwrite this text.
            foreach (var id in ids)
                ShowStatus(id, "Sending", EBulkCommandStatus.InProgress);
            // FirmwareHash is the MD5 digest of the whole file, and the stream is closed before
            // the command goes out.
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(m_file.Text))
                m_update.FirmwareHash = md5.ComputeHash(stream);
            var via = (EFirmwareDownloadVia)m_downloadVia.SelectedItem;
            m_update.DownloadVia = via;
            m_update.SkytunnelFileName = via == EFirmwareDownloadVia.SkyTunnel ? Path.GetFileName(m_file.Text) : null;
            m_update.Path = (IPFastMessage.Path)m_path.SelectedItem;
            m_update.DestinationSTUs = ids;
            // Sent only after every property above is set.
            m_update.SendFirmwareUpdateCommand();
        }

        private void OnCommandStatus(object sender, FirmwareUpdateStatusArgs e)
        {
            // StatusText "Failed" with Message "timeout" shows "Failed: timeout"; an empty message
            // shows StatusText alone. The row state stays InProgress.
            ShowStatus(e.StuID, string.IsNullOrEmpty(e.Message) ? e.StatusText : e.StatusText + ": " + e.Message, EBulkCommandStatus.InProgress);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (m_update != null)
            {
                // Unhooked before release so the released object no longer calls into this form.
                m_update.CommandStatus -= OnCommandStatus;
                Util.ReleaseRemoteObject(m_update);
                m_update = null;
            }
            base.OnFormClosed(e);
        }
    }
}

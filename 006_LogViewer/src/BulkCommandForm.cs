using System;
using System.ComponentModel;
using System.Windows.Forms;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;

namespace LogViewer
{
    /// <summary>
    /// The IP-Fast command console (BulkCommandPanel) for several STUs: a command typed in the
    /// console goes to every ticked STU, and each STU's response and status show in the list.
    /// </summary>
    public class BulkCommandForm : BulkStuListForm
    {
        private BulkCommandPanel m_panel;
        private IBulkCommand m_bulkCommand;

        /// <summary>
        /// The path is chosen in the panel, so the path argument is not used.
        /// </summary>
        public BulkCommandForm(BindingList<STUSlim> available, string path = "") : base(available)
        {
            m_panel = new BulkCommandPanel { Dock = DockStyle.Fill };
            m_panel.RemoveItemForNonAdmins();
            m_bulkCommand = m_panel.BindToStus(CheckedStuIds);
            m_bulkCommand.CommandStatus += OnCommandStatus;
            var split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            split.Panel1.Controls.Add(m_listPanel);
            split.Panel2.Controls.Add(m_panel);
            Controls.Add(split);
            Text = "IP-Fast Command";
        }

        protected override void OnStusChanged()
        {
            if (m_bulkCommand != null)
                m_bulkCommand.DestinationSTUs = CheckedStuIds;
        }

        private void OnCommandStatus(object sender, BulkCommandStatusArgs e)
        {
            ShowStatus(e.StuID, e.Response == null ? null : e.Response.Trim('\0', '\r', '\n', ' '), e.CommandStatus);
        }

        /// <summary>The panel releases the command when the form closes.</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            m_bulkCommand.CommandStatus -= OnCommandStatus;
            base.OnFormClosing(e);
        }
    }
}

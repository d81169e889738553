using System;
using System.Drawing;
using System.Windows.Forms;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using MultiIPCommand.Models;

namespace LogViewer
{
    /// <summary>
    /// StuConfigForm's SkyCommand users tab: the SkyCommand users associated with the STU (by
    /// serial number), through the Processor's SkyWebServices. A user is associated by e-mail
    /// address, optionally setting the user's PIN, and the selected one can be removed. The list is
    /// fetched when the tab is first shown for the STU, and again after each change.
    /// </summary>
    public class DeviceUsersControl : UserControl
    {
        private readonly BindingSource m_usersSource = new BindingSource();
        private readonly TextBox m_emailTextBox = new TextBox { Width = 220 };
        private readonly CheckBox m_changePinCheckBox = new CheckBox { Text = "Set PIN", AutoSize = true };
        private readonly TextBox m_pinTextBox = new TextBox { Width = 80, UseSystemPasswordChar = true };
        private readonly Label m_statusLabel = new Label { AutoSize = true };
        private STU m_stu;
        private STU m_shownStu;

        public DeviceUsersControl()
        {
            m_usersSource.DataSource = typeof(SkyCommandUser);
            DataGridView grid = FieldTable.Grid(typeof(SkyCommandUser), true, "EmailAddress", "E-mail", "UserName", "User Name",
                "FirstName", "First Name", "LastName", "Last Name", "HasPIN", "Has PIN");
            grid.DataSource = m_usersSource;
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            bar.Controls.Add(new Label { Text = "E-mail", AutoSize = true, Anchor = AnchorStyles.Left });
            bar.Controls.Add(m_emailTextBox);
            bar.Controls.Add(m_changePinCheckBox);
            bar.Controls.Add(m_pinTextBox);
            bar.Controls.Add(NewButton("Associate", OnAssociateClick));
            bar.Controls.Add(NewButton("Remove selected", OnRemoveClick));
            bar.Controls.Add(NewButton("Refresh", (sender, e) => RefreshUsers()));
            bar.Controls.Add(m_statusLabel);
            m_pinTextBox.Enabled = false;
            m_changePinCheckBox.CheckedChanged += (sender, e) => m_pinTextBox.Enabled = m_changePinCheckBox.Checked;
            Controls.Add(grid);
            Controls.Add(bar);
            Size = new Size(816, 733);
        }

        private static Button NewButton(string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        private static ISkyWebServices SkyWebServices
        {
            get { return ProcessorSession.Instance.ProcessorRoot.ProcessorServices.SkyWebServices; }
        }

        public void LoadDevice(STU stu)
        {
            m_stu = stu;
            if (Visible)
                RefreshUsers();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && m_stu != null && m_shownStu != m_stu)
                RefreshUsers();
        }

        private void RefreshUsers()
        {
            m_shownStu = m_stu;
            m_usersSource.DataSource = SkyWebServices.GetUsers(m_stu.SerialNumber).Users;
        }

        private void OnAssociateClick(object sender, EventArgs e)
        {
            ShowResult(SkyWebServices.AssociateUser(m_emailTextBox.Text.Trim(), m_stu.SerialNumber, m_changePinCheckBox.Checked, m_pinTextBox.Text));
        }

        private void OnRemoveClick(object sender, EventArgs e)
        {
            SkyCommandUser user = m_usersSource.Current as SkyCommandUser;
            if (user != null)
                ShowResult(SkyWebServices.DisassociateUser(user.EmailAddress, m_stu.SerialNumber));
        }

        private void ShowResult(SkyCommandUserResult result)
        {
            m_statusLabel.ForeColor = result.Success ? SystemColors.ControlText : Color.Red;
            m_statusLabel.Text = result.Message;
            RefreshUsers();
        }
    }
}

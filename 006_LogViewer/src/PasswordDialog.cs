/*
 * Builds a two-column form whose current-password row is added only when requireCurrent, and makes
 * the window 30 pixels taller for that row. The OK button has no DialogResult of its own, so its
 * click handler decides: on a mismatch it warns and keeps the dialog open, otherwise it returns
 * OK. PromptPasswordChange uses the short form and passes the new password to DBUser.SetPassword.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MIPCommon.Domain;

namespace LogViewer
{
    /// <summary>
    /// Asks for a new password twice and, when requireCurrent, for the current one. OK closes the
    /// dialog only when both entries of the new password match.
    /// </summary>
    public class PasswordDialog : Form
    {
        private TextBox m_current;
        private TextBox m_new;
        private TextBox m_confirm;

        public PasswordDialog(string user, bool requireCurrent)
        {
            InitializeComponent(requireCurrent);
            Text = "Change Password - " + user;
        }

        public string CurrentPassword
        {
            // Without requireCurrent the box still exists but is never shown, so this returns an
            // empty string then.
            get { return m_current.Text; }
        }

        public string NewPassword
        {
            get { return m_new.Text; }
        }

        /// <summary>
        /// Sets the user's password to the one entered (an administrator's change: no current
        /// password asked). Returns whether it was changed; the caller saves the user.
        /// </summary>
        public static bool PromptPasswordChange(DBUser user)
        {
            using (var dialog = new PasswordDialog(user.UserName, false))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;
                // Two empty entries match as well, so an empty password can reach SetPassword
                // here.
                user.SetPassword(dialog.NewPassword);
                return true;
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // On a mismatch the focus and selection go to the confirm box so the second entry can
            // be typed over.
            if (m_new.Text != m_confirm.Text)
            {
                MessageBox.Show(this, "The new passwords do not match.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_confirm.Focus();
                m_confirm.SelectAll();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent(bool requireCurrent)
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            m_current = new TextBox { UseSystemPasswordChar = true, Width = 200 };
            m_new = new TextBox { UseSystemPasswordChar = true, Width = 200 };
            m_confirm = new TextBox { UseSystemPasswordChar = true, Width = 200 };
            var ok = new Button { Text = "OK" };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += OkButton_Click;
            if (requireCurrent)
            {
                table.Controls.Add(new Label { Text = "Current password:", AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(m_current);
            }
            table.Controls.Add(new Label { Text = "New password:", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(m_new);
            table.Controls.Add(new Label { Text = "Confirm password:", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(m_confirm);
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            table.Controls.Add(buttons);
            table.SetColumnSpan(buttons, 2);
            Controls.Add(table);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(340, requireCurrent ? 150 : 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}

/*
 * One instance can be shown again and again. OnShown either ends the showing at once with the
 * password kept from the last time, or clears the box for new input. The remember box starts
 * hidden, so callers that want reuse must set RememberOptionVisible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LogViewer
{
	/// <summary>
	/// Asks for a password under a message. One instance may be shown again and again; with
	/// "Remember" ticked, a later showing returns OK at once with the password already given.
	/// </summary>
	public class PasswordPromptForm3 : Form
	{
		private Label iconLabel;
		private Label messageLabel;
		private TextBox passwordTextBox;
		private CheckBox rememberCheckBox;

		public PasswordPromptForm3()
		{
			this.InitializeComponent();
		}

		public bool RememberOptionVisible
		{
			get { return this.rememberCheckBox.Visible; }
			set { this.rememberCheckBox.Visible = value; }
		}

		public string Message
		{
			get { return this.messageLabel.Text; }
			set { this.messageLabel.Text = value; }
		}

		public string Password
		{
			get { return this.passwordTextBox.Text; }
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Setting DialogResult on a modal form closes it, so a remembered, non-empty password
			// returns OK without waiting for input.
			if (this.rememberCheckBox.Visible && this.rememberCheckBox.Checked && this.passwordTextBox.Text.Length > 0)
			{
				base.DialogResult = DialogResult.OK;
				return;
			}
			// Otherwise the last entry is cleared, so every prompt starts empty.
			this.passwordTextBox.Clear();
			this.passwordTextBox.Focus();
		}

		private void InitializeComponent()
		{
			this.iconLabel = new Label { Image = IconResources.password64, Location = new Point(6, 18), Size = new Size(64, 64) };
			this.messageLabel = new Label { Location = new Point(76, 9), Size = new Size(357, 70) };
			this.passwordTextBox = new TextBox { Location = new Point(76, 84), Size = new Size(352, 20), UseSystemPasswordChar = true };
			this.rememberCheckBox = new CheckBox { Location = new Point(76, 112), AutoSize = true, Text = "Remember this password", Visible = false };
			Button okButton = new Button { Location = new Point(353, 112), Size = new Size(75, 23), Text = "OK", DialogResult = DialogResult.OK };
			Button cancelButton = new Button { Location = new Point(272, 112), Size = new Size(75, 23), Text = "Cancel", DialogResult = DialogResult.Cancel };
			base.Controls.AddRange(new Control[] { this.iconLabel, this.messageLabel, this.passwordTextBox, this.rememberCheckBox, okButton, cancelButton });
			base.AcceptButton = okButton;
			base.CancelButton = cancelButton;
			base.ClientSize = new Size(440, 144);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Password";
		}
	}
}

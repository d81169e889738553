/*
 * Asks the user for a password in a small fixed-size dialog. OK and the Enter key both set
 * DialogResult.OK and close it, while Cancel sets Cancel. Callers read Password after the dialog
 * closes, and it returns the text passed through KeyNormalizer.Normalize rather than raw. Control
 * texts and fonts come from StringTable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LogViewer
{
	public class PasswordPromptForm : Form
	{
		public PasswordPromptForm()
		{
			this.InitializeComponent();
		}

		protected override void OnShown(EventArgs e)
		{
			this.passwordTextBox.Focus();
			base.OnShown(e);
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Close();
		}

		public string Password
		{
			get
			{
				return KeyNormalizer.Normalize(this.passwordTextBox.Text);
			}
		}

		private void PasswordTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				base.DialogResult = DialogResult.OK;
				base.Close();
				return;
			}
			// Letters and digits that CharFilter rejects are suppressed, while Ctrl chords are
			// left alone.
			if (!e.Control && char.IsLetterOrDigit((char)e.KeyValue) && !CharFilter.IsAllowed((char)e.KeyValue))
			{
				e.SuppressKeyPress = true;
			}
		}

		private void PasswordTextBox_Enter(object sender, EventArgs e)
		{
			// Posted with BeginInvoke so the selection runs after focus handling, because
			// selecting inside Enter can be undone by the click that gave focus.
			base.BeginInvoke(new MethodInvoker(this.SelectAllText));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.passwordLabel = new Label();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.messageLabel = new Label();
			this.passwordTextBox = new MaskedTextBox();
			this.iconLabel = new Label();
			base.SuspendLayout();
			this.passwordLabel.AutoSize = true;
			this.passwordLabel.BackColor = Color.Transparent;
			this.passwordLabel.Font = new Font(StringTable.ReadString(8007), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.passwordLabel.Location = new Point(76, 48);
			this.passwordLabel.Name = StringTable.ReadString(8018);
			this.passwordLabel.Size = new Size(80, 16);
			this.passwordLabel.TabIndex = 14;
			this.passwordLabel.Text = StringTable.ReadString(7633);
			this.okButton.Location = new Point(353, 80);
			this.okButton.Name = StringTable.ReadString(163);
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 16;
			this.okButton.Text = StringTable.ReadString(174);
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.OkButton_Click);
			this.cancelButton.Location = new Point(272, 80);
			this.cancelButton.Name = StringTable.ReadString(179);
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 17;
			this.cancelButton.Text = StringTable.ReadString(198);
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
			this.messageLabel.Location = new Point(76, 9);
			this.messageLabel.Name = StringTable.ReadString(2341);
			this.messageLabel.Size = new Size(357, 35);
			this.messageLabel.TabIndex = 18;
			this.messageLabel.Text = StringTable.ReadString(8041);
			this.passwordTextBox.Font = new Font(StringTable.ReadString(6173), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.passwordTextBox.Location = new Point(162, 47);
			this.passwordTextBox.Mask = StringTable.ReadString(8295);
			this.passwordTextBox.Name = StringTable.ReadString(8356);
			this.passwordTextBox.PromptChar = ' ';
			this.passwordTextBox.Size = new Size(266, 20);
			this.passwordTextBox.TabIndex = 19;
			this.passwordTextBox.KeyDown += new KeyEventHandler(this.PasswordTextBox_KeyDown);
			this.passwordTextBox.Enter += new EventHandler(this.PasswordTextBox_Enter);
			this.iconLabel.Image = IconResources.password64;
			this.iconLabel.Location = new Point(6, 18);
			this.iconLabel.Name = StringTable.ReadString(8387);
			this.iconLabel.Size = new Size(64, 64);
			this.iconLabel.TabIndex = 13;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(440, 112);
			base.Controls.Add(this.passwordTextBox);
			base.Controls.Add(this.messageLabel);
			base.Controls.Add(this.cancelButton);
			base.Controls.Add(this.okButton);
			base.Controls.Add(this.passwordLabel);
			base.Controls.Add(this.iconLabel);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = StringTable.ReadString(8420);
			this.Text = StringTable.ReadString(7437);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void SelectAllText()
		{
			this.passwordTextBox.SelectAll();
		}

		private IContainer components;

		private Label iconLabel;

		private Label passwordLabel;

		private Button okButton;

		private Button cancelButton;

		private Label messageLabel;

		private MaskedTextBox passwordTextBox;
	}
}

/*
 * Loads an agent's SSH command parameters and shows them in a property grid for editing. Save and
 * Cancel close the dialog with OK or Cancel.
 */
using MIPCommon.Domain;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LogViewer
{
	public class SshCommandForm : Form
	{
		private ASAgentSshCommandParameters _sshCommandParams;

		private IContainer components;

		private Button _buttonSave;

		private Button _buttonCancel;

		private PropertyGrid _propertyGridParameters;

		private Guid _agentId = Guid.Empty;

		public ASAgentSshCommandParameters SshCommandParams
		{
			get
			{
				return _sshCommandParams;
			}
			private set
			{
				_sshCommandParams = value;
			}
		}

		/// <summary>
		/// Leaves SshCommandParams null and the grid empty; only the agent overload loads data.
		/// </summary>
		public SshCommandForm()
		{
			InitializeComponent();
		}

		public SshCommandForm(Guid agentId)
			: this()
		{
			_agentId = agentId;
			SshCommandParams = ProcessorSession.Instance.AgentAdmin.GetASAgentSshCmdParams(_agentId);
			// With no stored parameters, a new object carrying the agent ID is edited instead.
			if (SshCommandParams == null)
			{
				SshCommandParams = new MIPCommon.Domain.ASAgentSshCommandParameters
				{
					ASAgentID = _agentId
				};
			}
			// The grid edits this object in place, so SshCommandParams holds the user's changes.
			_propertyGridParameters.SelectedObject = SshCommandParams;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			_buttonSave = new Button();
			_buttonCancel = new Button();
			_propertyGridParameters = new PropertyGrid();
			SuspendLayout();
			_buttonSave.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
			_buttonSave.DialogResult = DialogResult.OK;
			_buttonSave.Location = new Point(287, 227);
			_buttonSave.Name = "_buttonSave";
			_buttonSave.Size = new Size(75, 23);
			_buttonSave.TabIndex = 1;
			_buttonSave.Text = "Save";
			_buttonSave.UseVisualStyleBackColor = true;
			_buttonCancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
			_buttonCancel.DialogResult = DialogResult.Cancel;
			_buttonCancel.Location = new Point(206, 227);
			_buttonCancel.Name = "_buttonCancel";
			_buttonCancel.Size = new Size(75, 23);
			_buttonCancel.TabIndex = 2;
			_buttonCancel.Text = "Cancel";
			_buttonCancel.UseVisualStyleBackColor = true;
			_propertyGridParameters.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
			_propertyGridParameters.Location = new Point(12, 12);
			_propertyGridParameters.Name = "_propertyGridParameters";
			_propertyGridParameters.Size = new Size(350, 209);
			_propertyGridParameters.TabIndex = 3;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(374, 262);
			base.Controls.Add(_propertyGridParameters);
			base.Controls.Add(_buttonCancel);
			base.Controls.Add(_buttonSave);
			base.Name = "FormSshCommandParams";
			Text = "Edit SSH Command Paramters";
			ResumeLayout(false);
		}
	}
}

/*
 * Shows ServerGeneratedMessage items in a grid bound through a BindingSource, with a toolbar to
 * accept, revert or send edits, and two check boxes that show or hide column groups. Callers
 * supply the list via DataSource. Accept and revert walk that list, commit or roll back each
 * changed item, then refresh the grid. InitializeComponent must run before InitializeLayout, which
 * inserts the check boxes into the toolbar it builds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using MIPCommon.Binding;
using MIPCommon.Domain;



namespace LogViewer {
    public class MessageGridControl : UserControl, IMessageGrid {
        CheckBox firstGroupCheckBox = new CheckBox();
        CheckBox secondGroupCheckBox = new CheckBox();
        public MessageGridControl() {
            InitializeComponent();

            InitializeLayout();
        }
        void InitializeLayout() {
            firstGroupCheckBox.Text = StringTable.ReadString(103305);
            // Both groups start checked, matching the columns' default visible state, so the first
            // click hides a group.
            firstGroupCheckBox.Checked = true;
            firstGroupCheckBox.BackColor = Color.Transparent;
            firstGroupCheckBox.Click += ColumnGroupCheckBox_Click;
            ToolStripControlHost firstHost = new ToolStripControlHost(firstGroupCheckBox);
            firstHost.Alignment = ToolStripItemAlignment.Right;

            secondGroupCheckBox.Text = StringTable.ReadString(110956);
            secondGroupCheckBox.Checked = true;
            secondGroupCheckBox.BackColor = Color.Transparent;
            secondGroupCheckBox.Click += ColumnGroupCheckBox_Click;
            ToolStripControlHost secondHost = new ToolStripControlHost(secondGroupCheckBox);
            secondHost.Alignment = ToolStripItemAlignment.Right;

            toolStrip.SuspendLayout();
            // Each insert goes to index 0, so the second box ends up ahead of the first in the
            // item list.
            toolStrip.Items.Insert(0,firstHost);
            toolStrip.Items.Insert(0,secondHost);
            toolStrip.ResumeLayout();
        }
        /// <summary>
        /// One handler serves both boxes: it resyncs all seven group columns from the current check
        /// states instead of toggling, so it stays correct whichever box was clicked.
        /// </summary>
        void ColumnGroupCheckBox_Click(object sender, EventArgs e) {

            firstGroupColumn1.Visible = firstGroupCheckBox.Checked;
            firstGroupColumn2.Visible = firstGroupCheckBox.Checked;
            firstGroupColumn3.Visible = firstGroupCheckBox.Checked;

            secondGroupColumn1.Visible = secondGroupCheckBox.Checked;
            secondGroupColumn2.Visible = secondGroupCheckBox.Checked;
			secondGroupColumn3.Visible = secondGroupCheckBox.Checked; 
			secondGroupColumn4.Visible = secondGroupCheckBox.Checked; 
	
		}
	
		public string Caption {
			get { return StringTable.ReadString(89070); }
		}

		public object DataSource {
			get { return bindingSource.DataSource;}
			set { bindingSource.DataSource = value;}
		}

		public void RejectChanges2() {
			// Drops the grid's in-progress row edit before the per-item rollback.
			bindingSource.CancelEdit();

			// Only an IList<ServerGeneratedMessage> source is rolled back; any other source, such
			// as the Type set at design time, returns here.
			var list = bindingSource.DataSource as IList<ServerGeneratedMessage>;
			if (list == null) 
				return;
				
			foreach (IRevertibleChangeTracking r in list) {
				if (r.IsChanged)
					r.RejectChanges();
			}
			// false: values changed but not the schema, so rows repaint without rebuilding
			// columns.
			bindingSource.ResetBindings(false);
		}
		
		public void Reload() {
		}

		public void AcceptChanges2() {
			
			// Commits the current row edit first so its values reach the item before IsChanged is
			// read.
			bindingSource.EndEdit();
			var list = bindingSource.DataSource as IList<ServerGeneratedMessage>;
			if (list == null) 
				return;
				
			foreach (ServerGeneratedMessage o in list) {
				if (((AbstractMementoEditableObject)o).IsChanged)
					((AbstractMementoEditableObject)o).AcceptChanges();
			}
			bindingSource.ResetBindings(false);
		}

        void RevertButton_Click(object sender, EventArgs e) {

			RejectChanges2();

		}

		void AcceptButton_Click(object sender, EventArgs e) {

			FocusHelper.RestoreDeepFocus(this.ParentForm);
			AcceptChanges2();
		}

		void SendButton_Click(object sender, EventArgs e) {
			
			// Expects DataSource to be a BindingList<ServerGeneratedMessage>; the form opens
			// modally.
			MessageSenderForm senderForm = new MessageSenderForm((BindingList<ServerGeneratedMessage>)bindingSource.DataSource);
			                                   
			DialogResult result = senderForm.ShowDialog();

		}

		#region Component Designer generated code

        IContainer components;
		BindingSource bindingSource;

		DataGridView messageGridView;
		ToolStrip toolStrip;
		ToolStripButton acceptButton;
		ToolStripButton revertButton;
		ToolStripButton sendButton;
		ToolStripLabel captionLabel;
		DataGridViewCheckBoxColumn checkColumn;
		DataGridViewTextBoxColumn mainColumn;
		DataGridViewTextBoxColumn firstGroupColumn1;
		DataGridViewTextBoxColumn firstGroupColumn2;
		DataGridViewTextBoxColumn firstGroupColumn3;
		DataGridViewTextBoxColumn secondGroupColumn1;
		DataGridViewTextBoxColumn secondGroupColumn2;
		DataGridViewTextBoxColumn secondGroupColumn3;
		DataGridViewTextBoxColumn secondGroupColumn4;
		DataGridViewTextBoxColumn fillColumn;

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// AutoGenerateColumns is off, so only the ten declared columns appear, and fillColumn
		/// takes the leftover width.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageGridControl));
            messageGridView = new System.Windows.Forms.DataGridView();
            toolStrip = new System.Windows.Forms.ToolStrip();
            acceptButton = new System.Windows.Forms.ToolStripButton();
            revertButton = new System.Windows.Forms.ToolStripButton();
            sendButton = new System.Windows.Forms.ToolStripButton();
            captionLabel = new System.Windows.Forms.ToolStripLabel();
            checkColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            mainColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            firstGroupColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            firstGroupColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            firstGroupColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            secondGroupColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            secondGroupColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            secondGroupColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            secondGroupColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            fillColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bindingSource = new System.Windows.Forms.BindingSource(components);
            ((System.ComponentModel.ISupportInitialize)(messageGridView)).BeginInit();
            toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).BeginInit();
            this.SuspendLayout();
            //
            // messageGridView
            //
            messageGridView.AllowUserToAddRows = false;
            messageGridView.AllowUserToDeleteRows = false;
            messageGridView.AllowUserToResizeRows = false;
            messageGridView.AutoGenerateColumns = false;
            messageGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            checkColumn,
            mainColumn,
            firstGroupColumn1,
            firstGroupColumn2,
            firstGroupColumn3,
            secondGroupColumn1,
            secondGroupColumn2,
            secondGroupColumn3,
            secondGroupColumn4,
            fillColumn});
            messageGridView.DataSource = bindingSource;
            messageGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            messageGridView.Location = new System.Drawing.Point(0, 25);
            messageGridView.Name = StringTable.ReadString(110971);
            messageGridView.Size = new System.Drawing.Size(846, 336);
            messageGridView.TabIndex = 1;
            //
            // toolStrip
            //
            toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            acceptButton,
            revertButton,
            sendButton,
            captionLabel});
            toolStrip.Location = new System.Drawing.Point(0, 0);
            toolStrip.Name = StringTable.ReadString(88558);
            toolStrip.Size = new System.Drawing.Size(846, 25);
            toolStrip.TabIndex = 5;
            toolStrip.Text = StringTable.ReadString(44941);
            //
            // acceptButton
            //
            acceptButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(45966))));
            acceptButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            acceptButton.Name = StringTable.ReadString(37936);
            acceptButton.Size = new System.Drawing.Size(51, 22);
            acceptButton.Text = StringTable.ReadString(45993);
            acceptButton.ToolTipText = StringTable.ReadString(45993);
            acceptButton.Click += new System.EventHandler(this.AcceptButton_Click);
            //
            // revertButton
            //
            revertButton.Image = IconResources.unindent_task;
            revertButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            revertButton.Name = StringTable.ReadString(46002);
            revertButton.Size = new System.Drawing.Size(60, 22);
            revertButton.Text = StringTable.ReadString(88581);
            revertButton.Click += new System.EventHandler(this.RevertButton_Click);
            //
            // sendButton
            //
            sendButton.Image = IconResources.server_go;
            sendButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            sendButton.Name = StringTable.ReadString(111026);
            sendButton.Size = new System.Drawing.Size(48, 22);
            sendButton.Text = StringTable.ReadString(60888);
            sendButton.Click += new System.EventHandler(this.SendButton_Click);
            //
            // captionLabel
            //
            captionLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            captionLabel.Name = StringTable.ReadString(111041);
            captionLabel.Size = new System.Drawing.Size(76, 22);
            captionLabel.Text = StringTable.ReadString(111070);
            //
            // checkColumn
            //
            checkColumn.DataPropertyName = StringTable.ReadString(60270);
            checkColumn.HeaderText = StringTable.ReadString(60270);
            checkColumn.Name = StringTable.ReadString(67681);
            checkColumn.Width = 50;
            //
            // mainColumn
            //
            mainColumn.DataPropertyName = StringTable.ReadString(103494);
            mainColumn.HeaderText = StringTable.ReadString(111095);
            mainColumn.Name = StringTable.ReadString(111110);
            mainColumn.ReadOnly = true;
            mainColumn.Width = 180;
            //
            // firstGroupColumn1
            //
            firstGroupColumn1.DataPropertyName = StringTable.ReadString(111183);
            firstGroupColumn1.HeaderText = StringTable.ReadString(104159);
            firstGroupColumn1.Name = StringTable.ReadString(111198);
            firstGroupColumn1.Width = 50;
            //
            // firstGroupColumn2
            //
            firstGroupColumn2.DataPropertyName = StringTable.ReadString(111263);
            firstGroupColumn2.HeaderText = StringTable.ReadString(104089);
            firstGroupColumn2.Name = StringTable.ReadString(111280);
            firstGroupColumn2.Width = 50;
            //
            // firstGroupColumn3
            //
            firstGroupColumn3.DataPropertyName = StringTable.ReadString(111347);
            firstGroupColumn3.HeaderText = StringTable.ReadString(104022);
            firstGroupColumn3.Name = StringTable.ReadString(111364);
            firstGroupColumn3.Width = 50;
            //
            // secondGroupColumn1
            //
            secondGroupColumn1.DataPropertyName = StringTable.ReadString(111431);
            secondGroupColumn1.HeaderText = StringTable.ReadString(18883);
            secondGroupColumn1.Name = StringTable.ReadString(111458);
            secondGroupColumn1.Width = 50;
            //
            // secondGroupColumn2
            //
            secondGroupColumn2.DataPropertyName = StringTable.ReadString(111535);
            secondGroupColumn2.HeaderText = StringTable.ReadString(111566);
            secondGroupColumn2.Name = StringTable.ReadString(111573);
            secondGroupColumn2.Width = 50;
            //
            // secondGroupColumn3
            //
            secondGroupColumn3.DataPropertyName = StringTable.ReadString(111654);
            secondGroupColumn3.HeaderText = StringTable.ReadString(111681);
            secondGroupColumn3.Name = StringTable.ReadString(111690);
            secondGroupColumn3.Width = 50;
            //
            // secondGroupColumn4
            //
            secondGroupColumn4.DataPropertyName = StringTable.ReadString(111767);
            secondGroupColumn4.HeaderText = StringTable.ReadString(103719);
            secondGroupColumn4.Name = StringTable.ReadString(111782);
            secondGroupColumn4.Width = 50;
            //
            // fillColumn
            //
            fillColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            fillColumn.DataPropertyName = StringTable.ReadString(37284);
            fillColumn.HeaderText = StringTable.ReadString(37284);
            fillColumn.Name = StringTable.ReadString(111847);
            fillColumn.ReadOnly = true;
            //
            // bindingSource
            //
            bindingSource.DataSource = typeof(MIPCommon.Domain.ServerGeneratedMessage);
            //
            // MessageGridControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.messageGridView);
            this.Controls.Add(this.toolStrip);
            this.Name = StringTable.ReadString(111920);
            this.Size = new System.Drawing.Size(846, 361);
            ((System.ComponentModel.ISupportInitialize)(messageGridView)).EndInit();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
	}
}

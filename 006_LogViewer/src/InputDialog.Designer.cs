using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace LogViewer {
    partial class InputDialog {
        private bool cancelled;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.layoutControl = new LayoutControl();
            this.inputTextEdit = new TextEdit();
            this.rootGroup = new LayoutControlGroup();
            this.inputLayoutItem = new LayoutControlItem();
            this.buttonPanel = new PanelControl();
            this.okButton = new SimpleButton();
            this.cancelButton = new SimpleButton();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((ISupportInitialize)(this.inputTextEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.rootGroup)).BeginInit();
            ((ISupportInitialize)(this.inputLayoutItem)).BeginInit();
            ((ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomizationMenu = false;
            this.layoutControl.Controls.Add(this.inputTextEdit);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new Point(0, 0);
            this.layoutControl.Name = "allowWANControllerLayoutControl";
            this.layoutControl.Root = this.rootGroup;
            this.layoutControl.Size = new Size(452, 37);
            this.layoutControl.TabIndex = 11;
            this.layoutControl.Text = "allowWANControllerLayoutControl";
            // 
            // inputTextEdit
            // 
            this.inputTextEdit.Location = new Point(15, 8);
            this.inputTextEdit.Name = "inputTextEdit";
            this.inputTextEdit.Size = new Size(429, 20);
            this.inputTextEdit.StyleController = this.layoutControl;
            this.inputTextEdit.TabIndex = 4;
            this.inputTextEdit.EditValueChanged += 
                new System.EventHandler(this.inputTextEdit_EditValueChanged);
            // 
            // rootGroup
            // 
            this.rootGroup.AllowCustomizeChildren = false;
            this.rootGroup.CustomizationFormText = "Root";
            this.rootGroup.EnableIndentsWithoutBorders = DefaultBoolean.False;
            this.rootGroup.GroupBordersVisible = false;
            this.rootGroup.Items.AddRange(new BaseLayoutItem[] {
            this.inputLayoutItem});
            this.rootGroup.Location = new Point(0, 0);
            this.rootGroup.Name = "Root";
            this.rootGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            this.rootGroup.Size = new Size(452, 37);
            this.rootGroup.Text = "Root";
            this.rootGroup.TextVisible = false;
            // 
            // inputLayoutItem
            // 
            this.inputLayoutItem.Control = this.inputTextEdit;
            this.inputLayoutItem.CustomizationFormText = "WAN Controller(s):";
            this.inputLayoutItem.Location = new Point(0, 0);
            this.inputLayoutItem.Name = "inputLayoutItem";
            this.inputLayoutItem.Size = new Size(440, 25);
            this.inputLayoutItem.Text = "WAN Controller(s):";
            this.inputLayoutItem.TextSize = new Size(3, 13);
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.Location = new Point(0, 37);
            this.buttonPanel.Name = "panelControl1";
            this.buttonPanel.Size = new Size(452, 47);
            this.buttonPanel.TabIndex = 12;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.okButton.Enabled = false;
            this.okButton.Location = new Point(284, 12);
            this.okButton.Name = "OKButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 12;
            this.okButton.Text = "OK";
            this.okButton.Click += 
                new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(365, 12);
            this.cancelButton.Name = "CancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += 
                new System.EventHandler(this.cancelButton_Click);
            // 
            // InputDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(452, 84);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.buttonPanel);
            this.Name = "GetIPAddressRangeControllers";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "GetIPAddressRangeControllers";
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this.inputTextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.rootGroup)).EndInit();
            ((ISupportInitialize)(this.inputLayoutItem)).EndInit();
            ((ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private LayoutControl layoutControl;
        private TextEdit inputTextEdit;
        private LayoutControlGroup rootGroup;
        private LayoutControlItem inputLayoutItem;
        private PanelControl buttonPanel;
        private SimpleButton okButton;
        private SimpleButton cancelButton;
    }
}

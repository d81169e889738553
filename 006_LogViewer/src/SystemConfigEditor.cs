/*
 * Edits one global system configuration object through two bound checkboxes, with Save and Cancel
 * toolbar buttons. A caller passes a binding list to DataSource, and its first item, or a new one
 * added when the list is empty, becomes the edited object. Save commits checkbox edits and asks
 * the object to save itself, while Cancel rolls the object back and refreshes the checkboxes.
 * DataSource must be set before either button is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;



using System.Windows.Forms;
using MIPCommon.Binding;
using MIPCommon.Domain;
using FenreDex;

namespace LogViewer
{
    public class SystemConfigEditor : System.Windows.Forms.UserControl, IMessageGrid
    {
        /// <summary>
        /// The one edited object, which stays null until DataSource receives a binding list.
        /// </summary>
        private SystemConfigGlobal m_objDomain;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource SystemConfigGlobalBindingSource;
        private System.Windows.Forms.ToolStrip CustomerSystemConfigToolbar;
        private ToolStripButton tbtnSave;
        private ToolStripButton tbtnReset;
        private CheckBox value_for_inbound_sip_flag_profilesCheck;
        private CheckBox customer_can_create_sip_connectionCheck;
        private System.Windows.Forms.Label label1;
		
        public SystemConfigEditor()
        {
            InitializeComponent();
        }

        public object DataSource
        {
            get
            {
                return m_objDomain;
            }
            set
            {
                BindingList<SystemConfigGlobal> objectBindingList= value as BindingList<SystemConfigGlobal>;
                // Any value that is not a BindingList of this type is ignored, and the previously
                // bound object is kept.
                if (objectBindingList == null)
                {
                    return;
                }
                // An empty list gets a fresh item through AddNew, so there is always an object to
                // edit.
                if (objectBindingList.Count == 0)
                {
                    m_objDomain = (SystemConfigGlobal) objectBindingList.AddNew();
                }
                else
                {
                    m_objDomain = (SystemConfigGlobal) objectBindingList[0];
                }
                this.SystemConfigGlobalBindingSource.DataSource = m_objDomain;
                // Passing false refreshes the displayed values without rereading the property
                // layout.
                this.SystemConfigGlobalBindingSource.ResetBindings(false);
                OnAfterSetBindingDomain();
            }
        }

        private void OnAfterSetBindingDomain()
        {
        }

        public string Caption
        {
            get { return "Global System"; }
        }

        public void RejectChanges2()
        {
            ((AbstractNotifyEditableObject) m_objDomain).CancelEdit();
            ((AbstractMementoEditableObject)m_objDomain).RejectChanges();
            // Rolling back changes only the object, so the bindings are reset to show the restored
            // values in the checkboxes.
            this.SystemConfigGlobalBindingSource.ResetBindings(false);
        }

        public void AcceptChanges2()
        {
            FocusHelper.RestoreDeepFocus(this);
			// EndEdit pushes pending checkbox values into the object before AcceptChanges and
			// Save, so they are included.
			this.SystemConfigGlobalBindingSource.EndEdit();
            ((AbstractMementoEditableObject)m_objDomain).AcceptChanges();
            ((AbstractNotifyEditableObject) m_objDomain).Save();
        }

        public void Reload()
        {
        }

        private void tbtnSave_Click(object sender, System.EventArgs e)
        {
            AcceptChanges2();
        }

        private void tbtnReset_Click(object sender, System.EventArgs e)
        {
            RejectChanges2();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SystemConfigGlobalBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.CustomerSystemConfigToolbar = new System.Windows.Forms.ToolStrip();
            this.tbtnSave = new System.Windows.Forms.ToolStripButton();
            this.tbtnReset = new System.Windows.Forms.ToolStripButton();
            this.value_for_inbound_sip_flag_profilesCheck = new System.Windows.Forms.CheckBox();
            this.customer_can_create_sip_connectionCheck = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.SystemConfigGlobalBindingSource)).BeginInit();
            this.CustomerSystemConfigToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // SystemConfigGlobalBindingSource
            // 
            this.SystemConfigGlobalBindingSource.DataSource = typeof(MIPCommon.Domain.SystemConfigGlobal);
            // 
            // CustomerSystemConfigToolbar
            // 
            this.CustomerSystemConfigToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtnSave,
            this.tbtnReset});
            this.CustomerSystemConfigToolbar.Location = new System.Drawing.Point(0, 0);
            this.CustomerSystemConfigToolbar.Name = "CustomerSystemConfigToolbar";
            this.CustomerSystemConfigToolbar.Size = new System.Drawing.Size(532, 25);
            this.CustomerSystemConfigToolbar.TabIndex = 7;
            this.CustomerSystemConfigToolbar.Text = "toolStrip1";
            // 
            // tbtnSave
            // 
            this.tbtnSave.Image = ((System.Drawing.Image)(IconResources.filesave));
            this.tbtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnSave.Name = "tbtnSave";
            this.tbtnSave.Size = new System.Drawing.Size(51, 22);
            this.tbtnSave.Text = "Save";
            this.tbtnSave.ToolTipText = "Save";
            this.tbtnSave.Click += new System.EventHandler(this.tbtnSave_Click);
            // 
            // tbtnReset
            // 
            this.tbtnReset.Image = ((System.Drawing.Image)(IconResources.unindent_task));
            this.tbtnReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnReset.Name = "tbtnReset";
            this.tbtnReset.Size = new System.Drawing.Size(60, 22);
            this.tbtnReset.Text = "Cancel";
            this.tbtnReset.Click += new System.EventHandler(this.tbtnReset_Click);
            // 
            // value_for_inbound_sip_flag_profilesCheck
            // 
            this.value_for_inbound_sip_flag_profilesCheck.AutoSize = true;
            this.value_for_inbound_sip_flag_profilesCheck.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.SystemConfigGlobalBindingSource, "value_for_inbound_sip_flag_profiles", true));
            this.value_for_inbound_sip_flag_profilesCheck.Location = new System.Drawing.Point(56, 88);
            this.value_for_inbound_sip_flag_profilesCheck.Name = "value_for_inbound_sip_flag_profilesCheck";
            this.value_for_inbound_sip_flag_profilesCheck.Size = new System.Drawing.Size(242, 17);
            this.value_for_inbound_sip_flag_profilesCheck.TabIndex = 8;
            this.value_for_inbound_sip_flag_profilesCheck.Text = "value_for_inbound_sip_flag_profiles";
            this.value_for_inbound_sip_flag_profilesCheck.UseVisualStyleBackColor = true;
            // 
            // customer_can_create_sip_connectionCheck
            // 
            this.customer_can_create_sip_connectionCheck.AutoSize = true;
            this.customer_can_create_sip_connectionCheck.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.SystemConfigGlobalBindingSource, "customer_can_create_sip_connection", true));
            this.customer_can_create_sip_connectionCheck.Location = new System.Drawing.Point(56, 65);
            this.customer_can_create_sip_connectionCheck.Name = "customer_can_create_sip_connectionCheck";
            this.customer_can_create_sip_connectionCheck.Size = new System.Drawing.Size(155, 17);
            this.customer_can_create_sip_connectionCheck.TabIndex = 8;
            this.customer_can_create_sip_connectionCheck.Text = "customer_can_create_sip";
            this.customer_can_create_sip_connectionCheck.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(238, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "System config global is applicable for every resellers";
            // 
            // SystemConfigEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.customer_can_create_sip_connectionCheck);
            this.Controls.Add(this.value_for_inbound_sip_flag_profilesCheck);
            this.Controls.Add(this.CustomerSystemConfigToolbar);
            this.Name = "SystemConfigGlobalEditorViewerCtrl";
            this.Size = new System.Drawing.Size(532, 391);
            ((System.ComponentModel.ISupportInitialize)(this.SystemConfigGlobalBindingSource)).EndInit();
            this.CustomerSystemConfigToolbar.ResumeLayout(false);
            this.CustomerSystemConfigToolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

using System;
using System.Windows.Forms;
using MIPCommon.Binding;
using MIPCommon.Domain;
using MIPCommon.SystemConfiguration;

namespace LogViewer
{
    /// <summary>
    /// StuSettingsControl's LAN tab: the STU's Ethernet settings. The fields edit a copy;
    /// CommitChanges copies it onto the STU's configuration and CancelChanges drops it. The
    /// address fields are open only with Ethernet on and DHCP off.
    /// </summary>
    public class EthernetConfigControl : UserControl
    {
        private readonly BindingSource m_bindingSource = new BindingSource();
        private readonly CheckBox m_enabledCheckBox;
        private readonly CheckBox m_dhcpCheckBox;
        private readonly TextBox[] m_addressBoxes;
        private STUEthernetConfiguration m_config;
        private STUEthernetConfiguration m_edit;

        public EthernetConfigControl()
        {
            m_bindingSource.DataSource = typeof(STUEthernetConfiguration);
            FieldTable fields = new FieldTable(m_bindingSource);
            m_enabledCheckBox = fields.AddCheck("Ethernet enabled", "EthernetEnabled");
            m_dhcpCheckBox = fields.AddCheck("DHCP", "IsDHCP");
            m_addressBoxes = new[]
            {
                fields.AddText("IP address", "IPAddress"),
                fields.AddText("Subnet mask", "SubnetMask"),
                fields.AddText("Gateway", "Gateway"),
                fields.AddText("DNS", "DNS")
            };
            fields.AddNumber("Tx port", "TxPortNumber");
            m_enabledCheckBox.CheckedChanged += OnModeChanged;
            m_dhcpCheckBox.CheckedChanged += OnModeChanged;
            Controls.Add(fields);
            Size = new System.Drawing.Size(340, 160);
        }

        /// <param name="enabled">False for a product without Ethernet: the settings are shown
        /// but cannot be changed.</param>
        public void LoadConfiguration(STUEthernetConfiguration config, bool enabled)
        {
            m_config = config;
            Enabled = enabled;
            EditCopy();
        }

        private void EditCopy()
        {
            m_edit = m_config.DeepClone();
            m_bindingSource.DataSource = m_edit;
            OnModeChanged(this, EventArgs.Empty);
        }

        public void CommitChanges()
        {
            m_bindingSource.EndEdit();
            BindingHelpers.PrivateMemberwiseCopy(m_config, m_edit);
        }

        public void CancelChanges()
        {
            m_bindingSource.CancelEdit();
            EditCopy();
        }

        private void OnModeChanged(object sender, EventArgs e)
        {
            foreach (TextBox box in m_addressBoxes)
                box.Enabled = m_enabledCheckBox.Checked && !m_dhcpCheckBox.Checked;
        }
    }
}

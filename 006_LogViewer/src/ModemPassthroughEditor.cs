using System;
using System.ComponentModel;
using System.Windows.Forms;
using MIPCommon.Domain;

namespace LogViewer
{
    /// <summary>
    /// StuConfigForm's modem up/download tab: the STU's default modem passthrough config (one of
    /// the admin-defined DefaultModemPassthroughConfigs, or none) and its own
    /// ModemPassthroughConfig settings. Picking a default copies its settings in, which can then
    /// be changed. The tab edits a copy; ApplyChanges writes it to the STU and DiscardChanges
    /// copies the STU's values in again.
    /// </summary>
    public class ModemPassthroughEditor : UserControl
    {
        private readonly DefaultModemPassthroughConfig m_none = new DefaultModemPassthroughConfig { Name = "(none)" };
        private readonly ComboBox m_defaultComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
        private readonly PropertyGrid m_propertyGrid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
        private readonly ModemPassthroughConfig m_settings = new ModemPassthroughConfig();
        private STU m_stu;
        private bool m_loading;

        public ModemPassthroughEditor()
        {
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            top.Controls.Add(new Label { Text = "Default configuration", AutoSize = true, Anchor = AnchorStyles.Left });
            top.Controls.Add(m_defaultComboBox);
            m_defaultComboBox.SelectedIndexChanged += OnDefaultSelected;
            m_propertyGrid.SelectedObject = m_settings;
            Controls.Add(m_propertyGrid);
            Controls.Add(top);
            Size = new System.Drawing.Size(830, 765);
        }

        /// <summary>
        /// Hides UserControl.Load, the event, which this control does not use.
        /// </summary>
        public new void Load(STU stu, BindingList<DefaultModemPassthroughConfig> configs)
        {
            m_stu = stu;
            // Filled through Items, not DataSource, so the list is there even while the tab is
            // removed from the form (no binding context).
            m_loading = true;
            m_defaultComboBox.Items.Clear();
            m_defaultComboBox.Items.Add(m_none);
            foreach (DefaultModemPassthroughConfig config in configs)
                m_defaultComboBox.Items.Add(config);
            m_loading = false;
            DiscardChanges();
        }

        public void ApplyChanges()
        {
            DefaultModemPassthroughConfig selected = (DefaultModemPassthroughConfig)m_defaultComboBox.SelectedItem;
            m_stu.DefaultModemPassthroughConfig = selected == m_none ? null : selected;
            m_stu.ModemPassthroughConfig.MemberwiseCopyFrom(m_settings);
        }

        public void DiscardChanges()
        {
            m_loading = true;
            // The STU's default is another instance than the list's; configs compare by ID.
            m_defaultComboBox.SelectedItem = (object)m_stu.DefaultModemPassthroughConfig ?? m_none;
            m_loading = false;
            m_settings.MemberwiseCopyFrom(m_stu.ModemPassthroughConfig);
            m_propertyGrid.Refresh();
        }

        private void OnDefaultSelected(object sender, EventArgs e)
        {
            DefaultModemPassthroughConfig selected = m_defaultComboBox.SelectedItem as DefaultModemPassthroughConfig;
            if (m_loading || selected == null || selected == m_none)
                return;
            m_settings.MemberwiseCopyFrom(selected.Settings);
            m_propertyGrid.Refresh();
        }
    }
}

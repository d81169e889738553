using System.Windows.Forms;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using NHibernate.Criterion;

namespace LogViewer
{
    /// <summary>
    /// StuConfigForm's alarm panel tab: the STU's AlarmPanelConfig (panel settings, zones and
    /// users), which is stored apart from the STU and saved through the form's data context.
    /// </summary>
    public class AlarmPanelEditor : UserControl
    {
        private readonly BindingSource m_bindingSource = new BindingSource();
        private readonly DataGridView m_zonesGrid;
        private readonly DataGridView m_usersGrid;
        private IDataContext m_dataContext;
        private AlarmPanelConfig m_config;

        public AlarmPanelEditor()
        {
            m_bindingSource.DataSource = typeof(AlarmPanelConfig);
            FieldTable fields = new FieldTable(m_bindingSource) { Dock = DockStyle.Left };
            fields.AddNumber("Entry delay", "EntryDelay");
            fields.AddNumber("Exit delay", "ExitDelay");
            fields.AddNumber("Siren time", "SirenTime");
            fields.AddNumber("Pulse count", "PulseCount");
            fields.AddNumber("Pulse count reset timer", "PulseCountResetTimer");
            fields.AddCheck("Send open/close", "SendOpenClose");
            fields.AddCheck("Enable remote arm", "EnableRemoteArm");
            fields.AddCheck("Enable cabinet tamper", "EnableCabinetTamper");
            fields.AddCheck("Enable keyswitch tamper", "EnableKeyswitchTamper");
            fields.AddCheck("Enable auto-arm", "EnableAutoArm");
            fields.AddText("Auto-arm time (HH:mm)", "AutoArmTime", "HH:mm");
            fields.AddCheck("Monitor keypad panic", "MonitorKeypadPanicTrigger");
            fields.AddCheck("Monitor keypad 1 comms input", "MonitorCommsInputKeypad1");
            fields.AddCheck("Monitor keypad 2 comms input", "MonitorCommsInputKeypad2");

            m_zonesGrid = FieldTable.Grid(typeof(AlarmPanelZone), false, "ZoneNumber", "Zone", "Enabled", "Enabled", "Description", "Description",
                "ZoneType", "Type", "ArmOptions", "Arm Options", "Silent", "Silent", "AllowIsolate", "Allow Isolate");
            m_usersGrid = FieldTable.Grid(typeof(AlarmPanelUser), false, "UserNumber", "User", "Enabled", "Enabled", "UserName", "Name", "Pin", "PIN");
            m_zonesGrid.Columns[0].ReadOnly = true;
            m_usersGrid.Columns[0].ReadOnly = true;
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add("Zones");
            tabs.TabPages.Add("Users");
            tabs.TabPages[0].Controls.Add(m_zonesGrid);
            tabs.TabPages[1].Controls.Add(m_usersGrid);

            Controls.Add(tabs);
            Controls.Add(fields);
            Size = new System.Drawing.Size(830, 765);
        }

        /// <summary>
        /// Fetches the STU's config, or starts a new one when it has none yet. It is fetched once,
        /// when the tab is first shown (reload false); the form's Reload passes true to fetch it
        /// again, dropping unsaved edits, and does nothing while the tab was never shown.
        /// </summary>
        public void Initialize(IDataContext dataContext, STU stu, bool reload)
        {
            if (reload ? m_config == null : m_config != null)
                return;
            m_dataContext = dataContext;
            m_config = dataContext.GetFirstItem<AlarmPanelConfig>(Restrictions.Eq("STUID", stu.ID)) ?? new AlarmPanelConfig { STUID = stu.ID };
            m_bindingSource.DataSource = m_config;
            m_zonesGrid.DataSource = m_config.BindZones;
            m_usersGrid.DataSource = m_config.BindUsers;
        }

        /// <summary>
        /// Saves the config when the tab has been shown; otherwise there is nothing edited.
        /// </summary>
        public void SavePanelConfig()
        {
            if (m_config == null)
                return;
            m_zonesGrid.EndEdit();
            m_usersGrid.EndEdit();
            m_bindingSource.EndEdit();
            m_dataContext.SaveItem(m_config);
        }
    }
}

/*
 * Binds the profile's text and check fields through one BindingSource, copies the two network
 * sections in and out by hand, and shows each endpoint list in a grid tab of its own. Setting
 * DataSource points the BindingSource at the profile and then runs LoadProfile, which fills the
 * network controls and hands each endpoint list to its grid. AcceptChanges2 first closes every
 * pending grid and field edit, then writes the network controls back into the profile.
 * RejectChanges2 cancels the field edit and loads everything from the profile again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MIPCommon.Domain;

namespace LogViewer
{
    /// <summary>
    /// AdminPanel's editor of one network profile: its names, the primary and backup GPRS
    /// networks (two NetworkConfigControls, which are not bound and are copied in and out here),
    /// the receiver and SMS numbers, and its four endpoint lists. SectionHost saves the profile
    /// after AcceptChanges2.
    /// </summary>
    public class NetworkProfileEditor : UserControl, IMessageGrid
    {
        /// <summary>
        /// Both FieldTables share this source, so one EndEdit or CancelEdit covers every bound text
        /// and check field at once.
        /// </summary>
        private readonly BindingSource m_bindingSource = new BindingSource();
        /// <summary>
        /// Not bound: LoadProfile fills these and AcceptChanges2 reads them back, so a new network
        /// field needs a line in both methods.
        /// </summary>
        private readonly NetworkConfigControl m_primary = new NetworkConfigControl();
        private readonly NetworkConfigControl m_backup = new NetworkConfigControl();
        private readonly TabControl m_tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly DataGridView m_endpoints;
        private readonly DataGridView m_skyPathEndpoints;
        private readonly DataGridView m_firmwareEndpoints;
        private readonly DataGridView m_reviewEndpoints;
        /// <summary>
        /// LoadProfile and AcceptChanges2 read this without a null check, so they can only run
        /// after DataSource has been set.
        /// </summary>
        private NetworkProfile m_profile;

        public NetworkProfileEditor()
        {
            // Binding to the type rather than an instance lets the FieldTables bind their boxes by
            // property name before any profile exists; the DataSource setter later swaps in the
            // real profile.
            m_bindingSource.DataSource = typeof(NetworkProfile);
            FlowLayoutPanel page = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            FieldTable names = new FieldTable(m_bindingSource);
            names.AddText("Profile name", "ProfileName");
            names.AddText("Plan code", "PlanCode");
            names.AddText("Comment", "Comment");
            page.Controls.Add(names);
            page.Controls.Add(Group("Primary network", m_primary));
            page.Controls.Add(Group("Backup network", m_backup));
            FieldTable numbers = new FieldTable(m_bindingSource);
            numbers.AddText("Receiver CID phone 1", "ReceiverCIDPhone1");
            numbers.AddText("Receiver CID phone 2", "ReceiverCIDPhone2");
            numbers.AddText("Receiver IRF phone 1", "ReceiverIRFPhone1");
            numbers.AddText("Receiver IRF phone 2", "ReceiverIRFPhone2");
            numbers.AddText("SMS number 1", "SMSNumber1");
            numbers.AddText("SMS number 2", "SMSNumber2");
            numbers.AddText("SMS password", "SMSPassword");
            numbers.AddCheck("Use SMS password", "UseSMSPassword");
            page.Controls.Add(numbers);
            m_tabs.TabPages.Add(new TabPage("Profile"));
            m_tabs.TabPages[0].Controls.Add(page);

            // After the item type, the strings come in pairs of property name then column header,
            // for example "PortNo" shown as "Port".
            m_endpoints = AddGridPage("Endpoints", typeof(NetworkProfileEndpoint), "ListIx", "#", "IPAddress", "IP Address", "DNSAddress", "DNS",
                "PortNo", "Port", "EthPriority", "Ethernet", "G1Priority", "GPRS 1", "G2Priority", "GPRS 2", "DialupPriority", "Dial-up",
                "WifiPriority", "WiFi", "NetworkProvider", "Provider", "ConnectionOption", "Selected");
            m_skyPathEndpoints = AddGridPage("SkyPath relays", typeof(NetworkProfileSkyPathEndpoint), "ListIx", "#", "ConnectionOption", "Connection",
                "IPAddress", "IP Address", "DNSAddress", "DNS", "Port", "Port", "NetworkProvider", "Provider");
            m_firmwareEndpoints = AddGridPage("Firmware update servers", typeof(FirmwareUpdateEndpoint), "ConnectionOption", "Connection",
                "IPAddress", "IP Address", "PortNo", "Port", "NetworkProvider", "Provider");
            m_reviewEndpoints = AddGridPage("Review servers", typeof(ReviewServerEndpoint), "ConnectionOption", "Connection",
                "IPAddress", "IP Address", "PortNo", "Port", "NetworkProvider", "Provider");
            // Locks the first column of the two grids whose first pair is ListIx ("#"); the
            // firmware and review grids list no ListIx, so they are left alone.
            m_endpoints.Columns[0].ReadOnly = true;
            m_skyPathEndpoints.Columns[0].ReadOnly = true;

            Controls.Add(m_tabs);
            Size = new System.Drawing.Size(431, 560);
        }

        private static GroupBox Group(string caption, Control content)
        {
            // The box is 12 wider and 24 taller than its content, which sits at (6, 18) below the
            // caption; a 200 by 100 control gets a 212 by 124 box.
            GroupBox box = new GroupBox { Text = caption, Size = new System.Drawing.Size(content.Width + 12, content.Height + 24) };
            content.Location = new System.Drawing.Point(6, 18);
            box.Controls.Add(content);
            return box;
        }

        private DataGridView AddGridPage(string caption, Type itemType, params string[] columns)
        {
            DataGridView grid = FieldTable.Grid(itemType, false, columns);
            TabPage page = new TabPage(caption);
            page.Controls.Add(grid);
            m_tabs.TabPages.Add(page);
            return grid;
        }

        public string Caption
        {
            // SectionHost shows this in its tool bar and uses it as the title of its delete and
            // error message boxes.
            get { return "Network Profiles"; }
        }

        public object DataSource
        {
            get { return m_profile; }
            set
            {
                // Any object that is not a NetworkProfile throws here; the binding source is
                // switched before LoadProfile so the fields and the unbound parts show the same
                // profile.
                m_profile = (NetworkProfile)value;
                m_bindingSource.DataSource = m_profile;
                LoadProfile();
            }
        }

#pragma warning disable 618 // the two network flags are obsolete but still stored
        /// <summary>
        /// The primary network cannot be switched off: its box is locked, which ticks it.
        /// </summary>
        private void LoadProfile()
        {
            m_primary.NetworkName = m_profile.PrimaryNetworkName;
            m_primary.APNName = m_profile.PrimaryAPN;
            m_primary.APNUserName = m_profile.PrimaryAPNUser;
            m_primary.APNPassword = m_profile.PrimaryAPNPass;
            m_primary.ForceProgrammingConfig = m_profile.PrimaryAPNForceConfig;
            m_primary.NetworkEnabled = m_profile.PrimaryNetworkEnabled;
            m_primary.CanSetEnabled = false;
            m_backup.NetworkName = m_profile.BackupNetworkName;
            m_backup.APNName = m_profile.BackupAPN;
            m_backup.APNUserName = m_profile.BackupAPNUser;
            m_backup.APNPassword = m_profile.BackupAPNPass;
            m_backup.ForceProgrammingConfig = m_profile.BackupAPNForceConfig;
            m_backup.NetworkEnabled = m_profile.BackupNetworkEnabled;
            // A BindingList built on a list wraps it instead of copying it, so rows added, removed
            // or edited in a grid change the profile's own list directly.
            m_endpoints.DataSource = new BindingList<NetworkProfileEndpoint>(m_profile.NetworkEndpoints);
            m_skyPathEndpoints.DataSource = new BindingList<NetworkProfileSkyPathEndpoint>(m_profile.SkyPathEndpoints);
            m_firmwareEndpoints.DataSource = new BindingList<FirmwareUpdateEndpoint>(m_profile.FirmwareUpdateServerEndpoints);
            m_reviewEndpoints.DataSource = new BindingList<ReviewServerEndpoint>(m_profile.ReviewServerEndpoints);
        }

        public void AcceptChanges2()
        {
            // Commits any cell still in edit mode to its list first; otherwise a value being typed
            // when Save is pressed would not reach the profile.
            m_endpoints.EndEdit();
            m_skyPathEndpoints.EndEdit();
            m_firmwareEndpoints.EndEdit();
            m_reviewEndpoints.EndEdit();
            // Pushes the text and check boxes into the profile before the unbound network values
            // are copied in after them.
            m_bindingSource.EndEdit();
            m_profile.PrimaryNetworkName = m_primary.NetworkName;
            m_profile.PrimaryAPN = m_primary.APNName;
            m_profile.PrimaryAPNUser = m_primary.APNUserName;
            m_profile.PrimaryAPNPass = m_primary.APNPassword;
            m_profile.PrimaryAPNForceConfig = m_primary.ForceProgrammingConfig;
            m_profile.PrimaryNetworkEnabled = m_primary.NetworkEnabled;
            m_profile.BackupNetworkName = m_backup.NetworkName;
            m_profile.BackupAPN = m_backup.APNName;
            m_profile.BackupAPNUser = m_backup.APNUserName;
            m_profile.BackupAPNPass = m_backup.APNPassword;
            m_profile.BackupAPNForceConfig = m_backup.ForceProgrammingConfig;
            m_profile.BackupNetworkEnabled = m_backup.NetworkEnabled;
        }
#pragma warning restore 618

        /// <summary>
        /// Drops the pending edit and shows the profile's values again.
        /// </summary>
        public void RejectChanges2()
        {
            m_bindingSource.CancelEdit();
            // The network controls are not bound, so CancelEdit leaves them alone; reloading puts
            // the profile's values back in them and rebuilds the grid sources.
            LoadProfile();
        }

        public void Reload() { }
    }
}

/*
 * Edits one STU record fetched through a remote data context in a tabbed window of child editors,
 * each bound to the same STU object. The constructor loads the plan, modem-action and data-package
 * lists plus the STU, then calls RefreshSTU to bind every child control and show or hide tabs by
 * device capability, then FormatWindow to narrow that by user permission. Saving commits each
 * child editor, stores the STU, reloads it from the data context and repeats the refresh and
 * format pass on the fresh object. Plan and data-package names are cached so a change can be
 * detected after the save and posted as a notification.
 */
using DevExpress.XtraEditors;
using MIPCommon.Binding;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.STUMessages.IPFast;
using MIPCommon.STUMessages.IPFast.Decoders;
using FenreDex;
using NHibernate.Criterion;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LogViewer
{
    public class StuConfigForm : Form
    {
        /// <summary>
        /// Remote data context obtained in the constructor, shared by every load and save, and
        /// released when the form closes.
        /// </summary>
        private IDataContext _DataContext;

        /// <summary>
        /// Plans offered to the settings page; for units whose serial starts with "AP" this is the
        /// filtered list built in the constructor.
        /// </summary>
        private BindingList<Plan> _AllPlans;

        private BindingList<DefaultModemPassthroughConfig> _ModemActions;
        private BindingList<UpdownDataPackages> _DataPlans;

        /// <summary>
        /// The STU being edited; SaveChanges replaces it with a freshly fetched copy, so handlers
        /// must read this field at call time rather than hold on to an older reference.
        /// </summary>
        private STU _STU;
        private STUVersionInfo _STUVersionInfo;

        /// <summary>
        /// Plan name captured at load and after each detected change; SaveChanges compares it with
        /// the reloaded plan to decide whether to post a notification.
        /// </summary>
        private string _Networkcarrier;
        /// <summary>
        /// Data-package name kept the same way as the plan name, with "" standing for no package.
        /// </summary>
        private string _DataPackage;

        /// <summary>
        /// Container that owns the binding source; it is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private TabControl tabControl1;
        private TabPage tbSTU;
        private TabPage tbSchedules;
        private TabPage tbSTUCommands;
        private BulkCommandPanel bulkCommandPanel;
        private TabPage tbRemoteContorl;
        private StuSettingsControl remoteControlPage;
        private ToolStrip toolStrip1;
        private ToolStripButton _saveSTUInformation;
        private ToolStripButton _reload;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox6;
        private SchedulePicker pstnDiallerSchedule;
        private BindingSource stuBindingSource;
        private GroupBox groupBox1;
        private SchedulePicker pathTestSchedule;
        private Label label1;
        private Label label2;
        private NumericUpDown numericUpDown1;
        private TabPage alarmPanelPage;
        private AlarmPanelEditor alarmPanelEditor;
        private TabControl _profileUsers;
        private TabPage skyCommandUsers;
        private DeviceUsersControl skyCommandUsersControl;
        private TabPage azureDevice;
        private StuProgrammingControl stuProgrammingControl;
        private GroupBox groupBox7;
        private SchedulePicker batteryTestSchedule;
        private GroupBox groupBox8;
        private SchedulePicker testReportSchedule;
        private TabPage tbUpdown;
        private ModemPassthroughEditor modemPassthroughEditor;
        private GroupBox groupBox4;
        private SchedulePicker firmwareUpdateSchedule;
        private ToolStripButton _sendDataButton;
        private TabPage routerConfig;
        private RouterConfigControl routerConfigUserControl;

        /// <summary>
        /// Parameterless constructor used to build the layout. All five schedule pickers allow
        /// weekly schedules, and four allow daily ones; the firmware picker stays weekly only
        /// because InitializeComponent turns its daily option off.
        /// </summary>
        public StuConfigForm()
        {
            InitializeComponent();
            pstnDiallerSchedule.DailyEnabled = true;
            pathTestSchedule.DailyEnabled = true;
            testReportSchedule.DailyEnabled = true;
            batteryTestSchedule.DailyEnabled = true;
            pstnDiallerSchedule.WeeklyEnabled = true;
            pathTestSchedule.WeeklyEnabled = true;
            testReportSchedule.WeeklyEnabled = true;
            batteryTestSchedule.WeeklyEnabled = true;
            firmwareUpdateSchedule.WeeklyEnabled = true;
        }

        /// <summary>
        /// Requires a non-empty id and assumes the STU serial number has at least two characters,
        /// since the first two are compared with "AP".
        /// </summary>
        public StuConfigForm(Guid stuId)
            : this()
        {
            if (stuId.Equals(Guid.Empty))
            {
                throw new ArgumentException("STU \"Id\" cannot be an empty GUID");
            }

            _DataContext = ProcessorSession.Instance.ProcessorRoot.GetRemoteDataContext();

            // Reference lists are read once, each sorted by its display column, and shared with
            // the child editors through RefreshSTU.
            var plans = _DataContext.GetItems<Plan>(null, new Order[] { Order.Asc("PlanName") });
            _ModemActions = new BindingList<DefaultModemPassthroughConfig>(_DataContext.GetItems<DefaultModemPassthroughConfig>(null, new Order[] { Order.Asc("ATCommand") }));
            _DataPlans = new BindingList<UpdownDataPackages>(_DataContext.GetItems<UpdownDataPackages>(null, new Order[] { Order.Asc("Name") }));
            _STU = _DataContext.GetItemByID<STU>(stuId);
            var isAlarmPanelUnit = _STU.SerialNumber.Substring(0, 2).ToUpperInvariant() == "AP";
            if (isAlarmPanelUnit)
            {
                // Alarm panel units keep only plans that are single-SIM, or that have a GPRS path
                // but no GPRS_2 path. Union adds the unit's current plan back if the filter
                // dropped it, so the bound plan is still in the list.
                plans = plans.Where(p => p.IsSingleSim || (p.PollingProfile.IsPathAvailible(IPFastMessage.Path.GPRS) && !p.PollingProfile.IsPathAvailible(IPFastMessage.Path.GPRS_2))).Union(new[] { _STU.Plan }).ToList();
            }
            _AllPlans = new BindingList<Plan>(plans);

            // These names are cached before any edit so SaveChanges has a baseline to compare
            // against.
            _Networkcarrier = _STU.Plan != null ? _STU.Plan.PlanName : "";
            _DataPackage = _STU.DataPack != null ? _STU.DataPack.Name : "";

            RefreshSTU();
            FormatWindow();
        }
      
        /// <summary>
        /// Uses &amp;= so permissions can only switch off what RefreshSTU has enabled by
        /// capability. It must run after RefreshSTU, or the capability checks there would overwrite
        /// the permission result. Admin-only tabs and the command tab are removed outright rather
        /// than disabled.
        /// </summary>
        private void FormatWindow()
        {
            var user = ProcessorSession.Instance.SessionUser;
            groupBox1.Enabled &= user.CanEditSTU;
            groupBox6.Enabled &= user.CanEditSTU;
            groupBox4.Enabled &= user.CanEditSTU;
            groupBox7.Enabled &= user.CanEditSTU;
            groupBox8.Enabled &= user.CanEditSTU;
            remoteControlPage.Enabled &= user.CanEditSTU;

            alarmPanelEditor.Enabled &= user.CanEditAlarmPanel;

            if (!user.CanSendSTUCommand)
            {
                tabControl1.TabPages.Remove(tbSTUCommands);
            }

            if (!user.CanAssociateSkyCommandUsers)
            {
                _profileUsers.TabPages.Remove(skyCommandUsers);
            }

            if(!user.IsAdmin)
            {
                tabControl1.TabPages.Remove(azureDevice);
                tabControl1.TabPages.Remove(routerConfig);
            }

            bulkCommandPanel.RemoveItemForNonAdmins();
        }

        /// <summary>
        /// Refresh display of STU from db
        /// </summary>
        private void RefreshSTU()
        {
            // Rebuilds the version info from the current STU, so capability checks always match
            // the object that was just bound.
            _STUVersionInfo = new STUVersionInfo(_STU);
            remoteControlPage.BindStu(_STU, _AllPlans, _DataPlans);
            modemPassthroughEditor.Load(_STU, _ModemActions);
            stuBindingSource.DataSource = _STU;
            skyCommandUsersControl.LoadDevice(_STU);
            routerConfigUserControl.LoadDevice(_STU);
            stuProgrammingControl.LoadStu(_STU, _DataContext);

            // Worked case: a two-SIM unit whose version cannot swap SIMs gets a disabled path-test
            // box, and its schedule is cleared. A single-SIM unit keeps the box enabled whatever
            // CanSwapSIM says.
            groupBox1.Enabled = _STUVersionInfo.CanSwapSIM || _STU.NumSimCards < 2;
            if (!groupBox1.Enabled)
            {
                //Make time invalid if not available so a new sim order can be sent.
                _STU.PathTestSchedule = IR.Util.ScheduleHelper.NoSchedule();
            }

            // For single-SIM plans, the warning appears only when an SMS path profile exists and
            // is marked unavailable.
            if(_STU.Plan != null && _STU.Plan.IsSingleSim)
            {
                var singlePath = _STU.Plan.PathProfiles.FirstOrDefault(p => p.IpFastPath == IPFastMessage.Path.SMS);
                if (singlePath != null && !singlePath.PathAvailible)
                {
                    pathTestSchedule.WarningText = "You will not be able to make any changes to the schedule until module data is programmed";
                }                    
            }

            groupBox6.Enabled = ProductTypeInfo.HasPSTNDialler(_STUVersionInfo.ProductType);
            // The alarm panel tab is removed when the version lacks alarm panel mode, except for a
            // null version on a T4000 product, which keeps the tab.
            if (!_STUVersionInfo.IsNullVersion || _STUVersionInfo.ProductType != IPFastMessage.ProductType.T4000)
            {
                if (!_STUVersionInfo.HasAlarmPanelMode)
                {
                    tabControl1.TabPages.Remove(alarmPanelPage);
                }
            }

            groupBox7.Enabled = ProductTypeInfo.HasBatteryTest(_STUVersionInfo.ProductType);
            groupBox8.Enabled = ProductTypeInfo.HasTestReport(_STUVersionInfo.ProductType);
            groupBox4.Enabled = ProductTypeInfo.HasFirmwareUpdate(_STUVersionInfo.ProductType);
            // Tabs are taken off the control rather than hidden; since nothing here adds them
            // back, a later refresh cannot restore them.
            if (!_STUVersionInfo.HasModemUpdownload)
            {
                tabControl1.TabPages.Remove(tbUpdown);
            }

            if (!_STUVersionInfo.HasRouterConfig)
            {
                tabControl1.TabPages.Remove(routerConfig);
            }

            if (!ProductTypeInfo.HasRemoteControl(_STUVersionInfo.ProductType))
            {
                tabControl1.TabPages.Remove(tbRemoteContorl);
            }
        }


        /// <summary>
        /// Moves focus to the first control on the newly selected tab, if that tab has any
        /// controls.
        /// </summary>
        private void _tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab != null)
            {
                if (tabControl1.SelectedTab.Controls.Count > 0)
                {
                    tabControl1.SelectedTab.Controls[0].Focus();
                }
            }
        }

        /// <summary>
        /// The command panel is bound only when it becomes visible, using the STU id current at
        /// that moment.
        /// </summary>
        private void bulkCommandPanel_VisibleChanged(object sender, EventArgs e)
        {
            if (bulkCommandPanel.Visible)
            {
                bulkCommandPanel.BindToStu(_STU.ID);
            }
        }

        /// <summary>
        /// The alarm panel editor loads on first display with false as its last argument; Reload
        /// passes true instead.
        /// </summary>
        private void AlarmPanelTab_VisibleChanged(object sender, EventArgs e)
        {
            if (alarmPanelEditor.Visible)
            {
                alarmPanelEditor.Initialize(_DataContext, _STU, false);
            }
        }

        /// <summary>
        /// SaveChanges shows its own errors and does not rethrow, so the upload call runs even
        /// after a failed save.
        /// </summary>
        private void _saveSTUInformation_Click(object sender, EventArgs e)
        {
            SaveChanges();
            ProcessorSession.Instance.StateManager.UploadDeviceInfoToSkyCommand(_STU.ID);
        }

        /// <summary>
        /// Drops uncommitted edits in the binding source and in each child editor, then
        /// reinitialises the alarm panel editor from the STU held in memory, without fetching it
        /// again.
        /// </summary>
        private void _reload_Click(object sender, EventArgs e)
        {
            stuBindingSource.CancelEdit();
            remoteControlPage.CancelEdits();
            modemPassthroughEditor.DiscardChanges();
            stuProgrammingControl.CancelPendingEdit();
            routerConfigUserControl.CancelChanges();
            alarmPanelEditor.Initialize(_DataContext, _STU, true);
        }

        private void _sendDataButton_Click(object sender, EventArgs e)
        {
            SaveChanges();
            ProcessorSession.Instance.StateManager.UploadDeviceInfoToSkyCommand(_STU.ID);
            // Programming is offered only when the version info allows it. The write is created
            // for this one STU id and runs inside a modal progress dialog.
            if (_STUVersionInfo.CanBeProgrammed)
            {
                var formFileLog = new ProgressDialog(ProcessorSession.Instance.StateManager.CreateSTUWrite(new[] { _STU.ID }), @"STU Write");
                formFileLog.ShowDialog();
            }
            else
            {
                var result = MessageBox.Show(@"Configuration cannot be uploaded.\nSkyCommand can only program IP STUs and General Purpose STUs with configuration V11.4 and above.", @"STU Configuration", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Any RPC error raised while releasing the remote context is ignored, so the form can
        /// always close.
        /// </summary>
        private void StuConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                IR.RPC.Util.ReleaseRemoteObject(_DataContext);
            }
            catch (IR.RPC.RPCException)
            {
            }
        }

        /// <summary>
        /// Order matters. Focus is restored first, and the change date is stamped while the STU
        /// still reports pending changes. The child editors then commit, the STU is saved, the
        /// alarm panel config is saved and the binding edit ends. The STU is then fetched again and
        /// rebound. If any step throws, the rest are skipped and the message is shown.
        /// </summary>
        private void SaveChanges()
        {
            try
            {
                FocusHelper.RestoreDeepFocus(this);
                if (_STU.IsChanged)
                {
                    _STU.ProgramChangedDate = DateTime.UtcNow;
                }

                remoteControlPage.CommitEdits();
                modemPassthroughEditor.ApplyChanges();
                routerConfigUserControl.SaveChanges();
                stuProgrammingControl.CommitPendingEdit();
                _DataContext.SaveItem(_STU);
                alarmPanelEditor.SavePanelConfig();
                stuBindingSource.EndEdit();
                _STU = _DataContext.GetItemByID<STU>(_STU.ID);

                RefreshSTU();
                FormatWindow();

                // Example: cached plan "" and reloaded plan "A" with an unchanged package gives a
                // notification that carries plan A and null for the package.
                var modifiedCarrierName = _Networkcarrier != (_STU.Plan != null ? _STU.Plan.PlanName : "");
                var modifiedDataPackage = _DataPackage != (_STU.DataPack != null ? _STU.DataPack.Name : "");

                if (modifiedCarrierName || modifiedDataPackage)
                {
                    _Networkcarrier = _STU.Plan != null ? _STU.Plan.PlanName : "";
                    _DataPackage = _STU.DataPack != null ? _STU.DataPack.Name : "";
                    ProcessorSession.Instance.StateManager.PostSkyPlanNotification(_STU.SerialNumber, modifiedCarrierName ? _STU.Plan : null, modifiedDataPackage ? _STU.DataPack : null);
                }
                
            }
            catch (Exception exc)
            {
                var result = MessageBox.Show(exc.Message, @"Program STU Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// True when the user holds at least one of four flags: edit STU, edit alarm panel, start
        /// path test or edit remote control. Command-sending and admin rights are not counted.
        /// </summary>
        public static bool HasAnyStuPermission(DBUser user)
        {
            return user.CanEditSTU || user.CanEditAlarmPanel || user.CanStartPathTest || user.CanEditRemoteControl;
        }

        /// <summary>
        /// Disposes the designer container, and with it the binding source, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tab pages, binds the schedule pickers and the numeric field to STU properties
        /// through stuBindingSource, and wires the toolbar, visibility and closing handlers used
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(StuConfigForm));
            this.tabControl1 = new TabControl();
            this.tbSTU = new TabPage();
            this.remoteControlPage = new StuSettingsControl();
            this.tbUpdown = new TabPage();
            this.modemPassthroughEditor = new ModemPassthroughEditor();
            this.tbSchedules = new TabPage();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.groupBox6 = new GroupBox();
            this.pstnDiallerSchedule = new SchedulePicker();
            this.stuBindingSource = new BindingSource(this.components);
            this.groupBox7 = new GroupBox();
            this.batteryTestSchedule = new SchedulePicker();
            this.groupBox8 = new GroupBox();
            this.testReportSchedule = new SchedulePicker();
            this.groupBox4 = new GroupBox();
            this.firmwareUpdateSchedule = new SchedulePicker();
            this.groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.label1 = new Label();
            this.pathTestSchedule = new SchedulePicker();
            this.tbRemoteContorl = new TabPage();
            this._profileUsers = new TabControl();
            this.skyCommandUsers = new TabPage();
            this.skyCommandUsersControl = new DeviceUsersControl();
            this.alarmPanelPage = new TabPage();
            this.alarmPanelEditor = new AlarmPanelEditor();
            this.tbSTUCommands = new TabPage();
            this.bulkCommandPanel = new BulkCommandPanel();
            this.routerConfig = new TabPage();
            this.routerConfigUserControl = new RouterConfigControl();
            this.azureDevice = new TabPage();
            this.stuProgrammingControl = new StuProgrammingControl();
            this.toolStrip1 = new ToolStrip();
            this._saveSTUInformation = new ToolStripButton();
            this._reload = new ToolStripButton();
            this._sendDataButton = new ToolStripButton();
            this.tabControl1.SuspendLayout();
            this.tbSTU.SuspendLayout();
            this.tbUpdown.SuspendLayout();
            this.tbSchedules.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((ISupportInitialize)this.stuBindingSource).BeginInit();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.numericUpDown1).BeginInit();
            this.tbRemoteContorl.SuspendLayout();
            this._profileUsers.SuspendLayout();
            this.skyCommandUsers.SuspendLayout();
            this.alarmPanelPage.SuspendLayout();
            this.tbSTUCommands.SuspendLayout();
            this.routerConfig.SuspendLayout();
            this.azureDevice.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbSTU);
            this.tabControl1.Controls.Add(this.tbUpdown);
            this.tabControl1.Controls.Add(this.tbSchedules);
            this.tabControl1.Controls.Add(this.tbRemoteContorl);
            this.tabControl1.Controls.Add(this.alarmPanelPage);
            this.tabControl1.Controls.Add(this.tbSTUCommands);
            this.tabControl1.Controls.Add(this.routerConfig);
            this.tabControl1.Controls.Add(this.azureDevice);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 25);
            this.tabControl1.Name = StringTable.ReadString(52714);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(844, 797);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.Click += new EventHandler(this._tabControl_SelectedIndexChanged);
            // 
            // tbSTU
            // 
            this.tbSTU.Controls.Add(this.remoteControlPage);
            this.tbSTU.Location = new Point(4, 22);
            this.tbSTU.Name = StringTable.ReadString(68199);
            this.tbSTU.Padding = new Padding(3);
            this.tbSTU.Size = new Size(836, 771);
            this.tbSTU.TabIndex = 0;
            this.tbSTU.Text = StringTable.ReadString(68240);
            this.tbSTU.UseVisualStyleBackColor = true;
            // 
            // remoteControlPage
            // 
            this.remoteControlPage.Dock = DockStyle.Fill;
            this.remoteControlPage.Location = new Point(3, 3);
            this.remoteControlPage.MinimumSize = new Size(720, 630);
            this.remoteControlPage.Name = StringTable.ReadString(68271);
            this.remoteControlPage.Size = new Size(830, 765);
            this.remoteControlPage.TabIndex = 0;
            // 
            // tbUpdown
            // 
            this.tbUpdown.Controls.Add(this.modemPassthroughEditor);
            this.tbUpdown.Location = new Point(4, 22);
            this.tbUpdown.Name = StringTable.ReadString(68310);
            this.tbUpdown.Padding = new Padding(3);
            this.tbUpdown.Size = new Size(836, 771);
            this.tbUpdown.TabIndex = 7;
            this.tbUpdown.Text = StringTable.ReadString(48595);
            this.tbUpdown.UseVisualStyleBackColor = true;
            // 
            // modemPassthroughEditor
            // 
            this.modemPassthroughEditor.Dock = DockStyle.Fill;
            this.modemPassthroughEditor.Location = new Point(3, 3);
            this.modemPassthroughEditor.Name = StringTable.ReadString(68345);
            this.modemPassthroughEditor.Size = new Size(830, 765);
            this.modemPassthroughEditor.TabIndex = 0;
            // 
            // tbSchedules
            // 
            this.tbSchedules.Controls.Add(this.tableLayoutPanel1);
            this.tbSchedules.Location = new Point(4, 22);
            this.tbSchedules.Name = StringTable.ReadString(68386);
            this.tbSchedules.Padding = new Padding(3);
            this.tbSchedules.Size = new Size(836, 771);
            this.tbSchedules.TabIndex = 1;
            this.tbSchedules.Text = StringTable.ReadString(68415);
            this.tbSchedules.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox7, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox8, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(3, 3);
            this.tableLayoutPanel1.Name = StringTable.ReadString(14172);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new Size(830, 765);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.pstnDiallerSchedule);
            this.groupBox6.Dock = DockStyle.Fill;
            this.groupBox6.Location = new Point(3, 3);
            this.groupBox6.Name = StringTable.ReadString(68434);
            this.groupBox6.Size = new Size(409, 249);
            this.groupBox6.TabIndex = 6;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = StringTable.ReadString(68473);
            // 
            // pstnDiallerSchedule
            // 
            this.pstnDiallerSchedule.AllowMultipleDates = true;
            this.pstnDiallerSchedule.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pstnDiallerSchedule.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(68510), this.stuBindingSource, StringTable.ReadString(68535), true));
            this.pstnDiallerSchedule.Location = new Point(3, 13);
            this.pstnDiallerSchedule.Name = StringTable.ReadString(68568);
            this.pstnDiallerSchedule.ScheduleText = StringTable.ReadString(68605);
            this.pstnDiallerSchedule.Size = new Size(403, 230);
            this.pstnDiallerSchedule.TabIndex = 0;
            this.pstnDiallerSchedule.DescriptionText = StringTable.ReadString(68616);
            this.pstnDiallerSchedule.WarningText = "";
            this.pstnDiallerSchedule.TimesPerDay = 1;
            // 
            // stuBindingSource
            // 
            this.stuBindingSource.DataSource = typeof(STU);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.batteryTestSchedule);
            this.groupBox7.Dock = DockStyle.Fill;
            this.groupBox7.Location = new Point(418, 258);
            this.groupBox7.Name = StringTable.ReadString(68828);
            this.groupBox7.Size = new Size(409, 249);
            this.groupBox7.TabIndex = 9;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = StringTable.ReadString(68873);
            // 
            // batteryTestSchedule
            // 
            this.batteryTestSchedule.AllowMultipleDates = true;
            this.batteryTestSchedule.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.batteryTestSchedule.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(68510), this.stuBindingSource, StringTable.ReadString(68916), true));
            this.batteryTestSchedule.Location = new Point(6, 16);
            this.batteryTestSchedule.Name = StringTable.ReadString(68955);
            this.batteryTestSchedule.ScheduleText = StringTable.ReadString(68605);
            this.batteryTestSchedule.Size = new Size(393, 230);
            this.batteryTestSchedule.TabIndex = 1;
            this.batteryTestSchedule.DescriptionText = StringTable.ReadString(68998);
            this.batteryTestSchedule.WarningText = "";
            this.batteryTestSchedule.TimesPerDay = 1;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.testReportSchedule);
            this.groupBox8.Dock = DockStyle.Fill;
            this.groupBox8.Location = new Point(3, 258);
            this.groupBox8.Name = StringTable.ReadString(69132);
            this.groupBox8.Size = new Size(409, 249);
            this.groupBox8.TabIndex = 10;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = StringTable.ReadString(69175);
            // 
            // testReportSchedule
            // 
            this.testReportSchedule.AllowMultipleDates = true;
            this.testReportSchedule.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.testReportSchedule.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(68510), this.stuBindingSource, StringTable.ReadString(69216), true));
            this.testReportSchedule.Location = new Point(3, 13);
            this.testReportSchedule.Name = StringTable.ReadString(69253);
            this.testReportSchedule.ScheduleText = StringTable.ReadString(68605);
            this.testReportSchedule.Size = new Size(400, 230);
            this.testReportSchedule.TabIndex = 1;
            this.testReportSchedule.DescriptionText = StringTable.ReadString(69294);
            this.testReportSchedule.WarningText = "";
            this.testReportSchedule.TimesPerDay = 1;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.firmwareUpdateSchedule);
            this.groupBox4.Dock = DockStyle.Fill;
            this.groupBox4.Location = new Point(3, 513);
            this.groupBox4.Name = StringTable.ReadString(69426);
            this.groupBox4.Size = new Size(409, 249);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = StringTable.ReadString(69471);
            // 
            // firmwareUpdateSchedule
            // 
            this.firmwareUpdateSchedule.AllowMultipleDates = true;
            this.firmwareUpdateSchedule.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.firmwareUpdateSchedule.DailyEnabled = false;
            this.firmwareUpdateSchedule.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(68510), this.stuBindingSource, StringTable.ReadString(69520), true));
            this.firmwareUpdateSchedule.Location = new Point(6, 17);
            this.firmwareUpdateSchedule.Name = StringTable.ReadString(69565);
            this.firmwareUpdateSchedule.ScheduleText = StringTable.ReadString(68605);
            this.firmwareUpdateSchedule.Size = new Size(395, 230);
            this.firmwareUpdateSchedule.TabIndex = 0;
            this.firmwareUpdateSchedule.DescriptionText = StringTable.ReadString(69614);
            this.firmwareUpdateSchedule.WarningText = "";
            this.firmwareUpdateSchedule.TimesPerDay = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.numericUpDown1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.pathTestSchedule);
            this.groupBox1.Location = new Point(418, 3);
            this.groupBox1.Name = StringTable.ReadString(69752);
            this.groupBox1.Size = new Size(409, 249);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = StringTable.ReadString(31040);
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(293, 230);
            this.label2.Name = StringTable.ReadString(69791);
            this.label2.Size = new Size(31, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = StringTable.ReadString(69830);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.numericUpDown1.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(61668), this.stuBindingSource, StringTable.ReadString(31180), true));
            this.numericUpDown1.Location = new Point(239, 228);
            this.numericUpDown1.Name = StringTable.ReadString(69839);
            this.numericUpDown1.Size = new Size(48, 20);
            this.numericUpDown1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 230);
            this.label1.Name = StringTable.ReadString(69890);
            this.label1.Size = new Size(227, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = StringTable.ReadString(69955);
            // 
            // pathTestSchedule
            // 
            this.pathTestSchedule.AllowMultipleDates = true;
            this.pathTestSchedule.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pathTestSchedule.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(68510), this.stuBindingSource, StringTable.ReadString(31077), true));
            this.pathTestSchedule.Location = new Point(6, 13);
            this.pathTestSchedule.Name = StringTable.ReadString(70050);
            this.pathTestSchedule.Padding = new Padding(0, 0, 0, 15);
            this.pathTestSchedule.ScheduleText = StringTable.ReadString(68605);
            this.pathTestSchedule.Size = new Size(403, 230);
            this.pathTestSchedule.TabIndex = 0;
            this.pathTestSchedule.DescriptionText = StringTable.ReadString(70087);
            this.pathTestSchedule.WarningText = "";
            this.pathTestSchedule.TimesPerDay = 1;
            // 
            // tbRemoteContorl
            // 
            this.tbRemoteContorl.Controls.Add(this._profileUsers);
            this.tbRemoteContorl.Location = new Point(4, 22);
            this.tbRemoteContorl.Name = StringTable.ReadString(70307);
            this.tbRemoteContorl.Padding = new Padding(3);
            this.tbRemoteContorl.Size = new Size(836, 771);
            this.tbRemoteContorl.TabIndex = 4;
            this.tbRemoteContorl.Text = StringTable.ReadString(70346);
            this.tbRemoteContorl.UseVisualStyleBackColor = true;
            // 
            // _profileUsers
            // 
            this._profileUsers.Controls.Add(this.skyCommandUsers);
            this._profileUsers.Dock = DockStyle.Fill;
            this._profileUsers.Location = new Point(3, 3);
            this._profileUsers.Name = StringTable.ReadString(70379);
            this._profileUsers.SelectedIndex = 0;
            this._profileUsers.Size = new Size(830, 765);
            this._profileUsers.TabIndex = 1;
            // 
            // skyCommandUsers
            // 
            this.skyCommandUsers.Controls.Add(this.skyCommandUsersControl);
            this.skyCommandUsers.Location = new Point(4, 22);
            this.skyCommandUsers.Name = StringTable.ReadString(70430);
            this.skyCommandUsers.Padding = new Padding(3);
            this.skyCommandUsers.Size = new Size(822, 739);
            this.skyCommandUsers.TabIndex = 1;
            this.skyCommandUsers.Text = StringTable.ReadString(70346);
            this.skyCommandUsers.UseVisualStyleBackColor = true;
            // 
            // skyCommandUsersControl
            // 
            this.skyCommandUsersControl.Dock = DockStyle.Fill;
            this.skyCommandUsersControl.Location = new Point(3, 3);
            this.skyCommandUsersControl.Name = StringTable.ReadString(70469);
            this.skyCommandUsersControl.Size = new Size(816, 733);
            this.skyCommandUsersControl.TabIndex = 0;
            // 
            // alarmPanelPage
            // 
            this.alarmPanelPage.Controls.Add(this.alarmPanelEditor);
            this.alarmPanelPage.Location = new Point(4, 22);
            this.alarmPanelPage.Name = StringTable.ReadString(70512);
            this.alarmPanelPage.Padding = new Padding(3);
            this.alarmPanelPage.Size = new Size(836, 771);
            this.alarmPanelPage.TabIndex = 5;
            this.alarmPanelPage.Text = StringTable.ReadString(70545);
            this.alarmPanelPage.UseVisualStyleBackColor = true;
            // 
            // alarmPanelEditor
            // 
            this.alarmPanelEditor.Dock = DockStyle.Fill;
            this.alarmPanelEditor.Location = new Point(3, 3);
            this.alarmPanelEditor.Name = StringTable.ReadString(70568);
            this.alarmPanelEditor.Size = new Size(830, 765);
            this.alarmPanelEditor.TabIndex = 0;
            this.alarmPanelEditor.VisibleChanged += new EventHandler(this.AlarmPanelTab_VisibleChanged);
            // 
            // tbSTUCommands
            // 
            this.tbSTUCommands.Controls.Add(this.bulkCommandPanel);
            this.tbSTUCommands.Location = new Point(4, 22);
            this.tbSTUCommands.Name = StringTable.ReadString(70605);
            this.tbSTUCommands.Size = new Size(836, 771);
            this.tbSTUCommands.TabIndex = 2;
            this.tbSTUCommands.Text = StringTable.ReadString(70638);
            this.tbSTUCommands.UseVisualStyleBackColor = true;
            // 
            // bulkCommandPanel
            // 
            this.bulkCommandPanel.Dock = DockStyle.Fill;
            this.bulkCommandPanel.Location = new Point(0, 0);
            this.bulkCommandPanel.Name = StringTable.ReadString(70661);
            this.bulkCommandPanel.Size = new Size(836, 771);
            this.bulkCommandPanel.TabIndex = 0;
            this.bulkCommandPanel.VisibleChanged += new EventHandler(this.bulkCommandPanel_VisibleChanged);
            // 
            // routerConfig
            // 
            this.routerConfig.Controls.Add(this.routerConfigUserControl);
            this.routerConfig.Location = new Point(4, 22);
            this.routerConfig.Name = StringTable.ReadString(70686);
            this.routerConfig.Padding = new Padding(3);
            this.routerConfig.Size = new Size(836, 771);
            this.routerConfig.TabIndex = 8;
            this.routerConfig.Text = StringTable.ReadString(70723);
            this.routerConfig.UseVisualStyleBackColor = true;
            // 
            // routerConfigUserControl
            // 
            this.routerConfigUserControl.Dock = DockStyle.Fill;
            this.routerConfigUserControl.Location = new Point(3, 3);
            this.routerConfigUserControl.Name = StringTable.ReadString(70750);
            this.routerConfigUserControl.Size = new Size(830, 765);
            this.routerConfigUserControl.TabIndex = 0;
            // 
            // azureDevice
            // 
            this.azureDevice.Controls.Add(this.stuProgrammingControl);
            this.azureDevice.Location = new Point(4, 22);
            this.azureDevice.Name = StringTable.ReadString(70795);
            this.azureDevice.Size = new Size(836, 771);
            this.azureDevice.TabIndex = 6;
            this.azureDevice.Text = StringTable.ReadString(70850);
            this.azureDevice.UseVisualStyleBackColor = true;
            // 
            // stuProgrammingControl
            // 
            this.stuProgrammingControl.Dock = DockStyle.Fill;
            this.stuProgrammingControl.Location = new Point(0, 0);
            this.stuProgrammingControl.Name = StringTable.ReadString(70889);
            this.stuProgrammingControl.Size = new Size(836, 771);
            this.stuProgrammingControl.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this._saveSTUInformation, this._reload, this._sendDataButton });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = StringTable.ReadString(44941);
            this.toolStrip1.Size = new Size(844, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = StringTable.ReadString(44941);
            // 
            // _saveSTUInformation
            // 
            this._saveSTUInformation.Image = IconResources.filesave;
            this._saveSTUInformation.ImageTransparentColor = Color.Magenta;
            this._saveSTUInformation.Name = StringTable.ReadString(37936);
            this._saveSTUInformation.Size = new Size(100, 22);
            this._saveSTUInformation.Text = StringTable.ReadString(45377);
            this._saveSTUInformation.Click += new EventHandler(this._saveSTUInformation_Click);
            // 
            // _reload
            // 
            this._reload.Image = IconResources.unindent_task;
            this._reload.ImageTransparentColor = Color.Magenta;
            this._reload.Name = StringTable.ReadString(46002);
            this._reload.Size = new Size(112, 22);
            this._reload.Text = StringTable.ReadString(46021);
            this._reload.Click += new EventHandler(this._reload_Click);
            // 
            // _sendDataButton
            // 
            this._sendDataButton.Image = IconResources.fileimport;
            this._sendDataButton.ImageTransparentColor = Color.Magenta;
            this._sendDataButton.Name = StringTable.ReadString(70942);
            this._sendDataButton.Size = new Size(172, 22);
            this._sendDataButton.Text = StringTable.ReadString(70965);
            this._sendDataButton.ToolTipText = StringTable.ReadString(71016);
            this._sendDataButton.Click += new EventHandler(this._sendDataButton_Click);
            // 
            // StuConfigForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(844, 822);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = (Icon)resources.GetObject(StringTable.ReadString(1451));
            this.MinimumSize = new Size(860, 720);
            this.Name = StringTable.ReadString(71065);
            this.Text = StringTable.ReadString(71086);
            this.FormClosing += new FormClosingEventHandler(this.StuConfigForm_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tbSTU.ResumeLayout(false);
            this.tbUpdown.ResumeLayout(false);
            this.tbSchedules.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((ISupportInitialize)this.stuBindingSource).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.numericUpDown1).EndInit();
            this.tbRemoteContorl.ResumeLayout(false);
            this._profileUsers.ResumeLayout(false);
            this.skyCommandUsers.ResumeLayout(false);
            this.alarmPanelPage.ResumeLayout(false);
            this.tbSTUCommands.ResumeLayout(false);
            this.routerConfig.ResumeLayout(false);
            this.azureDevice.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

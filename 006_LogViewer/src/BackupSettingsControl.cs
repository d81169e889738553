/*
 * Edits a single SystemConfigGlobal record in a WinForms panel, with most inputs bound to its
 * properties through bindingSource. Assigning DataSource picks the record, binds it, selects the
 * default plan, refreshes the session-expiration inputs and loads the backup schedule controls.
 * Those schedule controls (enable checkbox, hourly/daily radios and time editor) are unbound, so
 * LoadBackupSchedule parses the record's DatabaseBackupSchedule string into them and
 * StoreBackupSchedule serializes them back before Save. The Save and Revert toolbar buttons call
 * AcceptChanges2 and RejectChanges2, and Reload should run before DataSource is assigned so the
 * plan combo already holds plan IDs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MIPCommon.Domain;
using System.ComponentModel;
using System.IO;
using MIPCommon;
using System.Threading;
using System.Drawing;
using MIPCommon.Binding;

namespace LogViewer
{
    /// <summary>
    /// Implements IMessageGrid through Caption, DataSource, Reload, AcceptChanges2 and
    /// RejectChanges2.
    /// </summary>
    public class BackupSettingsControl : UserControl, IMessageGrid
    {
        /// <summary>
        /// Record being edited; it stays null until DataSource receives a BindingList, and
        /// RejectChanges2, AcceptChanges2 and the schedule methods dereference it.
        /// </summary>
        private SystemConfigGlobal systemConfig = null;
        private System.Windows.Forms.GroupBox groupBoxTrustDirectory;
        private System.Windows.Forms.TextBox textBoxTrustDirectory;
        private System.Windows.Forms.Label labelTrustDirectory;
        private IContainer components;
        private System.Windows.Forms.GroupBox groupBoxCredentialServer;
        private PhoneNumberBox textBoxDmzPriIp;
        private System.Windows.Forms.Label labelDmzPriIp;
        private PhoneNumberBox textBoxPriIp;
        private System.Windows.Forms.Label labelPriIp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.GroupBox groupBoxClientUpdate;
        private DevExpress.XtraEditors.TimeEdit timeEditJobTime;
        private System.Windows.Forms.Label labelJobTime;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.ToolStripButton toolStripButtonRevert;
        private System.Windows.Forms.GroupBox groupBoxSessionLimit;
        private System.Windows.Forms.Label labelTrustDirectoryHint;
        private System.Windows.Forms.ComboBox comboBoxDefaultPlan;
        private System.Windows.Forms.Label labelDefaultPlan;
        /// <summary>
        /// Created typed to SystemConfigGlobal at design time and pointed at the live record by the
        /// DataSource setter; every DataBindings entry in InitializeComponent goes through it.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.GroupBox groupBoxSessionExpiration;
        private System.Windows.Forms.NumericUpDown numericSessionDuration;
        private System.Windows.Forms.Label labelSessionTimeout;
        private System.Windows.Forms.CheckBox checkBoxUseTempSessionExpiration;
        private System.Windows.Forms.Label labelExpirationThreshold;
        private System.Windows.Forms.Label labelExpirationThresholdUnit;
        private System.Windows.Forms.Label labelSessionDurationUnit;
        private System.Windows.Forms.Label labelConcurrentEach;
        private System.Windows.Forms.NumericUpDown numericConcurrentMinutes;
        private System.Windows.Forms.Label labelConcurrentTo;
        private System.Windows.Forms.NumericUpDown numericConcurrentLimit;
        private System.Windows.Forms.Label labelClientVersionDays;
        private System.Windows.Forms.NumericUpDown numericClientVersionMaxDays;
        private System.Windows.Forms.Label labelClientVersionMax;
        private System.Windows.Forms.Label labelNewClientDays;
        private System.Windows.Forms.NumericUpDown numericNewClientDays;
        private System.Windows.Forms.Label labelNewClient;
        private System.Windows.Forms.GroupBox groupBoxPruning;
        private System.Windows.Forms.Label labelRadiusDays;
        private System.Windows.Forms.NumericUpDown numericRadiusDaysToKeep;
        private System.Windows.Forms.Label labelRadiusPurge;
        private System.Windows.Forms.Label labelHistoryDays;
        private System.Windows.Forms.NumericUpDown numericHistoryDaysToKeep;
        private System.Windows.Forms.Label labelHistoryPurge;
        private System.Windows.Forms.GroupBox groupBoxNoBackup;
        private System.Windows.Forms.GroupBox groupBoxBackupDaily;
        private SchedulePicker schedulePickerDaily;
        private System.Windows.Forms.CheckBox checkBoxUsePruning;
        private System.Windows.Forms.Label labelMissedMinutes;
        private System.Windows.Forms.NumericUpDown numericMissedMaxMinutes;
        private System.Windows.Forms.Label labelMissedMax;
        private System.Windows.Forms.Label labelClientCheckUnit;
        private System.Windows.Forms.NumericUpDown numericClientCheckMinute;
        private System.Windows.Forms.Label labelClientCheck;
        /// <summary>
        /// Has no data binding: its state is set only by LoadBackupSchedule and read only by
        /// StoreBackupSchedule.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxScheduleEnabled;
        private System.Windows.Forms.RadioButton radioButtonDaily;
        private System.Windows.Forms.RadioButton radioButtonHourly;
        private DevExpress.XtraEditors.TimeEdit timeEditScheduleTime;
        private System.Windows.Forms.GroupBox groupBoxBackupRetention;
        private System.Windows.Forms.CheckBox checkBoxKeepDaily;
        private System.Windows.Forms.GroupBox groupBoxBackupWeekly;
        private SchedulePicker schedulePickerWeekly;
        private System.Windows.Forms.CheckBox checkBoxBackupLastDayOfMonth;
        private System.Windows.Forms.CheckBox checkBoxBackupYesterday;
        private System.Windows.Forms.CheckBox checkBoxBackupFiveYears;
        private System.Windows.Forms.TabControl tabControlBackup;
        private System.Windows.Forms.TabPage tabPageNoBackup;
        private System.Windows.Forms.TabPage tabPageBackupDaily;
        private System.Windows.Forms.TabPage tabPageBackupWeekly;
        private System.Windows.Forms.GroupBox groupBoxBackupSchedule;
        private System.Windows.Forms.GroupBox groupBoxEventJournal;
        private System.Windows.Forms.CheckBox checkBoxLogEvents;
        private System.Windows.Forms.Label labelEventJournalPort;
        private System.Windows.Forms.NumericUpDown numericEventJournalPort;
        private System.Windows.Forms.Label labelMoniDrftAddress;
        private System.Windows.Forms.TextBox textBoxMoniDrftAddress;
        private SchedulePicker schedulePickerTimes;
        private System.Windows.Forms.Label labelMaxFileName;
        private System.Windows.Forms.Label labelMaxLogSize;
        private System.Windows.Forms.Label labelServerName;
        private System.Windows.Forms.Label labelSenderHash;
        private System.Windows.Forms.Label labelServerPort;
        private System.Windows.Forms.NumericUpDown numericFactorByteSec;
        private System.Windows.Forms.TextBox textBoxLogFileMaxName;
        private System.Windows.Forms.TextBox textBoxLogFileMaxSize;
        private System.Windows.Forms.TextBox textBoxLogFileDir;
        private System.Windows.Forms.TextBox textBoxLogSenderHash;

        public BackupSettingsControl()
        {
            InitializeComponent();
        }

        public string Caption
        {
            // Fixed caption text.
            get { return "General"; }
        }

        /// <summary>
        /// The getter returns the single record, not the list that was assigned.
        /// </summary>
        public object DataSource
        {
            get { return systemConfig; }
            set {
                BindingList<SystemConfigGlobal> list = value as BindingList<SystemConfigGlobal>;
                // Any value other than a BindingList<SystemConfigGlobal>, including null, is
                // ignored and the earlier binding stays in place.
                if (list == null) return;
                // An empty list gets a new record through AddNew, so the control always has a
                // record to bind.
                if (list.Count == 0)
                    systemConfig = list.AddNew();
                else
                    systemConfig = list[0];

                bindingSource.DataSource = systemConfig;
                // Passing false signals that only values changed, so every bound control rereads
                // them from the new record.
                bindingSource.ResetBindings(false);
                // Works only if Reload has already filled the combo with plans whose ValueMember
                // is ID; DefaultPlan must be non-null here.
                comboBoxDefaultPlan.SelectedValue = systemConfig.DefaultPlan.ID;
                // A change made by data binding raises no Click, so the enabled state of the
                // numerics is refreshed here.
                UpdateSessionExpirationControls();

                // Runs last so the unbound schedule controls show the newly bound record.
                LoadBackupSchedule();
            }
        }

        public void Reload()
        {
            var plans = ProcessorSession.Instance.GetBindingList<Plan>("Name", true);
            comboBoxDefaultPlan.DataSource = plans;
            // Showing Name while storing ID matches the SelectedValue binding to DefaultPlanID.
            comboBoxDefaultPlan.DisplayMember = "Name";
            comboBoxDefaultPlan.ValueMember = "ID";
        }

        public void RejectChanges2()
        {
            // CancelEdit drops a pending edit before RejectChanges restores the record's stored
            // values.
            systemConfig.CancelEdit();
            systemConfig.RejectChanges();
            bindingSource.ResetBindings(false);
            // ResetBindings leaves the unbound schedule controls untouched, so they are reread
            // from the restored schedule string.
            LoadBackupSchedule();
        }

        public void AcceptChanges2()
        {
            // Runs before EndEdit, as does the whole commit sequence below.
            FocusHelper.RestoreDeepFocus(this);
            // Commits values still pending in bound controls into the record before AcceptChanges.
            bindingSource.EndEdit();
            systemConfig.AcceptChanges();

            // Writes the unbound schedule controls into DatabaseBackupSchedule before Save.
            StoreBackupSchedule();
            systemConfig.Save();
        }

        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            AcceptChanges2();
        }

        private void toolStripButtonRevert_Click(object sender, EventArgs e)
        {
            RejectChanges2();
        }

        /// <summary>
        /// Click fires for user clicks, unlike CheckedChanged, which binding updates also raise.
        /// </summary>
        private void checkBoxUseTempSessionExpiration_Click(object sender, EventArgs e)
        {
            UpdateSessionExpirationControls();
        }

        /// <summary>
        /// The duration and concurrency numerics are editable only while temporary expiration is
        /// checked.
        /// </summary>
        private void UpdateSessionExpirationControls()
        {
            bool enabled = checkBoxUseTempSessionExpiration.Checked;
            numericSessionDuration.Enabled = enabled;
            numericConcurrentLimit.Enabled = enabled;
            numericConcurrentMinutes.Enabled = enabled;
        }

        /// <summary>
        /// Daily and Hourly kinds check their radio and load the first stored time; any other kind
        /// clears the enable checkbox and leaves radio and time as they were. Example: an Hourly
        /// schedule with Times [02:30] checks radioButtonHourly, shows 02:30 and checks the enable
        /// checkbox.
        /// </summary>
        private void LoadBackupSchedule()
        {
            BackupSchedule schedule = BackupSchedule.Parse(systemConfig.DatabaseBackupSchedule);
            bool disabled = false;
            switch (schedule.Kind)
            {
                case BackupSchedule.ScheduleKind.Daily:
                    radioButtonDaily.Checked = true;
                    // With an empty Times list the editor keeps its current time.
                    if (schedule.Times.Count > 0)
                        timeEditScheduleTime.Time = timeEditScheduleTime.Time.Date + schedule.Times[0];
                    break;
                case BackupSchedule.ScheduleKind.Hourly:
                    radioButtonHourly.Checked = true;
                    if (schedule.Times.Count > 0)
                        timeEditScheduleTime.Time = timeEditScheduleTime.Time.Date + schedule.Times[0];
                    break;
                default:
                    disabled = true;
                    break;
            }
            // Setting Checked raises CheckedChanged, whose handler enables or disables the radios
            // and time editor.
            checkBoxScheduleEnabled.Checked = !disabled;
        }

        /// <summary>
        /// Unchecked serializes BackupSchedule.None; checked builds a schedule with exactly one
        /// time. Example: daily radio with the editor at 14:15 gives a DailyBackupSchedule whose
        /// Times is [14:15].
        /// </summary>
        private void StoreBackupSchedule()
        {
            BackupSchedule new_config = BackupSchedule.None;
            if (checkBoxScheduleEnabled.Checked)
            {
                if (radioButtonHourly.Checked)
                    new_config = new HourlyBackupSchedule();
                else if (radioButtonDaily.Checked)
                    new_config = new DailyBackupSchedule();

                // Only the time of day is kept; the editor's date part is dropped.
                new_config.Times = new List<TimeSpan>(new TimeSpan[] { timeEditScheduleTime.Time.TimeOfDay });
            }
            systemConfig.DatabaseBackupSchedule = new_config.Serialize();
        }

        /// <summary>
        /// Also handles radioButtonDaily.CheckedChanged; in both cases the result depends only on
        /// the enable checkbox.
        /// </summary>
        private void checkBoxScheduleEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // The radios and time editor start disabled in InitializeComponent, so they stay
            // disabled until the checkbox is first checked.
            radioButtonHourly.Enabled =
                radioButtonDaily.Enabled =
                checkBoxScheduleEnabled.Checked;

            timeEditScheduleTime.Enabled = checkBoxScheduleEnabled.Checked;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // The components container owns bindingSource, so disposing it also releases that
                // component.
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
       
        /// <summary>
        /// Builds the layout, binds the inputs to SystemConfigGlobal properties with formatting
        /// enabled and wires the event handlers. The schedule enable checkbox, radios and
        /// timeEditScheduleTime stay unbound, with hourly checked by default.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxTrustDirectory = new System.Windows.Forms.GroupBox();
            this.labelTrustDirectoryHint = new System.Windows.Forms.Label();
            this.textBoxTrustDirectory = new System.Windows.Forms.TextBox();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelTrustDirectory = new System.Windows.Forms.Label();
            this.groupBoxCredentialServer = new System.Windows.Forms.GroupBox();
            this.comboBoxDefaultPlan = new System.Windows.Forms.ComboBox();
            this.labelDefaultPlan = new System.Windows.Forms.Label();
            this.textBoxDmzPriIp = new PhoneNumberBox();
            this.labelDmzPriIp = new System.Windows.Forms.Label();
            this.textBoxPriIp = new PhoneNumberBox();
            this.labelPriIp = new System.Windows.Forms.Label();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxSessionExpiration = new System.Windows.Forms.GroupBox();
            this.checkBoxUseTempSessionExpiration = new System.Windows.Forms.CheckBox();
            this.labelExpirationThreshold = new System.Windows.Forms.Label();
            this.labelExpirationThresholdUnit = new System.Windows.Forms.Label();
            this.labelSessionDurationUnit = new System.Windows.Forms.Label();
            this.labelConcurrentEach = new System.Windows.Forms.Label();
            this.numericConcurrentMinutes = new System.Windows.Forms.NumericUpDown();
            this.labelConcurrentTo = new System.Windows.Forms.Label();
            this.numericConcurrentLimit = new System.Windows.Forms.NumericUpDown();
            this.numericSessionDuration = new System.Windows.Forms.NumericUpDown();
            this.labelSessionTimeout = new System.Windows.Forms.Label();
            this.groupBoxSessionLimit = new System.Windows.Forms.GroupBox();
            this.labelClientVersionDays = new System.Windows.Forms.Label();
            this.numericClientVersionMaxDays = new System.Windows.Forms.NumericUpDown();
            this.labelClientVersionMax = new System.Windows.Forms.Label();
            this.labelNewClientDays = new System.Windows.Forms.Label();
            this.numericNewClientDays = new System.Windows.Forms.NumericUpDown();
            this.labelNewClient = new System.Windows.Forms.Label();
            this.groupBoxPruning = new System.Windows.Forms.GroupBox();
            this.checkBoxUsePruning = new System.Windows.Forms.CheckBox();
            this.labelRadiusDays = new System.Windows.Forms.Label();
            this.numericRadiusDaysToKeep = new System.Windows.Forms.NumericUpDown();
            this.labelRadiusPurge = new System.Windows.Forms.Label();
            this.labelHistoryDays = new System.Windows.Forms.Label();
            this.numericHistoryDaysToKeep = new System.Windows.Forms.NumericUpDown();
            this.labelHistoryPurge = new System.Windows.Forms.Label();
            this.groupBoxBackupSchedule = new System.Windows.Forms.GroupBox();
            this.tabControlBackup = new System.Windows.Forms.TabControl();
            this.tabPageNoBackup = new System.Windows.Forms.TabPage();
            this.groupBoxNoBackup = new System.Windows.Forms.GroupBox();
            this.labelMissedMinutes = new System.Windows.Forms.Label();
            this.numericMissedMaxMinutes = new System.Windows.Forms.NumericUpDown();
            this.labelMissedMax = new System.Windows.Forms.Label();
            this.schedulePickerTimes = new SchedulePicker();
            this.tabPageBackupDaily = new System.Windows.Forms.TabPage();
            this.groupBoxBackupDaily = new System.Windows.Forms.GroupBox();
            this.schedulePickerDaily = new SchedulePicker();
            this.tabPageBackupWeekly = new System.Windows.Forms.TabPage();
            this.groupBoxBackupWeekly = new System.Windows.Forms.GroupBox();
            this.schedulePickerWeekly = new SchedulePicker();
            this.groupBoxBackupRetention = new System.Windows.Forms.GroupBox();
            this.checkBoxBackupFiveYears = new System.Windows.Forms.CheckBox();
            this.checkBoxBackupYesterday = new System.Windows.Forms.CheckBox();
            this.checkBoxBackupLastDayOfMonth = new System.Windows.Forms.CheckBox();
            this.checkBoxKeepDaily = new System.Windows.Forms.CheckBox();
            this.groupBoxEventJournal = new System.Windows.Forms.GroupBox();
            this.labelMaxFileName = new System.Windows.Forms.Label();
            this.labelMaxLogSize = new System.Windows.Forms.Label();
            this.labelServerName = new System.Windows.Forms.Label();
            this.labelSenderHash = new System.Windows.Forms.Label();
            this.labelServerPort = new System.Windows.Forms.Label();
            this.textBoxLogFileMaxName = new System.Windows.Forms.TextBox();
            this.textBoxLogFileMaxSize = new System.Windows.Forms.TextBox();
            this.textBoxLogFileDir = new System.Windows.Forms.TextBox();
            this.textBoxLogSenderHash = new System.Windows.Forms.TextBox();
            this.textBoxMoniDrftAddress = new System.Windows.Forms.TextBox();
            this.labelMoniDrftAddress = new System.Windows.Forms.Label();
            this.labelEventJournalPort = new System.Windows.Forms.Label();
            this.numericFactorByteSec = new System.Windows.Forms.NumericUpDown();
            this.numericEventJournalPort = new System.Windows.Forms.NumericUpDown();
            this.checkBoxLogEvents = new System.Windows.Forms.CheckBox();
            this.groupBoxClientUpdate = new System.Windows.Forms.GroupBox();
            this.checkBoxScheduleEnabled = new System.Windows.Forms.CheckBox();
            this.radioButtonDaily = new System.Windows.Forms.RadioButton();
            this.radioButtonHourly = new System.Windows.Forms.RadioButton();
            this.timeEditScheduleTime = new DevExpress.XtraEditors.TimeEdit();
            this.labelClientCheckUnit = new System.Windows.Forms.Label();
            this.numericClientCheckMinute = new System.Windows.Forms.NumericUpDown();
            this.labelClientCheck = new System.Windows.Forms.Label();
            this.labelJobTime = new System.Windows.Forms.Label();
            this.timeEditJobTime = new DevExpress.XtraEditors.TimeEdit();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRevert = new System.Windows.Forms.ToolStripButton();
            this.groupBoxTrustDirectory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.groupBoxCredentialServer.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.groupBoxSessionExpiration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericConcurrentMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericConcurrentLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSessionDuration)).BeginInit();
            this.groupBoxSessionLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericClientVersionMaxDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNewClientDays)).BeginInit();
            this.groupBoxPruning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRadiusDaysToKeep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHistoryDaysToKeep)).BeginInit();
            this.groupBoxBackupSchedule.SuspendLayout();
            this.tabControlBackup.SuspendLayout();
            this.tabPageNoBackup.SuspendLayout();
            this.groupBoxNoBackup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericMissedMaxMinutes)).BeginInit();
            this.tabPageBackupDaily.SuspendLayout();
            this.groupBoxBackupDaily.SuspendLayout();
            this.tabPageBackupWeekly.SuspendLayout();
            this.groupBoxBackupWeekly.SuspendLayout();
            this.groupBoxBackupRetention.SuspendLayout();
            this.groupBoxEventJournal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericFactorByteSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEventJournalPort)).BeginInit();
            this.groupBoxClientUpdate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditScheduleTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericClientCheckMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditJobTime.Properties)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTrustDirectory
            // 
            groupBoxTrustDirectory.Controls.Add(this.labelTrustDirectoryHint);
            groupBoxTrustDirectory.Controls.Add(this.textBoxTrustDirectory);
            groupBoxTrustDirectory.Controls.Add(this.labelTrustDirectory);
            groupBoxTrustDirectory.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxTrustDirectory.Location = new System.Drawing.Point(365, 3);
            groupBoxTrustDirectory.Name = "Tr Group";
            groupBoxTrustDirectory.Size = new System.Drawing.Size(355, 99);
            groupBoxTrustDirectory.TabIndex = 1;
            groupBoxTrustDirectory.TabStop = false;
            groupBoxTrustDirectory.Text = "Trust Directory";
            // 
            // labelTrustDirectoryHint
            // 
            labelTrustDirectoryHint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelTrustDirectoryHint.Location = new System.Drawing.Point(6, 44);
            labelTrustDirectoryHint.Name = "Domain Label";
            labelTrustDirectoryHint.Size = new System.Drawing.Size(343, 52);
            labelTrustDirectoryHint.TabIndex = 2;
            labelTrustDirectoryHint.Text = "Trust directory path can also be configured to be the server IP address, sub domai" +
    "n or parent domain.";
            // 
            // textBoxTrustDirectory
            // 
            textBoxTrustDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            textBoxTrustDirectory.DataBindings.Add(new Binding("Text", bindingSource, "TrustDirectory", true));
            textBoxTrustDirectory.Location = new System.Drawing.Point(123, 17);
            textBoxTrustDirectory.Name = "But Prefs Trust Directory";
            textBoxTrustDirectory.Size = new System.Drawing.Size(223, 20);
            textBoxTrustDirectory.TabIndex = 1;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(MIPCommon.Domain.SystemConfigGlobal);
            // 
            // labelTrustDirectory
            // 
            labelTrustDirectory.AutoSize = true;
            labelTrustDirectory.Location = new System.Drawing.Point(6, 20);
            labelTrustDirectory.Name = "Trust Directory Label";
            labelTrustDirectory.Size = new System.Drawing.Size(111, 13);
            labelTrustDirectory.TabIndex = 0;
            labelTrustDirectory.Text = "Trust Directory Path:";
            // 
            // groupBoxCredentialServer
            // 
            groupBoxCredentialServer.Controls.Add(this.comboBoxDefaultPlan);
            groupBoxCredentialServer.Controls.Add(this.labelDefaultPlan);
            groupBoxCredentialServer.Controls.Add(this.textBoxDmzPriIp);
            groupBoxCredentialServer.Controls.Add(this.labelDmzPriIp);
            groupBoxCredentialServer.Controls.Add(this.textBoxPriIp);
            groupBoxCredentialServer.Controls.Add(this.labelPriIp);
            groupBoxCredentialServer.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxCredentialServer.Location = new System.Drawing.Point(3, 3);
            groupBoxCredentialServer.Name = "Primary Cred Server Group";
            groupBoxCredentialServer.Size = new System.Drawing.Size(356, 99);
            groupBoxCredentialServer.TabIndex = 0;
            groupBoxCredentialServer.TabStop = false;
            groupBoxCredentialServer.Text = "Credential Server";
            // 
            // comboBoxDefaultPlan
            // 
            comboBoxDefaultPlan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            comboBoxDefaultPlan.DataBindings.Add(new Binding("SelectedValue", bindingSource, "DefaultPlanID", true));
            comboBoxDefaultPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxDefaultPlan.FormattingEnabled = true;
            comboBoxDefaultPlan.Location = new System.Drawing.Point(175, 17);
            comboBoxDefaultPlan.Name = "But Prefs Default Plan";
            comboBoxDefaultPlan.Size = new System.Drawing.Size(175, 21);
            comboBoxDefaultPlan.TabIndex = 5;
            // 
            // labelDefaultPlan
            // 
            labelDefaultPlan.AutoSize = true;
            labelDefaultPlan.Location = new System.Drawing.Point(6, 20);
            labelDefaultPlan.Name = "Default Plan Label";
            labelDefaultPlan.Size = new System.Drawing.Size(65, 13);
            labelDefaultPlan.TabIndex = 4;
            labelDefaultPlan.Text = "Default plan:";
            // 
            // textBoxDmzPriIp
            // 
            textBoxDmzPriIp.DataBindings.Add(new Binding("Text", bindingSource, "DmzPriIp", true));
            textBoxDmzPriIp.Location = new System.Drawing.Point(175, 69);
            textBoxDmzPriIp.Mask = "###.###.###.###";
            textBoxDmzPriIp.Name = "Text Box DmzPriIp";
            textBoxDmzPriIp.Size = new System.Drawing.Size(100, 20);
            textBoxDmzPriIp.TabIndex = 3;
            // 
            // labelDmzPriIp
            // 
            labelDmzPriIp.AutoSize = true;
            labelDmzPriIp.Location = new System.Drawing.Point(6, 72);
            labelDmzPriIp.Name = "DmzPriIp Label";
            labelDmzPriIp.Size = new System.Drawing.Size(151, 13);
            labelDmzPriIp.TabIndex = 2;
            labelDmzPriIp.Text = "Credential server address:";
            // 
            // textBoxPriIp
            // 
            textBoxPriIp.DataBindings.Add(new Binding("Text", bindingSource, "PriIp", true));
            textBoxPriIp.Location = new System.Drawing.Point(175, 44);
            textBoxPriIp.Mask = "###.###.###.###";
            textBoxPriIp.Name = "But Prefs IrPriIp";
            textBoxPriIp.Size = new System.Drawing.Size(100, 20);
            textBoxPriIp.TabIndex = 1;
            // 
            // labelPriIp
            // 
            labelPriIp.AutoSize = true;
            labelPriIp.Location = new System.Drawing.Point(6, 47);
            labelPriIp.Name = "IrPriIp";
            labelPriIp.Size = new System.Drawing.Size(111, 13);
            labelPriIp.TabIndex = 0;
            labelPriIp.Text = "IR machine IP address:";
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.AutoScroll = true;
            tableLayoutPanelMain.ColumnCount = 2;
            tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.14925F));
            tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.85075F));
            tableLayoutPanelMain.Controls.Add(this.groupBoxSessionExpiration, 0, 1);
            tableLayoutPanelMain.Controls.Add(this.groupBoxCredentialServer, 0, 0);
            tableLayoutPanelMain.Controls.Add(groupBoxTrustDirectory, 1, 0);
            tableLayoutPanelMain.Controls.Add(this.groupBoxSessionLimit, 1, 1);
            tableLayoutPanelMain.Controls.Add(this.groupBoxPruning, 0, 2);
            tableLayoutPanelMain.Controls.Add(this.groupBoxBackupSchedule, 1, 2);
            tableLayoutPanelMain.Controls.Add(this.groupBoxBackupRetention, 1, 4);
            tableLayoutPanelMain.Controls.Add(this.groupBoxEventJournal, 0, 4);
            tableLayoutPanelMain.Controls.Add(this.groupBoxClientUpdate, 0, 3);
            tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelMain.Location = new System.Drawing.Point(0, 25);
            tableLayoutPanelMain.Name = "Primary Table Layout Panel";
            tableLayoutPanelMain.RowCount = 5;
            tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelMain.Size = new System.Drawing.Size(723, 740);
            tableLayoutPanelMain.TabIndex = 0;
            // 
            // groupBoxSessionExpiration
            // 
            groupBoxSessionExpiration.Controls.Add(this.checkBoxUseTempSessionExpiration);
            groupBoxSessionExpiration.Controls.Add(this.labelExpirationThreshold);
            groupBoxSessionExpiration.Controls.Add(this.labelExpirationThresholdUnit);
            groupBoxSessionExpiration.Controls.Add(this.labelSessionDurationUnit);
            groupBoxSessionExpiration.Controls.Add(this.labelConcurrentEach);
            groupBoxSessionExpiration.Controls.Add(this.numericConcurrentMinutes);
            groupBoxSessionExpiration.Controls.Add(this.labelConcurrentTo);
            groupBoxSessionExpiration.Controls.Add(this.numericConcurrentLimit);
            groupBoxSessionExpiration.Controls.Add(this.numericSessionDuration);
            groupBoxSessionExpiration.Controls.Add(this.labelSessionTimeout);
            groupBoxSessionExpiration.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxSessionExpiration.Location = new System.Drawing.Point(3, 108);
            groupBoxSessionExpiration.Name = "Session Exp Group";
            groupBoxSessionExpiration.Size = new System.Drawing.Size(356, 93);
            groupBoxSessionExpiration.TabIndex = 6;
            groupBoxSessionExpiration.TabStop = false;
            groupBoxSessionExpiration.Text = "Session Expiration";
            // 
            // checkBoxUseTempSessionExpiration
            // 
            checkBoxUseTempSessionExpiration.AutoSize = true;
            checkBoxUseTempSessionExpiration.DataBindings.Add(new Binding("Checked", bindingSource, "UseTempSessionExpirationThreshold", true));
            checkBoxUseTempSessionExpiration.Location = new System.Drawing.Point(9, 17);
            checkBoxUseTempSessionExpiration.Name = "But Prefs Use Temp Session Exp Checkbox";
            checkBoxUseTempSessionExpiration.Size = new System.Drawing.Size(173, 17);
            checkBoxUseTempSessionExpiration.TabIndex = 12;
            checkBoxUseTempSessionExpiration.Text = "Use Temporary Session Expiration";
            checkBoxUseTempSessionExpiration.UseVisualStyleBackColor = true;
            checkBoxUseTempSessionExpiration.Click += new System.EventHandler(checkBoxUseTempSessionExpiration_Click);
            // 
            // labelExpirationThreshold
            // 
            labelExpirationThreshold.AutoSize = true;
            labelExpirationThreshold.Location = new System.Drawing.Point(7, 63);
            labelExpirationThreshold.Name = "Session Timeout Label";
            labelExpirationThreshold.Size = new System.Drawing.Size(188, 13);
            labelExpirationThreshold.TabIndex = 11;
            labelExpirationThreshold.Text = "Session expiration duration threshold";
            // 
            // labelExpirationThresholdUnit
            // 
            labelExpirationThresholdUnit.AutoSize = true;
            labelExpirationThresholdUnit.Location = new System.Drawing.Point(276, 63);
            labelExpirationThresholdUnit.Name = "Session Timeout Seconds Label";
            labelExpirationThresholdUnit.Size = new System.Drawing.Size(47, 13);
            labelExpirationThresholdUnit.TabIndex = 10;
            labelExpirationThresholdUnit.Text = "in days.";
            // 
            // labelSessionDurationUnit
            // 
            labelSessionDurationUnit.AutoSize = true;
            labelSessionDurationUnit.Location = new System.Drawing.Point(158, 37);
            labelSessionDurationUnit.Name = "Liscenes Concurrent Minutes Label";
            labelSessionDurationUnit.Size = new System.Drawing.Size(37, 13);
            labelSessionDurationUnit.TabIndex = 9;
            labelSessionDurationUnit.Text = "minutes";
            // 
            // labelConcurrentEach
            // 
            labelConcurrentEach.AutoSize = true;
            labelConcurrentEach.Location = new System.Drawing.Point(276, 37);
            labelConcurrentEach.Name = "Liscenes Concurrent Mintues Label";
            labelConcurrentEach.Size = new System.Drawing.Size(28, 13);
            labelConcurrentEach.TabIndex = 8;
            labelConcurrentEach.Text = "each";
            // 
            // numericConcurrentMinutes
            // 
            numericConcurrentMinutes.DataBindings.Add(new Binding("Value", bindingSource, "LiscenseConcurrentMinutes", true));
            numericConcurrentMinutes.Location = new System.Drawing.Point(223, 61);
            numericConcurrentMinutes.Name = "License Concurrrent Minutes Numeric";
            numericConcurrentMinutes.Size = new System.Drawing.Size(47, 20);
            numericConcurrentMinutes.TabIndex = 7;
            // 
            // labelConcurrentTo
            // 
            labelConcurrentTo.AutoSize = true;
            labelConcurrentTo.Location = new System.Drawing.Point(198, 37);
            labelConcurrentTo.Name = "Licenses Concurrent Label";
            labelConcurrentTo.Size = new System.Drawing.Size(15, 13);
            labelConcurrentTo.TabIndex = 6;
            labelConcurrentTo.Text = "to";
            // 
            // numericConcurrentLimit
            // 
            numericConcurrentLimit.DataBindings.Add(new Binding("Value", bindingSource, "LiscenseConcurrentLimit", true));
            numericConcurrentLimit.Location = new System.Drawing.Point(223, 35);
            numericConcurrentLimit.Name = "License Concurrent Number";
            numericConcurrentLimit.Size = new System.Drawing.Size(47, 20);
            numericConcurrentLimit.TabIndex = 5;
            // 
            // numericSessionDuration
            // 
            numericSessionDuration.DataBindings.Add(new Binding("Value", bindingSource, "TempSessionDurationMinutes", true));
            numericSessionDuration.Location = new System.Drawing.Point(105, 35);
            numericSessionDuration.Name = "Session Duration";
            numericSessionDuration.Size = new System.Drawing.Size(47, 20);
            numericSessionDuration.TabIndex = 3;
            // 
            // labelSessionTimeout
            // 
            labelSessionTimeout.AutoSize = true;
            labelSessionTimeout.Location = new System.Drawing.Point(7, 37);
            labelSessionTimeout.Name = "Session Timeout";
            labelSessionTimeout.Size = new System.Drawing.Size(92, 13);
            labelSessionTimeout.TabIndex = 2;
            labelSessionTimeout.Text = "Session Timeout: ";
            // 
            // groupBoxSessionLimit
            // 
            groupBoxSessionLimit.Controls.Add(this.labelClientVersionDays);
            groupBoxSessionLimit.Controls.Add(this.numericClientVersionMaxDays);
            groupBoxSessionLimit.Controls.Add(this.labelClientVersionMax);
            groupBoxSessionLimit.Controls.Add(this.labelNewClientDays);
            groupBoxSessionLimit.Controls.Add(this.numericNewClientDays);
            groupBoxSessionLimit.Controls.Add(this.labelNewClient);
            groupBoxSessionLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxSessionLimit.Location = new System.Drawing.Point(365, 108);
            groupBoxSessionLimit.Name = "Session Limit Group";
            groupBoxSessionLimit.Size = new System.Drawing.Size(355, 93);
            groupBoxSessionLimit.TabIndex = 4;
            groupBoxSessionLimit.TabStop = false;
            groupBoxSessionLimit.Text = "Session Limit";
            // 
            // labelClientVersionDays
            // 
            labelClientVersionDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            labelClientVersionDays.AutoSize = true;
            labelClientVersionDays.Location = new System.Drawing.Point(317, 63);
            labelClientVersionDays.Name = "ClientVersionMax Minutes Label";
            labelClientVersionDays.Size = new System.Drawing.Size(35, 13);
            labelClientVersionDays.TabIndex = 13;
            labelClientVersionDays.Text = "days.";
            // 
            // numericClientVersionMaxDays
            // 
            numericClientVersionMaxDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            numericClientVersionMaxDays.DataBindings.Add(new Binding("Value", bindingSource, "ClientVersionMaxDays", true));
            numericClientVersionMaxDays.Location = new System.Drawing.Point(259, 61);
            numericClientVersionMaxDays.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            numericClientVersionMaxDays.Name = "ClientVersionDaysTextBox";
            numericClientVersionMaxDays.Size = new System.Drawing.Size(52, 20);
            numericClientVersionMaxDays.TabIndex = 12;
            // 
            // labelClientVersionMax
            // 
            labelClientVersionMax.AutoSize = true;
            labelClientVersionMax.Location = new System.Drawing.Point(9, 63);
            labelClientVersionMax.Name = "ClientVersionMaximumLabel";
            labelClientVersionMax.Size = new System.Drawing.Size(195, 13);
            labelClientVersionMax.TabIndex = 11;
            labelClientVersionMax.Text = "Client should be upgraded every ";
            // 
            // labelNewClientDays
            // 
            labelNewClientDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            labelNewClientDays.AutoSize = true;
            labelNewClientDays.Location = new System.Drawing.Point(317, 37);
            labelNewClientDays.Name = "Logclient MAX Minutes Label";
            labelNewClientDays.Size = new System.Drawing.Size(35, 13);
            labelNewClientDays.TabIndex = 10;
            labelNewClientDays.Text = "days.";
            // 
            // numericNewClientDays
            // 
            numericNewClientDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            numericNewClientDays.DataBindings.Add(new Binding("Value", bindingSource, "HpSamType2ExpMins", true));
            numericNewClientDays.Location = new System.Drawing.Point(259, 35);
            numericNewClientDays.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            numericNewClientDays.Name = "HPLOGCLIENT_MAX";
            numericNewClientDays.Size = new System.Drawing.Size(52, 20);
            numericNewClientDays.TabIndex = 9;
            // 
            // labelNewClient
            // 
            labelNewClient.AutoSize = true;
            labelNewClient.Location = new System.Drawing.Point(9, 37);
            labelNewClient.Name = "LogclientMaxLabel";
            labelNewClient.Size = new System.Drawing.Size(198, 13);
            labelNewClient.TabIndex = 8;
            labelNewClient.Text = "When starting a new client, allow use of ";
            // 
            // groupBoxPruning
            // 
            groupBoxPruning.Controls.Add(this.checkBoxUsePruning);
            groupBoxPruning.Controls.Add(this.labelRadiusDays);
            groupBoxPruning.Controls.Add(this.numericRadiusDaysToKeep);
            groupBoxPruning.Controls.Add(this.labelRadiusPurge);
            groupBoxPruning.Controls.Add(this.labelHistoryDays);
            groupBoxPruning.Controls.Add(this.numericHistoryDaysToKeep);
            groupBoxPruning.Controls.Add(this.labelHistoryPurge);
            groupBoxPruning.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxPruning.Location = new System.Drawing.Point(3, 207);
            groupBoxPruning.Name = "Session Pruning Group";
            groupBoxPruning.Size = new System.Drawing.Size(356, 144);
            groupBoxPruning.TabIndex = 7;
            groupBoxPruning.TabStop = false;
            groupBoxPruning.Text = "Session History Pruning";
            // 
            // checkBoxUsePruning
            // 
            checkBoxUsePruning.AutoSize = true;
            checkBoxUsePruning.DataBindings.Add(new Binding("Checked", bindingSource, "UsePruning", true));
            checkBoxUsePruning.Location = new System.Drawing.Point(9, 20);
            checkBoxUsePruning.Name = "CheckBox Use Pruning";
            checkBoxUsePruning.Size = new System.Drawing.Size(108, 17);
            checkBoxUsePruning.TabIndex = 24;
            checkBoxUsePruning.Text = "Use Data Pruning";
            checkBoxUsePruning.UseVisualStyleBackColor = true;
            // 
            // labelRadiusDays
            // 
            labelRadiusDays.AutoSize = true;
            labelRadiusDays.Location = new System.Drawing.Point(245, 73);
            labelRadiusDays.Name = "Radius Days Label";
            labelRadiusDays.Size = new System.Drawing.Size(35, 13);
            labelRadiusDays.TabIndex = 23;
            labelRadiusDays.Text = "days.";
            // 
            // numericRadiusDaysToKeep
            // 
            numericRadiusDaysToKeep.DataBindings.Add(new Binding("Value", bindingSource, "RadiusDaysToKeepData", true));
            numericRadiusDaysToKeep.Location = new System.Drawing.Point(175, 71);
            numericRadiusDaysToKeep.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            numericRadiusDaysToKeep.Name = "But Prefs Radius Data To Keep";
            numericRadiusDaysToKeep.Size = new System.Drawing.Size(64, 20);
            numericRadiusDaysToKeep.TabIndex = 22;
            // 
            // labelRadiusPurge
            // 
            labelRadiusPurge.AutoSize = true;
            labelRadiusPurge.Location = new System.Drawing.Point(6, 73);
            labelRadiusPurge.Name = "Radius Records Label";
            labelRadiusPurge.Size = new System.Drawing.Size(145, 13);
            labelRadiusPurge.TabIndex = 21;
            labelRadiusPurge.Text = "Purge Radius log records after";
            // 
            // labelHistoryDays
            // 
            labelHistoryDays.AutoSize = true;
            labelHistoryDays.Location = new System.Drawing.Point(245, 47);
            labelHistoryDays.Name = "SAM Label";
            labelHistoryDays.Size = new System.Drawing.Size(49, 13);
            labelHistoryDays.TabIndex = 12;
            labelHistoryDays.Text = "days old";
            // 
            // numericHistoryDaysToKeep
            // 
            numericHistoryDaysToKeep.DataBindings.Add(new Binding("Value", bindingSource, "SamDaysToKeepData", true));
            numericHistoryDaysToKeep.Location = new System.Drawing.Point(175, 45);
            numericHistoryDaysToKeep.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            numericHistoryDaysToKeep.Name = "But Prefs Sam Data To Keep";
            numericHistoryDaysToKeep.Size = new System.Drawing.Size(64, 20);
            numericHistoryDaysToKeep.TabIndex = 11;
            // 
            // labelHistoryPurge
            // 
            labelHistoryPurge.AutoSize = true;
            labelHistoryPurge.Location = new System.Drawing.Point(6, 47);
            labelHistoryPurge.Name = "SAM Records Label";
            labelHistoryPurge.Size = new System.Drawing.Size(141, 13);
            labelHistoryPurge.TabIndex = 10;
            labelHistoryPurge.Text = "Purge History records older than";
            // 
            // groupBoxBackupSchedule
            // 
            groupBoxBackupSchedule.Controls.Add(this.tabControlBackup);
            groupBoxBackupSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxBackupSchedule.Location = new System.Drawing.Point(365, 207);
            groupBoxBackupSchedule.Name = "DatabaseBackupSchedule";
            tableLayoutPanelMain.SetRowSpan(groupBoxBackupSchedule, 2);
            groupBoxBackupSchedule.Size = new System.Drawing.Size(355, 283);
            groupBoxBackupSchedule.TabIndex = 13;
            groupBoxBackupSchedule.TabStop = false;
            groupBoxBackupSchedule.Text = "Database Backup Schedule";
            // 
            // tabControlBackup
            // 
            tabControlBackup.Controls.Add(this.tabPageNoBackup);
            tabControlBackup.Controls.Add(this.tabPageBackupDaily);
            tabControlBackup.Controls.Add(this.tabPageBackupWeekly);
            tabControlBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlBackup.Location = new System.Drawing.Point(3, 16);
            tabControlBackup.Name = "tc db backup";
            tabControlBackup.SelectedIndex = 0;
            tabControlBackup.Size = new System.Drawing.Size(349, 264);
            tabControlBackup.TabIndex = 12;
            // 
            // tabPageNoBackup
            // 
            tabPageNoBackup.Controls.Add(this.groupBoxNoBackup);
            tabPageNoBackup.Location = new System.Drawing.Point(4, 22);
            tabPageNoBackup.Name = "But Disable DB Backup";
            tabPageNoBackup.Padding = new System.Windows.Forms.Padding(3);
            tabPageNoBackup.Size = new System.Drawing.Size(341, 238);
            tabPageNoBackup.TabIndex = 0;
            tabPageNoBackup.Text = "Don\'t automatically backup";
            tabPageNoBackup.UseVisualStyleBackColor = true;
            // 
            // groupBoxNoBackup
            // 
            groupBoxNoBackup.Controls.Add(this.labelMissedMinutes);
            groupBoxNoBackup.Controls.Add(this.numericMissedMaxMinutes);
            groupBoxNoBackup.Controls.Add(this.labelMissedMax);
            groupBoxNoBackup.Controls.Add(this.schedulePickerTimes);
            groupBoxNoBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxNoBackup.Location = new System.Drawing.Point(3, 3);
            groupBoxNoBackup.Name = "Don\'t Backup Server Top Panel";
            groupBoxNoBackup.Size = new System.Drawing.Size(335, 232);
            groupBoxNoBackup.TabIndex = 8;
            groupBoxNoBackup.TabStop = false;
            groupBoxNoBackup.Text = "Don\'t automatically backup the database";
            // 
            // labelMissedMinutes
            // 
            labelMissedMinutes.AutoSize = true;
            labelMissedMinutes.Location = new System.Drawing.Point(290, 173);
            labelMissedMinutes.Name = "Minutes Label";
            labelMissedMinutes.Size = new System.Drawing.Size(31, 13);
            labelMissedMinutes.TabIndex = 29;
            labelMissedMinutes.Text = "miniutes;";
            // 
            // numericMissedMaxMinutes
            // 
            numericMissedMaxMinutes.DataBindings.Add(new Binding("Value", bindingSource, "DatabaseBackupScheduleMissedMaxMinutes", true));
            numericMissedMaxMinutes.Location = new System.Drawing.Point(236, 171);
            numericMissedMaxMinutes.Name = "Missed Times Maximum Minutes Number";
            numericMissedMaxMinutes.Size = new System.Drawing.Size(48, 20);
            numericMissedMaxMinutes.TabIndex = 28;
            // 
            // labelMissedMax
            // 
            labelMissedMax.AutoSize = true;
            labelMissedMax.Location = new System.Drawing.Point(3, 173);
            labelMissedMax.Name = "Missed Times Maximum Minutes Label";
            labelMissedMax.Size = new System.Drawing.Size(227, 13);
            labelMissedMax.TabIndex = 27;
            labelMissedMax.Text = "Allow database backup to run up to maximum of";
            // 
            // schedulePickerTimes
            // 
            schedulePickerTimes.AllowMultipleDates = true;
            schedulePickerTimes.DataBindings.Add(new Binding("ScheduleText", bindingSource, "DatabaseBackupSchedule", true));
            schedulePickerTimes.Dock = System.Windows.Forms.DockStyle.Top;
            schedulePickerTimes.Location = new System.Drawing.Point(3, 16);
            schedulePickerTimes.Name = "Timed_Schedule_0";
            schedulePickerTimes.ScheduleText = "Backup database at this time:";
            schedulePickerTimes.Size = new System.Drawing.Size(329, 139);
            schedulePickerTimes.TabIndex = 25;
            schedulePickerTimes.DescriptionText = "15:53:26.5074314";
            schedulePickerTimes.WarningText = "";
            schedulePickerTimes.TimesPerDay = 2;
            // 
            // tabPageBackupDaily
            // 
            tabPageBackupDaily.Controls.Add(this.groupBoxBackupDaily);
            tabPageBackupDaily.Location = new System.Drawing.Point(4, 22);
            tabPageBackupDaily.Name = "But Backup Daily";
            tabPageBackupDaily.Padding = new System.Windows.Forms.Padding(3);
            tabPageBackupDaily.Size = new System.Drawing.Size(341, 238);
            tabPageBackupDaily.TabIndex = 1;
            tabPageBackupDaily.Text = "Backup at this time every day";
            tabPageBackupDaily.UseVisualStyleBackColor = true;
            // 
            // groupBoxBackupDaily
            // 
            groupBoxBackupDaily.Controls.Add(this.schedulePickerDaily);
            groupBoxBackupDaily.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxBackupDaily.Location = new System.Drawing.Point(3, 3);
            groupBoxBackupDaily.Name = "group Backup Daily";
            groupBoxBackupDaily.Size = new System.Drawing.Size(335, 232);
            groupBoxBackupDaily.TabIndex = 9;
            groupBoxBackupDaily.TabStop = false;
            groupBoxBackupDaily.Text = "Backup at this time every single day";
            // 
            // schedulePickerDaily
            // 
            schedulePickerDaily.AllowMultipleDates = true;
            schedulePickerDaily.DataBindings.Add(new Binding("ScheduleText", bindingSource, "DatabaseBackupSchedule", true));
            schedulePickerDaily.Dock = System.Windows.Forms.DockStyle.Top;
            schedulePickerDaily.Location = new System.Drawing.Point(3, 16);
            schedulePickerDaily.Name = "Timed_Schedule_1";
            schedulePickerDaily.ScheduleText = "Backup database at this time:";
            schedulePickerDaily.Size = new System.Drawing.Size(329, 141);
            schedulePickerDaily.TabIndex = 25;
            schedulePickerDaily.DescriptionText = "15:53:29.6344781";
            schedulePickerDaily.WarningText = "";
            schedulePickerDaily.TimesPerDay = 2;
            // 
            // tabPageBackupWeekly
            // 
            tabPageBackupWeekly.Controls.Add(this.groupBoxBackupWeekly);
            tabPageBackupWeekly.Location = new System.Drawing.Point(4, 22);
            tabPageBackupWeekly.Name = "But Backup Weekly";
            tabPageBackupWeekly.Padding = new System.Windows.Forms.Padding(3);
            tabPageBackupWeekly.Size = new System.Drawing.Size(341, 238);
            tabPageBackupWeekly.TabIndex = 2;
            tabPageBackupWeekly.Text = "Backup at this time every week";
            tabPageBackupWeekly.UseVisualStyleBackColor = true;
            // 
            // groupBoxBackupWeekly
            // 
            groupBoxBackupWeekly.Controls.Add(this.schedulePickerWeekly);
            groupBoxBackupWeekly.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxBackupWeekly.Location = new System.Drawing.Point(3, 3);
            groupBoxBackupWeekly.Name = "gropup Backup Weekly";
            groupBoxBackupWeekly.Size = new System.Drawing.Size(335, 232);
            groupBoxBackupWeekly.TabIndex = 11;
            groupBoxBackupWeekly.TabStop = false;
            groupBoxBackupWeekly.Text = "Backup at this time every week";
            // 
            // schedulePickerWeekly
            // 
            schedulePickerWeekly.AllowMultipleDates = true;
            schedulePickerWeekly.DailyEnabled = false;
            schedulePickerWeekly.DataBindings.Add(new Binding("ScheduleText", bindingSource, "DatabaseBackupSchedule", true));
            schedulePickerWeekly.Dock = System.Windows.Forms.DockStyle.Top;
            schedulePickerWeekly.Location = new System.Drawing.Point(3, 16);
            schedulePickerWeekly.Name = "Timed_Schedule_2";
            schedulePickerWeekly.ScheduleText = "Backup database at this time:";
            schedulePickerWeekly.Size = new System.Drawing.Size(329, 144);
            schedulePickerWeekly.TabIndex = 0;
            schedulePickerWeekly.DescriptionText = "15:53:32.7555248";
            schedulePickerWeekly.WarningText = "";
            schedulePickerWeekly.TimesPerDay = 1;
            // 
            // groupBoxBackupRetention
            // 
            groupBoxBackupRetention.Controls.Add(this.checkBoxBackupFiveYears);
            groupBoxBackupRetention.Controls.Add(this.checkBoxBackupYesterday);
            groupBoxBackupRetention.Controls.Add(this.checkBoxBackupLastDayOfMonth);
            groupBoxBackupRetention.Controls.Add(this.checkBoxKeepDaily);
            groupBoxBackupRetention.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxBackupRetention.Location = new System.Drawing.Point(365, 496);
            groupBoxBackupRetention.Name = "Backup Retention Group";
            groupBoxBackupRetention.Size = new System.Drawing.Size(355, 241);
            groupBoxBackupRetention.TabIndex = 10;
            groupBoxBackupRetention.TabStop = false;
            groupBoxBackupRetention.Text = "Database Backup Retention";
            // 
            // checkBoxBackupFiveYears
            // 
            checkBoxBackupFiveYears.AutoSize = true;
            checkBoxBackupFiveYears.DataBindings.Add(new Binding("Checked", bindingSource, "BackupFiveYears", true));
            checkBoxBackupFiveYears.Location = new System.Drawing.Point(6, 88);
            checkBoxBackupFiveYears.Name = "Enable 5 Year Backups";
            checkBoxBackupFiveYears.Size = new System.Drawing.Size(207, 17);
            checkBoxBackupFiveYears.TabIndex = 7;
            checkBoxBackupFiveYears.Text = "Backup last day of previous 5 years";
            checkBoxBackupFiveYears.UseVisualStyleBackColor = true;
            // 
            // checkBoxBackupYesterday
            // 
            checkBoxBackupYesterday.AutoSize = true;
            checkBoxBackupYesterday.DataBindings.Add(new Binding("Checked", bindingSource, "BackupYesterday", true));
            checkBoxBackupYesterday.Location = new System.Drawing.Point(6, 65);
            checkBoxBackupYesterday.Name = "Backup Yesterday";
            checkBoxBackupYesterday.Size = new System.Drawing.Size(197, 17);
            checkBoxBackupYesterday.TabIndex = 7;
            checkBoxBackupYesterday.Text = "Backup end of yesterday schedule";
            checkBoxBackupYesterday.UseVisualStyleBackColor = true;
            // 
            // checkBoxBackupLastDayOfMonth
            // 
            checkBoxBackupLastDayOfMonth.AutoSize = true;
            checkBoxBackupLastDayOfMonth.DataBindings.Add(new Binding("Checked", bindingSource, "BackupLastDayWOM", true));
            checkBoxBackupLastDayOfMonth.Location = new System.Drawing.Point(6, 42);
            checkBoxBackupLastDayOfMonth.Name = "Backup last day of month";
            checkBoxBackupLastDayOfMonth.Size = new System.Drawing.Size(242, 17);
            checkBoxBackupLastDayOfMonth.TabIndex = 7;
            checkBoxBackupLastDayOfMonth.Text = "Keep backup of last day again for the month(s)";
            checkBoxBackupLastDayOfMonth.UseVisualStyleBackColor = true;
            // 
            // checkBoxKeepDaily
            // 
            checkBoxKeepDaily.AutoSize = true;
            checkBoxKeepDaily.DataBindings.Add(new Binding("Checked", bindingSource, "KeepDaily", true));
            checkBoxKeepDaily.Location = new System.Drawing.Point(6, 19);
            checkBoxKeepDaily.Name = "Backup Retention Daily";
            checkBoxKeepDaily.Size = new System.Drawing.Size(182, 17);
            checkBoxKeepDaily.TabIndex = 6;
            checkBoxKeepDaily.Text = "Keep one backup per day for the";
            checkBoxKeepDaily.UseVisualStyleBackColor = true;
            // 
            // groupBoxEventJournal
            // 
            groupBoxEventJournal.Controls.Add(this.labelMaxFileName);
            groupBoxEventJournal.Controls.Add(this.labelMaxLogSize);
            groupBoxEventJournal.Controls.Add(this.labelServerName);
            groupBoxEventJournal.Controls.Add(this.labelSenderHash);
            groupBoxEventJournal.Controls.Add(this.labelServerPort);
            groupBoxEventJournal.Controls.Add(this.textBoxLogFileMaxName);
            groupBoxEventJournal.Controls.Add(this.textBoxLogFileMaxSize);
            groupBoxEventJournal.Controls.Add(this.textBoxLogFileDir);
            groupBoxEventJournal.Controls.Add(this.textBoxLogSenderHash);
            groupBoxEventJournal.Controls.Add(this.textBoxMoniDrftAddress);
            groupBoxEventJournal.Controls.Add(this.labelMoniDrftAddress);
            groupBoxEventJournal.Controls.Add(this.labelEventJournalPort);
            groupBoxEventJournal.Controls.Add(this.numericFactorByteSec);
            groupBoxEventJournal.Controls.Add(this.numericEventJournalPort);
            groupBoxEventJournal.Controls.Add(this.checkBoxLogEvents);
            groupBoxEventJournal.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxEventJournal.Location = new System.Drawing.Point(3, 496);
            groupBoxEventJournal.Name = "Event Journalling Group";
            groupBoxEventJournal.Size = new System.Drawing.Size(356, 241);
            groupBoxEventJournal.TabIndex = 14;
            groupBoxEventJournal.TabStop = false;
            groupBoxEventJournal.Text = "Event Journalling";
            // 
            // labelMaxFileName
            // 
            labelMaxFileName.AutoSize = true;
            labelMaxFileName.Location = new System.Drawing.Point(9, 174);
            labelMaxFileName.Name = "Max Log Size Label";
            labelMaxFileName.Size = new System.Drawing.Size(120, 13);
            labelMaxFileName.TabIndex = 6;
            labelMaxFileName.Text = "Max length file name:";
            // 
            // labelMaxLogSize
            // 
            labelMaxLogSize.AutoSize = true;
            labelMaxLogSize.Location = new System.Drawing.Point(7, 148);
            labelMaxLogSize.Name = "Log Fild Max Size label";
            labelMaxLogSize.Size = new System.Drawing.Size(68, 13);
            labelMaxLogSize.TabIndex = 6;
            labelMaxLogSize.Text = "Max log size:";
            // 
            // labelServerName
            // 
            labelServerName.AutoSize = true;
            labelServerName.Location = new System.Drawing.Point(9, 122);
            labelServerName.Name = "Log File Directory";
            labelServerName.Size = new System.Drawing.Size(66, 13);
            labelServerName.TabIndex = 6;
            labelServerName.Text = "Server name:";
            // 
            // labelSenderHash
            // 
            labelSenderHash.AutoSize = true;
            labelSenderHash.Location = new System.Drawing.Point(9, 96);
            labelSenderHash.Name = "Log Template Label";
            labelSenderHash.Size = new System.Drawing.Size(69, 13);
            labelSenderHash.TabIndex = 6;
            labelSenderHash.Text = "Sender Hash:";
            // 
            // labelServerPort
            // 
            labelServerPort.AutoSize = true;
            labelServerPort.Location = new System.Drawing.Point(9, 199);
            labelServerPort.Name = "Logserver Port LAbel";
            labelServerPort.Size = new System.Drawing.Size(76, 13);
            labelServerPort.TabIndex = 5;
            labelServerPort.Text = "Server Port #:";
            // 
            // textBoxLogFileMaxName
            // 
            textBoxLogFileMaxName.DataBindings.Add(new Binding("Text", bindingSource, "LogFileMaxName", true));
            textBoxLogFileMaxName.Location = new System.Drawing.Point(211, 171);
            textBoxLogFileMaxName.Name = "But Prefs Logfile Max Name";
            textBoxLogFileMaxName.Size = new System.Drawing.Size(108, 20);
            textBoxLogFileMaxName.TabIndex = 4;
            // 
            // textBoxLogFileMaxSize
            // 
            textBoxLogFileMaxSize.DataBindings.Add(new Binding("Text", bindingSource, "LogFileMaxSize", true));
            textBoxLogFileMaxSize.Location = new System.Drawing.Point(211, 145);
            textBoxLogFileMaxSize.Name = "But Prefs Log Max Size Name";
            textBoxLogFileMaxSize.Size = new System.Drawing.Size(108, 20);
            textBoxLogFileMaxSize.TabIndex = 4;
            // 
            // textBoxLogFileDir
            // 
            textBoxLogFileDir.DataBindings.Add(new Binding("Text", bindingSource, "LogFileDir", true));
            textBoxLogFileDir.Location = new System.Drawing.Point(211, 119);
            textBoxLogFileDir.Name = "But Prefs Log File Dir";
            textBoxLogFileDir.Size = new System.Drawing.Size(108, 20);
            textBoxLogFileDir.TabIndex = 4;
            // 
            // textBoxLogSenderHash
            // 
            textBoxLogSenderHash.DataBindings.Add(new Binding("Text", bindingSource, "LogSenderHash", true));
            textBoxLogSenderHash.Location = new System.Drawing.Point(211, 93);
            textBoxLogSenderHash.Name = "But Prefs Log SenderHash";
            textBoxLogSenderHash.Size = new System.Drawing.Size(108, 20);
            textBoxLogSenderHash.TabIndex = 4;
            // 
            // textBoxMoniDrftAddress
            // 
            textBoxMoniDrftAddress.DataBindings.Add(new Binding("Text", bindingSource, "MoniDrftAddress", true));
            textBoxMoniDrftAddress.Location = new System.Drawing.Point(211, 67);
            textBoxMoniDrftAddress.Name = "But Prefs Mon Drfactor";
            textBoxMoniDrftAddress.Size = new System.Drawing.Size(108, 20);
            textBoxMoniDrftAddress.TabIndex = 4;
            // 
            // labelMoniDrftAddress
            // 
            labelMoniDrftAddress.AutoSize = true;
            labelMoniDrftAddress.Location = new System.Drawing.Point(9, 70);
            labelMoniDrftAddress.Name = "MoiniDrftAddress Label";
            labelMoniDrftAddress.Size = new System.Drawing.Size(157, 13);
            labelMoniDrftAddress.TabIndex = 3;
            labelMoniDrftAddress.Text = "MoniDrftAddress (formula from):";
            // 
            // labelEventJournalPort
            // 
            labelEventJournalPort.AutoSize = true;
            labelEventJournalPort.Location = new System.Drawing.Point(9, 43);
            labelEventJournalPort.Name = "Event Journalling Port Label";
            labelEventJournalPort.Size = new System.Drawing.Size(190, 13);
            labelEventJournalPort.TabIndex = 2;
            labelEventJournalPort.Text = "Forward events to this server\'s port";
            // 
            // numericFactorByteSec
            // 
            numericFactorByteSec.DataBindings.Add(new Binding("Value", bindingSource, "FactorByteSec", true));
            numericFactorByteSec.Location = new System.Drawing.Point(244, 197);
            numericFactorByteSec.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            numericFactorByteSec.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            numericFactorByteSec.Name = "But Prefs FactorByteSec";
            numericFactorByteSec.Size = new System.Drawing.Size(75, 20);
            numericFactorByteSec.TabIndex = 1;
            // 
            // numericEventJournalPort
            // 
            numericEventJournalPort.DataBindings.Add(new Binding("Value", bindingSource, "EventJournalPort", true));
            numericEventJournalPort.Location = new System.Drawing.Point(244, 41);
            numericEventJournalPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            numericEventJournalPort.Name = "Log Number Updown";
            numericEventJournalPort.Size = new System.Drawing.Size(75, 20);
            numericEventJournalPort.TabIndex = 1;
            // 
            // checkBoxLogEvents
            // 
            checkBoxLogEvents.AutoSize = true;
            checkBoxLogEvents.DataBindings.Add(new Binding("Checked", bindingSource, "LogEvents", true));
            checkBoxLogEvents.Location = new System.Drawing.Point(10, 19);
            checkBoxLogEvents.Name = "Log Events";
            checkBoxLogEvents.Size = new System.Drawing.Size(219, 17);
            checkBoxLogEvents.TabIndex = 0;
            checkBoxLogEvents.Text = "Forward event journal to this Sky Server";
            checkBoxLogEvents.UseVisualStyleBackColor = true;
            // 
            // groupBoxClientUpdate
            // 
            groupBoxClientUpdate.Controls.Add(this.checkBoxScheduleEnabled);
            groupBoxClientUpdate.Controls.Add(this.radioButtonDaily);
            groupBoxClientUpdate.Controls.Add(this.radioButtonHourly);
            groupBoxClientUpdate.Controls.Add(this.timeEditScheduleTime);
            groupBoxClientUpdate.Controls.Add(this.labelClientCheckUnit);
            groupBoxClientUpdate.Controls.Add(this.numericClientCheckMinute);
            groupBoxClientUpdate.Controls.Add(this.labelClientCheck);
            groupBoxClientUpdate.Controls.Add(this.labelJobTime);
            groupBoxClientUpdate.Controls.Add(this.timeEditJobTime);
            groupBoxClientUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxClientUpdate.Location = new System.Drawing.Point(3, 357);
            groupBoxClientUpdate.Name = "Client Auto Update Group";
            groupBoxClientUpdate.Size = new System.Drawing.Size(356, 133);
            groupBoxClientUpdate.TabIndex = 2;
            groupBoxClientUpdate.TabStop = false;
            groupBoxClientUpdate.Text = "Client Auto-Update Job";
            // 
            // checkBoxScheduleEnabled
            // 
            checkBoxScheduleEnabled.AutoSize = true;
            checkBoxScheduleEnabled.Location = new System.Drawing.Point(12, 18);
            checkBoxScheduleEnabled.Name = "Scheduled At";
            checkBoxScheduleEnabled.Size = new System.Drawing.Size(112, 17);
            checkBoxScheduleEnabled.TabIndex = 15;
            checkBoxScheduleEnabled.Text = "Scheduled every";
            checkBoxScheduleEnabled.UseVisualStyleBackColor = true;
            checkBoxScheduleEnabled.CheckedChanged += new EventHandler(checkBoxScheduleEnabled_CheckedChanged);
            // 
            // radioButtonDaily
            // 
            radioButtonDaily.AutoSize = true;
            radioButtonDaily.Enabled = false;
            radioButtonDaily.Location = new System.Drawing.Point(189, 18);
            radioButtonDaily.Name = "Daily";
            radioButtonDaily.Size = new System.Drawing.Size(61, 17);
            radioButtonDaily.TabIndex = 14;
            radioButtonDaily.Text = "daily at:";
            radioButtonDaily.UseVisualStyleBackColor = true;
            radioButtonDaily.CheckedChanged += new EventHandler(checkBoxScheduleEnabled_CheckedChanged);
            // 
            // radioButtonHourly
            // 
            radioButtonHourly.AutoSize = true;
            radioButtonHourly.Checked = true;
            radioButtonHourly.Enabled = false;
            radioButtonHourly.Location = new System.Drawing.Point(128, 18);
            radioButtonHourly.Name = "Weekly";
            radioButtonHourly.Size = new System.Drawing.Size(55, 17);
            radioButtonHourly.TabIndex = 13;
            radioButtonHourly.TabStop = true;
            radioButtonHourly.Text = "hourly";
            radioButtonHourly.UseVisualStyleBackColor = true;
            // 
            // timeEditScheduleTime
            // 
            timeEditScheduleTime.EditValue = new System.DateTime(2009, 5, 20, 0, 0, 0, 0);
            timeEditScheduleTime.Enabled = false;
            timeEditScheduleTime.Location = new System.Drawing.Point(256, 16);
            timeEditScheduleTime.Name = "Weekly Time";
            timeEditScheduleTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            timeEditScheduleTime.Properties.Mask.EditMask = "t";
            timeEditScheduleTime.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            timeEditScheduleTime.Size = new System.Drawing.Size(63, 20);
            timeEditScheduleTime.TabIndex = 12;
            // 
            // labelClientCheckUnit
            // 
            labelClientCheckUnit.AutoSize = true;
            labelClientCheckUnit.Location = new System.Drawing.Point(245, 74);
            labelClientCheckUnit.Name = "Client Limit Minutes Label";
            labelClientCheckUnit.Size = new System.Drawing.Size(31, 13);
            labelClientCheckUnit.TabIndex = 10;
            labelClientCheckUnit.Text = "miniutes;";
            // 
            // numericClientCheckMinute
            // 
            numericClientCheckMinute.DataBindings.Add(new Binding("Value", bindingSource, "JobClientHourlyUpdateCheckMinute", true));
            numericClientCheckMinute.Location = new System.Drawing.Point(175, 72);
            numericClientCheckMinute.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            numericClientCheckMinute.Name = "But Prefs Client Limit";
            numericClientCheckMinute.Size = new System.Drawing.Size(64, 20);
            numericClientCheckMinute.TabIndex = 9;
            numericClientCheckMinute.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            // 
            // labelClientCheck
            // 
            labelClientCheck.AutoSize = true;
            labelClientCheck.Location = new System.Drawing.Point(6, 74);
            labelClientCheck.Name = "Client Limit Label";
            labelClientCheck.Size = new System.Drawing.Size(144, 13);
            labelClientCheck.TabIndex = 8;
            labelClientCheck.Text = "Client check limit in minutes:";
            // 
            // labelJobTime
            // 
            labelJobTime.AutoSize = true;
            labelJobTime.Location = new System.Drawing.Point(6, 48);
            labelJobTime.Name = "Job Time Label";
            labelJobTime.Size = new System.Drawing.Size(158, 13);
            labelJobTime.TabIndex = 2;
            labelJobTime.Text = "Update Clients This Time Daily: ";
            // 
            // timeEditJobTime
            // 
            timeEditJobTime.DataBindings.Add(new Binding("Time", bindingSource, "JobClientTimeOfDay", true));
            timeEditJobTime.EditValue = new System.DateTime(2009, 5, 20, 0, 0, 0, 0);
            timeEditJobTime.Location = new System.Drawing.Point(174, 45);
            timeEditJobTime.Name = "Job Time";
            timeEditJobTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            timeEditJobTime.Properties.Mask.EditMask = "t";
            timeEditJobTime.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            timeEditJobTime.Size = new System.Drawing.Size(63, 20);
            timeEditJobTime.TabIndex = 1;
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSave,
            this.toolStripButtonRevert});
            toolStrip.Location = new System.Drawing.Point(0, 0);
            toolStrip.Name = "toolStrip1";
            toolStrip.Size = new System.Drawing.Size(723, 25);
            toolStrip.TabIndex = 6;
            toolStrip.Text = "toolStrip1";
            // 
            // toolStripButtonSave
            // 
            toolStripButtonSave.Image = global::LogViewer.IconResources.filesave;
            toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonSave.Name = "Laagggg";
            toolStripButtonSave.Size = new System.Drawing.Size(51, 22);
            toolStripButtonSave.Text = "&Save";
            toolStripButtonSave.ToolTipText = "&Save";
            toolStripButtonSave.Click += new EventHandler(toolStripButtonSave_Click);
            // 
            // toolStripButtonRevert
            // 
            toolStripButtonRevert.Image = global::LogViewer.IconResources.unindent_task;
            toolStripButtonRevert.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonRevert.Name = "Reg Ret";
            toolStripButtonRevert.Size = new System.Drawing.Size(60, 22);
            toolStripButtonRevert.Text = "&Revert";
            toolStripButtonRevert.Click += new EventHandler(toolStripButtonRevert_Click);
            // 
            // BackupSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(tableLayoutPanelMain);
            this.Controls.Add(this.toolStrip);
            this.MinimumSize = new System.Drawing.Size(669, 563);
            this.Name = "System Config Global Top Lvl Panel";
            this.Size = new System.Drawing.Size(723, 765);
            groupBoxTrustDirectory.ResumeLayout(false);
            groupBoxTrustDirectory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            groupBoxCredentialServer.ResumeLayout(false);
            groupBoxCredentialServer.PerformLayout();
            this.tableLayoutPanelMain.ResumeLayout(false);
            groupBoxSessionExpiration.ResumeLayout(false);
            groupBoxSessionExpiration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericConcurrentMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericConcurrentLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSessionDuration)).EndInit();
            groupBoxSessionLimit.ResumeLayout(false);
            groupBoxSessionLimit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericClientVersionMaxDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNewClientDays)).EndInit();
            groupBoxPruning.ResumeLayout(false);
            groupBoxPruning.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRadiusDaysToKeep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHistoryDaysToKeep)).EndInit();
            this.groupBoxBackupSchedule.ResumeLayout(false);
            this.tabControlBackup.ResumeLayout(false);
            tabPageNoBackup.ResumeLayout(false);
            groupBoxNoBackup.ResumeLayout(false);
            groupBoxNoBackup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericMissedMaxMinutes)).EndInit();
            tabPageBackupDaily.ResumeLayout(false);
            groupBoxBackupDaily.ResumeLayout(false);
            tabPageBackupWeekly.ResumeLayout(false);
            groupBoxBackupWeekly.ResumeLayout(false);
            groupBoxBackupRetention.ResumeLayout(false);
            groupBoxBackupRetention.PerformLayout();
            groupBoxEventJournal.ResumeLayout(false);
            groupBoxEventJournal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericFactorByteSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEventJournalPort)).EndInit();
            this.groupBoxClientUpdate.ResumeLayout(false);
            this.groupBoxClientUpdate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditScheduleTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericClientCheckMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditJobTime.Properties)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}

/*
 * Edits one STU record in a WinForms user control. BindStu takes the record plus the plan and
 * data-pack lists, points the combo boxes and stuBindingSource at them, and sets the bureau
 * choices by the session user's rights. The custom-settings and inputs binding sources follow
 * stuBindingSource through their data members. CommitEdits pushes grid, form and child-control
 * edits into the record and maps the placeholder bureau back to null, while CancelEdits discards
 * them, rebinds the child lists and calls BeginEdit again. Both use currentStu, so BindStu must
 * run first.
 */
namespace LogViewer {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using MIPCommon.Domain;
    using MIPCommon.SharedTypes;
    using System.Linq;
    using DevExpress.XtraEditors;

    public class StuSettingsControl : UserControl {
    private STU currentStu;
    private BindingList<Plan> plans;
    private BindingList<UpdownDataPackages> dataPacks;
    private BindingList<Bureau> bureaus = new BindingList<Bureau>();
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.BindingSource stuBindingSource;
    private System.Windows.Forms.TableLayoutPanel mainLayoutPanel;
    private System.Windows.Forms.GroupBox identityGroupBox;
    private System.Windows.Forms.DateTimePicker dateEnteredPicker;
    private System.Windows.Forms.Label dateEnteredLabel;
    private System.Windows.Forms.TextBox clientCodeTextBox;
    private System.Windows.Forms.Label clientCodeLabel;
    private System.Windows.Forms.GroupBox bankGroupBox;
    private System.Windows.Forms.TextBox accountNoTextBox;
    private System.Windows.Forms.Label accountNoLabel;
    private System.Windows.Forms.TextBox accountTextBox;
    private System.Windows.Forms.Label accountLabel;
    private System.Windows.Forms.TableLayoutPanel deviceLayoutPanel;
    private System.Windows.Forms.Label serialLabel;
    private System.Windows.Forms.TextBox hardwareVersionTextBox;
    private System.Windows.Forms.TextBox hardwareTextBox;
    private System.Windows.Forms.Label partLabel;
    private System.Windows.Forms.TextBox phoneNumberTextBox;
    private System.Windows.Forms.Label phoneNumberLabel;
    private System.Windows.Forms.GroupBox planGroupBox;
    private System.Windows.Forms.Label planLabel;
    private System.Windows.Forms.ComboBox planComboBox;
    private System.Windows.Forms.GroupBox bureauGroupBox;
    private System.Windows.Forms.Label bureauLabel;
        private BoundErrorProvider errorProvider;
        private BoundErrorProvider unboundErrorProvider;
        private BindingSource customSettingsBindingSource;
        private LookUpEdit bureauLookUpEdit;
    private System.Windows.Forms.BindingSource bureauBindingSource;
    private System.Windows.Forms.Label timeZoneLabel;
    private DevExpress.XtraScheduler.UI.TimeZoneEdit timeZoneEdit;
    private System.Windows.Forms.TextBox simTextBox;
    private System.Windows.Forms.Label simLabel;
    private System.Windows.Forms.TabControl settingsTabControl;
    private System.Windows.Forms.TabPage lanSettingsTabPage;
    private System.Windows.Forms.TabPage customSettingsTabPage;
    private System.Windows.Forms.DataGridView customSettingsGridView;
    private System.Windows.Forms.GroupBox notesGroupBox;
    private System.Windows.Forms.TextBox notesTextBox;
    private System.Windows.Forms.GroupBox transactionDefaultsGroupBox;
        private System.Windows.Forms.DataGridViewComboBoxColumn stuTypeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataSourceTextColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
        private EthernetConfigControl ethernetConfigControl;
        private StuPanelSettingsControl stuPanelSettingsControl;
    private System.Windows.Forms.DataGridView inputsGridView;
    private System.Windows.Forms.BindingSource inputsBindingSource;
    private System.Windows.Forms.Label dataPackLabel;
    private System.Windows.Forms.ComboBox dataPackComboBox;
    private System.Windows.Forms.Label deviceSerialLabel;
    private System.Windows.Forms.TextBox deviceSerialTextBox;
    private System.Windows.Forms.GroupBox printerGroupBox;
    private System.Windows.Forms.CheckBox receiptOutputCheckBox;
    private System.Windows.Forms.DataGridViewTextBoxColumn settingLocationIdColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn inputCheckColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn allowSdlTransferColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn longComAllowedColumn;
        private System.Windows.Forms.CheckBox collectRedownloadCheckBox;
        private System.Windows.Forms.ComboBox singleSimComboBox;
        private System.Windows.Forms.Label stuPrinterLabel;
        /// <summary>
        /// Placeholder with an empty ID, put at the head of the bureau list so the lookup can show
        /// "(default)". CommitEdits compares by reference, so only this instance is turned back
        /// into a null bureau.
        /// </summary>
        private readonly Bureau defaultBureau = new Bureau(Guid.Empty,"(default)"); 
        /// <summary>
        /// Passed to ethernetConfigControl on both bind and cancel, so a cancelled edit reloads
        /// with the same enabled state BindStu chose.
        /// </summary>
        private Boolean ethernetEnabled = true;

		public StuSettingsControl()
		{
			InitializeComponent();
            
            // The STU-type column lists the enum values in reverse declaration order. Both combos
            // hold enum values themselves, which the SelectedItem and DataPropertyName bindings
            // then match directly.
            stuTypeColumn.DataSource=Enum.GetValues(typeof(STUSetting.STUTypes)).OfType<STUSetting.STUTypes>().Reverse().ToArray();
            singleSimComboBox.DataSource = Enum.GetValues(typeof( ESingleSimSelection)).OfType<ESingleSimSelection>().ToArray();
		}

        /// <summary>Sets the stu, plans and data packs lists.</summary>
        ///  <param name="STU">The STU.</param>
        /// <param name="plans">The plans.</param>
        /// <param name="dataPacks">The data packs</param>
        internal void BindStu(
            STU STU,
            BindingList<Plan> plans,
            BindingList<UpdownDataPackages> dataPacks)
        {
            currentStu = STU;
            this.plans = plans;
            this.dataPacks = dataPacks;

            this.planComboBox.DataSource = plans;
            this.planComboBox.DisplayMember = "PlanName";
            this.dataPackComboBox.DataSource = dataPacks;
            this.dataPackComboBox.DisplayMember = "Name";

            // A user tied to a bureau gets no bureau selector, and plan and data-pack editing
            // follows that user's flags. Other users pick from the session's bureau list with the
            // placeholder inserted first.
            var user = ProcessorSession.Instance.SessionUser;
            if (user.Bureau != null)
            {
                FilterScreenControls(user);
            }
            else
            {
                bureaus = ProcessorSession.Instance.GetBindingList<Bureau>("Name", true);
                bureaus.Insert(0,defaultBureau);
                bureauBindingSource.DataSource = bureaus;
            }
            // Set after the combo lists are assigned, so the SelectedItem bindings for plan and
            // data pack have items to match when the record arrives.
            stuBindingSource.DataSource = STU;

            // An empty ID marks a new record, which takes the next client code and the default
            // plan. SelectedValue finds the plan through the combo's ValueMember "ID".
            if (this.currentStu.ID.Equals(Guid.Empty))
            {
                var defaults = ProcessorSession.Instance.StateManager.GetEnrollmentDefaults();
                this.currentStu.ClientCodeString = defaults.NextClientCode;
                this.planComboBox.SelectedValue = defaults.DefaultPlanID;
            }

            // The time zone editor has no data binding. Its value is copied in here and read back
            // in CommitEdits.
            this.LoadTimeZone();
            if ((int)STU.ProductType == 135)
            {
                ethernetEnabled = false;
            }
            this.ethernetConfigControl.LoadConfiguration(this.currentStu.EthernetConfig, ethernetEnabled);
            this.stuPanelSettingsControl.LoadStu(this.currentStu);
            this.UpdateControlStates();
        }

        private void FilterScreenControls(DBUser user)
        {
            bureauGroupBox.Visible = false;

            planComboBox.Enabled = user.CanChangeSTUPlan;
            dataPackComboBox.Enabled = user.CanChangeSTUDataPack;
        }

        /// <summary>
        /// Returns early while the binding source has no current STU. Otherwise it shows
        /// currentStu's time zone string.
        /// </summary>
        private void LoadTimeZone()
        {
            var stu = this.stuBindingSource.Current as STU;

            if (stu == null)
            {
                return;
            }

            this.timeZoneEdit.EditValue = currentStu.TimeZoneIDString;
        }
        /// <summary>
        /// Non-admins lose the custom settings tab. Admins keep it with the first column (STU type)
        /// hidden, because CommitEdits overwrites each setting's STUType from the record anyway.
        /// The single-SIM combo is enabled only when a plan is set and that plan is single-SIM.
        /// </summary>
        private void UpdateControlStates()
        {
            if (currentStu == null)
            {
                return;
            }

            var user = ProcessorSession.Instance.SessionUser;
            if (!user.IsAdmin)
            {
                settingsTabControl.TabPages.Remove(customSettingsTabPage);
            }
            else
            {
                this.customSettingsGridView.Columns[0].Visible = false;
            }

            singleSimComboBox.Enabled = currentStu.Plan != null && currentStu.Plan.IsSingleSim;
        }
        /// <summary>
        /// Order matters here. Each custom setting gets the record's STUType before the grids end
        /// their edits. Child binding sources end before the parent, and the child controls commit
        /// before IsChanged is read. As a result, ProgramChangedDate gets a UTC stamp when any of
        /// those edits changed the record.
        /// </summary>
        internal void CommitEdits()
            {
            foreach (var io in this.currentStu.CustomSettings)
			{
                io.STUType = currentStu.STUType;
			}

            this.customSettingsBindingSource.EndEdit();
            this.inputsBindingSource.EndEdit();

            this.stuBindingSource.EndEdit();

            this.ethernetConfigControl.CommitChanges();
            this.stuPanelSettingsControl.CommitEdits();

            if (this.currentStu.IsChanged)
            {
                this.currentStu.ProgramChangedDate = DateTime.UtcNow;
            }
            // A record left on the placeholder is stored with no bureau, not with the empty-ID
            // bureau.
            if (ReferenceEquals(currentStu.Bureau, defaultBureau))
            {
                currentStu.Bureau = null;
            }

            // Written after the IsChanged check, so the time zone value does not feed that check.
            this.currentStu.TimeZoneIDString = (string) timeZoneEdit.EditValue;
        }

        /// <summary>
        /// Cancels child sources and controls before the parent. It then reloads the ethernet
        /// config and points the two child sources straight at the record's lists rather than
        /// through a data member of stuBindingSource. BeginEdit opens a new edit session, so a
        /// later commit or cancel has one to act on.
        /// </summary>
        internal void CancelEdits()
        {
            customSettingsBindingSource.CancelEdit();
            inputsBindingSource.CancelEdit();
            
            this.ethernetConfigControl.CancelChanges();
            this.stuPanelSettingsControl.CancelEdits();
            
            this.stuBindingSource.CancelEdit();
            this.ethernetConfigControl.LoadConfiguration(this.currentStu.EthernetConfig, ethernetEnabled);
            this.customSettingsBindingSource.DataSource = currentStu.DetailCustomSettings;
            this.inputsBindingSource.DataSource = currentStu.STUInputsBindingList;

            this.LoadTimeZone();
            this.currentStu.BeginEdit();
        }

		private void IdentityConfig_VisibleChanged(object sender, EventArgs e)
		{
			var def = sender as Control;
			if (def == null) return;

			foreach (Binding b in def.DataBindings)
			{
				b.ReadValue();
			}
		}
		
		/// <summary>
		/// On becoming visible, ResetBindings(false) refreshes the shown values without rereading
		/// the schema. Control states are then reapplied for the current user and plan.
		/// </summary>
		private void STUDetailsDialogControl_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                this.stuBindingSource.ResetBindings(false);
                
                UpdateControlStates();
            }
        }

        /// <summary>
        ///  set the receipt output option checkbox to a specific check value
        /// </summary>
        /// <param name="aBoolean">boolean value to set the checkbox</param>
        public void SetOverrideChecked(bool aBoolean)
        {
            // Refresh repaints at once. Setting Checked in code does not raise MouseUp, so
            // PabxDisabled is left unchanged here.
            this.receiptOutputCheckBox.Checked = aBoolean;
            this.receiptOutputCheckBox.Refresh();
        }

        /// <summary>
        /// Runs after the click has toggled Checked, so it copies the new state into the panel
        /// control's PabxDisabled. Only mouse releases reach this handler.
        /// </summary>
        private void checkBox1_MouseUp(object sender, MouseEventArgs e)
        {
            stuPanelSettingsControl.PabxDisabled = receiptOutputCheckBox.Checked;
        } 

        /// <summary>
        /// Disposing the container also disposes the binding sources and error providers that were
        /// created with it.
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
		
        /// <summary>
        /// Builds a two-column, seven-row layout. The inputs grid spans five rows on the right and
        /// the transaction defaults span two on the left. Every field binding goes through
        /// stuBindingSource with formatting enabled, and the custom-settings and inputs sources are
        /// chained to it by data member. The panel settings control receives this control in its
        /// constructor. The first error provider watches stuBindingSource, while the second has no
        /// data source.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StuSettingsControl));
            this.mainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.identityGroupBox = new System.Windows.Forms.GroupBox();
            this.dateEnteredPicker = new System.Windows.Forms.DateTimePicker();
            this.dateEnteredLabel = new System.Windows.Forms.Label();
            this.timeZoneLabel = new System.Windows.Forms.Label();
            this.timeZoneEdit = new DevExpress.XtraScheduler.UI.TimeZoneEdit();
            this.clientCodeTextBox = new System.Windows.Forms.TextBox();
            this.clientCodeLabel = new System.Windows.Forms.Label();
            this.bankGroupBox = new System.Windows.Forms.GroupBox();
            this.accountNoTextBox = new System.Windows.Forms.TextBox();
            this.accountNoLabel = new System.Windows.Forms.Label();
            this.accountTextBox = new System.Windows.Forms.TextBox();
            this.accountLabel = new System.Windows.Forms.Label();
            this.deviceLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.simTextBox = new System.Windows.Forms.TextBox();
            this.serialLabel = new System.Windows.Forms.Label();
            this.phoneNumberTextBox = new System.Windows.Forms.TextBox();
            this.hardwareVersionTextBox = new System.Windows.Forms.TextBox();
            this.hardwareTextBox = new System.Windows.Forms.TextBox();
            this.partLabel = new System.Windows.Forms.Label();
            this.simLabel = new System.Windows.Forms.Label();
            this.phoneNumberLabel = new System.Windows.Forms.Label();
            this.deviceSerialLabel = new System.Windows.Forms.Label();
            this.deviceSerialTextBox = new System.Windows.Forms.TextBox();
            this.printerGroupBox = new System.Windows.Forms.GroupBox();
            this.collectRedownloadCheckBox = new System.Windows.Forms.CheckBox();
            this.receiptOutputCheckBox = new System.Windows.Forms.CheckBox();
            this.notesGroupBox = new System.Windows.Forms.GroupBox();
            this.notesTextBox = new System.Windows.Forms.TextBox();
            this.settingsTabControl = new System.Windows.Forms.TabControl();
            this.lanSettingsTabPage = new System.Windows.Forms.TabPage();
            this.customSettingsTabPage = new System.Windows.Forms.TabPage();
            this.customSettingsGridView = new System.Windows.Forms.DataGridView();
            this.stuTypeColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.customSettingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.transactionDefaultsGroupBox = new System.Windows.Forms.GroupBox();
            this.bureauGroupBox = new System.Windows.Forms.GroupBox();
            this.bureauLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.bureauLabel = new System.Windows.Forms.Label();
            this.planGroupBox = new System.Windows.Forms.GroupBox();
            this.dataPackComboBox = new System.Windows.Forms.ComboBox();
            this.dataPackLabel = new System.Windows.Forms.Label();
            this.planLabel = new System.Windows.Forms.Label();
            this.planComboBox = new System.Windows.Forms.ComboBox();
            this.inputsGridView = new System.Windows.Forms.DataGridView();
            this.settingLocationIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.allowSdlTransferColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.longComAllowedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.inputsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.stuPrinterLabel = new System.Windows.Forms.Label();
            this.singleSimComboBox = new System.Windows.Forms.ComboBox();
            this.bureauBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.stuBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ethernetConfigControl = new EthernetConfigControl();
            this.dataSourceTextColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stuPanelSettingsControl = new StuPanelSettingsControl(this);
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inputCheckColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.errorProvider = new BoundErrorProvider(this.components);
            this.unboundErrorProvider = new BoundErrorProvider(this.components);
            this.mainLayoutPanel.SuspendLayout();
            this.identityGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeZoneEdit.Properties)).BeginInit();
            this.bankGroupBox.SuspendLayout();
            this.deviceLayoutPanel.SuspendLayout();
            this.printerGroupBox.SuspendLayout();
            this.notesGroupBox.SuspendLayout();
            this.settingsTabControl.SuspendLayout();
            this.lanSettingsTabPage.SuspendLayout();
            this.customSettingsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customSettingsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customSettingsBindingSource)).BeginInit();
            this.transactionDefaultsGroupBox.SuspendLayout();
            this.bureauGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bureauLookUpEdit.Properties)).BeginInit();
            this.planGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bureauBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stuBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unboundErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // mainLayoutPanel
            // 
            this.mainLayoutPanel.ColumnCount = 2;
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainLayoutPanel.Controls.Add(this.identityGroupBox, 0, 0);
            this.mainLayoutPanel.Controls.Add(this.bankGroupBox, 1, 0);
            this.mainLayoutPanel.Controls.Add(this.printerGroupBox, 1, 1);
            this.mainLayoutPanel.Controls.Add(this.notesGroupBox, 0, 6);
            this.mainLayoutPanel.Controls.Add(this.settingsTabControl, 0, 5);
            this.mainLayoutPanel.Controls.Add(this.transactionDefaultsGroupBox, 0, 1);
            this.mainLayoutPanel.Controls.Add(this.bureauGroupBox, 0, 4);
            this.mainLayoutPanel.Controls.Add(this.planGroupBox, 0, 3);
            this.mainLayoutPanel.Controls.Add(this.inputsGridView, 1, 2);
            this.mainLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutPanel.Name = "mainLayoutPanel";
            this.mainLayoutPanel.RowCount = 7;
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.Size = new System.Drawing.Size(720, 702);
            this.mainLayoutPanel.TabIndex = 1;
            // 
            // identityGroupBox
            // 
            this.identityGroupBox.Controls.Add(this.dateEnteredPicker);
            this.identityGroupBox.Controls.Add(this.dateEnteredLabel);
            this.identityGroupBox.Controls.Add(this.timeZoneLabel);
            this.identityGroupBox.Controls.Add(this.timeZoneEdit);
            this.identityGroupBox.Controls.Add(this.clientCodeTextBox);
            this.identityGroupBox.Controls.Add(this.clientCodeLabel);
            this.identityGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.identityGroupBox.Location = new System.Drawing.Point(3, 3);
            this.identityGroupBox.Name = "identityGroupBox";
            this.identityGroupBox.Size = new System.Drawing.Size(354, 128);
            this.identityGroupBox.TabIndex = 0;
            this.identityGroupBox.TabStop = false;
            this.identityGroupBox.Text = "Identity configuration";
            // 
            // dateEnteredPicker
            // 
            this.dateEnteredPicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateEnteredPicker.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stuBindingSource, "ClientCodeDate", true));
            this.dateEnteredPicker.Enabled = false;
            this.dateEnteredPicker.Location = new System.Drawing.Point(120, 39);
            this.dateEnteredPicker.Name = "dateEnteredPicker";
            this.dateEnteredPicker.Size = new System.Drawing.Size(223, 20);
            this.dateEnteredPicker.TabIndex = 3;
            // 
            // dateEnteredLabel
            // 
            this.dateEnteredLabel.AutoSize = true;
            this.dateEnteredLabel.Location = new System.Drawing.Point(10, 41);
            this.dateEnteredLabel.Name = "dateEnteredLabel";
            this.dateEnteredLabel.Size = new System.Drawing.Size(82, 13);
            this.dateEnteredLabel.TabIndex = 2;
            this.dateEnteredLabel.Text = "Date Entered";
            // 
            // timeZoneLabel
            // 
            this.timeZoneLabel.AutoSize = true;
            this.timeZoneLabel.Location = new System.Drawing.Point(10, 68);
            this.timeZoneLabel.Name = "timeZoneLabel";
            this.timeZoneLabel.Size = new System.Drawing.Size(58, 13);
            this.timeZoneLabel.TabIndex = 11;
            this.timeZoneLabel.Text = "Time Zone";
            // 
            // timeZoneEdit
            // 
            this.timeZoneEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.timeZoneEdit.Location = new System.Drawing.Point(120, 65);
            this.timeZoneEdit.Name = "timeZoneEdit";
            this.timeZoneEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeZoneEdit.Size = new System.Drawing.Size(223, 20);
            this.timeZoneEdit.TabIndex = 10;
            // 
            // clientCodeTextBox
            // 
            this.clientCodeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clientCodeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stuBindingSource, StringTable.ReadString(492), true));
            this.clientCodeTextBox.Location = new System.Drawing.Point(120, 13);
            this.clientCodeTextBox.Name = "clientCodeTextBox";
            this.clientCodeTextBox.Size = new System.Drawing.Size(223, 20);
            this.clientCodeTextBox.TabIndex = 1;
            // 
            // clientCodeLabel
            // 
            this.clientCodeLabel.AutoSize = true;
            this.clientCodeLabel.Location = new System.Drawing.Point(10, 18);
            this.clientCodeLabel.Name = "clientCodeLabel";
            this.clientCodeLabel.Size = new System.Drawing.Size(56, 13);
            this.clientCodeLabel.TabIndex = 0;
            this.clientCodeLabel.Text = "Client Code";
            // 
            // bankGroupBox
            // 
            this.bankGroupBox.Controls.Add(this.accountNoTextBox);
            this.bankGroupBox.Controls.Add(this.accountNoLabel);
            this.bankGroupBox.Controls.Add(this.accountTextBox);
            this.bankGroupBox.Controls.Add(this.accountLabel);
            this.bankGroupBox.Controls.Add(this.deviceLayoutPanel);
            this.bankGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.bankGroupBox.Location = new System.Drawing.Point(363, 3);
            this.bankGroupBox.Name = "bankGroupBox";
            this.bankGroupBox.Size = new System.Drawing.Size(354, 128);
            this.bankGroupBox.TabIndex = 2;
            this.bankGroupBox.TabStop = false;
            this.bankGroupBox.Text = "Bank";
            // 
            // accountNoTextBox
            // 
            this.accountNoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountNoTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stuBindingSource, StringTable.ReadString(29858), true));
            this.accountNoTextBox.Location = new System.Drawing.Point(85, 99);
            this.accountNoTextBox.Name = "accountNoTextBox";
            this.accountNoTextBox.ReadOnly = true;
            this.accountNoTextBox.Size = new System.Drawing.Size(253, 20);
            this.accountNoTextBox.TabIndex = 6;
            // 
            // accountNoLabel
            // 
            this.accountNoLabel.AutoSize = true;
            this.accountNoLabel.Location = new System.Drawing.Point(6, 103);
            this.accountNoLabel.Name = "accountNoLabel";
            this.accountNoLabel.Size = new System.Drawing.Size(64, 13);
            this.accountNoLabel.TabIndex = 5;
            this.accountNoLabel.Text = "Account No";
            // 
            // accountTextBox
            // 
            this.accountTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stuBindingSource, StringTable.ReadString(29763), true));
            this.accountTextBox.Location = new System.Drawing.Point(85, 73);
            this.accountTextBox.Name = "accountTextBox";
            this.accountTextBox.ReadOnly = true;
            this.accountTextBox.Size = new System.Drawing.Size(253, 20);
            this.accountTextBox.TabIndex = 4;
            // 
            // accountLabel
            // 
            this.accountLabel.AutoSize = true;
            this.accountLabel.Location = new System.Drawing.Point(6, 77);
            this.accountLabel.Name = "accountLabel";
            this.accountLabel.Size = new System.Drawing.Size(64, 13);
            this.accountLabel.TabIndex = 3;
            this.accountLabel.Text = "Account";
            // 
            // deviceLayoutPanel
            // 
            this.deviceLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceLayoutPanel.ColumnCount = 6;
            this.deviceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 79F));
            this.deviceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.74704F));
            this.deviceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.deviceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.62648F));
            this.deviceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.deviceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.62648F));
            this.deviceLayoutPanel.Controls.Add(this.simTextBox, 3, 1);
            this.deviceLayoutPanel.Controls.Add(this.serialLabel, 2, 0);
            this.deviceLayoutPanel.Controls.Add(this.phoneNumberTextBox, 1, 1);
            this.deviceLayoutPanel.Controls.Add(this.hardwareVersionTextBox, 3, 0);
            this.deviceLayoutPanel.Controls.Add(this.hardwareTextBox, 5, 1);
            this.deviceLayoutPanel.Controls.Add(this.partLabel, 4, 1);
            this.deviceLayoutPanel.Controls.Add(this.simLabel, 2, 1);
            this.deviceLayoutPanel.Controls.Add(this.phoneNumberLabel, 0, 1);
            this.deviceLayoutPanel.Controls.Add(this.deviceSerialLabel, 0, 0);
            this.deviceLayoutPanel.Controls.Add(this.deviceSerialTextBox, 1, 0);
            this.deviceLayoutPanel.Location = new System.Drawing.Point(3, 15);
            this.deviceLayoutPanel.Name = "deviceLayoutPanel";
            this.deviceLayoutPanel.RowCount = 2;
            this.deviceLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.deviceLayoutPanel.Size = new System.Drawing.Size(338, 52);
            this.deviceLayoutPanel.TabIndex = 0;
            // 
            // simTextBox
            // 
            this.simTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stuBindingSource, "NumSimCards", true));
            this.simTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.simTextBox.Location = new System.Drawing.Point(239, 29);
            this.simTextBox.Name = "simTextBox";
            this.simTextBox.ReadOnly = true;
            this.simTextBox.Size = new System.Drawing.Size(24, 20);
            this.simTextBox.TabIndex = 9;
            // 
            // serialLabel
            // 
            this.serialLabel.AutoSize = true;
            this.serialLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serialLabel.Location = new System.Drawing.Point(184, 0);
            this.serialLabel.Name = "serialLabel";
            this.serialLabel.Size = new System.Drawing.Size(49, 26);
            this.serialLabel.TabIndex = 2;
            this.serialLabel.Text = "Serial";
            this.serialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // phoneNumberTextBox
            // 
            this.phoneNumberTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.phoneNumberTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stuBindingSource, "SimPhoneNumber", true));
            this.phoneNumberTextBox.Location = new System.Drawing.Point(82, 29);
            this.phoneNumberTextBox.Name = "phoneNumberTextBox";
            this.phoneNumberTextBox.ReadOnly = true;
            this.phoneNumberTextBox.Size = new System.Drawing.Size(96, 20);
            this.phoneNumberTextBox.TabIndex = 2;
            // 
            // hardwareVersionTextBox
            // 
            this.deviceLayoutPanel.SetColumnSpan(this.hardwareVersionTextBox, 3);
            this.hardwareVersionTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stuBindingSource, "HardwareVersionString", true));
            this.hardwareVersionTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.hardwareVersionTextBox.Location = new System.Drawing.Point(239, 3);
            this.hardwareVersionTextBox.Name = "hardwareVersionTextBox";
            this.hardwareVersionTextBox.ReadOnly = true;
            this.hardwareVersionTextBox.Size = new System.Drawing.Size(96, 20);
            this.hardwareVersionTextBox.TabIndex = 3;
            // 
            // hardwareTextBox
            // 
            this.hardwareTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stuBindingSource, "Hardware", true));
            this.hardwareTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.hardwareTextBox.Location = new System.Drawing.Point(309, 29);
            this.hardwareTextBox.Name = "hardwareTextBox";
            this.hardwareTextBox.ReadOnly = true;
            this.hardwareTextBox.Size = new System.Drawing.Size(26, 20);
            this.hardwareTextBox.TabIndex = 7;
            // 
            // partLabel
            // 
            this.partLabel.AutoSize = true;
            this.partLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.partLabel.Location = new System.Drawing.Point(269, 26);
            this.partLabel.Name = "partLabel";
            this.partLabel.Size = new System.Drawing.Size(34, 26);
            this.partLabel.TabIndex = 6;
            this.partLabel.Text = "Part";
            this.partLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // simLabel
            // 
            this.simLabel.AutoSize = true;
            this.simLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simLabel.Location = new System.Drawing.Point(184, 26);
            this.simLabel.Name = "simLabel";
            this.simLabel.Size = new System.Drawing.Size(49, 26);
            this.simLabel.TabIndex = 8;
            this.simLabel.Text = "SIM #";
            this.simLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // phoneNumberLabel
            // 
            this.phoneNumberLabel.AutoSize = true;
            this.phoneNumberLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.phoneNumberLabel.Location = new System.Drawing.Point(3, 26);
            this.phoneNumberLabel.Name = "phoneNumberLabel";
            this.phoneNumberLabel.Size = new System.Drawing.Size(73, 26);
            this.phoneNumberLabel.TabIndex = 1;
            this.phoneNumberLabel.Text = "Phone #";
            this.phoneNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // deviceSerialLabel
            // 
            this.deviceSerialLabel.AutoSize = true;
            this.deviceSerialLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceSerialLabel.Location = new System.Drawing.Point(3, 0);
            this.deviceSerialLabel.Name = "deviceSerialLabel";
            this.deviceSerialLabel.Size = new System.Drawing.Size(73, 26);
            this.deviceSerialLabel.TabIndex = 10;
            this.deviceSerialLabel.Text = "Device SN";
            this.deviceSerialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // deviceSerialTextBox
            // 
            this.deviceSerialTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stuBindingSource, "SerialNumber", true));
            this.deviceSerialTextBox.Location = new System.Drawing.Point(82, 3);
            this.deviceSerialTextBox.Name = "deviceSerialTextBox";
            this.deviceSerialTextBox.ReadOnly = true;
            this.deviceSerialTextBox.Size = new System.Drawing.Size(96, 20);
            this.deviceSerialTextBox.TabIndex = 11;
            // 
            // printerGroupBox
            // 
            this.printerGroupBox.Controls.Add(this.singleSimComboBox);
            this.printerGroupBox.Controls.Add(this.stuPrinterLabel);
            this.printerGroupBox.Controls.Add(this.collectRedownloadCheckBox);
            this.printerGroupBox.Controls.Add(this.receiptOutputCheckBox);
            this.printerGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.printerGroupBox.Location = new System.Drawing.Point(363, 137);
            this.printerGroupBox.Name = "printerGroupBox";
            this.printerGroupBox.Size = new System.Drawing.Size(354, 64);
            this.printerGroupBox.TabIndex = 5;
            this.printerGroupBox.TabStop = false;
            this.printerGroupBox.Text = "Printer";
            // 
            // collectRedownloadCheckBox
            // 
            this.collectRedownloadCheckBox.AutoSize = true;
            this.collectRedownloadCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.stuBindingSource, StringTable.ReadString(66220), true));
            this.collectRedownloadCheckBox.Location = new System.Drawing.Point(177, 19);
            this.collectRedownloadCheckBox.Name = "collectRedownloadCheckBox";
            this.collectRedownloadCheckBox.Size = new System.Drawing.Size(171, 17);
            this.collectRedownloadCheckBox.TabIndex = 15;
            this.collectRedownloadCheckBox.Text = "Collect && Redownload";
            this.collectRedownloadCheckBox.UseVisualStyleBackColor = true;
            // 
            // receiptOutputCheckBox
            // 
            this.receiptOutputCheckBox.AutoSize = true;
            this.receiptOutputCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.stuBindingSource, "UsePrinter", true));
            this.receiptOutputCheckBox.Location = new System.Drawing.Point(9, 19);
            this.receiptOutputCheckBox.Name = "receiptOutputCheckBox";
            this.receiptOutputCheckBox.Size = new System.Drawing.Size(162, 17);
            this.receiptOutputCheckBox.TabIndex = 14;
            this.receiptOutputCheckBox.Text = "Receipt Output";
            this.receiptOutputCheckBox.UseVisualStyleBackColor = true;
            this.receiptOutputCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkBox1_MouseUp);
            // 
            // notesGroupBox
            // 
            this.notesGroupBox.Controls.Add(this.notesTextBox);
            this.notesGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notesGroupBox.Location = new System.Drawing.Point(3, 595);
            this.notesGroupBox.Name = "notesGroupBox";
            this.notesGroupBox.Size = new System.Drawing.Size(354, 127);
            this.notesGroupBox.TabIndex = 6;
            this.notesGroupBox.TabStop = false;
            this.notesGroupBox.Text = "Notes";
            // 
            // notesTextBox
            // 
            this.notesTextBox.AcceptsReturn = true;
            this.notesTextBox.AcceptsTab = true;
            this.notesTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stuBindingSource, "Notes", true));
            this.notesTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notesTextBox.Location = new System.Drawing.Point(3, 16);
            this.notesTextBox.Multiline = true;
            this.notesTextBox.Name = "notesTextBox";
            this.notesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.notesTextBox.Size = new System.Drawing.Size(348, 108);
            this.notesTextBox.TabIndex = 0;
            // 
            // settingsTabControl
            // 
            this.settingsTabControl.Controls.Add(this.lanSettingsTabPage);
            this.settingsTabControl.Controls.Add(this.customSettingsTabPage);
            this.settingsTabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.settingsTabControl.Location = new System.Drawing.Point(3, 397);
            this.settingsTabControl.Name = "settingsTabControl";
            this.settingsTabControl.SelectedIndex = 0;
            this.settingsTabControl.Size = new System.Drawing.Size(354, 192);
            this.settingsTabControl.TabIndex = 1;
            // 
            // lanSettingsTabPage
            // 
            this.lanSettingsTabPage.Controls.Add(this.ethernetConfigControl);
            this.lanSettingsTabPage.Location = new System.Drawing.Point(4, 22);
            this.lanSettingsTabPage.Name = "lanSettingsTabPage";
            this.lanSettingsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.lanSettingsTabPage.Size = new System.Drawing.Size(346, 166);
            this.lanSettingsTabPage.TabIndex = 0;
            this.lanSettingsTabPage.Text = "LAN Settings";
            this.lanSettingsTabPage.UseVisualStyleBackColor = true;
            // 
            // customSettingsTabPage
            // 
            this.customSettingsTabPage.Controls.Add(this.customSettingsGridView);
            this.customSettingsTabPage.Location = new System.Drawing.Point(4, 22);
            this.customSettingsTabPage.Name = "customSettingsTabPage";
            this.customSettingsTabPage.Size = new System.Drawing.Size(346, 166);
            this.customSettingsTabPage.TabIndex = 2;
            this.customSettingsTabPage.Text = "Custom Settings";
            this.customSettingsTabPage.UseVisualStyleBackColor = true;
            // 
            // customSettingsGridView
            // 
            this.customSettingsGridView.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.customSettingsGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.customSettingsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.customSettingsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.stuTypeColumn,
            this.dataSourceTextColumn,
            this.valueColumn});
            this.customSettingsGridView.DataSource = this.customSettingsBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.customSettingsGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.customSettingsGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customSettingsGridView.Location = new System.Drawing.Point(0, 0);
            this.customSettingsGridView.Name = "customSettingsGridView";
            this.customSettingsGridView.Size = new System.Drawing.Size(346, 166);
            this.customSettingsGridView.TabIndex = 1;
            // 
            // stuTypeColumn
            // 
            this.stuTypeColumn.DataPropertyName = "STUType";
            this.stuTypeColumn.HeaderText = "STUType";
            this.stuTypeColumn.Name = "STUType";
            // 
            // customSettingsBindingSource
            // 
            this.customSettingsBindingSource.DataMember = "DetailCustomSettings";
            this.customSettingsBindingSource.DataSource = this.stuBindingSource;
            // 
            // transactionDefaultsGroupBox
            // 
            this.transactionDefaultsGroupBox.Controls.Add(this.stuPanelSettingsControl);
            this.transactionDefaultsGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.transactionDefaultsGroupBox.Location = new System.Drawing.Point(3, 137);
            this.transactionDefaultsGroupBox.Name = "transactionDefaultsGroupBox";
            this.mainLayoutPanel.SetRowSpan(this.transactionDefaultsGroupBox, 2);
            this.transactionDefaultsGroupBox.Size = new System.Drawing.Size(354, 125);
            this.transactionDefaultsGroupBox.TabIndex = 4;
            this.transactionDefaultsGroupBox.TabStop = false;
            this.transactionDefaultsGroupBox.Text = "Transaction Set-up Defaults";
            // 
            // bureauGroupBox
            // 
            this.bureauGroupBox.Controls.Add(this.bureauLookUpEdit);
            this.bureauGroupBox.Controls.Add(this.bureauLabel);
            this.bureauGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.bureauGroupBox.Location = new System.Drawing.Point(3, 344);
            this.bureauGroupBox.Name = "bureauGroupBox";
            this.bureauGroupBox.Size = new System.Drawing.Size(354, 47);
            this.bureauGroupBox.TabIndex = 7;
            this.bureauGroupBox.TabStop = false;
            this.bureauGroupBox.Text = "Bureau";
            // 
            // bureauLookUpEdit
            // 
            this.bureauLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bureauLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.stuBindingSource, "Bureau", true));
            this.bureauLookUpEdit.Location = new System.Drawing.Point(120, 16);
            this.bureauLookUpEdit.Name = "bureauLookUpEdit";
            this.bureauLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bureauLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.bureauLookUpEdit.Properties.DataSource = this.bureauBindingSource;
            this.bureauLookUpEdit.Properties.DisplayMember = "Name";
            this.bureauLookUpEdit.Properties.NullText = "(default)";
            this.bureauLookUpEdit.Properties.ValueMember = "ID";
            this.bureauLookUpEdit.Size = new System.Drawing.Size(223, 20);
            this.bureauLookUpEdit.TabIndex = 8;
            // 
            // bureauLabel
            // 
            this.bureauLabel.AutoSize = true;
            this.bureauLabel.Location = new System.Drawing.Point(6, 20);
            this.bureauLabel.Name = "bureauLabel";
            this.bureauLabel.Size = new System.Drawing.Size(41, 13);
            this.bureauLabel.TabIndex = 2;
            this.bureauLabel.Text = "Bureau";
            // 
            // planGroupBox
            // 
            this.planGroupBox.Controls.Add(this.dataPackComboBox);
            this.planGroupBox.Controls.Add(this.dataPackLabel);
            this.planGroupBox.Controls.Add(this.planLabel);
            this.planGroupBox.Controls.Add(this.planComboBox);
            this.planGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.planGroupBox.Location = new System.Drawing.Point(3, 268);
            this.planGroupBox.Name = "planGroupBox";
            this.planGroupBox.Size = new System.Drawing.Size(354, 70);
            this.planGroupBox.TabIndex = 3;
            this.planGroupBox.TabStop = false;
            this.planGroupBox.Text = "Plan";
            // 
            // dataPackComboBox
            // 
            this.dataPackComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataPackComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.stuBindingSource, "UpdownDataPackage", true));
            this.dataPackComboBox.DisplayMember = "Name";
            this.dataPackComboBox.FormattingEnabled = true;
            this.dataPackComboBox.Location = new System.Drawing.Point(120, 40);
            this.dataPackComboBox.Name = "dataPackComboBox";
            this.dataPackComboBox.Size = new System.Drawing.Size(223, 21);
            this.dataPackComboBox.TabIndex = 3;
            this.dataPackComboBox.ValueMember = "ID";
            // 
            // dataPackLabel
            // 
            this.dataPackLabel.AutoSize = true;
            this.dataPackLabel.Location = new System.Drawing.Point(6, 43);
            this.dataPackLabel.Name = "dataPackLabel";
            this.dataPackLabel.Size = new System.Drawing.Size(96, 13);
            this.dataPackLabel.TabIndex = 2;
            this.dataPackLabel.Text = "NZ Data Pack";
            // 
            // planLabel
            // 
            this.planLabel.AutoSize = true;
            this.planLabel.Location = new System.Drawing.Point(6, 17);
            this.planLabel.Name = "planLabel";
            this.planLabel.Size = new System.Drawing.Size(28, 13);
            this.planLabel.TabIndex = 0;
            this.planLabel.Text = "Plan";
            // 
            // planComboBox
            // 
            this.planComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.planComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.stuBindingSource, "Plan", true));
            this.planComboBox.DisplayMember = "PlanName";
            this.planComboBox.FormattingEnabled = true;
            this.planComboBox.Location = new System.Drawing.Point(120, 14);
            this.planComboBox.Name = "planComboBox";
            this.planComboBox.Size = new System.Drawing.Size(223, 21);
            this.planComboBox.TabIndex = 1;
            this.planComboBox.ValueMember = "ID";
            // 
            // inputsGridView
            // 
            this.inputsGridView.AllowUserToAddRows = false;
            this.inputsGridView.AllowUserToDeleteRows = false;
            this.inputsGridView.AutoGenerateColumns = false;
            this.inputsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.inputsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.settingLocationIdColumn,
            this.nameColumn,
            this.inputCheckColumn,
            this.allowSdlTransferColumn,
            this.longComAllowedColumn});
            this.inputsGridView.DataSource = this.inputsBindingSource;
            this.inputsGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputsGridView.Location = new System.Drawing.Point(363, 207);
            this.inputsGridView.Name = "inputsGridView";
            this.mainLayoutPanel.SetRowSpan(this.inputsGridView, 5);
            this.inputsGridView.Size = new System.Drawing.Size(354, 515);
            this.inputsGridView.TabIndex = 8;
            // 
            // settingLocationIdColumn
            // 
            this.settingLocationIdColumn.DataPropertyName = "SettingLocationID";
            this.settingLocationIdColumn.HeaderText = StringTable.ReadString(67099);
            this.settingLocationIdColumn.Name = "SettingLocationID";
            this.settingLocationIdColumn.ReadOnly = true;
            this.settingLocationIdColumn.Width = 23;
            // 
            // allowSdlTransferColumn
            // 
            this.allowSdlTransferColumn.DataPropertyName = "AllowSDLTransfer";
            this.allowSdlTransferColumn.HeaderText = StringTable.ReadString(67129);
            this.allowSdlTransferColumn.Name = "AllowSDLTransfer";
            this.allowSdlTransferColumn.Width = 93;
            // 
            // longComAllowedColumn
            // 
            this.longComAllowedColumn.DataPropertyName = "LongComAllowed";
            this.longComAllowedColumn.HeaderText = "AllowLongComs";
            this.longComAllowedColumn.Name = "LongComAllowed";
            this.longComAllowedColumn.Width = 87;
            // 
            // inputsBindingSource
            // 
            this.inputsBindingSource.DataMember = "STUInputsBindingList";
            this.inputsBindingSource.DataSource = this.stuBindingSource;
            // 
            // stuPrinterLabel
            // 
            this.stuPrinterLabel.AutoSize = true;
            this.stuPrinterLabel.Location = new System.Drawing.Point(6, 39);
            this.stuPrinterLabel.Name = "stuPrinterLabel";
            this.stuPrinterLabel.Size = new System.Drawing.Size(72, 13);
            this.stuPrinterLabel.TabIndex = 16;
            this.stuPrinterLabel.Text = "STU Printer";
            // 
            // singleSimComboBox
            // 
            this.singleSimComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.singleSimComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.stuBindingSource, "SingleSimSelection", true));
            this.singleSimComboBox.FormattingEnabled = true;
            this.singleSimComboBox.Location = new System.Drawing.Point(84, 36);
            this.singleSimComboBox.Name = "singleSimComboBox";
            this.singleSimComboBox.Size = new System.Drawing.Size(257, 21);
            this.singleSimComboBox.TabIndex = 17;
            // 
            // bureauBindingSource
            // 
            this.bureauBindingSource.DataSource = typeof(MIPCommon.Domain.Bureau);
            // 
            // stuBindingSource
            // 
            this.stuBindingSource.DataSource = typeof(MIPCommon.Domain.STU);
            // 
            // ethernetConfigControl
            // 
            this.ethernetConfigControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ethernetConfigControl.Location = new System.Drawing.Point(3, 3);
            this.ethernetConfigControl.Name = "ethernetConfigControl";
            this.ethernetConfigControl.Size = new System.Drawing.Size(340, 160);
            this.ethernetConfigControl.TabIndex = 47;
            // 
            // dataSourceTextColumn
            // 
            this.dataSourceTextColumn.DataPropertyName = "DataSourceText";
            this.dataSourceTextColumn.HeaderText = "DataSourceText";
            this.dataSourceTextColumn.Name = "dataSourceTextColumn";
            this.dataSourceTextColumn.Width = 80;
            // 
            // valueColumn
            // 
            this.valueColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.valueColumn.DataPropertyName = "Value";
            this.valueColumn.HeaderText = "Value";
            this.valueColumn.Name = "valueColumn";
            // 
            // stuPanelSettingsControl
            // 
            this.stuPanelSettingsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stuPanelSettingsControl.Location = new System.Drawing.Point(3, 16);
            this.stuPanelSettingsControl.Name = "stuPanelSettingsControl";
            this.stuPanelSettingsControl.Size = new System.Drawing.Size(348, 106);
            this.stuPanelSettingsControl.TabIndex = 22;
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Name";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.Width = 98;
            // 
            // inputCheckColumn
            // 
            this.inputCheckColumn.DataPropertyName = StringTable.ReadString(60270);
            this.inputCheckColumn.HeaderText = StringTable.ReadString(60270);
            this.inputCheckColumn.Name = "inputCheckColumn";
            this.inputCheckColumn.Width = 47;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            this.errorProvider.DataMember = "";
            this.errorProvider.DataSource = this.stuBindingSource;
            this.errorProvider.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("cb4a9639efe547bc37dcb0a7c692ca9bc.cfde2d58979ff9317428329c03766bc1a")));
            // 
            // unboundErrorProvider
            // 
            this.unboundErrorProvider.ContainerControl = this;
            this.unboundErrorProvider.DataMember = "";
            this.unboundErrorProvider.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("cc29a43115e33150f463287891e93ebe8.cfde2d58979ff9317428329c03766bc1a")));
            // 
            // StuSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(720, 650);
            this.Name = "StuSettingsControl";
            this.Size = new System.Drawing.Size(720, 702);
            this.VisibleChanged += new System.EventHandler(this.STUDetailsDialogControl_VisibleChanged);
            this.mainLayoutPanel.ResumeLayout(false);
            this.identityGroupBox.ResumeLayout(false);
            this.identityGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeZoneEdit.Properties)).EndInit();
            this.bankGroupBox.ResumeLayout(false);
            this.bankGroupBox.PerformLayout();
            this.deviceLayoutPanel.ResumeLayout(false);
            this.deviceLayoutPanel.PerformLayout();
            this.printerGroupBox.ResumeLayout(false);
            this.printerGroupBox.PerformLayout();
            this.notesGroupBox.ResumeLayout(false);
            this.notesGroupBox.PerformLayout();
            this.settingsTabControl.ResumeLayout(false);
            this.lanSettingsTabPage.ResumeLayout(false);
            this.customSettingsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.customSettingsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customSettingsBindingSource)).EndInit();
            this.transactionDefaultsGroupBox.ResumeLayout(false);
            this.bureauGroupBox.ResumeLayout(false);
            this.bureauGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bureauLookUpEdit.Properties)).EndInit();
            this.planGroupBox.ResumeLayout(false);
            this.planGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bureauBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stuBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unboundErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }
    }
    }

/*
 * A WinForms control that edits one DBUser through data binding: a profile tab with contact
 * fields, a bureau lookup and account check boxes, and a permissions tab of check boxes bound to
 * the user's properties. InitializeComponent wires every editor to _dbUserBindingSource.
 * DataSource and Reload then fill the two binding sources, and AcceptChanges2 or RejectChanges2
 * commits or cancels the pending edit. The session user from ProcessorSession.Instance decides
 * which permission boxes stay enabled and whether edited users are pinned to its bureau. The
 * bureau lookup stays empty until Reload runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MIPCommon.Domain;
using DevExpress.XtraGrid.Columns;
using MIPCommon.RPCInterfaces.Processor;
using IXLAVO.SkyCommand.DTO;

namespace LogViewer
{
    public class BureauUserEditor : UserControl, IMessageGrid
    {
        #region Ctor
        /// <summary>
        /// Rows behind the bureau lookup; Reload replaces the whole list each time it runs.
        /// </summary>
        private BindingList<Bureau> _bureaus = new BindingList<Bureau>();
        /// <summary>
        /// Placeholder with an empty Guid and empty name, listed first so the lookup can offer "no
        /// bureau"; AcceptChanges2 turns it back into null.
        /// </summary>
        private Bureau _blank = new Bureau(Guid.Empty, "");
        public BureauUserEditor()
        {
            InitializeComponent();

            var user = ProcessorSession.Instance.SessionUser;
            // For a non-admin session user, a permission box is disabled whenever that user lacks
            // the permission, so they cannot grant permissions they do not hold themselves.
            if (!user.IsAdmin)
            {
           			// Only the three group boxes on the permissions tab and the administrator box
           			// are scanned; other check boxes keep their designer state.
           			ArrayList controls = new ArrayList();
        			controls.AddRange(_groupBoxes.Controls);
        			controls.AddRange(_groupBoxes1.Controls);
        			controls.AddRange(_groupBoxes2.Controls);
        			controls.Add(checkBox_Administrator);
        			foreach (Control control in controls)
        			{
            				CheckBox ret = control as CheckBox;
            				if (ret != null)
            				{
                				// Takes the member name of the box's first binding, looks up that
                				// DBUser property by reflection and reads it from the session
                				// user. Each scanned check box must have a binding to a bool
                				// DBUser property, or this line throws.
                				if (!((bool)(typeof(DBUser).GetProperty(ret.DataBindings[0].BindingMemberInfo.BindingMember).GetValue(user, null))))
                				{
                    					ret.Enabled = false;
                				}
            				}
        			}
            }
        }

        /// <summary>
        /// The processor argument is not used; construction is the same as the parameterless form.
        /// </summary>
        public BureauUserEditor(IProcessorRPCRoot processor)
            : this()
        {
        }

        #endregion
        #region IMessageGrid Members

        public string Caption
        {
            get { return "MIP Users"; }
        }

        public object DataSource
        {
            get { return _dbUserBindingSource.DataSource; }
            // Pinning runs before binding; a value that is not a single DBUser casts to null and
            // is bound unchanged.
            set
            {
                DBUsersOnly(value as DBUser);
                _dbUserBindingSource.DataSource = value;
            }
        }

        public void Reload()
        {
            var user = ProcessorSession.Instance.SessionUser;
            // A session user tied to a bureau may only assign that bureau, so the lookup offers
            // just that one entry.
            if (user.Bureau != null)
            {
                _bureaus = new BindingList<Bureau>
                               {
                                   user.Bureau
                               };
            }
            else
            {
                _bureaus = ProcessorSession.Instance.GetBindingList<Bureau>("Name", true);
                new Bureau();
                // Inserted at index 0 so the empty choice appears at the top of the sorted list.
                _bureaus.Insert(0, _blank);
            }
            _bureauBindingSource.DataSource = _bureaus;
        }

        public void RejectChanges2()
        {
            // Discards edits on the current item that EndEdit has not yet committed.
            _dbUserBindingSource.CancelEdit();
        }

        public void AcceptChanges2()
        {
            // Commits the control values into the current DBUser first, so the checks below see
            // the edited bureau.
            _dbUserBindingSource.EndEdit();
            var user = _dbUserBindingSource.Current as DBUser;
            if (user == null)
            {
                return;
            }

            // Maps the placeholder back to null so it is never kept as a real bureau.
            if (user.Bureau == _blank)
            {
                user.Bureau = null;
            }
            // Re-applies pinning after the edit, overriding any bureau the lookup left.
            DBUsersOnly(user);
        }

        /// <summary>
        /// When the session user has a bureau, forces the given user's bureau to match it. A null
        /// user, or a session user without a bureau, leaves everything unchanged.
        /// </summary>
        private static void DBUsersOnly(DBUser user)
        {
            var curUser = ProcessorSession.Instance.SessionUser;
            if (curUser.Bureau != null)
            {
                if (user != null)
                {
                    user.Bureau = curUser.Bureau;
                }
            }
        }

        private void PasswordButtonClick(object sender, EventArgs e)
        {
            // Reads the whole DataSource rather than the current item, so the dialog opens only
            // when a single DBUser is bound.
            var user = DataSource as DBUser;
            if (user == null)
            {
                return;
            }
            bool changed = PasswordDialog.PromptPasswordChange(user);
        }

        #endregion
        #region Cleanup

        protected override void Dispose(bool disposing)
        {
            // The designer container owns both binding sources, so they are released here too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Each editor binds to _dbUserBindingSource, with property and member names read from
        /// StringTable. The constructor's permission scan relies on these bindings already being in
        /// place.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label phoneLabel;
            System.Windows.Forms.Label emailLabel;
            System.Windows.Forms.Label userIdLabel;
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lueBureau = new DevExpress.XtraEditors.LookUpEdit();
            this._dbUserBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._bureauBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.tbUserID = new System.Windows.Forms.TextBox();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.tbPhone = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnPasswordChange = new System.Windows.Forms.Button();
            this._chkboxShowViewStation = new System.Windows.Forms.CheckBox();
            this._isAvailableCheckBox = new System.Windows.Forms.CheckBox();
            this.checkBox_Administrator = new System.Windows.Forms.CheckBox();
            this.usersTab = new DevExpress.XtraTab.XtraTabControl();
            this.userProfileTab = new DevExpress.XtraTab.XtraTabPage();
            this.userPermissionTab = new DevExpress.XtraTab.XtraTabPage();
            this._groupBoxes2 = new System.Windows.Forms.GroupBox();
            this._rxReportPermissionCheckBox = new System.Windows.Forms.CheckBox();
            this._stationMonitorCheckBox = new System.Windows.Forms.CheckBox();
            this._moveToRxHoldListCheckBox = new System.Windows.Forms.CheckBox();
            this._moveToTankListCheckBox = new System.Windows.Forms.CheckBox();
            this._groupBoxes1 = new System.Windows.Forms.GroupBox();
            this._fileTransferStatusCheckBox = new System.Windows.Forms.CheckBox();
            this._mosaicManagerCheckBox = new System.Windows.Forms.CheckBox();
            this._rxStationEditCheckBox = new System.Windows.Forms.CheckBox();
            this._rxStationViewCheckBox = new System.Windows.Forms.CheckBox();
            this._txStationViewCheckBox = new System.Windows.Forms.CheckBox();
            this._rxStationEdgeMonitorCheckBox = new System.Windows.Forms.CheckBox();
            this._onlyShowRxTabCheckBox = new System.Windows.Forms.CheckBox();
            this._scheduleDeleteCheckBox = new System.Windows.Forms.CheckBox();
            this._recordEditCheckBox = new System.Windows.Forms.CheckBox();
            this._txStationEditCheckBox = new System.Windows.Forms.CheckBox();
            this._groupBoxes = new System.Windows.Forms.GroupBox();
            this._txReportPermissionCheckBox = new System.Windows.Forms.CheckBox();
            this._strategyEngineCheckBox = new System.Windows.Forms.CheckBox();
            this._stationInformationCheckBox = new System.Windows.Forms.CheckBox();
            this._stationLRITDataDistributionCheckBox = new System.Windows.Forms.CheckBox();
            this._metadataPermissionCheckBox = new System.Windows.Forms.CheckBox();
            this._onlyShowTxTabCheckBox = new System.Windows.Forms.CheckBox();
            this._moveToCompleteCheckBox = new System.Windows.Forms.CheckBox();
            this._moveToHoldCheckBox = new System.Windows.Forms.CheckBox();
            this._moveToTxHoldCheckBox = new System.Windows.Forms.CheckBox();
            this._metadataTransmitCheckBox = new System.Windows.Forms.CheckBox();
            this._stationLoggingCheckBox = new System.Windows.Forms.CheckBox();
            this._cadenceMonitorCheckBox = new System.Windows.Forms.CheckBox();
            this._digVassMonitorCheckBox = new System.Windows.Forms.CheckBox();
            this._EventMonitorCheckBox = new System.Windows.Forms.CheckBox();
            this._LrigsConfigCheckBox = new System.Windows.Forms.CheckBox();
            this._LRITConfigCheckBox = new System.Windows.Forms.CheckBox();
            this._rxReportCheckBox = new System.Windows.Forms.CheckBox();
            this._optionScheduleCheckBox = new System.Windows.Forms.CheckBox();
            this._metadataDeleteCheckBox = new System.Windows.Forms.CheckBox();
            this._eventsMonitorCheckBox = new System.Windows.Forms.CheckBox();
            phoneLabel = new System.Windows.Forms.Label();
            emailLabel = new System.Windows.Forms.Label();
            userIdLabel = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueBureau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dbUserBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bureauBindingSource)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usersTab)).BeginInit();
            this.usersTab.SuspendLayout();
            this.userProfileTab.SuspendLayout();
            this.userPermissionTab.SuspendLayout();
            this._groupBoxes2.SuspendLayout();
            this._groupBoxes1.SuspendLayout();
            this._groupBoxes.SuspendLayout();
            this.SuspendLayout();
            // 
            // phoneLabel
            // 
            phoneLabel.AutoSize = true;
            phoneLabel.Location = new System.Drawing.Point(10, 22);
            phoneLabel.Name = StringTable.ReadString(39515);
            phoneLabel.Size = new System.Drawing.Size(63, 13);
            phoneLabel.TabIndex = 0;
            phoneLabel.Text = StringTable.ReadString(97979);
            phoneLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // emailLabel
            // 
            emailLabel.AutoSize = true;
            emailLabel.Location = new System.Drawing.Point(16, 48);
            emailLabel.Name = StringTable.ReadString(98000);
            emailLabel.Size = new System.Drawing.Size(57, 13);
            emailLabel.TabIndex = 2;
            emailLabel.Text = StringTable.ReadString(98023);
            emailLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // userIdLabel
            // 
            userIdLabel.AutoSize = true;
            userIdLabel.Location = new System.Drawing.Point(10, 106);
            userIdLabel.Name = StringTable.ReadString(2341);
            userIdLabel.Size = new System.Drawing.Size(64, 13);
            userIdLabel.TabIndex = 6;
            userIdLabel.Text = StringTable.ReadString(87777);
            userIdLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lueBureau);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(userIdLabel);
            this.groupBox1.Controls.Add(this.tbUserID);
            this.groupBox1.Controls.Add(emailLabel);
            this.groupBox1.Controls.Add(this.tbEmail);
            this.groupBox1.Controls.Add(phoneLabel);
            this.groupBox1.Controls.Add(this.tbPhone);
            this.groupBox1.Location = new System.Drawing.Point(3, 15);
            this.groupBox1.Name = StringTable.ReadString(87854);
            this.groupBox1.Size = new System.Drawing.Size(444, 159);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = StringTable.ReadString(87885);
            // 
            // lueBureau
            // 
            this.lueBureau.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(61501), this._dbUserBindingSource, StringTable.ReadString(18243), true));
            this.lueBureau.Location = new System.Drawing.Point(81, 71);
            this.lueBureau.Name = StringTable.ReadString(36813);
            this.lueBureau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueBureau.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lueBureau.Properties.DataSource = this._bureauBindingSource;
            this.lueBureau.Properties.DisplayMember = "Name";
            this.lueBureau.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lueBureau.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.lueBureau.Properties.NullText = "";
            this.lueBureau.Size = new System.Drawing.Size(343, 20);
            this.lueBureau.TabIndex = 5;
            // 
            // _dbUserBindingSource
            // 
            this._dbUserBindingSource.DataSource = typeof(DBUser);
            // 
            // _bureauBindingSource
            // 
            this._bureauBindingSource.DataSource = typeof(Bureau);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 74);
            this.label1.Name = StringTable.ReadString(36858);
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = StringTable.ReadString(98079);
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbUserID
            // 
            this.tbUserID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbUserID.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(3570), this._dbUserBindingSource, StringTable.ReadString(37284), true));
            this.tbUserID.Location = new System.Drawing.Point(81, 103);
            this.tbUserID.Multiline = true;
            this.tbUserID.Name = StringTable.ReadString(87912);
            this.tbUserID.Size = new System.Drawing.Size(343, 50);
            this.tbUserID.TabIndex = 7;
            // 
            // tbEmail
            // 
            this.tbEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbEmail.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(3570), this._dbUserBindingSource, StringTable.ReadString(98094), true));
            this.tbEmail.Location = new System.Drawing.Point(81, 45);
            this.tbEmail.Name = StringTable.ReadString(98111);
            this.tbEmail.Size = new System.Drawing.Size(343, 21);
            this.tbEmail.TabIndex = 3;
            // 
            // tbPhone
            // 
            this.tbPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPhone.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(3570), this._dbUserBindingSource, StringTable.ReadString(60769), true));
            this.tbPhone.Location = new System.Drawing.Point(81, 19);
            this.tbPhone.Name = StringTable.ReadString(39557);
            this.tbPhone.Size = new System.Drawing.Size(343, 21);
            this.tbPhone.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnPasswordChange);
            this.groupBox2.Controls.Add(this._chkboxShowViewStation);
            this.groupBox2.Controls.Add(this._isAvailableCheckBox);
            this.groupBox2.Controls.Add(this.checkBox_Administrator);
            this.groupBox2.Location = new System.Drawing.Point(3, 180);
            this.groupBox2.Name = StringTable.ReadString(87945);
            this.groupBox2.Size = new System.Drawing.Size(444, 91);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = StringTable.ReadString(98138);
            // 
            // btnPasswordChange
            // 
            this.btnPasswordChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPasswordChange.Location = new System.Drawing.Point(312, 59);
            this.btnPasswordChange.Name = StringTable.ReadString(25380);
            this.btnPasswordChange.Size = new System.Drawing.Size(112, 23);
            this.btnPasswordChange.TabIndex = 3;
            this.btnPasswordChange.Text = StringTable.ReadString(25244);
            this.btnPasswordChange.UseVisualStyleBackColor = true;
            this.btnPasswordChange.Click += new System.EventHandler(this.PasswordButtonClick);
            // 
            // _chkboxShowViewStation
            // 
            this._chkboxShowViewStation.AutoSize = true;
            this._chkboxShowViewStation.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(98177), true));
            this._chkboxShowViewStation.Enabled = false;
            this._chkboxShowViewStation.Location = new System.Drawing.Point(15, 65);
            this._chkboxShowViewStation.Name = StringTable.ReadString(98200);
            this._chkboxShowViewStation.Size = new System.Drawing.Size(122, 17);
            this._chkboxShowViewStation.TabIndex = 2;
            this._chkboxShowViewStation.Text = StringTable.ReadString(98243);
            this._chkboxShowViewStation.UseVisualStyleBackColor = true;
            // 
            // _isAvailableCheckBox
            // 
            this._isAvailableCheckBox.AutoSize = true;
            this._isAvailableCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(98280), true));
            this._isAvailableCheckBox.Location = new System.Drawing.Point(15, 19);
            this._isAvailableCheckBox.Name = StringTable.ReadString(98317);
            this._isAvailableCheckBox.Size = new System.Drawing.Size(165, 17);
            this._isAvailableCheckBox.TabIndex = 0;
            this._isAvailableCheckBox.Text = StringTable.ReadString(98370);
            this._isAvailableCheckBox.UseVisualStyleBackColor = true;
            // 
            // checkBox_Administrator
            // 
            this.checkBox_Administrator.AutoSize = true;
            this.checkBox_Administrator.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(98421), true));
            this.checkBox_Administrator.Location = new System.Drawing.Point(15, 42);
            this.checkBox_Administrator.Name = StringTable.ReadString(98442);
            this.checkBox_Administrator.Size = new System.Drawing.Size(108, 17);
            this.checkBox_Administrator.TabIndex = 1;
            this.checkBox_Administrator.Text = StringTable.ReadString(98483);
            this.checkBox_Administrator.UseVisualStyleBackColor = true;
            // 
            // usersTab
            // 
            this.usersTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usersTab.Location = new System.Drawing.Point(0, 0);
            this.usersTab.LookAndFeel.UseDefaultLookAndFeel = false;
            this.usersTab.LookAndFeel.UseWindowsXPTheme = true;
            this.usersTab.Name = StringTable.ReadString(98516);
            this.usersTab.SelectedTabPage = this.userProfileTab;
            this.usersTab.Size = new System.Drawing.Size(454, 368);
            this.usersTab.TabIndex = 0;
            this.usersTab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.userProfileTab,
            this.userPermissionTab});
            // 
            // userProfileTab
            // 
            this.userProfileTab.Controls.Add(this.groupBox1);
            this.userProfileTab.Controls.Add(this.groupBox2);
            this.userProfileTab.Name = StringTable.ReadString(98537);
            this.userProfileTab.Size = new System.Drawing.Size(446, 340);
            this.userProfileTab.Text = StringTable.ReadString(98568);
            // 
            // userPermissionTab
            // 
            this.userPermissionTab.Controls.Add(this._groupBoxes2);
            this.userPermissionTab.Controls.Add(this._groupBoxes1);
            this.userPermissionTab.Controls.Add(this._groupBoxes);
            this.userPermissionTab.Name = StringTable.ReadString(98593);
            this.userPermissionTab.Size = new System.Drawing.Size(446, 340);
            this.userPermissionTab.Text = StringTable.ReadString(98632);
            // 
            // _groupBoxes2
            // 
            this._groupBoxes2.Controls.Add(this._eventsMonitorCheckBox);
            this._groupBoxes2.Controls.Add(this._rxReportPermissionCheckBox);
            this._groupBoxes2.Controls.Add(this._stationMonitorCheckBox);
            this._groupBoxes2.Controls.Add(this._moveToRxHoldListCheckBox);
            this._groupBoxes2.Controls.Add(this._moveToTankListCheckBox);
            this._groupBoxes2.Location = new System.Drawing.Point(0, 246);
            this._groupBoxes2.Name = StringTable.ReadString(98665);
            this._groupBoxes2.Size = new System.Drawing.Size(445, 91);
            this._groupBoxes2.TabIndex = 2;
            this._groupBoxes2.TabStop = false;
            this._groupBoxes2.Text = StringTable.ReadString(98706);
            // 
            // _rxReportPermissionCheckBox
            // 
            this._rxReportPermissionCheckBox.AutoSize = true;
            this._rxReportPermissionCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(98743), true));
            this._rxReportPermissionCheckBox.Location = new System.Drawing.Point(204, 41);
            this._rxReportPermissionCheckBox.Name = StringTable.ReadString(98798);
            this._rxReportPermissionCheckBox.Size = new System.Drawing.Size(191, 17);
            this._rxReportPermissionCheckBox.TabIndex = 3;
            this._rxReportPermissionCheckBox.Text = StringTable.ReadString(98853);
            this._rxReportPermissionCheckBox.UseVisualStyleBackColor = true;
            // 
            // _stationMonitorCheckBox
            // 
            this._stationMonitorCheckBox.AutoSize = true;
            this._stationMonitorCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(98914), true));
            this._stationMonitorCheckBox.Location = new System.Drawing.Point(204, 17);
            this._stationMonitorCheckBox.Name = StringTable.ReadString(98955);
            this._stationMonitorCheckBox.Size = new System.Drawing.Size(183, 17);
            this._stationMonitorCheckBox.TabIndex = 2;
            this._stationMonitorCheckBox.Text = StringTable.ReadString(99016);
            this._stationMonitorCheckBox.UseVisualStyleBackColor = true;
            // 
            // _moveToRxHoldListCheckBox
            // 
            this._moveToRxHoldListCheckBox.AutoSize = true;
            this._moveToRxHoldListCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(99075), true));
            this._moveToRxHoldListCheckBox.Location = new System.Drawing.Point(7, 17);
            this._moveToRxHoldListCheckBox.Name = StringTable.ReadString(99120);
            this._moveToRxHoldListCheckBox.Size = new System.Drawing.Size(124, 17);
            this._moveToRxHoldListCheckBox.TabIndex = 0;
            this._moveToRxHoldListCheckBox.Text = StringTable.ReadString(99163);
            this._moveToRxHoldListCheckBox.UseVisualStyleBackColor = true;
            // 
            // _moveToTankListCheckBox
            // 
            this._moveToTankListCheckBox.AutoSize = true;
            this._moveToTankListCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(99200), true));
            this._moveToTankListCheckBox.Location = new System.Drawing.Point(7, 41);
            this._moveToTankListCheckBox.Name = StringTable.ReadString(99243);
            this._moveToTankListCheckBox.Size = new System.Drawing.Size(158, 17);
            this._moveToTankListCheckBox.TabIndex = 1;
            this._moveToTankListCheckBox.Text = StringTable.ReadString(99290);
            this._moveToTankListCheckBox.UseVisualStyleBackColor = true;
            // 
            // _groupBoxes1
            // 
            this._groupBoxes1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._groupBoxes1.Controls.Add(this._fileTransferStatusCheckBox);
            this._groupBoxes1.Controls.Add(this._mosaicManagerCheckBox);
            this._groupBoxes1.Controls.Add(this._rxStationEditCheckBox);
            this._groupBoxes1.Controls.Add(this._rxStationViewCheckBox);
            this._groupBoxes1.Controls.Add(this._txStationViewCheckBox);
            this._groupBoxes1.Controls.Add(this._rxStationEdgeMonitorCheckBox);
            this._groupBoxes1.Controls.Add(this._onlyShowRxTabCheckBox);
            this._groupBoxes1.Controls.Add(this._scheduleDeleteCheckBox);
            this._groupBoxes1.Controls.Add(this._recordEditCheckBox);
            this._groupBoxes1.Controls.Add(this._txStationEditCheckBox);
            this._groupBoxes1.Location = new System.Drawing.Point(2, 145);
            this._groupBoxes1.Name = StringTable.ReadString(99339);
            this._groupBoxes1.Size = new System.Drawing.Size(444, 96);
            this._groupBoxes1.TabIndex = 1;
            this._groupBoxes1.TabStop = false;
            this._groupBoxes1.Text = StringTable.ReadString(23174);
            // 
            // _fileTransferStatusCheckBox
            // 
            this._fileTransferStatusCheckBox.AutoSize = true;
            this._fileTransferStatusCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(99386), true));
            this._fileTransferStatusCheckBox.Location = new System.Drawing.Point(104, 65);
            this._fileTransferStatusCheckBox.Name = StringTable.ReadString(99433);
            this._fileTransferStatusCheckBox.Size = new System.Drawing.Size(118, 17);
            this._fileTransferStatusCheckBox.TabIndex = 9;
            this._fileTransferStatusCheckBox.Text = StringTable.ReadString(87220);
            this._fileTransferStatusCheckBox.UseVisualStyleBackColor = true;
            // 
            // _mosaicManagerCheckBox
            // 
            this._mosaicManagerCheckBox.AutoSize = true;
            this._mosaicManagerCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(99488), true));
            this._mosaicManagerCheckBox.Location = new System.Drawing.Point(6, 65);
            this._mosaicManagerCheckBox.Name = StringTable.ReadString(99531);
            this._mosaicManagerCheckBox.Size = new System.Drawing.Size(89, 17);
            this._mosaicManagerCheckBox.TabIndex = 8;
            this._mosaicManagerCheckBox.Text = StringTable.ReadString(99578);
            this._mosaicManagerCheckBox.UseVisualStyleBackColor = true;
            // 
            // _rxStationEditCheckBox
            // 
            this._rxStationEditCheckBox.AutoSize = true;
            this._rxStationEditCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(99605), true));
            this._rxStationEditCheckBox.Location = new System.Drawing.Point(201, 19);
            this._rxStationEditCheckBox.Name = StringTable.ReadString(99626);
            this._rxStationEditCheckBox.Size = new System.Drawing.Size(51, 17);
            this._rxStationEditCheckBox.TabIndex = 4;
            this._rxStationEditCheckBox.Text = StringTable.ReadString(86989);
            this._rxStationEditCheckBox.UseVisualStyleBackColor = true;
            // 
            // _rxStationViewCheckBox
            // 
            this._rxStationViewCheckBox.AutoSize = true;
            this._rxStationViewCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(99657), true));
            this._rxStationViewCheckBox.Location = new System.Drawing.Point(322, 19);
            this._rxStationViewCheckBox.Name = StringTable.ReadString(99686);
            this._rxStationViewCheckBox.Size = new System.Drawing.Size(96, 17);
            this._rxStationViewCheckBox.TabIndex = 6;
            this._rxStationViewCheckBox.Text = StringTable.ReadString(99725);
            this._rxStationViewCheckBox.UseVisualStyleBackColor = true;
            // 
            // _txStationViewCheckBox
            // 
            this._txStationViewCheckBox.AutoSize = true;
            this._txStationViewCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(99754), true));
            this._txStationViewCheckBox.Location = new System.Drawing.Point(322, 42);
            this._txStationViewCheckBox.Name = StringTable.ReadString(99803);
            this._txStationViewCheckBox.Size = new System.Drawing.Size(110, 17);
            this._txStationViewCheckBox.TabIndex = 7;
            this._txStationViewCheckBox.Text = StringTable.ReadString(99862);
            this._txStationViewCheckBox.UseVisualStyleBackColor = true;
            // 
            // _rxStationEdgeMonitorCheckBox
            // 
            this._rxStationEdgeMonitorCheckBox.AutoSize = true;
            this._rxStationEdgeMonitorCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(99901), true));
            this._rxStationEdgeMonitorCheckBox.Location = new System.Drawing.Point(201, 42);
            this._rxStationEdgeMonitorCheckBox.Name = StringTable.ReadString(99940);
            this._rxStationEdgeMonitorCheckBox.Size = new System.Drawing.Size(104, 17);
            this._rxStationEdgeMonitorCheckBox.TabIndex = 5;
            this._rxStationEdgeMonitorCheckBox.Text = StringTable.ReadString(87106);
            this._rxStationEdgeMonitorCheckBox.UseVisualStyleBackColor = true;
            // 
            // _onlyShowRxTabCheckBox
            // 
            this._onlyShowRxTabCheckBox.AutoSize = true;
            this._onlyShowRxTabCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(99991), true));
            this._onlyShowRxTabCheckBox.Location = new System.Drawing.Point(7, 19);
            this._onlyShowRxTabCheckBox.Name = StringTable.ReadString(100016);
            this._onlyShowRxTabCheckBox.Size = new System.Drawing.Size(55, 17);
            this._onlyShowRxTabCheckBox.TabIndex = 0;
            this._onlyShowRxTabCheckBox.Text = StringTable.ReadString(86945);
            this._onlyShowRxTabCheckBox.UseVisualStyleBackColor = true;
            // 
            // _scheduleDeleteCheckBox
            // 
            this._scheduleDeleteCheckBox.AutoSize = true;
            this._scheduleDeleteCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(100049), true));
            this._scheduleDeleteCheckBox.Location = new System.Drawing.Point(104, 42);
            this._scheduleDeleteCheckBox.Name = StringTable.ReadString(100076);
            this._scheduleDeleteCheckBox.Size = new System.Drawing.Size(73, 17);
            this._scheduleDeleteCheckBox.TabIndex = 3;
            this._scheduleDeleteCheckBox.Text = StringTable.ReadString(87000);
            this._scheduleDeleteCheckBox.UseVisualStyleBackColor = true;
            // 
            // _recordEditCheckBox
            // 
            this._recordEditCheckBox.AutoSize = true;
            this._recordEditCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(100113), true));
            this._recordEditCheckBox.Location = new System.Drawing.Point(104, 19);
            this._recordEditCheckBox.Name = StringTable.ReadString(100138);
            this._recordEditCheckBox.Size = new System.Drawing.Size(65, 17);
            this._recordEditCheckBox.TabIndex = 2;
            this._recordEditCheckBox.Text = StringTable.ReadString(87047);
            this._recordEditCheckBox.UseVisualStyleBackColor = true;
            // 
            // _txStationEditCheckBox
            // 
            this._txStationEditCheckBox.AutoSize = true;
            this._txStationEditCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(100173), true));
            this._txStationEditCheckBox.Location = new System.Drawing.Point(7, 42);
            this._txStationEditCheckBox.Name = StringTable.ReadString(100194);
            this._txStationEditCheckBox.Size = new System.Drawing.Size(53, 17);
            this._txStationEditCheckBox.TabIndex = 1;
            this._txStationEditCheckBox.Text = StringTable.ReadString(87036);
            this._txStationEditCheckBox.UseVisualStyleBackColor = true;
            // 
            // _groupBoxes
            // 
            this._groupBoxes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._groupBoxes.Controls.Add(this._txReportPermissionCheckBox);
            this._groupBoxes.Controls.Add(this._strategyEngineCheckBox);
            this._groupBoxes.Controls.Add(this._stationInformationCheckBox);
            this._groupBoxes.Controls.Add(this._stationLRITDataDistributionCheckBox);
            this._groupBoxes.Controls.Add(this._metadataPermissionCheckBox);
            this._groupBoxes.Controls.Add(this._onlyShowTxTabCheckBox);
            this._groupBoxes.Controls.Add(this._moveToCompleteCheckBox);
            this._groupBoxes.Controls.Add(this._moveToHoldCheckBox);
            this._groupBoxes.Controls.Add(this._moveToTxHoldCheckBox);
            this._groupBoxes.Controls.Add(this._metadataTransmitCheckBox);
            this._groupBoxes.Controls.Add(this._stationLoggingCheckBox);
            this._groupBoxes.Controls.Add(this._cadenceMonitorCheckBox);
            this._groupBoxes.Controls.Add(this._digVassMonitorCheckBox);
            this._groupBoxes.Controls.Add(this._EventMonitorCheckBox);
            this._groupBoxes.Controls.Add(this._LrigsConfigCheckBox);
            this._groupBoxes.Controls.Add(this._LRITConfigCheckBox);
            this._groupBoxes.Controls.Add(this._rxReportCheckBox);
            this._groupBoxes.Controls.Add(this._optionScheduleCheckBox);
            this._groupBoxes.Controls.Add(this._metadataDeleteCheckBox);
            this._groupBoxes.Location = new System.Drawing.Point(3, 3);
            this._groupBoxes.Name = StringTable.ReadString(100225);
            this._groupBoxes.Size = new System.Drawing.Size(444, 136);
            this._groupBoxes.TabIndex = 1;
            this._groupBoxes.TabStop = false;
            this._groupBoxes.Text = StringTable.ReadString(100260);
            // 
            // _txReportPermissionCheckBox
            // 
            this._txReportPermissionCheckBox.AutoSize = true;
            this._txReportPermissionCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(100291), true));
            this._txReportPermissionCheckBox.Location = new System.Drawing.Point(334, 88);
            this._txReportPermissionCheckBox.Name = StringTable.ReadString(100332);
            this._txReportPermissionCheckBox.Size = new System.Drawing.Size(136, 17);
            this._txReportPermissionCheckBox.TabIndex = 17;
            this._txReportPermissionCheckBox.Text = StringTable.ReadString(100377);
            this._txReportPermissionCheckBox.UseVisualStyleBackColor = true;
            // 
            // _strategyEngineCheckBox
            // 
            this._strategyEngineCheckBox.AutoSize = true;
            this._strategyEngineCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(100418), true));
            this._strategyEngineCheckBox.Location = new System.Drawing.Point(334, 66);
            this._strategyEngineCheckBox.Name = StringTable.ReadString(100451);
            this._strategyEngineCheckBox.Size = new System.Drawing.Size(108, 17);
            this._strategyEngineCheckBox.TabIndex = 16;
            this._strategyEngineCheckBox.Text = StringTable.ReadString(100488);
            this._strategyEngineCheckBox.UseVisualStyleBackColor = true;
            // 
            // _stationInformationCheckBox
            // 
            this._stationInformationCheckBox.AutoSize = true;
            this._stationInformationCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(100519), true));
            this._stationInformationCheckBox.Location = new System.Drawing.Point(6, 111);
            this._stationInformationCheckBox.Name = StringTable.ReadString(100560);
            this._stationInformationCheckBox.Size = new System.Drawing.Size(122, 17);
            this._stationInformationCheckBox.TabIndex = 15;
            this._stationInformationCheckBox.Text = StringTable.ReadString(100605);
            this._stationInformationCheckBox.UseVisualStyleBackColor = true;
            // 
            // _stationLRITDataDistributionCheckBox
            // 
            this._stationLRITDataDistributionCheckBox.AutoSize = true;
            this._stationLRITDataDistributionCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(100644), true));
            this._stationLRITDataDistributionCheckBox.Location = new System.Drawing.Point(6, 88);
            this._stationLRITDataDistributionCheckBox.Name = StringTable.ReadString(100679);
            this._stationLRITDataDistributionCheckBox.Size = new System.Drawing.Size(103, 17);
            this._stationLRITDataDistributionCheckBox.TabIndex = 4;
            this._stationLRITDataDistributionCheckBox.Text = StringTable.ReadString(100718);
            this._stationLRITDataDistributionCheckBox.UseVisualStyleBackColor = true;
            // 
            // _metadataPermissionCheckBox
            // 
            this._metadataPermissionCheckBox.AutoSize = true;
            this._metadataPermissionCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(100751), true));
            this._metadataPermissionCheckBox.Location = new System.Drawing.Point(230, 19);
            this._metadataPermissionCheckBox.Name = StringTable.ReadString(100794);
            this._metadataPermissionCheckBox.Size = new System.Drawing.Size(80, 17);
            this._metadataPermissionCheckBox.TabIndex = 9;
            this._metadataPermissionCheckBox.Text = StringTable.ReadString(26738);
            this._metadataPermissionCheckBox.UseVisualStyleBackColor = true;
            // 
            // _onlyShowTxTabCheckBox
            // 
            this._onlyShowTxTabCheckBox.AutoSize = true;
            this._onlyShowTxTabCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(100827), true));
            this._onlyShowTxTabCheckBox.Location = new System.Drawing.Point(6, 19);
            this._onlyShowTxTabCheckBox.Name = StringTable.ReadString(100858);
            this._onlyShowTxTabCheckBox.Size = new System.Drawing.Size(59, 17);
            this._onlyShowTxTabCheckBox.TabIndex = 0;
            this._onlyShowTxTabCheckBox.Text = StringTable.ReadString(100887);
            this._onlyShowTxTabCheckBox.UseVisualStyleBackColor = true;
            // 
            // _moveToCompleteCheckBox
            // 
            this._moveToCompleteCheckBox.AutoSize = true;
            this._moveToCompleteCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(100900), true));
            this._moveToCompleteCheckBox.Location = new System.Drawing.Point(230, 42);
            this._moveToCompleteCheckBox.Name = StringTable.ReadString(100935);
            this._moveToCompleteCheckBox.Size = new System.Drawing.Size(100, 17);
            this._moveToCompleteCheckBox.TabIndex = 10;
            this._moveToCompleteCheckBox.Text = StringTable.ReadString(31712);
            this._moveToCompleteCheckBox.UseVisualStyleBackColor = true;
            // 
            // _moveToHoldCheckBox
            // 
            this._moveToHoldCheckBox.AutoSize = true;
            this._moveToHoldCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(100968), true));
            this._moveToHoldCheckBox.Location = new System.Drawing.Point(334, 42);
            this._moveToHoldCheckBox.Name = StringTable.ReadString(101001);
            this._moveToHoldCheckBox.Size = new System.Drawing.Size(102, 17);
            this._moveToHoldCheckBox.TabIndex = 14;
            this._moveToHoldCheckBox.Text = StringTable.ReadString(101038);
            this._moveToHoldCheckBox.UseVisualStyleBackColor = true;
            // 
            // _moveToTxHoldCheckBox
            // 
            this._moveToTxHoldCheckBox.AutoSize = true;
            this._moveToTxHoldCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(101069), true));
            this._moveToTxHoldCheckBox.Location = new System.Drawing.Point(334, 19);
            this._moveToTxHoldCheckBox.Name = StringTable.ReadString(101102);
            this._moveToTxHoldCheckBox.Size = new System.Drawing.Size(77, 17);
            this._moveToTxHoldCheckBox.TabIndex = 13;
            this._moveToTxHoldCheckBox.Text = StringTable.ReadString(101131);
            this._moveToTxHoldCheckBox.UseVisualStyleBackColor = true;
            // 
            // _metadataTransmitCheckBox
            // 
            this._metadataTransmitCheckBox.AutoSize = true;
            this._metadataTransmitCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(101152), true));
            this._metadataTransmitCheckBox.Location = new System.Drawing.Point(129, 111);
            this._metadataTransmitCheckBox.Name = StringTable.ReadString(101193);
            this._metadataTransmitCheckBox.Size = new System.Drawing.Size(61, 17);
            this._metadataTransmitCheckBox.TabIndex = 8;
            this._metadataTransmitCheckBox.Text = StringTable.ReadString(26962);
            this._metadataTransmitCheckBox.UseVisualStyleBackColor = true;
            // 
            // _stationLoggingCheckBox
            // 
            this._stationLoggingCheckBox.AutoSize = true;
            this._stationLoggingCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(101218), true));
            this._stationLoggingCheckBox.Location = new System.Drawing.Point(230, 111);
            this._stationLoggingCheckBox.Name = StringTable.ReadString(101269);
            this._stationLoggingCheckBox.Size = new System.Drawing.Size(127, 17);
            this._stationLoggingCheckBox.TabIndex = 12;
            this._stationLoggingCheckBox.Text = StringTable.ReadString(101302);
            this._stationLoggingCheckBox.UseVisualStyleBackColor = true;
            // 
            // _cadenceMonitorCheckBox
            // 
            this._cadenceMonitorCheckBox.AutoSize = true;
            this._cadenceMonitorCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(101337), true));
            this._cadenceMonitorCheckBox.Location = new System.Drawing.Point(230, 88);
            this._cadenceMonitorCheckBox.Name = StringTable.ReadString(101370);
            this._cadenceMonitorCheckBox.Size = new System.Drawing.Size(80, 17);
            this._cadenceMonitorCheckBox.TabIndex = 12;
            this._cadenceMonitorCheckBox.Text = StringTable.ReadString(101401);
            this._cadenceMonitorCheckBox.UseVisualStyleBackColor = true;
            // 
            // _digVassMonitorCheckBox
            // 
            this._digVassMonitorCheckBox.AutoSize = true;
            this._digVassMonitorCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(101424), true));
            this._digVassMonitorCheckBox.Location = new System.Drawing.Point(230, 65);
            this._digVassMonitorCheckBox.Name = StringTable.ReadString(101455);
            this._digVassMonitorCheckBox.Size = new System.Drawing.Size(78, 17);
            this._digVassMonitorCheckBox.TabIndex = 11;
            this._digVassMonitorCheckBox.Text = StringTable.ReadString(101484);
            this._digVassMonitorCheckBox.UseVisualStyleBackColor = true;
            // 
            // _EventMonitorCheckBox
            // 
            this._EventMonitorCheckBox.AutoSize = true;
            this._EventMonitorCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(101505), true));
            this._EventMonitorCheckBox.Location = new System.Drawing.Point(129, 19);
            this._EventMonitorCheckBox.Name = StringTable.ReadString(101536);
            this._EventMonitorCheckBox.Size = new System.Drawing.Size(101, 17);
            this._EventMonitorCheckBox.TabIndex = 3;
            this._EventMonitorCheckBox.Text = StringTable.ReadString(26580);
            this._EventMonitorCheckBox.UseVisualStyleBackColor = true;
            // 
            // _LrigsConfigCheckBox
            // 
            this._LrigsConfigCheckBox.AutoSize = true;
            this._LrigsConfigCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(101565), true));
            this._LrigsConfigCheckBox.Location = new System.Drawing.Point(6, 65);
            this._LrigsConfigCheckBox.Name = StringTable.ReadString(101586);
            this._LrigsConfigCheckBox.Size = new System.Drawing.Size(66, 17);
            this._LrigsConfigCheckBox.TabIndex = 2;
            this._LrigsConfigCheckBox.Text = StringTable.ReadString(101611);
            this._LrigsConfigCheckBox.UseVisualStyleBackColor = true;
            // 
            // _LRITConfigCheckBox
            // 
            this._LRITConfigCheckBox.AutoSize = true;
            this._LRITConfigCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(101628), true));
            this._LRITConfigCheckBox.Location = new System.Drawing.Point(129, 88);
            this._LRITConfigCheckBox.Name = StringTable.ReadString(101653);
            this._LRITConfigCheckBox.Size = new System.Drawing.Size(57, 17);
            this._LRITConfigCheckBox.TabIndex = 7;
            this._LRITConfigCheckBox.Text = StringTable.ReadString(45953);
            this._LRITConfigCheckBox.UseVisualStyleBackColor = true;
            // 
            // _rxReportCheckBox
            // 
            this._rxReportCheckBox.AutoSize = true;
            this._rxReportCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(101676), true));
            this._rxReportCheckBox.Location = new System.Drawing.Point(129, 42);
            this._rxReportCheckBox.Name = StringTable.ReadString(101709);
            this._rxReportCheckBox.Size = new System.Drawing.Size(70, 17);
            this._rxReportCheckBox.TabIndex = 5;
            this._rxReportCheckBox.Text = StringTable.ReadString(101734);
            this._rxReportCheckBox.UseVisualStyleBackColor = true;
            // 
            // _optionScheduleCheckBox
            // 
            this._optionScheduleCheckBox.AutoSize = true;
            this._optionScheduleCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(101751), true));
            this._optionScheduleCheckBox.Location = new System.Drawing.Point(129, 65);
            this._optionScheduleCheckBox.Name = StringTable.ReadString(101790);
            this._optionScheduleCheckBox.Size = new System.Drawing.Size(67, 17);
            this._optionScheduleCheckBox.TabIndex = 6;
            this._optionScheduleCheckBox.Text = StringTable.ReadString(101815);
            this._optionScheduleCheckBox.UseVisualStyleBackColor = true;
            // 
            // _metadataDeleteCheckBox
            // 
            this._metadataDeleteCheckBox.AutoSize = true;
            this._metadataDeleteCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(101832), true));
            this._metadataDeleteCheckBox.Location = new System.Drawing.Point(6, 42);
            this._metadataDeleteCheckBox.Name = StringTable.ReadString(101855);
            this._metadataDeleteCheckBox.Size = new System.Drawing.Size(50, 17);
            this._metadataDeleteCheckBox.TabIndex = 1;
            this._metadataDeleteCheckBox.Text = StringTable.ReadString(101882);
            this._metadataDeleteCheckBox.UseVisualStyleBackColor = true;
            // 
            // _eventsMonitorCheckBox
            // 
            this._eventsMonitorCheckBox.AutoSize = true;
            this._eventsMonitorCheckBox.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(4628), this._dbUserBindingSource, StringTable.ReadString(101893), true));
            this._eventsMonitorCheckBox.Location = new System.Drawing.Point(7, 64);
            this._eventsMonitorCheckBox.Name = StringTable.ReadString(101926);
            this._eventsMonitorCheckBox.Size = new System.Drawing.Size(125, 17);
            this._eventsMonitorCheckBox.TabIndex = 5;
            this._eventsMonitorCheckBox.Text = StringTable.ReadString(101963);
            this._eventsMonitorCheckBox.UseVisualStyleBackColor = true;
            // 
            // BureauUserEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.usersTab);
            this.Name = StringTable.ReadString(102000);
            this.Size = new System.Drawing.Size(454, 368);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueBureau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dbUserBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bureauBindingSource)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usersTab)).EndInit();
            this.usersTab.ResumeLayout(false);
            this.userProfileTab.ResumeLayout(false);
            this.userPermissionTab.ResumeLayout(false);
            this._groupBoxes2.ResumeLayout(false);
            this._groupBoxes2.PerformLayout();
            this._groupBoxes1.ResumeLayout(false);
            this._groupBoxes1.PerformLayout();
            this._groupBoxes.ResumeLayout(false);
            this._groupBoxes.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbUserID;
        /// <summary>
        /// Holds the DBUser being edited; every profile and permission editor binds here.
        /// </summary>
        private System.Windows.Forms.BindingSource _dbUserBindingSource;
        private System.Windows.Forms.TextBox tbEmail;
        private System.Windows.Forms.TextBox tbPhone;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Included in the constructor's permission scan, unlike the other profile-tab boxes.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_Administrator;
        private System.Windows.Forms.Button btnPasswordChange;
        private System.Windows.Forms.CheckBox _chkboxShowViewStation;
        private System.Windows.Forms.CheckBox _isAvailableCheckBox;
        private DevExpress.XtraTab.XtraTabControl usersTab;
        private DevExpress.XtraTab.XtraTabPage userProfileTab;
        private DevExpress.XtraTab.XtraTabPage userPermissionTab;
        /// <summary>
        /// One of the three permission group boxes whose child check boxes the constructor scans.
        /// </summary>
        private System.Windows.Forms.GroupBox _groupBoxes;
        private System.Windows.Forms.CheckBox _metadataDeleteCheckBox;
        private System.Windows.Forms.CheckBox _optionScheduleCheckBox;
        private System.Windows.Forms.CheckBox _rxReportCheckBox;
        private System.Windows.Forms.CheckBox _LRITConfigCheckBox;
        private System.Windows.Forms.CheckBox _LrigsConfigCheckBox;
        private System.Windows.Forms.CheckBox _EventMonitorCheckBox;
        private System.Windows.Forms.CheckBox _cadenceMonitorCheckBox;
        private System.Windows.Forms.CheckBox _digVassMonitorCheckBox;
        private System.Windows.Forms.CheckBox _metadataTransmitCheckBox;
        private System.Windows.Forms.GroupBox _groupBoxes1;
        private System.Windows.Forms.CheckBox _moveToHoldCheckBox;
        private System.Windows.Forms.CheckBox _moveToTxHoldCheckBox;
        private System.Windows.Forms.CheckBox _moveToRxHoldListCheckBox;
        private System.Windows.Forms.CheckBox _moveToTankListCheckBox;
        private System.Windows.Forms.CheckBox _moveToCompleteCheckBox;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.LookUpEdit lueBureau;
        /// <summary>
        /// Feeds the bureau lookup; Reload sets its list.
        /// </summary>
        private System.Windows.Forms.BindingSource _bureauBindingSource;
        private System.Windows.Forms.CheckBox _onlyShowTxTabCheckBox;
        private System.Windows.Forms.CheckBox _onlyShowRxTabCheckBox;
        private System.Windows.Forms.CheckBox _scheduleDeleteCheckBox;
        private System.Windows.Forms.CheckBox _recordEditCheckBox;
        private System.Windows.Forms.CheckBox _txStationEditCheckBox;
        private System.Windows.Forms.GroupBox _groupBoxes2;
        private System.Windows.Forms.CheckBox _rxStationEditCheckBox;
        private System.Windows.Forms.CheckBox _rxStationViewCheckBox;
        private System.Windows.Forms.CheckBox _txStationViewCheckBox;
        private System.Windows.Forms.CheckBox _rxStationEdgeMonitorCheckBox;
        private System.Windows.Forms.CheckBox _stationLRITDataDistributionCheckBox;
        private System.Windows.Forms.CheckBox _metadataPermissionCheckBox;
        private System.Windows.Forms.CheckBox _stationMonitorCheckBox;
        private System.Windows.Forms.CheckBox _stationInformationCheckBox;
        private System.Windows.Forms.CheckBox _rxReportPermissionCheckBox;
        private System.Windows.Forms.CheckBox _stationLoggingCheckBox;
        private System.Windows.Forms.CheckBox _txReportPermissionCheckBox;
        private System.Windows.Forms.CheckBox _strategyEngineCheckBox;
        private System.Windows.Forms.CheckBox _mosaicManagerCheckBox;
        private System.Windows.Forms.CheckBox _fileTransferStatusCheckBox;
        private System.Windows.Forms.CheckBox _eventsMonitorCheckBox;
        #endregion
    }
}

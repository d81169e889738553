namespace LogViewer
{
    partial class SelectableView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.BindingSource sTUSummaryBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colPosition;
        private DevExpress.XtraGrid.Columns.GridColumn colMachine;
        private DevExpress.XtraGrid.Columns.GridColumn colground;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSTU;
        private DevExpress.XtraGrid.Columns.GridColumn colNetworkID;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colServiceInterval;
        private DevExpress.XtraGrid.Columns.GridColumn colSignalStrength;
        private DevExpress.XtraGrid.Columns.GridColumn colPathStates;
        private DevExpress.XtraGrid.Columns.GridColumn colLastReportPathInCmd;
        private DevExpress.XtraGrid.Columns.GridColumn colServiceDateCommand;
        private DevExpress.XtraGrid.Columns.GridColumn colFlags;
        private DevExpress.XtraGrid.Columns.GridColumn colRouterStatus;
        private DevExpress.XtraGrid.GridControl gridControlSTU;
        private DevExpress.XtraGrid.Columns.GridColumn colServerRefresh;
        private DevExpress.XtraGrid.Columns.GridColumn colSTU;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraGrid.Columns.GridColumn colMonitoringState;
        private DevExpress.XtraGrid.Columns.GridColumn colPositionVisible;
        private DevExpress.XtraGrid.Columns.GridColumn colInstallationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPrimarySimIccid;
        private DevExpress.XtraGrid.Columns.GridColumn colLastInetCheck;
        private DevExpress.XtraGrid.Columns.GridColumn colLastWANCheck;
        private DevExpress.XtraGrid.Columns.GridColumn colReportActSet;
        private DevExpress.XtraGrid.Columns.GridColumn colOfficeEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colLANDetail;
        private DevExpress.XtraGrid.Columns.GridColumn colCompany;
        private DevExpress.XtraGrid.Columns.GridColumn colApplication;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        private DevExpress.XtraGrid.Columns.GridColumn colActiveSim;
        private DevExpress.XtraGrid.Columns.GridColumn colSecondarySimIccid;
        private DevExpress.XtraGrid.Columns.GridColumn colNextMsgu;
        private DevExpress.XtraGrid.Columns.GridColumn colShield;




#region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sTUSummaryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colPosition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMachine = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colground = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridViewSTU = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSTU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNetworkID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colServiceInterval = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMonitoringState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSignalStrength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPathStates = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colServerRefresh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPositionVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastReportPathInCmd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colServiceDateCommand = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFlags = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRouterStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInstallationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrimarySimIccid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastInetCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastWANCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReportActSet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOfficeEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLANDetail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApplication = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActiveSim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNextMsgu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSecondarySimIccid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControlSTU = new DevExpress.XtraGrid.GridControl();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.colShield = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.sTUSummaryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSTU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSTU)).BeginInit();
            this.SuspendLayout();
            // 
            // sTUSummaryBindingSource
            // 
            this.sTUSummaryBindingSource.DataSource = typeof(MIPCommon.SharedTypes.STUSummary);
            // 
            // colPosition
            // 
            this.colPosition.Caption = global::MIPClient.MIPResource.Misc_Position;
            this.colPosition.FieldName = "ExpireIn";
            this.colPosition.Name = "colPosition";
            this.colPosition.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colPosition.Visible = true;
            this.colPosition.VisibleIndex = 9;
            // 
            // colMachine
            // 
            this.colMachine.Caption = global::MIPClient.MIPResource.Misc_Machine;
            this.colMachine.FieldName = "MachineID";
            this.colMachine.Name = "colMachine";
            this.colMachine.Visible = true;
            this.colMachine.VisibleIndex = 10;
            // 
            // colground
            // 
            this.colground.Caption = global::MIPClient.MIPResource.Misc_Groud;
            this.colground.FieldName = "GroundStationID";
            this.colground.Name = "colground";
            this.colground.Visible = true;
            this.colground.VisibleIndex = 11;
            // 
            // gridViewSTU
            // 
            this.gridViewSTU.Appearance.EvenRow.BackColor = System.Drawing.Color.Ivory;
            this.gridViewSTU.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewSTU.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridViewSTU.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSTU,
            this.colNetworkID,
            this.colName,
            this.colServiceInterval,
            this.colMonitoringState,
            this.colSignalStrength,
            this.colPathStates,
            this.colServerRefresh,
            this.colPositionVisible,
            this.colLastReportPathInCmd,
            this.colServiceDateCommand,
            this.colNotes,
            this.colFlags,
            this.colRouterStatus,
            this.colInstallationDate,
            this.colPrimarySimIccid,
            this.colLastInetCheck,
            this.colLastWANCheck,
            this.colReportActSet,
            this.colOfficeEmail,
            this.colLANDetail,
            this.colCompany,
            this.colApplication,
            this.colActiveSim,
            this.colNextMsgu,
            this.colSecondarySimIccid,
            this.colShield});
            this.gridViewSTU.CustomizationFormBounds = new System.Drawing.Rectangle(563, 405, 208, 191);
            this.gridViewSTU.GridControl = this.gridControlSTU;
            this.gridViewSTU.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "")});
            this.gridViewSTU.Name = "gridViewSTU";
            this.gridViewSTU.OptionsBehavior.Editable = false;
            this.gridViewSTU.OptionsFilter.UseNewCustomFilterDialog = true;
            this.gridViewSTU.OptionsSelection.MultiSelect = true;
            this.gridViewSTU.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewSTU.OptionsView.ShowAutoFilterRow = true;
            this.gridViewSTU.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSTU, DevExpress.Data.ColumnSortOrder.Descending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colNetworkID, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewSTU.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewSTU_CustomDrawCell);
            this.gridViewSTU.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewSTU_PopupMenuShowing);
            this.gridViewSTU.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewSTU_SelectionChanged);
            this.gridViewSTU.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.gridViewSTU_CustomRowFilter);
            // 
            // colSTU
            // 
            this.colSTU.Caption = FenreDex.FenreDexResources.STUTypeSTU;
            this.colSTU.FieldName = StringTable.ReadString(18086);
            this.colSTU.Name = "colSTU";
            this.colSTU.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colSTU.Visible = true;
            this.colSTU.VisibleIndex = 0;
            this.colSTU.Width = 35;
            // 
            // colNetworkID
            // 
            this.colNetworkID.Caption = MIPClient.MIPResource.Misc_NetworkId;
            this.colNetworkID.FieldName = "DBStu.NetworkID";
            this.colNetworkID.Name = "colNetworkID";
            this.colNetworkID.OptionsColumn.AllowEdit = false;
            this.colNetworkID.OptionsColumn.AllowFocus = false;
            this.colNetworkID.OptionsColumn.ReadOnly = true;
            this.colNetworkID.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colNetworkID.Visible = true;
            this.colNetworkID.VisibleIndex = 1;
            this.colNetworkID.Width = 37;
            // 
            // colName
            // 
            this.colName.Caption = StringTable.ReadString(18171);
            this.colName.FieldName = StringTable.ReadString(492);
            this.colName.Name = StringTable.ReadString(507);
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowFocus = false;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 6;
            this.colName.Width = 61;
            // 
            // colServiceInterval
            // 
            this.colServiceInterval.Caption = MIPClient.MIPResource.Misc_MeteorInterval;
            this.colServiceInterval.FieldName = "MeteorInterval";
            this.colServiceInterval.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colServiceInterval.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DisplayText;
            this.colServiceInterval.Name = "colServiceInterval";
            this.colServiceInterval.OptionsColumn.AllowEdit = false;
            this.colServiceInterval.OptionsColumn.AllowFocus = false;
            this.colServiceInterval.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colServiceInterval.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colServiceInterval.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colServiceInterval.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.colServiceInterval.Visible = true;
            this.colServiceInterval.VisibleIndex = 7;
            this.colServiceInterval.Width = 42;
            // 
            // colMonitoringState
            // 
            this.colMonitoringState.Caption = StringTable.ReadString(18243);
            this.colMonitoringState.FieldName = StringTable.ReadString(18256);
            this.colMonitoringState.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colMonitoringState.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DisplayText;
            this.colMonitoringState.Name = StringTable.ReadString(18281);
            this.colMonitoringState.OptionsColumn.AllowEdit = false;
            this.colMonitoringState.OptionsColumn.AllowFocus = false;
            this.colMonitoringState.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colMonitoringState.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colMonitoringState.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colMonitoringState.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.colMonitoringState.Visible = true;
            this.colMonitoringState.VisibleIndex = 5;
            this.colMonitoringState.Width = 51;
            // 
            // colSignalStrength
            // 
            this.colSignalStrength.Caption = MIPClient.MIPResource.Misc_Signal;
            this.colSignalStrength.FieldName = "SignalStrength";
            this.colSignalStrength.MinWidth = 50;
            this.colSignalStrength.Name = "colSignalStrength";
            this.colSignalStrength.OptionsColumn.AllowEdit = false;
            this.colSignalStrength.OptionsColumn.AllowFocus = false;
            this.colSignalStrength.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colSignalStrength.OptionsColumn.ReadOnly = true;
            this.colSignalStrength.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colSignalStrength.Visible = true;
            this.colSignalStrength.VisibleIndex = 8;
            this.colSignalStrength.Width = 50;
            // 
            // colPathStates
            // 
            this.colPathStates.Caption = MIPClient.MIPResource.Misc_PathStatus;
            this.colPathStates.FieldName = "PathState";
            this.colPathStates.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colPathStates.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DisplayText;
            this.colPathStates.MinWidth = 100;
            this.colPathStates.Name = "colPathStates";
            this.colPathStates.OptionsColumn.AllowEdit = false;
            this.colPathStates.OptionsColumn.AllowFocus = false;
            this.colPathStates.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colPathStates.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colPathStates.OptionsColumn.FixedWidth = true;
            this.colPathStates.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colPathStates.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.colPathStates.Visible = true;
            this.colPathStates.VisibleIndex = 9;
            this.colPathStates.Width = 113;
            // 
            // colServerRefresh
            // 
            this.colServerRefresh.Caption = ".";
            this.colServerRefresh.FieldName = StringTable.ReadString(18489);
            this.colServerRefresh.MinWidth = 80;
            this.colServerRefresh.Name = "colServerRefresh";
            this.colServerRefresh.Visible = true;
            this.colServerRefresh.VisibleIndex = 10;
            this.colServerRefresh.Width = 80;
            // 
            // colPositionVisible
            // 
            this.colPositionVisible.Caption = StringTable.ReadString(17732);
            this.colPositionVisible.FieldName = StringTable.ReadString(17759);
            this.colPositionVisible.Name = StringTable.ReadString(18553);
            this.colPositionVisible.OptionsColumn.AllowEdit = false;
            this.colPositionVisible.OptionsColumn.AllowFocus = false;
            this.colPositionVisible.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colPositionVisible.Visible = true;
            this.colPositionVisible.VisibleIndex = 2;
            this.colPositionVisible.Width = 51;
            // 
            // colLastReportPathInCmd
            // 
            this.colLastReportPathInCmd.Caption = StringTable.ReadString(18598);
            this.colLastReportPathInCmd.FieldName = StringTable.ReadString(18625);
            this.colLastReportPathInCmd.Name = StringTable.ReadString(18662);
            this.colLastReportPathInCmd.OptionsColumn.AllowEdit = false;
            this.colLastReportPathInCmd.OptionsColumn.AllowFocus = false;
            this.colLastReportPathInCmd.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colLastReportPathInCmd.Width = 73;
            // 
            // colServiceDateCommand
            // 
            this.colServiceDateCommand.Caption = StringTable.ReadString(18707);
            this.colServiceDateCommand.FieldName = StringTable.ReadString(18732);
            this.colServiceDateCommand.Name = StringTable.ReadString(18767);
            this.colServiceDateCommand.OptionsColumn.AllowEdit = false;
            this.colServiceDateCommand.OptionsColumn.AllowFocus = false;
            this.colServiceDateCommand.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colServiceDateCommand.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colServiceDateCommand.Width = 111;
            // 
            // colNotes
            // 
            this.colNotes.Caption = StringTable.ReadString(18810);
            this.colNotes.FieldName = StringTable.ReadString(18821);
            this.colNotes.Name = StringTable.ReadString(18866);
            this.colNotes.OptionsColumn.AllowEdit = false;
            this.colNotes.OptionsColumn.AllowFocus = false;
            this.colNotes.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colNotes.Visible = true;
            this.colNotes.VisibleIndex = 3;
            // 
            // colFlags
            // 
            this.colFlags.Caption = StringTable.ReadString(18883);
            this.colFlags.FieldName = StringTable.ReadString(18892);
            this.colFlags.Name = StringTable.ReadString(18927);
            this.colFlags.OptionsColumn.AllowEdit = false;
            this.colFlags.OptionsColumn.AllowFocus = false;
            this.colFlags.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colFlags.Width = 25;
            // 
            // colRouterStatus
            // 
            this.colRouterStatus.Caption = StringTable.ReadString(18948);
            this.colRouterStatus.FieldName = StringTable.ReadString(18963);
            this.colRouterStatus.Name = StringTable.ReadString(18996);
            this.colRouterStatus.OptionsColumn.AllowEdit = false;
            this.colRouterStatus.OptionsColumn.AllowFocus = false;
            this.colRouterStatus.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colRouterStatus.Visible = true;
            this.colRouterStatus.VisibleIndex = 4;
            this.colRouterStatus.Width = 24;
            // 
            // colInstallationDate
            // 
            this.colInstallationDate.Caption = StringTable.ReadString(19023);
            this.colInstallationDate.FieldName = StringTable.ReadString(19056);
            this.colInstallationDate.Name = StringTable.ReadString(19105);
            this.colInstallationDate.Width = 35;
            // 
            // colPrimarySimIccid
            // 
            this.colPrimarySimIccid.Caption = StringTable.ReadString(19140);
            this.colPrimarySimIccid.FieldName = StringTable.ReadString(19195);
            this.colPrimarySimIccid.Name = StringTable.ReadString(19236);
            this.colPrimarySimIccid.Width = 43;
            // 
            // colLastInetCheck
            // 
            this.colLastInetCheck.Caption = StringTable.ReadString(19281);
            this.colLastInetCheck.FieldName = StringTable.ReadString(19302);
            this.colLastInetCheck.Name = StringTable.ReadString(19349);
            this.colLastInetCheck.Width = 27;
            // 
            // colLastWANCheck
            // 
            this.colLastWANCheck.Caption = StringTable.ReadString(19384);
            this.colLastWANCheck.FieldName = StringTable.ReadString(19413);
            this.colLastWANCheck.Name = StringTable.ReadString(19458);
            this.colLastWANCheck.Width = 60;
            // 
            // colReportActSet
            // 
            this.colReportActSet.Caption = StringTable.ReadString(19489);
            this.colReportActSet.FieldName = StringTable.ReadString(19548);
            this.colReportActSet.Name = StringTable.ReadString(19615);
            // 
            // colOfficeEmail
            // 
            this.colOfficeEmail.Caption = StringTable.ReadString(19668);
            this.colOfficeEmail.FieldName = StringTable.ReadString(19723);
            this.colOfficeEmail.Name = StringTable.ReadString(19786);
            // 
            // colLANDetail
            // 
            this.colLANDetail.Caption = StringTable.ReadString(19835);
            this.colLANDetail.FieldName = StringTable.ReadString(19870);
            this.colLANDetail.Name = StringTable.ReadString(19935);
            // 
            // colCompany
            // 
            this.colCompany.Caption = StringTable.ReadString(19988);
            this.colCompany.FieldName = StringTable.ReadString(20049);
            this.colCompany.Name = StringTable.ReadString(20166);
            // 
            // colApplication
            // 
            this.colApplication.Caption = StringTable.ReadString(20225);
            this.colApplication.FieldName = StringTable.ReadString(20286);
            this.colApplication.Name = StringTable.ReadString(20403);
            // 
            // colActiveSim
            // 
            this.colActiveSim.Caption = StringTable.ReadString(20462);
            this.colActiveSim.FieldName = StringTable.ReadString(20483);
            this.colActiveSim.Name = StringTable.ReadString(20520);
            // 
            // colNextMsgu
            // 
            this.colNextMsgu.Caption = StringTable.ReadString(20545);
            this.colNextMsgu.FieldName = StringTable.ReadString(20568);
            this.colNextMsgu.Name = StringTable.ReadString(20601);
            // 
            // colSecondarySimIccid
            // 
            this.colSecondarySimIccid.Caption = StringTable.ReadString(20628);
            this.colSecondarySimIccid.FieldName = StringTable.ReadString(20667);
            this.colSecondarySimIccid.Name = StringTable.ReadString(20714);
            // 
            // gridControlSTU
            // 
            this.gridControlSTU.DataSource = this.sTUSummaryBindingSource;
            this.gridControlSTU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSTU.Location = new System.Drawing.Point(0, 0);
            this.gridControlSTU.MainView = this.gridViewSTU;
            this.gridControlSTU.Name = "gridControlSTU";
            this.gridControlSTU.Size = new System.Drawing.Size(873, 367);
            this.gridControlSTU.TabIndex = 1;
            this.gridControlSTU.ToolTipController = this.toolTipController1;
            this.gridControlSTU.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSTU});
            this.gridControlSTU.DoubleClick += new System.EventHandler(this.gridControlSTU_DoubleClick);
            // 
            // toolTipController1
            // 
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.gridControlSTU_ToolTipControlGetActiveObjectInfo);
            // 
            // colShield
            // 
            this.colShield.Caption = StringTable.ReadString(20784);
            this.colShield.FieldName = StringTable.ReadString(20825);
            this.colShield.Name = StringTable.ReadString(20874);
            // 
            // SelectableView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControlSTU);
            this.Name = "MonitoringGridControl";
            this.Size = new System.Drawing.Size(873, 367);
            ((System.ComponentModel.ISupportInitialize)(this.sTUSummaryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSTU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSTU)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}

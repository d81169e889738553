namespace LogViewer
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraVerticalGrid;
    using DevExpress.XtraVerticalGrid.Rows;
    using MIPCommon.Domain;
    using MIPCommon.SharedTypes;

    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.applicationMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.adminItem = new DevExpress.XtraBars.BarButtonItem();
            this.selectAllButton = new DevExpress.XtraBars.BarButtonItem();
            this.bureauItem = new DevExpress.XtraBars.BarButtonItem();
            this.clearSelectionButton = new DevExpress.XtraBars.BarButtonItem();
            this.layoutButton = new DevExpress.XtraBars.BarButtonItem();
            this.copyButton = new DevExpress.XtraBars.BarButtonItem();
            this.searchButton = new DevExpress.XtraBars.BarButtonItem();
            this.filterButton = new DevExpress.XtraBars.BarButtonItem();
            this.createStuItem = new DevExpress.XtraBars.BarButtonItem();
            this.enrolItem = new DevExpress.XtraBars.BarButtonItem();
            this.editItem = new DevExpress.XtraBars.BarButtonItem();
            this.deleteItem = new DevExpress.XtraBars.BarButtonItem();
            this.enrolButton = new DevExpress.XtraBars.BarButtonItem();
            this.editButton = new DevExpress.XtraBars.BarButtonItem();
            this.deleteButton = new DevExpress.XtraBars.BarButtonItem();
            this.monitorButton = new DevExpress.XtraBars.BarButtonItem();
            this.diagnosticsItem = new DevExpress.XtraBars.BarButtonItem();
            this.clientCodesButton = new DevExpress.XtraBars.BarButtonItem();
            this.commandItem = new DevExpress.XtraBars.BarButtonItem();
            this.detailsButton = new DevExpress.XtraBars.BarButtonItem();
            this.helpButton = new DevExpress.XtraBars.BarButtonItem();
            this.aboutButton = new DevExpress.XtraBars.BarButtonItem();
            this.exitButton = new DevExpress.XtraBars.BarButtonItem();
            this.settingsButton = new DevExpress.XtraBars.BarButtonItem();
            this.statusItem = new DevExpress.XtraBars.BarStaticItem();
            this.systemStatusItem = new DevExpress.XtraBars.BarButtonItem();
            this.styleGallery = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.pinButton = new DevExpress.XtraBars.BarButtonItem();
            this.hideButton = new DevExpress.XtraBars.BarButtonItem();
            this.dockButton = new DevExpress.XtraBars.BarButtonItem();
            this.statusTextItem = new DevExpress.XtraBars.BarStaticItem();
            this.versionItem = new DevExpress.XtraBars.BarStaticItem();
            this.recordCountItem = new DevExpress.XtraBars.BarStaticItem();
            this.logoutButton = new DevExpress.XtraBars.BarButtonItem();
            this.selectionCountItem = new DevExpress.XtraBars.BarStaticItem();
            this.filterStatusItem = new DevExpress.XtraBars.BarStaticItem();
            this.saveButton = new DevExpress.XtraBars.BarButtonItem();
            this.sendButton = new DevExpress.XtraBars.BarButtonItem();
            this.closeButton = new DevExpress.XtraBars.BarButtonItem();
            this.mainPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.mainPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.monitoringGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.bureauGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.viewGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.actionsGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.autoHideContainer = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.rightDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.rightDockContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.mainSplitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.propertyGrid = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.generalCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.nameRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.codeRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.statusRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.groupRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.typeRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.notesRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.monitoringCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.stateRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.lastSeenRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.ipRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.portRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.versionRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.modeRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.contactCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.contactNameRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.contactPhoneRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.auditCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.createdRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.modifiedRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.createdByRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.modifiedByRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.commsCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.baudRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.duplexRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.commsMethodRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.timeoutRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.retryRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.bufferRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.flowRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.parityRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.stopBitsRow = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.summaryCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.summaryEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.summaryDetailRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.propertyDescription = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            this.leftDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.leftDockContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.detailsView = new SelectableView();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commandMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adminMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toggleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stateOnMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.monitorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enrolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelRequestMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stateOffMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.detailsDockContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.primaryGrid = new SelectableView();
            this.stuBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.actionsPopup = new DevExpress.XtraBars.PopupMenu(this.components);
            this.importButton = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.autoHideContainer.SuspendLayout();
            this.rightDockPanel.SuspendLayout();
            this.rightDockContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            this.mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGrid)).BeginInit();
            this.leftDockPanel.SuspendLayout();
            this.leftDockContainer.SuspendLayout();
            this.gridContextMenu.SuspendLayout();
            this.detailsDockPanel.SuspendLayout();
            this.detailsDockContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stuBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsPopup)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbon.ApplicationButtonDropDownControl = this.applicationMenu;
            this.ribbon.ApplicationIcon = ((System.Drawing.Bitmap)(resources.GetObject("RibbonCtrl.ApplicationIcon")));
            this.ribbon.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("File", new System.Guid("cd497b13-161d-4e28-a747-2902acffa58d")),
            new DevExpress.XtraBars.BarManagerCategory("SKY Configuration Issues", new System.Guid("77aa8b50-d509-442b-9dc7-769a3181fb92"))});
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.createStuItem,
            this.enrolItem,
            this.editItem,
            this.deleteItem,
            this.enrolButton,
            this.editButton,
            this.deleteButton,
            this.monitorButton,
            this.diagnosticsItem,
            this.clientCodesButton,
            this.commandItem,
            this.detailsButton,
            this.helpButton,
            this.aboutButton,
            this.exitButton,
            this.settingsButton,
            this.statusItem,
            this.searchButton,
            this.filterButton,
            this.selectAllButton,
            this.adminItem,
            this.clearSelectionButton,
            this.systemStatusItem,
            this.layoutButton,
            this.styleGallery,
            this.pinButton,
            this.hideButton,
            this.dockButton,
            this.bureauItem,
            this.statusTextItem,
            this.versionItem,
            this.recordCountItem,
            this.logoutButton,
            this.selectionCountItem,
            this.filterStatusItem,
            this.saveButton,
            this.sendButton,
            this.copyButton,
            this.importButton,
            this.closeButton});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 80;
            this.ribbon.Name = "ribbonControl1";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.mainPage});
            this.ribbon.Size = new System.Drawing.Size(1022, 144);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // applicationMenu1
            // 
            this.applicationMenu.ItemLinks.Add(this.adminItem, true);
            this.applicationMenu.ItemLinks.Add(this.selectAllButton);
            this.applicationMenu.ItemLinks.Add(this.bureauItem);
            this.applicationMenu.ItemLinks.Add(this.clearSelectionButton, true);
            this.applicationMenu.ItemLinks.Add(this.layoutButton);
            this.applicationMenu.ItemLinks.Add(this.copyButton, true);
            this.applicationMenu.ItemLinks.Add(this.searchButton, true);
            this.applicationMenu.ItemLinks.Add(this.filterButton);
            this.applicationMenu.Name = "applicationMenu1";
            this.applicationMenu.Ribbon = this.ribbon;
            // 
            // barButtonItem21
            // 
            this.adminItem.Caption = "&Configure Agent";
            this.adminItem.Description = "Check for Newer Version of Skyware";
            this.adminItem.Glyph = ((System.Drawing.Image)(IconResources.server));
            this.adminItem.Id = 21;
            this.adminItem.Name = "barButtonItem21";
            this.adminItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnLaunchToolClick);
            // 
            // barButtonItem20
            // 
            this.selectAllButton.Caption = "Validate FB Map File";
            this.selectAllButton.Description = "Validates a Forward Channel Map File before sending it to all Agents in all Accou" +
    "nts";
            this.selectAllButton.Glyph = ((System.Drawing.Image)(IconResources.agt_Utilities));
            this.selectAllButton.GroupIndex = 1;
            this.selectAllButton.Id = 20;
            this.selectAllButton.Name = "barButtonItem20";
            this.selectAllButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnShowProcessorInfoClick);
            // 
            // barButtonItem3
            // 
            this.bureauItem.Caption = "&Install USB Drivers";
            this.bureauItem.Description = "Install Drivers for Hughes Modems in USB Mode";
            this.bureauItem.Glyph = ((System.Drawing.Image)(IconResources.usbpendrive_unmount));
            this.bureauItem.Id = 61;
            this.bureauItem.Name = "barButtonItem3";
            this.bureauItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnShowOptionsClick);
            // 
            // barButtonItem7
            // 
            this.clearSelectionButton.Caption = "C&hange Password";
            this.clearSelectionButton.Description = "Et password i";
            this.clearSelectionButton.Glyph = ((System.Drawing.Image)(IconResources.password));
            this.clearSelectionButton.Id = 22;
            this.clearSelectionButton.Name = "barButtonItem7";
            this.clearSelectionButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnChangePasswordClick);
            // 
            // barButtonItem10
            // 
            this.layoutButton.Caption = "&Published Channels";
            this.layoutButton.Description = "Show Channels being Broadcast and Multicast";
            this.layoutButton.Glyph = ((System.Drawing.Image)(IconResources.database_next_32x32));
            this.layoutButton.Id = 26;
            this.layoutButton.Name = "barButtonItem10";
            this.layoutButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRunBackgroundTaskClick);
            // 
            // barButtonItem13
            // 
            this.copyButton.Caption = "E&xit";
            this.copyButton.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem13.Glyph")));
            this.copyButton.Id = 76;
            this.copyButton.Name = "barButtonItem13";
            this.copyButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRefreshGridsClick);
            // 
            // barButtonItem5
            // 
            this.searchButton.Caption = "Switch User";
            this.searchButton.Description = "Prompt for a new Username and Password";
            this.searchButton.Glyph = ((System.Drawing.Image)(IconResources.switchuser));
            this.searchButton.Id = 18;
            this.searchButton.Name = "barButtonItem5";
            this.searchButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnLogoutClick);
            // 
            // barButtonItem4
            // 
            this.filterButton.Caption = "E&xit";
            this.filterButton.Description = "Exit";
            this.filterButton.Glyph = ((System.Drawing.Image)(IconResources.exit));
            this.filterButton.GroupIndex = 1;
            this.filterButton.Id = 19;
            this.filterButton.Name = "barButtonItem4";
            this.filterButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExitClick);
            // 
            // cmdOpenCloseAgentUI
            // 
            this.createStuItem.Caption = "&Open Agent";
            this.createStuItem.Glyph = ((System.Drawing.Image)(IconResources.bookmarks_list_add1));
            this.createStuItem.Id = 0;
            this.createStuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("cmdOpenCloseAgentUI.LargeGlyph")));
            this.createStuItem.Name = "cmdOpenCloseAgentUI";
            this.createStuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnOpenInfoForm);
            // 
            // cmdOpenCloseCEF
            // 
            this.enrolItem.Caption = "CEF";
            this.enrolItem.CategoryGuid = new System.Guid("cd497b13-161d-4e28-a747-2902acffa58d");
            this.enrolItem.Glyph = ((System.Drawing.Image)(resources.GetObject("cmdOpenCloseCEF.Glyph")));
            this.enrolItem.Id = 2;
            this.enrolItem.Name = "cmdOpenCloseCEF";
            this.enrolItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnHelpItemClicked);
            // 
            // cmdOpenCloseSTAP
            // 
            this.editItem.Caption = "STAP";
            this.editItem.CategoryGuid = new System.Guid("cd497b13-161d-4e28-a747-2902acffa58d");
            this.editItem.Glyph = ((System.Drawing.Image)(resources.GetObject("cmdOpenCloseSTAP.Glyph")));
            this.editItem.Id = 3;
            this.editItem.Name = "cmdOpenCloseSTAP";
            this.editItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRunMaintenanceClick);
            // 
            // cmdOpenCloseSatFallback
            // 
            this.deleteItem.Caption = "Fallback Sat";
            this.deleteItem.CategoryGuid = new System.Guid("cd497b13-161d-4e28-a747-2902acffa58d");
            this.deleteItem.Glyph = ((System.Drawing.Image)(resources.GetObject("cmdOpenCloseSatFallback.Glyph")));
            this.deleteItem.Id = 3;
            this.deleteItem.Name = "cmdOpenCloseSatFallback";
            this.deleteItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnReloadStusClick);
            // 
            // cmdOpenCloseSConfig
            // 
            this.enrolButton.Caption = "Skyware Config Tool";
            this.enrolButton.CategoryGuid = new System.Guid("77aa8b50-d509-442b-9dc7-769a3181fb92");
            this.enrolButton.Glyph = ((System.Drawing.Image)(IconResources.edit1));
            this.enrolButton.Id = 4;
            this.enrolButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("cmdOpenCloseSConfig.LargeGlyph")));
            this.enrolButton.Name = "cmdOpenCloseSConfig";
            this.enrolButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRefreshItemClicked);
            // 
            // cmdOpenCloseLogOutput
            // 
            this.editButton.Caption = "Client &Log Output";
            this.editButton.CategoryGuid = new System.Guid("77aa8b50-d509-442b-9dc7-769a3181fb92");
            this.editButton.Glyph = ((System.Drawing.Image)(IconResources.view_text1));
            this.editButton.Id = 5;
            this.editButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("cmdOpenCloseLogOutput.LargeGlyph")));
            this.editButton.Name = "cmdOpenCloseLogOutput";
            this.editButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSystemStatusItemClicked);
            // 
            // cmdOpenCloseIBCModem
            // 
            this.deleteButton.Caption = "Modem";
            this.deleteButton.CategoryGuid = new System.Guid("77aa8b50-d509-442b-9dc7-769a3181fb92");
            this.deleteButton.Glyph = ((System.Drawing.Image)(resources.GetObject("cmdOpenCloseIBCModem.Glyph")));
            this.deleteButton.Id = 6;
            this.deleteButton.Name = "cmdOpenCloseIBCModem";
            this.deleteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnOpenSelectedStuSlim);
            // 
            // cmdOpenCloseGPS
            // 
            this.monitorButton.Caption = "GPS";
            this.monitorButton.CategoryGuid = new System.Guid("77aa8b50-d509-442b-9dc7-769a3181fb92");
            this.monitorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("cmdOpenCloseGPS.Glyph")));
            this.monitorButton.Id = 7;
            this.monitorButton.Name = "cmdOpenCloseGPS";
            this.monitorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnOpenStuClick);
            // 
            // cmdOpenCloseFastBit
            // 
            this.diagnosticsItem.Caption = "FastBit";
            this.diagnosticsItem.CategoryGuid = new System.Guid("77aa8b50-d509-442b-9dc7-769a3181fb92");
            this.diagnosticsItem.Glyph = ((System.Drawing.Image)(resources.GetObject("cmdOpenCloseFastBit.Glyph")));
            this.diagnosticsItem.Id = 8;
            this.diagnosticsItem.Name = "cmdOpenCloseFastBit";
            this.diagnosticsItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnShowStuInfoClick);
            // 
            // cmdOpenCloseRelayMux
            // 
            this.clientCodesButton.Caption = "RelayMux";
            this.clientCodesButton.CategoryGuid = new System.Guid("77aa8b50-d509-442b-9dc7-769a3181fb92");
            this.clientCodesButton.Glyph = ((System.Drawing.Image)(resources.GetObject("cmdOpenCloseRelayMux.Glyph")));
            this.clientCodesButton.Id = 9;
            this.clientCodesButton.Name = "cmdOpenCloseRelayMux";
            this.clientCodesButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnShowStuSlimItemClicked);
            // 
            // cmdOpenCloseIBCClientModem
            // 
            this.commandItem.Caption = "Client Modem";
            this.commandItem.CategoryGuid = new System.Guid("77aa8b50-d509-442b-9dc7-769a3181fb92");
            this.commandItem.Glyph = ((System.Drawing.Image)(IconResources.modem));
            this.commandItem.Id = 10;
            this.commandItem.Name = "cmdOpenCloseIBCClientModem";
            this.commandItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportItemClicked);
            // 
            // cmdOpenCloseIBCTrafficCapture
            // 
            this.detailsButton.Caption = "Traffic Capture";
            this.detailsButton.CategoryGuid = new System.Guid("77aa8b50-d509-442b-9dc7-769a3181fb92");
            this.detailsButton.Glyph = ((System.Drawing.Image)(resources.GetObject("cmdOpenCloseIBCTrafficCapture.Glyph")));
            this.detailsButton.Id = 11;
            this.detailsButton.Name = "cmdOpenCloseIBCTrafficCapture";
            this.detailsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnOpenSelectedStu);
            // 
            // cmdOpenCloseIBCClientStats
            // 
            this.helpButton.Caption = "Client Stats";
            this.helpButton.CategoryGuid = new System.Guid("cd497b13-161d-4e28-a747-2902acffa58d");
            this.helpButton.Glyph = ((System.Drawing.Image)(resources.GetObject("cmdOpenCloseIBCClientStats.Glyph")));
            this.helpButton.Id = 12;
            this.helpButton.Name = "cmdOpenCloseIBCClientStats";
            this.helpButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnMonitoringStateThreeItemClicked);
            // 
            // cmdOpenCloseIBCClientCapacity
            // 
            this.aboutButton.Caption = "Client Capacity";
            this.aboutButton.CategoryGuid = new System.Guid("cd497b13-161d-4e28-a747-2902acffa58d");
            this.aboutButton.Glyph = ((System.Drawing.Image)(resources.GetObject("cmdOpenCloseIBCClientCapacity.Glyph")));
            this.aboutButton.Id = 13;
            this.aboutButton.Name = "cmdOpenCloseIBCClientCapacity";
            this.aboutButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPromptSetMonitoringItemClicked);
            // 
            // cmdOpenCloseConfigLoader
            // 
            this.exitButton.Caption = "Config Loader";
            this.exitButton.Glyph = ((System.Drawing.Image)(IconResources.fileimport));
            this.exitButton.Id = 14;
            this.exitButton.Name = "cmdOpenCloseConfigLoader";
            this.exitButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDashboardItemClicked);
            // 
            // barButtonItem15
            // 
            this.settingsButton.Caption = "E&xit";
            this.settingsButton.Id = 15;
            this.settingsButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem15.LargeGlyph")));
            this.settingsButton.Name = "barButtonItem15";
            // 
            // barStaticItem4
            // 
            this.statusItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.statusItem.Caption = "Not Connected";
            this.statusItem.Glyph = ((System.Drawing.Image)(IconResources.disconnect));
            this.statusItem.Id = 17;
            this.statusItem.Name = "barStaticItem4";
            this.statusItem.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // cmdSMSDiagnostics
            // 
            this.systemStatusItem.Caption = "Open SMS Server";
            this.systemStatusItem.Enabled = false;
            this.systemStatusItem.Id = 25;
            this.systemStatusItem.LargeGlyph = ((System.Drawing.Image)(IconResources.smserver));
            this.systemStatusItem.Name = "cmdSMSDiagnostics";
            this.systemStatusItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnOpenDockedPanel);
            // 
            // ribbonGalleryBarItem1
            // 
            this.styleGallery.Caption = "ribbonGalleryBarItem1";
            galleryItemGroup1.Caption = "Group1";
            this.styleGallery.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup1});
            this.styleGallery.Id = 57;
            this.styleGallery.Name = "ribbonGalleryBarItem1";
            // 
            // barButtonItem17
            // 
            this.pinButton.Caption = "Open Alarm Events";
            this.pinButton.Glyph = ((System.Drawing.Image)(IconResources.alarmd1));
            this.pinButton.Id = 58;
            this.pinButton.Name = "barButtonItem17";
            this.pinButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnShowPanelItemClicked);
            // 
            // barButtonItem18
            // 
            this.hideButton.Caption = "&New Service Manager";
            this.hideButton.Glyph = ((System.Drawing.Image)(IconResources.ServiceManager));
            this.hideButton.Id = 59;
            this.hideButton.Name = "barButtonItem18";
            this.hideButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDetailedViewClick);
            // 
            // barButtonItem19
            // 
            this.dockButton.Caption = "&Open IP Resource Manager";
            this.dockButton.Glyph = ((System.Drawing.Image)(IconResources.server_go));
            this.dockButton.Id = 60;
            this.dockButton.Name = "barButtonItem19";
            this.dockButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSummaryViewClick);
            // 
            // barStaticItem1
            // 
            this.statusTextItem.Caption = "Server Link ID:";
            this.statusTextItem.Enabled = false;
            this.statusTextItem.Id = 64;
            this.statusTextItem.Name = "barStaticItem1";
            this.statusTextItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticServerLinkName
            // 
            this.versionItem.Enabled = false;
            this.versionItem.Id = 66;
            this.versionItem.Name = "barStaticServerLinkName";
            this.versionItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem2
            // 
            this.recordCountItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.recordCountItem.Caption = "SAT Link Status:";
            this.recordCountItem.Id = 67;
            this.recordCountItem.Name = "barStaticItem2";
            this.recordCountItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItem8
            // 
            this.logoutButton.Caption = "Configure IP Groups";
            this.logoutButton.CategoryGuid = new System.Guid("cd497b13-161d-4e28-a747-2902acffa58d");
            this.logoutButton.Glyph = ((System.Drawing.Image)(IconResources.control_play_blue));
            this.logoutButton.Id = 69;
            this.logoutButton.Name = "barButtonItem8";
            this.logoutButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnMonitoringStateTwoItemClicked);
            // 
            // barStaticItem5
            // 
            this.selectionCountItem.Caption = "Satellite 1:";
            this.selectionCountItem.Enabled = false;
            this.selectionCountItem.Id = 72;
            this.selectionCountItem.Name = "barStaticItem5";
            this.selectionCountItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem6
            // 
            this.filterStatusItem.Enabled = false;
            this.filterStatusItem.Id = 73;
            this.filterStatusItem.Name = "barStaticItem6";
            this.filterStatusItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItem11
            // 
            this.saveButton.Id = 78;
            this.saveButton.Name = "barButtonItem11";
            // 
            // barButtonItem12
            // 
            this.sendButton.Caption = "Product &Update";
            this.sendButton.Glyph = ((System.Drawing.Image)(IconResources.update16));
            this.sendButton.Id = 75;
            this.sendButton.Name = "barButtonItem12";
            this.sendButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSyncClick);
            // 
            // cmdOpenCloseSTM
            // 
            this.closeButton.Caption = "STM";
            this.closeButton.Id = 85;
            this.closeButton.ImageOptions.LargeImage = ((System.Drawing.Image)(IconResources.barChart));
            this.closeButton.Name = "cmdOpenCloseSTM";
            this.closeButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnShowAboutClick);
            // 
            // ribbonPage1
            // 
            this.mainPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.mainPageGroup,
            this.monitoringGroup,
            this.bureauGroup,
            this.viewGroup,
            this.actionsGroup});
            this.mainPage.Name = "ribbonPage1";
            this.mainPage.Text = "Skyware";
            // 
            // ribbonPageGroup1
            // 
            this.mainPageGroup.ItemLinks.Add(this.createStuItem);
            this.mainPageGroup.ItemLinks.Add(this.enrolItem);
            this.mainPageGroup.ItemLinks.Add(this.logoutButton);
            this.mainPageGroup.Name = "ribbonPageGroup1";
            this.mainPageGroup.Text = "Satellite System";
            // 
            // ribbonPageGroup2
            // 
            this.monitoringGroup.ItemLinks.Add(this.enrolButton);
            this.monitoringGroup.ItemLinks.Add(this.editButton);
            this.monitoringGroup.ItemLinks.Add(this.deleteButton);
            this.monitoringGroup.ItemLinks.Add(this.monitorButton);
            this.monitoringGroup.ItemLinks.Add(this.diagnosticsItem);
            this.monitoringGroup.ItemLinks.Add(this.clientCodesButton);
            this.monitoringGroup.ItemLinks.Add(this.commandItem);
            this.monitoringGroup.ItemLinks.Add(this.detailsButton);
            this.monitoringGroup.ItemLinks.Add(this.exitButton);
            this.monitoringGroup.ItemLinks.Add(this.helpButton);
            this.monitoringGroup.ItemLinks.Add(this.aboutButton);
            this.monitoringGroup.ItemLinks.Add(this.editItem);
            this.monitoringGroup.ItemLinks.Add(this.deleteItem);
            this.monitoringGroup.ItemLinks.Add(this.sendButton);
            this.monitoringGroup.ItemLinks.Add(this.importButton);
            this.monitoringGroup.Name = "ribbonPageGroup2";
            this.monitoringGroup.Text = "Skyware Modules";
            // 
            // ribbonPageGroup3
            // 
            this.bureauGroup.ItemLinks.Add(this.pinButton);
            this.bureauGroup.ItemLinks.Add(this.dockButton);
            this.bureauGroup.ItemLinks.Add(this.hideButton);
            this.bureauGroup.Name = "ribbonPageGroup3";
            this.bureauGroup.Text = "&New Service Manager";
            // 
            // ribbonPageGroup1
            // 
            this.viewGroup.ItemLinks.Add(this.systemStatusItem);
            this.viewGroup.Name = "ribbonPageGroup1";
            this.viewGroup.Text = "Open SMS Server";
            // 
            // ribbonPageGroup4
            // 
            this.actionsGroup.ItemLinks.Add(this.closeButton);
            this.actionsGroup.Name = "ribbonPageGroup4";
            this.actionsGroup.Text = "STM";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.statusItem);
            this.ribbonStatusBar.ItemLinks.Add(this.statusTextItem);
            this.ribbonStatusBar.ItemLinks.Add(this.versionItem);
            this.ribbonStatusBar.ItemLinks.Add(this.recordCountItem);
            this.ribbonStatusBar.ItemLinks.Add(this.selectionCountItem);
            this.ribbonStatusBar.ItemLinks.Add(this.filterStatusItem);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 641);
            this.ribbonStatusBar.Name = "ribbonStatusBar1";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1022, 32);
            // 
            // dockManager1
            // 
            this.dockManager.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.autoHideContainer});
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.leftDockPanel,
            this.detailsDockPanel});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // hideContainerRight
            // 
            this.autoHideContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.autoHideContainer.Controls.Add(this.rightDockPanel);
            this.autoHideContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.autoHideContainer.Location = new System.Drawing.Point(999, 144);
            this.autoHideContainer.Name = "hideContainerRight";
            this.autoHideContainer.Size = new System.Drawing.Size(23, 497);
            // 
            // dockPanel1
            // 
            this.rightDockPanel.Controls.Add(this.rightDockContainer);
            this.rightDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.rightDockPanel.ID = new System.Guid("2652bad2-b65b-44ee-bca1-48dce881bc26");
            this.rightDockPanel.Location = new System.Drawing.Point(0, 0);
            this.rightDockPanel.Name = "dockPanel1";
            this.rightDockPanel.Options.ShowCloseButton = false;
            this.rightDockPanel.OriginalSize = new System.Drawing.Size(200, 200);
            this.rightDockPanel.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.rightDockPanel.SavedIndex = 1;
            this.rightDockPanel.Size = new System.Drawing.Size(200, 496);
            this.rightDockPanel.Text = "Agent Settings";
            this.rightDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanel1_Container
            // 
            this.rightDockContainer.Controls.Add(this.mainSplitContainer);
            this.rightDockContainer.Location = new System.Drawing.Point(4, 25);
            this.rightDockContainer.Name = "dockPanel1_Container";
            this.rightDockContainer.Size = new System.Drawing.Size(192, 467);
            this.rightDockContainer.TabIndex = 0;
            // 
            // splitContainerControl1
            // 
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.mainSplitContainer.Horizontal = false;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.mainSplitContainer.Name = "splitContainerControl1";
            this.mainSplitContainer.Panel1.Controls.Add(this.propertyGrid);
            this.mainSplitContainer.Panel1.Text = "Panel1";
            this.mainSplitContainer.Panel2.Controls.Add(this.propertyDescription);
            this.mainSplitContainer.Panel2.Text = "Panel2";
            this.mainSplitContainer.Size = new System.Drawing.Size(192, 467);
            this.mainSplitContainer.SplitterPosition = 67;
            this.mainSplitContainer.TabIndex = 0;
            this.mainSplitContainer.Text = "splitContainerControl1";
            // 
            // propertyGridControl1
            // 
            this.propertyGrid.Appearance.ModifiedRecordValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.propertyGrid.Appearance.ModifiedRecordValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.propertyGrid.Appearance.ModifiedRecordValue.Options.UseFont = true;
            this.propertyGrid.Appearance.ModifiedRecordValue.Options.UseForeColor = true;
            this.propertyGrid.Appearance.ModifiedRow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.propertyGrid.Appearance.ModifiedRow.Options.UseForeColor = true;
            this.propertyGrid.Appearance.ReadOnlyRecordValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.propertyGrid.Appearance.ReadOnlyRecordValue.Options.UseForeColor = true;
            this.propertyGrid.Appearance.ReadOnlyRow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.propertyGrid.Appearance.ReadOnlyRow.Options.UseForeColor = true;
            this.propertyGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid.Name = "propertyGridControl1";
            this.propertyGrid.OptionsBehavior.Editable = false;
            this.propertyGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.generalCategory,
            this.monitoringCategory,
            this.contactCategory,
            this.auditCategory,
            this.commsCategory,
            this.summaryCategory});
            this.propertyGrid.Size = new System.Drawing.Size(192, 394);
            this.propertyGrid.TabIndex = 0;
            // 
            // categoryRow1
            // 
            this.generalCategory.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.nameRow,
            this.codeRow,
            this.statusRow,
            this.groupRow,
            this.typeRow,
            this.notesRow});
            this.generalCategory.Name = "categoryRow1";
            this.generalCategory.Properties.Caption = "Agent";
            // 
            // editorRow1
            // 
            this.nameRow.Name = "editorRow1";
            this.nameRow.Properties.Caption = "Agent ID";
            this.nameRow.Properties.FieldName = "Agent ID";
            // 
            // editorRow2
            // 
            this.codeRow.Name = "editorRow2";
            this.codeRow.Properties.Caption = "Agent Name";
            this.codeRow.Properties.FieldName = "Agent Name";
            // 
            // editorRow3
            // 
            this.statusRow.Name = "editorRow3";
            this.statusRow.Properties.Caption = "Agent Zone";
            this.statusRow.Properties.FieldName = "Agent Zone";
            // 
            // editorRow4
            // 
            this.groupRow.Name = "editorRow4";
            this.groupRow.Properties.Caption = "Agent Group";
            this.groupRow.Properties.FieldName = "Agent Group";
            // 
            // editorRow5
            // 
            this.typeRow.Name = "editorRow5";
            this.typeRow.Properties.Caption = "Last GPS Pos";
            this.typeRow.Properties.FieldName = "Last GPS Position";
            // 
            // editorRow6
            // 
            this.notesRow.Name = "editorRow6";
            this.notesRow.Properties.Caption = "Last SAT";
            this.notesRow.Properties.FieldName = "Last Satellite";
            // 
            // categoryRow2
            // 
            this.monitoringCategory.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.stateRow,
            this.lastSeenRow,
            this.ipRow,
            this.portRow,
            this.versionRow,
            this.modeRow});
            this.monitoringCategory.Name = "categoryRow2";
            this.monitoringCategory.Properties.Caption = "Account";
            // 
            // editorRow7
            // 
            this.stateRow.Name = "editorRow7";
            this.stateRow.Properties.Caption = "Account ID";
            this.stateRow.Properties.FieldName = "Account ID";
            // 
            // editorRow8
            // 
            this.lastSeenRow.Name = "editorRow8";
            this.lastSeenRow.Properties.Caption = "Account Name";
            this.lastSeenRow.Properties.FieldName = "Account Name";
            // 
            // editorRow9
            // 
            this.ipRow.Name = "editorRow9";
            this.ipRow.Properties.Caption = "Account Zone";
            this.ipRow.Properties.FieldName = "Account Zones";
            // 
            // editorRow10
            // 
            this.portRow.Name = "editorRow10";
            this.portRow.Properties.Caption = "Account Group";
            this.portRow.Properties.FieldName = "Account Groups";
            // 
            // editorRow11
            // 
            this.versionRow.Name = "editorRow11";
            this.versionRow.Properties.Caption = "Account IP";
            this.versionRow.Properties.FieldName = "IP Address";
            // 
            // editorRow12
            // 
            this.modeRow.Name = "editorRow12";
            this.modeRow.Properties.Caption = "HHP ID";
            this.modeRow.Properties.FieldName = "HHP ID";
            // 
            // categoryRow3
            // 
            this.contactCategory.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.contactNameRow,
            this.contactPhoneRow});
            this.contactCategory.Name = "categoryRow3";
            this.contactCategory.Properties.Caption = "Server";
            // 
            // editorRow13
            // 
            this.contactNameRow.Name = "editorRow13";
            this.contactNameRow.Properties.Caption = "Name";
            this.contactNameRow.Properties.FieldName = "Name";
            // 
            // editorRow14
            // 
            this.contactPhoneRow.Name = "editorRow14";
            this.contactPhoneRow.Properties.Caption = "IP";
            this.contactPhoneRow.Properties.FieldName = "IP";
            // 
            // categoryRow4
            // 
            this.auditCategory.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.createdRow,
            this.modifiedRow,
            this.createdByRow,
            this.modifiedByRow});
            this.auditCategory.Name = "categoryRow4";
            this.auditCategory.Properties.Caption = "System";
            // 
            // editorRow15
            // 
            this.createdRow.Name = "editorRow15";
            this.createdRow.Properties.Caption = "Auto Sync Timeout";
            this.createdRow.Properties.FieldName = "Auto Sync Timeout";
            // 
            // editorRow16
            // 
            this.modifiedRow.Name = "editorRow16";
            this.modifiedRow.Properties.Caption = "Periodic Sync Timeout";
            this.modifiedRow.Properties.FieldName = "Periodic Sync Timeout";
            // 
            // editorRow17
            // 
            this.createdByRow.Name = "editorRow17";
            this.createdByRow.Properties.Caption = "Grace Period";
            this.createdByRow.Properties.FieldName = "Grace Period (s)";
            // 
            // editorRow18
            // 
            this.modifiedByRow.Name = "editorRow18";
            this.modifiedByRow.Properties.Caption = "Last Sat Apply Time";
            this.modifiedByRow.Properties.FieldName = "Last Sat Apply Time";
            // 
            // categoryRow5
            // 
            this.commsCategory.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.baudRow,
            this.duplexRow,
            this.commsMethodRow,
            this.timeoutRow,
            this.retryRow,
            this.bufferRow,
            this.flowRow,
            this.parityRow,
            this.stopBitsRow});
            this.commsCategory.Name = "categoryRow5";
            this.commsCategory.Properties.Caption = "Communication";
            // 
            // editorRow19
            // 
            this.baudRow.Name = "editorRow19";
            this.baudRow.Properties.Caption = "Session ID";
            this.baudRow.Properties.FieldName = "Session ID";
            // 
            // editorRow20
            // 
            this.duplexRow.Name = "editorRow20";
            this.duplexRow.Properties.Caption = "Latest C->S Seq";
            this.duplexRow.Properties.FieldName = "Latest C->S Seq";
            // 
            // editorRow21
            // 
            this.commsMethodRow.Name = "editorRow21";
            this.commsMethodRow.Properties.Caption = "Latest S->C Seq";
            this.commsMethodRow.Properties.FieldName = "Latest S->C Seq";
            // 
            // editorRow22
            // 
            this.timeoutRow.Name = "editorRow22";
            this.timeoutRow.Properties.Caption = "Comm Win";
            this.timeoutRow.Properties.FieldName = "Comm Win";
            // 
            // editorRow23
            // 
            this.retryRow.Name = "editorRow23";
            this.retryRow.Properties.Caption = "WLA Time";
            this.retryRow.Properties.FieldName = "WLA Time";
            // 
            // editorRow24
            // 
            this.bufferRow.Name = "editorRow24";
            this.bufferRow.Properties.Caption = "Last Com Time";
            this.bufferRow.Properties.FieldName = "Last Communication Time";
            // 
            // editorRow25
            // 
            this.flowRow.Name = "editorRow25";
            this.flowRow.Properties.Caption = "Latest Config";
            this.flowRow.Properties.FieldName = "Latest Config";
            // 
            // editorRow26
            // 
            this.parityRow.Name = "editorRow26";
            this.parityRow.Properties.Caption = "Latest FB MAP";
            this.parityRow.Properties.FieldName = "Latest FB MAP";
            // 
            // editorRow27
            // 
            this.stopBitsRow.Name = "editorRow27";
            this.stopBitsRow.Properties.Caption = "Latest Code File";
            this.stopBitsRow.Properties.FieldName = "Latest Code File";
            // 
            // categoryRow6
            // 
            this.summaryCategory.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.summaryEditorRow,
            this.summaryDetailRow});
            this.summaryCategory.Name = "categoryRow6";
            this.summaryCategory.Properties.Caption = "Repeaters";
            // 
            // editorRow28
            // 
            this.summaryEditorRow.Name = "editorRow28";
            this.summaryEditorRow.Properties.Caption = "Downstream Repeaters";
            this.summaryEditorRow.Properties.FieldName = "Downstream Repeater Agent IDs";
            this.summaryEditorRow.Properties.ReadOnly = true;
            // 
            // editorRow29
            // 
            this.summaryDetailRow.Name = "editorRow29";
            this.summaryDetailRow.Properties.Caption = "Upstream Repeaters";
            this.summaryDetailRow.Properties.FieldName = "Upstream Repeater Agent IDs";
            this.summaryDetailRow.Properties.ReadOnly = true;
            // 
            // propertyDescriptionControl1
            // 
            this.propertyDescription.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.propertyDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyDescription.Location = new System.Drawing.Point(0, 0);
            this.propertyDescription.Name = "propertyDescriptionControl1";
            this.propertyDescription.PropertyGrid = this.propertyGrid;
            this.propertyDescription.Size = new System.Drawing.Size(192, 67);
            this.propertyDescription.TabIndex = 0;
            this.propertyDescription.TabStop = false;
            // 
            // dockPanel2
            // 
            this.leftDockPanel.Controls.Add(this.leftDockContainer);
            this.leftDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.leftDockPanel.FloatVertical = true;
            this.leftDockPanel.ID = new System.Guid("78a22dd2-b761-43e8-b31b-7b9c7c5520e4");
            this.leftDockPanel.Location = new System.Drawing.Point(0, 441);
            this.leftDockPanel.Name = "dockPanel2";
            this.leftDockPanel.Options.ShowCloseButton = false;
            this.leftDockPanel.OriginalSize = new System.Drawing.Size(200, 200);
            this.leftDockPanel.Size = new System.Drawing.Size(999, 200);
            this.leftDockPanel.Text = "STU Summary";
            // 
            // dockPanel2_Container
            // 
            this.leftDockContainer.Controls.Add(this.detailsView);
            this.leftDockContainer.Location = new System.Drawing.Point(4, 25);
            this.leftDockContainer.Name = "dockPanel2_Container";
            this.leftDockContainer.Size = new System.Drawing.Size(991, 171);
            this.leftDockContainer.TabIndex = 0;
            // 
            // stusGridControl1
            // 
            this.detailsView.AllowActiveState = true;
            this.detailsView.AllowMonitoring = true;
            this.detailsView.ContextMenuStrip = this.gridContextMenu;
            this.detailsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsView.IncludedStates = new MIPCommon.Domain.EStuMonitoringState[] {
            MIPCommon.Domain.EStuMonitoringState.NeverEnrolled,
            MIPCommon.Domain.EStuMonitoringState.Unenrolled,
            MIPCommon.Domain.EStuMonitoringState.Enrolling,
            MIPCommon.Domain.EStuMonitoringState.StandBy};
            this.detailsView.Location = new System.Drawing.Point(0, 0);
            this.detailsView.Name = "stusGridControl1";
            this.detailsView.ShowFindPanel = true;
            this.detailsView.ShowServerTrace = false;
            this.detailsView.Size = new System.Drawing.Size(991, 171);
            this.detailsView.TabIndex = 0;
            this.detailsView.PropertyValueChanged += new System.EventHandler<StuSummaryEventArgs>(this.OnPropertySelectionChanged);
            this.detailsView.StuReset += new System.EventHandler<StuSummaryEventArgs>(this.OnHelpClicked);
            this.detailsView.Enter += new System.EventHandler(this.OnSelectedObjectsChanged);
            this.detailsView.GotFocus += new System.EventHandler(this.OnSelectionReset);
            this.detailsView.LostFocus += new System.EventHandler(this.OnSelectionCleared);
            // 
            // contextMenuStrip1
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyMenuItem,
            this.pasteMenuItem,
            this.deleteMenuItem,
            this.selectMenuItem,
            this.commandMenuItem,
            this.sendMenuItem,
            this.adminMenuItem,
            this.copyToMenuItem,
            this.actionsMenuItem,
            this.contextSeparator,
            this.monitorMenuItem,
            this.enrolMenuItem,
            this.deleteMenuItem2,
            this.refreshMenuItem,
            this.propertiesMenuItem,
            this.cancelRequestMenuItem,
            this.stateOffMenuItem});
            this.gridContextMenu.Name = "contextMenuStrip1";
            this.gridContextMenu.Size = new System.Drawing.Size(229, 340);
            // 
            // editSTMsToolStripMenuItem
            // 
            this.copyMenuItem.Image = ((System.Drawing.Image)(IconResources.edit1));
            this.copyMenuItem.Name = "editSTMsToolStripMenuItem";
            this.copyMenuItem.Size = new System.Drawing.Size(228, 22);
            this.copyMenuItem.Text = "Edit Selected STM/STAPs...";
            this.copyMenuItem.Click += new System.EventHandler(this.OnRefreshRequested);
            // 
            // loadSTMsToolStripMenuItem
            // 
            this.pasteMenuItem.Image = ((System.Drawing.Image)(IconResources.view_text1));
            this.pasteMenuItem.Name = "loadSTMsToolStripMenuItem";
            this.pasteMenuItem.Size = new System.Drawing.Size(228, 22);
            this.pasteMenuItem.Text = "Load STM to STM/STAP...";
            this.pasteMenuItem.Click += new System.EventHandler(this.OnSystemStatusRequested);
            // 
            // performGPSUpdateToolStripMenuItem
            // 
            this.deleteMenuItem.Image = ((System.Drawing.Image)(IconResources.fileimport));
            this.deleteMenuItem.Name = "performGPSUpdateToolStripMenuItem";
            this.deleteMenuItem.Size = new System.Drawing.Size(228, 22);
            this.deleteMenuItem.Text = "Perform GPS Update";
            this.deleteMenuItem.Click += new System.EventHandler(this.OnDashboardRequested);
            // 
            // runBITToolStripMenuItem
            // 
            this.selectMenuItem.Image = ((System.Drawing.Image)(IconResources.terminal));
            this.selectMenuItem.Name = "runBITToolStripMenuItem";
            this.selectMenuItem.Size = new System.Drawing.Size(228, 22);
            this.selectMenuItem.Text = "Send BIT Request";
            this.selectMenuItem.Click += new System.EventHandler(this.OnStuListRequested);
            // 
            // commandMenuItem
            // 
            this.commandMenuItem.Image = ((System.Drawing.Image)(IconResources.modem));
            this.commandMenuItem.Name = "commandMenuItem";
            this.commandMenuItem.Size = new System.Drawing.Size(228, 22);
            this.commandMenuItem.Text = "Client Modem";
            this.commandMenuItem.Click += new System.EventHandler(this.OnExportRequested);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.sendMenuItem.Image = ((System.Drawing.Image)(IconResources.update16));
            this.sendMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.sendMenuItem.Size = new System.Drawing.Size(228, 22);
            this.sendMenuItem.Text = "Product &Update";
            this.sendMenuItem.Click += new System.EventHandler(this.OnStuSummaryRequested);
            // 
            // clearEventLogsToolStripMenuItem
            // 
            this.adminMenuItem.Image = ((System.Drawing.Image)(IconResources.reset16));
            this.adminMenuItem.Name = "clearEventLogsToolStripMenuItem";
            this.adminMenuItem.Size = new System.Drawing.Size(228, 22);
            this.adminMenuItem.Text = "Clear Synchronization Event Logs";
            this.adminMenuItem.Click += new System.EventHandler(this.OnResetUpDownStatisticsRequested);
            // 
            // showLogsToolStripMenuItem
            // 
            this.copyToMenuItem.Image = ((System.Drawing.Image)(IconResources.clock));
            this.copyToMenuItem.Name = "showLogsToolStripMenuItem";
            this.copyToMenuItem.Size = new System.Drawing.Size(228, 22);
            this.copyToMenuItem.Text = "STAP";
            this.copyToMenuItem.Click += new System.EventHandler(this.OnStuSlimSummaryRequested);
            // 
            // openConfigToolStripMenuItem
            // 
            this.actionsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toggleMenuItem,
            this.stateMenuItem,
            this.stateOnMenuItem});
            this.actionsMenuItem.Name = "openConfigToolStripMenuItem";
            this.actionsMenuItem.Size = new System.Drawing.Size(228, 22);
            this.actionsMenuItem.Text = "Get Current STU Configuration";
            // 
            // forUpdingUpstreamToolStripMenuItem
            // 
            this.toggleMenuItem.Name = "forUpdingUpstreamToolStripMenuItem";
            this.toggleMenuItem.Size = new System.Drawing.Size(174, 22);
            this.toggleMenuItem.Text = "For Updating Upstream";
            this.toggleMenuItem.Click += new System.EventHandler(this.OnConfigForUpstreamRequested);
            // 
            // forOnlyUpdatingDownstreamReceivedToolStripMenuItem
            // 
            this.stateMenuItem.Name = "forOnlyUpdatingDownstreamReceivedToolStripMenuItem";
            this.stateMenuItem.Size = new System.Drawing.Size(174, 22);
            this.stateMenuItem.Text = "For Viewing";
            this.stateMenuItem.Click += new System.EventHandler(this.OnConfigForViewingRequested);
            // 
            // forOnlyUpdatingUpstreamReceivedToolStripMenuItem
            // 
            this.stateOnMenuItem.Name = "forOnlyUpdatingUpstreamReceivedToolStripMenuItem";
            this.stateOnMenuItem.Size = new System.Drawing.Size(174, 22);
            this.stateOnMenuItem.Text = "For Recently Received";
            this.stateOnMenuItem.Click += new System.EventHandler(this.OnConfigRecentlyReceivedRequested);
            // 
            // toolStripSeparator1
            // 
            this.contextSeparator.Name = "toolStripSeparator1";
            this.contextSeparator.Size = new System.Drawing.Size(225, 6);
            // 
            // monitorToolStripMenuItem
            // 
            this.monitorMenuItem.Image = ((System.Drawing.Image)(IconResources.control_play_blue));
            this.monitorMenuItem.Name = "monitorToolStripMenuItem";
            this.monitorMenuItem.Size = new System.Drawing.Size(228, 22);
            this.monitorMenuItem.Text = "Configure IP Groups";
            this.monitorMenuItem.Click += new System.EventHandler(this.OnMonitoringStateTwoRequested);
            // 
            // enrolMenuItem
            // 
            this.enrolMenuItem.Image = ((System.Drawing.Image)(IconResources.rebuild));
            this.enrolMenuItem.Name = "enrolMenuItem";
            this.enrolMenuItem.Size = new System.Drawing.Size(228, 22);
            this.enrolMenuItem.Text = "CEF";
            this.enrolMenuItem.Click += new System.EventHandler(this.OnHelpRequested);
            // 
            // deleteMenuItem2
            // 
            this.deleteMenuItem2.Image = ((System.Drawing.Image)(IconResources.delete));
            this.deleteMenuItem2.Name = "deleteMenuItem2";
            this.deleteMenuItem2.Size = new System.Drawing.Size(228, 22);
            this.deleteMenuItem2.Text = "Fallback Sat";
            this.deleteMenuItem2.Click += new System.EventHandler(this.OnCloseRequested);
            // 
            // refreshMenuItem
            // 
            this.refreshMenuItem.Image = ((System.Drawing.Image)(IconResources.control_pause_blue));
            this.refreshMenuItem.Name = "refreshMenuItem";
            this.refreshMenuItem.Size = new System.Drawing.Size(228, 22);
            this.refreshMenuItem.Text = "Stop Monitoring";
            this.refreshMenuItem.Click += new System.EventHandler(this.OnMonitoringStateThreeRequested);
            // 
            // propertiesMenuItem
            // 
            this.propertiesMenuItem.Image = ((System.Drawing.Image)(IconResources.stop));
            this.propertiesMenuItem.Name = "propertiesMenuItem";
            this.propertiesMenuItem.Size = new System.Drawing.Size(228, 22);
            this.propertiesMenuItem.Text = "Client Capacity";
            this.propertiesMenuItem.Click += new System.EventHandler(this.OnPromptSetMonitoringRequested);
            // 
            // cancelRequestMenuItem
            // 
            this.cancelRequestMenuItem.Image = ((System.Drawing.Image)(IconResources.requestCancellation));
            this.cancelRequestMenuItem.Name = "cancelRequestMenuItem";
            this.cancelRequestMenuItem.Size = new System.Drawing.Size(228, 22);
            this.cancelRequestMenuItem.Text = "Send Login Change Request";
            this.cancelRequestMenuItem.Click += new System.EventHandler(this.OnAboutClicked);
            // 
            // stateOffMenuItem
            // 
            this.stateOffMenuItem.Image = ((System.Drawing.Image)(IconResources.server_go));
            this.stateOffMenuItem.Name = "stateOffMenuItem";
            this.stateOffMenuItem.Size = new System.Drawing.Size(228, 22);
            this.stateOffMenuItem.Text = "Fix Last Config Received on selected STMs";
            this.stateOffMenuItem.Click += new System.EventHandler(this.OnAsyncRefreshRequested);
            // 
            // dockPanel3
            // 
            this.detailsDockPanel.Controls.Add(this.detailsDockContainer);
            this.detailsDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.detailsDockPanel.ID = new System.Guid("2b3d088f-bac8-41c7-9ade-4715899b1eb0");
            this.detailsDockPanel.Location = new System.Drawing.Point(0, 144);
            this.detailsDockPanel.Name = "dockPanel3";
            this.detailsDockPanel.Options.ShowCloseButton = false;
            this.detailsDockPanel.OriginalSize = new System.Drawing.Size(200, 200);
            this.detailsDockPanel.Size = new System.Drawing.Size(999, 200);
            this.detailsDockPanel.TabsPosition = DevExpress.XtraBars.Docking.TabsPosition.Left;
            this.detailsDockPanel.Text = "IP Settings";
            // 
            // dockPanel3_Container
            // 
            this.detailsDockContainer.Controls.Add(this.primaryGrid);
            this.detailsDockContainer.Location = new System.Drawing.Point(4, 25);
            this.detailsDockContainer.Name = "dockPanel3_Container";
            this.detailsDockContainer.Size = new System.Drawing.Size(991, 171);
            this.detailsDockContainer.TabIndex = 0;
            // 
            // stusGridControl2
            // 
            this.primaryGrid.AllowActiveState = true;
            this.primaryGrid.AllowMonitoring = true;
            this.primaryGrid.ContextMenuStrip = this.gridContextMenu;
            this.primaryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.primaryGrid.IncludedStates = new MIPCommon.Domain.EStuMonitoringState[] {
            MIPCommon.Domain.EStuMonitoringState.Enrolled};
            this.primaryGrid.Location = new System.Drawing.Point(0, 0);
            this.primaryGrid.Name = "stusGridControl2";
            this.primaryGrid.ShowFindPanel = true;
            this.primaryGrid.ShowServerTrace = true;
            this.primaryGrid.Size = new System.Drawing.Size(991, 171);
            this.primaryGrid.TabIndex = 0;
            this.primaryGrid.PropertyValueChanged += new System.EventHandler<StuSummaryEventArgs>(this.OnPropertySelectionChanged);
            this.primaryGrid.StuReset += new System.EventHandler<StuSummaryEventArgs>(this.OnRefreshClicked);
            this.primaryGrid.Enter += new System.EventHandler(this.OnSelectedObjectsChanged);
            this.primaryGrid.GotFocus += new System.EventHandler(this.OnSelectionReset);
            this.primaryGrid.LostFocus += new System.EventHandler(this.OnSelectionCleared);
            // 
            // bindingSource1
            // 
            this.stuBindingSource.DataSource = typeof(MIPCommon.SharedTypes.STUSummary);
            // 
            // defaultLookAndFeel1
            // 
            this.lookAndFeel.LookAndFeel.SkinName = "Lilian";
            // 
            // popupMenu1
            // 
            this.actionsPopup.Name = "popupMenu1";
            this.actionsPopup.Ribbon = this.ribbon;
            // 
            // barButtonItem14
            // 
            this.importButton.Caption = "View System Logs";
            this.importButton.Glyph = ((System.Drawing.Image)(IconResources.table_row_insert));
            this.importButton.Id = 79;
            this.importButton.Name = "barButtonItem14";
            this.importButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRunAsyncActionClick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1022, 673);
            this.Controls.Add(this.detailsDockPanel);
            this.Controls.Add(this.leftDockPanel);
            this.Controls.Add(this.autoHideContainer);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "IBC Client";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnMainFormClosing);
            this.Load += new System.EventHandler(this.OnRestoreLayouts);
            this.Shown += new System.EventHandler(this.EnsureLoggedIn);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.autoHideContainer.ResumeLayout(false);
            this.rightDockPanel.ResumeLayout(false);
            this.rightDockContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGrid)).EndInit();
            this.leftDockPanel.ResumeLayout(false);
            this.leftDockContainer.ResumeLayout(false);
            this.gridContextMenu.ResumeLayout(false);
            this.detailsDockPanel.ResumeLayout(false);
            this.detailsDockContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stuBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsPopup)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

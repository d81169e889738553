namespace LogViewer {
    partial class SubsystemStatusForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubsystemStatusForm));
            this.treeSubsystems = new DevExpress.XtraTreeList.TreeList();
            this.treeSubsystemscolName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeSubsystemscolDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeSubsystemscollCurrentState = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.systemStatusSummaryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.treeSubsystemsimageList = new System.Windows.Forms.ImageList(this.components);
            this.lblClosedCount = new System.Windows.Forms.Label();
            this.subsystemsStatusBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblSignalCount = new System.Windows.Forms.Label();
            this.lblStoppedCount = new System.Windows.Forms.Label();
            this.lblPausedCount = new System.Windows.Forms.Label();
            this.lblOkCount = new System.Windows.Forms.Label();
            this.lblDeletedCount = new System.Windows.Forms.Label();
            this.lblWarningCount = new System.Windows.Forms.Label();
            this.lblAddedCount = new System.Windows.Forms.Label();
            this.tlpLegend = new System.Windows.Forms.TableLayoutPanel();
            this.lblLegendClosed = new System.Windows.Forms.Label();
            this.lblLegendSignal = new System.Windows.Forms.Label();
            this.lblLegendAdded = new System.Windows.Forms.Label();
            this.lblLegendOk = new System.Windows.Forms.Label();
            this.lblLegendDeleted = new System.Windows.Forms.Label();
            this.lblLegendWarning = new System.Windows.Forms.Label();
            this.lblLegendPaused = new System.Windows.Forms.Label();
            this.lblLegendStopped = new System.Windows.Forms.Label();
            this.cmsRightClickMenuASA = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmStartAS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmReConfigureAS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmStartSSHTunnel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmRemoveAgent = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsRightClickMenuADS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmStopAS = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.treeSubsystems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemStatusSummaryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subsystemsStatusBindingSource)).BeginInit();
            this.tlpLegend.SuspendLayout();
            this.cmsRightClickMenuASA.SuspendLayout();
            this.cmsRightClickMenuADS.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeSubsystems
            // 
            this.treeSubsystems.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeSubsystems.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeSubsystemscolName,
            this.treeSubsystemscolDescription,
            this.treeSubsystemscollCurrentState});
            this.treeSubsystems.DataSource = this.systemStatusSummaryBindingSource;
            this.treeSubsystems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeSubsystems.ImageIndexFieldName = "";
            this.treeSubsystems.KeyFieldName = StringTable.ReadString(13273);
            this.treeSubsystems.Location = new System.Drawing.Point(0, 0);
            this.treeSubsystems.Name = "treeSubsystems";
            this.treeSubsystems.OptionsBehavior.Editable = false;
            this.treeSubsystems.OptionsBehavior.PopulateServiceColumns = true;
            this.treeSubsystems.OptionsMenu.EnableColumnMenu = false;
            this.treeSubsystems.OptionsMenu.EnableFooterMenu = false;
            this.treeSubsystems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeSubsystems.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeSubsystems.OptionsView.ShowHorzLines = false;
            this.treeSubsystems.OptionsView.ShowIndicator = false;
            this.treeSubsystems.OptionsView.ShowVertLines = false;
            this.treeSubsystems.OptionsView.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.treeSubsystems.ParentFieldName = StringTable.ReadString(13317);
            this.treeSubsystems.Size = new System.Drawing.Size(645, 202);
            this.treeSubsystems.StateImageList = this.treeSubsystemsimageList;
            this.treeSubsystems.TabIndex = 0;
            this.treeSubsystems.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeSubsystems_GetStateImage);
            this.treeSubsystems.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeSubsystems_CustomDrawNodeCell);
            this.treeSubsystems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeSubsystems_MouseUp);
            // 
            // treeSubsystemscolName
            // 
            this.treeSubsystemscolName.Caption = StringTable.ReadString(13336);
            this.treeSubsystemscolName.FieldName = StringTable.ReadString(13345);
            this.treeSubsystemscolName.MinWidth = 33;
            this.treeSubsystemscolName.Name = "treeSubsystemscolName";
            this.treeSubsystemscolName.OptionsColumn.FixedWidth = true;
            this.treeSubsystemscolName.OptionsColumn.ReadOnly = true;
            this.treeSubsystemscolName.Visible = true;
            this.treeSubsystemscolName.VisibleIndex = 0;
            this.treeSubsystemscolName.Width = 187;
            // 
            // treeSubsystemscolDescription
            // 
            this.treeSubsystemscolDescription.Caption = StringTable.ReadString(13421);
            this.treeSubsystemscolDescription.FieldName = StringTable.ReadString(13448);
            this.treeSubsystemscolDescription.Name = "treeSubsystemscolDescription";
            this.treeSubsystemscolDescription.OptionsColumn.ReadOnly = true;
            this.treeSubsystemscolDescription.Visible = true;
            this.treeSubsystemscolDescription.VisibleIndex = 1;
            this.treeSubsystemscolDescription.Width = 358;
            // 
            // treeSubsystemscollCurrentState
            // 
            this.treeSubsystemscollCurrentState.Caption = StringTable.ReadString(613);
            this.treeSubsystemscollCurrentState.FieldName = StringTable.ReadString(13532);
            this.treeSubsystemscollCurrentState.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeSubsystemscollCurrentState.Name = "treeSubsystemscollCurrentState";
            this.treeSubsystemscollCurrentState.OptionsColumn.FixedWidth = true;
            this.treeSubsystemscollCurrentState.OptionsColumn.ReadOnly = true;
            this.treeSubsystemscollCurrentState.Visible = true;
            this.treeSubsystemscollCurrentState.VisibleIndex = 2;
            this.treeSubsystemscollCurrentState.Width = 100;
            // 
            // systemStatusSummaryBindingSource
            // 
            this.systemStatusSummaryBindingSource.DataSource = typeof(MIPCommon.SharedTypes.SystemStatusSummary);
            // 
            // treeSubsystemsimageList
            // 
            this.treeSubsystemsimageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.ReadString(13600))));
            this.treeSubsystemsimageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeSubsystemsimageList.Images.SetKeyName(0, "computer.png");
            this.treeSubsystemsimageList.Images.SetKeyName(1, "database.png");
            this.treeSubsystemsimageList.Images.SetKeyName(2, "database.png");
            this.treeSubsystemsimageList.Images.SetKeyName(3, "Server-online.png");
            this.treeSubsystemsimageList.Images.SetKeyName(4, "Server-online.png");
            this.treeSubsystemsimageList.Images.SetKeyName(5, "Server-online.png");
            this.treeSubsystemsimageList.Images.SetKeyName(6, "Mobile-online.png");
            this.treeSubsystemsimageList.Images.SetKeyName(7, "Addin-online.png");
            this.treeSubsystemsimageList.Images.SetKeyName(8, "Addin-online.png");
            this.treeSubsystemsimageList.Images.SetKeyName(9, "Addin-online.png");
            this.treeSubsystemsimageList.Images.SetKeyName(10, "Addin-online.png");
            // 
            // lblClosedCount
            // 
            this.lblClosedCount.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(3570), this.subsystemsStatusBindingSource, StringTable.ReadString(13647), true));
            this.lblClosedCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblClosedCount.Location = new System.Drawing.Point(602, 20);
            this.lblClosedCount.Name = "lblClosedCount";
            this.lblClosedCount.Size = new System.Drawing.Size(40, 20);
            this.lblClosedCount.TabIndex = 11;
            this.lblClosedCount.Text = StringTable.ReadString(13729);
            this.lblClosedCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // subsystemsStatusBindingSource
            // 
            this.subsystemsStatusBindingSource.DataSource = typeof(EnrollmentCounts);
            // 
            // lblSignalCount
            // 
            this.lblSignalCount.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(3570), this.subsystemsStatusBindingSource, StringTable.ReadString(13736), true));
            this.lblSignalCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSignalCount.Location = new System.Drawing.Point(602, 0);
            this.lblSignalCount.Name = "lblSignalCount";
            this.lblSignalCount.Size = new System.Drawing.Size(40, 20);
            this.lblSignalCount.TabIndex = 10;
            this.lblSignalCount.Text = StringTable.ReadString(13729);
            this.lblSignalCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStoppedCount
            // 
            this.lblStoppedCount.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(3570), this.subsystemsStatusBindingSource, StringTable.ReadString(13812), true));
            this.lblStoppedCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStoppedCount.Location = new System.Drawing.Point(353, 40);
            this.lblStoppedCount.Name = "lblStoppedCount";
            this.lblStoppedCount.Size = new System.Drawing.Size(108, 22);
            this.lblStoppedCount.TabIndex = 9;
            this.lblStoppedCount.Text = StringTable.ReadString(13729);
            this.lblStoppedCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPausedCount
            // 
            this.lblPausedCount.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(3570), this.subsystemsStatusBindingSource, StringTable.ReadString(13874), true));
            this.lblPausedCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPausedCount.Location = new System.Drawing.Point(353, 20);
            this.lblPausedCount.Name = "lblPausedCount";
            this.lblPausedCount.Size = new System.Drawing.Size(108, 20);
            this.lblPausedCount.TabIndex = 8;
            this.lblPausedCount.Text = StringTable.ReadString(13729);
            this.lblPausedCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOkCount
            // 
            this.lblOkCount.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(3570), this.subsystemsStatusBindingSource, StringTable.ReadString(13928), true));
            this.lblOkCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOkCount.Location = new System.Drawing.Point(116, 0);
            this.lblOkCount.Name = "lblOkCount";
            this.lblOkCount.Size = new System.Drawing.Size(108, 20);
            this.lblOkCount.TabIndex = 4;
            this.lblOkCount.Text = StringTable.ReadString(13729);
            this.lblOkCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDeletedCount
            // 
            this.lblDeletedCount.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(3570), this.subsystemsStatusBindingSource, StringTable.ReadString(13974), true));
            this.lblDeletedCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeletedCount.Location = new System.Drawing.Point(116, 20);
            this.lblDeletedCount.Name = "lblDeletedCount";
            this.lblDeletedCount.Size = new System.Drawing.Size(108, 20);
            this.lblDeletedCount.TabIndex = 5;
            this.lblDeletedCount.Text = StringTable.ReadString(13729);
            this.lblDeletedCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWarningCount
            // 
            this.lblWarningCount.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(3570), this.subsystemsStatusBindingSource, StringTable.ReadString(14024), true));
            this.lblWarningCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWarningCount.Location = new System.Drawing.Point(116, 40);
            this.lblWarningCount.Name = "lblWarningCount";
            this.lblWarningCount.Size = new System.Drawing.Size(108, 22);
            this.lblWarningCount.TabIndex = 6;
            this.lblWarningCount.Text = StringTable.ReadString(13729);
            this.lblWarningCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAddedCount
            // 
            this.lblAddedCount.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(3570), this.subsystemsStatusBindingSource, StringTable.ReadString(14090), true));
            this.lblAddedCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAddedCount.Location = new System.Drawing.Point(353, 0);
            this.lblAddedCount.Name = "lblAddedCount";
            this.lblAddedCount.Size = new System.Drawing.Size(108, 20);
            this.lblAddedCount.TabIndex = 7;
            this.lblAddedCount.Text = StringTable.ReadString(13729);
            this.lblAddedCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpLegend
            // 
            this.tlpLegend.ColumnCount = 6;
            this.tlpLegend.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            this.tlpLegend.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLegend.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tlpLegend.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLegend.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpLegend.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tlpLegend.Controls.Add(this.lblLegendClosed, 4, 1);
            this.tlpLegend.Controls.Add(this.lblLegendSignal, 4, 0);
            this.tlpLegend.Controls.Add(this.lblLegendAdded, 2, 0);
            this.tlpLegend.Controls.Add(this.lblOkCount, 1, 0);
            this.tlpLegend.Controls.Add(this.lblDeletedCount, 1, 1);
            this.tlpLegend.Controls.Add(this.lblWarningCount, 1, 2);
            this.tlpLegend.Controls.Add(this.lblAddedCount, 3, 0);
            this.tlpLegend.Controls.Add(this.lblClosedCount, 5, 1);
            this.tlpLegend.Controls.Add(this.lblPausedCount, 3, 1);
            this.tlpLegend.Controls.Add(this.lblSignalCount, 5, 0);
            this.tlpLegend.Controls.Add(this.lblStoppedCount, 3, 2);
            this.tlpLegend.Controls.Add(this.lblLegendOk, 0, 0);
            this.tlpLegend.Controls.Add(this.lblLegendDeleted, 0, 1);
            this.tlpLegend.Controls.Add(this.lblLegendWarning, 0, 2);
            this.tlpLegend.Controls.Add(this.lblLegendPaused, 2, 1);
            this.tlpLegend.Controls.Add(this.lblLegendStopped, 2, 2);
            this.tlpLegend.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tlpLegend.Location = new System.Drawing.Point(0, 202);
            this.tlpLegend.Name = "tlpLegend";
            this.tlpLegend.RowCount = 3;
            this.tlpLegend.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLegend.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLegend.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLegend.Size = new System.Drawing.Size(645, 62);
            this.tlpLegend.TabIndex = 2;
            this.tlpLegend.Visible = false;
            // 
            // lblLegendClosed
            // 
            this.lblLegendClosed.AutoSize = true;
            this.lblLegendClosed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLegendClosed.Image = IconResources.fileclose;
            this.lblLegendClosed.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLegendClosed.Location = new System.Drawing.Point(467, 20);
            this.lblLegendClosed.Name = "lblLegendClosed";
            this.lblLegendClosed.Size = new System.Drawing.Size(129, 20);
            this.lblLegendClosed.TabIndex = 19;
            this.lblLegendClosed.Text = StringTable.ReadString(14220);
            this.lblLegendClosed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLegendSignal
            // 
            this.lblLegendSignal.AutoSize = true;
            this.lblLegendSignal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLegendSignal.Image = IconResources.signal_1;
            this.lblLegendSignal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLegendSignal.Location = new System.Drawing.Point(467, 0);
            this.lblLegendSignal.Name = "lblLegendSignal";
            this.lblLegendSignal.Size = new System.Drawing.Size(129, 20);
            this.lblLegendSignal.TabIndex = 18;
            this.lblLegendSignal.Text = StringTable.ReadString(14284);
            this.lblLegendSignal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLegendAdded
            // 
            this.lblLegendAdded.AutoSize = true;
            this.lblLegendAdded.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLegendAdded.Image = IconResources.bookmark_add;
            this.lblLegendAdded.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLegendAdded.Location = new System.Drawing.Point(230, 0);
            this.lblLegendAdded.Name = "lblLegendAdded";
            this.lblLegendAdded.Size = new System.Drawing.Size(117, 20);
            this.lblLegendAdded.TabIndex = 15;
            this.lblLegendAdded.Text = StringTable.ReadString(14344);
            this.lblLegendAdded.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLegendOk
            // 
            this.lblLegendOk.AutoSize = true;
            this.lblLegendOk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLegendOk.Image = IconResources.ok;
            this.lblLegendOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLegendOk.Location = new System.Drawing.Point(3, 0);
            this.lblLegendOk.Name = "lblLegendOk";
            this.lblLegendOk.Size = new System.Drawing.Size(107, 20);
            this.lblLegendOk.TabIndex = 12;
            this.lblLegendOk.Text = StringTable.ReadString(14406);
            this.lblLegendOk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLegendDeleted
            // 
            this.lblLegendDeleted.AutoSize = true;
            this.lblLegendDeleted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLegendDeleted.Image = IconResources.editdelete;
            this.lblLegendDeleted.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLegendDeleted.Location = new System.Drawing.Point(3, 20);
            this.lblLegendDeleted.Name = "lblLegendDeleted";
            this.lblLegendDeleted.Size = new System.Drawing.Size(107, 20);
            this.lblLegendDeleted.TabIndex = 13;
            this.lblLegendDeleted.Text = StringTable.ReadString(14431);
            this.lblLegendDeleted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLegendWarning
            // 
            this.lblLegendWarning.AutoSize = true;
            this.lblLegendWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLegendWarning.Image = IconResources.messagebox_warning1;
            this.lblLegendWarning.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLegendWarning.Location = new System.Drawing.Point(3, 40);
            this.lblLegendWarning.Name = "lblLegendWarning";
            this.lblLegendWarning.Size = new System.Drawing.Size(107, 22);
            this.lblLegendWarning.TabIndex = 14;
            this.lblLegendWarning.Text = StringTable.ReadString(14471);
            this.lblLegendWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLegendPaused
            // 
            this.lblLegendPaused.AutoSize = true;
            this.lblLegendPaused.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLegendPaused.Image = IconResources.control_pause_blue;
            this.lblLegendPaused.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLegendPaused.Location = new System.Drawing.Point(230, 20);
            this.lblLegendPaused.Name = "lblLegendPaused";
            this.lblLegendPaused.Size = new System.Drawing.Size(117, 20);
            this.lblLegendPaused.TabIndex = 16;
            this.lblLegendPaused.Text = StringTable.ReadString(14525);
            this.lblLegendPaused.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLegendStopped
            // 
            this.lblLegendStopped.AutoSize = true;
            this.lblLegendStopped.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLegendStopped.Image = IconResources.stop;
            this.lblLegendStopped.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLegendStopped.Location = new System.Drawing.Point(230, 40);
            this.lblLegendStopped.Name = "lblLegendStopped";
            this.lblLegendStopped.Size = new System.Drawing.Size(117, 22);
            this.lblLegendStopped.TabIndex = 17;
            this.lblLegendStopped.Text = StringTable.ReadString(14567);
            this.lblLegendStopped.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmsRightClickMenuASA
            // 
            this.cmsRightClickMenuASA.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmStartAS,
            this.tsmReConfigureAS,
            this.tsmStartSSHTunnel,
            this.toolStripSeparator1,
            this.tsmRemoveAgent});
            this.cmsRightClickMenuASA.Name = "cmsRightClickMenuASA";
            this.cmsRightClickMenuASA.Size = new System.Drawing.Size(140, 98);
            // 
            // tsmStartAS
            // 
            this.tsmStartAS.Name = "tsmStartAS";
            this.tsmStartAS.Size = new System.Drawing.Size(139, 22);
            this.tsmStartAS.Text = StringTable.ReadString(14700);
            this.tsmStartAS.Click += new System.EventHandler(this.tsmStartAS_Click);
            // 
            // tsmReConfigureAS
            // 
            this.tsmReConfigureAS.Name = "tsmReConfigureAS";
            this.tsmReConfigureAS.Size = new System.Drawing.Size(139, 22);
            this.tsmReConfigureAS.Text = StringTable.ReadString(14786);
            this.tsmReConfigureAS.Click += new System.EventHandler(this.tsmReConfigureAS_Click);
            // 
            // tsmStartSSHTunnel
            // 
            this.tsmStartSSHTunnel.Name = "tsmStartSSHTunnel";
            this.tsmStartSSHTunnel.Size = new System.Drawing.Size(139, 22);
            this.tsmStartSSHTunnel.Text = StringTable.ReadString(14858);
            this.tsmStartSSHTunnel.Click += new System.EventHandler(this.tsmStartSSHTunnel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(136, 6);
            // 
            // tsmRemoveAgent
            // 
            this.tsmRemoveAgent.Name = "tsmRemoveAgent";
            this.tsmRemoveAgent.Size = new System.Drawing.Size(139, 22);
            this.tsmRemoveAgent.Text = StringTable.ReadString(813);
            this.tsmRemoveAgent.Click += new System.EventHandler(this.tsmRemoveAgent_Click);
            // 
            // cmsRightClickMenuADS
            // 
            this.cmsRightClickMenuADS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmStopAS});
            this.cmsRightClickMenuADS.Name = "cmsRightClickMenuADS";
            this.cmsRightClickMenuADS.Size = new System.Drawing.Size(181, 48);
            // 
            // tsmStopAS
            // 
            this.tsmStopAS.Name = "tsmStopAS";
            this.tsmStopAS.Size = new System.Drawing.Size(180, 22);
            this.tsmStopAS.Text = StringTable.ReadString(15085);
            this.tsmStopAS.Click += new System.EventHandler(this.tsmStopAS_Click);
            // 
            // SubsystemStatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 264);
            this.Controls.Add(this.treeSubsystems);
            this.Controls.Add(this.tlpLegend);
            this.MinimumSize = new System.Drawing.Size(500, 100);
            this.Name = "SubsystemStatusForm";
            this.ShowIcon = false;
            this.Text = StringTable.ReadString(15137);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditConnections_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.treeSubsystems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemStatusSummaryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subsystemsStatusBindingSource)).EndInit();
            this.tlpLegend.ResumeLayout(false);
            this.tlpLegend.PerformLayout();
            this.cmsRightClickMenuASA.ResumeLayout(false);
            this.cmsRightClickMenuADS.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTreeList.TreeList treeSubsystems;
        private System.Windows.Forms.Label lblWarningCount;
        private System.Windows.Forms.Label lblOkCount;
        private System.Windows.Forms.Label lblDeletedCount;
        private System.Windows.Forms.Label lblClosedCount;
        private System.Windows.Forms.Label lblSignalCount;
        private System.Windows.Forms.Label lblStoppedCount;
        private System.Windows.Forms.Label lblPausedCount;
        private System.Windows.Forms.Label lblAddedCount;
        private System.Windows.Forms.BindingSource subsystemsStatusBindingSource;
        private System.Windows.Forms.TableLayoutPanel tlpLegend;
        private System.Windows.Forms.Label lblLegendClosed;
        private System.Windows.Forms.Label lblLegendSignal;
        private System.Windows.Forms.Label lblLegendAdded;
        private System.Windows.Forms.Label lblLegendOk;
        private System.Windows.Forms.Label lblLegendDeleted;
        private System.Windows.Forms.Label lblLegendWarning;
        private System.Windows.Forms.Label lblLegendPaused;
        private System.Windows.Forms.Label lblLegendStopped;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeSubsystemscolDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeSubsystemscollCurrentState;
        private System.Windows.Forms.BindingSource systemStatusSummaryBindingSource;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeSubsystemscolName;
        private System.Windows.Forms.ImageList treeSubsystemsimageList;
        private System.Windows.Forms.ContextMenuStrip cmsRightClickMenuASA;
        private System.Windows.Forms.ToolStripMenuItem tsmStartAS;
        private System.Windows.Forms.ToolStripMenuItem tsmReConfigureAS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmRemoveAgent;
        private System.Windows.Forms.ToolStripMenuItem tsmStartSSHTunnel;
        private System.Windows.Forms.ContextMenuStrip cmsRightClickMenuADS;
        private System.Windows.Forms.ToolStripMenuItem tsmStopAS;
    }
}

/*
 * Shows a zone grid and an area arm state for one alarm panel, and sends isolate, arm and disarm
 * requests through a SkyPanelController. LoadPanel must run first: it stores the controller,
 * subscribes to its state events and fills the zone list that the grid binds to. Controller
 * callbacks and entity events update two status labels and the rows' isolated flags. Grid events
 * then hide the isolate editor where remote isolation is off and shade isolated rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace LogViewer
{
    public class ZoneIsolationPanel : System.Windows.Forms.UserControl
    {
        private MIPCommon.Domain.STU stu;
        private MIPCommon.Domain.AlarmPanelConfig alarmPanelConfig;
        private SkyPanelController panelController;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button armButton;
        private System.Windows.Forms.Button disarmButton;
        private System.Windows.Forms.Label titleLabel;
        private StatusLabel partitionStatusLabel;
        private DevExpress.XtraGrid.GridControl zoneGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView zoneGridView;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Button applyIsolationButton;
        private System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.Panel topPanel;
        private StatusLabel zoneStatusLabel;
        private System.Windows.Forms.BindingSource zoneBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn zoneNumberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn descriptionColumn;
        private DevExpress.XtraGrid.Columns.GridColumn isolatedStateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn isolateColumn;
        /// <summary>
        /// Editor given to isolate cells that must not be edited, so those cells show no editor.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItem emptyRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItem();
        /// <summary>
        /// One entry per enabled configured zone, filled by LoadPanel and bound to the grid as its
        /// rows.
        /// </summary>
        private System.Collections.Generic.List<MIPClient.RemoteControl.STUZoneState> zoneStates = new System.Collections.Generic.List<MIPClient.RemoteControl.STUZoneState>();
        public ZoneIsolationPanel()
        {
            InitializeComponent();
            // Adds the empty editor to the grid's repository before ZoneGridView_CustomRowCellEdit
            // hands it out.
            int Result = zoneGrid.RepositoryItems.Add(emptyRepositoryItem);
        }

        /// <summary>
        /// Must be called before any button is used, since the click handlers and
        /// RefreshPartitionState call panelController, which stays null until this method sets it.
        /// </summary>
        public void LoadPanel(MIPCommon.Domain.STU stu, MIPCommon.Domain.AlarmPanelConfig config, SkyPanelController controller)
        {
            this.stu = stu;
            alarmPanelConfig = config;
            panelController = controller;
            panelController.EntityStateChanged += OnEntityStateChanged;
            foreach (MIPCommon.Domain.AlarmPanelZone czone in alarmPanelConfig.Zones)
            {
                // Disabled zones get no row, and so keep the default false in
                // ApplyIsolationButton_Click's array.
                if (czone.Enabled)
                {
                    zoneStates.Add(new MIPClient.RemoteControl.STUZoneState(czone.ZoneNumber, czone.Description, czone));
                }
            }

            // Arm and disarm are both enabled only when the configuration allows remote arming.
            armButton.Enabled = alarmPanelConfig.EnableRemoteArm;
            disarmButton.Enabled = alarmPanelConfig.EnableRemoteArm;
            zoneBindingSource.DataSource = zoneStates;
            // Shows waiting text on both labels and asks the controller for the panel mode.
            RefreshPartitionState();
        }

        private void OnEntityStateChanged(object sender, EntityStateEventArgs e)
        {
            switch(e.Entity.EntityType)
            {
                case IXLAVO.SkyCommand.DTO.ActionDTO.InvokedEntityTypes.AlarmPanelThingThatJasonWantsToKeep:
                    // Rows are matched on ZoneNumber against the entity's IndexNo, and events for
                    // zones without a row are ignored.
                    MIPClient.RemoteControl.STUZoneState cz = zoneStates.Find( zone => zone.ZoneNumber == e.Entity.IndexNo );
                    if ( cz != null ) 
                    {
                        // IsIsolated becomes true only when the state's text equals this table
                        // string; any other state clears it.
                        cz.IsIsolated = e.Entity.State.ToString().Equals(StringTable.ReadString(49624));
                        // Makes the grid redraw, so ZoneGridView_RowStyle runs again and the row's
                        // shading follows the new flag.
                        zoneGridView.LayoutChanged();
                    }
                    
                    break;
                case IXLAVO.SkyCommand.DTO.ActionDTO.InvokedEntityTypes.PanelArea:
                    if (e.Entity.State == IXLAVO.SkyCommand.DTO.EntityStates.Armed)
                    {
                        partitionStatusLabel.ShowStatus(StringTable.ReadString(51451), Color.Red, false);
                    }
                    else
                    {
                        partitionStatusLabel.ShowStatus(StringTable.ReadString(51462), Color.Green, false);
                    }
                    break;
            }
        }

        private void ZoneGridView_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (e.Column != isolateColumn)
            {
                return;
            }

            MIPClient.RemoteControl.STUZoneState czs = zoneGridView.GetRow(e.RowHandle) as MIPClient.RemoteControl.STUZoneState;
            // Rows that allow remote isolation keep the column's own editor; the rest get the
            // empty one.
            if ( czs != null && !czs.RemoteIsolateAllowed )
            {
                e.RepositoryItem = emptyRepositoryItem;
            }
        }

        private void ZoneGridView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            MIPClient.RemoteControl.STUZoneState czs = zoneGridView.GetRow( e.RowHandle ) as MIPClient.RemoteControl.STUZoneState;
            if(czs == null)
            {
                return;
            }

            // Only isolated rows are recoloured; all other rows keep the grid's default
            // appearance.
            if (czs.IsIsolated) 
            {
                e.Appearance.BackColor = Color.Salmon;
            }
        }

        private void RefreshPartitionState()
        {
            zoneStatusLabel.ShowStatus(StringTable.ReadString(51479), SystemColors.WindowText, true);
            partitionStatusLabel.ShowStatus(StringTable.ReadString(51524), SystemColors.WindowText, true);
            // The result goes to the zone label through OnZoneOperationResult; the area label
            // changes only when a PanelArea event reaches OnEntityStateChanged.
            panelController.RequestAlarmPanelMode( OnZoneOperationResult );
        }

        private void OnZoneOperationResult(string message, bool completed, bool succeeded, bool hasErrors)
        {
            if (completed)
            {
                // A completed call that succeeded with no errors shows a fixed table string in the
                // normal colour; otherwise the controller's message is shown in red.
                zoneStatusLabel.ShowStatus(succeeded && !hasErrors ? StringTable.ReadString(174) : message, succeeded && !hasErrors ? SystemColors.WindowText : Color.Red, false);
            }
            else
            {
                // While still in progress, the controller's message is shown with the third
                // argument true, as for the other in-progress texts.
                zoneStatusLabel.ShowStatus(message, SystemColors.WindowText, true);
            }
        }

        private void OnArmOperationResult(string message, bool completed, bool succeeded, bool hasErrors)
        {
            if (completed)
            {
                // Only failures are shown here; after a success the label keeps its waiting text
                // until a PanelArea state event arrives.
                if ( !succeeded)
                {
                    partitionStatusLabel.ShowStatus(message, Color.Red, false);
                }
            }
        }

        private void ArmButton_Click(object sender, EventArgs e)
        {
            partitionStatusLabel.ShowStatus(StringTable.ReadString(51559), SystemColors.WindowText, true);
            panelController.ApplyAlarmPanelState(true, OnArmOperationResult);
        }

        
        private void DisarmButton_Click(object sender, EventArgs e)
        {
            partitionStatusLabel.ShowStatus(StringTable.ReadString(51582), SystemColors.WindowText, true);
            
            panelController.ApplyAlarmPanelState(false, OnArmOperationResult);
        }

        private void ApplyIsolationButton_Click(object sender, EventArgs e)
        {
            // One slot per zone entity the controller holds, indexed by zone number minus one; for
            // a Count of 8, zone 3 goes in slot 2 and zone 9 is skipped.
            bool[] cbool = new bool[panelController.AlarmZoneEntities.Count];
            foreach (MIPClient.RemoteControl.STUZoneState czs in zoneStates )
            {
                int iIndex = czs.ZoneNumber - 1;
                if (iIndex >= 0 && iIndex < cbool.Length)
                {
                    // Zones that can't be isolated remotely send their current isolated state, so
                    // their state is left as it is.
                    cbool[iIndex] = czs.RemoteIsolateAllowed ? czs.Isolate : czs.IsIsolated;
                } 
            }
            // The whole array is sent in one call, so slots with no matching row go out as false.
            panelController.SetZoneIsolateStates(cbool, OnZoneOperationResult);
            zoneStatusLabel.ShowStatus(StringTable.ReadString(51611), SystemColors.WindowText, true);
        }

        private void RefreshButton_Click(object sender, EventArgs e)
        {
            RefreshPartitionState();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer-created components container, and only when called with
            // disposing true.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() 
		{
            this.components = new System.ComponentModel.Container();
            this.titleLabel = new System.Windows.Forms.Label();
            this.partitionStatusLabel = new LogViewer.StatusLabel();
            this.armButton = new System.Windows.Forms.Button();
            this.disarmButton = new System.Windows.Forms.Button();
            this.zoneGrid = new DevExpress.XtraGrid.GridControl();
            this.zoneBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.zoneGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.zoneNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.descriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.isolatedStateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.isolateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.zoneStatusLabel = new LogViewer.StatusLabel();
            this.refreshButton = new System.Windows.Forms.Button();
            this.applyIsolationButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.zoneGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoneBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoneGridView)).BeginInit();
            this.bottomPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Location = new System.Drawing.Point(3, 11);
            this.titleLabel.Name = StringTable.ReadString(51654);
            this.titleLabel.Size = new System.Drawing.Size(137, 13);
            this.titleLabel.TabIndex = 19;
            this.titleLabel.Text = StringTable.ReadString(51693);
            // 
            // partitionStatusLabel
            // 
            this.partitionStatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.partitionStatusLabel.Font = new System.Drawing.Font(StringTable.ReadString(5469), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.partitionStatusLabel.Location = new System.Drawing.Point(146, 4);
            this.partitionStatusLabel.Name = StringTable.ReadString(51736);
            this.partitionStatusLabel.WaitActive = false;
            this.partitionStatusLabel.Size = new System.Drawing.Size(366, 26);
            this.partitionStatusLabel.TabIndex = 18;
            // 
            // armButton
            // 
            this.armButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.armButton.Image = global::LogViewer.IconResources.lock_16;
            this.armButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.armButton.Location = new System.Drawing.Point(518, 6);
            this.armButton.Name = StringTable.ReadString(50812);
            this.armButton.Size = new System.Drawing.Size(65, 23);
            this.armButton.TabIndex = 4;
            this.armButton.Text = StringTable.ReadString(51773);
            this.armButton.UseVisualStyleBackColor = true;
            this.armButton.Click += new System.EventHandler(this.ArmButton_Click);
            // 
            // disarmButton
            // 
            this.disarmButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.disarmButton.Image = global::LogViewer.IconResources.unlock_16;
            this.disarmButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.disarmButton.Location = new System.Drawing.Point(589, 6);
            this.disarmButton.Name = StringTable.ReadString(50792);
            this.disarmButton.Size = new System.Drawing.Size(65, 23);
            this.disarmButton.TabIndex = 5;
            this.disarmButton.Text = StringTable.ReadString(51780);
            this.disarmButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.disarmButton.UseVisualStyleBackColor = true;
            this.disarmButton.Click += new System.EventHandler(this.DisarmButton_Click);
            // 
            // zoneGrid
            // 
            this.zoneGrid.DataSource = this.zoneBindingSource;
            this.zoneGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoneGrid.Location = new System.Drawing.Point(0, 39);
            this.zoneGrid.MainView = this.zoneGridView;
            this.zoneGrid.Name = StringTable.ReadString(51793);
            this.zoneGrid.Size = new System.Drawing.Size(657, 283);
            this.zoneGrid.TabIndex = 7;
            this.zoneGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.zoneGridView});
            // 
            // zoneBindingSource
            // 
            this.zoneBindingSource.DataSource = typeof(MIPClient.RemoteControl.STUZoneState);
            // 
            // zoneGridView
            // 
            this.zoneGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.zoneNumberColumn,
            this.descriptionColumn,
            this.isolatedStateColumn,
            this.isolateColumn});
            this.zoneGridView.GridControl = this.zoneGrid;
            this.zoneGridView.Name = StringTable.ReadString(51818);
            this.zoneGridView.OptionsCustomization.AllowColumnMoving = false;
            this.zoneGridView.OptionsCustomization.AllowFilter = false;
            this.zoneGridView.OptionsCustomization.AllowGroup = false;
            this.zoneGridView.OptionsCustomization.AllowRowSizing = true;
            this.zoneGridView.OptionsCustomization.AllowSort = false;
            this.zoneGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.zoneGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.zoneGridView.OptionsView.ShowGroupPanel = false;
            this.zoneGridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.ZoneGridView_CustomRowCellEdit);
            this.zoneGridView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.ZoneGridView_RowStyle);
            // 
            // zoneNumberColumn
            // 
            this.zoneNumberColumn.FieldName = StringTable.ReadString(51851);
            this.zoneNumberColumn.Name = StringTable.ReadString(51872);
            this.zoneNumberColumn.OptionsColumn.AllowEdit = false;
            this.zoneNumberColumn.OptionsColumn.AllowFocus = false;
            this.zoneNumberColumn.OptionsColumn.FixedWidth = true;
            this.zoneNumberColumn.OptionsColumn.ReadOnly = true;
            this.zoneNumberColumn.Visible = true;
            this.zoneNumberColumn.VisibleIndex = 0;
            // 
            // descriptionColumn
            // 
            this.descriptionColumn.FieldName = StringTable.ReadString(51899);
            this.descriptionColumn.Name = StringTable.ReadString(51916);
            this.descriptionColumn.OptionsColumn.AllowEdit = false;
            this.descriptionColumn.OptionsColumn.AllowFocus = false;
            this.descriptionColumn.OptionsColumn.ReadOnly = true;
            this.descriptionColumn.Visible = true;
            this.descriptionColumn.VisibleIndex = 1;
            this.descriptionColumn.Width = 365;
            // 
            // isolatedStateColumn
            // 
            this.isolatedStateColumn.FieldName = StringTable.ReadString(51939);
            this.isolatedStateColumn.Name = StringTable.ReadString(51958);
            this.isolatedStateColumn.OptionsColumn.AllowEdit = false;
            this.isolatedStateColumn.OptionsColumn.AllowFocus = false;
            this.isolatedStateColumn.OptionsColumn.FixedWidth = true;
            this.isolatedStateColumn.OptionsColumn.ReadOnly = true;
            this.isolatedStateColumn.Visible = true;
            this.isolatedStateColumn.VisibleIndex = 2;
            this.isolatedStateColumn.Width = 128;
            // 
            // isolateColumn
            // 
            this.isolateColumn.FieldName = StringTable.ReadString(51983);
            this.isolateColumn.Name = StringTable.ReadString(51998);
            this.isolateColumn.OptionsColumn.FixedWidth = true;
            this.isolateColumn.Visible = true;
            this.isolateColumn.VisibleIndex = 3;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.zoneStatusLabel);
            this.bottomPanel.Controls.Add(this.refreshButton);
            this.bottomPanel.Controls.Add(this.applyIsolationButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 322);
            this.bottomPanel.Name = StringTable.ReadString(52019);
            this.bottomPanel.Size = new System.Drawing.Size(657, 30);
            this.bottomPanel.TabIndex = 8;
            // 
            // zoneStatusLabel
            // 
            this.zoneStatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.zoneStatusLabel.Location = new System.Drawing.Point(6, 3);
            this.zoneStatusLabel.Name = StringTable.ReadString(52064);
            this.zoneStatusLabel.WaitActive = false;
            this.zoneStatusLabel.Size = new System.Drawing.Size(376, 26);
            this.zoneStatusLabel.TabIndex = 21;
            // 
            // refreshButton
            // 
            this.refreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.refreshButton.Image = global::LogViewer.IconResources.table_refresh;
            this.refreshButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.refreshButton.Location = new System.Drawing.Point(388, 3);
            this.refreshButton.Name = StringTable.ReadString(52117);
            this.refreshButton.Size = new System.Drawing.Size(91, 23);
            this.refreshButton.TabIndex = 20;
            this.refreshButton.Text = StringTable.ReadString(52138);
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // applyIsolationButton
            // 
            this.applyIsolationButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.applyIsolationButton.Image = global::LogViewer.IconResources.logout;
            this.applyIsolationButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.applyIsolationButton.Location = new System.Drawing.Point(485, 3);
            this.applyIsolationButton.Name = StringTable.ReadString(52153);
            this.applyIsolationButton.Size = new System.Drawing.Size(166, 23);
            this.applyIsolationButton.TabIndex = 19;
            this.applyIsolationButton.Text = StringTable.ReadString(52190);
            this.applyIsolationButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.applyIsolationButton.UseVisualStyleBackColor = true;
            this.applyIsolationButton.Click += new System.EventHandler(this.ApplyIsolationButton_Click);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.armButton);
            this.topPanel.Controls.Add(this.titleLabel);
            this.topPanel.Controls.Add(this.disarmButton);
            this.topPanel.Controls.Add(this.partitionStatusLabel);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = StringTable.ReadString(52249);
            this.topPanel.Size = new System.Drawing.Size(657, 39);
            this.topPanel.TabIndex = 20;
            // 
            // ZoneIsolationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zoneGrid);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.topPanel);
            this.Name = StringTable.ReadString(52286);
            this.Size = new System.Drawing.Size(657, 352);
            ((System.ComponentModel.ISupportInitialize)(this.zoneGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoneBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoneGridView)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

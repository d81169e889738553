#region

using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace LogViewer
{
    partial class PathRLMapControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl grid_BandwidthPathMap;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_BandwidthPathMap;
        private DevExpress.XtraGrid.Columns.GridColumn columnDeviceID;
        private DevExpress.XtraGrid.Columns.GridColumn columnPath;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox combobox_PathWidth;
        private DevExpress.XtraGrid.Columns.GridColumn columnPathRemoteLogon;
        private System.Windows.Forms.ToolStrip toolstrip_BandwidthPathMap;
        private System.Windows.Forms.ToolStripButton buttonAdd;
        private System.Windows.Forms.ToolStripButton buttonPush;
        private System.Windows.Forms.GroupBox groupBox_Configuration;
        private System.Windows.Forms.CheckBox checkbox_EnablePathRLMap;
        private System.Windows.Forms.GroupBox groupBox_PathMapping;
        private System.Windows.Forms.BindingSource configurationocBindingSource;
        private System.Windows.Forms.BindingSource configurationBindingSource;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PathRLMapControl));
            grid_BandwidthPathMap = new DevExpress.XtraGrid.GridControl();
            configurationocBindingSource = new System.Windows.Forms.BindingSource(components);
            configurationBindingSource = new System.Windows.Forms.BindingSource(components);
            gridView_BandwidthPathMap = new DevExpress.XtraGrid.Views.Grid.GridView();
            columnDeviceID = new DevExpress.XtraGrid.Columns.GridColumn();
            columnPath = new DevExpress.XtraGrid.Columns.GridColumn();
            combobox_PathWidth = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            columnPathRemoteLogon = new DevExpress.XtraGrid.Columns.GridColumn();
            toolstrip_BandwidthPathMap = new System.Windows.Forms.ToolStrip();
            buttonAdd = new System.Windows.Forms.ToolStripButton();
            buttonPush = new System.Windows.Forms.ToolStripButton();            
            groupBox_Configuration = new System.Windows.Forms.GroupBox();
            checkbox_EnablePathRLMap = new System.Windows.Forms.CheckBox();
            groupBox_PathMapping = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize) grid_BandwidthPathMap).BeginInit();
            ((System.ComponentModel.ISupportInitialize) configurationocBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize) configurationBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize) gridView_BandwidthPathMap).BeginInit();
            ((System.ComponentModel.ISupportInitialize) combobox_PathWidth).BeginInit();
            toolstrip_BandwidthPathMap.SuspendLayout();
            groupBox_Configuration.SuspendLayout();
            groupBox_PathMapping.SuspendLayout();
            SuspendLayout();
            // 
            // grid_BandwidthPathMap
            // 
            grid_BandwidthPathMap.DataSource = configurationocBindingSource;
            grid_BandwidthPathMap.Dock = System.Windows.Forms.DockStyle.Fill;
            grid_BandwidthPathMap.Location = new System.Drawing.Point(3, 16);
            grid_BandwidthPathMap.MainView = gridView_BandwidthPathMap;
            grid_BandwidthPathMap.Name = "grid_BandwidthPathMap";
            grid_BandwidthPathMap.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            combobox_PathWidth});
            grid_BandwidthPathMap.Size = new System.Drawing.Size(697, 222);
            grid_BandwidthPathMap.TabIndex = 3;
            grid_BandwidthPathMap.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridView_BandwidthPathMap});
            // 
            // configurationocBindingSource
            // 
            configurationocBindingSource.DataMember = "PathRLMapEntriesDetail";
            configurationocBindingSource.DataSource = configurationBindingSource;
            // 
            // configurationBindingSource
            // 
            configurationBindingSource.DataSource = typeof(MIPCommon.RPCInterfaces.Processor.PathRLMapConfiguration);
            // 
            // gridView_BandwidthPathMap
            // 
            gridView_BandwidthPathMap.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            columnDeviceID,
            columnPath,
            columnPathRemoteLogon});
            gridView_BandwidthPathMap.GridControl = grid_BandwidthPathMap;
            gridView_BandwidthPathMap.Name = "gridView_BandwidthPathMap";
            gridView_BandwidthPathMap.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            gridView_BandwidthPathMap.OptionsView.ShowGroupPanel = false;
            gridView_BandwidthPathMap.PaintStyleName = "Skin";
            gridView_BandwidthPathMap.KeyDown += gridView_BandwidthPathMap_KeyDown;
            // 
            // columnDeviceID
            // 
            columnDeviceID.Caption = "Device ID";
            columnDeviceID.FieldName = "RxTaskID";
            columnDeviceID.Name = "columnDeviceID";
            columnDeviceID.Visible = true;
            columnDeviceID.VisibleIndex = 0;
            columnDeviceID.Width = 156;
            // 
            // columnPath
            // 
            columnPath.ColumnEdit = combobox_PathWidth;
            columnPath.FieldName = "Path";
            columnPath.Name = "columnPath";
            columnPath.Visible = true;
            columnPath.VisibleIndex = 1;
            columnPath.Width = 205;
            // 
            // combobox_PathWidth
            // 
            combobox_PathWidth.AutoComplete = false;
            combobox_PathWidth.AutoHeight = false;
            combobox_PathWidth.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            combobox_PathWidth.Name = "combobox_PathWidth";
            combobox_PathWidth.Sorted = true;
            // 
            // columnPathRemoteLogon
            // 
            columnPathRemoteLogon.Caption = "Remote Logon Path";
            columnPathRemoteLogon.FieldName = "RLOffset";
            columnPathRemoteLogon.Name = "columnPathRemoteLogon";
            columnPathRemoteLogon.Visible = true;
            columnPathRemoteLogon.VisibleIndex = 2;
            columnPathRemoteLogon.Width = 206;
            // 
            // toolstrip_BandwidthPathMap
            // 
            toolstrip_BandwidthPathMap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            buttonAdd,            
            buttonPush});
            toolstrip_BandwidthPathMap.Location = new System.Drawing.Point(0, 0);
            toolstrip_BandwidthPathMap.Name = "toolstrip_BandwidthPathMap";
            toolstrip_BandwidthPathMap.Size = new System.Drawing.Size(709, 25);
            toolstrip_BandwidthPathMap.TabIndex = 6;
            toolstrip_BandwidthPathMap.Text = "toolStrip1";
            // 
            // buttonAdd
            // 
            buttonAdd.Image = (System.Drawing.Image) (resources.GetObject("button_Add.Image"));
            buttonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Size = new System.Drawing.Size(51, 22);
            buttonAdd.Text = "Pull";
            buttonAdd.ToolTipText = "Pull";
            buttonAdd.Click += button_Add_Click;
            // 
            // buttonPush
            // 
            buttonPush.Image = global::LogViewer.IconResources.unindent_task;
            buttonPush.ImageTransparentColor = System.Drawing.Color.Magenta;
            buttonPush.Name = "buttonPush";
            buttonPush.Size = new System.Drawing.Size(60, 22);
            buttonPush.Text = "Push";
            buttonPush.Click += button_Push_Click;
            // 
            // _groupBox_EnableBandwidthPathMap
            // 
            groupBox_Configuration.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right));
            groupBox_Configuration.Controls.Add(checkbox_EnablePathRLMap);
            groupBox_Configuration.Location = new System.Drawing.Point(3, 28);
            groupBox_Configuration.Name = "_groupBox_EnableBandwidthPathMap";
            groupBox_Configuration.Size = new System.Drawing.Size(703, 52);
            groupBox_Configuration.TabIndex = 7;
            groupBox_Configuration.TabStop = false;
            groupBox_Configuration.Text = "Configuration";
            // 
            // cb_EnableBandwidthPathMap
            // 
            checkbox_EnablePathRLMap.AutoSize = true;            
            checkbox_EnablePathRLMap.DataBindings.Add(new System.Windows.Forms.Binding("Checked", configurationBindingSource, "EnablePathRLMap", true));
            checkbox_EnablePathRLMap.Location = new System.Drawing.Point(10, 22);
            checkbox_EnablePathRLMap.Name = "cb_EnableBandwidthPathMap";
            checkbox_EnablePathRLMap.Size = new System.Drawing.Size(162, 17);
            checkbox_EnablePathRLMap.TabIndex = 0;
            checkbox_EnablePathRLMap.Text = "Enable Path Remote Logon Map";
            checkbox_EnablePathRLMap.UseVisualStyleBackColor = true;
            checkbox_EnablePathRLMap.Click += checkbox_EnablePathRLMap_Click;
            // 
            // _groupBox_EnableBandwidthPathMap
            // 
            groupBox_PathMapping.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            groupBox_PathMapping.Controls.Add(grid_BandwidthPathMap);
            groupBox_PathMapping.Location = new System.Drawing.Point(3, 82);
            groupBox_PathMapping.Name = "_groupBox_EnableBandwidthPathMap";
            groupBox_PathMapping.Size = new System.Drawing.Size(703, 241);
            groupBox_PathMapping.TabIndex = 8;
            groupBox_PathMapping.TabStop = false;
            groupBox_PathMapping.Text = "Path Remote Logon Mapping";
            // 
            // PathRLMapUI
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(groupBox_PathMapping);
            Controls.Add(groupBox_Configuration);
            Controls.Add(toolstrip_BandwidthPathMap);
            Name = "PathRLMapUI";
            Size = new System.Drawing.Size(709, 326);
            ((System.ComponentModel.ISupportInitialize) grid_BandwidthPathMap).EndInit();
            ((System.ComponentModel.ISupportInitialize) configurationocBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize) configurationBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize) gridView_BandwidthPathMap).EndInit();
            ((System.ComponentModel.ISupportInitialize) combobox_PathWidth).EndInit();
            toolstrip_BandwidthPathMap.ResumeLayout(false);
            toolstrip_BandwidthPathMap.PerformLayout();
            groupBox_Configuration.ResumeLayout(false);
            groupBox_Configuration.PerformLayout();
            groupBox_PathMapping.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

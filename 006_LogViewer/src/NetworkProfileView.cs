/*
 * Shows network profiles in a read-only DevExpress grid. Callers fill the binding source that
 * DataBindingSource exposes, and gridView1, the grid's main view, shows five columns bound by
 * field name to its items. The binding source starts as typeof(NetworkProfile), which gives the
 * columns a schema but no rows until a list is assigned.
 */
using MIPCommon.Domain;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
namespace LogViewer
{
    public class NetworkProfileView : UserControl, IErrorHandler
    {
        public NetworkProfileView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Handlers added through the interface event are attached to the control's DoubleClick, so
        /// they run when the control is double-clicked.
        /// </summary>
        event EventHandler IErrorHandler.DataSourceChanged
        {
            add
            {
                base.DoubleClick += value;

            }
            remove
            {
                base.DoubleClick -= value;

            }
        }
        public BindingSource DataBindingSource
        {
            get
            {
                return networkProfileDisplayBindingSource;
            }
        }
        /// <summary>
        /// Always returns false, so every exception is reported as not handled by this view.
        /// </summary>
        public bool HandleError(Exception exception)
        {
            return false;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The binding source was created with components as its container, so disposing
                // components also disposes it.
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Display order comes from VisibleIndex, not from the order the columns are added, so
        /// Comments (2) appears before Address (3) and Call Number (4).
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            networkProfileDisplayBindingSource = new BindingSource(components);
            gridView1 = new GridView();
            networkProfileDisplayIDDataGridViewTextBoxColumn = new GridColumn();
            nameDataGridViewTextBoxColumn = new GridColumn();
            addressDataGridViewTextBoxColumn = new GridColumn();
            callNumberDataGridViewTextBoxColumn = new GridColumn();
            commentsDataGridViewTextBoxColumn = new GridColumn();
            gridView2 = new GridView();
            displayChannelIDDataGridViewTextBoxColumn = new GridColumn();
            chanLetterDataGridViewTextBoxColumn = new GridColumn();
            descriptionDataGridViewTextBoxColumn = new GridColumn();
            peerPhoneNumberDataGridViewTextBoxColumn = new GridColumn();
            dialStringDataGridViewTextBoxColumn = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)(gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(networkProfileDisplayBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).BeginInit();
            base.SuspendLayout();
            //
            // gridControl1
            //
            gridControl1.DataSource = networkProfileDisplayBindingSource;
            gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl1.Location = new System.Drawing.Point(0, 0);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(743, 326);
            gridControl1.TabIndex = 1;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1, gridView2 });
            //
            // networkProfileDisplayBindingSource
            //
            networkProfileDisplayBindingSource.DataSource = typeof(NetworkProfile);
            //
            // gridView1
            //
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { networkProfileDisplayIDDataGridViewTextBoxColumn, nameDataGridViewTextBoxColumn, addressDataGridViewTextBoxColumn, callNumberDataGridViewTextBoxColumn, commentsDataGridViewTextBoxColumn });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsDetail.AllowZoomDetail = false;
            gridView1.OptionsDetail.ShowDetailTabs = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.PaintStyleName = "Office2003";
            //
            // networkProfileDisplayIDDataGridViewTextBoxColumn
            //
            networkProfileDisplayIDDataGridViewTextBoxColumn.Caption = "Id";
            networkProfileDisplayIDDataGridViewTextBoxColumn.FieldName = "NetworkProfileDisplayID";
            networkProfileDisplayIDDataGridViewTextBoxColumn.Name = "networkProfileDisplayIDDataGridViewTextBoxColumn";
            networkProfileDisplayIDDataGridViewTextBoxColumn.OptionsColumn.AllowEdit = false;
            networkProfileDisplayIDDataGridViewTextBoxColumn.OptionsColumn.AllowFocus = false;
            networkProfileDisplayIDDataGridViewTextBoxColumn.Visible = true;
            networkProfileDisplayIDDataGridViewTextBoxColumn.VisibleIndex = 0;
            networkProfileDisplayIDDataGridViewTextBoxColumn.Width = 78;
            //
            // nameDataGridViewTextBoxColumn
            //
            nameDataGridViewTextBoxColumn.Caption = "Name";
            nameDataGridViewTextBoxColumn.FieldName = "ProfileName";
            nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            nameDataGridViewTextBoxColumn.OptionsColumn.AllowEdit = false;
            nameDataGridViewTextBoxColumn.OptionsColumn.AllowFocus = false;
            nameDataGridViewTextBoxColumn.Visible = true;
            nameDataGridViewTextBoxColumn.VisibleIndex = 1;
            nameDataGridViewTextBoxColumn.Width = 191;
            //
            // addressDataGridViewTextBoxColumn
            //
            addressDataGridViewTextBoxColumn.Caption = "Address";
            addressDataGridViewTextBoxColumn.FieldName = "Address";
            addressDataGridViewTextBoxColumn.Name = "addressDataGridViewTextBoxColumn";
            addressDataGridViewTextBoxColumn.OptionsColumn.AllowEdit = false;
            addressDataGridViewTextBoxColumn.OptionsColumn.AllowFocus = false;
            addressDataGridViewTextBoxColumn.Visible = true;
            addressDataGridViewTextBoxColumn.VisibleIndex = 3;
            addressDataGridViewTextBoxColumn.Width = 110;
            //
            // callNumberDataGridViewTextBoxColumn
            //
            callNumberDataGridViewTextBoxColumn.Caption = "Call Number";
            callNumberDataGridViewTextBoxColumn.FieldName = "CallNumber";
            callNumberDataGridViewTextBoxColumn.Name = "callNumberDataGridViewTextBoxColumn";
            callNumberDataGridViewTextBoxColumn.OptionsColumn.AllowEdit = false;
            callNumberDataGridViewTextBoxColumn.OptionsColumn.AllowFocus = false;
            callNumberDataGridViewTextBoxColumn.Visible = true;
            callNumberDataGridViewTextBoxColumn.VisibleIndex = 4;
            callNumberDataGridViewTextBoxColumn.Width = 125;
            //
            // commentsDataGridViewTextBoxColumn
            //
            commentsDataGridViewTextBoxColumn.Caption = "Comments";
            commentsDataGridViewTextBoxColumn.FieldName = "Comment";
            commentsDataGridViewTextBoxColumn.Name = "commentsDataGridViewTextBoxColumn";
            commentsDataGridViewTextBoxColumn.OptionsColumn.AllowEdit = false;
            commentsDataGridViewTextBoxColumn.OptionsColumn.AllowFocus = false;
            commentsDataGridViewTextBoxColumn.Visible = true;
            commentsDataGridViewTextBoxColumn.VisibleIndex = 2;
            commentsDataGridViewTextBoxColumn.Width = 224;
            //
            // gridView2
            //
            gridView2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { displayChannelIDDataGridViewTextBoxColumn, chanLetterDataGridViewTextBoxColumn, descriptionDataGridViewTextBoxColumn, peerPhoneNumberDataGridViewTextBoxColumn, dialStringDataGridViewTextBoxColumn });
            gridView2.GridControl = gridControl1;
            gridView2.Name = "gridView2";
            gridView2.OptionsBehavior.Editable = false;
            gridView2.OptionsView.ShowGroupPanel = false;
            gridView2.PaintStyleName = "Office2003";
            //
            // displayChannelIDDataGridViewTextBoxColumn
            //
            displayChannelIDDataGridViewTextBoxColumn.Caption = "Position";
            displayChannelIDDataGridViewTextBoxColumn.FieldName = "DisplayChannelID";
            displayChannelIDDataGridViewTextBoxColumn.Name = "displayChannelIDDataGridViewTextBoxColumn";
            displayChannelIDDataGridViewTextBoxColumn.Visible = true;
            displayChannelIDDataGridViewTextBoxColumn.VisibleIndex = 1;
            displayChannelIDDataGridViewTextBoxColumn.Width = 67;
            //
            // chanLetterDataGridViewTextBoxColumn
            //
            chanLetterDataGridViewTextBoxColumn.Caption = "ID";
            chanLetterDataGridViewTextBoxColumn.FieldName = "ChanLetter";
            chanLetterDataGridViewTextBoxColumn.Name = "chanLetterDataGridViewTextBoxColumn";
            chanLetterDataGridViewTextBoxColumn.Visible = true;
            chanLetterDataGridViewTextBoxColumn.VisibleIndex = 0;
            chanLetterDataGridViewTextBoxColumn.Width = 63;
            //
            // descriptionDataGridViewTextBoxColumn
            //
            descriptionDataGridViewTextBoxColumn.Caption = "Description";
            descriptionDataGridViewTextBoxColumn.FieldName = "Description";
            descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            descriptionDataGridViewTextBoxColumn.Visible = true;
            descriptionDataGridViewTextBoxColumn.VisibleIndex = 2;
            descriptionDataGridViewTextBoxColumn.Width = 372;
            //
            // peerPhoneNumberDataGridViewTextBoxColumn
            //
            peerPhoneNumberDataGridViewTextBoxColumn.Caption = "Peer Number";
            peerPhoneNumberDataGridViewTextBoxColumn.FieldName = "PeerPhoneNumber";
            peerPhoneNumberDataGridViewTextBoxColumn.Name = "peerPhoneNumberDataGridViewTextBoxColumn";
            peerPhoneNumberDataGridViewTextBoxColumn.Visible = true;
            peerPhoneNumberDataGridViewTextBoxColumn.VisibleIndex = 3;
            peerPhoneNumberDataGridViewTextBoxColumn.Width = 113;
            //
            // dialStringDataGridViewTextBoxColumn
            //
            dialStringDataGridViewTextBoxColumn.Caption = "Dial String";
            dialStringDataGridViewTextBoxColumn.FieldName = "DialString";
            dialStringDataGridViewTextBoxColumn.Name = "dialStringDataGridViewTextBoxColumn";
            dialStringDataGridViewTextBoxColumn.Visible = true;
            dialStringDataGridViewTextBoxColumn.VisibleIndex = 4;
            dialStringDataGridViewTextBoxColumn.Width = 123;
            //
            // mipCloneCtrl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(gridControl1);
            this.Name = "mipCloneCtrl";
            this.Size = new System.Drawing.Size(743, 326);
            ((System.ComponentModel.ISupportInitialize)(gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(networkProfileDisplayBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).EndInit();
            base.ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn displayChannelIDDataGridViewTextBoxColumn;
        private DevExpress.XtraGrid.Columns.GridColumn chanLetterDataGridViewTextBoxColumn;
        private DevExpress.XtraGrid.Columns.GridColumn descriptionDataGridViewTextBoxColumn;
        private DevExpress.XtraGrid.Columns.GridColumn peerPhoneNumberDataGridViewTextBoxColumn;
        private DevExpress.XtraGrid.Columns.GridColumn dialStringDataGridViewTextBoxColumn;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.BindingSource networkProfileDisplayBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn networkProfileDisplayIDDataGridViewTextBoxColumn;
        private DevExpress.XtraGrid.Columns.GridColumn nameDataGridViewTextBoxColumn;
        private DevExpress.XtraGrid.Columns.GridColumn addressDataGridViewTextBoxColumn;
        private DevExpress.XtraGrid.Columns.GridColumn callNumberDataGridViewTextBoxColumn;
        private DevExpress.XtraGrid.Columns.GridColumn commentsDataGridViewTextBoxColumn;
    }
}

/*
 * A read-only DevExpress grid that lists DefaultModemPassthroughConfig records through a
 * BindingSource. The binding source's schema comes from that type. InitializeComponent binds the
 * grid to the source and adds seven columns through SetupColumn, each placed at its own position
 * and closed to editing. Callers fill the grid by setting the source's DataSource through
 * DataBindingSource.
 */
using System;
using System.Windows.Forms;
using MIPCommon.Domain;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;

namespace LogViewer
{
    public class ConfigGridView : UserControl, IErrorHandler
    {
        private System.ComponentModel.IContainer components;
        private BindingSource bindingSource;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;

        public ConfigGridView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Whatever a caller assigns to this source's DataSource appears as rows, since the grid is
        /// bound to it.
        /// </summary>
        public BindingSource DataBindingSource { get => bindingSource; }

        /// <summary>
        /// Returns false for every exception, so this control reports none as handled.
        /// </summary>
        public bool HandleError(System.Exception ex)
        {
            return false;
        }

        event EventHandler IErrorHandler.DataSourceChanged
        {
            add { DoubleClick += value; }
            remove { DoubleClick -= value; }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here; the binding source was created with it, so the
            // container releases the binding source as well.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds a column to one field and places it at the given position. Edit and focus are
        /// turned off, so together with the view's own non-editable setting no cell can be changed.
        /// </summary>
        private static void SetupColumn(GridColumn column, string fieldName, string name, int visibleIndex)
        {
            column.FieldName = fieldName;
            column.Name = name;
            column.OptionsColumn.AllowEdit = false;
            column.OptionsColumn.AllowFocus = false;
            column.Visible = true;
            column.VisibleIndex = visibleIndex;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            bindingSource = new BindingSource(components);
            gridControl = new DevExpress.XtraGrid.GridControl();
            gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn4 = new GridColumn();
            gridColumn5 = new GridColumn();
            gridColumn6 = new GridColumn();
            gridColumn7 = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)bindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView).BeginInit();
            SuspendLayout();
            bindingSource.DataSource = typeof(DefaultModemPassthroughConfig);
            gridControl.DataSource = bindingSource;
            gridControl.Dock = DockStyle.Fill;
            gridControl.Location = new System.Drawing.Point(0, 0);
            gridControl.MainView = gridView;
            gridControl.Name = StringTable.ReadString(88298);
            gridControl.Size = new System.Drawing.Size(682, 472);
            gridControl.TabIndex = 0;
            gridControl.ViewCollection.AddRange(new BaseView[] { gridView });
            gridView.BorderStyle = BorderStyles.NoBorder;
            gridView.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6, gridColumn7 });
            gridView.GridControl = gridControl;
            gridView.Name = StringTable.ReadString(88363);
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.PaintStyleName = StringTable.ReadString(86457);
            SetupColumn(gridColumn1, StringTable.ReadString(13336), StringTable.ReadString(86815), 0);
            SetupColumn(gridColumn2, StringTable.ReadString(96986), StringTable.ReadString(97013), 1);
            SetupColumn(gridColumn3, StringTable.ReadString(97028), StringTable.ReadString(97069), 2);
            SetupColumn(gridColumn4, StringTable.ReadString(97098), StringTable.ReadString(97133), 3);
            SetupColumn(gridColumn5, StringTable.ReadString(97156), StringTable.ReadString(97191), 4);
            SetupColumn(gridColumn6, StringTable.ReadString(97214), StringTable.ReadString(97245), 5);
            SetupColumn(gridColumn7, StringTable.ReadString(97264), StringTable.ReadString(97299), 6);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl);
            Name = StringTable.ReadString(97322);
            Size = new System.Drawing.Size(682, 472);
            ((System.ComponentModel.ISupportInitialize)bindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView).EndInit();
            ResumeLayout(false);
        }
    }
}

// Stand-in for the DevExpress XtraGrid (not served by any registry): the grid control, which hosts a
// System.Windows.Forms DataGridView in virtual mode and hands its rows and events to the main view, and the
// tool-tip controller (DevExpress.Utils) the grid asks for cell tips. Written from 006's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Shows the rows of DataSource through its MainView. The rows are drawn by a DataGridView in virtual mode;
    /// the view supplies the cell values, so any list (IBindingList lists are followed as they change) and dotted
    /// field names work.
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        /// <summary>The handle of the auto-filter row; this grid has none, so no cell carries it.</summary>
        public const int AutoFilterRowHandle = -2147483646;
        public const int InvalidRowHandle = -2147483648;

        internal readonly DataGridView Host = new GridHost();
        internal IList List;
        internal bool Initializing;
        object dataSource;
        BaseView mainView;
        ContextMenuStrip menu;
        ToolTipController toolTipController;

        public GridControl()
        {
            Host.Dock = DockStyle.Fill;
            Host.VirtualMode = true;
            Host.AllowUserToAddRows = false;
            Host.AllowUserToDeleteRows = false;
            Host.AllowUserToResizeRows = false;
            Host.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Host.MultiSelect = false;
            Host.BackgroundColor = SystemColors.Window;
            Host.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Host.RowHeadersWidth = 24;
            Host.CellValueNeeded += (s, e) => View?.CellValueNeeded(e);
            Host.CellValuePushed += (s, e) => View?.CellValuePushed(e);
            Host.CellFormatting += (s, e) => View?.CellFormatting(e);
            Host.CellPainting += (s, e) => View?.CellPainting(e);
            Host.CellBeginEdit += (s, e) => View?.CellBeginEdit(e);
            Host.CellClick += (s, e) => View?.ShowChoices(e);
            Host.CurrentCellDirtyStateChanged += (s, e) => View?.CurrentCellDirtyStateChanged();
            Host.ColumnHeaderMouseClick += (s, e) => { if (e.Button == MouseButtons.Left) View?.SortByHeader(e.ColumnIndex); };
            Host.ColumnWidthChanged += (s, e) => View?.ColumnResized(e.Column);
            Host.ColumnDisplayIndexChanged += (s, e) => View?.ColumnMoved();
            Host.SelectionChanged += (s, e) => View?.HostSelectionChanged();
            Host.KeyDown += (s, e) => View?.HostKeyDown(e);
            // A click with either button focuses the grid, and a right click the row under the mouse, before any menu.
            Host.MouseDown += (s, e) => { Host.Focus(); if (e.Button == MouseButtons.Right) View?.FocusRowAt(ToGrid(e.Location)); };
            Host.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) View?.ShowMenu(ToGrid(e.Location)); };
            Host.MouseMove += (s, e) => toolTipController?.MouseMoved(this, ToGrid(e.Location));
            Host.MouseLeave += (s, e) => toolTipController?.Hide(this);
            Host.DoubleClick += (s, e) => OnDoubleClick(e);
            // Text that does not parse as the field's type is not taken, and not reported.
            Host.DataError += (s, e) => e.ThrowException = false;
            Controls.Add(Host);
        }

        GridView View { get { return mainView as GridView; } }

        Point ToGrid(Point hostPoint) { return new Point(hostPoint.X + Host.Left, hostPoint.Y + Host.Top); }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (List is IBindingList old) old.ListChanged -= OnListChanged;
                if (dataSource is BindingSource oldSource) oldSource.PositionChanged -= OnPositionChanged;
                dataSource = value;
                List = value == null ? null : ListBindingHelper.GetList(value) as IList;
                if (List is IBindingList list) list.ListChanged += OnListChanged;
                // The focused row follows a BindingSource's current item, as the row the user focuses sets it.
                if (value is BindingSource source) source.PositionChanged += OnPositionChanged;
                View?.Populate();
            }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null) value.GridControl = this;
                View?.Populate();
            }
        }

        /// <summary>Every view of this grid; only the main view is shown (detail views are not).</summary>
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>Asked for a tip as the mouse moves over the grid; the grid's own cell tips are off while it is set.</summary>
        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set { toolTipController = value; Host.ShowCellToolTips = value == null; }
        }

        /// <summary>Shown when the main view's PopupMenuShowing allows it, not by every right click.</summary>
        public override ContextMenuStrip ContextMenuStrip { get { return menu; } set { menu = value; } }

        public BaseView GetViewAt(Point point) { return ClientRectangle.Contains(point) ? mainView : null; }

        /// <summary>Builds the columns and rows now rather than at the end of initialization.</summary>
        public void ForceInitialize() { View?.Populate(); }

        /// <summary>Reads the rows of the data source again (filter, sort and values).</summary>
        public void RefreshDataSource() { View?.RefreshRows(); }

        public void BeginInit() { Initializing = true; }

        public void EndInit() { Initializing = false; View?.Populate(); }

        void OnListChanged(object sender, ListChangedEventArgs e) { View?.RefreshRows(); }

        void OnPositionChanged(object sender, EventArgs e) { View?.FocusDataSourceRow(((BindingSource)sender).Position); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && List is IBindingList list) list.ListChanged -= OnListChanged;
            base.Dispose(disposing);
        }

        class GridHost : DataGridView
        {
            public GridHost() { DoubleBuffered = true; }
        }
    }
}

namespace DevExpress.Utils
{
    public enum ToolTipType { Default, Standard, SuperTip }

    /// <summary>What a tip is about (shown again only when this changes) and its text.</summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object @object, string text) { Object = @object; Text = text; }

        public object Object { get; set; }
        public string Text { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public Control SelectedControl { get; internal set; }
        public Point ControlMousePosition { get; internal set; }
        /// <summary>Set by the handler to show a tip; left null for none.</summary>
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Asks its GetActiveObjectInfo handlers what the mouse is over and shows their text in a ToolTip.</summary>
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        object shown;

        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }

        public ToolTipType ToolTipType { get; set; }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        internal void MouseMoved(Control control, Point position)
        {
            ToolTipControllerGetActiveObjectInfoEventArgs e = new ToolTipControllerGetActiveObjectInfoEventArgs { SelectedControl = control, ControlMousePosition = position };
            GetActiveObjectInfo?.Invoke(this, e);
            object key = e.Info?.Object;
            if (Equals(key, shown)) return;
            shown = key;
            if (e.Info == null) tip.Hide(control);
            else tip.Show(e.Info.Text, control, position.X + 12, position.Y + 20);
        }

        internal void Hide(Control control) { shown = null; tip.Hide(control); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }
}

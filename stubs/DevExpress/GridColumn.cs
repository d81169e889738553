// Stand-in for the DevExpress XtraGrid (not served by any registry): a grid column, the column collection, sort
// entries and the per-column options. Written from 006's callers; the GridView turns the visible columns into
// System.Windows.Forms DataGridView columns.
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public enum AutoFilterCondition { Default, Like, Equals, Contains }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public AutoFilterCondition AutoFilterCondition { get; set; }
    }

    /// <summary>
    /// One column of a view: the row property it shows (FieldName, a dotted path for nested properties), its
    /// caption, place (VisibleIndex, -1 when hidden) and width. A change to what is shown rebuilds the view's columns.
    /// </summary>
    public class GridColumn
    {
        internal GridView View;
        internal int visibleIndex = -1, width = 75;
        string caption = "", fieldName = "";
        RepositoryItem columnEdit;

        public string Name { get; set; } = "";
        public string Caption { get { return caption; } set { caption = value ?? ""; Changed(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
        public int MinWidth { get; set; } = 20;
        public int Width { get { return width; } set { width = value; Changed(); } }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }
        public ColumnFilterMode FilterMode { get; set; }
        public ColumnGroupInterval GroupInterval { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            // A column shown again goes after the others; the view renumbers the places when it rebuilds.
            set { if (value != Visible) { visibleIndex = value ? int.MaxValue / 2 : -1; Changed(); } }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value < 0 ? -1 : value; Changed(); }
        }

        /// <summary>The header text: the caption, or the field name when there is none.</summary>
        internal string HeaderText { get { return caption.Length > 0 ? caption : fieldName; } }

        void Changed() { View?.Populate(); }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView view;

        internal GridColumnCollection(GridView view) { this.view = view; }

        public void AddRange(GridColumn[] columns) { foreach (GridColumn column in columns) Add(column); }

        public GridColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(column => column.FieldName == fieldName); }

        public GridColumn ColumnByName(string name) { return this.FirstOrDefault(column => column.Name == name); }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
            view.Populate();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.Populate();
        }
    }

    /// <summary>One sort level: rows are ordered by this column's values (or display text), first level first.</summary>
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }
}

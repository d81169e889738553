// Stand-in for the DevExpress XtraGrid (not served by any registry): the GridView, which fills its GridControl's
// DataGridView. It keeps its own filtered and sorted row order (row handle = place in that order), supplies the cell
// values by field name, raises the DevExpress events from the DataGridView's, and saves its layout as XML.
// Written from 006's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Shows the rows of its GridControl's list, one per row handle, in the visible columns. Rows pass CustomRowFilter
    /// and are ordered by SortInfo (a header click sorts by that column); check boxes, images, combo and lookup
    /// editors are chosen from the field type and ColumnEdit.
    /// </summary>
    public class GridView : BaseView
    {
        List<int> rows = new List<int>();                 // the list index of each row handle
        List<object> rowObjects = new List<object>();     // the row object of each row handle, as last shown
        bool updating;
        bool addingItem;                                  // while a value typed into the new-item row adds its item
        ContextMenuStrip popup;                           // the column list or a cell's choices

        public GridView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; }
        public List<GridColumnSortInfo> SortInfo { get; } = new List<GridColumnSortInfo>();
        /// <summary>Kept as set; this grid does not group rows.</summary>
        public List<GridSummaryItem> GroupSummary { get; } = new List<GridSummaryItem>();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public Rectangle CustomizationFormBounds { get; set; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CellValueChangedEventHandler CellValueChanging;
        public event SelectionChangedEventHandler SelectionChanged;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowFilterEventHandler CustomRowFilter;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event RowStyleEventHandler RowStyle;
        public event KeyEventHandler KeyDown;
        /// <summary>Never raised: rows and columns are not dragged here.</summary>
        public event DragObjectOverEventHandler DragObjectOver { add { } remove { } }

        /// <summary>True while this is the main view of a grid that has finished initializing.</summary>
        bool Ready { get { return GridControl != null && GridControl.MainView == this && !Initializing && !GridControl.Initializing; } }

        DataGridView Host { get { return GridControl.Host; } }

        public int FocusedRowHandle
        {
            get { return Ready && Host.CurrentCellAddress.Y >= 0 ? Host.CurrentCellAddress.Y : GridControl.InvalidRowHandle; }
            set { if (Ready && value >= 0 && value < Host.RowCount) Host.CurrentCell = Host.Rows[value].Cells[0]; }
        }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        public int[] GetSelectedRows()
        {
            return Ready ? Host.SelectedRows.Cast<DataGridViewRow>().Select(row => row.Index).OrderBy(i => i).ToArray() : new int[0];
        }

        public void SelectRow(int rowHandle) { if (Ready && rowHandle >= 0 && rowHandle < Host.RowCount) Host.Rows[rowHandle].Selected = true; }

        public object GetRow(int rowHandle) { return rowHandle >= 0 && rowHandle < rowObjects.Count ? rowObjects[rowHandle] : null; }

        public int GetRowHandle(int dataSourceIndex) { return rows.Contains(dataSourceIndex) ? rows.IndexOf(dataSourceIndex) : GridControl.InvalidRowHandle; }

        public int GetFocusedDataSourceRowIndex() { return FocusedRowHandle >= 0 && FocusedRowHandle < rows.Count ? rows[FocusedRowHandle] : -1; }

        public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null ? null : GetValue(GetRow(rowHandle), column.FieldName); }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null) return;
            SetValue(row, column.FieldName, value);
            RefreshRow(rowHandle);
        }

        /// <summary>Removes the row's item from the list.</summary>
        public void DeleteRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= rows.Count) return;
            GridControl.List.RemoveAt(rows[rowHandle]);
            RefreshRows();
        }

        public void RefreshRow(int rowHandle) { if (Ready && rowHandle >= 0 && rowHandle < Host.RowCount) Host.InvalidateRow(rowHandle); }

        public override void LayoutChanged()
        {
            if (Ready) ApplyOptions();
            RefreshRows();
        }

        public override void EndInit() { base.EndInit(); Populate(); }

        /// <summary>What is at a point given in the GridControl's coordinates.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            GridHitInfo info = new GridHitInfo();
            if (!Ready) return info;
            DataGridView.HitTestInfo hit = Host.HitTest(point.X - Host.Left, point.Y - Host.Top);
            info.HitTest = hit.Type == DataGridViewHitTestType.Cell ? GridHitTest.RowCell : hit.Type == DataGridViewHitTestType.ColumnHeader ? GridHitTest.Column
                : hit.Type == DataGridViewHitTestType.RowHeader ? GridHitTest.RowIndicator : hit.Type == DataGridViewHitTestType.None ? GridHitTest.EmptyRow : GridHitTest.None;
            if (hit.RowIndex >= 0) info.RowHandle = hit.RowIndex;
            info.Column = ColumnAt(hit.ColumnIndex);
            return info;
        }

        // The layout holds, for each column (by its place in Columns and its name), its visible place and width,
        // and the sort levels.
        public override void SaveLayoutToStream(Stream stream) { SaveLayout().Save(stream); }
        public override void SaveLayoutToXml(string xmlFile) { SaveLayout().Save(xmlFile); }
        public override void RestoreLayoutFromStream(Stream stream) { RestoreLayout(XDocument.Load(stream)); }
        public override void RestoreLayoutFromXml(string xmlFile) { RestoreLayout(XDocument.Load(xmlFile)); }

        XDocument SaveLayout()
        {
            XElement root = new XElement("Layout");
            for (int i = 0; i < Columns.Count; i++)
                root.Add(new XElement("Column", new XAttribute("Index", i), new XAttribute("Name", Columns[i].Name),
                    new XAttribute("VisibleIndex", Columns[i].visibleIndex), new XAttribute("Width", Columns[i].width)));
            foreach (GridColumnSortInfo sort in SortInfo)
                root.Add(new XElement("Sort", new XAttribute("Index", Columns.IndexOf(sort.Column)), new XAttribute("Name", sort.Column.Name),
                    new XAttribute("Order", sort.SortOrder)));
            return new XDocument(root);
        }

        void RestoreLayout(XDocument layout)
        {
            foreach (XElement saved in layout.Root.Elements("Column"))
            {
                GridColumn column = SavedColumn(saved);
                if (column == null) continue;
                column.visibleIndex = (int)saved.Attribute("VisibleIndex");
                column.width = (int)saved.Attribute("Width");
            }
            SortInfo.Clear();
            foreach (XElement saved in layout.Root.Elements("Sort"))
            {
                GridColumn column = SavedColumn(saved);
                if (column != null) SortInfo.Add(new GridColumnSortInfo(column, (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), (string)saved.Attribute("Order"))));
            }
            Populate();
        }

        // A saved column is the one at its old place if the name there still matches, else the one of that name.
        GridColumn SavedColumn(XElement saved)
        {
            int index = (int)saved.Attribute("Index");
            string name = (string)saved.Attribute("Name");
            if (index >= 0 && index < Columns.Count && Columns[index].Name == name) return Columns[index];
            return name.Length > 0 ? Columns.ColumnByName(name) : null;
        }

        /// <summary>Builds the DataGridView's columns from the visible columns, then its rows.</summary>
        internal void Populate()
        {
            if (!Ready) return;
            PropertyDescriptorCollection properties = GridControl.DataSource == null ? null : ListBindingHelper.GetListItemProperties(GridControl.DataSource);
            updating = true;
            try
            {
                Host.Columns.Clear();
                rows = new List<int>();
                rowObjects = new List<object>();
                int place = 0;
                foreach (GridColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList())
                {
                    column.visibleIndex = place++;
                    PropertyDescriptor property = FieldProperty(properties, column.FieldName);
                    DataGridViewColumn hostColumn = MakeColumn(column, property?.PropertyType);
                    hostColumn.Tag = column;
                    hostColumn.HeaderText = column.HeaderText;
                    hostColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                    hostColumn.MinimumWidth = Math.Max(2, column.MinWidth);
                    hostColumn.ReadOnly = !OptionsBehavior.Editable || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly
                        || (property != null && property.IsReadOnly);
                    if (column.OptionsColumn.FixedWidth)
                    {
                        hostColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        hostColumn.Resizable = DataGridViewTriState.False;
                        hostColumn.Width = Math.Max(column.width, hostColumn.MinimumWidth);
                    }
                    else hostColumn.FillWeight = Math.Max(1, column.width);
                    Host.Columns.Add(hostColumn);
                }
                ApplyOptions();
                ShowSortGlyphs();
            }
            finally { updating = false; }
            RefreshRows();
        }

        static DataGridViewColumn MakeColumn(GridColumn column, Type type)
        {
            // Combo and lookup cells are text cells; a click on one lists the choices (ShowChoices).
            if (column.ColumnEdit is RepositoryItemComboBox || column.ColumnEdit is RepositoryItemLookUpEdit) return new DataGridViewTextBoxColumn();
            if (type != null) type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(bool)) return new DataGridViewCheckBoxColumn();
            if (type != null && typeof(Image).IsAssignableFrom(type)) return new DataGridViewImageColumn { DefaultCellStyle = { NullValue = null } };
            return new DataGridViewTextBoxColumn { ValueType = type };
        }

        void ApplyOptions()
        {
            Host.MultiSelect = OptionsSelection.MultiSelect;
            Host.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            Host.AllowUserToResizeRows = OptionsCustomization.AllowRowSizing;
            Host.RowHeadersVisible = OptionsView.ShowIndicator;
            // The new-item row is the DataGridView's own, always at the bottom.
            Host.AllowUserToAddRows = OptionsView.NewItemRowPosition != NewItemRowPosition.None && Host.ColumnCount > 0;
            Host.BorderStyle = BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            Host.CellBorderStyle = OptionsView.ShowHorzLines
                ? (OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.SingleHorizontal)
                : (OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None);
            Host.AlternatingRowsDefaultCellStyle.BackColor = OptionsView.EnableAppearanceEvenRow && Appearance.EvenRow.Options.UseBackColor
                ? Appearance.EvenRow.BackColor : Color.Empty;
        }

        void ShowSortGlyphs()
        {
            foreach (DataGridViewColumn hostColumn in Host.Columns)
            {
                GridColumnSortInfo sort = SortInfo.Find(s => s.Column == (GridColumn)hostColumn.Tag);
                hostColumn.HeaderCell.SortGlyphDirection = sort == null || sort.SortOrder == ColumnSortOrder.None ? SortOrder.None
                    : sort.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
            }
        }

        /// <summary>
        /// Filters and sorts the list again and shows the result. When the rows are the same objects in the same
        /// order the grid is only redrawn; otherwise the focused and selected rows are kept where they remain.
        /// </summary>
        internal void RefreshRows()
        {
            if (!Ready) return;
            IList list = GridControl.List;
            List<int> fresh = BuildRows(list);
            List<object> objects = fresh.ConvertAll(i => list[i]);
            // The DataGridView adds the rows of a new item typed into it itself.
            if (addingItem) { rows = fresh; rowObjects = objects; return; }
            int count = Host.ColumnCount > 0 ? objects.Count : 0;
            int newItemRow = Host.AllowUserToAddRows ? 1 : 0;
            if (count + newItemRow == Host.RowCount && Same(objects, rowObjects)) { Host.Invalidate(); return; }
            HashSet<object> selected = new HashSet<object>();
            foreach (int rowHandle in GetSelectedRows()) if (rowHandle < rowObjects.Count) selected.Add(rowObjects[rowHandle]);
            int focusedHandle = FocusedRowHandle;
            object focused = focusedHandle >= 0 && focusedHandle < rowObjects.Count ? rowObjects[focusedHandle] : null;
            int nowSelected = 0;
            updating = true;
            try
            {
                rows = fresh;
                rowObjects = objects;
                Host.RowCount = count + newItemRow;
                int focusedNow = focused == null ? -1 : objects.IndexOf(focused);
                if (focusedNow >= 0 && focusedNow < count) Host.CurrentCell = Host.Rows[focusedNow].Cells[0];
                Host.ClearSelection();
                for (int rowHandle = 0; rowHandle < count; rowHandle++)
                    if (selected.Contains(objects[rowHandle])) { Host.Rows[rowHandle].Selected = true; nowSelected++; }
                if (nowSelected == 0 && !Host.MultiSelect && Host.CurrentCellAddress.Y >= 0 && Host.CurrentCellAddress.Y < count) { Host.Rows[Host.CurrentCellAddress.Y].Selected = true; nowSelected++; }
                Host.Invalidate();
            }
            finally { updating = false; }
            if (nowSelected != selected.Count) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        List<int> BuildRows(IList list)
        {
            List<int> result = new List<int>();
            if (list == null) return result;
            for (int i = 0; i < list.Count; i++)
            {
                if (CustomRowFilter != null)
                {
                    RowFilterEventArgs filter = new RowFilterEventArgs { ListSourceRow = i };
                    CustomRowFilter(this, filter);
                    if (filter.Handled && !filter.Visible) continue;
                }
                result.Add(i);
            }
            List<GridColumnSortInfo> sorts = SortInfo.FindAll(s => s.SortOrder != ColumnSortOrder.None);
            if (sorts.Count == 0) return result;
            Dictionary<int, object[]> keys = new Dictionary<int, object[]>();
            foreach (int i in result) keys[i] = sorts.ConvertAll(s => SortKey(list[i], s.Column)).ToArray();
            result.Sort((a, b) =>
            {
                for (int k = 0; k < sorts.Count; k++)
                {
                    int order = Compare(keys[a][k], keys[b][k]);
                    if (order != 0) return sorts[k].SortOrder == ColumnSortOrder.Descending ? -order : order;
                }
                return a.CompareTo(b);
            });
            return result;
        }

        static object SortKey(object row, GridColumn column)
        {
            object value = GetValue(row, column.FieldName);
            if (column.SortMode != ColumnSortMode.DisplayText) return value;
            return column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value) : Convert.ToString(value);
        }

        static int Compare(object x, object y)
        {
            if (x == null || y == null) return x == null ? (y == null ? 0 : -1) : 1;
            if (x.GetType() == y.GetType() && x is IComparable comparable) return comparable.CompareTo(y);
            return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
        }

        static bool Same(List<object> a, List<object> b) { return a.Count == b.Count && !a.Where((row, i) => !ReferenceEquals(row, b[i])).Any(); }

        /// <summary>The property a field name reaches from the list's item properties, following dots.</summary>
        static PropertyDescriptor FieldProperty(PropertyDescriptorCollection properties, string fieldName)
        {
            PropertyDescriptor property = null;
            foreach (string part in fieldName.Split('.'))
            {
                property = properties?.Find(part, false);
                if (property == null) return null;
                properties = property.GetChildProperties();
            }
            return property;
        }

        /// <summary>The value at a field name of a row ("Stu.Name" reads Name of the row's Stu); null where a step is missing.</summary>
        internal static object GetValue(object row, string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName)) return null;
            object value = row;
            foreach (string part in fieldName.Split('.'))
            {
                PropertyDescriptor property = value == null ? null : TypeDescriptor.GetProperties(value).Find(part, false);
                if (property == null) return null;
                value = property.GetValue(value);
            }
            return value;
        }

        static void SetValue(object row, string fieldName, object value)
        {
            int dot = fieldName.LastIndexOf('.');
            object owner = dot < 0 ? row : GetValue(row, fieldName.Substring(0, dot));
            PropertyDescriptor property = owner == null ? null : TypeDescriptor.GetProperties(owner).Find(fieldName.Substring(dot + 1), false);
            if (property == null || property.IsReadOnly) return;
            // A value of another type (a combo item for a text property) is converted through its text.
            if (value != null && !property.PropertyType.IsInstanceOfType(value) && property.Converter.CanConvertFrom(typeof(string)))
                value = property.Converter.ConvertFromString(Convert.ToString(value));
            property.SetValue(owner, value);
        }

        GridColumn ColumnAt(int index) { return index >= 0 && index < Host.ColumnCount ? Host.Columns[index].Tag as GridColumn : null; }

        RepositoryItem CellEdit(int rowHandle, GridColumn column)
        {
            if (CustomRowCellEdit == null) return column.ColumnEdit;
            CustomRowCellEditEventArgs e = new CustomRowCellEditEventArgs { RowHandle = rowHandle, Column = column, RepositoryItem = column.ColumnEdit };
            CustomRowCellEdit(this, e);
            return e.RepositoryItem;
        }

        // A cell given an item of the plain base type has no editor: it shows and offers nothing.
        bool BlankCell(int rowHandle, GridColumn column)
        {
            RepositoryItem item = column == null ? null : CellEdit(rowHandle, column);
            return item != null && item.GetType() == typeof(RepositoryItem);
        }

        internal void CellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < rowObjects.Count) e.Value = GetValue(rowObjects[e.RowIndex], ColumnAt(e.ColumnIndex)?.FieldName);
        }

        internal void CellValuePushed(DataGridViewCellValueEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null) return;
            if (e.RowIndex < rowObjects.Count) { PushValue(e.RowIndex, column, e.Value); return; }
            // A value typed into the new-item row first adds a new item to the list.
            if (!Host.AllowUserToAddRows || !(GridControl.List is IBindingList list)) return;
            addingItem = true;
            try
            {
                // AddNew raises ListChanged, which has refreshed the rows by the time it returns.
                object item = list.AddNew();
                int rowHandle = rowObjects.IndexOf(item);
                if (rowHandle >= 0) PushValue(rowHandle, column, e.Value);
            }
            finally { addingItem = false; }
        }

        internal void CellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null || e.RowIndex < 0 || e.RowIndex >= rowObjects.Count) return;
            if (Host.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn)
            {
                e.Value = column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(e.Value) : Convert.ToString(e.Value);
                e.FormattingApplied = true;
            }
            if (RowStyle == null) return;
            RowStyleEventArgs style = new RowStyleEventArgs { RowHandle = e.RowIndex };
            RowStyle(this, style);
            if (style.Appearance.Options.UseBackColor) e.CellStyle.BackColor = style.Appearance.BackColor;
            if (style.Appearance.Options.UseForeColor) e.CellStyle.ForeColor = style.Appearance.ForeColor;
            if (style.Appearance.Options.UseFont) e.CellStyle.Font = style.Appearance.Font;
        }

        internal void CellPainting(DataGridViewCellPaintingEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null || e.RowIndex < 0 || e.RowIndex >= rowObjects.Count) return;
            bool blank = BlankCell(e.RowIndex, column);
            if (!blank && CustomDrawCell == null) return;
            // Handlers only draw content, so the cell's background (row style, selection) and border come first.
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground | DataGridViewPaintParts.Border);
            if (!blank)
            {
                RowCellCustomDrawEventArgs draw = new RowCellCustomDrawEventArgs
                {
                    Graphics = e.Graphics, Bounds = e.CellBounds, CellValue = GetRowCellValue(e.RowIndex, column), Column = column, RowHandle = e.RowIndex
                };
                CustomDrawCell(this, draw);
                if (!draw.Handled) return;
            }
            e.Handled = true;
        }

        // Combo and lookup cells change only through their list (ShowChoices), blank cells not at all.
        internal void CellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column != null && e.RowIndex >= 0 && (column.ColumnEdit is RepositoryItemComboBox || column.ColumnEdit is RepositoryItemLookUpEdit
                || BlankCell(e.RowIndex, column))) e.Cancel = true;
        }

        /// <summary>A click on a cell of an editable combo or lookup column lists its choices; the one picked is set.</summary>
        internal void ShowChoices(DataGridViewCellEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null || e.RowIndex < 0 || e.RowIndex >= rowObjects.Count || Host.Columns[e.ColumnIndex].ReadOnly) return;
            RepositoryItem item = CellEdit(e.RowIndex, column);
            ContextMenuStrip menu = Popup();
            int rowHandle = e.RowIndex;
            void Add(object value, string text) { menu.Items.Add(text).Click += (s, a) => PushValue(rowHandle, column, value); }
            if (item is RepositoryItemComboBox combo)
                for (int i = 0; i < combo.Items.Count; i++) Add(combo.Items[i], Convert.ToString(combo.Items[i]));
            else if (item is RepositoryItemLookUpEdit lookUp)
                foreach (object row in lookUp.Rows) Add(lookUp.GetValue(row), lookUp.GetDisplayText(lookUp.GetValue(row)));
            Rectangle cell = Host.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            if (menu.Items.Count > 0) menu.Show(Host, cell.Left, cell.Bottom);
        }

        void PushValue(int rowHandle, GridColumn column, object value)
        {
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs { RowHandle = rowHandle, Column = column, Value = value });
            SetRowCellValue(rowHandle, column, value);
        }

        // Check boxes change the value at once, not when the cell is left.
        internal void CurrentCellDirtyStateChanged()
        {
            if (Host.IsCurrentCellDirty && Host.CurrentCell is DataGridViewCheckBoxCell)
                Host.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        internal void SortByHeader(int columnIndex)
        {
            GridColumn column = ColumnAt(columnIndex);
            if (column == null || !OptionsCustomization.AllowSort || column.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            GridColumnSortInfo old = SortInfo.Find(s => s.Column == column);
            ColumnSortOrder order = old != null && old.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            SortInfo.Clear();
            SortInfo.Add(new GridColumnSortInfo(column, order));
            ShowSortGlyphs();
            RefreshRows();
        }

        internal void ColumnResized(DataGridViewColumn hostColumn) { if (!updating && hostColumn.Tag is GridColumn column) column.width = hostColumn.Width; }

        internal void ColumnMoved()
        {
            if (updating) return;
            foreach (DataGridViewColumn hostColumn in Host.Columns) ((GridColumn)hostColumn.Tag).visibleIndex = hostColumn.DisplayIndex;
        }

        /// <summary>A row the user focuses becomes the current item of a BindingSource the grid shows.</summary>
        internal void HostSelectionChanged()
        {
            if (updating) return;
            if (GridControl.DataSource is BindingSource source && GetFocusedDataSourceRowIndex() >= 0) source.Position = GetFocusedDataSourceRowIndex();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        /// <summary>A row at the point (GridControl coordinates) that is not selected becomes the focused and only selected row.</summary>
        internal void FocusRowAt(Point point)
        {
            int rowHandle = CalcHitInfo(point).RowHandle;
            if (rowHandle >= 0 && rowHandle < rowObjects.Count && !Host.Rows[rowHandle].Selected) FocusRow(rowHandle);
        }

        /// <summary>The row of a list index, where it isn't focused, becomes the focused and only selected row.</summary>
        internal void FocusDataSourceRow(int dataSourceIndex)
        {
            int rowHandle = GetRowHandle(dataSourceIndex);
            if (Ready && rowHandle >= 0 && rowHandle != FocusedRowHandle) FocusRow(rowHandle);
        }

        void FocusRow(int rowHandle)
        {
            Host.ClearSelection();
            FocusedRowHandle = rowHandle;
            SelectRow(rowHandle);
        }

        internal void HostKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }

        /// <summary>
        /// A right click at a point in the GridControl: PopupMenuShowing decides whether a menu opens; a row menu is
        /// the grid's ContextMenuStrip (opened only when a handler allows it), a header opens the column list.
        /// </summary>
        internal void ShowMenu(Point point)
        {
            GridHitInfo hit = CalcHitInfo(point);
            GridMenuType type = hit.HitTest == GridHitTest.Column ? GridMenuType.Column : hit.RowHandle >= 0 ? GridMenuType.Row : GridMenuType.User;
            PopupMenuShowingEventArgs e = new PopupMenuShowingEventArgs { MenuType = type, HitInfo = hit, Allow = type == GridMenuType.Column && OptionsMenu.EnableColumnMenu };
            PopupMenuShowing?.Invoke(this, e);
            if (!e.Allow) return;
            if (type == GridMenuType.Column) ShowColumnMenu(point);
            else GridControl.ContextMenuStrip?.Show(GridControl, point);
        }

        // Lists every column with a check mark for the shown ones; a click shows or hides that column.
        void ShowColumnMenu(Point point)
        {
            ContextMenuStrip menu = Popup();
            foreach (GridColumn column in Columns)
            {
                GridColumn target = column;
                menu.Items.Add(new ToolStripMenuItem(column.HeaderText, null, (s, a) => target.Visible = !target.Visible) { Checked = column.Visible });
            }
            menu.Show(GridControl, point);
        }

        ContextMenuStrip Popup()
        {
            if (popup == null) popup = new ContextMenuStrip();
            popup.Items.Clear();
            return popup;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) popup?.Dispose();
            base.Dispose(disposing);
        }
    }
}

// Stand-in for the DevExpress WinForms suite, tree list part (DevExpress.XtraTreeList and its Columns and Nodes
// namespaces): a read-only DataGridView showing the DataSource rows as nodes, indented under their parents when
// KeyFieldName and ParentFieldName are set, with a leading state-image column. Written from 006's callers
// (SubsystemStatusForm), sitting on System.Windows.Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A shown row; Id is the row's index in the data source.</summary>
    public class TreeListNode
    {
        public TreeListNode(int id, int level) { Id = id; Level = level; }
        public int Id { get; }
        public int Level { get; }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class TreeListColumn
    {
        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public string FieldName { get; set; } = "";
        public FormatInfo Format { get; } = new FormatInfo();
        public int MinWidth { get; set; } = 20;
        public int Width { get; set; } = 75;
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
    }

    public class TreeListColumnCollection : List<TreeListColumn> { }
}

namespace DevExpress.XtraTreeList
{
    public enum LineStyle { None, Percent50, Dark, Solid }

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus }

    public enum TreeListState { Regular }

    public enum HitInfoType { None, Cell, Column, StateImage }

    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
    }

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    public class GetStateImageEventArgs : EventArgs
    {
        public GetStateImageEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
        public int NodeImageIndex { get; set; } = -1;
    }

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(Graphics graphics, Rectangle bounds, object cellValue, TreeListColumn column, TreeListNode node)
        {
            Graphics = graphics; Bounds = bounds; CellValue = cellValue; Column = column; Node = node;
        }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public object CellValue { get; }
        public TreeListColumn Column { get; }
        public TreeListNode Node { get; }
        public bool Handled { get; set; }
    }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool PopulateServiceColumns { get; set; }
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class TreeListOptionsView
    {
        public bool ShowIndicator { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public LineStyle TreeLineStyle { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
    }

    /// <summary>
    /// Shows the data source's rows through an inner DataGridView, one grid row per node (children follow their
    /// parent, indented). The first grid column holds the state image asked for through GetStateImage; the others are
    /// the visible columns by VisibleIndex, their text formatted by the column's Format. The rows are rebuilt when a
    /// bound list reports a change.
    /// </summary>
    public class TreeList : Control, ISupportInitialize
    {
        const int Indent = 16;
        readonly DataGridView grid = new DataGridView();
        readonly List<TreeListNode> nodes = new List<TreeListNode>();
        List<TreeListColumn> shown = new List<TreeListColumn>();
        IList rows = new object[0];
        object dataSource;
        bool initializing;

        public TreeList()
        {
            grid.Dock = DockStyle.Fill;
            // The grid is always read-only in this stub: OptionsBehavior.Editable, which in
            // DevExpress allows in-place cell editing, is never read. Neither are OptionsMenu,
            // OptionsSelection, TreeLineStyle, FocusRectStyle or a column's
            // OptionsColumn.ReadOnly.
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = grid.AllowUserToResizeRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.BackgroundColor = SystemColors.Window;
            grid.CellPainting += OnCellPainting;
            grid.MouseUp += (s, e) => OnMouseUp(e);
            Controls.Add(grid);
        }

        public BorderStyles BorderStyle { get; set; }
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public string KeyFieldName { get; set; } = "";
        public string ParentFieldName { get; set; } = "";
        /// <summary>
        /// ImageIndexFieldName is stored but never read, so nodes get no image from a data field in
        /// this stub, unlike DevExpress.
        /// </summary>
        public string ImageIndexFieldName { get; set; } = "";
        public object StateImageList { get; set; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        /// <summary>
        /// State always reads Regular in this stub. In DevExpress it reports the control's current
        /// state, such as editing or column dragging.
        /// </summary>
        public TreeListState State { get { return TreeListState.Regular; } }

        public event GetStateImageEventHandler GetStateImage;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource is IBindingList old) old.ListChanged -= OnListChanged;
                dataSource = value;
                if (value is IBindingList list) list.ListChanged += OnListChanged;
                Rebuild();
            }
        }

        public TreeListNode FocusedNode
        {
            get
            {
                DataGridViewCell cell = grid.CurrentCell;
                return cell != null && cell.RowIndex < nodes.Count ? nodes[cell.RowIndex] : null;
            }
            set
            {
                int index = nodes.IndexOf(value);
                if (index >= 0) grid.CurrentCell = grid.Rows[index].Cells[shown.Count > 0 ? 1 : 0];
            }
        }

        public object GetDataRecordByNode(TreeListNode node)
        {
            return node == null ? null : rows[node.Id];
        }

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            DataGridView.HitTestInfo hit = grid.HitTest(pt.X, pt.Y);
            TreeListHitInfo info = new TreeListHitInfo();
            if (hit.ColumnIndex > 0) info.Column = shown[hit.ColumnIndex - 1];
            if (hit.Type == DataGridViewHitTestType.ColumnHeader) info.HitInfoType = HitInfoType.Column;
            if (hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex >= 0 && hit.RowIndex < nodes.Count)
            {
                info.Node = nodes[hit.RowIndex];
                info.HitInfoType = hit.ColumnIndex == 0 ? HitInfoType.StateImage : HitInfoType.Cell;
            }
            return info;
        }

        public void BeginInit() { initializing = true; }

        public void EndInit()
        {
            initializing = false;
            Rebuild();
        }

        void OnListChanged(object sender, ListChangedEventArgs e) { Rebuild(); }

        void BuildColumns()
        {
            grid.BorderStyle = BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            grid.CellBorderStyle = OptionsView.ShowHorzLines
                ? (OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.SingleHorizontal)
                : (OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None);
            grid.Columns.Add(new DataGridViewTextBoxColumn { Width = 22, Resizable = DataGridViewTriState.False, Visible = StateImageList != null });
            shown = Columns.Where(c => c.Visible && c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ToList();
            foreach (TreeListColumn column in shown)
            {
                // Columns are added as NotSortable, so clicking a header never sorts in this stub,
                // unlike DevExpress, which sorts by a column when its header is clicked.
                grid.Columns.Add(new DataGridViewTextBoxColumn
                {
                    HeaderText = column.Caption,
                    MinimumWidth = Math.Max(2, column.MinWidth),
                    Width = Math.Max(Math.Max(2, column.MinWidth), column.Width),
                    Resizable = column.OptionsColumn.FixedWidth ? DataGridViewTriState.False : DataGridViewTriState.True,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                });
            }
        }

        /// <summary>Reads the rows again and lays out the nodes: roots first, each followed by its children.</summary>
        void Rebuild()
        {
            if (initializing) return;
            if (grid.Columns.Count == 0) BuildColumns();
            IListSource source = dataSource as IListSource;
            rows = (source != null ? source.GetList() : dataSource as IList) ?? new object[0];
            nodes.Clear();
            if (!string.IsNullOrEmpty(KeyFieldName) && !string.IsNullOrEmpty(ParentFieldName))
            {
                List<object> keys = rows.Cast<object>().Select(r => FieldValue(r, KeyFieldName)).ToList();
                List<object> parents = rows.Cast<object>().Select(r => FieldValue(r, ParentFieldName)).ToList();
                Action<int, int> add = null;
                add = (i, level) =>
                {
                    nodes.Add(new TreeListNode(i, level));
                    for (int j = 0; j < rows.Count; j++)
                        if (j != i && Equals(parents[j], keys[i])) add(j, level + 1);
                };
                for (int i = 0; i < rows.Count; i++)
                    if (parents[i] == null || !keys.Contains(parents[i])) add(i, 0);
            }
            else
            {
                for (int i = 0; i < rows.Count; i++) nodes.Add(new TreeListNode(i, 0));
            }
            grid.Rows.Clear();
            foreach (TreeListNode node in nodes)
            {
                object[] cells = new object[shown.Count + 1];
                for (int c = 0; c < shown.Count; c++) cells[c + 1] = shown[c].Format.Format(GetValue(node, shown[c]));
                int index = grid.Rows.Add(cells);
                // Every child node is always shown, indented only by cell padding, with no expand
                // buttons, in this stub. In DevExpress the user can expand and collapse nodes.
                if (node.Level > 0 && shown.Count > 0) grid.Rows[index].Cells[1].Style.Padding = new Padding(node.Level * Indent, 0, 0, 0);
            }
        }

        object GetValue(TreeListNode node, TreeListColumn column)
        {
            return FieldValue(rows[node.Id], column.FieldName);
        }

        static object FieldValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            return TypeDescriptor.GetProperties(row).Find(field, true)?.GetValue(row);
        }

        /// <summary>Paints the state image, and lets CustomDrawNodeCell draw over a cell's painted background.</summary>
        void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= nodes.Count || e.ColumnIndex < 0) return;
            TreeListNode node = nodes[e.RowIndex];
            if (e.ColumnIndex == 0)
            {
                PaintBackground(e);
                GetStateImageEventArgs args = new GetStateImageEventArgs(node);
                GetStateImage?.Invoke(this, args);
                // Only an ImageList is used here. DevExpress also accepts its own image
                // collections as StateImageList, and any other object gives no state images in
                // this stub.
                ImageList images = StateImageList as ImageList;
                if (images != null && args.NodeImageIndex >= 0 && args.NodeImageIndex < images.Images.Count)
                {
                    Size size = images.ImageSize;
                    images.Draw(e.Graphics, e.CellBounds.X + (e.CellBounds.Width - size.Width) / 2, e.CellBounds.Y + (e.CellBounds.Height - size.Height) / 2, args.NodeImageIndex);
                }
                e.Handled = true;
            }
            else if (CustomDrawNodeCell != null)
            {
                PaintBackground(e);
                TreeListColumn column = shown[e.ColumnIndex - 1];
                CustomDrawNodeCellEventArgs args = new CustomDrawNodeCellEventArgs(e.Graphics, e.CellBounds, GetValue(node, column), column, node);
                CustomDrawNodeCell(this, args);
                if (!args.Handled) e.PaintContent(e.ClipBounds);
                e.Handled = true;
            }
        }

        /// <summary>The cell's back colour, the selection colour on a selected row (painted here: Mono's PaintBackground leaves it out).</summary>
        static void PaintBackground(DataGridViewCellPaintingEventArgs e)
        {
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            using (SolidBrush brush = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
                e.Graphics.FillRectangle(brush, e.CellBounds);
        }
    }
}

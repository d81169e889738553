// Stand-in for the DevExpress XtraGrid (not served by any registry): the view base, the options, enums, event
// arguments and hit information of the grid views, the summary items, and the selection event of DevExpress.Data.
// Written from 006's callers; the options are plain settings that the GridView reads where it can honour them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.Data
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, -1) { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }

        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode { Value, DisplayText }

    public enum ColumnGroupInterval { Default, Value, DisplayText, Date, DateMonth, DateYear, DateRange, Alphabetical }

    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class GridSummaryItem
    {
        public Data.SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; } = "";
        public string DisplayFormat { get; set; } = "";
    }

    /// <summary>A summary shown in group rows. This grid does not group, so it is kept only as a setting.</summary>
    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem(Data.SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
        {
            SummaryType = summaryType; FieldName = fieldName; ShowInGroupColumnFooter = showInGroupColumnFooter; DisplayFormat = displayFormat;
        }

        public GridColumn ShowInGroupColumnFooter { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    /// <summary>A way of showing a GridControl's rows; the grid shows its MainView.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        internal bool Initializing;

        public GridControl GridControl { get; set; }
        public string Name { get; set; } = "";
        public BorderStyles BorderStyle { get; set; }
        public string PaintStyleName { get; set; } = "";

        public virtual void BeginInit() { Initializing = true; }
        public virtual void EndInit() { Initializing = false; }

        /// <summary>Applies changed settings and data: the rows are filtered, sorted and drawn again.</summary>
        public abstract void LayoutChanged();
        public abstract void SaveLayoutToStream(Stream stream);
        public abstract void RestoreLayoutFromStream(Stream stream);
        public abstract void SaveLayoutToXml(string xmlFile);
        public abstract void RestoreLayoutFromXml(string xmlFile);
    }

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public Graphics Graphics { get; internal set; }
        public Rectangle Bounds { get; internal set; }
        public object CellValue { get; internal set; }
        public GridColumn Column { get; internal set; }
        public int RowHandle { get; internal set; }
        /// <summary>Set when the handler drew the cell's content; the grid then draws nothing over it.</summary>
        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
        public object Value { get; internal set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>Asks whether the list row at ListSourceRow is shown; Visible counts only when Handled is set.</summary>
    public class RowFilterEventArgs : EventArgs
    {
        public int ListSourceRow { get; internal set; }
        public bool Visible { get; set; } = true;
        public bool Handled { get; set; }
    }

    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);

    public class DragObjectDropInfo
    {
        public int Index { get; set; }
        public bool Valid { get; set; } = true;
    }

    public class DragObjectOverEventArgs : EventArgs
    {
        public DragObjectDropInfo DropInfo { get; } = new DragObjectDropInfo();
    }

    public delegate void DragObjectOverEventHandler(object sender, DragObjectOverEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    /// <summary>What a point of a view is over.</summary>
    public class BaseHitInfo { }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, RowCell, Column, RowIndicator, EmptyRow }

    public class GridHitInfo : Base.ViewInfo.BaseHitInfo
    {
        public GridHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMenuType { User, Summary, Column, Group, Row }

    public enum NewItemRowPosition { None, Top, Bottom }

    /// <summary>Group panel and auto-filter row are kept as settings (this grid has neither); a new-item row is shown at the bottom.</summary>
    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    public class GridOptionsBehavior { public bool Editable { get; set; } = true; }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowGroup { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        public bool AllowColumnMoving { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    public class GridOptionsFilter { public bool UseNewCustomFilterDialog { get; set; } }

    /// <summary>Kept as set; this grid has no find panel.</summary>
    public class ColumnViewOptionsFind { public bool AlwaysVisible { get; set; } }

    public class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; } = true;
        public bool AllowZoomDetail { get; set; } = true;
    }

    public class GridViewAppearances { public AppearanceObject EvenRow { get; } = new AppearanceObject(); }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public GridMenuType MenuType { get; internal set; }
        public GridHitInfo HitInfo { get; internal set; }
        /// <summary>Whether the menu opens: a row menu is the grid's ContextMenuStrip, a column menu its column list.</summary>
        public bool Allow { get; set; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public int RowHandle { get; internal set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
}

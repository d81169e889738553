/*
 * Shows a bound list of STU summaries in a DevExpress grid, lets callers pick which monitoring
 * states appear, paints several cells itself, and reports selection and double-clicks to
 * subscribers. SetDataSource binds the list, and IncludedStates fills the state dictionary that
 * both the row-filter handler and the Summaries property check. Selection, popup-menu and
 * double-click handlers all gather rows through GetSelectedSTUs and raise the public events, which
 * only forward to two private delegate fields. The constructor first adds hidden columns for STU
 * properties and then stores the resulting layout in memory, so RestorePreviousLayoutFromStream
 * can return the grid to that starting state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FenreDex;
using DevExpress.Data;
using IXLAVO.SkyCommand.DTO;
using MIPClient;
using MIPCommon.Domain;
using MIPCommon.STUMessages.IPFast;
using MIPCommon.SharedTypes;
using System.Security.Cryptography;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.IO;
using System.Dynamic;
using Newtonsoft.Json;
using System.Net.Mail;
using IR.AutoUpdate;
using IXLAVO.FlatFileLogging;

namespace LogViewer
{
    public partial class SelectableView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Backing delegate for the public PropertyValueChanged event; it is invoked whenever the
        /// selection is reported, with every selected summary.
        /// </summary>
        private EventHandler<StuSummaryEventArgs> SelectedStuChanged;
        /// <summary>
        /// Backing delegate for the public StuReset event; it is invoked on a double-click, with
        /// only the first selected summary.
        /// </summary>
        private EventHandler<StuSummaryEventArgs> DoubleClickOnSTUSummaryContent;

        private BindingList<STUSummary>             mSummaryList;        

        /// <summary>
        /// Only the keys matter, so the dictionary works as a set of included states. It starts
        /// empty, so every row stays hidden until IncludedStates is assigned.
        /// </summary>
        private Dictionary<EStuMonitoringState, Object>     mStuStateFilter = new Dictionary<EStuMonitoringState, Object>();
        /// <summary>
        /// Holds the grid layout captured by the constructor. It is kept rewound to position 0 so
        /// the layout can be restored more than once.
        /// </summary>
        private MemoryStream                                mLayout = new MemoryStream();

        public SelectableView()
        {
            InitializeComponent();
            // This runs before refreshLayout, so the added columns are part of the saved starting
            // layout.
            InitNonSerializedColumns();

            // Snapshots the layout only after the designer columns and the added columns all
            // exist.
            refreshLayout();
        }

        public event EventHandler<StuSummaryEventArgs> PropertyValueChanged
        {
            add      { SelectedStuChanged += value; }
            remove   { SelectedStuChanged -= value; }
        }

        public event EventHandler<StuSummaryEventArgs> StuReset
        {
            add      { DoubleClickOnSTUSummaryContent += value; }
            remove   { DoubleClickOnSTUSummaryContent -= value; }
        }

        /// <summary>
        /// Binding replaces the binding source's type-only schema with the live list. The row
        /// filter and Summaries index this same list.
        /// </summary>
        public void SetDataSource(BindingList<STUSummary> aSummaryList)
        {
            mSummaryList                                    = aSummaryList;
            sTUSummaryBindingSource.DataSource = mSummaryList;
        }

        /// <summary>
        /// Adds one hidden, read-only column for each public STU property that has a DisplayName
        /// attribute. It uses that attribute's text as the caption and builds the field and column
        /// names by formatting the property name with table strings.
        /// </summary>
        private void InitNonSerializedColumns()
        {
            Type stuType = typeof(MIPCommon.Domain.STU);
            foreach (PropertyInfo property in stuType.GetProperties())
            {
                DisplayNameAttribute displayName = FenreDex.Misc.GetFirstCustomAttribute<DisplayNameAttribute>(property, true);
                if (displayName == null) continue;

                string fieldName = string.Format(StringTable.ReadString(17369), property.Name);
                string columnName = string.Format(StringTable.ReadString(17388), property.Name);

                // Skips properties whose field or column name already belongs to a designer
                // column, so no property gets two columns.
                if (gridViewSTU.Columns.ColumnByFieldName(fieldName) != null || gridViewSTU.Columns.ColumnByName(columnName) != null) continue;

                GridColumn column = new GridColumn();
                column.Name = columnName;
                column.Caption = displayName.DisplayName;
                column.FieldName = fieldName;
                // A VisibleIndex of -1 keeps the column out of view until a user or a loaded
                // layout shows it.
                column.VisibleIndex = -1;
                column.OptionsColumn.AllowEdit = false;
                column.OptionsColumn.AllowFocus = false;
                gridViewSTU.Columns.Add(column);
            }
        }

        /// <summary>
        /// This method extends base class to propagate right menu event to grid control
        /// </summary>
        public override ContextMenuStrip ContextMenuStrip
        {
            get { return gridControlSTU.ContextMenuStrip; }
            set { gridControlSTU.ContextMenuStrip = value; }
        }


        public MIPCommon.Domain.EStuMonitoringState[] IncludedStates
        {
            set
            {
                // Replaces the whole set rather than merging. Listing a state twice makes
                // Dictionary.Add throw ArgumentException, and the states before it have already
                // been stored by then.
                mStuStateFilter.Clear();
                foreach (var state in value)
                {
                    // The setter does not refresh the grid itself; rows are filtered again only
                    // when the grid next re-evaluates them, for example after RefreshGrid.
                    mStuStateFilter.Add(state, null);
                }
            }
            get
            {
                List<EStuMonitoringState> states = new List<EStuMonitoringState>();
                foreach (var state in mStuStateFilter.Keys)
                {
                    states.Add(state);
                }
                return states.ToArray();
            }
        }

        public bool GroupView
        {
            get
            {
                return gridViewSTU.OptionsCustomization.AllowGroup;
            }
            set
            {
                gridViewSTU.OptionsCustomization.AllowGroup = value;
            }
        }

        public bool GroupPanelView
        {
            get
            {
                return gridViewSTU.OptionsView.ShowGroupPanel;
            }
            set
            {
                gridViewSTU.OptionsView.ShowGroupPanel = value;
            }
        }

        public bool FilterView
        {
            get
            {
                return gridViewSTU.OptionsCustomization.AllowFilter;
            }
            set
            {
                gridViewSTU.OptionsCustomization.AllowFilter = value;
            }
        }

         public bool AutoFilterView
        {
            get
            {
                return gridViewSTU.OptionsView.ShowAutoFilterRow;
            }
            set
            {
                gridViewSTU.OptionsView.ShowAutoFilterRow = value;
            }
        }

        /// <summary>
        /// The state icon column (online and monitoring state).
        /// </summary>
        public bool AllowActiveState
        {
            get { return colSTU.Visible; }
            set { colSTU.Visible = value; }
        }

        /// <summary>
        /// The monitoring state column.
        /// </summary>
        public bool AllowMonitoring
        {
            get { return colMonitoringState.Visible; }
            set { colMonitoringState.Visible = value; }
        }

        /// <summary>
        /// The fault icon column (mains, battery, line, serial, firmware, config, streaming, Skytunnel).
        /// </summary>
        public bool ShowServerTrace
        {
            get { return colServerRefresh.Visible; }
            set { colServerRefresh.Visible = value; }
        }

        public bool ShowFindPanel
        {
            get { return gridViewSTU.OptionsFind.AlwaysVisible; }
            set { gridViewSTU.OptionsFind.AlwaysVisible = value; }
        }

        /// <summary>
        /// The bound summaries in the included states, which are the rows the grid lists; empty
        /// while no list is bound.
        /// </summary>
        public List<STUSummary> Summaries
        {
            get
            {
                if (mSummaryList == null) return new List<STUSummary>();
                // Applies the same state test as gridViewSTU_CustomRowFilter but ignores the
                // auto-filter row, the find panel and user filters. It can therefore return rows
                // that the grid currently hides.
                return mSummaryList.Where(s => mStuStateFilter.ContainsKey(s.MonitoringState)).ToList();
            }
        }

        public void RefreshGrid()
        {
            gridControlSTU.RefreshDataSource();
        }

        public List<STUSlim> SelectedSTUs
        {
            get 
            {
                List<STUSlim> stus = new List<STUSlim>();
                List<STUSummary> selection = this.GetSelectedSTUs();

                foreach (var row2 in selection)
                {
                    // Each selected summary contributes its DBStu, in selection order.
                    stus.Add(row2.DBStu);
                }

                return stus;
            }
        }

        public List<STUSummary> SelectedSummaries
        {
            get { return GetSelectedSTUs(); }
        }       

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void refreshLayout()
        {
            // Saving leaves the stream positioned at its end, so it is rewound for the later
            // restore to read from the start.
            gridControlSTU.MainView.SaveLayoutToStream(mLayout);
            mLayout.Seek(0, SeekOrigin.Begin);
        }

        internal void RestorePreviousLayoutFromStream()
        {
            gridControlSTU.MainView.RestoreLayoutFromStream(mLayout);
            // Rewinds again after reading, so a second restore reads the same layout.
            long pos = mLayout.Seek(0, SeekOrigin.Begin);
        }

        internal void LoadLayoutFromFile(string aPath)
        {
            // ForceInitialize makes the grid build its views before the XML layout is applied to
            // MainView.
            gridControlSTU.ForceInitialize();
            gridControlSTU.MainView.RestoreLayoutFromXml(aPath);
        }

        internal void SaveLayoutToFile(string aPath)
        {
            gridControlSTU.MainView.SaveLayoutToXml(aPath);
        }

        private void notifySelectionChanged(List<STUSummary> aSelection)
        {
            // Copies the delegate to a local first, so a subscriber removed between the null check
            // and the call does not cause a null invocation.
            EventHandler<StuSummaryEventArgs> handler = SelectedStuChanged;
            if (handler != null) handler(this, new StuSummaryEventArgs(aSelection));
        }

        private void notifySTUDataChanged(STUSummary aSummary)
        {
            EventHandler<StuSummaryEventArgs> handler = DoubleClickOnSTUSummaryContent;
            if (handler != null) handler(this, new StuSummaryEventArgs(new List<STUSummary>(new STUSummary[] { aSummary })));
        }

        private void gridViewSTU_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            List<STUSummary> selection = GetSelectedSTUs();
            notifySelectionChanged(selection);
        }

        private void gridControlSTU_DoubleClick(object sender, EventArgs e)
        {
            // Only the first entry of the selection is reported, in the order GetSelectedRows
            // returns it. A double-click with nothing selected raises nothing.
            List<STUSummary> stus = GetSelectedSTUs();
            if (stus.Count > 0)
                notifySTUDataChanged(stus[0]);
        }

        

        #region cols

        /// <summary>
        /// e.ListSourceRow indexes the bound list directly, which is why this reads mSummaryList
        /// rather than asking the view for the row.
        /// </summary>
        private void gridViewSTU_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            STUSummary row = mSummaryList[e.ListSourceRow];

            bool show_row = mStuStateFilter.ContainsKey(row.MonitoringState);

            e.Visible = show_row;
            // When the row's state is included, Handled stays false and the grid's own filters
            // (the auto-filter row and the find panel) still decide. When it is excluded, Handled
            // forces the row hidden whatever those filters say.
            e.Handled = !show_row;
        }

        private void gridViewSTU_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Negative handles are group or special rows, which keep the default drawing.
            if (e.RowHandle < 0) return;

            if (e.Column == colSTU)
            {
                STUSummary row = gridViewSTU.GetRow(e.RowHandle) as STUSummary;

                if (row == null) return;

                // Draws the online and monitoring icons in place of the cell text; Handled stops
                // the default text from being painted over them.
                StuStateIconPainter.DrawStateIcons(e.Graphics, e.Bounds, 
                    row.OnlineState,
                    row.MonitoringState);
                e.Handled = true;
            }
            else if (e.Column == colSignalStrength)
            {
                // A missing or non-int value is drawn as -113. This is the value the meter
                // receives whenever the row has no usable reading.
                int value = e.CellValue != null && e.CellValue is int ? (int)e.CellValue : -113;
                // Draws a strip 16 pixels high at the top of the cell. Its left edge is shifted by
                // (Height - 16) / 2; for example, a cell 20 high shifts it right by 2 pixels,
                // while the width stays the cell's full width.
                Rectangle r = new Rectangle(e.Bounds.X + ((e.Bounds.Height - 16) / 2), e.Bounds.Y, e.Bounds.Width, 16);
                MeterRenderer.DrawSignalStrength(e.Graphics, r, value);

                e.Handled = true;
            }
            else if (e.Column == colPathStates)
            {
                PathStateMap map = e.CellValue as PathStateMap;
                if (map == null)
                {
                    map = new PathStateMap();
                }

                // If a router is Lite and LAN is failure an state should be changed regarting skytunnel
                STUSummary row = gridViewSTU.GetRow(e.RowHandle) as STUSummary;
                if (row.DBStu.ProductType == IPFastMessage.ProductType.T4000)
                {
                    // Applies only to T4000 rows whose TenBaseT path is in warning. If no other
                    // path is in warning or online through Skytunnel, TenBaseT is marked
                    // OnlineViaSkytunnel before drawing.
                    if (map[IPFastMessage.Path.TenBaseT].PathState == EPathState.PathWarning)
                    {
                        bool anyFailures = false;

                        foreach (KeyValuePair<IPFastMessage.Path, MIPCommon.Domain.PathDynamicState> kv in map)
                        {
                            // TenBaseT is skipped so that its own warning does not count as a
                            // failure on another path.
                            if (kv.Key == IPFastMessage.Path.TenBaseT) continue;
                            if (kv.Value.PathState == EPathState.PathWarning || kv.Value.OnlineViaSkytunnel)
                            {
                                anyFailures = true;
                                break;
                            }
                        }

                        if (!anyFailures)
                        {
                            map[IPFastMessage.Path.TenBaseT].OnlineViaSkytunnel = true;
                        }
                    }
                }

                PathStateRenderer.DrawPathStates(e.Graphics, e.Bounds, map);

                e.Handled = true;
            }
            else if (e.Column == colServerRefresh)
            {
                string value = e.CellValue as string;
                // Non-string values leave Handled false, so the grid paints the cell normally.
                if (value != null)
                {
                    StatusIconPainter.DrawStatusIcons(e.Graphics, e.Bounds, value);
                    e.Handled = true;
                }               
            }
        }

        #endregion

        #region menu

        private void gridViewSTU_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // Acts only for right-clicks on data rows, which have handles of 0 or more; group rows
            // and other menus keep their default behaviour.
            if (e.MenuType == GridMenuType.Row && e.HitInfo.RowHandle >= 0)
            {
                if (gridViewSTU.SelectedRowsCount == 0)
                {
                    // With nothing selected, the focused row is selected so that subscribers and
                    // the context menu receive a non-empty selection.
                    gridViewSTU.SelectRow(gridViewSTU.GetRowHandle(gridViewSTU.GetFocusedDataSourceRowIndex()));
                }
                notifySelectionChanged(GetSelectedSTUs());
                e.Allow = true;
            }
        }
              
        /// <summary>
        /// Builds the selection in the order GetSelectedRows returns it. Group rows (negative
        /// handles) and rows that are not STUSummary objects are skipped, so the result can be
        /// empty but is never null.
        /// </summary>
        private List<STUSummary> GetSelectedSTUs()
        {            
            List<STUSummary> selectedSTUs = new List<STUSummary>();

            foreach (int id in gridViewSTU.GetSelectedRows())
            {
                if (id >= 0)
                {
                    STUSummary row = gridViewSTU.GetRow(id) as STUSummary;

                    if (row != null)
                    {
                        selectedSTUs.Add(row);
                    }
                }
            }

            return selectedSTUs;
        }

        #endregion

        private void gridControlSTU_ToolTipControlGetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Does nothing unless the pointer is over this grid's main view.
            if (e.SelectedControl != gridControlSTU || gridViewSTU != gridControlSTU.GetViewAt(e.ControlMousePosition)) return;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo gridHitInfo = gridViewSTU.CalcHitInfo(e.ControlMousePosition);
            // Only data cells in a known column get a tooltip.
            if (gridHitInfo.HitTest != DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell || gridHitInfo.Column == null)
                return;
            STUSummary currentmodem = gridViewSTU.GetRow(gridHitInfo.RowHandle) as STUSummary;
            if (currentmodem == null)
                return;

            // Lists one message for each fault flag set in the row's state summary. If no flag is
            // set, it shows the no-warning message instead.
            if (colServerRefresh == gridHitInfo.Column)
            {
                StringBuilder b = new StringBuilder();
                if (currentmodem.STUStateSummary.ACFault)
                    b.Append(MIPResource.Exclamation_acfault);
                if (currentmodem.STUStateSummary.BatteryFault)
                    b.Append(MIPResource.Exclamation_batteryfault);
                if (currentmodem.STUStateSummary.PSTNFault)
                    b.Append(MIPResource.Exclamation_pstnfault);
                if (currentmodem.STUStateSummary.SerialCommsFault)
                    b.Append(MIPResource.Exclamation_serialfault);
                if (currentmodem.STUStateSummary.DeprecatedFirmware)
                    b.Append(MIPResource.Exclamation_depfirmware);
                if (currentmodem.STUStateSummary.ConfigMismatch)
                    b.AppendLine(MIPResource.Exclamation_configmismatch);
                if (currentmodem.STUStateSummary.StreamingReview)
                    b.AppendLine(MIPResource.Exclamation_streaming);
                if (currentmodem.STUStateSummary.SkytunnelOnline)
                    b.AppendLine(MIPResource.Exclamation_skytunnel_online);

                string text = b.Length > 0 ? b.ToString() : MIPResource.Misc_NoWarningMsg;
                // The tooltip key combines the hit type and the row handle, so moving to another
                // row produces a different key and a new tooltip.
                e.Info = new DevExpress.Utils.ToolTipControlInfo(gridHitInfo.HitTest.ToString() + gridHitInfo.RowHandle.ToString(), text);

            }
            else if (colPathStates == gridHitInfo.Column)
            {
                StringBuilder b = new StringBuilder();

                // Each of the four paths adds one line of rendering text, and each line is
                // computed against the whole path map.
                b.AppendLine(currentmodem.PathState[IPFastMessage.Path.TenBaseT].GetRenderingText(currentmodem.PathState));
                b.AppendLine(currentmodem.PathState[IPFastMessage.Path.GPRS].GetRenderingText(currentmodem.PathState));
                b.AppendLine(currentmodem.PathState[IPFastMessage.Path.GPRS_2].GetRenderingText(currentmodem.PathState));
                b.AppendLine(currentmodem.PathState[IPFastMessage.Path.WIFI].GetRenderingText(currentmodem.PathState));

                // TenBaseT's own ToString text is added only when that path is not in warning.
                if (currentmodem.PathState[IPFastMessage.Path.TenBaseT].PathState != EPathState.PathWarning) b.AppendLine(currentmodem.PathState[IPFastMessage.Path.TenBaseT].ToString());

                e.Info = new DevExpress.Utils.ToolTipControlInfo(gridHitInfo.HitTest.ToString() + gridHitInfo.RowHandle.ToString(), b.ToString());
            }
        }
    }
}

/*
 * Shows the Processor's log through a virtual-mode grid fed by a LiveLogModel. RefreshView drops
 * any previous model and builds query parameters from the picker and filter panel. It then starts
 * a new model whose events all lead to OnModelChanged. That handler moves to the UI thread, where
 * ShowRows copies the model's logs into m_rows and sets the row count. The grid asks for each cell
 * through OnCellValueNeeded, which reads the LogRecord property named by the column. The view mode
 * picks the visible columns and default severities.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IXLAVO.FlatFileLogging;
using IXLAVO.FlatFileLogging.Query;

namespace LogViewer
{
    /// <summary>
    /// The Processor's event log: the date range from the DateRangePicker, the filter panel (client
    /// codes, text, severities) and a grid of the records LiveLogModel gathers, newest first. An
    /// open-ended range goes on live. Double-clicking a row opens it in LogRecordForm.
    /// </summary>
    public class LogViewerForm : Form
    {
        /// <summary>Columns by the least ViewMode that shows them.</summary>
        private static readonly object[][] s_columns =
        {
            new object[] { "LocalTime", "Time", ViewMode.Compact },
            new object[] { "ClientCode", "Client Code", ViewMode.Compact },
            new object[] { "EventTypeStr", "Type", ViewMode.Compact },
            new object[] { "MessageAbridged", "Message", ViewMode.Compact },
            new object[] { "Direction", "Direction", ViewMode.Standard },
            new object[] { "Path", "Path", ViewMode.Standard },
            new object[] { "Category", "Category", ViewMode.Detailed },
            new object[] { "Source", "Source", ViewMode.Detailed },
            new object[] { "RemoteEndPoint", "Remote End Point", ViewMode.Detailed },
            new object[] { "ReceiverID", "Receiver", ViewMode.Detailed },
            new object[] { "ProtocolData", "Protocol Data", ViewMode.Detailed },
            new object[] { "ServerTime", "Server Time", ViewMode.Expanded },
            new object[] { "UtcTime", "UTC Time", ViewMode.Expanded },
            new object[] { "DeviceID", "Device", ViewMode.Expanded },
            new object[] { "RawMessageData", "Raw Data", ViewMode.Expanded },
            new object[] { "ActionName", "Action", ViewMode.Expanded },
            new object[] { "ReportingFormat", "Reporting Format", ViewMode.Expanded },
            new object[] { "AlarmEventName", "Alarm Event", ViewMode.Expanded },
            new object[] { "Who", "Who", ViewMode.Expanded },
            new object[] { "What", "What", ViewMode.Expanded },
            new object[] { "Where", "Where", ViewMode.Expanded },
            new object[] { "EventAreaNumber", "Area", ViewMode.Expanded },
            new object[] { "EventPointString", "Point", ViewMode.Expanded },
            new object[] { "SequenceNumber", "Sequence", ViewMode.Expanded },
        };
        /// <summary>
        /// OnCellValueNeeded looks these up by column Name, so each first entry in s_columns must
        /// be a LogRecord property name.
        /// </summary>
        private static readonly PropertyDescriptorCollection s_properties = TypeDescriptor.GetProperties(typeof(LogRecord));

        private LiveLogModel m_model;
        /// <summary>
        /// Starts empty so the bounds checks in OnCellValueNeeded and OnRowDoubleClick hold before
        /// the first query.
        /// </summary>
        private LogRecord[] m_rows = new LogRecord[0];
        private ViewMode m_mode = ViewMode.Standard;
        private bool m_filterCollapsed;

        private DateRangePicker m_picker;
        private Panel m_filterPanel;
        private TextBox m_clientCodes;
        private TextBox m_text;
        private CheckedListBox m_severities;
        private DataGridView m_grid;
        private ToolStripStatusLabel m_status;

        public LogViewerForm()
        {
            // Must run first: it creates the severity list and grid filled below.
            InitializeComponent();
            foreach (ELogLevel level in Enum.GetValues(typeof(ELogLevel)))
                m_severities.Items.Add(level);
            // Columns are not sortable; rows keep the order the model gives them.
            foreach (object[] c in s_columns)
                m_grid.Columns.Add(new DataGridViewTextBoxColumn { Name = (string)c[0], HeaderText = (string)c[1], SortMode = DataGridViewColumnSortMode.NotSortable });
            // The form is not yet visible, so this sets columns and severities without a query;
            // OnLoad runs the first query.
            ApplyFilterPreset(ViewMode.Standard);
        }

        /// <summary>Client codes, one a line; a record shows when its client code holds any of them.</summary>
        public string ClientCodes
        {
            get { return m_clientCodes.Text; }
            set { m_clientCodes.Text = value; }
        }

        public bool FilterPanelCollapsed
        {
            get { return m_filterCollapsed; }
            // Stores the value, then hides the panel when collapsed and shows it when not.
            set { m_filterPanel.Visible = !(m_filterCollapsed = value); }
        }

        /// <summary>
        /// Sets the columns the mode shows and its severities: Compact and Standard leave polls out,
        /// Detailed takes every severity and Expanded also the records hidden from the UI.
        /// </summary>
        public void ApplyFilterPreset(ViewMode mode)
        {
            m_mode = mode;
            foreach (object[] c in s_columns)
                m_grid.Columns[(string)c[0]].Visible = mode >= (ViewMode)c[2];
            for (int i = 0; i < m_severities.Items.Count; i++)
                m_severities.SetItemChecked(i, mode >= ViewMode.Detailed || (ELogLevel)m_severities.Items[i] != ELogLevel.Poll);
            Text = "Log Viewer - " + mode;
            // Before the form is shown nothing is queried; OnLoad does that.
            if (Visible)
                RefreshView();
        }

        /// <summary>Queries the log again with the range and filters shown.</summary>
        public void RefreshView()
        {
            // The old model is unhooked and disposed first, so its late events cannot redraw over
            // the new query.
            StopModel();
            var p = new LogQueryParams();
            p.UtcFrom = m_picker.FromDate.ToUniversalTime();
            // For an open range the upper bound is the moment of the query; RefreshLogs(true) lets
            // the model add later records.
            p.UtcTo = m_picker.OpenEnded ? DateTime.UtcNow : m_picker.ToDate.ToUniversalTime();
            p.ClientCodeFilter = m_clientCodes.Text;
            p.MessageFilter = m_text.Text;
            p.SeverityFilter = m_severities.CheckedItems.Cast<ELogLevel>().ToList();
            // Records hidden from the UI are asked for only in Expanded.
            p.ShowHiddenFromUI = m_mode == ViewMode.Expanded;
            m_model = new LiveLogModel(p);
            m_model.QueryStarting += OnModelChanged;
            m_model.NewLogsDiscovered += OnModelChanged;
            m_model.OldLogsDiscovered += OnModelChanged;
            m_model.ForwardQueryCompleted += OnModelChanged;
            m_model.BackwardQueryCompleted += OnModelChanged;
            m_model.RefreshLogs(m_picker.OpenEnded);
            // Shows what the model holds at once, possibly nothing; its events redraw as results
            // arrive.
            ShowRows();
        }

        private void StopModel()
        {
            if (m_model == null)
                return;
            m_model.QueryStarting -= OnModelChanged;
            m_model.NewLogsDiscovered -= OnModelChanged;
            m_model.OldLogsDiscovered -= OnModelChanged;
            m_model.ForwardQueryCompleted -= OnModelChanged;
            m_model.BackwardQueryCompleted -= OnModelChanged;
            // Live updating stops before the model is disposed.
            m_model.StopLiveUpdate();
            m_model.Dispose();
            m_model = null;
        }

        /// <summary>The model's events come on the RPC threads; the grid is redrawn on the UI thread.</summary>
        private void OnModelChanged(object sender, EventArgs e)
        {
            // BeginInvoke needs a window handle, so events before the handle exists or after
            // disposal are dropped.
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new MethodInvoker(ShowRows));
        }

        private void ShowRows()
        {
            // A ShowRows queued before StopModel ran finds no model and does nothing.
            if (m_model == null)
                return;
            // A copied array, so the grid reads a fixed set while the model keeps gathering.
            m_rows = m_model.Logs.ToArray();
            // In virtual mode only the row count is set; cells are fetched on demand through
            // CellValueNeeded.
            m_grid.RowCount = m_rows.Length;
            m_grid.Invalidate();
            // For example "120 records, live" while live updating, else "120 records".
            m_status.Text = string.Format("{0} records{1}", m_rows.Length, m_model.LiveUpdate ? ", live" : "");
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= m_rows.Length)
                return;
            PropertyDescriptor p = s_properties[m_grid.Columns[e.ColumnIndex].Name];
            // The property's own converter turns the value into the cell's text.
            e.Value = p.Converter.ConvertToString(p.GetValue(m_rows[e.RowIndex]));
        }

        private void OnRowDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click gives RowIndex -1 and is ignored.
            if (e.RowIndex >= 0 && e.RowIndex < m_rows.Length)
                new LogRecordForm(m_rows[e.RowIndex]).Show(this);
        }

        private void OnEarlierClick(object sender, EventArgs e)
        {
            if (m_model == null)
                return;
            m_model.LoadOlderLogs(1);
            // The picker works in local time, so the model's new UTC start is converted back for
            // display.
            m_picker.FromDate = m_model.QueryParams.UtcFrom.ToLocalTime();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The picker starts open-ended, so the first query runs live.
            m_picker.Initialize(this);
            m_picker.OpenEnded = true;
            RefreshView();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Unhooks and disposes the model so no event reaches the closed form.
            StopModel();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// The grid is added first, so it docks last and fills what the status strip, picker and
        /// filter panel leave.
        /// </summary>
        private void InitializeComponent()
        {
            m_picker = new DateRangePicker { Dock = DockStyle.Top };
            m_filterPanel = new Panel { Dock = DockStyle.Left, Width = 220, Padding = new Padding(4) };
            m_clientCodes = new TextBox { Dock = DockStyle.Top, Multiline = true, AcceptsReturn = true, Height = 90, ScrollBars = ScrollBars.Vertical };
            m_text = new TextBox { Dock = DockStyle.Top };
            m_severities = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
            var apply = new Button { Dock = DockStyle.Bottom, Text = "Apply" };
            var earlier = new Button { Dock = DockStyle.Bottom, Text = "Load an Earlier Hour" };
            m_grid = new DataGridView
            {
                Dock = DockStyle.Fill, VirtualMode = true, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells,
            };
            var statusStrip = new StatusStrip();
            m_status = new ToolStripStatusLabel();
            statusStrip.Items.Add(m_status);

            apply.Click += (s, e) => RefreshView();
            earlier.Click += OnEarlierClick;
            m_grid.CellValueNeeded += OnCellValueNeeded;
            m_grid.CellDoubleClick += OnRowDoubleClick;

            // Docked controls take their place in reverse order of adding.
            m_filterPanel.Controls.Add(m_severities);
            m_filterPanel.Controls.Add(new Label { Dock = DockStyle.Top, Text = "Severities:", AutoSize = true });
            m_filterPanel.Controls.Add(m_text);
            m_filterPanel.Controls.Add(new Label { Dock = DockStyle.Top, Text = "Text:", AutoSize = true });
            m_filterPanel.Controls.Add(m_clientCodes);
            m_filterPanel.Controls.Add(new Label { Dock = DockStyle.Top, Text = "Client codes (one a line):", AutoSize = true });
            m_filterPanel.Controls.Add(earlier);
            m_filterPanel.Controls.Add(apply);

            Controls.Add(m_grid);
            Controls.Add(m_filterPanel);
            Controls.Add(m_picker);
            Controls.Add(statusStrip);
            ClientSize = new Size(1000, 600);
            StartPosition = FormStartPosition.CenterScreen;
            AcceptButton = apply;
        }
    }
}

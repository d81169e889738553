/*
 * Shows online and offline device counts, read from the processor state manager, as one of two
 * charts that share a single BindingSource. LoadCache fetches log records for the selected range
 * and turns them into summaries through LoadLogsFromServer. It then rebinds them, and
 * btnRefreshCache picks the visible chart and writes its subtitle. When the selector gives a
 * rolling "last hours" range, a timer starts a background thread that fetches only records newer
 * than currentFilter.To, trims readings outside the window, appends the new ones and rebinds on
 * the UI thread. _stuDashboardReadings, currentFilter, isReading and _rangeInHours are shared
 * across these paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.SharedTypes;
using DevExpress.XtraCharts;
using Newtonsoft.Json;
using MIPCommon.STUMessages.IPFast;
using Microsoft.Win32;
using IR.ServiceCommon;
using IXLAVO.FlatFileLogging;

namespace LogViewer
{
    public class StuDashboardForm : Form
    {
        private const string REG_PATH_STUStateMonitoringPath = @"Software\DorteVio\Multipath\STUStateMonitoring";
        private const string REG_KEY_TimeRangeLimitInDays = "TimeRangeLimitInDays";
        private const string reg_key_updateInterval = "UpdateInterval";


        IStuStateManager objSTUPoller;
        /// <summary>
        /// Replaced as a whole by LoadCache and by the background load, then handed to
        /// bindingSource1.
        /// </summary>
        List<STUDashboardSummary> _stuDashboardReadings;
        /// <summary>
        /// To marks the end of the span already loaded; each incremental load starts there and
        /// moves it forward.
        /// </summary>
        DashboardFilter currentFilter;
        /// <summary>
        /// Zero means a fixed from/to range; a positive value means a rolling window of that many
        /// hours, which turns auto refresh on.
        /// </summary>
        int _rangeInHours = 0;
        
        /// <summary>
        /// Set for the length of a background load so that a timer tick arriving meanwhile does not
        /// start a second one.
        /// </summary>
        bool isReading = false;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DateRangeSelector _dateRangeSelector;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private DevExpress.XtraCharts.ChartControl chartSummaryByTime;
        private DevExpress.XtraCharts.ChartControl chartSummaryByBucket;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private System.Windows.Forms.Timer tmrAutoUpdate;

        /// <summary>
        /// Largest span, in days, that LoadCache accepts for the selected range; the literal 7 is
        /// passed to the registry read.
        /// </summary>
        private int _timeRangeLimit = (int)RegistryReader.ReadValue(Registry.LocalMachine, StringTable.ReadString(73159), StringTable.ReadString(73258), 7);
        /// <summary>
        /// The registry value is in seconds and is scaled to milliseconds, so 60 becomes 60000 for
        /// the timer interval.
        /// </summary>
        private int _cacheRefreshIntervalInMs = (int)RegistryReader.ReadValue(Registry.LocalMachine, StringTable.ReadString(73159), StringTable.ReadString(73299), 60) * 1000;

        /// <summary>
        /// LoadCache wires and starts this timer. It is not added to components, so FormClosed
        /// disposes it.
        /// </summary>
        System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        public StuDashboardForm()
        {
            // Must run first, because _dateRangeSelector and the charts only exist after it.
            InitializeComponent();
            objSTUPoller = ProcessorSession.Instance.StateManager;
            currentFilter = new DashboardFilter() { From = _dateRangeSelector.StartTimeUtc, To = _dateRangeSelector.EndTimeUtc };
            // Setting Checked raises CheckedChanged, which already runs btnRefreshCache once
            // before any data is loaded.
            radioButton2.Checked = true;
            LoadCache();
            btnRefreshCache();
        }

        private void StuDashboardForm_Load(object sender, EventArgs e)
        {

        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadCache();
            btnRefreshCache();
        }

        private void LoadCache()
        {
            // Example: limit 7, end on the 10th, start on the 2nd; end minus 7 days is the 3rd,
            // which is later than the 2nd, so the range is rejected and the readings and timer
            // stay as they were.
            if (_dateRangeSelector.EndTimeUtc.AddDays(-_timeRangeLimit) > _dateRangeSelector.StartTimeUtc)
            {
                DialogResult result = MessageBox.Show(string.Format("The time windows limit for this form is {0} days.", _timeRangeLimit));

                return;
            }

            // An inverted range returns without a message.
            if (_dateRangeSelector.EndTimeUtc < _dateRangeSelector.StartTimeUtc)
            {
                return;
            }

            currentFilter = new DashboardFilter() { From = _dateRangeSelector.StartTimeUtc, To = _dateRangeSelector.EndTimeUtc };

            //Load readings from the server
            var logs = objSTUPoller.GetSTUDashboardLogs(currentFilter);
            // An empty result leaves the previous readings bound, so the charts keep their old
            // data.
            if (logs != null && logs.Count() > 0)
            {
                _stuDashboardReadings = LoadLogsFromServer(logs);

                //this will cause the charts to refresh..
                bindingSource1.DataSource = _stuDashboardReadings;
            }
            isReading = false;


            _rangeInHours = _dateRangeSelector.LastHours;
            if (_rangeInHours > 0)
            {
                _timer.Stop();
                // Removing the handler before adding it keeps a single subscription across
                // repeated refreshes; without it, one tick would start several loads.
                _timer.Tick -= this.tmrAutoUpdate_Tick;
                _timer.Tick += this.tmrAutoUpdate_Tick;
                _timer.Interval = _cacheRefreshIntervalInMs;
                _timer.Start();
            }
            else
            {
                _timer.Stop();
            }
        }

        /// <summary>
        /// Only the two device counts are taken from each record's JSON payload. Path comes from
        /// the record itself, and UtcTime is converted to local time, which the windowing in
        /// LoadPendingReadingFromServer relies on.
        /// </summary>
        private List<STUDashboardSummary> LoadLogsFromServer(IEnumerable<LogRecord> _logs)
        {
            List<STUDashboardSummary> rtnval = new List<STUDashboardSummary>();

             foreach (LogRecord readingLog in _logs)
             {
                 STUDashboardSummary readingDTO = JsonConvert.DeserializeObject<STUDashboardSummary>(readingLog.RawMessageData);

                 rtnval.Add(new STUDashboardSummary()
                 {
                     Path = readingLog.Path.ToPath<IPFastMessage.Path>(),
                     DateTime = readingLog.UtcTime.ToLocalTime(),
                     TotalOfflineDevices = readingDTO.TotalOfflineDevices,
                     TotalOnlineDevices = readingDTO.TotalOnlineDevices
                 });
             }

            // Tuple keys compare by value, so records with the same local time and path fall into
            // one group.
            IEnumerable<IGrouping<Tuple<DateTime, IPFastMessage.Path>, STUDashboardSummary>> summaryGroups = rtnval.GroupBy(new Func<STUDashboardSummary, Tuple<DateTime, IPFastMessage.Path>>( (x) => 
                                {return new Tuple<DateTime, IPFastMessage.Path>(x.DateTime, x.Path); }));

            // Counts within a group are averaged and truncated: online counts 3 and 4 give 3.5,
            // which becomes 3.
            return summaryGroups.Select(x => new STUDashboardSummary() 
            {
                DateTime = x.Key.Item1,
                Path = x.Key.Item2,
                TotalOnlineDevices = (int)x.Average((y)=>{return y.TotalOnlineDevices;}),
                TotalOfflineDevices = (int)x.Average((y) => { return y.TotalOfflineDevices; }),
            }).ToList();
        }
        
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            btnRefreshCache();
        }

        private void btnRefreshCache()
        {
            // Zero gives a subtitle with the formatted from/to times; otherwise it reads "last N
            // hours". Titles[1] is the second title added in InitializeComponent.
            _rangeInHours = _dateRangeSelector.LastHours;

            string from = _dateRangeSelector.StartTime.ToString("MM/dd/yyyy HH:mm:ss");
            string to = _dateRangeSelector.EndTime.ToString("MM/dd/yyyy HH:mm:ss");

            if (radioButton1.Checked)
            {
                chartSummaryByTime.Visible = true;
                chartSummaryByBucket.Visible = false;

                chartSummaryByTime.Titles[1].Text = 0 != _rangeInHours ? $"Viewing last {_rangeInHours} hours" : $"Viewing from {from} to {to}";
                chartSummaryByTime.RefreshData();

                (chartSummaryByTime.Diagram as XYDiagram).AxisX.VisualRange.Auto = true;
                (chartSummaryByTime.Diagram as XYDiagram).AxisY.VisualRange.Auto = true;
            }
            else
            {
                chartSummaryByBucket.Visible = true;
                chartSummaryByTime.Visible = false;

                chartSummaryByBucket.Titles[1].Text = 0 == _rangeInHours ? $"Viewing from {from} to {to}" : $"Viewing last {_rangeInHours} hours";
                chartSummaryByBucket.RefreshData();

                (chartSummaryByBucket.Diagram as XYDiagram).AxisX.VisualRange.Auto = true;
                (chartSummaryByBucket.Diagram as XYDiagram).AxisY.VisualRange.Auto = true;
            }
            //adjust height of the control
            AdjustControlHeight();
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            btnRefreshCache();
        }

        /// <summary>
        /// Example: a form 1125 wide makes the chart 1075 wide and puts the help button at left
        /// 1045.
        /// </summary>
        private void AdjustControlHeight() //for some reason, auto height doesnt work, manually adjust
        {
            if (radioButton1.Checked)
            {
                chartSummaryByTime.Width = this.Width - 50;
                chartSummaryByTime.Height = this.Height - 160; 
            }
            else
            {
                chartSummaryByBucket.Width = this.Width - 50;
                chartSummaryByBucket.Height = this.Height - 160;
            }

            btnHelp.Left = this.Width - 80; 
        }

        private void StuDashboardForm_Resize(object sender, EventArgs e)
        {
            AdjustControlHeight();
        }

        private void tmrAutoUpdate_Tick(object sender, EventArgs e)
        {
            if (isReading)
                return;

            // The tick fires on the UI thread; the server call runs on its own thread so the form
            // stays responsive.
            Thread loadData = new Thread(LoadPendingReadingFromServer);
            loadData.Start();
        }

        private void LoadPendingReadingFromServer()
        {
            if (isReading)
            {
                return;
            }
            isReading = true;
            DateTime newToDateTime = DateTime.UtcNow;
            // Local time, to match the DateTime of the readings; for a 4-hour range at 14:00 it
            // keeps readings from 10:00 on.
            DateTime windowStart = DateTime.Now.AddHours(-_rangeInHours);
            // Starts at the end of the data already held, so only newer records are requested.
            DashboardFilter filter = new DashboardFilter() { From = currentFilter.To, To = newToDateTime };

            try
            {
                //Load only the metrics not in the current filter range...
                var logs = objSTUPoller.GetSTUDashboardLogs(filter);
                if (logs != null && logs.Count() > 0)
                {
                    List<STUDashboardSummary> metricsFromServer = LoadLogsFromServer(logs);

                    // Existing readings at or after the earliest new one are dropped, so an
                    // overlap between fetches is not charted twice.
                    DateTime windowEnd = metricsFromServer.Min(x => x.DateTime);

                    _stuDashboardReadings = (_stuDashboardReadings ?? new List<STUDashboardSummary>()).Where(x => (x.DateTime >= windowStart && x.DateTime < windowEnd)).ToList();
                    _stuDashboardReadings.AddRange(metricsFromServer);

                    // Controls and the binding may only be touched on the UI thread, so the
                    // rebinding is marshalled there.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        if (radioButton1.Checked)
                        {
                            bindingSource1.DataSource = _stuDashboardReadings;
                            chartSummaryByTime.Refresh();
                        }else
                        {
                            bindingSource1.DataSource = _stuDashboardReadings;
                            chartSummaryByBucket.Refresh();
                        }
                    }));
                   
                }

                // Moved forward only after a fetch that did not throw; after an exception the same
                // span is requested again on the next tick.
                currentFilter.To = newToDateTime;
            }
            catch (Exception)
            {

            }

            isReading = false;
        }

        private void StuDashboardForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _timer.Stop();
            _timer.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both charts over bindingSource1, each with ten series: bar series summarised per
        /// minute for chartSummaryByTime and line series in five-minute buckets for
        /// chartSummaryByBucket.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView2 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel3 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView3 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel4 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView4 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel5 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView5 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel6 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView6 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series7 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel7 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView7 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series8 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel8 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView8 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series9 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel9 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView9 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series10 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel10 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView10 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series11 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series12 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series13 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView3 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series14 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView4 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series15 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView5 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series16 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView6 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series17 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView7 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series18 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView8 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series19 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView9 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series20 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView10 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle3 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.ChartTitle chartTitle4 = new DevExpress.XtraCharts.ChartTitle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StuDashboardForm));
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this._dateRangeSelector = new DateRangeSelector();
            this.chartSummaryByTime = new DevExpress.XtraCharts.ChartControl();
            this.chartSummaryByBucket = new DevExpress.XtraCharts.ChartControl();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.tmrAutoUpdate = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSummaryByTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartSummaryByBucket)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView10)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(MIPCommon.SharedTypes.STUDashboardSummary);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(966, 21);
            this.btnRefresh.Name = StringTable.ReadString(71561);
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = StringTable.ReadString(52138);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.btnRefresh);
            this.groupBox1.Controls.Add(this._dateRangeSelector);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = StringTable.ReadString(11045);
            this.groupBox1.Size = new System.Drawing.Size(1092, 89);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(154, 57);
            this.radioButton1.Name = StringTable.ReadString(71580);
            this.radioButton1.Size = new System.Drawing.Size(69, 17);
            this.radioButton1.TabIndex = 4;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = StringTable.ReadString(71601);
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(68, 57);
            this.radioButton2.Name = StringTable.ReadString(71620);
            this.radioButton2.Size = new System.Drawing.Size(73, 17);
            this.radioButton2.TabIndex = 3;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = StringTable.ReadString(71643);
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // _dateRangeSelector
            // 
            this._dateRangeSelector.StartTime = new System.DateTime(2023, 2, 20, 10, 52, 16, 430);
            this._dateRangeSelector.EndTime = new System.DateTime(2023, 2, 20, 14, 52, 16, 431);
            this._dateRangeSelector.Location = new System.Drawing.Point(31, 13);
            this._dateRangeSelector.Name = StringTable.ReadString(71332);
            this._dateRangeSelector.Size = new System.Drawing.Size(917, 50);
            this._dateRangeSelector.TabIndex = 2;
            // 
            // chartSummaryByTime
            // 
            xyDiagram1.AxisX.CrosshairAxisLabelOptions.Pattern = StringTable.ReadString(71664);
            xyDiagram1.AxisX.DateTimeScaleOptions.AutoGrid = false;
            xyDiagram1.AxisX.DateTimeScaleOptions.GridAlignment = DevExpress.XtraCharts.DateTimeGridAlignment.Hour;
            xyDiagram1.AxisX.DateTimeScaleOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Hour;
            xyDiagram1.AxisX.Label.TextPattern = StringTable.ReadString(71699);
            xyDiagram1.AxisX.VisibleInPanesSerializable = StringTable.ReadString(71730);
            xyDiagram1.AxisY.CrosshairAxisLabelOptions.Pattern = StringTable.ReadString(71735);
            xyDiagram1.AxisY.CrosshairAxisLabelOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram1.AxisY.Label.TextPattern = StringTable.ReadString(71735);
            xyDiagram1.AxisY.VisibleInPanesSerializable = StringTable.ReadString(71730);
            xyDiagram1.EnableAxisXScrolling = true;
            xyDiagram1.EnableAxisXZooming = true;
            xyDiagram1.EnableAxisYScrolling = true;
            xyDiagram1.EnableAxisYZooming = true;
            this.chartSummaryByTime.Diagram = xyDiagram1;
            this.chartSummaryByTime.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            this.chartSummaryByTime.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            this.chartSummaryByTime.Legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartSummaryByTime.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.chartSummaryByTime.Legend.MarkerMode = DevExpress.XtraCharts.LegendMarkerMode.CheckBoxAndMarker;
            this.chartSummaryByTime.Legend.Name = StringTable.ReadString(71750);
            this.chartSummaryByTime.Location = new System.Drawing.Point(12, 107);
            this.chartSummaryByTime.Name = StringTable.ReadString(71779);
            series1.ArgumentDataMember = StringTable.ReadString(71798);
            series1.CrosshairLabelPattern = StringTable.ReadString(71815);
            series1.CrosshairLabelVisibility = DevExpress.Utils.DefaultBoolean.True;
            series1.DataSource = this.bindingSource1;
            series1.DateTimeSummaryOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Minute;
            series1.DateTimeSummaryOptions.MeasureUnitMultiplier = 1;
            series1.DateTimeSummaryOptions.SummaryFunction = StringTable.ReadString(71840);
            series1.FilterString = StringTable.ReadString(71899);
            sideBySideBarSeriesLabel1.TextPattern = StringTable.ReadString(71735);
            series1.Label = sideBySideBarSeriesLabel1;
            series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            series1.LegendName = StringTable.ReadString(71750);
            series1.Name = StringTable.ReadString(71938);
            series1.ToolTipPointPattern = StringTable.ReadString(71735);
            series1.ToolTipSeriesPattern = StringTable.ReadString(71969);
            series1.TopNOptions.Enabled = true;
            series1.TopNOptions.Mode = DevExpress.XtraCharts.TopNMode.ThresholdValue;
            series1.ValueDataMembersSerializable = StringTable.ReadString(71984);
            sideBySideBarSeriesView1.BarWidth = 0.1D;
            sideBySideBarSeriesView1.Color = System.Drawing.Color.Blue;
            series1.View = sideBySideBarSeriesView1;
            series2.ArgumentDataMember = StringTable.ReadString(71798);
            series2.CrosshairLabelPattern = StringTable.ReadString(71815);
            series2.DataSource = this.bindingSource1;
            series2.DateTimeSummaryOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Minute;
            series2.DateTimeSummaryOptions.MeasureUnitMultiplier = 1;
            series2.DateTimeSummaryOptions.SummaryFunction = StringTable.ReadString(71840);
            series2.FilterString = StringTable.ReadString(72021);
            sideBySideBarSeriesLabel2.TextPattern = StringTable.ReadString(71735);
            series2.Label = sideBySideBarSeriesLabel2;
            series2.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            series2.Name = StringTable.ReadString(72052);
            series2.ToolTipPointPattern = StringTable.ReadString(71735);
            series2.ToolTipSeriesPattern = StringTable.ReadString(71969);
            series2.ValueDataMembersSerializable = StringTable.ReadString(71984);
            sideBySideBarSeriesView2.BarWidth = 0.1D;
            sideBySideBarSeriesView2.Color = System.Drawing.Color.SeaGreen;
            sideBySideBarSeriesView2.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            series2.View = sideBySideBarSeriesView2;
            series3.ArgumentDataMember = StringTable.ReadString(71798);
            series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
            series3.CrosshairLabelPattern = StringTable.ReadString(71815);
            series3.DataSource = this.bindingSource1;
            series3.DateTimeSummaryOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Minute;
            series3.DateTimeSummaryOptions.MeasureUnitMultiplier = 1;
            series3.DateTimeSummaryOptions.SummaryFunction = StringTable.ReadString(71840);
            series3.FilterString = StringTable.ReadString(72091);
            sideBySideBarSeriesLabel3.TextPattern = StringTable.ReadString(71735);
            series3.Label = sideBySideBarSeriesLabel3;
            series3.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            series3.Name = StringTable.ReadString(72126);
            series3.ToolTipPointPattern = StringTable.ReadString(71735);
            series3.ToolTipSeriesPattern = StringTable.ReadString(71969);
            series3.ValueDataMembersSerializable = StringTable.ReadString(71984);
            sideBySideBarSeriesView3.BarWidth = 0.1D;
            sideBySideBarSeriesView3.Color = System.Drawing.Color.Aqua;
            series3.View = sideBySideBarSeriesView3;
            series4.ArgumentDataMember = StringTable.ReadString(71798);
            series4.CrosshairLabelPattern = StringTable.ReadString(71815);
            series4.DataSource = this.bindingSource1;
            series4.DateTimeSummaryOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Minute;
            series4.DateTimeSummaryOptions.MeasureUnitMultiplier = 1;
            series4.DateTimeSummaryOptions.SummaryFunction = StringTable.ReadString(71840);
            series4.FilterString = StringTable.ReadString(72163);
            sideBySideBarSeriesLabel4.TextPattern = StringTable.ReadString(71735);
            series4.Label = sideBySideBarSeriesLabel4;
            series4.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            series4.Name = StringTable.ReadString(72194);
            series4.ToolTipPointPattern = StringTable.ReadString(71735);
            series4.ToolTipSeriesPattern = StringTable.ReadString(71969);
            series4.ValueDataMembersSerializable = StringTable.ReadString(71984);
            sideBySideBarSeriesView4.BarWidth = 0.1D;
            sideBySideBarSeriesView4.Border.Thickness = 2;
            sideBySideBarSeriesView4.Color = System.Drawing.Color.Orange;
            series4.View = sideBySideBarSeriesView4;
            series5.ArgumentDataMember = StringTable.ReadString(71798);
            series5.CrosshairLabelPattern = StringTable.ReadString(71815);
            series5.DataSource = this.bindingSource1;
            series5.DateTimeSummaryOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Minute;
            series5.DateTimeSummaryOptions.MeasureUnitMultiplier = 1;
            series5.DateTimeSummaryOptions.SummaryFunction = StringTable.ReadString(71840);
            series5.FilterString = StringTable.ReadString(72217);
            sideBySideBarSeriesLabel5.TextPattern = StringTable.ReadString(71735);
            series5.Label = sideBySideBarSeriesLabel5;
            series5.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            series5.Name = StringTable.ReadString(72260);
            series5.ToolTipPointPattern = StringTable.ReadString(71735);
            series5.ToolTipSeriesPattern = StringTable.ReadString(71969);
            series5.ValueDataMembersSerializable = StringTable.ReadString(71984);
            sideBySideBarSeriesView5.BarWidth = 0.1D;
            sideBySideBarSeriesView5.Border.Thickness = 2;
            sideBySideBarSeriesView5.Color = System.Drawing.Color.MediumSlateBlue;
            series5.View = sideBySideBarSeriesView5;
            series6.ArgumentDataMember = StringTable.ReadString(71798);
            series6.CheckedInLegend = false;
            series6.CrosshairLabelPattern = StringTable.ReadString(71815);
            series6.DataSource = this.bindingSource1;
            series6.DateTimeSummaryOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Minute;
            series6.DateTimeSummaryOptions.MeasureUnitMultiplier = 1;
            series6.DateTimeSummaryOptions.SummaryFunction = StringTable.ReadString(72293);
            series6.FilterString = StringTable.ReadString(71899);
            sideBySideBarSeriesLabel6.TextPattern = StringTable.ReadString(71735);
            series6.Label = sideBySideBarSeriesLabel6;
            series6.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            series6.Name = StringTable.ReadString(72354);
            series6.ToolTipPointPattern = StringTable.ReadString(71735);
            series6.ToolTipSeriesPattern = StringTable.ReadString(71969);
            series6.ValueDataMembersSerializable = StringTable.ReadString(72387);
            sideBySideBarSeriesView6.BarWidth = 0.1D;
            sideBySideBarSeriesView6.Color = System.Drawing.Color.Red;
            series6.View = sideBySideBarSeriesView6;
            series7.ArgumentDataMember = StringTable.ReadString(71798);
            series7.CheckedInLegend = false;
            series7.CrosshairLabelPattern = StringTable.ReadString(71815);
            series7.DataSource = this.bindingSource1;
            series7.DateTimeSummaryOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Minute;
            series7.DateTimeSummaryOptions.MeasureUnitMultiplier = 1;
            series7.DateTimeSummaryOptions.SummaryFunction = StringTable.ReadString(72293);
            series7.FilterString = StringTable.ReadString(72021);
            sideBySideBarSeriesLabel7.TextPattern = StringTable.ReadString(71735);
            series7.Label = sideBySideBarSeriesLabel7;
            series7.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            series7.LegendName = StringTable.ReadString(71750);
            series7.Name = StringTable.ReadString(72426);
            series7.ValueDataMembersSerializable = StringTable.ReadString(72387);
            sideBySideBarSeriesView7.BarWidth = 0.1D;
            sideBySideBarSeriesView7.Color = System.Drawing.Color.Fuchsia;
            series7.View = sideBySideBarSeriesView7;
            series8.ArgumentDataMember = StringTable.ReadString(71798);
            series8.CheckedInLegend = false;
            series8.CrosshairLabelPattern = StringTable.ReadString(71815);
            series8.DataSource = this.bindingSource1;
            series8.DateTimeSummaryOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Minute;
            series8.DateTimeSummaryOptions.MeasureUnitMultiplier = 1;
            series8.DateTimeSummaryOptions.SummaryFunction = StringTable.ReadString(72293);
            series8.FilterString = StringTable.ReadString(72091);
            sideBySideBarSeriesLabel8.TextPattern = StringTable.ReadString(71735);
            series8.Label = sideBySideBarSeriesLabel8;
            series8.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            series8.LegendName = StringTable.ReadString(71750);
            series8.Name = StringTable.ReadString(72467);
            series8.ValueDataMembersSerializable = StringTable.ReadString(72387);
            sideBySideBarSeriesView8.BarWidth = 0.1D;
            sideBySideBarSeriesView8.Color = System.Drawing.Color.Purple;
            series8.View = sideBySideBarSeriesView8;
            series9.ArgumentDataMember = StringTable.ReadString(71798);
            series9.CheckedInLegend = false;
            series9.CrosshairLabelPattern = StringTable.ReadString(71815);
            series9.DataSource = this.bindingSource1;
            series9.DateTimeSummaryOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Minute;
            series9.DateTimeSummaryOptions.MeasureUnitMultiplier = 1;
            series9.DateTimeSummaryOptions.SummaryFunction = StringTable.ReadString(72293);
            series9.FilterString = StringTable.ReadString(72163);
            sideBySideBarSeriesLabel9.TextPattern = StringTable.ReadString(71735);
            series9.Label = sideBySideBarSeriesLabel9;
            series9.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            series9.Name = StringTable.ReadString(72506);
            series9.ValueDataMembersSerializable = StringTable.ReadString(72387);
            sideBySideBarSeriesView9.BarWidth = 0.1D;
            sideBySideBarSeriesView9.Color = System.Drawing.Color.SlateGray;
            series9.View = sideBySideBarSeriesView9;
            series10.ArgumentDataMember = StringTable.ReadString(71798);
            series10.CheckedInLegend = false;
            series10.CrosshairLabelPattern = StringTable.ReadString(71815);
            series10.DataSource = this.bindingSource1;
            series10.DateTimeSummaryOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Minute;
            series10.DateTimeSummaryOptions.MeasureUnitMultiplier = 1;
            series10.DateTimeSummaryOptions.SummaryFunction = StringTable.ReadString(72293);
            series10.FilterString = StringTable.ReadString(72217);
            sideBySideBarSeriesLabel10.TextPattern = StringTable.ReadString(71735);
            series10.Label = sideBySideBarSeriesLabel10;
            series10.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            series10.Name = StringTable.ReadString(72531);
            series10.ValueDataMembersSerializable = StringTable.ReadString(72387);
            sideBySideBarSeriesView10.BarWidth = 0.1D;
            sideBySideBarSeriesView10.Color = System.Drawing.Color.PaleVioletRed;
            series10.View = sideBySideBarSeriesView10;
            this.chartSummaryByTime.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2,
        series3,
        series4,
        series5,
        series6,
        series7,
        series8,
        series9,
        series10};
            this.chartSummaryByTime.Size = new System.Drawing.Size(1094, 610);
            this.chartSummaryByTime.TabIndex = 8;
            chartTitle1.Font = new System.Drawing.Font(StringTable.ReadString(29013), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartTitle1.Text = StringTable.ReadString(72566);
            chartTitle2.Font = new System.Drawing.Font(StringTable.ReadString(29013), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartTitle2.Text = StringTable.ReadString(72675);
            this.chartSummaryByTime.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle1,
        chartTitle2});
            // 
            // chartSummaryByBucket
            // 
            xyDiagram2.AxisX.CrosshairAxisLabelOptions.Pattern = StringTable.ReadString(71664);
            xyDiagram2.AxisX.DateTimeScaleOptions.IntervalOptions.OverflowValuePattern = StringTable.ReadString(72684);
            xyDiagram2.AxisX.DateTimeScaleOptions.IntervalOptions.Pattern = StringTable.ReadString(72721);
            xyDiagram2.AxisX.DateTimeScaleOptions.ScaleMode = DevExpress.XtraCharts.ScaleMode.Continuous;
            xyDiagram2.AxisX.Label.TextPattern = StringTable.ReadString(71699);
            xyDiagram2.AxisX.VisibleInPanesSerializable = StringTable.ReadString(71730);
            xyDiagram2.AxisY.VisibleInPanesSerializable = StringTable.ReadString(71730);
            xyDiagram2.EnableAxisXScrolling = true;
            xyDiagram2.EnableAxisXZooming = true;
            xyDiagram2.EnableAxisYScrolling = true;
            xyDiagram2.EnableAxisYZooming = true;
            this.chartSummaryByBucket.Diagram = xyDiagram2;
            this.chartSummaryByBucket.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            this.chartSummaryByBucket.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            this.chartSummaryByBucket.Legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartSummaryByBucket.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.chartSummaryByBucket.Legend.MarkerMode = DevExpress.XtraCharts.LegendMarkerMode.CheckBoxAndMarker;
            this.chartSummaryByBucket.Legend.Name = StringTable.ReadString(71750);
            this.chartSummaryByBucket.Location = new System.Drawing.Point(12, 107);
            this.chartSummaryByBucket.Name = StringTable.ReadString(72760);
            series11.ArgumentDataMember = StringTable.ReadString(71798);
            series11.DataSource = this.bindingSource1;
            series11.DateTimeSummaryOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Minute;
            series11.DateTimeSummaryOptions.MeasureUnitMultiplier = 5;
            series11.FilterString = StringTable.ReadString(71899);
            series11.Name = StringTable.ReadString(71938);
            series11.NumericSummaryOptions.SummaryFunction = StringTable.ReadString(72781);
            series11.ValueDataMembersSerializable = StringTable.ReadString(71984);
            lineSeriesView1.Color = System.Drawing.Color.Blue;
            series11.View = lineSeriesView1;
            series12.ArgumentDataMember = StringTable.ReadString(71798);
            series12.DataSource = this.bindingSource1;
            series12.DateTimeSummaryOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Minute;
            series12.DateTimeSummaryOptions.MeasureUnitMultiplier = 5;
            series12.FilterString = StringTable.ReadString(72021);
            series12.Name = StringTable.ReadString(72052);
            series12.ValueDataMembersSerializable = StringTable.ReadString(71984);
            lineSeriesView2.Color = System.Drawing.Color.SeaGreen;
            series12.View = lineSeriesView2;
            series13.ArgumentDataMember = StringTable.ReadString(71798);
            series13.DataSource = this.bindingSource1;
            series13.DateTimeSummaryOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Minute;
            series13.DateTimeSummaryOptions.MeasureUnitMultiplier = 5;
            series13.FilterString = StringTable.ReadString(72091);
            series13.Name = StringTable.ReadString(72126);
            series13.ValueDataMembersSerializable = StringTable.ReadString(71984);
            lineSeriesView3.Color = System.Drawing.Color.Aqua;
            series13.View = lineSeriesView3;
            series14.ArgumentDataMember = StringTable.ReadString(71798);
            series14.DataSource = this.bindingSource1;
            series14.DateTimeSummaryOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Minute;
            series14.DateTimeSummaryOptions.MeasureUnitMultiplier = 5;
            series14.FilterString = StringTable.ReadString(72163);
            series14.Name = StringTable.ReadString(72194);
            series14.ValueDataMembersSerializable = StringTable.ReadString(71984);
            lineSeriesView4.Color = System.Drawing.Color.Orange;
            series14.View = lineSeriesView4;
            series15.ArgumentDataMember = StringTable.ReadString(71798);
            series15.DataSource = this.bindingSource1;
            series15.DateTimeSummaryOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Minute;
            series15.DateTimeSummaryOptions.MeasureUnitMultiplier = 5;
            series15.FilterString = StringTable.ReadString(72217);
            series15.Name = StringTable.ReadString(72260);
            series15.ValueDataMembersSerializable = StringTable.ReadString(71984);
            lineSeriesView5.Color = System.Drawing.Color.BlueViolet;
            series15.View = lineSeriesView5;
            series16.ArgumentDataMember = StringTable.ReadString(71798);
            series16.CheckedInLegend = false;
            series16.DataSource = this.bindingSource1;
            series16.DateTimeSummaryOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Minute;
            series16.DateTimeSummaryOptions.MeasureUnitMultiplier = 5;
            series16.FilterString = StringTable.ReadString(71899);
            series16.Name = StringTable.ReadString(72354);
            series16.NumericSummaryOptions.SummaryFunction = StringTable.ReadString(72781);
            series16.ValueDataMembersSerializable = StringTable.ReadString(72387);
            lineSeriesView6.Color = System.Drawing.Color.Red;
            series16.View = lineSeriesView6;
            series17.ArgumentDataMember = StringTable.ReadString(71798);
            series17.CheckedInLegend = false;
            series17.DataSource = this.bindingSource1;
            series17.DateTimeSummaryOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Minute;
            series17.DateTimeSummaryOptions.MeasureUnitMultiplier = 5;
            series17.FilterString = StringTable.ReadString(72021);
            series17.Name = StringTable.ReadString(72426);
            series17.ValueDataMembersSerializable = StringTable.ReadString(72387);
            lineSeriesView7.Color = System.Drawing.Color.Fuchsia;
            series17.View = lineSeriesView7;
            series18.ArgumentDataMember = StringTable.ReadString(71798);
            series18.CheckedInLegend = false;
            series18.DataSource = this.bindingSource1;
            series18.DateTimeSummaryOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Minute;
            series18.DateTimeSummaryOptions.MeasureUnitMultiplier = 5;
            series18.FilterString = StringTable.ReadString(72091);
            series18.Name = StringTable.ReadString(72467);
            series18.ValueDataMembersSerializable = StringTable.ReadString(72387);
            lineSeriesView8.Color = System.Drawing.Color.Purple;
            series18.View = lineSeriesView8;
            series19.ArgumentDataMember = StringTable.ReadString(71798);
            series19.CheckedInLegend = false;
            series19.DataSource = this.bindingSource1;
            series19.DateTimeSummaryOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Minute;
            series19.DateTimeSummaryOptions.MeasureUnitMultiplier = 5;
            series19.FilterString = StringTable.ReadString(72163);
            series19.Name = StringTable.ReadString(72506);
            series19.ValueDataMembersSerializable = StringTable.ReadString(72387);
            lineSeriesView9.Color = System.Drawing.Color.SlateGray;
            series19.View = lineSeriesView9;
            series20.ArgumentDataMember = StringTable.ReadString(71798);
            series20.CheckedInLegend = false;
            series20.DataSource = this.bindingSource1;
            series20.DateTimeSummaryOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Minute;
            series20.DateTimeSummaryOptions.MeasureUnitMultiplier = 5;
            series20.FilterString = StringTable.ReadString(72217);
            series20.Name = StringTable.ReadString(72531);
            series20.ValueDataMembersSerializable = StringTable.ReadString(72387);
            lineSeriesView10.Color = System.Drawing.Color.PaleVioletRed;
            series20.View = lineSeriesView10;
            this.chartSummaryByBucket.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series11,
        series12,
        series13,
        series14,
        series15,
        series16,
        series17,
        series18,
        series19,
        series20};
            this.chartSummaryByBucket.Size = new System.Drawing.Size(1094, 610);
            this.chartSummaryByBucket.TabIndex = 9;
            chartTitle3.Font = new System.Drawing.Font(StringTable.ReadString(29013), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartTitle3.Text = StringTable.ReadString(72566);
            chartTitle4.Font = new System.Drawing.Font(StringTable.ReadString(29013), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartTitle4.Text = StringTable.ReadString(72675);
            this.chartSummaryByBucket.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle3,
        chartTitle4});
            // 
            // btnHelp
            // 
            this.btnHelp.ImageOptions.Image = ((System.Drawing.Image)(IconResources.question));
            this.btnHelp.Location = new System.Drawing.Point(1061, 117);
            this.btnHelp.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnHelp.Name = StringTable.ReadString(72828);
            this.btnHelp.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnHelp.Size = new System.Drawing.Size(32, 29);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.ToolTip = StringTable.ReadString(72841);
            // 
            // StuDashboardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1125, 729);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.chartSummaryByTime);
            this.Controls.Add(this.chartSummaryByBucket);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ReadString(1451))));
            this.Name = StringTable.ReadString(73107);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.ReadString(73132);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.StuDashboardForm_FormClosed);
            this.Load += new System.EventHandler(this.StuDashboardForm_Load);
            this.Resize += new System.EventHandler(this.StuDashboardForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartSummaryByTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartSummaryByBucket)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

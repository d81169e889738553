/*
 * Presents a from/to date range for a LogViewerForm: the editor labelled From (dtPicker2) backs
 * FromDate and the one labelled To (dt) backs ToDate. Each editor's change handler bounds the
 * other so From stays at or before To. Initialize must run before the buttons are used, because
 * their handlers call into the stored form.
 */
using System;
using System.Windows.Forms;

namespace LogViewer
{
    public partial class DateRangePicker : UserControl
    {
        public DateRangePicker()
        {
            InitializeComponent();
        }

        private LogViewerForm dtKeeper;
        /// <summary>
        /// Holds the From value that is restored when No End Date is cleared; the FromDate setter
        /// records the previous value here.
        /// </summary>
        private DateTime oldValue;

        public DateTime FromDate
        {
            get => DateTime.SpecifyKind(this.dtPicker2.DateTime, DateTimeKind.Local);
            set
            {
                oldValue = this.dtPicker2.DateTime;
                this.dtPicker2.DateTime = value;
            }
        }

        public DateTime ToDate
        {
            get => DateTime.SpecifyKind(this.dt.DateTime, DateTimeKind.Local);
            set { this.dt.DateTime = value; }
        }

        public bool OpenEnded
        {
            get => chkNoEndDate.Checked;
            set => chkNoEndDate.Checked = value;
        }

        private bool noEndDate => chkNoEndDate.Checked;

        public string RangeText
        {
            get
            {
                if (noEndDate)
                {
                    return $"{FromDate}";
                }

                return $"{FromDate} to {ToDate}";
            }
        }

        public void Initialize(LogViewerForm dtKeeper)
        {
            this.dtKeeper = dtKeeper;
            OpenEnded = false;
            // dtKeeper is assigned first because setting Checked can raise the handler that writes
            // back to the form.
            btnOffCalendar.Checked = !dtKeeper.FilterPanelCollapsed;
            // Dividing and multiplying ticks by TicksPerHour truncates to the start of the hour,
            // so at 14:37 From becomes 13:00 and To 14:00. The chained assignment stores the new
            // From in oldValue.
            oldValue = FromDate = new DateTime(DateTime.Now.Ticks / TimeSpan.TicksPerHour * TimeSpan.TicksPerHour).AddHours(-1);
            ToDate = new DateTime(DateTime.Now.Ticks / TimeSpan.TicksPerHour * TimeSpan.TicksPerHour);
        }

        private void btnOffCalendar_CheckedChanged(object sender, EventArgs e)
        {
            this.dtKeeper.FilterPanelCollapsed = !this.btnOffCalendar.Checked;
        }

        private void chkNoEndDate_CheckedChanged(object sender, EventArgs e)
        {
            dt.Enabled = !this.chkNoEndDate.Checked;
            // With no end date, To is disabled and pushed to the maximum date, which also lifts
            // From's upper bound through dt_ValueChanged.
            if (this.chkNoEndDate.Checked)
                this.dt.DateTime = DateTime.MaxValue;
            else
            {
                this.dt.DateTime = DateTime.Now;
                this.dtPicker2.DateTime = oldValue;
                this.dtPicker2.Properties.MinValue = DateTime.MinValue;
                this.dtPicker2.Properties.MaxValue = this.dt.DateTime;
            }
        }

        private void btnToday_Click(object sender, EventArgs e)
        {
            this.dtKeeper.RefreshView();
        }

        private void dtPicker2_Value_CheckedChanged(object sender, EventArgs e)
        {
            // From becomes the lower bound of To.
            this.dt.Properties.MinValue = this.dtPicker2.DateTime;
            this.dt.Properties.MaxValue = DateTime.MaxValue;
        }

        private void dt_ValueChanged(object sender, EventArgs e)
        {
            this.dtPicker2.Properties.MinValue = DateTime.MinValue;
            // To becomes the upper bound of From.
            this.dtPicker2.Properties.MaxValue = this.dt.DateTime;
        }
    }
}

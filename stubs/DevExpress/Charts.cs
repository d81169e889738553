// Stand-in for DevExpress XtraCharts (not served by any registry): a chart control that paints its series itself
// (Mono's DataVisualization chart cannot draw). Each series reads its points from its DataSource by
// ArgumentDataMember and the first of ValueDataMembersSerializable, groups DateTime arguments into buckets of
// MeasureUnit x MeasureUnitMultiplier with its SummaryFunction, and is drawn as bars or a line, under the chart's
// titles and above a legend of series names. Written from 006's callers (StuDashboardForm).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// OnPaint drives the chart. It draws the titles, then the legend, recording each entry's
    /// rectangle for OnMouseClick, which flips that series' CheckedInLegend and repaints. It then
    /// calls ReadPoints on every checked series, so points are read and bucketed again on each
    /// paint. The other classes only hold settings for designer code; the shown code never reads
    /// the axis, crosshair, tooltip, top-N or scrolling ones.
    /// </summary>
    public enum DateTimeMeasureUnit { Millisecond, Second, Minute, Hour, Day, Week, Month, Quarter, Year }

    public enum DateTimeGridAlignment { Millisecond, Second, Minute, Hour, Day, Week, Month, Quarter, Year }

    public enum ScaleType { Auto, Qualitative, Numerical, DateTime }

    public enum ScaleMode { Automatic, Manual, Continuous }

    public enum FillMode { Empty, Solid, Gradient, Hatch }

    public enum TopNMode { Count, ThresholdValue, ThresholdPercent }

    public enum LegendAlignmentHorizontal { LeftOutside, Left, Center, Right, RightOutside }

    public enum LegendAlignmentVertical { TopOutside, Top, Center, Bottom, BottomOutside }

    public enum LegendDirection { TopToBottom, BottomToTop, LeftToRight, RightToLeft }

    public enum LegendMarkerMode { None, Marker, CheckBox, CheckBoxAndMarker }

    /// <summary>Base of the chart's parts that the designer code brackets with BeginInit/EndInit.</summary>
    public abstract class ChartElement : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ChartBorder
    {
        public DefaultBoolean Visibility { get; set; }
        public int Thickness { get; set; } = 1;
    }

    public class ChartTitle
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; } = "";
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; } = LegendAlignmentHorizontal.RightOutside;
        public LegendAlignmentVertical AlignmentVertical { get; set; } = LegendAlignmentVertical.Top;
        public LegendDirection Direction { get; set; }
        public LegendMarkerMode MarkerMode { get; set; } = LegendMarkerMode.Marker;
        public ChartBorder Border { get; } = new ChartBorder();
    }

    public class VisualRange
    {
        public bool Auto { get; set; } = true;
    }

    public class AxisLabel
    {
        public string TextPattern { get; set; } = "";
    }

    public class CrosshairAxisLabelOptions
    {
        public string Pattern { get; set; } = "";
        public DefaultBoolean Visibility { get; set; }
    }

    public class IntervalOptions
    {
        public string Pattern { get; set; } = "";
        public string OverflowValuePattern { get; set; } = "";
    }

    public class DateTimeScaleOptions
    {
        public bool AutoGrid { get; set; } = true;
        public DateTimeGridAlignment GridAlignment { get; set; }
        public DateTimeMeasureUnit MeasureUnit { get; set; }
        public ScaleMode ScaleMode { get; set; }
        public IntervalOptions IntervalOptions { get; } = new IntervalOptions();
    }

    public class Axis
    {
        public VisualRange VisualRange { get; } = new VisualRange();
        public string VisibleInPanesSerializable { get; set; } = "";
        public AxisLabel Label { get; } = new AxisLabel();
        public CrosshairAxisLabelOptions CrosshairAxisLabelOptions { get; } = new CrosshairAxisLabelOptions();
        public DateTimeScaleOptions DateTimeScaleOptions { get; } = new DateTimeScaleOptions();
    }

    public abstract class Diagram : ChartElement { }

    public class XYDiagram : Diagram
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisXZooming { get; set; }
        public bool EnableAxisYScrolling { get; set; }
        public bool EnableAxisYZooming { get; set; }
    }

    public class SeriesLabelBase : ChartElement
    {
        public string TextPattern { get; set; } = "";
    }

    public class SideBySideBarSeriesLabel : SeriesLabelBase { }

    public class FillStyle
    {
        public FillMode FillMode { get; set; }
    }

    public abstract class SeriesViewBase : ChartElement
    {
        public Color Color { get; set; } = Color.SteelBlue;
    }

    public class SideBySideBarSeriesView : SeriesViewBase
    {
        /// <summary>Width of a bar as a share of its bucket.</summary>
        public double BarWidth { get; set; } = 0.6;
        public ChartBorder Border { get; } = new ChartBorder();
        public FillStyle FillStyle { get; } = new FillStyle();
    }

    public class LineSeriesView : SeriesViewBase { }

    /// <summary>A summary function such as "SUM([Value])"; only its name counts here.</summary>
    public class SummaryOptions
    {
        public string SummaryFunction { get; set; } = "";
    }

    public class DateTimeSummaryOptions : SummaryOptions
    {
        public DateTimeMeasureUnit MeasureUnit { get; set; }
        public int MeasureUnitMultiplier { get; set; } = 1;
    }

    public class TopNOptions
    {
        public bool Enabled { get; set; }
        public TopNMode Mode { get; set; }
    }

    public class Series : ChartElement
    {
        public string Name { get; set; } = "";
        public object DataSource { get; set; }
        public string ArgumentDataMember { get; set; } = "";
        /// <summary>
        /// ArgumentScaleType is never read. The scale follows the runtime type of the arguments:
        /// DateTime values on a time scale, all others as numbers. DevExpress lays arguments out by
        /// this setting.
        /// </summary>
        public ScaleType ArgumentScaleType { get; set; }
        public string ValueDataMembersSerializable { get; set; } = "";
        /// <summary>Criteria of the rows to keep; an empty one keeps all, "[Member] = value" keeps equal ones.</summary>
        public string FilterString { get; set; } = "";
        public DateTimeSummaryOptions DateTimeSummaryOptions { get; } = new DateTimeSummaryOptions();
        public SummaryOptions NumericSummaryOptions { get; } = new SummaryOptions();
        public SeriesLabelBase Label { get; set; } = new SeriesLabelBase();
        public DefaultBoolean LabelsVisibility { get; set; }
        /// <summary>
        /// No crosshair or tooltip is shown here, so these patterns are kept but never used, unlike
        /// DevExpress, which shows them on hover.
        /// </summary>
        public string CrosshairLabelPattern { get; set; } = "";
        public DefaultBoolean CrosshairLabelVisibility { get; set; }
        public string ToolTipPointPattern { get; set; } = "";
        public string ToolTipSeriesPattern { get; set; } = "";
        public TopNOptions TopNOptions { get; } = new TopNOptions();
        public string LegendName { get; set; } = "";
        /// <summary>False hides the series until its legend entry is clicked.</summary>
        public bool CheckedInLegend { get; set; } = true;
        public SeriesViewBase View { get; set; } = new SideBySideBarSeriesView();

        /// <summary>Reads the data source now: (argument, value) pairs sorted by argument, DateTime ones bucketed and summarised.</summary>
        internal List<KeyValuePair<object, double>> ReadPoints()
        {
            var rows = new List<KeyValuePair<object, double>>();
            IEnumerable list = DataSource is IListSource source ? source.GetList() : DataSource as IEnumerable;
            string valueMember = ValueDataMembersSerializable.Split(';')[0].Trim();
            // Only a single "[Member] = value" comparison is understood, compared as text, and any
            // other non-empty criteria yields no points. DevExpress parses the full criteria
            // language.
            Match filter = Regex.Match(FilterString, @"^\s*\[(\w+)\]\s*=\s*'?([^']*?)'?\s*$");
            if (list == null || ArgumentDataMember == "" || valueMember == "" || (FilterString.Trim() != "" && !filter.Success))
                return rows;
            foreach (object row in list)
            {
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(row);
                PropertyDescriptor argProp = props[ArgumentDataMember], valueProp = props[valueMember];
                if (argProp == null || valueProp == null) continue;
                if (filter.Success && Convert.ToString(props[filter.Groups[1].Value]?.GetValue(row)) != filter.Groups[2].Value) continue;
                object arg = argProp.GetValue(row), value = valueProp.GetValue(row);
                if (arg == null || value == null) continue;
                if (arg is DateTime time) arg = Bucket(time);
                rows.Add(new KeyValuePair<object, double>(arg, Convert.ToDouble(value)));
            }
            string function = (rows.Count > 0 && rows[0].Key is DateTime ? DateTimeSummaryOptions : NumericSummaryOptions).SummaryFunction.ToUpperInvariant();
            return rows.GroupBy(r => r.Key).OrderBy(g => g.Key)
                .Select(g => new KeyValuePair<object, double>(g.Key, Summarise(function, g.Select(r => r.Value)))).ToList();
        }

        DateTime Bucket(DateTime time)
        {
            int n = Math.Max(1, DateTimeSummaryOptions.MeasureUnitMultiplier);
            switch (DateTimeSummaryOptions.MeasureUnit)
            {
                case DateTimeMeasureUnit.Millisecond: return Floor(time, TimeSpan.TicksPerMillisecond * n);
                case DateTimeMeasureUnit.Second: return Floor(time, TimeSpan.TicksPerSecond * n);
                case DateTimeMeasureUnit.Minute: return Floor(time, TimeSpan.TicksPerMinute * n);
                case DateTimeMeasureUnit.Hour: return Floor(time, TimeSpan.TicksPerHour * n);
                case DateTimeMeasureUnit.Day: return Floor(time, TimeSpan.TicksPerDay * n);
                case DateTimeMeasureUnit.Week: return Floor(time.Date.AddDays(-(int)time.DayOfWeek), TimeSpan.TicksPerDay * 7 * n);
                default:
                    int months = DateTimeSummaryOptions.MeasureUnit == DateTimeMeasureUnit.Month ? n : DateTimeSummaryOptions.MeasureUnit == DateTimeMeasureUnit.Quarter ? 3 * n : 12 * n;
                    int index = (time.Year * 12 + time.Month - 1) / months * months;
                    return new DateTime(index / 12, index % 12 + 1, 1, 0, 0, 0, time.Kind);
            }
        }

        static DateTime Floor(DateTime time, long ticks) { return new DateTime(time.Ticks - time.Ticks % ticks, time.Kind); }

        static double Summarise(string function, IEnumerable<double> values)
        {
            if (function.StartsWith("SUM")) return values.Sum();
            if (function.StartsWith("MIN")) return values.Min();
            if (function.StartsWith("MAX")) return values.Max();
            if (function.StartsWith("COUNT")) return values.Count();
            return values.Average();
        }
    }

    /// <summary>
    /// The chart: titles at the top, an X/Y plot of the checked series, and a legend row at the bottom whose entries
    /// switch their series on and off. Data is read on every paint, so RefreshData only repaints.
    /// </summary>
    public class ChartControl : Control, ISupportInitialize
    {
        readonly List<KeyValuePair<Rectangle, Series>> legendHits = new List<KeyValuePair<Rectangle, Series>>();

        public ChartControl()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Diagram Diagram { get; set; } = new XYDiagram();
        public Legend Legend { get; } = new Legend();
        public List<ChartTitle> Titles { get; } = new List<ChartTitle>();
        public Series[] SeriesSerializable { get; set; } = new Series[0];

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        public void RefreshData() { Invalidate(); }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (var hit in legendHits.Where(h => h.Key.Contains(e.Location)))
            {
                hit.Value.CheckedInLegend = !hit.Value.CheckedInLegend;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int top = 4;
            foreach (ChartTitle title in Titles)
            {
                Font font = title.Font ?? Font;
                SizeF size = g.MeasureString(title.Text, font);
                g.DrawString(title.Text, font, Brushes.Black, (Width - size.Width) / 2, top);
                top += (int)size.Height + 2;
            }

            // Legend: one row of entries (check box, colour marker, name) along the bottom.
            legendHits.Clear();
            // Legend alignment and direction are ignored: entries always run left to right along
            // the bottom. DevExpress places the legend by AlignmentHorizontal and
            // AlignmentVertical.
            int legendHeight = Font.Height + 8, x = 10;
            bool checkBoxes = Legend.MarkerMode == LegendMarkerMode.CheckBox || Legend.MarkerMode == LegendMarkerMode.CheckBoxAndMarker;
            foreach (Series series in SeriesSerializable)
            {
                int y = Height - legendHeight + 4, start = x;
                if (checkBoxes)
                {
                    ControlPaint.DrawCheckBox(g, x, y, 12, 12, series.CheckedInLegend ? ButtonState.Checked : ButtonState.Normal);
                    x += 16;
                }
                using (var brush = new SolidBrush(series.View.Color)) g.FillRectangle(brush, x, y + 2, 10, 8);
                g.DrawString(series.Name, Font, Brushes.Black, x + 12, y - 1);
                x += 16 + (int)g.MeasureString(series.Name, Font).Width + 10;
                legendHits.Add(new KeyValuePair<Rectangle, Series>(new Rectangle(start, y, x - start, 14), series));
            }

            var shown = SeriesSerializable.Where(s => s.CheckedInLegend).Select(s => new { Series = s, Points = s.ReadPoints() })
                .Where(s => s.Points.Count > 0).ToList();
            var plot = Rectangle.FromLTRB(60, top + 10, Width - 20, Height - legendHeight - 24);
            g.DrawLine(Pens.Gray, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Gray, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            if (shown.Count == 0 || plot.Width <= 0 || plot.Height <= 0) return;

            // X scale over all arguments (DateTime as ticks), Y scale from zero to the highest value.
            var all = shown.SelectMany(s => s.Points).ToList();
            double minX = all.Min(p => Position(p.Key)), maxX = all.Max(p => Position(p.Key));
            double maxY = Math.Max(1, all.Max(p => p.Value)), spanX = Math.Max(1, maxX - minX);
            var distinct = all.Select(p => Position(p.Key)).Distinct().OrderBy(v => v).ToList();
            double step = distinct.Count > 1 ? distinct.Zip(distinct.Skip(1), (a, b) => b - a).Min() : spanX;
            double pad = step / 2;
            Func<double, float> px = v => (float)(plot.Left + (v - minX + pad) / (spanX + 2 * pad) * plot.Width);
            Func<double, float> py = v => (float)(plot.Bottom - v / maxY * plot.Height);
            for (int i = 0; i <= 4; i++)
            {
                double v = maxY * i / 4;
                g.DrawLine(Pens.Gainsboro, plot.Left, py(v), plot.Right, py(v));
                g.DrawString(v.ToString("0.##"), Font, Brushes.Black, 4, py(v) - Font.Height / 2);
            }
            bool dates = all[0].Key is DateTime;
            // Five evenly spaced argument labels use the general date format or "0.##".
            // AxisX.Label.TextPattern and DateTimeScaleOptions are never read, unlike DevExpress,
            // which formats and spaces axis labels by them.
            for (int i = 0; i <= 4; i++)
            {
                double v = minX + spanX * i / 4;
                string text = dates ? new DateTime((long)v).ToString("g") : v.ToString("0.##");
                float w = g.MeasureString(text, Font).Width;
                g.DrawString(text, Font, Brushes.Black, Math.Min(Math.Max(0, px(v) - w / 2), Width - w), plot.Bottom + 4);
            }

            // Bars of the shown bar series stand side by side within each bucket; lines join their points.
            var bars = shown.Where(s => s.Series.View is SideBySideBarSeriesView).ToList();
            float bucketWidth = px(minX + step) - px(minX);
            foreach (var s in shown)
            {
                using (var brush = new SolidBrush(s.Series.View.Color))
                using (var pen = new Pen(s.Series.View.Color, 2))
                {
                    if (s.Series.View is SideBySideBarSeriesView view)
                    {
                        float barWidth = Math.Max(2, bucketWidth * (float)view.BarWidth / bars.Count);
                        float offset = (bars.IndexOf(s) - bars.Count / 2f) * barWidth;
                        foreach (var p in s.Points)
                        {
                            float left = px(Position(p.Key)) + offset, y = py(p.Value);
                            g.FillRectangle(brush, left, y, barWidth, plot.Bottom - y);
                            // Point labels always use "0.##" and ignore Label.TextPattern, which
                            // DevExpress applies.
                            if (s.Series.LabelsVisibility == DefaultBoolean.True)
                                g.DrawString(p.Value.ToString("0.##"), Font, Brushes.Black, left, y - Font.Height);
                        }
                    }
                    else if (s.Points.Count > 1)
                        g.DrawLines(pen, s.Points.Select(p => new PointF(px(Position(p.Key)), py(p.Value))).ToArray());
                    else
                        g.FillEllipse(brush, px(Position(s.Points[0].Key)) - 3, py(s.Points[0].Value) - 3, 6, 6);
                }
            }
        }

        static double Position(object argument)
        {
            return argument is DateTime time ? time.Ticks : Convert.ToDouble(argument);
        }
    }
}

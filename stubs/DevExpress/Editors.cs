// Stand-in for the DevExpress WinForms suite (not served by any registry), XtraEditors controls part: the form,
// buttons, label, panels, split container, checked list and the value editors (text, lookup, date, time, time zone),
// each on the matching System.Windows.Forms control. Value editors carry EditValue with EditValueChanged, so WinForms
// data binding to "EditValue" works. Written from 006's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum SplitFixedPanel { None, Panel1, Panel2 }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    /// <summary>Something that gives editors a shared look; the layout control is one.</summary>
    public interface IStyleController { }

    public class XtraForm : Form { }

    static class SharedToolTip
    {
        static ToolTip s_toolTip;
        public static void Set(Control control, string text) { (s_toolTip ?? (s_toolTip = new ToolTip())).SetToolTip(control, text); }
    }

    public class ButtonImageOptions
    {
        readonly ButtonBase m_button;
        internal ButtonImageOptions(ButtonBase button) { m_button = button; }
        public Image Image { get { return m_button.Image; } set { m_button.Image = value; } }
    }

    public class SimpleButton : Button
    {
        string m_toolTip = "";

        public SimpleButton() { ImageOptions = new ButtonImageOptions(this); }

        public string ToolTip { get { return m_toolTip; } set { m_toolTip = value ?? ""; SharedToolTip.Set(this, m_toolTip); } }
        public ButtonImageOptions ImageOptions { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public DefaultBoolean ShowFocusRectangle { get; set; }

        protected override bool ShowFocusCues { get { return ShowFocusRectangle != DefaultBoolean.False && base.ShowFocusCues; } }
    }

    /// <summary>A button that stays pressed while Checked.</summary>
    public class CheckButton : CheckBox
    {
        string m_toolTip = "";

        public CheckButton() { Appearance = Appearance.Button; TextAlign = ContentAlignment.MiddleCenter; }

        public string ToolTip { get { return m_toolTip; } set { m_toolTip = value ?? ""; SharedToolTip.Set(this, m_toolTip); } }
    }

    /// <summary>A button that opens its DropDownControl (a menu) when clicked.</summary>
    public class DropDownButton : Button
    {
        public object DropDownControl { get; set; }

        /// <summary>Where the menu opens, in the button's client coordinates: under its left edge.</summary>
        protected virtual Point CalcMenuLocation() { return new Point(0, Height); }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            (DropDownControl as ToolStripDropDown)?.Show(this, CalcMenuLocation());
        }
    }

    public class LabelControl : Label
    {
        LabelAutoSizeMode m_autoSizeMode = LabelAutoSizeMode.Default;

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>When set, HTML tags in Text are dropped and the plain text is shown.</summary>
        public bool AllowHtmlString { get; set; }

        /// <summary>Vertical keeps the width and wraps the text, growing the height to fit it.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return m_autoSizeMode; }
            set { m_autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; FitHeight(); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = AllowHtmlString && value != null ? Regex.Replace(value, "<[^>]*>", "") : value; }
        }

        public override Color ForeColor
        {
            get { return Appearance.Options.UseForeColor ? Appearance.ForeColor : base.ForeColor; }
            set { base.ForeColor = value; }
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitHeight(); }

        void FitHeight()
        {
            if (m_autoSizeMode != LabelAutoSizeMode.Vertical) return;
            int height = TextRenderer.MeasureText(Text, Font, new Size(Width - Padding.Horizontal, 0), TextFormatFlags.WordBreak).Height + Padding.Vertical;
            if (height != Height) Height = height;
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A split container whose SplitterPosition is the size of the fixed panel: with Panel2 fixed it is measured
    /// from the far edge. Horizontal means the panels sit side by side.
    /// </summary>
    public class SplitContainerControl : SplitContainer
    {
        SplitFixedPanel m_fixedPanel = SplitFixedPanel.Panel1;
        int m_splitterPosition;

        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; PlaceSplitter(); }
        }

        public new SplitFixedPanel FixedPanel
        {
            get { return m_fixedPanel; }
            set { m_fixedPanel = value; base.FixedPanel = (System.Windows.Forms.FixedPanel)value; PlaceSplitter(); }
        }

        public int SplitterPosition { get { return m_splitterPosition; } set { m_splitterPosition = value; PlaceSplitter(); } }

        void PlaceSplitter()
        {
            int length = Orientation == Orientation.Vertical ? Width : Height;
            int distance = m_fixedPanel == SplitFixedPanel.Panel2 ? length - m_splitterPosition - SplitterWidth : m_splitterPosition;
            if (m_splitterPosition > 0 && distance >= Panel1MinSize && distance <= length - Panel2MinSize - SplitterWidth)
                SplitterDistance = distance;
        }
    }

    /// <summary>
    /// A list whose items (CheckedListBoxItem) keep their own check state; each is drawn with a check box, which a
    /// click or the space bar toggles. It is an owner-drawn ListBox, so SelectionMode never reaches Mono's
    /// CheckedListBox (which throws on the multiple-selection modes).
    /// </summary>
    public class CheckedListBoxControl : ListBox, ISupportInitialize
    {
        const int BoxWidth = 16;

        public CheckedListBoxControl() { DrawMode = DrawMode.OwnerDrawFixed; }

        public void SelectAll()
        {
            for (int i = 0; i < Items.Count; i++) SetSelected(i, true);
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= Items.Count) return;
            object item = Items[e.Index];
            CheckedListBoxItem checkedItem = item as CheckedListBoxItem;
            if (checkedItem != null) checkedItem.Owner = this;
            CheckState state = checkedItem?.CheckState ?? CheckState.Unchecked;
            ButtonState look = state == CheckState.Unchecked ? ButtonState.Normal : state == CheckState.Checked ? ButtonState.Checked : ButtonState.Checked | ButtonState.Inactive;
            ControlPaint.DrawCheckBox(e.Graphics, e.Bounds.X + 1, e.Bounds.Y + (e.Bounds.Height - 13) / 2, 13, 13, look);
            Rectangle text = new Rectangle(e.Bounds.X + BoxWidth + 2, e.Bounds.Y, e.Bounds.Width - BoxWidth - 2, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font, text, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            e.DrawFocusRectangle();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int index = IndexFromPoint(e.Location);
            if (index >= 0 && e.X < BoxWidth + 2) Toggle(index);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Space)
                foreach (int index in SelectedIndices.Cast<int>().ToArray()) Toggle(index);
        }

        void Toggle(int index)
        {
            CheckedListBoxItem item = Items[index] as CheckedListBoxItem;
            if (item != null) item.CheckState = item.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            Invalidate();
        }
    }

    public class TextEdit : TextBox
    {
        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();
        public IStyleController StyleController { get; set; }
        public event EventHandler EditValueChanged;

        /// <summary>The text typed in; a value set here is shown as its string.</summary>
        public object EditValue { get { return Text; } set { Text = Convert.ToString(value); } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A drop-down list of the rows of Properties.DataSource, shown by DisplayMember (following the list's changes);
    /// EditValue is the chosen row's ValueMember, or the row itself when no ValueMember is set. The first entry
    /// shows NullText and stands for no value.
    /// </summary>
    public class LookUpEdit : ComboBox
    {
        readonly NullRow m_nullRow;
        object m_editValue;
        IBindingList m_watchedList;
        bool m_filling;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            m_nullRow = new NullRow(Properties);
            Properties.PropertiesChanged += delegate { FillItems(); };
            FillItems();
        }

        public RepositoryItemLookUpEdit Properties { get; } = new RepositoryItemLookUpEdit();
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return m_editValue; }
            set
            {
                if (value is DBNull) value = null;
                if (Equals(m_editValue, value)) return;
                m_editValue = value;
                ShowValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        void FillItems()
        {
            IBindingList list = Properties.Rows as IBindingList;
            if (list != m_watchedList)
            {
                if (m_watchedList != null) m_watchedList.ListChanged -= OnListChanged;
                m_watchedList = list;
                if (list != null) list.ListChanged += OnListChanged;
            }
            m_filling = true;
            BeginUpdate();
            Items.Clear();
            DisplayMember = Properties.DisplayMember;
            Items.Add(m_nullRow);
            foreach (object row in Properties.Rows) Items.Add(row);
            EndUpdate();
            m_filling = false;
            ShowValue();
        }

        void OnListChanged(object sender, ListChangedEventArgs e) { FillItems(); }

        void ShowValue()
        {
            m_filling = true;
            SelectedItem = Properties.FindRow(m_editValue) ?? m_nullRow;
            m_filling = false;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (m_filling) return;
            m_editValue = SelectedItem == null || SelectedItem == m_nullRow ? null : Properties.GetValue(SelectedItem);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        sealed class NullRow
        {
            readonly RepositoryItem m_properties;
            public NullRow(RepositoryItem properties) { m_properties = properties; }
            public override string ToString() { return m_properties.NullText; }
        }
    }

    /// <summary>
    /// The shared core of DateEdit and TimeEdit: a DateTimePicker whose EditValue may also be null (shown blank) or
    /// outside the dates the picker can show, such as DateTime.MaxValue (shown at the nearest date it can).
    /// </summary>
    public abstract class DateTimePickerEdit : DateTimePicker
    {
        readonly RepositoryItemTextEdit m_properties;
        readonly string m_defaultPattern;
        object m_editValue;
        bool m_showing;

        protected DateTimePickerEdit(RepositoryItemTextEdit properties, string defaultPattern)
        {
            m_properties = properties;
            m_defaultPattern = defaultPattern;
            Format = DateTimePickerFormat.Custom;
            properties.PropertiesChanged += delegate { ShowValue(); };
            ShowValue();
        }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return m_editValue; }
            set
            {
                if (value is DBNull) value = null;
                if (Equals(m_editValue, value)) return;
                m_editValue = value;
                ShowValue();
                OnEditValueChanged();
            }
        }

        protected DateTime DateValue { get { return m_editValue is DateTime ? (DateTime)m_editValue : DateTime.MinValue; } set { EditValue = value; } }

        protected virtual void OnEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }

        /// <summary>Applies the value range and the pattern (the mask, or the display format) and shows the value.</summary>
        void ShowValue()
        {
            m_showing = true;
            RepositoryItemDateEdit dateProperties = m_properties as RepositoryItemDateEdit;
            DateTime min = Clamp(dateProperties?.MinValue ?? DateTime.MinValue, MinimumDateTime, MaximumDateTime);
            DateTime max = Clamp(dateProperties?.MaxValue ?? DateTime.MaxValue, MinimumDateTime, MaximumDateTime);
            MinDate = MinimumDateTime;
            MaxDate = MaximumDateTime;
            if (min <= max) { MinDate = min; MaxDate = max; }
            string pattern = m_properties.Mask.UseMaskAsDisplayFormat || m_properties.DisplayFormat.FormatString == ""
                ? m_properties.Mask.EditMask : m_properties.DisplayFormat.FormatString;
            if (pattern == "") pattern = m_defaultPattern;
            if (pattern.Length == 1) pattern = CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(pattern[0])[0];
            CustomFormat = m_editValue is DateTime ? pattern : " ";
            if (m_editValue is DateTime) Value = Clamp((DateTime)m_editValue, MinDate, MaxDate);
            m_showing = false;
        }

        static DateTime Clamp(DateTime value, DateTime min, DateTime max) { return value < min ? min : value > max ? max : value; }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (m_showing) return;
            m_editValue = Value;
            ShowValue();
            OnEditValueChanged();
        }
    }

    public class DateEdit : DateTimePickerEdit
    {
        public DateEdit() : this(new RepositoryItemDateEdit()) { }
        DateEdit(RepositoryItemDateEdit properties) : base(properties, "d") { Properties = properties; }

        public RepositoryItemDateEdit Properties { get; }
        public DateTime DateTime { get { return DateValue; } set { DateValue = value; } }
        public event EventHandler DateTimeChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            DateTimeChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A time of day in an up-down picker; Time is the whole DateTime value.</summary>
    public class TimeEdit : DateTimePickerEdit
    {
        public TimeEdit() : this(new RepositoryItemTimeEdit()) { }
        TimeEdit(RepositoryItemTimeEdit properties) : base(properties, "t") { Properties = properties; ShowUpDown = true; }

        public RepositoryItemTimeEdit Properties { get; }
        public DateTime Time { get { return DateValue; } set { DateValue = value; } }
        public event EventHandler TimeChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            TimeChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    // 006 names this namespace in a using directive and uses nothing from it.
    static class NamespaceMarker { }
}

namespace DevExpress.XtraScheduler.UI
{
    /// <summary>
    /// A drop-down list of this machine's time zones; EditValue is the chosen zone's id. An id the machine does not
    /// know (a Windows id under Mono, which lists IANA ids) is kept as an entry of its own and shown as it is.
    /// </summary>
    public class TimeZoneEdit : ComboBox
    {
        public TimeZoneEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DisplayMember = "Id";
            foreach (TimeZoneInfo zone in TimeZoneInfo.GetSystemTimeZones()) Items.Add(zone);
        }

        public RepositoryItemButtonEdit Properties { get; } = new RepositoryItemButtonEdit();
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return SelectedItem is TimeZoneInfo ? ((TimeZoneInfo)SelectedItem).Id : SelectedItem; }
            set
            {
                string id = value as string;
                object item = id == null ? null : Items.Cast<object>().FirstOrDefault(i => Equals((i as TimeZoneInfo)?.Id ?? i, id));
                if (item == null && id != null) Items.Add(item = id);
                SelectedItem = item;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

// Stand-in for the DevExpress WinForms suite (not served by any registry), XtraEditors settings part: the editor
// buttons, lookup columns, checked-list items and masks (DevExpress.XtraEditors.Controls, .Mask) and the repository
// items that hold an editor's settings (DevExpress.XtraEditors.Repository). Written from 006's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Simple }

    /// <summary>How an editor's text is entered; the date and time editors take EditMask as their pattern.</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Ellipsis, Delete, Undo, Redo, Combo, DropDown }

    public enum SearchMode { AutoFilter, AutoComplete, OnlyInPopup }

    /// <summary>A button at the side of an editor. The WinForms controls here draw their own, so it only keeps its kind.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton> { }

    public class ComboBoxItemCollection : List<object> { }

    /// <summary>A column of a lookup's drop-down list. The list here shows the DisplayMember only, so a column
    /// keeps its field, caption, width and visibility and drops the format, alignment and sort settings.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
        {
            FieldName = fieldName; Caption = caption; Width = width; Visible = visible;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible,
            HorzAlignment alignment, ColumnSortOrder sortOrder, DefaultBoolean allowSort)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment) { }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo> { }

    /// <summary>An item of a CheckedListBoxControl: a value, the text shown for it and its check state.</summary>
    public class CheckedListBoxItem
    {
        CheckState m_checkState;
        internal Control Owner;

        public CheckedListBoxItem(object value, string description, CheckState checkState)
        {
            Value = value; Description = description; m_checkState = checkState;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get { return m_checkState; } set { m_checkState = value; Owner?.Invalidate(); } }
        public override string ToString() { return Description ?? Convert.ToString(Value); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    /// <summary>A drop-down list of fixed items (used as a grid cell editor).</summary>
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool AutoComplete { get; set; } = true;
        public bool Sorted { get; set; }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    /// <summary>Settings of a date editor; the value range is applied to the picker whenever it changes.</summary>
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        DateTime m_minValue = DateTime.MinValue, m_maxValue = DateTime.MaxValue;

        public DefaultBoolean CalendarTimeEditing { get; set; }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DateTime MinValue { get { return m_minValue; } set { m_minValue = value; OnPropertiesChanged(); } }
        public DateTime MaxValue { get { return m_maxValue; } set { m_maxValue = value; OnPropertiesChanged(); } }
    }

    /// <summary>
    /// Settings of a lookup: the rows of DataSource are listed by DisplayMember, and the value of a row is its
    /// ValueMember (the row itself when no ValueMember is set).
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object m_dataSource;
        string m_displayMember = "", m_valueMember = "";

        public object DataSource { get { return m_dataSource; } set { m_dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get { return m_displayMember; } set { m_displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get { return m_valueMember; } set { m_valueMember = value ?? ""; OnPropertiesChanged(); } }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public SearchMode SearchMode { get; set; }
        public int AutoSearchColumnIndex { get; set; }

        /// <summary>The rows of DataSource: a list, or the list of a list source such as a DataTable.</summary>
        public IList Rows
        {
            get { return (m_dataSource is IListSource source ? source.GetList() : m_dataSource as IList) ?? new object[0]; }
        }

        public object GetValue(object row) { return GetMember(row, m_valueMember); }

        /// <summary>The row whose value equals the given value, or null.</summary>
        public object FindRow(object value)
        {
            if (value == null) return null;
            foreach (object row in Rows)
                if (Equals(GetValue(row), value)) return row;
            return null;
        }

        public override string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return NullText;
            object row = FindRow(value);
            return row == null ? base.GetDisplayText(value) : Convert.ToString(GetMember(row, m_displayMember));
        }

        static object GetMember(object row, string member)
        {
            if (row == null || member == "") return row;
            return TypeDescriptor.GetProperties(row)[member]?.GetValue(row);
        }
    }
}

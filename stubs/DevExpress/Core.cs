// Stand-in for the DevExpress WinForms suite (not served by any registry): the shared value types, appearances,
// look-and-feel and the repository-item base that the other stand-in files build on. Written from 006's callers,
// sitting on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>How a value is shown: a composite format applied with string.Format.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string Format(object value)
        {
            if (value == null) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(value);
            string format = FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}";
            try { return string.Format(format, value); }
            catch (FormatException) { return Convert.ToString(value); }
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    /// <summary>Colours and font of one element; a colour set here marks its Use flag as DevExpress does.</summary>
    public class AppearanceObject
    {
        Color backColor = Color.Empty, foreColor = Color.Empty;
        Font font;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = !value.IsEmpty; } }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = !value.IsEmpty; } }
        public Color BorderColor { get; set; }
        public Font Font { get { return font; } set { font = value; Options.UseFont = value != null; } }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public string SkinName { get; set; } = "";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
    }

    /// <summary>Holds the application-wide look and feel; there is one skin here, so it only keeps the name.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of an editor, shared by a stand-alone editor (its Properties) and a grid column's cell editor.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; } = "";
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get; set; }
        public Utils.AppearanceObject Appearance { get; } = new Utils.AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public Utils.FormatInfo DisplayFormat { get; } = new Utils.FormatInfo();
        public Utils.FormatInfo EditFormat { get; } = new Utils.FormatInfo();
        public Controls.BorderStyles BorderStyle { get; set; }
        public string NullText { get; set; } = "";

        /// <summary>Raised when a setting changes, so the editors that show this item can refresh.</summary>
        public event EventHandler PropertiesChanged;

        protected void OnPropertiesChanged() { PropertiesChanged?.Invoke(this, EventArgs.Empty); }

        /// <summary>The text this item shows for a value.</summary>
        public virtual string GetDisplayText(object value) { return DisplayFormat.Format(value); }

        public virtual void BeginInit() { }
        public virtual void EndInit() { OnPropertiesChanged(); }
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public new int Add(RepositoryItem item) { base.Add(item); return Count - 1; }
    }
}

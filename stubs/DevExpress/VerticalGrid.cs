// Stand-in for the DevExpress WinForms suite, vertical grid part (DevExpress.XtraVerticalGrid and its Rows namespace):
// the property grid is a WinForms PropertyGrid over a type descriptor that exposes only the declared rows, each under
// its category row's caption and shown by its own caption. Written from 006's callers (MainForm), sitting on
// System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        public string Caption { get; set; } = "";
        public string FieldName { get; set; } = "";
        public bool ReadOnly { get; set; }
    }

    public class VGridRows : List<BaseRow> { }

    public class BaseRow
    {
        public string Name { get; set; } = "";
        public RowProperties Properties { get; } = new RowProperties();
        public VGridRows ChildRows { get; } = new VGridRows();
    }

    /// <summary>A heading; its caption is the category of the rows under it.</summary>
    public class CategoryRow : BaseRow { }

    /// <summary>A row showing the selected object's property named by Properties.FieldName.</summary>
    public class EditorRow : BaseRow { }

    public class PGridEditorRow : EditorRow { }
}

namespace DevExpress.XtraVerticalGrid
{
    public class PGridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class PGridAppearanceCollection
    {
        public AppearanceObject ModifiedRecordValue { get; } = new AppearanceObject();
        public AppearanceObject ModifiedRow { get; } = new AppearanceObject();
        public AppearanceObject ReadOnlyRecordValue { get; } = new AppearanceObject();
        public AppearanceObject ReadOnlyRow { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Shows the selected objects through the declared Rows: each selected object is wrapped in a descriptor that
    /// exposes one property per editor row (value read from the object's property named by FieldName, empty when
    /// there is none), read-only unless the grid is Editable and the row and property allow writing.
    /// </summary>
    public class PropertyGridControl : PropertyGrid, ISupportInitialize
    {
        object[] selected;

        public PropertyGridControl()
        {
            ToolbarVisible = false;
            HelpVisible = false;
            PropertySort = PropertySort.Categorized;
        }

        public BorderStyles BorderStyle { get; set; }
        public VGridRows Rows { get; } = new VGridRows();
        public PGridOptionsBehavior OptionsBehavior { get; } = new PGridOptionsBehavior();
        public PGridAppearanceCollection Appearance { get; } = new PGridAppearanceCollection();

        public new object SelectedObject
        {
            get { return selected != null && selected.Length > 0 ? selected[0] : null; }
            set { SelectedObjects = value == null ? null : new[] { value }; }
        }

        public new object[] SelectedObjects
        {
            get { return selected ?? new object[0]; }
            set { selected = value; ShowRows(); }
        }

        public void BeginInit() { }
        public void EndInit() { ShowRows(); }

        void ShowRows()
        {
            if (selected == null || selected.Length == 0) base.SelectedObject = null;
            else base.SelectedObjects = selected.Select(o => (object)new RowView(this, o)).ToArray();
        }

        sealed class RowView : CustomTypeDescriptor
        {
            readonly PropertyGridControl grid;
            readonly object target;
            PropertyDescriptorCollection properties;

            public RowView(PropertyGridControl grid, object target) { this.grid = grid; this.target = target; }

            public override PropertyDescriptorCollection GetProperties() { return GetProperties(null); }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                if (properties == null)
                {
                    List<PropertyDescriptor> list = new List<PropertyDescriptor>();
                    Collect(grid.Rows, "", list);
                    properties = new PropertyDescriptorCollection(list.ToArray());
                }
                return properties;
            }

            public override object GetPropertyOwner(PropertyDescriptor pd) { return this; }

            void Collect(VGridRows rows, string category, List<PropertyDescriptor> list)
            {
                foreach (BaseRow row in rows)
                {
                    if (row is CategoryRow) { Collect(row.ChildRows, row.Properties.Caption, list); continue; }
                    // Named by position, so the same row has the same name for every selected object and merges.
                    list.Add(new RowDescriptor(grid, target, row, category, "row" + list.Count));
                    Collect(row.ChildRows, category, list);
                }
            }

            sealed class RowDescriptor : PropertyDescriptor
            {
                readonly PropertyGridControl grid;
                readonly BaseRow row;
                readonly PropertyDescriptor inner;

                public RowDescriptor(PropertyGridControl grid, object target, BaseRow row, string category, string name)
                    : base(name, string.IsNullOrEmpty(category) ? new Attribute[0] : new Attribute[] { new CategoryAttribute(category) })
                {
                    this.grid = grid;
                    this.row = row;
                    if (!string.IsNullOrEmpty(row.Properties.FieldName)) inner = TypeDescriptor.GetProperties(target).Find(row.Properties.FieldName, false);
                }

                public override string DisplayName { get { return row.Properties.Caption; } }
                public override string Description { get { return inner == null ? "" : inner.Description; } }
                public override Type ComponentType { get { return typeof(RowView); } }
                public override Type PropertyType { get { return inner == null ? typeof(string) : inner.PropertyType; } }
                public override TypeConverter Converter { get { return inner == null ? base.Converter : inner.Converter; } }
                public override bool IsReadOnly { get { return !grid.OptionsBehavior.Editable || row.Properties.ReadOnly || inner == null || inner.IsReadOnly; } }

                public override object GetValue(object component)
                {
                    return inner == null ? null : inner.GetValue(((RowView)component).target);
                }

                public override void SetValue(object component, object value)
                {
                    inner.SetValue(((RowView)component).target, value);
                    OnValueChanged(component, EventArgs.Empty);
                }

                public override bool CanResetValue(object component) { return false; }
                public override void ResetValue(object component) { }
                public override bool ShouldSerializeValue(object component) { return false; }
            }
        }
    }

    /// <summary>Shows the caption and description of the row selected in its property grid.</summary>
    public class PropertyDescriptionControl : Label
    {
        PropertyGridControl grid;

        public new BorderStyles BorderStyle { get; set; }

        public PropertyGridControl PropertyGrid
        {
            get { return grid; }
            set
            {
                if (grid != null) grid.SelectedGridItemChanged -= OnSelectedItemChanged;
                grid = value;
                if (grid != null) grid.SelectedGridItemChanged += OnSelectedItemChanged;
            }
        }

        void OnSelectedItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            PropertyDescriptor property = e.NewSelection?.PropertyDescriptor;
            Text = property == null ? "" : property.DisplayName + Environment.NewLine + property.Description;
        }
    }
}

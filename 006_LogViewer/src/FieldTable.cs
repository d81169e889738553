using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LogViewer
{
    /// <summary>
    /// Two-column table of captions and editors, each editor bound to a property of the object in
    /// one BindingSource. The editors that are laid out in code build their fields with it.
    /// </summary>
    public class FieldTable : TableLayoutPanel
    {
        private readonly BindingSource m_source;

        public FieldTable(BindingSource source)
        {
            m_source = source;
            ColumnCount = 2;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
        }

        public T Add<T>(string caption, T editor) where T : Control
        {
            Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, RowCount);
            Controls.Add(editor, 1, RowCount);
            RowCount++;
            return editor;
        }

        public TextBox AddText(string caption, string property, string format = null)
        {
            TextBox box = Add(caption, new TextBox { Dock = DockStyle.Fill });
            box.DataBindings.Add(new Binding("Text", m_source, property, true, DataSourceUpdateMode.OnValidation, null, format));
            return box;
        }

        public CheckBox AddCheck(string caption, string property)
        {
            CheckBox box = Add(caption, new CheckBox { AutoSize = true });
            box.DataBindings.Add("Checked", m_source, property, true);
            return box;
        }

        public NumericUpDown AddNumber(string caption, string property, int maximum = 65535)
        {
            NumericUpDown box = Add(caption, new NumericUpDown { Maximum = maximum, Width = 90 });
            box.DataBindings.Add("Value", m_source, property, true);
            return box;
        }

        /// <summary>
        /// A grid with one column per property named in columns, given as name and caption pairs.
        /// Bool properties get check boxes and enum properties a list of their values.
        /// </summary>
        public static DataGridView Grid(Type itemType, bool readOnly, params string[] columns)
        {
            DataGridView grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = readOnly,
                MultiSelect = false,
                RowHeadersVisible = false,
                SelectionMode = readOnly ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(itemType);
            for (int i = 0; i + 1 < columns.Length; i += 2)
            {
                PropertyDescriptor property = properties[columns[i]];
                DataGridViewColumn column;
                if (property.PropertyType == typeof(bool))
                    column = new DataGridViewCheckBoxColumn();
                else if (property.PropertyType.IsEnum)
                    column = new DataGridViewComboBoxColumn { DataSource = Enum.GetValues(property.PropertyType), ValueType = property.PropertyType };
                else
                    column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = columns[i];
                column.HeaderText = columns[i + 1];
                column.ReadOnly = property.IsReadOnly;
                grid.Columns.Add(column);
            }
            return grid;
        }
    }
}

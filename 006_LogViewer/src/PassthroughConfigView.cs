/*
 * Shows one DefaultModemPassthroughConfig in a PropertyGrid. Assigning DataSource selects that
 * object in the grid, and AcceptChanges2 or RejectChanges2 then commits or cancels its pending
 * edit through AbstractNotifyEditableObject.
 */
using MIPCommon.Binding;
using MIPCommon.Domain;
using System.Windows.Forms;

namespace LogViewer
{
    public class PassthroughConfigView : UserControl, IMessageGrid
    {
        private System.ComponentModel.IContainer components;
        private PropertyGrid propertyGrid;
        /// <summary>
        /// Starts as a new config, so DataSource returns an object even before a value is assigned.
        /// </summary>
        private DefaultModemPassthroughConfig _item = new DefaultModemPassthroughConfig();

        public PassthroughConfigView()
        {
            InitializeComponent();
        }

        public string Caption { get { return "Default Modem Passthrough Config"; } }

        public object DataSource
        {
            get { return _item; }
            set
            {
                // The as cast yields null for null or any other type, and the grid then shows no
                // object.
                _item = value as DefaultModemPassthroughConfig;
                propertyGrid.SelectedObject = _item;
                // Opens every category so all properties are visible at once.
                propertyGrid.ExpandAllGridItems();
            }
        }

        /// <summary>
        /// Does nothing; the grid already shows the object it was given.
        /// </summary>
        public void Reload() { }
        public void RejectChanges2() { ((AbstractNotifyEditableObject)_item).CancelEdit(); }
        public void AcceptChanges2() { ((AbstractNotifyEditableObject)_item).EndEdit(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            propertyGrid = new PropertyGrid();
            SuspendLayout();
            propertyGrid.Dock = DockStyle.Fill;
            propertyGrid.Location = new System.Drawing.Point(0, 0);
            propertyGrid.Name = StringTable.ReadString(211);
            propertyGrid.Size = new System.Drawing.Size(431, 385);
            propertyGrid.TabIndex = 1;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(propertyGrid);
            Name = StringTable.ReadString(96935);
            Size = new System.Drawing.Size(431, 385);
            ResumeLayout(false);
        }
    }
}

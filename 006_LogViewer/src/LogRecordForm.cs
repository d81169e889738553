/*
 * Shows one LogRecord in a property grid above a read-only multiline text box, which displays the
 * full text of whichever property is selected. The window title joins the record's ClientCode and
 * EventTypeStr around a separator from the string table. The form closes itself as soon as it is
 * deactivated, so it behaves like a popup.
 */
using IXLAVO.FlatFileLogging;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LogViewer
{
   
public class LogRecordForm : Form
    {
        LogRecord logRecord;

        public LogRecordForm()
        {
            InitializeComponent();
        }
        public LogRecordForm(LogRecord logRecord)
            : this()
        {
            this.logRecord = logRecord;
            propertyGrid.SelectedObject = logRecord;
            Text = logRecord.ClientCode + StringTable.ReadString(2970) + logRecord.EventTypeStr;

        }

        private void propertyGrid_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            var selectedItem = ((PropertyGrid)sender).SelectedGridItem;

            var value = selectedItem.Value;
            // Enums show their description text rather than their member name, and a null value
            // shows as empty text.
            if (value is string)
            {
                valueTextBox.Text = (string)value;
            }
            else if(value is Enum)
            {
                valueTextBox.Text = MIPCommon.EnumDescriptionExtensions.GetDescription((Enum)value);
                
            }
            else if (value is DateTime)
            {
                // This format gives 24-hour time with seconds, then month/day/two-digit year, with
                // no leading zeros on the month or day.
                valueTextBox.Text = ((DateTime)value).ToString("HH:mm:ss, M/d/yy");
            }
            else
            {
                valueTextBox.Text = value == null ? string.Empty : value.ToString();
            }
        }

        private void LogRecordForm_Deactivate(object sender, EventArgs e)
        {
            // Closing on Deactivate means a click anywhere else dismisses the window.
            Close();
        }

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
            propertyGrid = new System.Windows.Forms.PropertyGrid();
            splitContainer = new System.Windows.Forms.SplitContainer();
            valueTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(splitContainer)).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            SuspendLayout();
            // 
            // propertyGrid
            // 
            propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            propertyGrid.HelpVisible = false;
            propertyGrid.Location = new System.Drawing.Point(0, 0);
            propertyGrid.Name = StringTable.ReadString(59552);
            propertyGrid.Size = new System.Drawing.Size(363, 232);
            propertyGrid.TabIndex = 0;
            propertyGrid.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(propertyGrid_SelectedGridItemChanged);
            // 
            // splitContainer
            // 
            splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer.Location = new System.Drawing.Point(0, 0);
            splitContainer.Name = StringTable.ReadString(59579);
            splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            splitContainer.Panel1.Controls.Add(propertyGrid);
            // 
            // splitContainer.Panel2
            // 
            splitContainer.Panel2.Controls.Add(valueTextBox);
            splitContainer.Size = new System.Drawing.Size(363, 368);
            splitContainer.SplitterDistance = 232;
            splitContainer.TabIndex = 1;
            // 
            // valueTextBox
            // 
            valueTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            valueTextBox.Location = new System.Drawing.Point(0, 0);
            valueTextBox.Multiline = true;
            valueTextBox.Name = StringTable.ReadString(59610);
            valueTextBox.ReadOnly = true;
            valueTextBox.Size = new System.Drawing.Size(363, 132);
            valueTextBox.TabIndex = 0;
            // 
            // LogRecordForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(363, 368);
            Controls.Add(splitContainer);
            Name = StringTable.ReadString(59627);
            Text = StringTable.ReadString(59627);
            Deactivate += new System.EventHandler(LogRecordForm_Deactivate);
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer)).EndInit();
            splitContainer.ResumeLayout(false);
            ResumeLayout(false);

        }

        IContainer components;

        System.Windows.Forms.PropertyGrid propertyGrid;
        System.Windows.Forms.SplitContainer splitContainer;
        System.Windows.Forms.TextBox valueTextBox;
    }

}

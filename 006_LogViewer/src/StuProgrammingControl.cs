/*
 * A WinForms user control that shows one STU, binds its SIMREPORT flag to a check box, and
 * previews the STU's programming. LoadStu sets the STU, creates the programming writer for its ID
 * and binds it; if no STU is set when the control loads, the control disables itself. The Preview
 * button fetches preview items on a background thread and fills a binding list on the UI thread.
 * That list feeds the list box, and the selected item is shown in the property grid. The Generate
 * button walks the grid's item hierarchy to build a key and copies the key and the item's value
 * into the text boxes.
 */
namespace LogViewer
{
    using MIPCommon.Domain;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;


    public class StuProgrammingControl : UserControl
    {


        #region Instance fields

        /// <summary>
        /// Null until LoadStu runs; if it is still null when Load fires, the control is disabled.
        /// </summary>
        private STU stu;
        /// <summary>
        /// Data source of the list box, so list indexes match the box's indexes; it is only changed
        /// on the UI thread.
        /// </summary>
        private readonly BindingList<StuProgrammingPreviewItem> previewItems = new BindingList<StuProgrammingPreviewItem>();
        /// <summary>
        /// Created per STU ID in LoadStu and read from a background thread by GetPreviewItems.
        /// </summary>
        private MIPCommon.RPCInterfaces.Processor.ISTUProgrammingWriter programmingWriter;

        #endregion Instance fields

        #region Constructors


        public StuProgrammingControl()
        {
            InitializeComponent();
            previewListBox.DataSource = previewItems;
            previewListBox.DisplayMember = "Id";
        }


        #endregion Constructors

        #region Instance methods

        #region Public methods

        /// <summary>
        /// Call this before the control loads and before Preview is clicked, because the writer is
        /// created here.
        /// </summary>
        public void LoadStu(STU stuToLoad, MIPCommon.RPCInterfaces.Processor.IDataContext dataContext)
        {
            stu = stuToLoad;
            programmingWriter = ProcessorSession.Instance.StateManager.CreateSTUProgrammingWriter(stu.ID);
            stuBindingSource.DataSource = stuToLoad;
        }

        /// <summary>
        /// Pushes edits held by the binding source, such as the SIMREPORT check box, into the STU.
        /// </summary>
        public void CommitPendingEdit()
        {
            stuBindingSource.EndEdit();
        }

        public void CancelPendingEdit()
        {
            stuBindingSource.CancelEdit();
        }

        #endregion Public methods

        #region Event Handlers

        private void StuProgrammingControl_Load(object sender, EventArgs e)
        {
            if (stu == null)
            {
                Enabled = false;
            }
        }

        private void previewButton_Click(object sender, EventArgs e)
        {
            // Stays disabled until LoadPreviewItems re-enables it, whether the fetch succeeds or
            // fails, so only one fetch runs at a time.
            previewButton.Enabled = false;
            previewItems.Clear();
            UiDispatcher.ExecuteOnBackgroundThreadAndCatchExceptions(new MethodInvoker(LoadPreviewItems), Array.Empty<object>());
        }

        private IEnumerable<StuProgrammingPreviewItem> GetPreviewItems()
        {
            return programmingWriter.GetStuProgrammingPreview();
        }

        private void previewListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var listBox = sender as ListBox;
            // The index is -1 when nothing is selected, for example after the list is cleared.
            if (listBox == null || listBox.SelectedIndex == -1)
            {
                return;
            }

            previewPropertyGrid.SelectedObject = previewItems[listBox.SelectedIndex];
            previewPropertyGrid.ExpandAllGridItems();
        }

        private void previewPropertyGrid_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            // Makes the list box repaint, so an edited Id shows in the list.
            previewItems.ResetBindings();
        }

        private void generateScenarioConfigButton_Click(object sender, EventArgs e)
        {
            var selectedGridItem = previewPropertyGrid.SelectedGridItem;
            if (selectedGridItem == null)
            {
                return;
            }

            var item = BuildScenarioKey(selectedGridItem);

            // Null means the item is not nested under a "Mass Memory" node, so the text boxes are
            // left as they are.
            if (string.IsNullOrEmpty(item))
            {
                return;
            }

            prefixTextBox.Text = item;
            // Convert.ToString turns a null value into an empty string.
            valueTextBox.Text = Convert.ToString(selectedGridItem.Value);

            prefixTextBox.Refresh();
            valueTextBox.Refresh();
        }

        /// <summary>
        /// Builds the key by recursing up to the "Mass Memory" node. Under it, with Id 3 and
        /// UserNumber 7 on the grandparent, item "Address" gives "Mass_Memory_3_7_Address". Its
        /// child "Size" gives "Mass_Memory_3_7_Address_Size".
        /// </summary>
        private static string BuildScenarioKey(GridItem gridItem)
        {
            if (gridItem.Parent == null)
            {
                return null;
            }

            if (gridItem.Parent.Label == "Mass Memory")
            {
                // SingleOrDefault throws if more than one sibling has this label.
                var idItem = gridItem.Parent.Parent.GridItems.Cast<GridItem>().SingleOrDefault(x => x.Label == "Id");
                var userNumberItem = gridItem.Parent.Parent.GridItems.Cast<GridItem>().SingleOrDefault(x => x.Label == "UserNumber");
                var label = gridItem.Label;
                if (idItem != null && userNumberItem != null)
                {
                    return string.Format("Mass_Memory_{0}_{1}_{2}", idItem.Value, userNumberItem.Value, label);
                }

                return null;
            }
            else
            {
                var labelPrefix = BuildScenarioKey(gridItem.Parent);
                if (labelPrefix == null)
                {
                    return null;
                }

                // Labels starting with "Actions" are appended with no underscore, giving
                // "...AddressActions".
                if (gridItem.Label.StartsWith("Actions"))
                {
                    return labelPrefix + gridItem.Label;
                }
                else
                {
                    return string.Format("{0}_{1}", labelPrefix, gridItem.Label);
                }
            }
        }

        #endregion Event Handlers

        #region Protected methods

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

        #endregion Protected methods

        #region Private methods

        /// <summary>
        /// Runs on a background thread, so every control access goes through Invoke.
        /// </summary>
        private void LoadPreviewItems()
        {
            IEnumerable<StuProgrammingPreviewItem> items;
            try
            {
                items = GetPreviewItems();
            }
            catch
            {
                // The button is re-enabled before the exception is rethrown to the dispatcher, so
                // a failed fetch doesn't leave it disabled.
                Invoke((MethodInvoker)delegate
                {
                    previewButton.Enabled = true;
                });
                throw;
            }
            // The items are enumerated inside this delegate, so any deferred work in the sequence
            // runs on the UI thread.
            Invoke((MethodInvoker)delegate
            {
                previewButton.Enabled = true;
                foreach (StuProgrammingPreviewItem previewItem in items)
                {
                    previewItems.Add(previewItem);
                }
                previewItems.ResetBindings();
            });
        }

        #region Component Designer generated code

        /// <summary>
        /// Besides the layout, this binds the check box's Checked property to SIMREPORT through
        /// stuBindingSource.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            previewPropertyGrid = new System.Windows.Forms.PropertyGrid();
            previewListBox = new System.Windows.Forms.ListBox();
            previewButton = new System.Windows.Forms.Button();
            mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            valueTextBox = new System.Windows.Forms.TextBox();
            prefixTextBox = new System.Windows.Forms.TextBox();
            generateScenarioConfigButton = new System.Windows.Forms.Button();
            prefixLabel = new System.Windows.Forms.Label();
            valueLabel = new System.Windows.Forms.Label();
            contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            showHideSeenPropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            buttonsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            optionsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            simReportCheckBox = new System.Windows.Forms.CheckBox();
            stuBindingSource = new System.Windows.Forms.BindingSource(components);
            mainTableLayoutPanel.SuspendLayout();
            contextMenuStrip.SuspendLayout();
            buttonsFlowLayoutPanel.SuspendLayout();
            optionsFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(stuBindingSource)).BeginInit();
            SuspendLayout();
            // 
            // previewPropertyGrid
            // 
            previewPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            previewPropertyGrid.Location = new System.Drawing.Point(296, 39);
            previewPropertyGrid.Name = "previewPropertyGrid";
            previewPropertyGrid.Size = new System.Drawing.Size(288, 616);
            previewPropertyGrid.TabIndex = 0;
            previewPropertyGrid.PropertyValueChanged += previewPropertyGrid_PropertyValueChanged;
            // 
            // previewListBox
            // 
            previewListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            previewListBox.FormattingEnabled = true;
            previewListBox.Location = new System.Drawing.Point(3, 39);
            previewListBox.Name = "previewListBox";
            previewListBox.Size = new System.Drawing.Size(287, 616);
            previewListBox.TabIndex = 1;
            previewListBox.SelectedIndexChanged += previewListBox_SelectedIndexChanged;
            // 
            // previewButton
            // 
            previewButton.Location = new System.Drawing.Point(165, 3);
            previewButton.Name = "previewButton";
            previewButton.Size = new System.Drawing.Size(75, 23);
            previewButton.TabIndex = 2;
            previewButton.Text = "Preview";
            previewButton.UseVisualStyleBackColor = true;
            previewButton.Click += previewButton_Click;
            // 
            // mainTableLayoutPanel
            // 
            mainTableLayoutPanel.ColumnCount = 2;
            mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            mainTableLayoutPanel.Controls.Add(optionsFlowLayoutPanel, 0, 0);
            mainTableLayoutPanel.Controls.Add(valueTextBox, 1, 3);
            mainTableLayoutPanel.Controls.Add(previewPropertyGrid, 1, 1);
            mainTableLayoutPanel.Controls.Add(previewListBox, 0, 1);
            mainTableLayoutPanel.Controls.Add(prefixTextBox, 0, 3);
            mainTableLayoutPanel.Controls.Add(prefixLabel, 0, 2);
            mainTableLayoutPanel.Controls.Add(valueLabel, 1, 2);
            mainTableLayoutPanel.Controls.Add(buttonsFlowLayoutPanel, 1, 0);
            mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            mainTableLayoutPanel.RowCount = 4;
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            mainTableLayoutPanel.Size = new System.Drawing.Size(587, 697);
            mainTableLayoutPanel.TabIndex = 3;
            // 
            // valueTextBox
            // 
            valueTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            valueTextBox.Location = new System.Drawing.Point(296, 674);
            valueTextBox.Name = "valueTextBox";
            valueTextBox.Size = new System.Drawing.Size(288, 20);
            valueTextBox.TabIndex = 5;
            // 
            // prefixTextBox
            // 
            prefixTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            prefixTextBox.Location = new System.Drawing.Point(3, 674);
            prefixTextBox.Name = "prefixTextBox";
            prefixTextBox.Size = new System.Drawing.Size(287, 20);
            prefixTextBox.TabIndex = 3;
            // 
            // generateScenarioConfigButton
            // 
            generateScenarioConfigButton.Location = new System.Drawing.Point(3, 3);
            generateScenarioConfigButton.Name = "generateScenarioConfigButton";
            generateScenarioConfigButton.Size = new System.Drawing.Size(156, 23);
            generateScenarioConfigButton.TabIndex = 4;
            generateScenarioConfigButton.Text = "Generate Scenario Config";
            generateScenarioConfigButton.UseVisualStyleBackColor = true;
            generateScenarioConfigButton.Click += generateScenarioConfigButton_Click;
            // 
            // prefixLabel
            // 
            prefixLabel.AutoSize = true;
            prefixLabel.Location = new System.Drawing.Point(3, 658);
            prefixLabel.Name = "prefixLabel";
            prefixLabel.Size = new System.Drawing.Size(56, 13);
            prefixLabel.TabIndex = 6;
            prefixLabel.Text = "Prefix / Id";
            // 
            // valueLabel
            // 
            valueLabel.AutoSize = true;
            valueLabel.Location = new System.Drawing.Point(296, 658);
            valueLabel.Name = "valueLabel";
            valueLabel.Size = new System.Drawing.Size(34, 13);
            valueLabel.TabIndex = 7;
            valueLabel.Text = "Value";
            // 
            // contextMenuStrip
            // 
            contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            showHideSeenPropertiesMenuItem});
            contextMenuStrip.Name = "contextMenuStrip1";
            contextMenuStrip.Size = new System.Drawing.Size(227, 26);
            // 
            // showHideSeenPropertiesMenuItem
            // 
            showHideSeenPropertiesMenuItem.Name = "showHideSeenPropertiesMenuItem";
            showHideSeenPropertiesMenuItem.Size = new System.Drawing.Size(226, 22);
            showHideSeenPropertiesMenuItem.Text = "Show / Hide Seen Properties";
            // 
            // buttonsFlowLayoutPanel
            // 
            buttonsFlowLayoutPanel.Controls.Add(generateScenarioConfigButton);
            buttonsFlowLayoutPanel.Controls.Add(previewButton);
            buttonsFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonsFlowLayoutPanel.Location = new System.Drawing.Point(296, 3);
            buttonsFlowLayoutPanel.Name = "buttonsFlowLayoutPanel";
            buttonsFlowLayoutPanel.Size = new System.Drawing.Size(288, 30);
            buttonsFlowLayoutPanel.TabIndex = 4;
            // 
            // optionsFlowLayoutPanel
            // 
            optionsFlowLayoutPanel.Controls.Add(simReportCheckBox);
            optionsFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            optionsFlowLayoutPanel.Location = new System.Drawing.Point(3, 3);
            optionsFlowLayoutPanel.Name = "optionsFlowLayoutPanel";
            optionsFlowLayoutPanel.Size = new System.Drawing.Size(287, 30);
            optionsFlowLayoutPanel.TabIndex = 4;
            // 
            // simReportCheckBox
            // 
            simReportCheckBox.AutoSize = true;
            simReportCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", stuBindingSource, "SIMREPORT", true));
            simReportCheckBox.Location = new System.Drawing.Point(3, 3);
            simReportCheckBox.Name = "simReportCheckBox";
            simReportCheckBox.Size = new System.Drawing.Size(178, 17);
            simReportCheckBox.TabIndex = 0;
            simReportCheckBox.Text = "Make a SIM report when finished";
            simReportCheckBox.UseVisualStyleBackColor = true;
            // 
            // stuBindingSource
            // 
            stuBindingSource.DataSource = typeof(STU);
            // 
            // StuProgrammingControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(mainTableLayoutPanel);
            Name = "StuProgrammingControl";
            Size = new System.Drawing.Size(587, 697);
            Load += StuProgrammingControl_Load;
            mainTableLayoutPanel.ResumeLayout(false);
            mainTableLayoutPanel.PerformLayout();
            contextMenuStrip.ResumeLayout(false);
            buttonsFlowLayoutPanel.ResumeLayout(false);
            optionsFlowLayoutPanel.ResumeLayout(false);
            optionsFlowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(stuBindingSource)).EndInit();
            ResumeLayout(false);
        }

        #endregion Component Designer generated code

        #endregion Private methods

        #region Designer fields

        /// <summary>
        /// Owns the context menu and binding source, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PropertyGrid previewPropertyGrid;
        private System.Windows.Forms.ListBox previewListBox;
        private System.Windows.Forms.Button previewButton;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.TextBox prefixTextBox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem showHideSeenPropertiesMenuItem;
        private System.Windows.Forms.Button generateScenarioConfigButton;
        private System.Windows.Forms.TextBox valueTextBox;
        private System.Windows.Forms.Label prefixLabel;
        private System.Windows.Forms.Label valueLabel;
        private System.Windows.Forms.FlowLayoutPanel optionsFlowLayoutPanel;
        private System.Windows.Forms.CheckBox simReportCheckBox;
        private System.Windows.Forms.FlowLayoutPanel buttonsFlowLayoutPanel;
        private System.Windows.Forms.BindingSource stuBindingSource;

        #endregion Designer fields

        #endregion Instance methods
    }
}

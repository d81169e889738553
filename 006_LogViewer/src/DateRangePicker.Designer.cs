namespace LogViewer
{
    partial class DateRangePicker
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.dt = new DevExpress.XtraEditors.DateEdit();
            this.t_cToday = new System.Windows.Forms.ToolTip(components);
            this.btnToday = new DevExpress.XtraEditors.SimpleButton();
            this.chkNoEndDate = new System.Windows.Forms.CheckBox();
            this.btnOffCalendar = new DevExpress.XtraEditors.CheckButton();
            this.rightPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.toDateLabel = new System.Windows.Forms.Label();
            this.dtPicker2 = new DevExpress.XtraEditors.DateEdit();
            this.dateTimeLabel = new System.Windows.Forms.Label();
            this.table = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt.Properties)).BeginInit();
            this.rightPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtPicker2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPicker2.Properties)).BeginInit();
            this.table.SuspendLayout();
            this.SuspendLayout();
            // 
            // dt
            // 
            this.dt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dt.EditValue = null;
            this.dt.Location = new System.Drawing.Point(319, 4);
            this.dt.Name = "dt";
            this.dt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dt.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
            this.dt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dt.Properties.DisplayFormat.FormatString = "g";
            this.dt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dt.Properties.EditFormat.FormatString = "g";
            this.dt.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dt.Properties.Mask.EditMask = "g";
            this.dt.Size = new System.Drawing.Size(150, 20);
            this.dt.TabIndex = 1;
            this.dt.EditValueChanged += new System.EventHandler(this.dt_ValueChanged);
            // 
            // btnToday
            // 
            this.btnToday.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnToday.Location = new System.Drawing.Point(548, 6);
            this.btnToday.Name = "btnToday";
            this.btnToday.Size = new System.Drawing.Size(75, 23);
            this.btnToday.TabIndex = 4;
            this.btnToday.Text = " Today";
            this.btnToday.Click += new System.EventHandler(this.btnToday_Click);
            // 
            // chkNoEndDate
            // 
            this.chkNoEndDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkNoEndDate.Location = new System.Drawing.Point(3, 3);
            this.chkNoEndDate.Name = "chkNoEndDate";
            this.chkNoEndDate.Size = new System.Drawing.Size(92, 23);
            this.chkNoEndDate.TabIndex = 5;
            this.chkNoEndDate.Text = "No End Date";
            this.chkNoEndDate.CheckedChanged += new System.EventHandler(this.chkNoEndDate_CheckedChanged);
            // 
            // btnOffCalendar
            // 
            this.btnOffCalendar.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOffCalendar.Location = new System.Drawing.Point(629, 6);
            this.btnOffCalendar.Name = "btnOffCalendar";
            this.btnOffCalendar.Size = new System.Drawing.Size(23, 23);
            this.btnOffCalendar.TabIndex = 6;
            this.btnOffCalendar.Text = "T";
            this.btnOffCalendar.ToolTip = "Click to toggle display of time";
            this.btnOffCalendar.CheckedChanged += new System.EventHandler(this.btnOffCalendar_CheckedChanged);
            // 
            // rightPanel
            // 
            this.rightPanel.Controls.Add(this.chkNoEndDate);
            this.rightPanel.Controls.Add(this.toDateLabel);
            this.rightPanel.Controls.Add(this.dtPicker2);
            this.rightPanel.Controls.Add(this.dateTimeLabel);
            this.rightPanel.Controls.Add(this.dt);
            this.rightPanel.Location = new System.Drawing.Point(3, 3);
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Size = new System.Drawing.Size(539, 29);
            this.rightPanel.TabIndex = 7;
            // 
            // toDateLabel
            // 
            this.toDateLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.toDateLabel.AutoSize = true;
            this.toDateLabel.Location = new System.Drawing.Point(101, 8);
            this.toDateLabel.Name = "toDateLabel";
            this.toDateLabel.Size = new System.Drawing.Size(30, 13);
            this.toDateLabel.TabIndex = 6;
            this.toDateLabel.Text = "From:";
            // 
            // dtPicker2
            // 
            this.dtPicker2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtPicker2.EditValue = null;
            this.dtPicker2.Location = new System.Drawing.Point(137, 4);
            this.dtPicker2.Name = "dtPicker2";
            this.dtPicker2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtPicker2.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
            this.dtPicker2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtPicker2.Properties.DisplayFormat.FormatString = "g";
            this.dtPicker2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtPicker2.Properties.EditFormat.FormatString = "g";
            this.dtPicker2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtPicker2.Properties.Mask.EditMask = "g";
            this.dtPicker2.Size = new System.Drawing.Size(150, 20);
            this.dtPicker2.TabIndex = 1;
            this.dtPicker2.DateTimeChanged += new System.EventHandler(this.dtPicker2_Value_CheckedChanged);
            // 
            // dateTimeLabel
            // 
            this.dateTimeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dateTimeLabel.AutoSize = true;
            this.dateTimeLabel.Location = new System.Drawing.Point(293, 8);
            this.dateTimeLabel.Name = "dateTimeLabel";
            this.dateTimeLabel.Size = new System.Drawing.Size(20, 13);
            this.dateTimeLabel.TabIndex = 6;
            this.dateTimeLabel.Text = "To:";
            // 
            // table
            // 
            this.table.AutoSize = true;
            this.table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.table.ColumnCount = 3;
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.table.Controls.Add(this.btnToday, 1, 0);
            this.table.Controls.Add(this.btnOffCalendar, 2, 0);
            this.table.Controls.Add(this.rightPanel, 0, 0);
            this.table.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table.Location = new System.Drawing.Point(0, 0);
            this.table.Name = "table";
            this.table.RowCount = 1;
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.table.Size = new System.Drawing.Size(655, 35);
            this.table.TabIndex = 8;
            // 
            // DateTimeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.table);
            this.Name = "DateTimeControl";
            this.Size = new System.Drawing.Size(655, 35);
            ((System.ComponentModel.ISupportInitialize)(this.dt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt.Properties)).EndInit();
            this.rightPanel.ResumeLayout(false);
            this.rightPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtPicker2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPicker2.Properties)).EndInit();
            this.table.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.DateEdit dt;
        private System.Windows.Forms.ToolTip t_cToday;
		private DevExpress.XtraEditors.SimpleButton btnToday;
        private System.Windows.Forms.CheckBox chkNoEndDate;
        private DevExpress.XtraEditors.CheckButton btnOffCalendar;
        private System.Windows.Forms.FlowLayoutPanel rightPanel;
        private System.Windows.Forms.TableLayoutPanel table;
        private System.Windows.Forms.Label toDateLabel;
        private System.Windows.Forms.Label dateTimeLabel;
        private DevExpress.XtraEditors.DateEdit dtPicker2;
    }
}

/*
 * Lets the user choose a time window either as a number of hours back from now or as explicit From
 * and To dates, and exposes it as local and UTC start and end times. In relative mode each getter
 * reads the clock when called, so two reads can differ. In date mode the getters return the
 * editors' values. Both radio buttons call UpdateControlState, which enables only the inputs of
 * the active mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LogViewer {
	public class DateRangeSelector : UserControl {

		int defaultHours = 4;
		public DateRangeSelector() {
			InitializeComponent();

			dtBeginDateTime.Properties.CalendarTimeProperties.Mask.EditMask = "MM/dd/yyyy hh:mm tt";
			dtEndDateTime.Properties.CalendarTimeProperties.Mask.EditMask = "MM/dd/yyyy hh:mm tt";
			// EndTime is set first because StartTime is derived from it. Relative mode is not
			// checked yet, so the getter reads back the editor value. With now at 14:00 and 4
			// default hours, From shows 10:00.
			EndTime = DateTime.Now;
			StartTime = EndTime.AddHours(-defaultHours);
			cmbRelativeTo.Text = defaultHours.ToString();
			radioButtonRelTo.Checked = true;

			dtEndDateTime.Properties.MaxValue = EndTime;
			dtBeginDateTime.Properties.MaxValue = EndTime;
			UpdateControlState();
		}

		public DateTime StartTimeUtc {
			get {
				if(radioButtonRelTo.Checked) {
					// An empty combo falls back to defaultHours; with "6" at 12:00 UTC the start
					// is 06:00 UTC.
					return DateTime.UtcNow.AddHours(-(!string.IsNullOrEmpty(cmbRelativeTo.Text) ?
						int.Parse(cmbRelativeTo.Text) : defaultHours));
				}
				// Date mode treats the editor value as local time and converts it to UTC.
				return TimeZoneInfo.ConvertTimeToUtc(dtBeginDateTime.DateTime, TimeZoneInfo.Local);
			}
		}
		public DateTime EndTimeUtc {
			get {
				if(radioButtonRelTo.Checked) {
					return DateTime.UtcNow;
				}
				return TimeZoneInfo.ConvertTimeToUtc(dtEndDateTime.DateTime, TimeZoneInfo.Local);
			}
		}
		public DateTime StartTime {
			get {
				if(radioButtonRelTo.Checked) {
					return DateTime.Now.AddHours(-(string.IsNullOrEmpty(cmbRelativeTo.Text) ?
						defaultHours : int.Parse(cmbRelativeTo.Text)));
				}
				return dtBeginDateTime.DateTime;
			}
			set {
				dtBeginDateTime.DateTime = value;
			}
		}
		public DateTime EndTime {
			get {
				if(radioButtonRelTo.Checked) {
					return DateTime.Now;
				}
				return dtEndDateTime.DateTime;
			}
			set {
				dtEndDateTime.DateTime = value;
				dtEndDateTime.EditValue = value;
			}
		}
		public int LastHours {
			get {
				// Date mode reports 0 hours.
				if(radioButtonRelTo.Checked) { return int.Parse(cmbRelativeTo.Text); }
				return 0;
			}
		}

		private void radioButtonRelTo_CheckedChanged(object sender, EventArgs e) {
			UpdateControlState();
		}
		private void UpdateControlState() {
			if(radioButtonRelTo.Checked) {
				cmbRelativeTo.Enabled = true;
				dtBeginDateTime.Enabled = false;
				dtEndDateTime.Enabled = false;
			} else {
				cmbRelativeTo.Enabled = false;
				dtBeginDateTime.Enabled = true;
				dtEndDateTime.Enabled = true;
			}
		}
		private void radioButtonDates_CheckedChanged(object sender, EventArgs e) {
			UpdateControlState();
		}

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			lblBeginDateTime = new System.Windows.Forms.Label();
			dtBeginDateTime = new DevExpress.XtraEditors.DateEdit();
			lblEndDateTime = new System.Windows.Forms.Label();
			dtEndDateTime = new DevExpress.XtraEditors.DateEdit();
			radioButtonRelTo = new System.Windows.Forms.RadioButton();
			radioButtonDates = new System.Windows.Forms.RadioButton();
			cmbRelativeTo = new System.Windows.Forms.ComboBox();
			lblHoursBack = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(dtBeginDateTime.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dtBeginDateTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dtEndDateTime.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dtEndDateTime.Properties)).BeginInit();
			this.SuspendLayout();
			lblBeginDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Left)));
			lblBeginDateTime.AutoSize = true;
			lblBeginDateTime.Location = new System.Drawing.Point(450, 13);
			lblBeginDateTime.Name = "lblBeginDateTime";
			lblBeginDateTime.Size = new System.Drawing.Size(30, 13);
			lblBeginDateTime.TabIndex = 13;
			lblBeginDateTime.Text = "From";
			dtBeginDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Left)));
			dtBeginDateTime.EditValue = null;
			dtBeginDateTime.Location = new System.Drawing.Point(486, 10);
			dtBeginDateTime.Name = "dtBeginDateTime";
			dtBeginDateTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			dtBeginDateTime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			dtBeginDateTime.Properties.DisplayFormat.FormatString = "MM/dd/yyyy";
			dtBeginDateTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			dtBeginDateTime.Properties.EditFormat.FormatString = "MM/dd/yyyy";
			dtBeginDateTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			dtBeginDateTime.Properties.Mask.EditMask = "MM/dd/yyyy";
			dtBeginDateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
			dtBeginDateTime.Size = new System.Drawing.Size(150, 20);
			dtBeginDateTime.TabIndex = 11;
			lblEndDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Left)));
			lblEndDateTime.AutoSize = true;
			lblEndDateTime.Location = new System.Drawing.Point(642, 13);
			lblEndDateTime.Name = "lblEndDatetTime";
			lblEndDateTime.Size = new System.Drawing.Size(20, 13);
			lblEndDateTime.TabIndex = 14;
			lblEndDateTime.Text = "To";
			dtEndDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Left)));
			dtEndDateTime.EditValue = null;
			dtEndDateTime.Location = new System.Drawing.Point(668, 10);
			dtEndDateTime.Name = "dtEndDateTime";
			dtEndDateTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			dtEndDateTime.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
			dtEndDateTime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			dtEndDateTime.Properties.DisplayFormat.FormatString = "MM/dd/yyyy";
			dtEndDateTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			dtEndDateTime.Properties.EditFormat.FormatString = "MM/dd/yyyy";
			dtEndDateTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			dtEndDateTime.Properties.Mask.EditMask = "MM/dd/yyyy";
			dtEndDateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
			dtEndDateTime.Size = new System.Drawing.Size(150, 20);
			dtEndDateTime.TabIndex = 12;
			radioButtonRelTo.AutoSize = true;
			radioButtonRelTo.Location = new System.Drawing.Point(37, 11);
			radioButtonRelTo.Name = "radioButtonRelTo";
			radioButtonRelTo.Size = new System.Drawing.Size(81, 17);
			radioButtonRelTo.TabIndex = 16;
			radioButtonRelTo.TabStop = true;
			radioButtonRelTo.Text = "Relative to";
			radioButtonRelTo.UseVisualStyleBackColor = true;
			radioButtonRelTo.CheckedChanged += new System.EventHandler(radioButtonRelTo_CheckedChanged);
			radioButtonDates.AutoSize = true;
			radioButtonDates.Location = new System.Drawing.Point(368, 11);
			radioButtonDates.Name = "radioButtonDates";
			radioButtonDates.Size = new System.Drawing.Size(80, 17);
			radioButtonDates.TabIndex = 17;
			radioButtonDates.TabStop = true;
			radioButtonDates.Text = "From - To";
			radioButtonDates.UseVisualStyleBackColor = true;
			radioButtonDates.CheckedChanged += new System.EventHandler(radioButtonDates_CheckedChanged);
			cmbRelativeTo.AllowDrop = true;
			cmbRelativeTo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			cmbRelativeTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbRelativeTo.FormattingEnabled = true;
			cmbRelativeTo.Items.AddRange(new object[] {
            "2",
            "4",
            "6",
            "8"});
			cmbRelativeTo.Location = new System.Drawing.Point(123, 10);
			cmbRelativeTo.Name = "cmbRelativeTo";
			cmbRelativeTo.Size = new System.Drawing.Size(149, 21);
			cmbRelativeTo.TabIndex = 18;
			lblHoursBack.AutoSize = true;
			lblHoursBack.Location = new System.Drawing.Point(278, 13);
			lblHoursBack.Name = "lblHoursBack";
			lblHoursBack.Size = new System.Drawing.Size(33, 13);
			lblHoursBack.TabIndex = 19;
			lblHoursBack.Text = "hours";
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(lblHoursBack);
			Controls.Add(cmbRelativeTo);
			Controls.Add(radioButtonDates);
			Controls.Add(radioButtonRelTo);
			Controls.Add(lblBeginDateTime);
			Controls.Add(dtBeginDateTime);
			Controls.Add(lblEndDateTime);
			Controls.Add(dtEndDateTime);
			Name = "UCRemoteAccessLogFilter";
			Size = new System.Drawing.Size(832, 50);
			((System.ComponentModel.ISupportInitialize)(dtBeginDateTime.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dtBeginDateTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dtEndDateTime.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dtEndDateTime.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Dispose only releases this container when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblBeginDateTime;
		private DevExpress.XtraEditors.DateEdit dtBeginDateTime;
		private System.Windows.Forms.Label lblEndDateTime;
		private DevExpress.XtraEditors.DateEdit dtEndDateTime;
		private System.Windows.Forms.RadioButton radioButtonRelTo;
		private System.Windows.Forms.RadioButton radioButtonDates;
		private System.Windows.Forms.ComboBox cmbRelativeTo;
		private System.Windows.Forms.Label lblHoursBack;

		#endregion
	}
}

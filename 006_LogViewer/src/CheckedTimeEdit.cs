/*
 * Pairs a checkbox with a DevExpress TimeEdit so that the checkbox decides whether a time of day
 * is in use. Checking the box enables the time editor. Unchecking it disables the editor and
 * resets the stored time to midnight on the same date. TimeOfDay reads and writes only the time
 * part of the editor's value and leaves the date alone. Hiding the checkbox forces it checked,
 * which keeps the editor enabled, and IsChecked then ignores writes.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

#endregion

namespace LogViewer
{
    ///<summary>
    ///Provides custom control "CheckedTimeEdit"...
    ///</summary>
    public class CheckedTimeEdit : UserControl
    {
        private System.ComponentModel.IContainer components;
        private CheckBox enabledCheckBox;
        private TimeEdit timeEdit;

        ///<summary>
        ///Constructor for "CheckedTimeEdit" type object...
        ///</summary>
        public CheckedTimeEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Indicates that the CheckedTimeEdit shows its checkbox.
        /// If set to false, the CheckedTimeEdit will be displayed without its checkbox,
        /// and enabled.
        /// </summary>
        public bool CheckVisible
        {
            get
            {
                return enabledCheckBox.Visible;
            }
            set
            {
                // Setting the checkbox to checked raises CheckedChanged only if its state actually
                // changes, and that handler is what enables the time editor.
                enabledCheckBox.Visible = value;
                if (!value)
                {
                    enabledCheckBox.Checked = true;
                }
            }
        }

        /// <summary>
        /// Indicates that the CheckedTimeEdit is checked.
        /// Note that setting this value while CheckVisible is false will have no effect.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return enabledCheckBox.Checked;
            }
            set
            {
                // Writes are dropped while the checkbox is hidden, which keeps the checked state
                // that CheckVisible forced.
                if (enabledCheckBox.Visible)
                {
                    enabledCheckBox.Checked = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Time of the CheckedTimeEdit control.
        /// </summary>
        public TimeSpan TimeOfDay
        {
            get
            {
                return timeEdit.Time.TimeOfDay;
            }
            set
            {
                // Keeps the current date and replaces only the time of day, so setting 09:30 when
                // the editor holds some day at 14:00 gives that same day at 09:30.
                timeEdit.Time = timeEdit.Time.Date + value;
            }
        }

        /// <summary>
        /// Runs on every CheckedChanged, including the one raised when CheckVisible forces the box
        /// checked.
        /// </summary>
        private void OnEnabledCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            timeEdit.Enabled = enabledCheckBox.Checked;
            if (!enabledCheckBox.Checked)
            {
                // Adding TimeSpan.Zero to the date gives midnight, so TimeOfDay reads zero while
                // the box is unchecked.
                timeEdit.Time = timeEdit.Time.Date + TimeSpan.Zero;
            }
        }
        
        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            this.enabledCheckBox = new System.Windows.Forms.CheckBox();
            this.timeEdit = new DevExpress.XtraEditors.TimeEdit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
            this.SuspendLayout();
            this.enabledCheckBox.AutoSize = true;
            this.enabledCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.enabledCheckBox.Location = new System.Drawing.Point(0, 0);
            this.enabledCheckBox.Name = StringTable.ReadString(73328);
            this.enabledCheckBox.Size = new System.Drawing.Size(15, 20);
            this.enabledCheckBox.TabIndex = 0;
            this.enabledCheckBox.UseVisualStyleBackColor = true;
            this.enabledCheckBox.CheckedChanged += new System.EventHandler(this.OnEnabledCheckBoxCheckedChanged);
            this.timeEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeEdit.EditValue = new System.DateTime(2009, 5, 20, 0, 0, 0, 0);
            this.timeEdit.Enabled = false;
            this.timeEdit.Location = new System.Drawing.Point(15, 0);
            this.timeEdit.Name = StringTable.ReadString(73345);
            this.timeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEdit.Properties.Mask.EditMask = StringTable.ReadString(73366);
            this.timeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.timeEdit.Size = new System.Drawing.Size(144, 20);
            this.timeEdit.TabIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.timeEdit);
            this.Controls.Add(this.enabledCheckBox);
            this.Name = StringTable.ReadString(73377);
            this.Size = new System.Drawing.Size(159, 20);
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

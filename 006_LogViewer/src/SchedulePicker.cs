/*
 * A WinForms user control for picking a backup schedule, editing up to three times of day and a
 * retry limit, and exchanging that choice as a BackupSchedule or its text form. Reading
 * ScheduleText calls GetSchedule, which builds a null, daily or weekly schedule from the checked
 * radio button; SetSchedulesFromControls then copies in the checked times and the retry limit.
 * Writing ScheduleText parses the text, and SetSchedule pushes the object back into the controls
 * before ExposeControls shows the panel for the checked button. The enabled options are kept in
 * their own flags and reapplied in OnVisibleChanged. AllowMultipleDates switches between day
 * checkboxes and single-day combo boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using System.Linq.Expressions;

namespace LogViewer
{
    /// <summary>
    /// A user control used to choose a schedule.
    /// </summary>
    /// <seealso cref="System.Windows.Forms.UserControl" />
    public class SchedulePicker : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// VISIBILITY FLAGS:
        /// Need separate visibility flags because setting a radio button visibility to false sets it to unchecked as well.
        /// This is annoying when trying to do logic based on which buttons are checked.
        /// </summary>
        bool _visibleDaily;
        /// <summary>
        /// Returned by WeeklyEnabled and copied to the weekly radio button each time the control
        /// becomes visible.
        /// </summary>
        bool _visibleWeekly;
        /// <summary>
        /// The constructor never sets this, so it stays false and the monthly button stays hidden,
        /// as InitializeComponent leaves it.
        /// </summary>
        bool _visibleMonthly;

        /// <summary>
        /// Occurrences per day.
        /// </summary>
        int _timesPerDay = 1;

        /// <summary>
        /// If true, the component will allow multiple days to be checked for weekly and monthly
        /// schedules. 
        /// </summary>
        bool _multiDayValue = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="SchedulePicker"/> class.
        /// </summary>
        public SchedulePicker() {
            // Must run before the property setters below, because they read and write radio
            // buttons that InitializeComponent creates.
            InitializeComponent();
            // Because the value is true, this setter also unchecks m_rdbNone before it shows the
            // weekly button.
            WeeklyEnabled = true ;
            DailyEnabled = true ;
        }

        /// <summary>
        /// Raises the <see cref="E:VisibleChanged" /> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        protected override void OnVisibleChanged(EventArgs e) {
            // The base call comes first so VisibleChanged subscribers run as usual.
            base.OnVisibleChanged(e);
            // The flags are copied back only when the control becomes visible. Hiding leaves the
            // buttons alone, so the flags stay the record of which options are enabled.
            if (Visible) {
                m_rdbDaily.Visible = _visibleDaily;
                m_rdhWeekly.Visible = _visibleWeekly;
                m_rdhMonthly.Visible = _visibleMonthly;
            }
        }

        #region SettableFieldBindings

        /// <summary>
        /// Gets or sets the text displayed as the description
        /// </summary>
        /// <value>The main description label text</value>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [SettingsBindable(true)]
        [DefaultValue("Description text")]
        [DisplayName("Text Description")]
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string DescriptionText {
            // No copy is stored; the label itself holds the text.
            get { return m_lblDescription.Text; }
            set { m_lblDescription.Text = value; }
        }


        /// <summary>
        /// Gets or sets the warning text displayed below the description.
        /// </summary>
        /// <value>The warning text.</value>
        /// <remarks>
        /// It is displayed in a red text color and hidden when empty.
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [SettingsBindable(true)]
        [DefaultValue("")]
        [DisplayName("Text Description (Warning)")]
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string WarningText {
            get { return m_lblSecondaryText.Text; }
            set {
                // Suspending layout means the text and visibility changes cause a single layout
                // pass of the table row.
                SuspendLayout();
                m_lblSecondaryText.Text = value;
                // Null, empty or whitespace hides the row. For example, "  " hides the label while
                // Text still returns "  ".
                m_lblSecondaryText.Visible = !string.IsNullOrWhiteSpace(value);
                ResumeLayout();
            }
        }

        /// <summary>
        /// Gets or sets the visible value for the daily option.
        /// </summary>
        /// <value><c>true</c> if enabled is visible; otherwise, <c>false</c>.</value>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [SettingsBindable(true)]
        [DefaultValue(true)]
        [DisplayName("Daily")]
        [Category("Enabled Schedules")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool DailyEnabled {
            get { return _visibleDaily; }
            set {
                _visibleDaily = value;
                // On false, None takes over the daily button's checked state, so a selected daily
                // option falls back to None. On true, None is unchecked. This line reads
                // m_rdbDaily.Checked before the next line hides the button, which would uncheck
                // it.
                m_rdbNone.Checked = value ? false : m_rdbDaily.Checked;
                m_rdbDaily.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets the visible value for the weekly option.
        /// </summary>
        /// <value><c>true</c> if enabled is visible; otherwise, <c>false</c>.</value>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [SettingsBindable(true)]
        [DefaultValue(true)]
        [DisplayName("Weekly")]
        [Category("Enabled Schedules")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool WeeklyEnabled {
            get { return _visibleWeekly; }
            set {
                _visibleWeekly = value;
                // Same pattern as DailyEnabled: the weekly state is read before hiding can clear
                // it.
                m_rdbNone.Checked = value ? false : m_rdhWeekly.Checked;
                m_rdhWeekly.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets the visible value for the monthly option.
        /// </summary>
        /// <value><c>true</c> if enabled is visible; otherwise, <c>false</c>.</value>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [SettingsBindable(true)]
        [DefaultValue(false)]
        [DisplayName("Monthly")]
        [Category("Enabled Schedules")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool MonthlyEnabled {
            get { return _visibleMonthly; }
            set {
                _visibleMonthly = value;
                // Same pattern as DailyEnabled, applied to the monthly button.
                m_rdbNone.Checked = value ? false : m_rdhMonthly.Checked;
                m_rdhMonthly.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether multi day selections are allowed for weekly and monthly schedules.
        /// </summary>
        /// <value><c>true</c> if [multi day]; otherwise, <c>false</c>.</value>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [SettingsBindable(true)]
        [DefaultValue(true)]
        [DisplayName("Allow Multiple Dates")]
        [Category("Enabled Schedules")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool AllowMultipleDates {
            get { return _multiDayValue; }
            set {
                // The labels and visibility are updated on every set, even when the value does not
                // change.
                SetMultiDayAltLabelText(value);
                _multiDayValue = value;
            }
        }

        /// <summary>
        /// Sets the multi day alt label text.
        /// </summary>
        /// <param name="multiDayValue">if set to <c>true</c> [multi day value].</param>
        private void SetMultiDayAltLabelText(bool multiDayValue) {
            // The prompt wording follows the mode: plural wording for checkboxes, singular for the
            // single-day combo box.
            m_lblOnThe.Text = multiDayValue? "On the" : "On a";
            m_lblShedMonty2.Text = multiDayValue ? "days each month:" : "day each month:";
            
            //--> Weekly
            m_cbxWeeklyDay.Visible = !multiDayValue;
            // The weekly combo box and the seven day checkboxes are never visible together.
            m_chkMonday.Visible = multiDayValue;
            m_chkTuesday.Visible = multiDayValue;
            m_chkWednesday.Visible = multiDayValue;
            m_chkThursday.Visible = multiDayValue;
            m_chkFriday.Visible = multiDayValue;
            m_chkSaturday.Visible = multiDayValue;
            m_chkSunday.Visible = multiDayValue;

            //--> Monthly
            m_cbxMonthlyDay.Visible = !multiDayValue;
            // The monthly panel has the same exclusive switch, with 31 day checkboxes against one
            // combo box.
            m_chkMonthly1.Visible = multiDayValue;
            m_chkMonthly2.Visible = multiDayValue;
            m_chkMonthly3.Visible = multiDayValue;
            m_chkMonthly4.Visible = multiDayValue;
            m_chkMonthly5.Visible = multiDayValue;
            m_chkMonthly6.Visible = multiDayValue;
            m_chkMonthly7.Visible = multiDayValue;
            m_chkMonthly8.Visible = multiDayValue;
            m_chkMonthly9.Visible = multiDayValue;
            m_chkMonthly10.Visible = multiDayValue;
            m_chkMonthly11.Visible = multiDayValue;
            m_chkMonthly12.Visible = multiDayValue;
            m_chkMonthly13.Visible = multiDayValue;
            m_chkMonthly14.Visible = multiDayValue;
            m_chkMonthly15.Visible = multiDayValue;
            m_chkMonthly16.Visible = multiDayValue;
            m_chkMonthly17.Visible = multiDayValue;
            m_chkMonthly18.Visible = multiDayValue;
            m_chkMonthly19.Visible = multiDayValue;
            m_chkMonthly20.Visible = multiDayValue;
            m_chkMonthly21.Visible = multiDayValue;
            m_chkMonthly22.Visible = multiDayValue;
            m_chkMonthly23.Visible = multiDayValue;
            m_chkMonthly24.Visible = multiDayValue;
            m_chkMonthly25.Visible = multiDayValue;
            m_chkMonthly26.Visible = multiDayValue;
            m_chkMonthly27.Visible = multiDayValue;
            m_chkMonthly28.Visible = multiDayValue;
            m_chkMonthly29.Visible = multiDayValue;
            m_chkMonthly30.Visible = multiDayValue;
            m_chkMonthly31.Visible = multiDayValue;
        }

        #endregion

        /// <summary>
        /// Gets or sets a string of text that represents the current schedule.
        /// </summary>
        /// <value>The schedule text.</value>
        [Bindable(true)]
        public string ScheduleText {
            get {
                // Each read rebuilds the schedule from the current control state; nothing is
                // cached.
                return Schedule.ToScheduleText();
            }
            set {
                // If Parse yields null, the Schedule setter substitutes BackupSchedule.Null.
                Schedule = BackupSchedule.Parse(value);
            }
        }

        /// <summary>
        /// Allows the user to specify the times per day from 1-3. This assists in determining how many
        /// controls to display.
        /// </summary>
        /// <value>The times per day.</value>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [SettingsBindable(true)]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int TimesPerDay {
            get { return _timesPerDay; }
            set {
                _timesPerDay = value;
                // The editors appear in the order pnbOccurance2, pnbOccurance1, pnbOccurance3. For
                // example, 2 shows the first two, 3 shows all three, and 0 or less hides all of
                // them. Values above 3 act like 3.
                pnbOccurance2.Visible = _timesPerDay >= 1;
                pnbOccurance1.Visible = _timesPerDay >= 2;
                pnbOccurance3.Visible = _timesPerDay >= 3;
                // With only one time allowed, the first editor hides its checkbox.
                pnbOccurance2.CheckVisible = _timesPerDay > 1;
            }
        }

        /// <summary>
        /// Gets or sets the schedule.
        /// </summary>
        /// <value>The schedule.</value>
        private BackupSchedule Schedule {
            // Each read builds a new object through GetSchedule.
            get { return GetSchedule(); }
            set {
                //--> If the incoming value is null, then use the empty schedule.
                if (value == null) value = BackupSchedule.Null;
                //--> Set up the individual controls based on the schedule object.
                SetSchedule(value);
            }
        }

        /// <summary>
        /// Gets the schedule.
        /// </summary>
        /// <returns>The schedule built from the current state of the controls.</returns>
        private BackupSchedule GetSchedule() {
            // If no handled radio button is checked, the result stays BackupSchedule.Null.
            BackupSchedule rule = BackupSchedule.Null;
            if (m_rdbNone.Checked) {
                rule = BackupSchedule.Null;
            } else if (m_rdbDaily.Checked) {
                // The incoming value is discarded; a new DailyBackupSchedule is returned.
                rule = CreateScheduleRule_Daily(rule);
            } else if (m_rdhWeekly.Checked) {
                // The weekly object is created here and filled in place through the cast.
                rule = new WeeklySchedule();
                CreateScheduleRule_Weekly((WeeklySchedule)rule);
            }
            // This runs for every kind; for a Null schedule it only clears Times.
            SetSchedulesFromControls(rule);
            return rule;
        }

        /// <summary>
        /// Copies the checked times and the retry limit from the controls into the schedule.
        /// </summary>
        /// <param name="rule">The rule.</param>
        private void SetSchedulesFromControls(BackupSchedule rule) {
            // Times are cleared before the kind check, so a Null schedule also comes out with no
            // times.
            rule.Times.Clear();
            // A Null schedule returns here, so its MaxRetries is never set from the control.
            if (rule.ScheduleType == BackupSchedule.ScheduleKind.Null ) return;
            // Times are added in on-screen order (pnbOccurance2 at x=6, pnbOccurance1 at 94,
            // pnbOccurance3 at 182), and only checked editors are added. For example, if only the
            // second and third editors are checked, Times[0] holds the second editor's time.
            // SetTimeControls reads Times back in the same editor order.
            if (pnbOccurance2.IsChecked) {
                rule.Times.Add(pnbOccurance2.TimeOfDay);
            }
            if (pnbOccurance1.IsChecked) {
                rule.Times.Add(pnbOccurance1.TimeOfDay);
            }
            if (pnbOccurance3.IsChecked) {
                rule.Times.Add(pnbOccurance3.TimeOfDay);
            }
            // NumericUpDown.Value is a decimal and is converted to int here.
            rule.MaxRetries = Convert.ToInt32(m_nmdRetryLimit.Value);
        }

        /// <summary>
        /// Fills the weekly schedule from the controls.
        /// </summary>
        /// <param name="rule">The rule.</param>
        private void CreateScheduleRule_Weekly( WeeklySchedule rule ) {
            //--> If the checkboxes are supposed to show, then set up with the values of the checkboxes.
            if (AllowMultipleDates)
            {
                // Index 0 is Sunday and 6 is Saturday; CreateScheduleWeeklyControls reads the
                // array back with the same mapping.
                rule.WeekCheck[0] = m_chkSunday.Checked;
                rule.WeekCheck[1] = m_chkMonday.Checked;
                rule.WeekCheck[2] = m_chkTuesday.Checked;
                rule.WeekCheck[3] = m_chkWednesday.Checked;
                rule.WeekCheck[4] = m_chkThursday.Checked;
                rule.WeekCheck[5] = m_chkFriday.Checked;
                rule.WeekCheck[6] = m_chkSaturday.Checked;
            }
            else
            {
                //--> Otherwise, set up all of the rules as if the day selected in the combo box is the
                //    one meant to be set in the schedule.
                for (int ii = 0; ii < 7; ++ii)
                    rule.WeekCheck[ii] = Math.Max(0, m_cbxWeeklyDay.SelectedIndex) == ii;
            }
        }

        /// <summary>
        /// Creates a daily schedule.
        /// </summary>
        /// <param name="rule">The rule.</param>
        /// <returns>A new daily schedule object</returns>
        private BackupSchedule CreateScheduleRule_Daily(BackupSchedule rule) {
            // The parameter is overwritten, so whatever the caller passed has no effect.
            rule = new DailyBackupSchedule();
            return rule;
        }

        /// <summary>
        /// Sets the schedule.
        /// </summary>
        /// <param name="scheduleRule">The schedule rule.</param>
        private void SetSchedule(BackupSchedule scheduleRule) {
            // Kinds other than these three cases leave the radio buttons as they are.
            var rule = scheduleRule.ScheduleType;
            switch (rule) {
                case BackupSchedule.ScheduleKind.Daily:
                    m_rdbDaily.Checked = true;
                    break;
                case BackupSchedule.ScheduleKind.Weekly:
                    // The day controls are filled before the weekly button is checked. Checking
                    // one radio button in m_grpScheduleType unchecks its siblings.
                    CreateScheduleWeeklyControls((WeeklySchedule)scheduleRule );
                    m_rdhWeekly.Checked = true;
                    break;
                case BackupSchedule.ScheduleKind.Null:
                    m_rdbNone.Checked = true;
                    break;
            }
            // Setting Checked in code does not raise Click, so RadioButtonOnClick never runs here.
            // That is why ExposeControls is called directly at the end.
            SetTimeControls(scheduleRule);
            ExposeControls();
        }

        /// <summary>
        /// Sets the time controls.
        /// </summary>
        /// <param name="scheduleRule">The schedule rule.</param>
        private void SetTimeControls(BackupSchedule scheduleRule) {
            // A Null schedule unchecks all three editors and leaves their times and the retry
            // limit untouched.
            if( scheduleRule.ScheduleType == BackupSchedule.ScheduleKind.Null ) {
                pnbOccurance2.IsChecked = false;
                pnbOccurance1.IsChecked = false;
                pnbOccurance3.IsChecked = false;
                return;
            }
            // The count decides which editors are checked. For example, two times check
            // pnbOccurance2 and pnbOccurance1 and uncheck pnbOccurance3; times beyond three are
            // ignored.
            pnbOccurance2.IsChecked = scheduleRule.Times.Count > 0;
            pnbOccurance1.IsChecked = scheduleRule.Times.Count > 1;
            pnbOccurance3.IsChecked = scheduleRule.Times.Count > 2;
            // A time is assigned only to checked editors, so each index is below Times.Count.
            // Unchecked editors keep their previous times.
            if (pnbOccurance2.IsChecked)  pnbOccurance2.TimeOfDay = scheduleRule.Times[0];
            if (pnbOccurance1.IsChecked)  pnbOccurance1.TimeOfDay = scheduleRule.Times[1];
            if (pnbOccurance3.IsChecked ) pnbOccurance3.TimeOfDay = scheduleRule.Times[2];
            // NumericUpDown throws ArgumentOutOfRangeException if the value is outside Minimum and
            // Maximum; this control keeps the defaults, 0 to 100.
            m_nmdRetryLimit.Value = scheduleRule.MaxRetries;
        }

        /// <summary>
        /// Creates the schedule weekly controls.
        /// </summary>
        /// <param name="scheduleRule">The schedule rule.</param>
        private void CreateScheduleWeeklyControls(WeeklySchedule scheduleRule) {
            // Checkbox i mirrors WeekCheck[i], using the same Sunday-first mapping as
            // CreateScheduleRule_Weekly.
            m_chkSunday.Checked = scheduleRule.WeekCheck[0];
            m_chkMonday.Checked = scheduleRule.WeekCheck[1];
            m_chkTuesday.Checked = scheduleRule.WeekCheck[2];
            m_chkWednesday.Checked = scheduleRule.WeekCheck[3];
            m_chkThursday.Checked = scheduleRule.WeekCheck[4];
            m_chkFriday.Checked = scheduleRule.WeekCheck[5];
            m_chkSaturday.Checked = scheduleRule.WeekCheck[6];

            // The combo box selects the first checked day. If no day is checked, its selection is
            // unchanged. When read back, a SelectedIndex of -1 counts as 0, the slot of
            // m_chkSunday.
            for (int ii = 0; ii < 7; ++ii )
            if (scheduleRule.WeekCheck[ii]) {
                m_cbxWeeklyDay.SelectedIndex = ii;
                break;
            }
        }

        /// <summary>
        /// Updates the display of controls.
        /// </summary>
        private void ExposeControls() {
            // Layout is suspended on the group that holds m_pnlScheduleContainer, so the panel
            // swaps below cause one layout pass.
            pnlGroupWeekly.SuspendLayout();
            // The schedule panels are docked to the top of the container, so hidden ones take no
            // space and the visible one moves up.
            m_pnlScheduleNone.Visible = m_rdbNone.Checked;
            m_pnlScheduleDaily.Visible = m_rdbDaily.Checked;
            m_pblScheduleWeekly.Visible = m_rdhWeekly.Checked;
            m_pnlScheduleMonthly.Visible = m_rdhMonthly.Checked;
            // The times and retry panel is shown for every choice except None.
            m_pnlGroupTime.Visible = !m_rdbNone.Checked;
            // Reapplies the current AllowMultipleDates mode so the panel about to show matches it.
            SetMultiDayAltLabelText(_multiDayValue);
            pnlGroupWeekly.ResumeLayout();
        }

        /// <summary>
        /// Handles the change of the rule type.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void RadioButtonOnClick(object sender, EventArgs e) {
            // Wired to Click on all four radio buttons. A radio button checks itself before
            // raising Click, so ExposeControls sees the new selection.
            ExposeControls();
        }

        /// <summary>
        /// Handles the change of the checked state of the daily option.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbDaily_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release managed resources.</param>
        protected override void Dispose(bool disposing) {
            // Managed resources are released only on explicit disposal, and only if components was
            // assigned.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            // The base call runs on both paths so the control and its child controls are released.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Container for non-control components; Dispose releases it when it is not null.
        /// </summary>
        private IContainer components;
        private GroupBox m_grpScheduleType;
        /// <summary>
        /// The four radio buttons share m_grpScheduleType, so at most one of them is checked at a
        /// time.
        /// </summary>
        private RadioButton m_rdbNone;
        private RadioButton m_rdhMonthly;
        private RadioButton m_rdhWeekly;
        private RadioButton m_rdbDaily;
        /// <summary>
        /// Hosts m_pnlScheduleContainer, which stacks all the per-kind schedule panels.
        /// </summary>
        private GroupBox pnlGroupWeekly;
        private Panel m_pnlGroupTime;
        private Label m_lblTimes;
        private CheckedTimeEdit pnbOccurance1;
        /// <summary>
        /// The leftmost time editor, which always supplies Times[0].
        /// </summary>
        private CheckedTimeEdit pnbOccurance2;
        private Panel m_pnlScheduleNone;
        private Label m_lblNone;
        private Panel m_pnlScheduleMonthly;
        private CheckBox m_chkMonthly31;
        private CheckBox m_chkMonthly30;
        private CheckBox m_chkMonthly29;
        private CheckBox m_chkMonthly28;
        private CheckBox m_chkMonthly27;
        private CheckBox m_chkMonthly26;
        private CheckBox m_chkMonthly25;
        private CheckBox m_chkMonthly24;
        private CheckBox m_chkMonthly23;
        private CheckBox m_chkMonthly22;
        private CheckBox m_chkMonthly21;
        private CheckBox m_chkMonthly20;
        private CheckBox m_chkMonthly19;
        private CheckBox m_chkMonthly18;
        private CheckBox m_chkMonthly17;
        private CheckBox m_chkMonthly16;
        private CheckBox m_chkMonthly15;
        private CheckBox m_chkMonthly14;
        private CheckBox m_chkMonthly13;
        private CheckBox m_chkMonthly12;
        private CheckBox m_chkMonthly11;
        private CheckBox m_chkMonthly10;
        private CheckBox m_chkMonthly9;
        private CheckBox m_chkMonthly8;
        private Label m_lblShedMonty2;
        private CheckBox m_chkMonthly7;
        private CheckBox m_chkMonthly6;
        private CheckBox m_chkMonthly5;
        private CheckBox m_chkMonthly4;
        private CheckBox m_chkMonthly3;
        private CheckBox m_chkMonthly2;
        private CheckBox m_chkMonthly1;
        private Panel m_pblScheduleWeekly;
        private Label m_lblOnThe;
        private CheckBox m_chkSaturday;
        private CheckBox m_chkFriday;
        private CheckBox m_chkThursday;
        private CheckBox m_chkWednesday;
        private CheckBox m_chkTuesday;
        private CheckBox m_chkMonday;
        private CheckBox m_chkSunday;
        private Panel m_pnlScheduleDaily;
        private Label m_lblDaily;
        private Label m_lblRetryLimit;
        /// <summary>
        /// Retry limit, read by SetSchedulesFromControls and written by SetTimeControls.
        /// </summary>
        private NumericUpDown m_nmdRetryLimit;
        private Panel m_pnlScheduleContainer;
        /// <summary>
        /// Single-day alternative to the seven weekly checkboxes, shown when AllowMultipleDates is
        /// false.
        /// </summary>
        private ComboBox m_cbxWeeklyDay;
        private ComboBox m_cbxMonthlyDay;
        private CheckedTimeEdit pnbOccurance3;
        private Label m_lblDescription;
        /// <summary>
        /// Row 0 holds the description and row 1 the warning, both spanning two columns. Row 2 puts
        /// the type group in a 90-pixel column and the details group in the rest.
        /// </summary>
        private TableLayoutPanel m_tlpLayout;
        private Label m_lblSecondaryText;

        /// <summary>
        /// Builds the control tree between paired Suspend/Resume calls and reads every name and
        /// caption from StringTable by numeric key. It wires each radio button's Click to
        /// RadioButtonOnClick. The initial state is None checked, the monthly button hidden, and
        /// the daily, weekly, monthly and time panels hidden, so only the None panel shows until
        /// ExposeControls runs.
        /// </summary>
        private void InitializeComponent() {
            m_grpScheduleType = new GroupBox();
            m_rdbNone = new RadioButton();
            m_rdhMonthly = new RadioButton();
            m_rdhWeekly = new RadioButton();
            m_rdbDaily = new RadioButton();
            pnlGroupWeekly = new GroupBox();
            m_pnlScheduleContainer = new Panel();
            m_pnlScheduleDaily = new Panel();
            m_lblDaily = new Label();
            m_pnlGroupTime = new Panel();
            m_nmdRetryLimit = new NumericUpDown();
            m_lblRetryLimit = new Label();
            pnbOccurance1 = new CheckedTimeEdit();
            pnbOccurance3 = new CheckedTimeEdit();
            pnbOccurance2 = new CheckedTimeEdit();
            m_lblTimes = new Label();
            m_pblScheduleWeekly = new Panel();
            m_cbxWeeklyDay = new ComboBox();
            m_lblOnThe = new Label();
            m_chkSaturday = new CheckBox();
            m_chkFriday = new CheckBox();
            m_chkThursday = new CheckBox();
            m_chkWednesday = new CheckBox();
            m_chkTuesday = new CheckBox();
            m_chkMonday = new CheckBox();
            m_chkSunday = new CheckBox();
            m_pnlScheduleNone = new Panel();
            m_lblNone = new Label();
            m_pnlScheduleMonthly = new Panel();
            m_cbxMonthlyDay = new ComboBox();
            m_chkMonthly31 = new CheckBox();
            m_chkMonthly30 = new CheckBox();
            m_chkMonthly29 = new CheckBox();
            m_chkMonthly28 = new CheckBox();
            m_chkMonthly27 = new CheckBox();
            m_chkMonthly26 = new CheckBox();
            m_chkMonthly25 = new CheckBox();
            m_chkMonthly24 = new CheckBox();
            m_chkMonthly23 = new CheckBox();
            m_chkMonthly22 = new CheckBox();
            m_chkMonthly21 = new CheckBox();
            m_chkMonthly20 = new CheckBox();
            m_chkMonthly19 = new CheckBox();
            m_chkMonthly18 = new CheckBox();
            m_chkMonthly17 = new CheckBox();
            m_chkMonthly16 = new CheckBox();
            m_chkMonthly15 = new CheckBox();
            m_chkMonthly14 = new CheckBox();
            m_chkMonthly13 = new CheckBox();
            m_chkMonthly12 = new CheckBox();
            m_chkMonthly11 = new CheckBox();
            m_chkMonthly10 = new CheckBox();
            m_chkMonthly9 = new CheckBox();
            m_chkMonthly8 = new CheckBox();
            m_lblShedMonty2 = new Label();
            m_chkMonthly7 = new CheckBox();
            m_chkMonthly6 = new CheckBox();
            m_chkMonthly5 = new CheckBox();
            m_chkMonthly4 = new CheckBox();
            m_chkMonthly3 = new CheckBox();
            m_chkMonthly2 = new CheckBox();
            m_chkMonthly1 = new CheckBox();
            m_lblDescription = new Label();
            m_tlpLayout = new TableLayoutPanel();
            m_lblSecondaryText = new Label();
            m_grpScheduleType.SuspendLayout();
            pnlGroupWeekly.SuspendLayout();
            m_pnlScheduleContainer.SuspendLayout();
            m_pnlScheduleDaily.SuspendLayout();
            m_pnlGroupTime.SuspendLayout();
            ((ISupportInitialize)m_nmdRetryLimit).BeginInit();
            m_pblScheduleWeekly.SuspendLayout();
            m_pnlScheduleNone.SuspendLayout();
            m_pnlScheduleMonthly.SuspendLayout();
            m_tlpLayout.SuspendLayout();
            SuspendLayout();
            // 
            // m_grpScheduleType
            // 
            m_grpScheduleType.Controls.Add(m_rdbNone);
            m_grpScheduleType.Controls.Add(m_rdhMonthly);
            m_grpScheduleType.Controls.Add(m_rdhWeekly);
            m_grpScheduleType.Controls.Add(m_rdbDaily);
            m_grpScheduleType.Dock = DockStyle.Fill;
            m_grpScheduleType.Location = new Point(3, 29);
            m_grpScheduleType.Name = StringTable.ReadString(73791);
            m_grpScheduleType.Size = new Size(84, 367);
            m_grpScheduleType.TabIndex = 0;
            m_grpScheduleType.TabStop = false;
            m_grpScheduleType.Text = StringTable.ReadString(73810);
            // 
            // m_rdbNone
            // 
            m_rdbNone.AutoSize = true;
            m_rdbNone.Checked = true;
            m_rdbNone.Dock = DockStyle.Top;
            m_rdbNone.Location = new Point(3, 67);
            m_rdbNone.Name = StringTable.ReadString(73831);
            m_rdbNone.Size = new Size(78, 17);
            m_rdbNone.TabIndex = 3;
            m_rdbNone.TabStop = true;
            m_rdbNone.Text = StringTable.ReadString(7129);
            m_rdbNone.UseVisualStyleBackColor = true;
            m_rdbNone.Click += new EventHandler(RadioButtonOnClick);
            // 
            // m_rdhMonthly
            // 
            m_rdhMonthly.AutoSize = true;
            m_rdhMonthly.Dock = DockStyle.Top;
            m_rdhMonthly.Location = new Point(3, 50);
            m_rdhMonthly.Name = StringTable.ReadString(73850);
            m_rdhMonthly.Size = new Size(78, 17);
            m_rdhMonthly.TabIndex = 2;
            m_rdhMonthly.TabStop = true;
            m_rdhMonthly.Text = StringTable.ReadString(73873);
            m_rdhMonthly.UseVisualStyleBackColor = true;
            m_rdhMonthly.Visible = false;
            m_rdhMonthly.Click += new EventHandler(RadioButtonOnClick);
            // 
            // m_rdhWeekly
            // 
            m_rdhWeekly.AutoSize = true;
            m_rdhWeekly.Dock = DockStyle.Top;
            m_rdhWeekly.Location = new Point(3, 33);
            m_rdhWeekly.Name = StringTable.ReadString(73888);
            m_rdhWeekly.Size = new Size(78, 17);
            m_rdhWeekly.TabIndex = 1;
            m_rdhWeekly.TabStop = true;
            m_rdhWeekly.Text = StringTable.ReadString(73909);
            m_rdhWeekly.UseVisualStyleBackColor = true;
            m_rdhWeekly.Click += new EventHandler(RadioButtonOnClick);
            // 
            // m_rdbDaily
            // 
            m_rdbDaily.AutoSize = true;
            m_rdbDaily.Dock = DockStyle.Top;
            m_rdbDaily.Location = new Point(3, 16);
            m_rdbDaily.Name = StringTable.ReadString(73922);
            m_rdbDaily.Size = new Size(78, 17);
            m_rdbDaily.TabIndex = 0;
            m_rdbDaily.TabStop = true;
            m_rdbDaily.Text = StringTable.ReadString(73941);
            m_rdbDaily.UseVisualStyleBackColor = true;
            m_rdbDaily.CheckedChanged += new EventHandler(rdbDaily_CheckedChanged);
            m_rdbDaily.Click += new EventHandler(RadioButtonOnClick);
            // 
            // pnlGroupWeekly
            // 
            pnlGroupWeekly.Controls.Add(m_pnlScheduleContainer);
            pnlGroupWeekly.Dock = DockStyle.Fill;
            pnlGroupWeekly.Location = new Point(93, 29);
            pnlGroupWeekly.Name = StringTable.ReadString(73952);
            pnlGroupWeekly.Size = new Size(342, 367);
            pnlGroupWeekly.TabIndex = 1;
            pnlGroupWeekly.TabStop = false;
            pnlGroupWeekly.Text = StringTable.ReadString(73995);
            // 
            // m_pnlScheduleContainer
            // 
            m_pnlScheduleContainer.AutoScroll = true;
            m_pnlScheduleContainer.Controls.Add(m_pnlScheduleDaily);
            m_pnlScheduleContainer.Controls.Add(m_pnlGroupTime);
            m_pnlScheduleContainer.Controls.Add(m_pblScheduleWeekly);
            m_pnlScheduleContainer.Controls.Add(m_pnlScheduleNone);
            m_pnlScheduleContainer.Controls.Add(m_pnlScheduleMonthly);
            m_pnlScheduleContainer.Dock = DockStyle.Fill;
            m_pnlScheduleContainer.Location = new Point(3, 16);
            m_pnlScheduleContainer.Name = StringTable.ReadString(74034);
            m_pnlScheduleContainer.Size = new Size(336, 348);
            m_pnlScheduleContainer.TabIndex = 14;
            // 
            // m_pnlScheduleDaily
            // 
            m_pnlScheduleDaily.Controls.Add(m_lblDaily);
            m_pnlScheduleDaily.Dock = DockStyle.Top;
            m_pnlScheduleDaily.Location = new Point(0, 286);
            m_pnlScheduleDaily.Name = StringTable.ReadString(74057);
            m_pnlScheduleDaily.Size = new Size(336, 23);
            m_pnlScheduleDaily.TabIndex = 12;
            m_pnlScheduleDaily.Visible = false;
            // 
            // m_lblDaily
            // 
            m_lblDaily.AutoSize = true;
            m_lblDaily.Location = new Point(3, 3);
            m_lblDaily.Name = StringTable.ReadString(74078);
            m_lblDaily.Size = new Size(76, 13);
            m_lblDaily.TabIndex = 8;
            m_lblDaily.Text = StringTable.ReadString(74111);
            // 
            // m_pnlGroupTime
            // 
            m_pnlGroupTime.Controls.Add(m_nmdRetryLimit);
            m_pnlGroupTime.Controls.Add(m_lblRetryLimit);
            m_pnlGroupTime.Controls.Add(pnbOccurance1);
            m_pnlGroupTime.Controls.Add(pnbOccurance3);
            m_pnlGroupTime.Controls.Add(pnbOccurance2);
            m_pnlGroupTime.Controls.Add(m_lblTimes);
            m_pnlGroupTime.Dock = DockStyle.Top;
            m_pnlGroupTime.Location = new Point(0, 210);
            m_pnlGroupTime.Name = StringTable.ReadString(74138);
            m_pnlGroupTime.Size = new Size(336, 76);
            m_pnlGroupTime.TabIndex = 3;
            m_pnlGroupTime.Visible = false;
            // 
            // m_nmdRetryLimit
            // 
            m_nmdRetryLimit.Location = new Point(104, 9);
            m_nmdRetryLimit.Name = StringTable.ReadString(74159);
            m_nmdRetryLimit.Size = new Size(72, 20);
            m_nmdRetryLimit.TabIndex = 6;
            // 
            // m_lblRetryLimit
            // 
            m_lblRetryLimit.AutoSize = true;
            m_lblRetryLimit.Location = new Point(4, 11);
            m_lblRetryLimit.Name = StringTable.ReadString(74190);
            m_lblRetryLimit.Size = new Size(63, 13);
            m_lblRetryLimit.TabIndex = 5;
            m_lblRetryLimit.Text = StringTable.ReadString(74217);
            // 
            // pnbOccurance1
            // 
            pnbOccurance1.IsChecked = false;
            pnbOccurance1.Location = new Point(94, 48);
            pnbOccurance1.Name = StringTable.ReadString(74240);
            pnbOccurance1.CheckVisible = true;
            pnbOccurance1.Size = new Size(82, 20);
            pnbOccurance1.TabIndex = 4;
            pnbOccurance1.TimeOfDay = TimeSpan.Parse(StringTable.ReadString(74255));
            pnbOccurance1.Visible = false;
            // 
            // pnbOccurance3
            // 
            pnbOccurance3.IsChecked = false;
            pnbOccurance3.Location = new Point(182, 48);
            pnbOccurance3.Name = StringTable.ReadString(74272);
            pnbOccurance3.CheckVisible = true;
            pnbOccurance3.Size = new Size(82, 20);
            pnbOccurance3.TabIndex = 3;
            pnbOccurance3.TimeOfDay = TimeSpan.Parse(StringTable.ReadString(74255));
            pnbOccurance3.Visible = false;
            // 
            // pnbOccurance2
            // 
            pnbOccurance2.IsChecked = false;
            pnbOccurance2.Location = new Point(6, 48);
            pnbOccurance2.Name = StringTable.ReadString(74287);
            pnbOccurance2.CheckVisible = true;
            pnbOccurance2.Size = new Size(82, 20);
            pnbOccurance2.TabIndex = 1;
            pnbOccurance2.TimeOfDay = TimeSpan.Parse(StringTable.ReadString(74255));
            // 
            // m_lblTimes
            // 
            m_lblTimes.AutoSize = true;
            m_lblTimes.Location = new Point(4, 32);
            m_lblTimes.Name = StringTable.ReadString(14458);
            m_lblTimes.Size = new Size(106, 13);
            m_lblTimes.TabIndex = 0;
            m_lblTimes.Text = StringTable.ReadString(74302);
            // 
            // m_pblScheduleWeekly
            // 
            m_pblScheduleWeekly.Controls.Add(m_cbxWeeklyDay);
            m_pblScheduleWeekly.Controls.Add(m_lblOnThe);
            m_pblScheduleWeekly.Controls.Add(m_chkSaturday);
            m_pblScheduleWeekly.Controls.Add(m_chkFriday);
            m_pblScheduleWeekly.Controls.Add(m_chkThursday);
            m_pblScheduleWeekly.Controls.Add(m_chkWednesday);
            m_pblScheduleWeekly.Controls.Add(m_chkTuesday);
            m_pblScheduleWeekly.Controls.Add(m_chkMonday);
            m_pblScheduleWeekly.Controls.Add(m_chkSunday);
            m_pblScheduleWeekly.Dock = DockStyle.Top;
            m_pblScheduleWeekly.Location = new Point(0, 151);
            m_pblScheduleWeekly.Name = StringTable.ReadString(74347);
            m_pblScheduleWeekly.Size = new Size(336, 59);
            m_pblScheduleWeekly.TabIndex = 10;
            m_pblScheduleWeekly.Visible = false;
            // 
            // m_cbxWeeklyDay
            // 
            m_cbxWeeklyDay.FormattingEnabled = true;
            m_cbxWeeklyDay.Items.AddRange(new object[] {
                StringTable.ReadString(74370),
                StringTable.ReadString(74383),
                StringTable.ReadString(74396),
                StringTable.ReadString(74411),
                StringTable.ReadString(74430),
                StringTable.ReadString(74447),
                StringTable.ReadString(74460)});
            m_cbxWeeklyDay.Location = new Point(6, 25);
            m_cbxWeeklyDay.Name = StringTable.ReadString(74477);
            m_cbxWeeklyDay.Size = new Size(102, 21);
            m_cbxWeeklyDay.TabIndex = 8;
            // 
            // m_lblOnThe
            // 
            m_lblOnThe.AutoSize = true;
            m_lblOnThe.Location = new Point(3, 3);
            m_lblOnThe.Name = StringTable.ReadString(74506);
            m_lblOnThe.Size = new Size(171, 13);
            m_lblOnThe.TabIndex = 7;
            m_lblOnThe.Text = StringTable.ReadString(73586);
            // 
            // m_chkSaturday
            // 
            m_chkSaturday.AutoSize = true;
            m_chkSaturday.CheckAlign = ContentAlignment.BottomCenter;
            m_chkSaturday.Location = new Point(156, 20);
            m_chkSaturday.Name = StringTable.ReadString(74521);
            m_chkSaturday.Size = new Size(18, 31);
            m_chkSaturday.TabIndex = 6;
            m_chkSaturday.Text = StringTable.ReadString(74550);
            m_chkSaturday.UseVisualStyleBackColor = true;
            // 
            // m_chkFriday
            // 
            m_chkFriday.AutoSize = true;
            m_chkFriday.CheckAlign = ContentAlignment.BottomCenter;
            m_chkFriday.Location = new Point(133, 20);
            m_chkFriday.Name = StringTable.ReadString(74553);
            m_chkFriday.Size = new Size(17, 31);
            m_chkFriday.TabIndex = 5;
            m_chkFriday.Text = StringTable.ReadString(74582);
            m_chkFriday.UseVisualStyleBackColor = true;
            // 
            // m_chkThursday
            // 
            m_chkThursday.AutoSize = true;
            m_chkThursday.CheckAlign = ContentAlignment.BottomCenter;
            m_chkThursday.Location = new Point(109, 20);
            m_chkThursday.Name = StringTable.ReadString(74585);
            m_chkThursday.Size = new Size(18, 31);
            m_chkThursday.TabIndex = 4;
            m_chkThursday.Text = StringTable.ReadString(74614);
            m_chkThursday.UseVisualStyleBackColor = true;
            // 
            // m_chkWednesday
            // 
            m_chkWednesday.AutoSize = true;
            m_chkWednesday.CheckAlign = ContentAlignment.BottomCenter;
            m_chkWednesday.Location = new Point(81, 20);
            m_chkWednesday.Name = StringTable.ReadString(74617);
            m_chkWednesday.Size = new Size(22, 31);
            m_chkWednesday.TabIndex = 3;
            m_chkWednesday.Text = StringTable.ReadString(43876);
            m_chkWednesday.UseVisualStyleBackColor = true;
            // 
            // m_chkTuesday
            // 
            m_chkTuesday.AutoSize = true;
            m_chkTuesday.CheckAlign = ContentAlignment.BottomCenter;
            m_chkTuesday.Location = new Point(57, 20);
            m_chkTuesday.Name = StringTable.ReadString(74646);
            m_chkTuesday.Size = new Size(18, 31);
            m_chkTuesday.TabIndex = 2;
            m_chkTuesday.Text = StringTable.ReadString(74614);
            m_chkTuesday.UseVisualStyleBackColor = true;
            // 
            // m_chkMonday
            // 
            m_chkMonday.AutoSize = true;
            m_chkMonday.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonday.Location = new Point(31, 20);
            m_chkMonday.Name = StringTable.ReadString(74675);
            m_chkMonday.Size = new Size(20, 31);
            m_chkMonday.TabIndex = 1;
            m_chkMonday.Text = StringTable.ReadString(74704);
            m_chkMonday.UseVisualStyleBackColor = true;
            // 
            // m_chkSunday
            // 
            m_chkSunday.AutoSize = true;
            m_chkSunday.CheckAlign = ContentAlignment.BottomCenter;
            m_chkSunday.Location = new Point(7, 20);
            m_chkSunday.Name = StringTable.ReadString(74707);
            m_chkSunday.Size = new Size(18, 31);
            m_chkSunday.TabIndex = 0;
            m_chkSunday.Text = StringTable.ReadString(74550);
            m_chkSunday.UseVisualStyleBackColor = true;
            // 
            // m_pnlScheduleNone
            // 
            m_pnlScheduleNone.Controls.Add(m_lblNone);
            m_pnlScheduleNone.Dock = DockStyle.Top;
            m_pnlScheduleNone.Location = new Point(0, 124);
            m_pnlScheduleNone.Name = StringTable.ReadString(74736);
            m_pnlScheduleNone.Size = new Size(336, 27);
            m_pnlScheduleNone.TabIndex = 13;
            // 
            // m_lblNone
            // 
            m_lblNone.AutoSize = true;
            m_lblNone.Location = new Point(3, 3);
            m_lblNone.Name = StringTable.ReadString(74757);
            m_lblNone.Size = new Size(131, 13);
            m_lblNone.TabIndex = 8;
            m_lblNone.Text = StringTable.ReadString(74790);
            // 
            // m_pnlScheduleMonthly
            // 
            m_pnlScheduleMonthly.Controls.Add(m_cbxMonthlyDay);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly31);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly30);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly29);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly28);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly27);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly26);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly25);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly24);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly23);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly22);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly21);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly20);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly19);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly18);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly17);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly16);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly15);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly14);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly13);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly12);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly11);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly10);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly9);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly8);
            m_pnlScheduleMonthly.Controls.Add(m_lblShedMonty2);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly7);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly6);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly5);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly4);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly3);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly2);
            m_pnlScheduleMonthly.Controls.Add(m_chkMonthly1);
            m_pnlScheduleMonthly.Dock = DockStyle.Top;
            m_pnlScheduleMonthly.Location = new Point(0, 0);
            m_pnlScheduleMonthly.Name = StringTable.ReadString(74843);
            m_pnlScheduleMonthly.Size = new Size(336, 124);
            m_pnlScheduleMonthly.TabIndex = 11;
            m_pnlScheduleMonthly.Visible = false;
            // 
            // m_cbxMonthlyDay
            // 
            m_cbxMonthlyDay.FormattingEnabled = true;
            m_cbxMonthlyDay.Items.AddRange(new object[] {
                StringTable.ReadString(49624),
                StringTable.ReadString(71290),
                StringTable.ReadString(74868),
                StringTable.ReadString(71293),
                StringTable.ReadString(74871),
                StringTable.ReadString(74874),
                StringTable.ReadString(71296),
                StringTable.ReadString(74877),
                StringTable.ReadString(74880),
                StringTable.ReadString(74883),
                StringTable.ReadString(74888),
                StringTable.ReadString(74893),
                StringTable.ReadString(74898),
                StringTable.ReadString(71299),
                StringTable.ReadString(74903),
                StringTable.ReadString(74908),
                StringTable.ReadString(74913),
                StringTable.ReadString(74918),
                StringTable.ReadString(74923),
                StringTable.ReadString(74928),
                StringTable.ReadString(74933),
                StringTable.ReadString(74938),
                StringTable.ReadString(74943),
                StringTable.ReadString(74948),
                StringTable.ReadString(74953),
                StringTable.ReadString(74958),
                StringTable.ReadString(74963),
                StringTable.ReadString(74968),
                StringTable.ReadString(74973),
                StringTable.ReadString(74978),
                StringTable.ReadString(74983)});
            m_cbxMonthlyDay.Location = new Point(7, 26);
            m_cbxMonthlyDay.Name = StringTable.ReadString(74988);
            m_cbxMonthlyDay.Size = new Size(105, 21);
            m_cbxMonthlyDay.TabIndex = 32;
            // 
            // m_chkMonthly31
            // 
            m_chkMonthly31.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly31.Location = new Point(246, 83);
            m_chkMonthly31.Name = StringTable.ReadString(75019);
            m_chkMonthly31.Size = new Size(23, 30);
            m_chkMonthly31.TabIndex = 31;
            m_chkMonthly31.Text = StringTable.ReadString(74983);
            m_chkMonthly31.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly31.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly30
            // 
            m_chkMonthly30.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly30.Location = new Point(223, 83);
            m_chkMonthly30.Name = StringTable.ReadString(75048);
            m_chkMonthly30.Size = new Size(23, 30);
            m_chkMonthly30.TabIndex = 30;
            m_chkMonthly30.Text = StringTable.ReadString(74978);
            m_chkMonthly30.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly30.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly29
            // 
            m_chkMonthly29.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly29.Location = new Point(199, 83);
            m_chkMonthly29.Name = StringTable.ReadString(75077);
            m_chkMonthly29.Size = new Size(23, 30);
            m_chkMonthly29.TabIndex = 29;
            m_chkMonthly29.Text = StringTable.ReadString(74973);
            m_chkMonthly29.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly29.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly28
            // 
            m_chkMonthly28.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly28.Location = new Point(175, 83);
            m_chkMonthly28.Name = StringTable.ReadString(75106);
            m_chkMonthly28.Size = new Size(23, 30);
            m_chkMonthly28.TabIndex = 28;
            m_chkMonthly28.Text = StringTable.ReadString(74968);
            m_chkMonthly28.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly28.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly27
            // 
            m_chkMonthly27.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly27.Location = new Point(151, 83);
            m_chkMonthly27.Name = StringTable.ReadString(75135);
            m_chkMonthly27.Size = new Size(23, 30);
            m_chkMonthly27.TabIndex = 27;
            m_chkMonthly27.Text = StringTable.ReadString(74963);
            m_chkMonthly27.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly27.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly26
            // 
            m_chkMonthly26.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly26.Location = new Point(127, 83);
            m_chkMonthly26.Name = StringTable.ReadString(75164);
            m_chkMonthly26.Size = new Size(23, 30);
            m_chkMonthly26.TabIndex = 26;
            m_chkMonthly26.Text = StringTable.ReadString(74958);
            m_chkMonthly26.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly26.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly25
            // 
            m_chkMonthly25.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly25.Location = new Point(103, 83);
            m_chkMonthly25.Name = StringTable.ReadString(75193);
            m_chkMonthly25.Size = new Size(23, 30);
            m_chkMonthly25.TabIndex = 25;
            m_chkMonthly25.Text = StringTable.ReadString(74953);
            m_chkMonthly25.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly25.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly24
            // 
            m_chkMonthly24.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly24.Location = new Point(79, 83);
            m_chkMonthly24.Name = StringTable.ReadString(75222);
            m_chkMonthly24.Size = new Size(23, 30);
            m_chkMonthly24.TabIndex = 24;
            m_chkMonthly24.Text = StringTable.ReadString(74948);
            m_chkMonthly24.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly24.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly23
            // 
            m_chkMonthly23.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly23.Location = new Point(55, 83);
            m_chkMonthly23.Name = StringTable.ReadString(75251);
            m_chkMonthly23.Size = new Size(23, 30);
            m_chkMonthly23.TabIndex = 23;
            m_chkMonthly23.Text = StringTable.ReadString(74943);
            m_chkMonthly23.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly23.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly22
            // 
            m_chkMonthly22.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly22.Location = new Point(31, 83);
            m_chkMonthly22.Name = StringTable.ReadString(75280);
            m_chkMonthly22.Size = new Size(23, 30);
            m_chkMonthly22.TabIndex = 22;
            m_chkMonthly22.Text = StringTable.ReadString(74938);
            m_chkMonthly22.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly22.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly21
            // 
            m_chkMonthly21.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly21.Location = new Point(7, 83);
            m_chkMonthly21.Name = StringTable.ReadString(75309);
            m_chkMonthly21.Size = new Size(23, 30);
            m_chkMonthly21.TabIndex = 21;
            m_chkMonthly21.Text = StringTable.ReadString(74933);
            m_chkMonthly21.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly21.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly20
            // 
            m_chkMonthly20.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly20.Location = new Point(223, 52);
            m_chkMonthly20.Name = StringTable.ReadString(75338);
            m_chkMonthly20.Size = new Size(23, 30);
            m_chkMonthly20.TabIndex = 20;
            m_chkMonthly20.Text = StringTable.ReadString(74928);
            m_chkMonthly20.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly20.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly19
            // 
            m_chkMonthly19.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly19.Location = new Point(199, 52);
            m_chkMonthly19.Name = StringTable.ReadString(75367);
            m_chkMonthly19.Size = new Size(23, 30);
            m_chkMonthly19.TabIndex = 19;
            m_chkMonthly19.Text = StringTable.ReadString(74923);
            m_chkMonthly19.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly19.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly18
            // 
            m_chkMonthly18.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly18.Location = new Point(175, 52);
            m_chkMonthly18.Name = StringTable.ReadString(75396);
            m_chkMonthly18.Size = new Size(23, 30);
            m_chkMonthly18.TabIndex = 18;
            m_chkMonthly18.Text = StringTable.ReadString(74918);
            m_chkMonthly18.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly18.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly17
            // 
            m_chkMonthly17.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly17.Location = new Point(151, 52);
            m_chkMonthly17.Name = StringTable.ReadString(75425);
            m_chkMonthly17.Size = new Size(23, 30);
            m_chkMonthly17.TabIndex = 17;
            m_chkMonthly17.Text = StringTable.ReadString(74913);
            m_chkMonthly17.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly17.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly16
            // 
            m_chkMonthly16.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly16.Location = new Point(127, 52);
            m_chkMonthly16.Name = StringTable.ReadString(75454);
            m_chkMonthly16.Size = new Size(23, 30);
            m_chkMonthly16.TabIndex = 16;
            m_chkMonthly16.Text = StringTable.ReadString(74908);
            m_chkMonthly16.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly16.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly15
            // 
            m_chkMonthly15.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly15.Location = new Point(103, 52);
            m_chkMonthly15.Name = StringTable.ReadString(75483);
            m_chkMonthly15.Size = new Size(23, 30);
            m_chkMonthly15.TabIndex = 15;
            m_chkMonthly15.Text = StringTable.ReadString(74903);
            m_chkMonthly15.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly15.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly14
            // 
            m_chkMonthly14.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly14.Location = new Point(79, 52);
            m_chkMonthly14.Name = StringTable.ReadString(75512);
            m_chkMonthly14.Size = new Size(23, 30);
            m_chkMonthly14.TabIndex = 14;
            m_chkMonthly14.Text = StringTable.ReadString(71299);
            m_chkMonthly14.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly14.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly13
            // 
            m_chkMonthly13.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly13.Location = new Point(55, 52);
            m_chkMonthly13.Name = StringTable.ReadString(75541);
            m_chkMonthly13.Size = new Size(23, 30);
            m_chkMonthly13.TabIndex = 13;
            m_chkMonthly13.Text = StringTable.ReadString(74898);
            m_chkMonthly13.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly13.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly12
            // 
            m_chkMonthly12.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly12.Location = new Point(31, 52);
            m_chkMonthly12.Name = StringTable.ReadString(75570);
            m_chkMonthly12.Size = new Size(23, 30);
            m_chkMonthly12.TabIndex = 12;
            m_chkMonthly12.Text = StringTable.ReadString(74893);
            m_chkMonthly12.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly12.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly11
            // 
            m_chkMonthly11.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly11.Location = new Point(7, 52);
            m_chkMonthly11.Name = StringTable.ReadString(75599);
            m_chkMonthly11.Size = new Size(23, 30);
            m_chkMonthly11.TabIndex = 11;
            m_chkMonthly11.Text = StringTable.ReadString(74888);
            m_chkMonthly11.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly11.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly10
            // 
            m_chkMonthly10.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly10.Location = new Point(223, 21);
            m_chkMonthly10.Name = StringTable.ReadString(75628);
            m_chkMonthly10.Size = new Size(23, 30);
            m_chkMonthly10.TabIndex = 10;
            m_chkMonthly10.Text = StringTable.ReadString(74883);
            m_chkMonthly10.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly10.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly9
            // 
            m_chkMonthly9.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly9.Location = new Point(199, 21);
            m_chkMonthly9.Name = StringTable.ReadString(75657);
            m_chkMonthly9.Size = new Size(23, 30);
            m_chkMonthly9.TabIndex = 9;
            m_chkMonthly9.Text = StringTable.ReadString(74880);
            m_chkMonthly9.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly9.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly8
            // 
            m_chkMonthly8.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly8.Location = new Point(175, 21);
            m_chkMonthly8.Name = StringTable.ReadString(75686);
            m_chkMonthly8.Size = new Size(23, 30);
            m_chkMonthly8.TabIndex = 8;
            m_chkMonthly8.Text = StringTable.ReadString(74877);
            m_chkMonthly8.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly8.UseVisualStyleBackColor = true;
            // 
            // m_lblShedMonty2
            // 
            m_lblShedMonty2.AutoSize = true;
            m_lblShedMonty2.Location = new Point(3, 3);
            m_lblShedMonty2.Name = StringTable.ReadString(75715);
            m_lblShedMonty2.Size = new Size(175, 13);
            m_lblShedMonty2.TabIndex = 7;
            m_lblShedMonty2.Text = StringTable.ReadString(73720);
            // 
            // m_chkMonthly7
            // 
            m_chkMonthly7.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly7.Location = new Point(151, 21);
            m_chkMonthly7.Name = StringTable.ReadString(75752);
            m_chkMonthly7.Size = new Size(23, 30);
            m_chkMonthly7.TabIndex = 6;
            m_chkMonthly7.Text = StringTable.ReadString(71296);
            m_chkMonthly7.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly7.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly6
            // 
            m_chkMonthly6.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly6.Location = new Point(127, 21);
            m_chkMonthly6.Name = StringTable.ReadString(75781);
            m_chkMonthly6.Size = new Size(23, 30);
            m_chkMonthly6.TabIndex = 5;
            m_chkMonthly6.Text = StringTable.ReadString(74874);
            m_chkMonthly6.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly6.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly5
            // 
            m_chkMonthly5.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly5.Location = new Point(103, 21);
            m_chkMonthly5.Name = StringTable.ReadString(75810);
            m_chkMonthly5.Size = new Size(23, 30);
            m_chkMonthly5.TabIndex = 4;
            m_chkMonthly5.Text = StringTable.ReadString(74871);
            m_chkMonthly5.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly5.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly4
            // 
            m_chkMonthly4.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly4.Location = new Point(79, 21);
            m_chkMonthly4.Name = StringTable.ReadString(75839);
            m_chkMonthly4.Size = new Size(23, 30);
            m_chkMonthly4.TabIndex = 3;
            m_chkMonthly4.Text = StringTable.ReadString(71293);
            m_chkMonthly4.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly4.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly3
            // 
            m_chkMonthly3.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly3.Location = new Point(55, 21);
            m_chkMonthly3.Name = StringTable.ReadString(75868);
            m_chkMonthly3.Size = new Size(23, 30);
            m_chkMonthly3.TabIndex = 2;
            m_chkMonthly3.Text = StringTable.ReadString(74868);
            m_chkMonthly3.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly3.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly2
            // 
            m_chkMonthly2.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly2.Location = new Point(31, 21);
            m_chkMonthly2.Name = StringTable.ReadString(75897);
            m_chkMonthly2.Size = new Size(23, 30);
            m_chkMonthly2.TabIndex = 1;
            m_chkMonthly2.Text = StringTable.ReadString(71290);
            m_chkMonthly2.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly2.UseVisualStyleBackColor = true;
            // 
            // m_chkMonthly1
            // 
            m_chkMonthly1.CheckAlign = ContentAlignment.BottomCenter;
            m_chkMonthly1.Location = new Point(7, 21);
            m_chkMonthly1.Name = StringTable.ReadString(75926);
            m_chkMonthly1.Size = new Size(23, 30);
            m_chkMonthly1.TabIndex = 0;
            m_chkMonthly1.Text = StringTable.ReadString(49624);
            m_chkMonthly1.TextAlign = ContentAlignment.MiddleCenter;
            m_chkMonthly1.UseVisualStyleBackColor = true;
            // 
            // m_lblDescription
            // 
            m_lblDescription.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            m_lblDescription.AutoSize = true;
            m_tlpLayout.SetColumnSpan(m_lblDescription, 2);
            m_lblDescription.Location = new Point(3, 0);
            m_lblDescription.Name = StringTable.ReadString(2341);
            m_lblDescription.Size = new Size(160, 13);
            m_lblDescription.TabIndex = 2;
            m_lblDescription.Text = StringTable.ReadString(75955);
            m_lblDescription.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_tlpLayout
            // 
            m_tlpLayout.ColumnCount = 2;
            m_tlpLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90f));
            m_tlpLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            m_tlpLayout.Controls.Add(m_lblDescription, 0, 0);
            m_tlpLayout.Controls.Add(pnlGroupWeekly, 1, 2);
            m_tlpLayout.Controls.Add(m_grpScheduleType, 0, 2);
            m_tlpLayout.Controls.Add(m_lblSecondaryText, 0, 1);
            m_tlpLayout.Dock = DockStyle.Fill;
            m_tlpLayout.Location = new Point(0, 0);
            m_tlpLayout.Name = StringTable.ReadString(14172);
            m_tlpLayout.RowCount = 3;
            m_tlpLayout.RowStyles.Add(new RowStyle());
            m_tlpLayout.RowStyles.Add(new RowStyle());
            m_tlpLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            m_tlpLayout.Size = new Size(438, 399);
            m_tlpLayout.TabIndex = 3;
            // 
            // m_lblSecondaryText
            // 
            m_lblSecondaryText.AutoSize = true;
            m_tlpLayout.SetColumnSpan(m_lblSecondaryText, 2);
            m_lblSecondaryText.ForeColor = Color.Firebrick;
            m_lblSecondaryText.Location = new Point(3, 13);
            m_lblSecondaryText.Name = StringTable.ReadString(76024);
            m_lblSecondaryText.Size = new Size(71, 13);
            m_lblSecondaryText.TabIndex = 3;
            m_lblSecondaryText.Text = StringTable.ReadString(76053);
            // 
            // SchedulePicker
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_tlpLayout);
            Name = StringTable.ReadString(76078);
            Size = new Size(438, 399);
            m_grpScheduleType.ResumeLayout(false);
            m_grpScheduleType.PerformLayout();
            pnlGroupWeekly.ResumeLayout(false);
            m_pnlScheduleContainer.ResumeLayout(false);
            m_pnlScheduleDaily.ResumeLayout(false);
            m_pnlScheduleDaily.PerformLayout();
            m_pnlGroupTime.ResumeLayout(false);
            m_pnlGroupTime.PerformLayout();
            ((ISupportInitialize)m_nmdRetryLimit).EndInit();
            m_pblScheduleWeekly.ResumeLayout(false);
            m_pblScheduleWeekly.PerformLayout();
            m_pnlScheduleNone.ResumeLayout(false);
            m_pnlScheduleNone.PerformLayout();
            m_pnlScheduleMonthly.ResumeLayout(false);
            m_pnlScheduleMonthly.PerformLayout();
            m_tlpLayout.ResumeLayout(false);
            m_tlpLayout.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}

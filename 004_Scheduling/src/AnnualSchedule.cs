/*
 * Holds a yearly schedule that fires on one month and day, kept inside a fixed leap year so that
 * February 29 can be stored. The date is saved as "MM/dd/y" invariant text and parsed back the
 * same way. NextOccurrence tries this year's date first, clamped to the month's length. It then
 * tries next year's.
 */
using System;
using System.Text;
using System.Globalization;

namespace Scheduling
{
    public class AnnualSchedule : Schedule {
        /// <summary>
        /// Only Month and Day are ever read; the year stays fixed so that February 29 can be held.
        /// </summary>
        private DateTime monthDay = new DateTime(1984 /* arbitrary leap year */, 1, 1);
        public AnnualSchedule() {
            
        }
        public DateTime MonthDay
        {
            get { return monthDay; }
            set { monthDay = new DateTime(1984 /* leap year arbitrarily, because date parsing gets borked when y is missing */, value.Month, value.Day); }
        }

        public override Schedule.ScheduleKind Kind
        {
            get { return Schedule.ScheduleKind.Yearly; }
        }
        protected override void AppendState(StringBuilder builder)
        {
            builder.Append(monthDay.ToString("MM/dd/y", CultureInfo.InvariantCulture));
        }

        protected override void RestoreState(String state)
        {
            monthDay = DateTime.Parse(state, CultureInfo.InvariantCulture);
        }

        public override DateTime ?NextOccurrence(DateTime date)
        {
            // Clamping maps February 29 to the last day of the month, e.g. for date 2023-01-10,
            // DaysInMonth(2023, 2) is 28, so the occurrence is 2023-02-28.
            var occurrence =
                new DateTime(date.Year, monthDay.Month, Math.Min(monthDay.Day, DateTime.DaysInMonth(date.Year, monthDay.Month)));
            if (occurrence > date.Date) return occurrence + GetFirstTime();
            // On the day itself, only a time after the current time of day counts; otherwise
            // control falls through to next year.
            if (occurrence.Date == date.Date) {
                var next = FindNextTime(date.TimeOfDay);
                if (next != null) return date.Date + next;
            }

            return new DateTime(date.Year + 1, monthDay.Month, Math.Min(monthDay.Day, DateTime.DaysInMonth(date.Year + 1, monthDay.Month))) + GetFirstTime();
        }

        public override Schedule Mutate()
        {
            var copy = (AnnualSchedule) base.Mutate();
            // Moves the copy's date forward by 0 to 365 days, so any month and day can result.
            int days = random.Next(366);
            copy.monthDay = monthDay.AddDays(days);
            return copy;
        }
    }
}

/*
 * Recurs on a chosen set of weekdays, stored as seven bits indexed by DayOfWeek, so Sunday is bit
 * 0. The state string lists the selected days as comma-separated numbers, each one higher than its
 * bit index. NextOccurrence looks first at the remaining times today, then at the following days.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;

namespace Scheduling
{
    public class WeeklySchedule : Schedule {
        private BitArray days = new BitArray(7);

        public BitArray Days {
            get { return days; }
            set { days = value; }
        }

        public override Schedule.ScheduleKind Kind {
            get { return Schedule.ScheduleKind.Weekly; }
        }

        protected override void RestoreState(string state) {
            var parts = state.Split(',');
            var nonEmpty = from part in parts where !string.IsNullOrEmpty(part) select part;
            foreach (var part in nonEmpty) {
                // Day 1 maps to bit 0, and values outside 1 to 7 make BitArray throw. This loop
                // only sets bits and never clears them.
                var day = int.Parse(part);
                days[day - 1] = true;
            }
        }
        
        protected override void AppendState(StringBuilder builder) {
            bool first = true;
            for (var i = 0; i < days.Length; i++) {
                if (days[i]) {
                    if (!first) builder.Append(',');
                    first = false;
                    builder.Append(i + 1);
                }
            }
        }

        public override DateTime? NextOccurrence(DateTime date) {
            var dayOfWeek = (int)date.DayOfWeek;
            if (days[dayOfWeek]) {
                var next = FindNextTime(date.TimeOfDay);
                if (next != null) return date.Date + next;
            }
            // i reaches 7, so the same weekday next week is also found. For example, from
            // Wednesday (3) with only Monday set, i = 5 gives (3 + 5) % 7 = 1.
            for (int i = 1; i < 8; i++) {
                if (days[(dayOfWeek + i) % 7]) {
                    var nextDay = date.AddDays(i);
                    return nextDay.Date + GetFirstTime();
                }
            }
            return null;
        }
        
        public override Schedule Mutate() {
            var copy = (WeeklySchedule) base.Mutate();
            int chosen = random.Next(copy.days.Length);
            // Leaves exactly one randomly chosen day selected.
            for (int i = 0; i < copy.days.Length; i++) copy.days[i] = i == chosen;
            return copy;
        }
    }
}

/*
 * Fires once per day at each time in the base class Times list, and adds no state of its own, so
 * the state section written by Serialize stays empty.
 */
using System;
using System.Text;
using System.Collections.Generic;
namespace Scheduling
{
    public class DailySchedule: Schedule
    {
        public DailySchedule()
        {
        }
        public override Schedule.ScheduleKind Kind
        {
            get
            {
                return Schedule.ScheduleKind.Daily;
            }
        }
        protected override void RestoreState(string state)
        {
        }
        protected override void AppendState(StringBuilder builder)
        {
        }
        public override DateTime? NextOccurrence(DateTime from)
        {
            TimeSpan? next = this.FindNextTime(from.TimeOfDay);
            if (next.HasValue)
            {
                return from.Date + next.GetValueOrDefault();
            }
            // FindNextTime needs a strictly later time, so with Times 09:00 and 17:00 and from at
            // 17:00 the result is tomorrow's earliest time, 09:00.
            return from.Date.AddDays(1) + this.GetFirstTime();
        }
    }
}

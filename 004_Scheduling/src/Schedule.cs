/*
 * Base for recurring schedules in which each subclass reports its kind, writes and reads its own
 * state section, and computes the next occurrence from a shared list of times of day. Serialize
 * writes tilde-separated text holding the kind character, subclass state, times and retry count.
 * Parse reads the first character to pick the subclass, then TryRestore matches the whole text
 * against one pattern and fills in state, times and retries. Mutate uses these two as a round trip
 * to copy a schedule before randomizing the copy's time.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
namespace Scheduling
{
    public abstract class Schedule
    {
        /// <summary>
        /// Each member's number is written as one character at the start of serialized text and
        /// cast back by Parse, so changing a value stops saved text from reading as the same kind.
        /// </summary>
        public enum ScheduleKind: int
        {
            Never = 78,
            Hourly = 72,
            Daily = 68,
            Weekly = 87,
            Monthly = 77,
            Yearly = 89
        }
        private int maxRetries;
        public abstract ScheduleKind Kind
        {
            get;
        }
        protected abstract void AppendState(StringBuilder builder);
        
        protected abstract void RestoreState(string state);
        
        public abstract DateTime? NextOccurrence(DateTime from);
        private List<TimeSpan> times = new List<TimeSpan>();
        protected Schedule()
        {
            // Constructor default; TryRestore overwrites it, using 0 when the retries group does
            // not parse.
            this.MaxRetries = 3;
        }
        /// <summary>
        /// Built once and shared by TryRestore; its named groups supply the subclass state, each
        /// time capture and the retry count.
        /// </summary>
        private static Regex statePattern = new Regex(ResourceStrings.ReadString(1224));
        /// <summary>
        /// Single shared instance handed out by Parse for null, empty or failing input.
        /// </summary>
        public static readonly Schedule Empty = new NeverSchedule();
        
        /// <summary>
        /// One generator shared by all schedules, used by Mutate to pick random minutes.
        /// </summary>
        protected static System.Random random = new System.Random();
        public List<TimeSpan> Times
        {
            get
            {
                return this.times;
            }
            set
            {
                this.times = value;
            }
        }
        public int MaxRetries
        {
            get
            {
                return this.maxRetries;
            }
            set
            {
                this.maxRetries = value;
            }
        }
        /// <summary>
        /// Sorts the shared list in place, so later readers see it in ascending order; an empty
        /// list makes the index throw.
        /// </summary>
        protected TimeSpan GetFirstTime()
        {
            this.times.Sort();
            return this.times[0];
        }
        /// <summary>
        /// Returns the first entry in current list order that is strictly later than after, or
        /// null; a time equal to after is skipped.
        /// </summary>
        protected TimeSpan? FindNextTime(TimeSpan after)
        {
            foreach (TimeSpan time in this.times)
            {
                if (after < time)
                {
                    return time;
                }
            }
            return null;
        }
        public string Serialize()
        {
            StringBuilder builder = new StringBuilder();
            // The kind's numeric value becomes a single character, which Parse reads back with
            // text[0].
            builder.Append(((char)this.Kind));
            builder.Append('~');
            this.AppendState(builder);
            builder.Append('~');
            foreach (TimeSpan time in this.times)
            {
                // TryRestore reads each time back as two-digit fields at offsets 1, 4 and 7 of its
                // capture, so this format and the pattern must agree.
                builder.Append(string.Format(ResourceStrings.ReadString(1116), time.Hours, time.Minutes, time.Seconds));
            }
            builder.Append('~');
            builder.Append(this.MaxRetries);
            return builder.ToString();
        }
        protected bool TryRestore(string text)
        {
            // The whole text, kind character included, is matched; on failure nothing is restored
            // and the object keeps its defaults.
            Match match = Schedule.statePattern.Match(text);
            if (!match.Success)
            {
                return false;
            }
            this.RestoreState(match.Groups[ResourceStrings.ReadString(1159)].Value);
            foreach (Capture capture in match.Groups[ResourceStrings.ReadString(1184)].Captures)
            {
                TimeSpan time = new TimeSpan(int.Parse(capture.Value.Substring(1, 2)), int.Parse(capture.Value.Substring(4, 2)), int.Parse(capture.Value.Substring(7, 2)));
                // Parsed times are appended to whatever the list already holds.
                this.times.Add(time);
            }
            int retries;
            if (!int.TryParse(match.Groups[ResourceStrings.ReadString(1203)].Value, out retries))
            {
                retries = 0;
            }
            this.MaxRetries = retries;
            return true;
        }
        public static Schedule Parse(string text)
        {
            if (text == null || text.Equals(string.Empty))
            {
                return Schedule.Empty;
            }
            try
            {
                // Any character casts to the enum; values with no case, including Never, fall to
                // the default branch.
                Schedule.ScheduleKind kind = (Schedule.ScheduleKind)text[0];
                Schedule schedule;
                switch (kind) {
                    case Schedule.ScheduleKind.Hourly:
                        schedule = new MinuteSchedule();
                        break;
                    case Schedule.ScheduleKind.Daily:
                        schedule = new DailySchedule();
                        break;
                    case Schedule.ScheduleKind.Weekly:
                        schedule = new WeeklySchedule();
                        break;
                    case Schedule.ScheduleKind.Monthly:
                        schedule = new DayOfMonthSchedule();
                        break;
                    case Schedule.ScheduleKind.Yearly:
                        schedule = new AnnualSchedule();
                        break;
                    default:
                        schedule = new NeverSchedule();
                        break;
                }
                // The result is ignored, so text that fails the pattern still gives a schedule of
                // the chosen kind with no times and 3 retries; exceptions, such as from int.Parse
                // in TryRestore, give Empty instead.
                schedule.TryRestore(text);
                return schedule;
            }
            catch (Exception)
            {
                return Schedule.Empty;
            }
        }
        /// <summary>
        /// Copies through Serialize and Parse, then sets the copy's times by this one's count: none
        /// adds a random minute of the day, 0 to 1439; one replaces it with such a minute; two are
        /// replaced by one minute between them; more than two leave the copy unchanged.
        /// </summary>
        public virtual Schedule Mutate()
        {
            Schedule copy = Schedule.Parse(this.Serialize());
            if (this.Times.Count == 0)
            {
                copy.Times.Add(TimeSpan.FromMinutes(Schedule.random.Next(1440)));
            }
            else if (this.Times.Count == 1)
            {
                copy.Times.Clear();
                copy.Times.Add(TimeSpan.FromMinutes(Schedule.random.Next(1440)));
            }
            else if (this.Times.Count == 2)
            {
                copy.Times.Clear();
                // 600000000 ticks make one minute: for 08:00 and 10:30, start is 480 and range is
                // 150, giving a time from 08:00 to 10:29; equal times make Next(0) return 0, so
                // the copy gets that same time.
                int startMinutes = (int)(Math.Min(this.Times[0].Ticks, this.Times[1].Ticks) / 600000000);
                int rangeMinutes = (int)(Math.Abs(this.Times[0].Ticks - this.Times[1].Ticks) / 600000000);
                copy.Times.Add(TimeSpan.FromMinutes(startMinutes + Schedule.random.Next(rangeMinutes)));
            }
            return copy;
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using Scheduling;

namespace LogViewer
{
    /// <summary>
    /// A schedule as the client's pickers edit it (database backups, STU test schedules): 004's
    /// Scheduling.Schedule under the names this client uses. The kind, times, days and retry count
    /// live in the wrapped schedule, and the text form is that schedule's own (Serialize/Parse),
    /// so the stored text is what the schedule runners read.
    /// </summary>
    public class BackupSchedule
    {
        /// <summary>The kinds of Scheduling.Schedule, by the same character codes; Null never runs.</summary>
        public enum ScheduleKind
        {
            Null = (int)Schedule.ScheduleKind.Never,
            Hourly = (int)Schedule.ScheduleKind.Hourly,
            Daily = (int)Schedule.ScheduleKind.Daily,
            Weekly = (int)Schedule.ScheduleKind.Weekly,
            Monthly = (int)Schedule.ScheduleKind.Monthly,
            Yearly = (int)Schedule.ScheduleKind.Yearly
        }

        protected readonly Schedule m_Schedule;

        protected BackupSchedule(Schedule schedule)
        {
            m_Schedule = schedule;
        }

        /// <summary>A new schedule that never runs (no schedule set).</summary>
        public static BackupSchedule Null
        {
            get { return new BackupSchedule(new NeverSchedule()); }
        }

        /// <summary>A new schedule that never runs (scheduling turned off).</summary>
        public static BackupSchedule None
        {
            get { return Null; }
        }

        public ScheduleKind Kind
        {
            get { return (ScheduleKind)m_Schedule.Kind; }
        }

        public ScheduleKind ScheduleType
        {
            get { return Kind; }
        }

        public List<TimeSpan> Times
        {
            get { return m_Schedule.Times; }
            set { m_Schedule.Times = value; }
        }

        public int MaxRetries
        {
            get { return m_Schedule.MaxRetries; }
            set { m_Schedule.MaxRetries = value; }
        }

        public string Serialize()
        {
            return m_Schedule.Serialize();
        }

        /// <summary>The text form, as a picker's ScheduleText gives it to its binding.</summary>
        public string ToScheduleText()
        {
            return Serialize();
        }

        /// <summary>
        /// Reads the text form. Null or empty text gives the Null schedule; kinds without a class
        /// of their own here are kept as they are.
        /// </summary>
        public static BackupSchedule Parse(string text)
        {
            if (string.IsNullOrEmpty(text))
                return Null;
            Schedule schedule = Schedule.Parse(text);
            if (schedule is DailySchedule)
                return new DailyBackupSchedule(schedule);
            if (schedule is MinuteSchedule)
                return new HourlyBackupSchedule(schedule);
            if (schedule is Scheduling.WeeklySchedule)
                return new WeeklySchedule(schedule);
            return new BackupSchedule(schedule == Schedule.Empty ? new NeverSchedule() : schedule);
        }
    }

    /// <summary>Runs every day at each of its Times.</summary>
    public class DailyBackupSchedule : BackupSchedule
    {
        public DailyBackupSchedule()
            : base(new DailySchedule())
        {
        }

        internal DailyBackupSchedule(Schedule schedule)
            : base(schedule)
        {
        }
    }

    /// <summary>Runs every hour at the minute of its first time.</summary>
    public class HourlyBackupSchedule : BackupSchedule
    {
        public HourlyBackupSchedule()
            : base(new MinuteSchedule())
        {
        }

        internal HourlyBackupSchedule(Schedule schedule)
            : base(schedule)
        {
        }
    }

    /// <summary>Runs on the checked days of the week at each of its Times.</summary>
    public class WeeklySchedule : BackupSchedule
    {
        public WeeklySchedule()
            : base(new Scheduling.WeeklySchedule())
        {
        }

        internal WeeklySchedule(Schedule schedule)
            : base(schedule)
        {
        }

        /// <summary>One flag per day, from 0 for Sunday to 6 for Saturday.</summary>
        public BitArray WeekCheck
        {
            get { return ((Scheduling.WeeklySchedule)m_Schedule).Days; }
        }
    }
}

using System;

namespace LogViewer
{
    /// <summary>
    /// A point in UTC time. MinValue (the default) stands for "never".
    /// </summary>
    public struct Clock
    {
        private long m_ticks;

        public static Clock Now { get { return new Clock { m_ticks = DateTime.UtcNow.Ticks }; } }

        public static Clock MinValue { get { return default(Clock); } }

        public static TimeSpan Subtract(Clock a, Clock b) { return new TimeSpan(a.m_ticks - b.m_ticks); }

        public static bool AreEqual(Clock a, Clock b) { return a.m_ticks == b.m_ticks; }
    }
}

using System;

namespace Caching
{
	/// <summary>
	/// A point in UTC time; MinValue lies before any Now.
	/// </summary>
	internal struct TimeSource
	{
		private long ticks;

		public static TimeSource Now { get { return new TimeSource { ticks = DateTime.UtcNow.Ticks }; } }

		public static TimeSource MinValue { get { return default(TimeSource); } }

		public static bool IsAfter(TimeSource a, TimeSource b) { return a.ticks > b.ticks; }

		public static TimeSource Add(TimeSource a, TimeSpan span) { return new TimeSource { ticks = a.ticks + span.Ticks }; }
	}
}

using System;

namespace Internal
{
	/// <summary>
	/// A point in UTC time. default(Clock) is LongAgo, so an unset field reads as long past.
	/// </summary>
	internal struct Clock
	{
		private long m_ticks;

		public static Clock Now { get { return new Clock { m_ticks = DateTime.UtcNow.Ticks }; } }

		public static Clock LongAgo { get { return default( Clock ); } }

		public static bool IsLater( Clock a, Clock b ) { return a.m_ticks > b.m_ticks; }

		public static Clock Add( Clock a, TimeSpan span ) { return new Clock { m_ticks = a.m_ticks + span.Ticks }; }
	}
}

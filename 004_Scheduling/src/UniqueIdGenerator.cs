using System;

namespace Scheduling
{
	/// <summary>
	/// Produces increasing ids from the system tick count, counting its wrap-arounds in the high-order bits.
	/// </summary>
	public class UniqueIdGenerator
	{
		public UniqueIdGenerator()
		{
		}

		private static object syncRoot = new object();
		private static long highBits = 0;
		private static long lastTicks = 0;

		public static long NextId
		{
			get
			{
				lock(syncRoot)
				{
					// TickCount wraps about every 24.9 days. Masking keeps 31 bits, so -1 becomes
					// 2147483647.
					long now = System.Environment.TickCount & int.MaxValue;

					// If it just flipped, increment high-order bits
					if(now < lastTicks)
						highBits++;

					lastTicks = now;

					// For example, highBits 1 and ticks 5 give 2147483653.
					return (highBits << 31) | lastTicks;
				}
			}
		}
	}
}

using System;

namespace Caching
{
	/// <summary>
	/// One queued log line; WriteAttempts counts the failed tries to write it.
	/// </summary>
	internal class LogEntry
	{
		public CacheLevel Level;
		public DateTime Time;
		public string AppName;
		public string Category;
		public int FilterNumber;
		public string Message;
		public int WriteAttempts;
	}
}

using System;
using System.Diagnostics;

namespace Caching
{
	/// <summary>
	/// Front end of the file logger: queues each entry on the one CacheWorker, which writes it to
	/// the daily file of its level. The worker is started by the first entry and flushed when the
	/// process exits.
	/// </summary>
	public static class Log
	{
		private static readonly object syncRoot = new object();
		private static CacheWorker worker;

		public static void Write(CacheLevel level, string format, object[] args)
		{
			var entry = new LogEntry
			{
				Level = level,
				Time = DateTime.Now,
				AppName = Process.GetCurrentProcess().ProcessName,
				Category = String.Empty,
				Message = args == null || args.Length == 0 ? format : String.Format(format, args),
			};
			lock (syncRoot)
			{
				if (worker == null)
				{
					worker = new CacheWorker();
					AppDomain.CurrentDomain.ProcessExit += (sender, e) => worker.Dispose();
				}
			}
			worker.Enqueue(entry);
		}
	}
}

using System;
using System.Collections.Generic;
using IXLAVO.FlatFileLogging;

namespace Internal
{
	/// <summary>
	/// Header information for a log file, like what client it is for, and
	/// where the file exists.
	/// </summary>
	internal class LogFileGroup
	{
		public string FilePath { get; internal set; }
		public ELogLevel EventType { get; internal set; }
		public string ClientCode { get; internal set; }
		public DateTime UtcTimeStarted { get; internal set; }
		public DateTime UtcTimeEnded { get; internal set; }

		/// <summary>
		/// Holds this file's records in the order they were added; AssignIndexes sorts only the
		/// index-wide list, not this one.
		/// </summary>
		public List<LogRecordEntry> LogRecordIndice { get; private set; }

		public int RecordCount { get { return LogRecordIndice.Count; } }

		public LogFileGroup()
		{
			LogRecordIndice = new List<LogRecordEntry>();
		}

		internal void AddEntry(LogRecordEntry record)
		{
			LogRecordIndice.Add(record);
			// Assumes records arrive in time order, so the last one added marks the end of the
			// file's span.
			UtcTimeEnded = record.UtcTimeGenerated;
		}
	}
}

/*
 * Records where one log record sits in its file, as a byte offset and byte count. It also keeps
 * the record's time and sequence number, so entries can be ordered without reading the file.
 * LogRecordEntryComparer orders entries through LogRecordComparer.CompareTimestamps on those two
 * values.
 */
using System;
using System.Text;
using IXLAVO.FlatFileLogging.Query;

namespace Internal
{
	/// <summary>
	/// LogRecordHeader
	/// </summary>
	internal class LogRecordEntry
	{
		static readonly Encoding Encoding = Encoding.Unicode;

		public int Index { get; internal set; }
		public LogFileGroup Parent { get; private set; }
		public long ByteOffset { get; private set; }
		public int ByteCount { get; private set; }
		public DateTime UtcTimeGenerated { get; private set; }
		public ulong SequenceNumber { get; private set; }

		public LogRecordEntry(LogFileGroup parent, Lumberjack.LogEntry candidate)
		{
			Parent = parent;
			ByteOffset = candidate.ByteOffset;
			ByteCount = candidate.ByteCount;
			UtcTimeGenerated = candidate.TheLog.UtcTime;
			SequenceNumber = candidate.TheLog.SequenceNumber;
		}
	}

	internal class LogRecordEntryComparer : System.Collections.Generic.IComparer<LogRecordEntry>
	{
		public int Compare(LogRecordEntry l, LogRecordEntry r)
		{
			// AssignIndexes sorts with this comparer, so each entry's Index follows this ordering.
			return IXLAVO.FlatFileLogging.Query.LogRecordComparer.CompareTimestamps(l.UtcTimeGenerated, l.SequenceNumber, r.UtcTimeGenerated, r.SequenceNumber);
		}
	}
}

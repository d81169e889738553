/*
 * Keeps an in-memory index of log records spread across flat files. AddRecord groups records by
 * file path into LogFileGroup objects and remembers the time and sequence number of the last one
 * added. AssignIndexes then sorts all entries by timestamp and numbers them. Load reads a slice of
 * the sorted entries, opening each needed file once, and returns the parsed records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IXLAVO.FlatFileLogging.Query;
using Internal;

namespace IXLAVO.FlatFileLogging.Index
{
	public class LogQueryIndex
	{
		internal Dictionary<string, LogFileGroup> FileGroups = new Dictionary<string, LogFileGroup>();
		internal List<LogRecordEntry> Entries = new List<LogRecordEntry>();

		public bool MaxReached { get; internal set; }
		public int TotalRecords { get; private set; }
		internal DateTime LastLogUtcTime { get; private set; }
		internal ulong LastLogSequenceNumber { get; private set; }

		internal LogQueryIndex()
		{
		}

		internal void AddRecord(Lumberjack.LogEntry candidate)
		{
			LogFileGroup group;
			if (!FileGroups.TryGetValue(candidate.FilePath, out group))
			{
				// The first record for a file sets its client code, its event type and both of its
				// times. Later records only move the end time, through AddEntry.
				group = FileGroups[candidate.FilePath] = new LogFileGroup
				{
					FilePath = candidate.FilePath,
					ClientCode = candidate.TheLog.ClientCode,
					UtcTimeStarted = candidate.TheLog.UtcTime,
					UtcTimeEnded = candidate.TheLog.UtcTime,
					EventType = candidate.TheLog.EventType
				};
			}
			else
			{
				group = FileGroups[candidate.FilePath];
			}
			var logRecord = new LogRecordEntry(group, candidate);
			Entries.Add(logRecord);

			group.AddEntry(logRecord);
			++TotalRecords;

			// These hold the record added last, whatever its timestamp, not necessarily the
			// newest.
			LastLogUtcTime = candidate.TheLog.UtcTime;
			LastLogSequenceNumber = candidate.TheLog.SequenceNumber;
		}

		internal void AssignIndexes()
		{
			// Until this call, Entries is in arrival order and Index is unset.
			Entries.Sort(new LogRecordEntryComparer());

			for (int i = 0; i < Entries.Count; ++i)
			{
				Entries[i].Index = i;
			}
		}

		public List<LogRecord> Load(int idx, int count)
		{
			List<LogRecord> results = new List<LogRecord>();

			// For example, idx 20 and count 10 takes entries 20 to 29. A slice past the end yields
			// fewer entries or an empty list.
			var queryIndice = Entries.Skip(idx).Take(count);
			var targetFilesForRecordsInQuery = queryIndice.GroupBy(e => e.Parent);

			foreach (var targetLogFile in targetFilesForRecordsInQuery)
			{
				// FileShare.ReadWrite lets the file be read while another handle is still writing
				// to it.
				using (FileStream fs = new FileStream(targetLogFile.Key.FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (BufferedStream bs = new BufferedStream(fs))
				using (BinaryReader reader = new BinaryReader(bs, System.Text.Encoding.Unicode))
				{
					foreach (var idc in targetLogFile)
					{
						var range = Lumberjack.ReadLines(reader, idc.ByteOffset, idc.ByteCount);
						results.AddRange(range.Select(rb => LogRecord.Parse(rb.Text)));
					}
				}
			}

			// Grouping by file breaks the timestamp order, so the records are sorted again.
			results.Sort(new LogRecordComparer(false));
			return results;
		}

		public bool IsANewerLogRecord(LogRecord log)
		{
			// An equal time and sequence number counts as not newer.
			return LogRecordComparer.CompareTimestamps(log.UtcTime, log.SequenceNumber, LastLogUtcTime, LastLogSequenceNumber) > 0;
		}
	}
}

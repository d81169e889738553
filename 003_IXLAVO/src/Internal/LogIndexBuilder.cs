/*
 * Wraps a LogQueryIndex while it is being filled. Records go in through AddRecords or AddRecord,
 * and MarkMaxReached flags that a limit was hit. BuildIndex sorts and numbers the entries before
 * handing the index out.
 */
using System.Collections.Generic;
using IXLAVO.FlatFileLogging.Index;
using IXLAVO.FlatFileLogging.Query;

namespace Internal
{
	internal class LogIndexBuilder
	{
		LogQueryIndex index = new LogQueryIndex();

		public int TotalRecords { get { return index.TotalRecords; } }

		internal void AddRecords(IEnumerable<Lumberjack.LogEntry> intialCandidates)
		{
			foreach (var candidate in intialCandidates)
			{
				AddRecord(candidate);
			}
		}

		internal void AddRecord(Lumberjack.LogEntry record)
		{
			index.AddRecord(record);
		}

		internal LogQueryIndex BuildIndex()
		{
			index.AssignIndexes();
            return index;
		}

		internal void MarkMaxReached()
		{
			index.MaxReached = true;
		}
	}
}

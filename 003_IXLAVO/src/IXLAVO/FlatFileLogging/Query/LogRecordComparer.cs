/*
 * Orders log records by UTC time cut to whole milliseconds, using the sequence number to break
 * ties, and the descending option reverses that order.
 */
using IXLAVO.FlatFileLogging;
using System;
using System.Collections.Generic;

namespace IXLAVO.FlatFileLogging.Query
{
    public class LogRecordComparer : IComparer<LogRecord>
    {
        readonly bool _descending;
        public LogRecordComparer(bool descending = false)
        {
            _descending = descending;
        }
        public int Compare(LogRecord l, LogRecord r)
        {
            // ascending sort
            if (!_descending)
            {
                return CompareRecords(l, r);
            }

            // descending sort
            return CompareRecords(r, l);
        }
        int CompareRecords(LogRecord l, LogRecord r)
        {
            return CompareTimestamps(l.UtcTime, l.SequenceNumber, r.UtcTime, r.SequenceNumber);
        }
        internal static int CompareTimestamps(DateTime utcL, ulong seqL, DateTime utcR, ulong seqR)
        {
            // Dividing ticks by ticks per millisecond drops sub-millisecond detail, so ticks
            // 10,005 and 19,999 both become 1 and those two records are ordered by sequence number
            // instead.
            var utcCmp = utcL.Ticks / TimeSpan.TicksPerMillisecond;
            var rightCmp = utcR.Ticks / TimeSpan.TicksPerMillisecond;
            int cmp = utcCmp.CompareTo(rightCmp);
            if (cmp != 0)
                return cmp;
            
            return seqL.CompareTo(seqR);
        }
    }
}

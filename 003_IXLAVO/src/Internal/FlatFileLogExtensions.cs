/*
 * Keeps the latest formatted message and local timestamp for each log prefix, shared by all
 * writers in the process, and renders them as a report that marks the calling writer's prefix.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using IXLAVO.FlatFileLogging;

namespace Internal
{
    static class FlatFileLogExtensions
    {
        /// <summary>
        /// Each prefix holds one entry, so a later call for that prefix replaces the earlier one.
        /// </summary>
        static ConcurrentDictionary<ELogFilePrefix, Tuple<string, DateTime>> bookmarks = new ConcurrentDictionary<ELogFilePrefix, Tuple<string, DateTime>>();

        static internal void SetLastEntry(this FlatFileLogWriter logFileInfo, string format, params Object[] args)
        {
            bookmarks[logFileInfo.LogFilePrefix] = new Tuple<string, DateTime>(string.Format(format, args), DateTime.Now);
        }

        static internal string BuildLogReport(this FlatFileLogWriter logFileInfo)
        {
            StringBuilder sb = new StringBuilder(string.Empty);

            // Dictionary enumeration order is unspecified, so report lines may not follow
            // insertion order.
            foreach (var bookmark in bookmarks)
            {
                if (logFileInfo.LogFilePrefix == bookmark.Key)
                    sb.Append("[*] ");
                sb.AppendLine(string.Format("{0} | {1} | {2:dd-MMM-yyyy HH:mm:ss.fff}",
                    bookmark.Key.ToString(), bookmark.Value.Item1, bookmark.Value.Item2));
            }
            return sb.ToString();
        }

    }
}

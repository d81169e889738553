// Part of the Processor stand-in: its message log (IMessageLog and the STU dashboard's GetSTUDashboardLogs).
// The stand-in writes its records as it works (logins, STU saves with their states, commands the client sends)
// through 003's writer, Log.LogEvent, into the folder Processor-log of the temporary folder. 003's query side
// (Log.PerformSingleQuery, CreateQueryIndex) finds no files, because its file-name pattern is a hidden string, so
// the stand-in keeps the records it wrote in memory, as 003's LogObserver hands them on, and answers the queries
// from them, filtered through 003's LogQueryParams and LogFilterImpl.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using IXLAVO.FlatFileLogging;
using IXLAVO.FlatFileLogging.Query;
using MIPCommon;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.SharedTypes;
using MIPCommon.STUMessages.IPFast;
using Newtonsoft.Json;

namespace Processor
{
    /// <summary>
    /// The stand-in's event log: Write logs a record; every record written is kept, in the order written, and
    /// handed to the live queries.
    /// </summary>
    public static class ProcessorLog
    {
        private static readonly List<LogRecord> s_records = new List<LogRecord>();
        private static readonly List<LogQuery> s_live = new List<LogQuery>();

        static ProcessorLog()
        {
            Log.Init(new LogSettings { LogFolder = Path.Combine(Path.GetTempPath(), "Processor-log") });
            Log.CreateObserver(new LogFilterImpl { ShowHiddenFromUIFilter = true }).LogAdded += (sender, e) =>
            {
                lock (s_records)
                {
                    s_records.Add(e.Record);
                    foreach (LogQuery query in s_live)
                    {
                        query.Add(e.Record);
                        query.Flush();
                    }
                }
            };
        }

        /// <summary>Logs a record of the stand-in's work; one about an STU carries its client code, serial number and ID.</summary>
        public static void Write(ELogLevel level, string message, STU stu = null, EDirection direction = EDirection.Internal)
        {
            Write(level, message, stu, direction, "", "");
        }

        private static void Write(ELogLevel level, string message, STU stu, EDirection direction, string path, string rawData)
        {
            lock (s_records)
                Log.LogEvent(stu != null ? stu.ClientCodeString : null, stu != null ? stu.SerialNumber : "", level, direction, path, message,
                    rawData, "", "", "", stu != null ? stu.ID : Guid.Empty, EReportingFormat.None, EActionNames.None, "", "", "", "", "", "",
                    TimeZoneInfo.Local, false);
        }

        /// <summary>Logs each STU the store saves, with its states, and the dashboard's readings after each STU saved or removed.</summary>
        public static void Follow(DataStore store)
        {
            store.Saved += item =>
            {
                var stu = item as STU;
                if (stu == null)
                    return;
                Write(ELogLevel.STUProgrammingAlteration, string.Format("STU {0} saved: monitoring state {1}, online state {2}.",
                    stu.STUName, stu.MonitoringState, stu.OnlineState), stu);
                WriteReadings(store);
            };
            store.Deleted += (type, id) =>
            {
                if (type == typeof(STU))
                    WriteReadings(store);
            };
        }

        /// <summary>
        /// One STU state monitoring reading for each path available in a stored STU's plan: the enrolled STUs on it,
        /// online and not, as the dashboard reads them (the path's name or description, the counts as JSON).
        /// </summary>
        private static void WriteReadings(DataStore store)
        {
            var stus = store.Query(typeof(STU), null, null).Cast<STU>().Where(s => s.Plan != null).ToList();
            Func<STU, IEnumerable<IPFastMessage.Path>> paths = s => s.Plan.PathProfiles.Where(p => p.PathAvailible).Select(p => p.IpFastPath);
            foreach (var path in stus.SelectMany(s => paths(s)).Distinct().OrderBy(p => p))
            {
                var on = stus.Where(s => s.MonitoringState == EStuMonitoringState.Enrolled && paths(s).Contains(path)).ToList();
                var reading = new STUDashboardSummary { Path = path, TotalOnlineDevices = on.Count(s => s.OnlineState == ESTUOnlineState.Online) };
                reading.TotalOfflineDevices = on.Count - reading.TotalOnlineDevices;
                string name = path.GetDescription();
                Write(ELogLevel.STUStateMonitoring, string.Format("{0}: {1} online, {2} offline.", name, reading.TotalOnlineDevices,
                    reading.TotalOfflineDevices), null, EDirection.Internal, name, JsonConvert.SerializeObject(reading));
            }
        }

        /// <summary>Hands the query the records kept so far and, when it is live, each one written later.</summary>
        internal static void Attach(LogQuery query, bool live)
        {
            lock (s_records)
            {
                foreach (LogRecord record in s_records)
                    query.Add(record);
                if (live)
                    s_live.Add(query);
            }
        }

        internal static void Detach(LogQuery query)
        {
            lock (s_records)
                s_live.Remove(query);
        }
    }

    /// <summary>
    /// A query of the log: the records that pass its Params, in the order written, go out in batches on a worker
    /// thread, one batch at a time; a batch goes out only when it holds records.
    /// </summary>
    public abstract class LogQuery : ServiceObject
    {
        private readonly List<LogRecord> m_pending = new List<LogRecord>();
        private readonly object m_sending = new object();
        private LogFilterImpl m_filter;
        private bool m_aborted;

        public LogQueryParams Params { get; set; }

        protected void Start(bool live)
        {
            m_filter = new LogFilterImpl(Params);
            ProcessorLog.Attach(this, live);
        }

        internal void Add(LogRecord record)
        {
            if (!m_filter.ShouldHide(record))
                lock (m_pending)
                    m_pending.Add(record);
        }

        protected List<LogRecord> Take()
        {
            lock (m_pending)
            {
                var records = new List<LogRecord>(m_pending);
                m_pending.Clear();
                return records;
            }
        }

        internal void Flush()
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                lock (m_sending)
                {
                    var records = Take();
                    if (!m_aborted)
                        Deliver(records);
                }
            });
        }

        protected virtual void Deliver(List<LogRecord> records)
        {
        }

        public void Abort()
        {
            m_aborted = true;
            ProcessorLog.Detach(this);
        }

        public void Dispose()
        {
            Abort();
        }

        /// <summary>Calls each handler; a client that can't be reached ends the query.</summary>
        protected void Raise(Delegate handlers, EventArgs args)
        {
            if (handlers == null)
                return;
            foreach (Delegate each in handlers.GetInvocationList())
            {
                try
                {
                    each.DynamicInvoke(this, args);
                }
                catch (Exception)
                {
                    Abort();
                }
            }
        }
    }

    /// <summary>The records in chunks, then QueryCompleted; a live query goes on with each record written later.</summary>
    public class AsyncLogQuery : LogQuery, IAsyncLogQuery
    {
        private const int ChunkSize = 500;
        private readonly bool m_live;

        public AsyncLogQuery(bool live)
        {
            m_live = live;
        }

        public event EventHandler<LogMessagesDiscoveredEventArgs> LogMessageDiscovered;
        public event EventHandler QueryCompleted;

        public void Run()
        {
            Start(m_live);
            Flush();
        }

        protected override void Deliver(List<LogRecord> records)
        {
            for (int i = 0; i < records.Count; i += ChunkSize)
                Raise(LogMessageDiscovered, new LogMessagesDiscoveredEventArgs(records.GetRange(i, Math.Min(ChunkSize, records.Count - i))));
            if (!m_live)
                Raise(QueryCompleted, EventArgs.Empty);
        }
    }

    public class SyncLogQuery : LogQuery, ISynchronousLogQuery
    {
        public List<LogRecord> Execute()
        {
            Start(false);
            return Take();
        }
    }

    /// <summary>
    /// The index of the records (their count), then the pages asked for; records written later are added to the
    /// index and reported as they come.
    /// </summary>
    public class PagedListLogQuery : LogQuery, IPagedListLogQuery
    {
        private readonly List<LogRecord> m_index = new List<LogRecord>();
        private bool m_indexed;

        public event EventHandler<LogDataPageLoadedEventArgs> LogDataPageLoaded;
        public event EventHandler<LogMessageIndexLoadedEventArgs> LogMessageIndexLoaded;
        public event EventHandler<LogMessagesDiscoveredEventArgs> LogMessage_LiveAdded;

        public void Run()
        {
            Start(true);
            Flush();
        }

        protected override void Deliver(List<LogRecord> records)
        {
            lock (m_index)
                m_index.AddRange(records);
            if (!m_indexed)
            {
                m_indexed = true;
                Raise(LogMessageIndexLoaded, new LogMessageIndexLoadedEventArgs(m_index.Count, false));
            }
            else if (records.Count > 0)
                Raise(LogMessage_LiveAdded, new LogMessagesDiscoveredEventArgs(records));
        }

        public void BeginLoadRecords(int idx, int count)
        {
            ThreadPool.QueueUserWorkItem(delegate { Raise(LogDataPageLoaded, new LogDataPageLoadedEventArgs(idx, LoadRecords(idx, count))); });
        }

        public List<LogRecord> LoadRecords(int idx, int count)
        {
            lock (m_index)
                return m_index.Skip(idx).Take(count).ToList();
        }
    }

    public class MessageLog : ServiceObject, IMessageLog
    {
        public IAsyncLogQuery CreateLogQuery(LogQueryParams param, bool bLive)
        {
            return new AsyncLogQuery(bLive) { Params = param };
        }

        public ISynchronousLogQuery CreateSyncLogQuery(LogQueryParams param)
        {
            return new SyncLogQuery { Params = param };
        }

        public IPagedListLogQuery CreatePagedListLogQuery(LogQueryParams param)
        {
            return new PagedListLogQuery { Params = param };
        }
    }

    public partial class StuStateManager
    {
        /// <summary>The STU state monitoring readings written from the filter's From up to (not at) its To.</summary>
        public IEnumerable<LogRecord> GetSTUDashboardLogs(DashboardFilter filter)
        {
            return new SyncLogQuery { Params = new LogQueryParams { UtcFrom = filter.From, UtcTo = filter.To,
                SeverityFilter = new List<ELogLevel> { ELogLevel.STUStateMonitoring } } }.Execute();
        }
    }
}

/*
 * Remote paged log query that is controlled by Run and Abort. Pages and the message index arrive
 * through events, and live additions arrive through LogMessage_LiveAdded.
 */
using System;
using System.Collections.Generic;
using IXLAVO.FlatFileLogging;
using IXLAVO.FlatFileLogging.Query;
using IR.RPC;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface IPagedListLogQuery : IRemoteGlobalInterface, IEventGenerator, IDisposable
    {
        LogQueryParams Params { get; set; }

        event EventHandler<LogDataPageLoadedEventArgs> LogDataPageLoaded;
        event EventHandler<LogMessageIndexLoadedEventArgs> LogMessageIndexLoaded;
        event EventHandler<LogMessagesDiscoveredEventArgs> LogMessage_LiveAdded;

        void Run();
        void Abort();

        /// <summary>
        /// BeginLoadRecords returns nothing, while LoadRecords returns the LogRecord list for the
        /// same idx and count.
        /// </summary>
        void BeginLoadRecords(int idx, int count);
        List<LogRecord> LoadRecords(int idx, int count);
    }
}

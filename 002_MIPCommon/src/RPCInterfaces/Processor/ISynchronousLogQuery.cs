using System;
using System.Collections.Generic;
using IXLAVO.FlatFileLogging;
using IXLAVO.FlatFileLogging.Query;
using IR.RPC;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface ISynchronousLogQuery : IRemoteGlobalInterface, IEventGenerator, IDisposable
    {
        LogQueryParams Params { get; set; }

        /// <summary>
        /// Blocks the caller until the full result list is ready. Set Params first.
        /// </summary>
        List<LogRecord> Execute(); // happens in a thread, but the thread does not return untill its finished.

    }
}

using System;
using IXLAVO.FlatFileLogging.Query;
using IR.RPC;

namespace MIPCommon.RPCInterfaces.Processor
{
    /// <summary>
    /// Run executes Params, so set it first. Results come in chunks through LogMessageDiscovered
    /// until QueryCompleted fires. Dispose the query when done.
    /// </summary>
    public interface IAsyncLogQuery : IRemoteGlobalInterface, IEventGenerator, IDisposable
    {
        LogQueryParams Params { get; set; }

        event EventHandler<LogMessagesDiscoveredEventArgs> LogMessageDiscovered;
        event EventHandler QueryCompleted;

        void Run(); // start running the query and firing LogMessageDiscovered events (containing a chunk of results) until the whole query is done.
        void Abort(); // cancel the query before query completion, if it is currently running
    }
}

/*
 * Factory for remote log queries built from LogQueryParams; a query can be asynchronous
 * (optionally live), synchronous, or a paged list.
 */
using IXLAVO.FlatFileLogging.Query;
using IR.RPC;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface IMessageLog : IRemoteGlobalInterface
    {
        IAsyncLogQuery CreateLogQuery(LogQueryParams param, bool bLive);
        ISynchronousLogQuery CreateSyncLogQuery(LogQueryParams param);

        IPagedListLogQuery CreatePagedListLogQuery(LogQueryParams param);
    }
}

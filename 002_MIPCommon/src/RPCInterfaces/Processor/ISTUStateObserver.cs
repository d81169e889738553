/*
 * Remote observer of STU summaries that requests all of them and raises STUSummaryChanged events,
 * paired with a Throttled call for receiving more events.
 */
using System;
using IR.RPC;
using MIPCommon.SharedTypes;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface IStuStateObserver : IRemoteGlobalInterface
    {
        void RequestAllSummaries();

        event EventHandler<STUSummaryChangedEventArgs> STUSummaryChanged;

        [Throttled]
        void ReadyToReceiveMoreSTUSummaryChangedEvents();
    }
}

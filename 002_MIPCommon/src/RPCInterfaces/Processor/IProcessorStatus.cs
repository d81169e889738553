/*
 * Remote processor status interface that pairs a StatusChanged event with a RequestStatusChanged
 * call.
 */
using System;
using IR.RPC;
using MIPCommon.SharedTypes;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface IProcessorStatus : IRemoteGlobalInterface
    {
        event EventHandler<ProcessorStatusChangedEventArgs> StatusChanged;
        void RequestStatusChanged();
    }
}

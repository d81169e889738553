using System;
using System.Collections.Generic;
using IR.RPC;
using MIPCommon.Replication;
using MIPCommon.RPCInterfaces.Global;

namespace MIPCommon.RPCInterfaces.Processor
{
    /// <summary>
    /// Slave sequence: RequestSnapshot, wait for SnapshotCompleted, read GetCurrentSnapshot, then
    /// pull GetNextTransaction after each OnDBChanged.
    /// </summary>
    public interface IRedundancyMaster:IRemoteGlobalInterface
    {
        event EventHandler OnDBChanged; // slave should check for further replication data
        event EventHandler SnapshotCompleted; // slave start seed process
        void RequestSnapshot(); // slave requests
        IStreamedTransfer GetCurrentSnapshot();
        List<ReplicationUnit> GetNextTransaction(Guid dbStateID); // slave request the next/first transaction it hasn't got yet.
    }
}

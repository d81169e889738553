/*
 * Read-only start and last-receive times plus transmit and receive counts for one connection.
 */
using System;

namespace MIPCommon.RPCInterfaces.Processor
{
    /// <summary>Traffic figures of one client connection.</summary>
    public interface IConnectionDiagnostics
    {
        DateTimeOffset TimeStarted { get; }
        DateTimeOffset TimeLastReceived { get; }
        long TxCount { get; }
        long RxCount { get; }
    }
}

/*
 * Serializable records describing a remote connection: its connected flag, session Guid, user,
 * remote endpoint and diagnostics. ConnectionDiagnosticsInfo is one IConnectionDiagnostics holding
 * start and last-receive times and transmit and receive counters.
 */
using System;
using A;
using MIPCommon.Domain;

namespace MIPCommon.RPCInterfaces.Processor
{
    [Serializable]
    public class ConnectionInfo
    {
        public ConnectionInfo()
        {
        }

        /// <summary>
        /// Plain settable values with no validation or defaults beyond the type defaults.
        /// </summary>
        public bool IsConnected { get; set; }
        public Guid SessionID { get; set; }
        public DBUser User { get; set; }

        public IConnectionDiagnostics ConnectionDiagnostics { get; set; }

        public System.Net.EndPoint RemoteEndPoint { get; set; }
    }

    [Serializable]
    public class ConnectionDiagnosticsInfo : IConnectionDiagnostics
    {
        public ConnectionDiagnosticsInfo()
        {
        }

        public DateTimeOffset TimeStarted { get; set; }
        public DateTimeOffset TimeLastReceived { get; set; }
        public long TxCount { get; set; }
        public long RxCount { get; set; }
    }
}

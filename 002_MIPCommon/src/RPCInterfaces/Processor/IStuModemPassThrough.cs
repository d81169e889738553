/*
 * Remote raw data pipe to an STU modem that sends bytes, delivers received bytes through
 * ModemDataReceived, and signals closure through ConnectionClosed.
 */
using System;
using IR.RPC;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface IStuModemPassThrough : IRemoteGlobalInterface
    {
        string SerialNumber { get; }


        event EventHandler<ModemDataReceivedEventArgs> ModemDataReceived;
        event EventHandler<System.EventArgs> ConnectionClosed;

        void SendData(byte[] data);

        /// <summary>
        /// dropOtherConnections defaults to false; the returned result says whether the start
        /// succeeded or why it failed.
        /// </summary>
        EModemPassthroughStartCommandResult Start(bool dropOtherConnections = false);

        void Stop();
    }
}

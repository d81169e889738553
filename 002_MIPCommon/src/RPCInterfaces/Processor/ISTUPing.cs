/*
 * Remote STU ping that has Start and Stop and reports through Status events.
 */
using System;
using IR.RPC;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface ISTUPing : IRemoteGlobalInterface
    {
        event EventHandler<StuPingEventArgs> Status;

        void Start();
        void Stop();
    }
}

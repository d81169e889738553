using System;
using IR.RPC;

namespace MIPCommon.RPCInterfaces.Processor
{
    /// <summary>
    /// Progress events are the only channel for results. Abort ends the operation early.
    /// </summary>
    public interface IAsyncSTUOperation : IRemoteGlobalInterface
    {
        event EventHandler<AsyncSTUOperationEventArgs> Progress;

        void Start(); // called when attached
        void Abort(); // cancel the operation prior to normal completion.
    }
}

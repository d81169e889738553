using System;
using IR.RPC;

namespace MIPCommon.RPCInterfaces.Global
{
    /// <summary>
    /// Blocks are delivered only through BlockReceived, so handlers should be attached before Start
    /// is called.
    /// </summary>
    public interface IStreamedTransfer : IRemoteGlobalInterface
    {
        event EventHandler<BlockTransferEventArgs> BlockReceived;

        void Start(); // called when attached
        void Abort(); // tell block reader to stop - optional.
    }
}

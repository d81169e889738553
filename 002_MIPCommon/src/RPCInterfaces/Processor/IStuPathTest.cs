/*
 * Remote STU path test with a Start call that takes a bool flag, an Abort call, and Progress
 * events.
 */
using System;
using IR.RPC;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface IStuPathTest : IRemoteGlobalInterface
    {
        event EventHandler<PathTestEventArgs> Progress;

        void Start(bool bSetEnrolFlag);
        void Abort();
    }
}

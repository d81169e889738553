/*
 * Remote interface that returns one ConnectionInfo or a list of them, and closes a client by its
 * Guid.
 */
using System;
using System.Collections.Generic;
using IR.RPC;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface IClientSessionManager : IRemoteGlobalInterface
    {
        ConnectionInfo GetConnectionInfo();
        List<ConnectionInfo> GetConnectionInfoList();
        void CloseClient(Guid id);
    }
}

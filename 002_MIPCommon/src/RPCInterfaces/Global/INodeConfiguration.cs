/*
 * Remote interface through which a node reports its version, hostname, node type and local network
 * adapters, and through which its MIPConfiguration is read or replaced.
 */
using System;
using System.Collections.Generic;
using IR.RPC;
using MIPCommon.SystemConfiguration;

namespace MIPCommon.RPCInterfaces.Global
{
    public interface INodeConfiguration:IRemoteGlobalInterface
    {
        Version GetVersion();
        string GetHostname();
        ENodeType GetNodeType();
        MIPConfiguration Configuration { get; set; }
        List<NetworkAdapterInfo> GetLocalNetworkAdapters();
    }
}

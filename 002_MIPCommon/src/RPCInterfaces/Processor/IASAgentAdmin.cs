/*
 * Remote admin interface for AS Agents, keyed by Guid, that configures an agent, reads back its
 * config and SSH command parameters, starts SSH tunnelling, or removes the agent.
 */
using System;
using IR.RPC;
using MIPCommon.Domain;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface IASAgentAdmin : IRemoteGlobalInterface
    {
        void RemoveASAgent(Guid asAgentID); // uninstall an AS Agent end-to-end
        void ConfigureASAgent(ASAgentConfig asAgentConfig);
        void StartSshTunnelling(ASAgentSshCommandParameters aSAgentSshCommandParameters);
        ASAgentConfig GetASAgentConfig(Guid asAgentID);
        ASAgentSshCommandParameters GetASAgentSshCmdParams(Guid asAgentID);
    }
}

/*
 * Declares ten callbacks, one per agent message class, each taking the decoded message object,
 * including SSH commands and their responses.
 */
namespace MIPCommon.Comms.ASAgent
{
    public interface IASAgentMessageHandler
    {
        void OnAgentIdentify(AgentIdentify msg);
        void OnAgentStateNotify(ASStateNotify msg);
        void OnAgentMessageAck(ASMessageAck msg);
        void OnAgentStatusRequest(ASStatusRequest msg);
        void OnConfigSet(ASConfigSet msg);
        void OnStatusRequestResponse(ASStatusRequestResponse msg);
        void OnMsgXmit(ASMessageXmit msg);
        void OnAgentCtrlCmd(ASAgentCtrlCmd msg);
        void OnAgentSshCmd(ASSshCmd msg);
        void OnAgentSshCmdResponse(ASSshCmdResponse aSSshCmdResponse);
    }
}

/*
 * Panel command facet that carries a list of user name and password strings.
 */
namespace MIPCommon.STUMessages.IPFast.PanelCommands
{
    public interface IPCmdPanelGPRSAccount
    {
        string[] UserNamePasswordList { get; set; }
    }
}

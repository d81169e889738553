/*
 * Panel command facet that carries a list of SMS number strings.
 */
namespace MIPCommon.STUMessages.IPFast.PanelCommands
{
    public interface IPCmdPanelSMSNumbers
    {
        string[] SMSNumberList { get; set; }
    }
}

/*
 * Panel command facet that carries a client identity as an unsigned integer.
 */
namespace MIPCommon.STUMessages.IPFast.PanelCommands
{
    public interface IPCmdPanelClientIdentity
    {
        uint ClientIdentity { get; set; }
    }
}

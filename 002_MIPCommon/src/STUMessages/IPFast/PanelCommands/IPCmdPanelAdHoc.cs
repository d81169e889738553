/*
 * Panel command facet that carries ad hoc command text.
 */
namespace MIPCommon.STUMessages.IPFast.PanelCommands
{
    public interface IPCmdPanelAdHoc
    {
        string AdHocCommand { get; set; }
    }
}

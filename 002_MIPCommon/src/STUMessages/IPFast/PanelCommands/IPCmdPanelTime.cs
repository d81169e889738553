/*
 * Panel command facet that carries a single on time and a single off test time.
 */
namespace MIPCommon.STUMessages.IPFast.PanelCommands
{
    public interface IPCmdPanelTime
    {
        int OffTestTime { get; set; }
        int OnTestTime { get; set; }
    }
}

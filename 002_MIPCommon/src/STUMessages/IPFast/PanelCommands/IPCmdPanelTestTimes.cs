/*
 * Panel command facet that carries arrays of on and off test times.
 */
namespace MIPCommon.STUMessages.IPFast.PanelCommands
{
    public interface IPCmdPanelTestTimes
    {
        int[] OffTestTime { get; set; }
        int[] OnTestTime { get; set; }
    }
}

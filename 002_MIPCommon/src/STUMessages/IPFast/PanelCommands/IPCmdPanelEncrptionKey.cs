/*
 * Panel command facet that carries an encryption key as raw bytes.
 */
namespace MIPCommon.STUMessages.IPFast.PanelCommands
{
    public interface IPCmdPanelEncrptionKey
    {
        byte[] Key { get; set; }
    }
}

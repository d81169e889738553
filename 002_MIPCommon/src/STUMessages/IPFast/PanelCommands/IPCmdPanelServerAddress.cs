/*
 * Panel command facet that carries server IP endpoints and their count.
 */
using System.Net;

namespace MIPCommon.STUMessages.IPFast.PanelCommands
{
    public interface IPCmdPanelServerAddress
    {
        int GetAddressCount();
        IPEndPoint[] AddressList { get; set; }
    }
}

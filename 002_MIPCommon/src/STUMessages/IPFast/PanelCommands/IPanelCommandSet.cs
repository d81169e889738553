/*
 * Panel command set that lists the supported UI commands, creates a command by type, and parses a
 * buffer into commands or into a single ad hoc command.
 */
using System.Collections;

namespace MIPCommon.STUMessages.IPFast.PanelCommands
{
    public interface IPanelCommandSet
    {
        CommandType[] GetSupportedUICommandSet();
        IPCmdBase GetCommand(CommandType cmdType);

        ArrayList FromBuffer(byte[] buf, int offset, int maxOffset);
        IPCmdBase FromBufferAdHoc(byte[] buf, int offset, int maxOffset);
    }
}

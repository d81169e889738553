/*
 * Panel command that serializes itself, with optional separators, and validates itself. It also
 * exposes its parameters and flags whether it requests or assigns a value.
 */
namespace MIPCommon.STUMessages.IPFast.PanelCommands
{
    public interface IPCmdBase
    {
        CommandType Command { get; }

        int GetPacketSize();
        int ToBuffer(byte[] buf, int offset);
        int FromBuffer(byte[] buf, int offset, int maxOffset);
        int BufferStartOffset();
        string GetString();

        int ToBufferSeparator(byte[] buf, int offset);
        int GetSeparatorSize();

        string ValidateCommand();
        bool RequestValue { get; set; }
        bool AssignValue { get; set; }
        IPCmdAttribute[] Parameters { get; }
    }
}

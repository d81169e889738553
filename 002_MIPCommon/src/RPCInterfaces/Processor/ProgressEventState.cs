/*
 * Every Completed value has bit 0x80 set, while Running is 0.
 */
namespace MIPCommon.RPCInterfaces.Processor
{
    public enum ProgressEventState
    {
        Running = 0,
        Completed = 0x80,
        CompletedSuccess = 0x81,
        CompletedWarning = 0x82,
        CompletedFail = 0x84,
    }
}

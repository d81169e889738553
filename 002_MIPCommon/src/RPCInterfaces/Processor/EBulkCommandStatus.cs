/*
 * Status values for a bulk command; Idle is 0, the default.
 */
namespace MIPCommon.RPCInterfaces.Processor
{
    public enum EBulkCommandStatus
    {
        Idle,
        InProgress,
        Success,
        Fail
    }
}

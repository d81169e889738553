/*
 * Lists three receiver protocol versions, numbered 0 to 2 in declared order.
 */
namespace MIPCommon.Comms.Receiver
{
    public enum EProtocolVersion
    {
        FE3000,
        T4000,
        TV4000
    }
}

/*
 * Four input query states, numbered from Seal as 0.
 */
namespace MIPCommon.STUMessages.IPFast.Decoders
{
    public enum EInputQueryState
    {
        Seal,
        Alarm,
        Open,
        Closed
    }
}

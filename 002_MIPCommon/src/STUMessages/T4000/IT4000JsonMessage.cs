/*
 * T4000 message that also carries a settable JSON string.
 */
namespace MIPCommon.STUMessages.T4000
{
    public interface IT4000JsonMessage:IT4000Message
    {
        string JsonString { get; set; }
    }
}

/*
 * Values are fixed explicitly and are not in declaration order; none is 0.
 */
namespace MIPCommon.RS232
{
    public enum HSOutput
    {
        handshake = 2,
        gate = 3,
        online = 1,
        none = 0
    }
}

/*
 * Lists two connection types: Serial at 0, then IP at 1.
 */
namespace MIPCommon.Domain
{
    public enum ASConnectionType
    {
        Serial = 0,
        IP
    }
}

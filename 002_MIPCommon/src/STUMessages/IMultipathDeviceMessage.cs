/*
 * Marks a device message that records which IPFast path it uses.
 */
using MIPCommon.STUMessages.IPFast;

namespace MIPCommon.STUMessages
{
    public interface IMultipathDeviceMessage
    {
        IPFastMessage.Path Path { get; set; }
    }
}

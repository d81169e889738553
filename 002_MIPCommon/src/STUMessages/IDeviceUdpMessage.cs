/*
 * Multipath device message carried over UDP, with a direction flag, remote endpoint, receiver id,
 * timestamp and a bidirectional confirmation check.
 */
using System.Net;

namespace MIPCommon.STUMessages
{
    public interface IDeviceUdpMessage : IMultipathDeviceMessage
    {
        bool IsFromDevice { get; set; }
        EndPoint RemoteEndPoint { get; set; }
        uint ReceiverID { get; set; }
        uint TimeStamp { get; set; }
        bool IsBiDirectionalConfirmation();
    }
}

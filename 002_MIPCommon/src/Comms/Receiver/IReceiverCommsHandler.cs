/*
 * Declares one callback each for processor identify, processor accept and raw message transmit.
 */
namespace MIPCommon.Comms.Receiver
{
    public interface IReceiverCommsHandler
    {
        void OnProcessorIdentify(ProcessorIdentify msg);
        void OnProcessorAccept(ProcessorAccept msg);
        void OnRawMessageXmit(RawMessageXmit msg);
    }
}

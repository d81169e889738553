/*
 * Acknowledgement outcomes stored as a single byte, numbered from OK as 0 to AckDenied as 4.
 */
namespace IXLAVO.Skytunnel.SDK
{
    public enum AckTypes : byte
    {
        OK,
        NotOK,
        Unlicensed,
        NoReceiver,
        AckDenied
    }
}

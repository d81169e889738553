/*
 * Two connection states; Disconnected is 0, so it is the default value.
 */
namespace IXLAVO.Skytunnel.SDK
{
    public enum ConnectionStates
    {
        Disconnected,
        Connected
    }
}

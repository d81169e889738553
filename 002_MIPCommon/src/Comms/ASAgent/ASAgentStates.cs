/*
 * Enumerates agent authentication outcomes and connection states, from Stopped through error kinds
 * to SerialOK.
 */
namespace MIPCommon.Comms.ASAgent
{
    public enum EASAgentAuthState
    {
        None,
        Authenticated,
        NotAuthenticated
    }

    public enum EASConnectionState
    {
        Stopped,
        Connecting,
        SerialPortError,
        Timeout,
        MessageNak,
        SerialOK,
        StateUnknown
    }
}

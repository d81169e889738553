/*
 * Shared enums for subsystem status and type, change kinds, and login client types.
 */
namespace MIPCommon.SharedTypes
{
    /// <summary>
    /// Both this enum and ESubsystemType give None the value 0, so default-initialised fields equal
    /// None.
    /// </summary>
    public enum ESubsystemStatus
    {
        None = 0,
        Idle,
        Ok,
        Warning,
        Error,
        Timeout
    }

    public enum ESubsystemType
    {
        None = 0,
        ReplicationServer,
        ReplicationClient,
        DatabaseConnection,
        Logging,
        SMSConnector,
        MessageHandler,
        
        ReceiverConnectionHost,
        ReceiverConnection,
        ReceiverTask,
        ASDispatcher,
        ASAgent,
        SkyTunnelConnection,
        ClientConnectionManager,
        ClientConnection
    }

    /// <summary>
    /// ReplaceFullSet, Delete and SingleUpdateOrAdd equal Add, Remove and Update, so each pair
    /// compares equal, and ToString on such a value may return either name.
    /// </summary>
    public enum EChangeType
    {
        Add = 0,
        Remove = 1,
        Update = 2,
        // The names the client and the Processor use for the same changes.
        ReplaceFullSet = Add,
        Delete = Remove,
        SingleUpdateOrAdd = Update,
    }

    public enum LoginClientType
    {
        MIPClient = 0,
        SkyCommand = 1,
        SkyManager = 2
    }
}

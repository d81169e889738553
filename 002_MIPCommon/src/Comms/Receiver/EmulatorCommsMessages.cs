/*
 * Enumerates receiver message kinds and the results of a processor authenticating with a receiver.
 */
namespace MIPCommon.Comms.Receiver
{
    using System.ComponentModel;
    using ExtensionMethods;

    public enum EReceiverMessage
    {
        None,
        ProcessorIdentify,
        ProcessorIdentifyAck,
        RawMessageXmit
    }

    /// <summary>
    /// The Description strings give each rejection reason readable text; None has no description
    /// and is 0, the default for an unset value.
    /// </summary>
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum EReceiverAuthenticationStatus
    {
        None,
        [Description("Authenticated Successfully")]
        Authenticated,
        [Description("Processor Not Authorized To Connect")]
        NotAuthorizedToConnect,
        [Description("Processor Not known by Receiver")]
        UnknownProcessor,
        [Description("The requested client code prefix does not match the Receiver node's configuration")]
        BadClientCodePrefix,
        [Description("Host not known by Receiver")]
        UnknownHost
    }
}

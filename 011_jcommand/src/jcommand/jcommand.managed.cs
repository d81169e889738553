/*
 * Enums shared by the command layer: StatusType supplies the tags for the status classes, and the
 * rest list control actions, update kinds and Wi-Fi modes, all numbered from 0 in declaration
 * order.
 */
using jcommon;
using IR;
using Newtonsoft.Json;
using jmonitoring_database;

namespace jcommand
{
    /// <summary>
    /// Each member's integer becomes a StructInfo KindOfEnum tag on a Status subclass, so appending
    /// keeps existing tags while inserting or reordering shifts them.
    /// </summary>
    public enum StatusType
    {
        System,
        Input,
        Gsm,
        Ethernet,
        Multipath,
        Skytunnel,
        Panel,
        Misc,
        PathTest,
        AllAux,
        SimulatedSms,
        Watchdog,
        FwareUpdate,
        Router,
        GsmIp,
        Host,
        NonVolatile,
        Event,
        Wifi
    }

    public enum SysControl
    {
        SystemReboot,
        ResetCounts,
        RestartInterface,
        DbaseDefault,
        TriggerMultipath,
        DisconnectMultipath,
        TestReport,
        ResetInputs,
        DbaseCommit,
        TriggerSkytunnelComms,
        DisconnectSkytunnelComms,
        ClearAlternateGsmAuth,
        ClearAreaCache,
        ClearAlarmSequence,
        TriggerSerialPassthrough,
        UntriggerSerialPassthrough,
        TriggerUpdownPassthrough,
        ShutdownCommsPaths,
        ReinstateCommsPaths,
        ClearSystemPassword,
        ClearSingleSimInfo,
        FactoryDefault
    }

    public enum UpdateType
    {
        Full,
        AppOnly
    }

    public enum WifiConfig
    {
        Disabled,
        Hotspot,
        ClientPersonal,
        ClientEnterprise
    }
}

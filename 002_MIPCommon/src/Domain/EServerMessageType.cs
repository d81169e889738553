/*
 * Numbers server message types in blocks: None is 0, alarm types start at 1, system types at
 * 1000001, license types at 2000001 and STU-generated types at 4000001. Within a block, values
 * follow implicitly from the first member, so a new type belongs at the end of its block.
 */
namespace MIPCommon.Domain
{
    public enum EServerMessageType
    {
        None = 0,

        // Alarm Types
        LossOfPoll = 1,
        /// <summary>
        /// Continues from LossOfPoll = 1, so this member is 2 and RepeatPathWarnWifi, the last
        /// alarm type, is 23.
        /// </summary>
        RepeatLossOfPoll,
        ServiceRequired,
        PathChangedEthernet,
        PathChangedGPRS1,
        PathChangedGPRS2,
        PathChangedSkyTunnel,
        PathWarnEthernet,
        PathWarnGPRS1,
        PathWarnGPRS2,
        PathWarnSkyTunnel,
        RepeatPathWarnEthernet,
        RepeatPathWarnGPRS1,
        RepeatPathWarnGPRS2,
        RepeatPathWarnSkyTunnel,
        AlarmOutOfSequence,
        StuUnenrolled,
        SerialNumberChanged,
        InstallerAccessStarted,
        InstallerAccessStopped,
        PathChangedWifi,
        PathWarnWifi,
        RepeatPathWarnWifi,

        // System Types
        NetworkAlarm = 1000001,
        /// <summary>
        /// The system block runs from NetworkAlarm at 1000001 to MessageQuarantined at 1000008.
        /// </summary>
        ProcessorMastershipChanged,
        ProcessorTrouble,
        ReceiverTrouble,
        InternalError,
        ResourceError,
        ReceivedUnknownSTUMessage,
        MessageQuarantined,

        // License Types
        NoDongle = 2000001,
        /// <summary>
        /// LicenseExpired is 2000002, so LicenseExpireInN equals 2000002 + N, for example
        /// LicenseExpireIn10 = 2000012.
        /// </summary>
        LicenseExpired,
        LicenseExpireIn1,
        LicenseExpireIn2,
        LicenseExpireIn3,
        LicenseExpireIn4,
        LicenseExpireIn5,
        LicenseExpireIn6,
        LicenseExpireIn7,
        LicenseExpireIn8,
        LicenseExpireIn9,
        LicenseExpireIn10,

        // STU Response
        STUGenerated_Reset = 4000001,
        /// <summary>
        /// The block runs from STUGenerated_Reset at 4000001 to STUGenerated_Keypad2_Comms at
        /// 4000028.
        /// </summary>
        STUGenerated_ProgrammingChange,
        STUGenerated_Panic,
        STUGenerated_LowBattery,
        STUGenerated_BatteryTest,
        STUGenerated_Power,
        STUGenerated_Test,
        STUGenerated_Lostalarms,
        STUGenerated_Armed,
        STUGenerated_PanelFail,
        STUGenerated_RFHardware,
        STUGenerated_RFRegistration,
        STUGenerated_RFLowSignalStrength,
        STUGenerated_RFProblems,
        STUGenerated_GPRSRegistration,
        STUGenerated_PSTNLineVoltsLow,
        STUGenerated_PSTNLink,
        STUGenerated_PSTNProblems,
        STUGenerated_NetworkHardware,
        STUGenerated_NetworkOnline,
        STUGenerated_NetworkProblems,
        STUGenerated_ExternalHardware,
        STUGenerated_AlarmPanelSerialConnectionProblems,
        STUGenerated_AlarmPanelSerialConnectionFailed,
        STUGenerated_AlarmPanelSubstitutionAlarm,
        STUGenerated_Keypad1_Comms,
        STUGenerated_EventRejected,
        STUGenerated_Keypad2_Comms
    }
}

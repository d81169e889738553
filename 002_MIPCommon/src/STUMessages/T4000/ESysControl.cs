namespace MIPCommon.STUMessages.T4000
{
    /// <summary>
    /// Values are implicit, so position is the number: inserting or reordering shifts every later
    /// member. For example, ClearSingleSimInfo is 22. Unused members still hold their slots.
    /// </summary>
    public enum ESysControl
    {
        WatchdogReset,
        ResetCounts,
        RestartInterface,
        DbaseDefault,
        TriggerMipGprsComms,        // not used by us
        ShutdownMipGprsComms,       // not used by us
        TestReport,
        ResetInputs,
        DbaseCommit,
        TriggerSkytunnelComms,      // not sent by us, but can be received
        UntriggerSkytunnelComms,    // not sent by us, but can be received
        DisconnectSkytunnelComms,
        ClearAlternateGsmAuth,      // not supported by us - would have triggered skt login, so superceded.
        ResetMipState,              // inserted for completeness in T4000 SysControl protocol - no use in mipSOURCE as of v4.4
        ClearAreaCache,
        ClearAlarmSequence,
        TriggerSerialPassthrough,
        UntriggerSerialPassthrough,
        TriggerUpdownPassthrough,
        ShutdownCommsPaths,         // all paths / all network interfaces/sockets die fast
        ReinstateCommsPaths,        // all paths reinstate
        ClearSystemPassword,        // On T5000 we get this - clear all passwords including installer password, put it back to default installer password.
        ClearSingleSimInfo
    }
}

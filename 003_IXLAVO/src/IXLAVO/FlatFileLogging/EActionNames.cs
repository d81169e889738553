namespace IXLAVO.FlatFileLogging
{
    /// <summary>
    /// EActionNames
    /// </summary>
    public enum EActionNames
    {
        /// <summary>
        /// The numeric values may be stored in log files, so existing values must not be
        /// renumbered.
        /// </summary>
        None = 0,
        AreaArm = 1,
        AreaDisarm = 2,
        UnexpectedAreaArm = 3,
        UnexpectedAreaDisarm = 4,
        AreaNotArmedYet = 5,
        AreaNotDisarmedYet = 6,
        IntruderAlarm = 7,
        IntruderAlarmRestore = 8,
        SystemAlarm = 9,
        SystemAlarmRestore = 10,
        DoorAccess = 11,
        DoorAccessDenied = 12

    }
}

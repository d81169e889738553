/*
 * Enumerates the actions a log entry can record, such as area arming, alarms and restores, door
 * access and zone changes. Each value is set explicitly, so reordering the members does not change
 * their numbers.
 */
namespace IXLAVO.FlatFileLogging
{
    /// <summary>
    /// EActionNames
    /// </summary>
    public enum EActionNames
    {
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
        DoorAccessDenied = 12,
        EventLogged = 13,
        EventRestored = 14,
        SetClosed = 15,
        UnsetOpened = 16,
        EN_OPENED = 17,
        EN_CLOSED = 18,
        InputAlarm = 19,
        InputRestore = 20,
        PointAlarm = 21,
        PointRestore = 22,
        ZoneOpened = 23,
        ZoneClosed = 24

    }
}

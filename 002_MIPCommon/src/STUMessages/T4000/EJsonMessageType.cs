/*
 * Kinds of T4000 JSON message; None is 0, which marks an unset value.
 */
namespace MIPCommon.STUMessages.T4000
{
    public enum EJsonMessageType
    {
        None = 0,
        Alarm = 1,
        Command= 2,
        Response = 3,
        AlarmResponse = 4
    }
}

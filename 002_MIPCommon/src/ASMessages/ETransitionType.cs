/*
 * Enumerates event transition kinds, from None at 0 up to Closing at 7.
 */
namespace MIPCommon.ASMessages
{
    public enum ETransitionType
    {
        None,
        Alarm = 1,
        Restore = 2,
        AlarmRestorePair = 3,

        Tamper = 4,
        Isolate = 5,

        Opening = 6,
        Closing = 7
    }
}

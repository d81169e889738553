/*
 * T4000 JSON alarm that builds its own alarm response object.
 */
namespace MIPCommon.STUMessages.T4000
{
    public interface IT4000JsonAlarm:IT4000JsonMessage
    {
        IT4000JsonAlarmResponse CreateResponse();
    }
}

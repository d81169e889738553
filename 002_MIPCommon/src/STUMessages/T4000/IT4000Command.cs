/*
 * T4000 JSON command that can produce another command as its reply.
 */
namespace MIPCommon.STUMessages.T4000
{
    public interface IT4000Command:IT4000JsonMessage, ISTUCommand
    {
        IT4000Command RespondWithCommand();
    }
}

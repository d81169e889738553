/*
 * Two command outcomes; Fail is set to zero, so default(CommandResults) is Fail.
 */
namespace IXLAVO.Skytunnel.SDK
{
    public enum CommandResults
    {
        Fail = 0,
        Success
    }
}

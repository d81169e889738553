/*
 * Request body with no members, so only its type distinguishes it.
 */
namespace IXLAVO.SkyCommand.DTO
{
    public class LogoutRequest
    {        
    }
}

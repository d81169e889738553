/*
 * Groups the user name, user PIN and tunnel password for authentication; all are optional strings.
 */
using IXLAVO.SkyCommand.Client.Rest;

namespace IXLAVO.Skytunnel.SDK
{
    public class SkytunnelAuthenticationParameters
    {
        public string? UserName { get; set; }
        public string? UserPIN { get; set; }
        public string? SkytunnelPassword { get; set; }
    }
}

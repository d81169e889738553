namespace IXLAVO.SkyCommand.DTO
{
    /// <summary>
    /// When linked to Mobile App - RLSkyTunnel converted timestamp into a URL to launch that controls Inception
    /// 
    /// 
    /// this timestamp would be encrypted and signed and probably include the userID/userName and expiry + 1 use only
    /// Called an "ExternalCredential"
    /// 
    /// When a link is clicked,
    /// "/device/redirect?bundle={hex of encrypted external credential}
    /// 
    /// and this maps the external credential to the user account so they can use to interact with their system
    /// until use expires, and then they would be told that they need to generate a new one 
    /// 
    /// 
    /// 
    /// SkyCommand.Controllers.ControllerExternalLink.Redirect 
    /// </summary>
    public class RedirectToDeviceRequest
    {
        /// <summary>
        /// Serial of the device to redirect to.
        /// </summary>
        public string Serial { get; set; }
    }

    /// <summary>
    /// URL is the launch target; IsOnline and FoundKnownInstance report the lookup outcome.
    /// </summary>
    public class RedirectToDeviceResponse
    {
        public string URL { get; set; }
        public bool IsOnline { get; set; }
        public bool FoundKnownInstance { get; set; }
    }
}

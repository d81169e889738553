/*
 * Per-user settings for one device: the user's permission level plus any stored token and PIN.
 */
using System;

namespace IXLAVO.SkyCommand.DTO
{
    public class UserDeviceSetting
    {
        public Guid Device_ID { get; set; }
        public WebUserDeviceAuthority DeviceSpecificPermissionMask { get; set; }
        public String InceptionToken { get; set; }
        public String PIN { get; set; }
    }
}

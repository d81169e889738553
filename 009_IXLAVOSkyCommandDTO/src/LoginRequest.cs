/*
 * Login body with credentials, client device and app details, a push notification ID and EULA
 * acceptance, and it implements the ISkipCsrfValidation interface.
 */
using System;

namespace IXLAVO.SkyCommand.DTO
{
    public class LoginRequest : ISkipCsrfValidation
    {
        public String UserName { get; set; }

        public String Password { get; set; }

        public String DeviceName { get; set; }

        public String AppVersion { get; set; }

        public String Platform { get; set; }

        public String PushNotificationID { get; set; }

        public bool AcceptedEULA { get; set; }

        public String SoftwareVersion { get; set; }
    }
}

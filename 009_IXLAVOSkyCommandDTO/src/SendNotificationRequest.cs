/*
 * Notification messages: one to a device by ID, one to a user by push or email with a title and
 * UTC and local times, and a reply carrying a code, plus a PUK lookup by SIM ICCID.
 */
using System;
using IXLAVO.SkyCommand.DTO;

namespace IXLAVO.SkyCommand.DTO
{
    public class SendNotificationRequest
    {
        public Guid DeviceID { get; set; }
        public String Message { get; set; }
    }

    public class SendUserNotificationRequest
    {
        /// <summary>
        /// Push is 0 and Email is 2, and no member has the value 1, so the numbers are not
        /// consecutive.
        /// </summary>
        public enum MessageTypes
        {
            Push = 0,
            Email = 2
        }

        public MessageTypes MessageType { get; set; }

        public String DeviceSerial { get; set; }
        public bool IgnoreSourceSerial { get; set; }

        public Guid UserID { get; set; }                

        public String Title { get; set; }

        public String Message { get; set; }

        public DateTimeOffset  MessageTimeUTC { get; set; }
        public DateTimeOffset MessageTimeLocal { get; set; }
    }

    public class SendUserNotificationResponse
    {
        /// <summary>
        /// OK is 0, so a reply whose code was never set reads as OK.
        /// </summary>
        public enum ResponseCodes
        {
            OK = 0,
            UserNotFound = 1,
            DeviceNotFound = 2,
            Unlicensed = 3,
            Failed = 4
        }

        public ResponseCodes ResponseCode { get; set; }
        public String Message { get; set; }
    }

    public class SIMPUKRequest
    {
        public String ICCID { get; set; }
    }

    public class SIMPUKResponse
    {
        public String PUK { get; set; }
    }
}

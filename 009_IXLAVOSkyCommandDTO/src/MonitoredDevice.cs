/*
 * Messages for managing monitored devices. MonitoredDeviceInfo describes one device: its SIMs, its
 * firmware, up to two connected panels and its monitoring state. Several requests pair it with a
 * processor ID to update, enrol or report the deletion of a device. Other request and reply pairs
 * look up a device ID or device info by serial, list, associate and disassociate users, and send
 * plan notifications, with outcomes reported through flags such as Found, Success and
 * DeviceNotFound, or through a message string.
 */
using System;
using System.Collections.Generic;

namespace IXLAVO.SkyCommand.DTO
{
    public class MonitoredDeviceInfo
    {
        /// <summary>
        /// The parameterless constructor leaves all strings null and IsT4000X false, while the
        /// other constructor sets all four properties in one call.
        /// </summary>
        public class ConnectedPanelInfo
        {
            public String Serial { get; set; }
            public String Info { get; set; }
            public String Model { get; set; }
            public Boolean IsT4000X { get; set; }

            public ConnectedPanelInfo()
            {
            }

            public ConnectedPanelInfo(String panelSerialNumber, String panelInfoStr, String panelModel, Boolean panelIsT4000X)
            {
                Serial = panelSerialNumber;
                Info = panelInfoStr;
                Model = panelModel;
                IsT4000X = panelIsT4000X;
            }
        }

        /// <summary>
        /// Numbered 0 to 4 in declaration order, so NeverEnrolled is the monitoring state a new
        /// MonitoredDeviceInfo starts with.
        /// </summary>
        public enum MonitoringStates
        {
            NeverEnrolled,
            EnrolPending,
            Enrolled,
            Suspended,
            UnEnrolled
        }

        public Guid MipDeviceID { get; set; }

        public String SerialNumber { get; set; }

        public String DeviceName { get; set; }

        public String PollPlanCode { get; set; }

        public String DataPlanCode { get; set; }

        public Guid BureauID { get; set; }

        public String ClientCode { get; set; }

        public String ICCID_SIM1 { get; set; }

        public String ICCID_SIM2 { get; set; }

        public String FirmwareVersion { get; set; }

        /// <summary>
        /// Both panel slots start null and stay null unless assigned.
        /// </summary>
        public ConnectedPanelInfo Panel1 { get; set; }

        public ConnectedPanelInfo Panel2 { get; set; }

        public String GSMModemType { get; set; }

        public String GSMNetworkType { get; set; }

        public String GSMFirmwareVersion { get; set; }

        public MonitoringStates MonitoringState { get; set; }
        public String SkyCommandUserName { get; set; }
    }

    public class UpdateDeviceInfoRequest
    {
        public Guid ProcessorID { get; set; }

        public MonitoredDeviceInfo DeviceInfo { get; set; }
    }

    /// <summary>
    /// SkyCommandUserName appears both here and inside DeviceInfo; they are separate fields, and
    /// nothing in this class keeps them equal.
    /// </summary>
    public class EnrolDeviceRequest
    {
        public Guid ProcessorID { get; set; }

        public MonitoredDeviceInfo DeviceInfo { get; set; }

        public String SkyCommandUserName { get; set; }
    }

    public class EnrolDeviceResponse
    {
        public Guid NewDeviceID { get; set; }

        public bool Success { get; set; }

        public String FailureReason { get; set; }
    }             

    public class PlanNotificationInfo
    {
        public String BillingCode { get; set; }
        public String PlanName { get; set; }
    }

    /// <summary>
    /// The plan and the data pack use the same PlanNotificationInfo shape, and either one may be
    /// left null.
    /// </summary>
    public class PostSkyPlanNotificationRequest
    {
        public String Serial { get; set; }
        public Guid ProcessorID { get; set; }

        public PlanNotificationInfo PlanNotificationInfo { get; set; }
        public PlanNotificationInfo DataPackNotificationInfo { get; set; }
    }

    public class PostSkyDeletedSTUNotificationRequest
    {
        public Guid ProcessorID { get; set; }

        public MonitoredDeviceInfo DeviceInfo { get; set; }
    }

    public class GetDeviceID
    {
        public String SerialNumber { get; set; }
    }

    /// <summary>
    /// Found reports whether a device matched; ID alone cannot tell, since a Guid that was never
    /// set is Guid.Empty.
    /// </summary>
    public class DeviceID
    {
        public Guid ID { get; set; }

        public bool Found { get; set; }
    }

    public class GetDeviceInfo
    {
        public Guid ProcessorID { get; set; }

        public String SerialNumber { get; set; }
    }

    public class DeviceInfoResult
    {
        /// <summary>
        /// Explicit values keep each number fixed if members are reordered. PermissionDenied sits
        /// apart from the 0 to 9 range of the billing states, and NewConnection, as 0, is the
        /// default.
        /// </summary>
        public enum DeviceBillingStates
        {
            NewConnection = 0,
            InForRepair = 1,
            Charge = 2,
            Demo = 3,
            Test = 4,
            NoCharge = 5,
            Suspended = 6,
            SuspendPending = 7,
            CancelPending = 8,
            Cancelled = 9,
            PermissionDenied = 32767
        }

        public bool DeviceNotFound { get; set; }

        public bool DeviceInYourCentralStation { get; set; }

        public bool CanBeEnrolled { get; set; }

        public DeviceModelTypes DeviceType { get; set; }

        public DeviceBillingStates BillingState { get; set; }

        public String SerialNumber { get; set; }

        public String Version { get; set; }

        public String Message { get; set; }

        public String PlanCode { get; set; }

        public String PrimaryPhoneNumber { get; set; }

        public String BackupPhoneNumber { get; set; }

        public String PrimarySIMSerial { get; set; }

        public String BackupSIMSerial { get; set; }

    }

    public class GetAssociatedUsersRequest
    {
        public Guid ProcessorID { get; set; }

        public String DeviceSerialNumber { get; set; }
    }

    /// <summary>
    /// Users has no initializer, so it is null unless assigned.
    /// </summary>
    public class GetAssociatedUsersResponse
    {
        public List<UserInfo> Users { get; set; }
    }

    public class UserInfo
    {
        public String UserName { get; set; }

        public String EmailAddress { get; set; }

        public String FirstName { get; set; }

        public String LastName { get; set; }

        public bool HasPIN { get; set; }
    }

    public class AssociateUserToDeviceRequest
    {
        public String DeviceSerialNumber { get; set; }

        public String EmailAddress { get; set; }

        public Guid ProcessorID { get; set; }
        
        /// <summary>
        /// ChangePIN travels with PIN, but nothing in this class ties them together, so PIN may be
        /// set while ChangePIN is false.
        /// </summary>
        public bool ChangePIN { get; set; }

        public String PIN { get; set; }
    }

    public class GenericStringResponse
    {
        public string Message { get; set; }
    }

    public class DisassociateUserFromDeviceRequest
    {
        public String DeviceSerialNumber { get; set; }

        public String EmailAddress { get; set; }

        public Guid ProcessorID { get; set; }
    }

    public class PhotographDTO
    {
        public Guid ID { get; set; }

        public String Name { get; set; }

        public String Metadata { get; set; }

        /// <summary>
        /// Raw image bytes, held in memory as one whole array.
        /// </summary>
        public Byte[] ImageData { get; set; }
    }
}

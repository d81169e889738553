/*
 * Message and contract types exchanged about SkyTunnel instances and devices: connection and bulk
 * status events, link and registration requests with their results, and enums that give shared
 * numeric codes and display text. The one type with real logic builds URLs for a SkyTunnel
 * instance from its lowercased region domain name, its port numbers and its local IP address. To
 * invoke a device service, GetUrlToInvokeService first gets a host through GetHostUrl. That host
 * is the plain-http internal proxy when an internal request is asked for and a local IP is known,
 * and the public HTTPS URL otherwise. It then appends the path built by the static
 * GetUrlPathAndQueryStringForDeviceService and resolves the two with Uri. Several enums give two
 * names to one value or use non-contiguous numbers, so stored or sent values must keep their
 * explicit numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace IXLAVO.SkyCommand.DTO
{

    public class AlarmRoutesResponse
    {
        /// <summary>
        /// Starts Routes as an empty list, so a response with no routes holds an empty collection
        /// rather than null.
        /// </summary>
        public AlarmRoutesResponse()
        {
            Routes = new List<AlarmRoute>();
        }
        public List<AlarmRoute> Routes { get; set; }
    }

    public class AlarmRoute
    {
        public string SerialNumber { get; set; }
        /// <summary>
        /// Unlike the list properties elsewhere in this file, this one has no initializer, so it is
        /// null until something assigns it.
        /// </summary>
        public List<Guid> AlarmProcessorIDs { get; set; }
    }


    public class DeviceConnected
    {
        public string SerialNumber { get; set; }
        public Guid SkyTunnelID { get; set; }
    }

    public class DeviceDisconnected
    {
        public string SerialNumber { get; set; }
        public Guid SkyTunnelID { get; set; }
    }

    public class BulkDeviceOnline
    {
        public Guid SkyTunnelID { get; set; }
        /// <summary>
        /// Starts as an empty list, so a sender can Add serials straight away without a null check.
        /// </summary>
        public List<string> OnlineSerials { get; set; } = new List<string>();
    }

    public class BulkDeviceOffline
    {
        public Guid SkyTunnelID { get; set; }
        public List<string> OfflineSerials { get; set; } = new List<string>();
    }

    public class BulkDeviceStatusResponse
    {
        public string LastError { get; set; }
        /// <summary>
        /// Starts empty, so an empty list together with a null LastError reads as every serial
        /// updated.
        /// </summary>
        public List<string> FailedToUpdateSerials { get; set; } = new List<string>();
    }

    /// <summary>
    /// Carries the same four properties as SkytunnelStarted.
    /// </summary>
    [Obsolete]
    public class SkytunnelStarted_MultiSkytunnels
    {
        public string RegionSpecificDomainName { get; set; }
        public bool IsStandAloneInstance { get; set; }
        public string LocalIPAddress { get; set; }
        public int LocalProxyHttpPort { get; set; }
    }

    public class SkytunnelStarted
    {
        public string RegionSpecificDomainName { get; set; }
        public bool IsStandAloneInstance { get; set; }
        public string LocalIPAddress { get; set; }
        public int LocalProxyHttpPort { get; set; }
    }

    /// <summary>
    /// Describes one SkyTunnel instance and turns its domain, ports and local IP into device,
    /// HTTPS, tech-support, proxy and service URLs.
    /// </summary>
    public class SkyTunnelInstanceDetails
    {
        public Guid SkyTunnelInstanceId { get; set; }
        public string InstanceName { get; set; }

        private string _RegionSpecificDomainName;
        /// <summary>
        /// The setter strips every trailing slash and lowercases, so "Region.Example.com//" is
        /// stored as "region.example.com". Null stays null through both the setter and the getter.
        /// </summary>
        public string RegionSpecificDomainName { get { return _RegionSpecificDomainName?.ToLower(); } set { _RegionSpecificDomainName = value?.TrimEnd('/').ToLower(); } }
        public int InstanceSpecificDevicePortNumber { get; set; }
        public int InstanceSpecificHttpsPortNumber { get; set; }

        public int InstanceSpecificProxyHttpPortNumber { get; set; }

        public DateTime LastHeartbeatUtc { get; set; }

        /// <summary>
        /// A flag to tell people that the skytunnel is running on isolation mode.
        /// i.e. they can only support their own region.
        /// A skytunnel client that runs in a different region can be useful to some people, for some debugging purposes
        /// </summary>
        public bool IsStandAloneInstance { get; set; }

        /// <summary>
        /// Returned with heartbeat messages. Can be used by services to talk to the Skytunnel directly
        /// </summary>
        public string LocalIPAddress { get; set; }

        public override string ToString()
        {
            // Leaves out the proxy port, the local IP and the heartbeat time, so two instances
            // that differ only in those fields print the same.
            return string.Format("Instance ID [{0}], Name [{1}], Region [{2}], Device Port [{3}], HTTPS Port [{4}]",
                SkyTunnelInstanceId, InstanceName, RegionSpecificDomainName, InstanceSpecificDevicePortNumber, InstanceSpecificHttpsPortNumber);
        }

        public string GetInstanceSpecificDeviceUrl()
        {
            return string.Format("https://{0}:{1}", RegionSpecificDomainName, InstanceSpecificDevicePortNumber);
        }

        public string GetInstanceSpecificHttpsUrl()
        {
            //return https port url without device port number.
            return string.Format("https://{0}:{1}", RegionSpecificDomainName, InstanceSpecificHttpsPortNumber);
        }

        public string GetInstanceSpecificTechsupportUrl()
        {
            // Built on the HTTPS port with a fixed dashboard path, and not through GetHostUrl, so
            // it never points at the internal proxy.
            return string.Format("https://{0}:{1}/techsupport/dashboard", RegionSpecificDomainName, InstanceSpecificHttpsPortNumber);
        }

        public string GetInternalProxyUrl()
        {
            if (string.IsNullOrEmpty(LocalIPAddress))
            {
                throw new InvalidOperationException("No Local IP Address known for instance " + InstanceName);
            }
            // Plain http on the proxy port, in contrast to the https URLs built from the domain
            // name.
            return string.Format("http://{0}:{1}", LocalIPAddress, InstanceSpecificProxyHttpPortNumber);
        }

        /// <summary>
        /// Chooses between the internal proxy and the public HTTPS URL; every URL that
        /// CombineUrlPathAndQueryStringWithInstanceUrl and the five-argument GetUrlToInvokeService
        /// build starts here.
        /// </summary>
        public string GetHostUrl(bool internalRequest = false)
        {
            //Internal call from SkyCommandServices that is running on the same host as this skytunnel instance
            if (internalRequest && !string.IsNullOrEmpty(LocalIPAddress))
            {
                return GetInternalProxyUrl();
            }
            return GetInstanceSpecificHttpsUrl();
        }

        /// <summary>
        /// Maps exactly three device types to service types; every other DeviceType, T4000 and
        /// Premier included, ends in the ApplicationException. No segments or query are passed, so
        /// the resulting path always ends in "/".
        /// </summary>
        public string GetUrlToInvokeService(DeviceType deviceType, string serial)
        {

            if (deviceType == DeviceType.InceptionController)
            {
                return GetUrlToInvokeService(AliasBasedServiceType.InceptionWebInterface, serial);
            }
            if (deviceType == DeviceType.T4000Pro)
            {
                return GetUrlToInvokeService(AliasBasedServiceType.Tv4kWebInterface, serial);
            }
            if (deviceType == DeviceType.IntegritiSoftware)
            {
                return GetUrlToInvokeService(AliasBasedServiceType.IntegritiSkycommand, serial);
            }

            throw new ApplicationException(string.Format("Unsupported {0}", deviceType));

        }

        public string GetUrlToInvokeService(
            AliasBasedServiceType enServiceType,
            string serialOrSericeAlias,
            string[] urlSegments = null,
            string query = null,
            bool internalRequest = false)
        {
            // The base holds only scheme, host and port, so the relative path built below resolves
            // directly under the root.
            var hostUrl = GetHostUrl(internalRequest);
            var baseUri = new Uri(hostUrl);
            var urlPath = GetUrlPathAndQueryStringForDeviceService(enServiceType, serialOrSericeAlias, urlSegments, query);
            // Uri resolution against the base. A path from
            // GetUrlPathAndQueryStringForDeviceService carries the serial or alias as its second
            // part, for example "{section}/ABC123/".
            var uri = new Uri(baseUri, urlPath);
            return uri.ToString();
        }
        /// <summary>
        /// Resolves a caller-supplied path and query against the chosen host. A leading "/" or none
        /// gives the same result, because the base path is the root.
        /// </summary>
        public string CombineUrlPathAndQueryStringWithInstanceUrl(string pathAndQuery, bool internalRequest = false)
        {
            var uri = new Uri(new Uri(GetHostUrl(internalRequest)), pathAndQuery);
            return uri.ToString();
        }

        /// <summary>
        /// Static and stateless: it uses only its arguments and the URL section that GetUrlSection
        /// gives for the service type.
        /// </summary>
        public static string GetUrlPathAndQueryStringForDeviceService(
            AliasBasedServiceType enServiceType,
            string serialOrServiceAlias,
            string[] urlSegments = null,
            string query = null)
        {
            var servicePathInUrl = enServiceType.GetUrlSection();

            string urlPath = servicePathInUrl + "/" + serialOrServiceAlias;
            // Segments at indexes 0 to 2 are always skipped, and only indexes from 3 on are
            // copied. For ["a","b","c","api","status"] the path becomes
            // "{section}/ABC123/api/status" with no trailing slash. A null array, or one with
            // three or fewer items, gives "{section}/ABC123/" instead.
            if (urlSegments != null && urlSegments.Length >= 4)
            {
                for (int i = 3; i < urlSegments.Length; i++)
                {
                    urlPath += "/" + urlSegments[i];
                }
            }
            else
            {
                urlPath += "/";
            }

            // The query is appended as given, so the caller must include the leading "?". With no
            // segments and query "?x=1" the result is "{section}/ABC123/?x=1".
            if (query != null)
            {
                urlPath += query;
            }
            return urlPath;
        }
    }

    public class LastKnownSkyTunnelInstance
    {
        public bool IsOnline { get; set; }
        public DateTime LastStateChangeUtc { get; set; }
        public SkyTunnelInstanceDetails InstanceDetails { get; set; }
        /// <summary>
        /// Takes its own copy of the instance details, so later changes to the passed object do not
        /// change this record. A null instance throws NullReferenceException.
        /// </summary>
        public LastKnownSkyTunnelInstance(SkyTunnelInstanceDetails instance,
            bool bOnline, DateTime lastStateChangeUtc)
        {
            // LastHeartbeatUtc is not copied, so the copy keeps default(DateTime). The region name
            // passes through the setter again, which is harmless because trimming and lowercasing
            // an already clean value changes nothing.
            InstanceDetails = new SkyTunnelInstanceDetails()
            {
                SkyTunnelInstanceId = instance.SkyTunnelInstanceId,
                InstanceName = instance.InstanceName,
                RegionSpecificDomainName = instance.RegionSpecificDomainName,
                InstanceSpecificDevicePortNumber = instance.InstanceSpecificDevicePortNumber,
                InstanceSpecificHttpsPortNumber = instance.InstanceSpecificHttpsPortNumber,
                InstanceSpecificProxyHttpPortNumber = instance.InstanceSpecificProxyHttpPortNumber,
                IsStandAloneInstance = instance.IsStandAloneInstance,
                LocalIPAddress = instance.LocalIPAddress
            };
            IsOnline = bOnline;
            LastStateChangeUtc = lastStateChangeUtc;
        }
    }

    public class GetAllLiveSkytunnelInstances
    {
        public string RegionSpecificDomainName { get; set; }
    }

    public class SkytunnelHeartbeat
    {
        public Guid SkyTunnelInstanceId { get; set; }
    }


    [Obsolete]
    public class LastKnownSkytunnelRequest_MultiSkytunnels
    {
        public string Serial { get; set; }
    }

    public class LastKnownSkytunnelRequest
    {
        public string Serial { get; set; }
    }

    public class LinkUserToDeviceRequest
    {
        public string Serial { get; set; }
        public string SkyCommandUsername { get; set; }
        public string Token { get; set; }
        public string HumanName { get; set; }
        public string DeviceName { get; set; }
        public DeviceFamilies DeviceFamiliy { get; set; }
        /// <summary>
        /// Defaults to true, so a request built without setting this asks for creation.
        /// </summary>
        public bool CreateIfNotExists { get; set; } = true;
    }

    public class LinkUserToDeviceResponse
    {
        public Guid ID { get; set; }
        public bool OK { get; set; }
        public bool UsedWasCreated { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class UnLinkUserFromDeviceRequest
    {
        public string Serial { get; set; }
        public string SkyCommandUsername { get; set; }
    }

    public class UnLinkUserFromDeviceResponse
    {
        public bool OK { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class IntegritiSoftwareRegistrationRequest
    {
        public string SkytunnelServicePath { get; set; }
        public string ServiceProviderIdentifier { get; set; }
        public string Version { get; set; }
        public string Name { get; set; }
    }

    public class IntegritiSoftwareRegistrationResult
    {
        public bool Succeeded { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// Warning and Disabled take the implicit values 1 and 2. Okay shares 0 with Active, so the
    /// name that ToString returns for 0 is not defined; compare values, not names.
    /// </summary>
    public enum ActivationStatus
    {
        Active = 0,
        Warning,
        Disabled,
        ForceAlwaysActive = 3,
        ForceAlwaysDisabled = 4,
        NewPendingAccount = 5,        
        Okay = Active,
    }


    /// <summary>
    /// Values are implicit, from 0 to 6. The service type chooses the URL section used in
    /// GetUrlPathAndQueryStringForDeviceService, so reordering members changes the numbers that get
    /// stored or sent.
    /// </summary>
    public enum AliasBasedServiceType
    {
        None,
        InceptionWebInterface,
        Tv4kWebInterface,
        IntegritiSoftwareWebInterface,
        IntegritiSoftwareXmlAPI,
        IntegritiSkycommand,
        GenericWebServer,
    }

    public enum AuthEntityTypes
    {
        CentralStation = 0,
        EndUser,
        Dealer,
        IRAdmin
    }

    public enum BillingMode
    {
        None,
        MonthlyInArrears,
        QuarterlyInAdvance,
        MonthlyInAdvance,
        Transition_QtrInAdv_ToMnthInAdv,
    }

    public enum BusinessType
    {
        GenericUnknown = 0,
        CentralStation = 1,
        Dealer = 2,
    }

    public enum DeviceFamilies
    {
        None = 0,
        T4000 = 1,
        FE3K = 2,
        Inception = 3,
        Securenet = 4,
        IntegritiController = 5,
        IntegritiSoftware = 6,
    }

    /// <summary>
    /// Shares many names with DeviceType but not the numbers: InceptionController is 10 here and 5
    /// there, T4000Pro is 21 here and 35 there. Converting between the two enums must go by name,
    /// not by casting.
    /// </summary>
    public enum DeviceModelTypes
    {
        NoneOrUnknown = 0,
        Premier = 1,
        Serial = 2,
        OmniLink = 3,
        ELink = 4,
        GLink = 5,
        T4000 = 6,
        T4000Lite = 7,
        T4000SAPOL = 8,
        GenericSkyTunnelDevice = 9,
        InceptionController = 10,
        ResEngIGM = 11,
        ResEngHelix = 12,
        IntegritiSC = 13,
        IntegritiAC = 14,
        InfinitiSC = 15,
        InfinitiAC = 16,
        InfinitiSC_Class5 = 17,
        InfinitiAC_Class5 = 18,
        T4000UltraLite = 19,
        T4000X = 20,
        T4000Pro = 21,
    }

    /// <summary>
    /// Values jump from 5 to 8 and from 15 to 30, and T4000WELDAVEL shares 32 with T4000SAPOL. Only
    /// InceptionController, T4000Pro and IntegritiSoftware are accepted by GetUrlToInvokeService.
    /// </summary>
    public enum DeviceType
    {
        Premier = 0,
        Serial = 1,
        OmniLink = 2,
        ELink = 3,
        GLink = 4,
        InceptionController = 5,
        ResEngIGM = 8,
        ResEngHelix = 9,
        IntegritiSC = 10,
        IntegritiAC = 11,
        InfinitiSC = 12,
        InfinitiAC = 13,
        InfinitiSC_Class5 = 14,
        InfinitiAC_Class5 = 15,

        T4000 = 30,     // 0x0000001E
        T4000Lite = 31, // 0x0000001F
        T4000SAPOL = 32, // 0x00000020
        T4000WELDAVEL = T4000SAPOL,
        T4000UltraLite = 33, // 0x00000021
        T4000X = 34, // 0x00000022
        T4000Pro = 35,

        IntegritiSoftware = 40,
    }

    /// <summary>
    /// The Description texts are display labels; the implicit values run 0 to 5 in the order
    /// declared.
    /// </summary>
    public enum EFirmwareDownloadVia
    {
        [Description("Auto")]
        Default = 0,
        [Description("Ethernet")]
        Ethernet,
        [Description("Primary SIM")]
        GPRS1,
        [Description("Backup SIM")]
        GPRS2,
        [Description("Skytunnel")]
        SkyTunnel,
        [Description("Wifi")]
        Wifi
    }

    /// <summary>
    /// Values are explicit, from 0 to 7; the Description text is the label shown for each method.
    /// </summary>
    public enum EPanelCommsMethod
    {
        [Description("DorteVio Serial Protocol")]
        ConceptHL = 0,

        [Description("Securitel Protocol")]
        Sectel = 1,

        [Description("Dialler Capture")]
        DiallerCap = 2,

        [Description("Legacy Concept GSM Protocol")]
        LegacyHL = 3,

        [Description("Dialler Capture - Ademco Fast")]
        DiallerCapAdemcoFast = 4,

        [Description("Tecom Serial Protocol")]
        TecomSerial = 5,

        [Description("Paradox Serial Protocol")]
        ParadoxSerial = 6,
        [Description("CSV / IP")]
        CSV_IP = 7
    }

    public enum ESingleSimSelection
    {
        [Description("Auto (recommended)")]
        Auto = 0,

        [Description("SIM 1")]
        Sim1 = 1,

        [Description("SIM 2")]
        Sim2 = 2,
    }

    /// <summary>
    /// StandBy is 2, a third state beside enrolled and unenrolled.
    /// </summary>
    public enum EnrolledState
    {
        Unenrolled = 0,
        Enrolled = 1,
        StandBy = 2
    }

    public enum EntityIcons
    {
        Unknown = 0,
        Alarm,
        Hourglass,
        Armed,
        Disarmed,
        DoorOpen,
        DoorClosed,
        On,
        Off,
        Tamper,
        Isolated,
        Sealed
    };

    /// <summary>
    /// The last four names share values with On, Off, Armed and Disarmed, so 3 is both Armed and
    /// IsAlarmSet.
    /// </summary>
    public enum EntityStates
    {
        Unknown = 0,    // STATE_UNKNOWN
        Error,          // STATE_ERROR
        Disarmed,       // STATE_DISARMED
        Armed,          // STATE_ARMED
        On,             // STATE_ON
        Off,            // STATE_OFF
        Sealed,         // STATE_SEALED
        Alarm,          // STATE_ALARM
        Tamper,         // STATE_TAMPER
        Isolated,       // STATE_ISOLATED
        IsOn = On,
        IsOff = Off,
        IsAlarmSet = Armed,
        IsAlarmUnsetAndTroubleFree = Disarmed,
    };



    /// <summary>
    /// Any is 1 and sits between None and the concrete types, so it is not a bit that combines with
    /// them.
    /// </summary>
    public enum EntityTypes
    {
        None = 0, // ENTITY_TYPE_NONE
        Any,      // ENTITY_TYPE_ANY
        Output,   // ENTITY_TYPE_OUTPUT
        Area,     // ENTITY_TYPE_AREA
        Door,     // ENTITY_TYPE_DOOR
        Input,    // ENTITY_TYPE_INPUT
    }

    /// <summary>
    /// Exposes a string-keyed dictionary of T through a single read-only Value property.
    /// </summary>
    public interface ILazyNameDtoGetter<T>
    {
        Dictionary<string, T> Value { get; }
    }


    /// <summary>
    /// Values are explicit and not contiguous: 0 to 16, then 255, 0x100 and 2577. Code must use the
    /// members rather than assume a range. Only some members carry a Description.
    /// </summary>
    public enum IPFastMessagePath
    {


        [System.ComponentModel.Description("")]
        InvalidPath = 0x100,

        HDLC_Serial = 0,

        PSTN_Direct = 1,

        [System.ComponentModel.Description("Skytunnel")]
        SKY_TUNNEL = 2,

        Path_3 = 3,

        GSM_Direct = 4,

        GSP_ISP = 5,

        [System.ComponentModel.Description("GPRS Primary")]
        GPRS = 6,

        [System.ComponentModel.Description("GPRS Backup")]
        GPRS_2 = 7,

        [System.ComponentModel.Description("Ethernet")]
        TenBaseT = 8,

        Path_9 = 9,

        Path_10 = 10,

        Path_11 = 11,

        Path_12 = 12,

        Path_13 = 13,

        Path_14 = 14,

        SMS = 15,

        [System.ComponentModel.Description("Wifi")]
        WIFI = 16,

        Path_255 = 255,

        [System.ComponentModel.Description("All Paths")]
        AllPaths = 2577
    }

    public enum LoginResults
    {
        None = 0,
        InvalidCredentials,
        InvalidVersion,
        InternalError,
        Valid
    }



    /// <summary>
    /// corresponds to panel comms methods
    /// </summary>
    public enum MIPPanelConnectionTypes
    {
        [Description("Dialer Capture")]
        Dialler = 0,

        [Description("DorteVio Serial")]
        Serial = 1,

        [Description("Tecom Serial")]
        TecomSerial = 2,

        [Description("CSV IP")]
        CSV_IP = 3
    }

    /// <summary>
    /// None is 999 with an empty Description, well clear of the 0 to 5 run of real formats.
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionTypeConverter))]
    public enum MIPReportingFormats
    {
        [Description("Contact ID")]
        ContactID = 0,

        [Description("IRfast")]
        IRFast = 1,

        [Description("IRfast with Text")]
        IRFastText = 2,

        [Description("Integriti IRfast")]
        IRFast_Integriti = 3,

        [Description("Integriti IRfast with Text")]
        IRFastText_Integriti = 4,

        [Description("Contact ID with Text")]
        ContactIDText = 5,

        [Description("")]
        None = 999,
    }

    /// <summary>
    /// Implicit values 0 to 4; the Description gives the column header text.
    /// </summary>
    public enum ManagedDeviceColumn
    {

        [Description("Client Code")]
        ClientCode,

        [Description("Central Station")]
        CentralStation,

        [Description("Dealer")]
        Dealer,

        [Description("Bureau")]
        Bureau,

        [Description("Poll Plan")]
        PollPlan
    }


    public enum PageTypes
    {
        None = 0,
        Login,
        ItemList,
        DeviceOptionsPage,
        EntityControl,
        Review,
        GoToURL,
        SelectBusiness,
    }
    public enum PaymentMode
    {
        Manual = 0,
        Stripe = 1,
        AccountsDisabled = 2,
    }

    public enum Region
    {
        Australia = 0,
        NZ = 1,
        Europe = 2,
        UnitedStates = 3,
        Canada = 4
    }

    /// <summary>
    /// Each member is a distinct bit, so permissions combine with "|". For example, DeviceEnrol |
    /// DeviceControl is 9, and a check like (p &amp; DeviceControl) != 0 tests a single right.
    /// </summary>
    [Flags]
    public enum RolePermissions
    {
        None = 0,
        DeviceEnrol = 1,
        DeviceUserAssociations = 2,
        DeviceEditDetails = 4,
        DeviceControl = 8,
        DeviceSubscriptions = 16,
        BusinessUsers = 32,
        BusinessRoleEdit = 64,
        BusinessPayments = 128,
        SkyCommandActions = 256,
        SkyCommandZoneAreaNames = 512,
        IRAdmin = 1024,
        STUDashboard=2048,
        BusinessEditDetails = 4096,
        BusinessUnits = 8192
    }
    /// <summary>
    /// Values are 0, 2 and 5 to 9 with gaps, so stored values must keep these exact numbers; the
    /// Display Name is the label.
    /// </summary>
    public enum STUBillingState
    {
        [Display(Name = "New Connection")]
        NewConnection = 0,

        [Display(Name = "Charge")]
        Charge = 2,

        [Display(Name = "No Charge")]
        NoCharge = 5,

        [Display(Name = "Suspended")]
        Suspended = 6,

        [Display(Name = "Suspend Pending")]
        SuspendPending = 7,

        [Display(Name = "Cancel Pending")]
        CancelPending = 8,

        [Display(Name = "Cancelled")]
        Cancelled = 9,
    }

    public enum SecurenetInterfaceGatewayTypes
    {
        Helix = 0,
        IGM_Paradox,
        IGM_NX,
        IGM_DSC,
        IGM_Concord4,
        IGM_Vista
    }


    /// <summary>
    /// Bits 0x20 and 0x80 to 0x400. There is no member for 0, so "no notifications" has no name.
    /// ReceiveDeviceEmailNotifications | ReceiveDeviceOnlineOfflineNotifications is 0x480.
    /// </summary>
    [Flags]
    public enum WebUserAuthority
    {
        



        ReceiveDataUsageEmailNotifications = 0x20,

        ReceiveDeviceEmailNotifications = 0x80,
        ReceiveBillPlanEmailNotifications = 0x100,
        ReceiveUserEmailNotifications = 0x200,
        ReceiveDeviceOnlineOfflineNotifications = 0x400,

    }

    /// <summary>
    /// These are the powers you have in each device
    /// We just do basic and master for now
    /// </summary>
    [Flags]
    public enum WebUserDeviceAuthority
    {
        Basic = 0, // 0x00000000
        Master = 1 // 0x00000001
    }

    /// <summary>
    /// Values are 0, 1 and 3; 2 has no name.
    /// </summary>
    public enum WebUserState
    {
        Unverified = 0,
        Verified = 1,
        Disabled = 3,
    }


}

/*
 * Cached description of an enrolled device, combining its database and processor identities,
 * billing limits, enrolment state and lazily loaded name tables. The zone, area and user name
 * dictionaries read through ILazyNameDtoGetter objects supplied by SetNames, so SetNames must be
 * called before any of them is read. Derived properties turn DeviceType into a display string, a
 * device family and web-interface support. ToDTO projects the record into a DeviceDTO.
 */
using System;
using System.Diagnostics;

namespace IXLAVO.SkyCommand.DTO
{
    [DebuggerDisplay("{ToDebugString()}")]
    public class CachedDeviceInfo
    {
        public Guid IDInDB { get; set; }
        /// <summary>
        /// Alias of IDInDB. ToDTO sends this database ID, while IDInProcessor becomes the DTO's
        /// RemoteID.
        /// </summary>
        public Guid ID
        {
            get { return IDInDB; }
        }

        public Guid IDInProcessor { get; set; }
        public string Serial { get; set; }
        public string SerialNumber
        {
            get
            {
                return Serial;
            }
        }

        public string Name { get; set; }
        public DeviceType DeviceType { get; set; }
        /// <summary>
        /// Only the two multi-word types get spaced names; every other type uses its enum member
        /// name.
        /// </summary>
        public string DeviceTypeStr
        {
            get
            {
                switch (DeviceType)
                {
                    case DeviceType.IntegritiSoftware:
                        return "Integriti Software";
                    case DeviceType.InceptionController:
                        return "Inception Controller";
                    default:
                        return DeviceType.ToString();
                }
            }
        }
        /// <summary>
        /// Recomputed from DeviceType through DeviceCapabilities on every read, so it always
        /// matches the current DeviceType.
        /// </summary>
        public DeviceFamilies DeviceFamily
        {
            get { return DeviceCapabilities.ConvertDeviceTypeToFamily(DeviceType); }
        }
        public Guid CentralStationID { get; set; }
        public Guid DealerID { get; set; }
        public Boolean CanSendNotifications { get; set; }

        /// <summary>
        /// Used to identify this device's claimed feature plan.
        /// </summary>
        public string SkyCommandBillingCode { get; set; }

        public int BillingCodeMaxUsers { get; set; }

        public int BillingCodeMaxNotifications { get; set; }

        public int DeviceMaxUsers { get; set; }

        public int DeviceMaxNotifications { get; set; }

        public bool MaxNotificationsExceeded { get; set; }

        /// <summary>
        /// Static, so the value is shared by all instances rather than held per device.
        /// </summary>
        public static int DefaultMaxUsers { get; set; }

        public static int DefaultMaxNotifications { get; set; }

        

        public EnrolledState EnrolState { get; set; }

        public STUBillingState BillingState { get; set; }

        /// <summary>
        /// Null until SetNames runs; reading ZoneNames before then throws NullReferenceException.
        /// The same holds for the area and user name fields.
        /// </summary>
        private ILazyNameDtoGetter<ZoneNameDTO> _zoneNames;
        public System.Collections.Generic.Dictionary<string, ZoneNameDTO> ZoneNames
        {
            get { return _zoneNames.Value; }
        }

        private ILazyNameDtoGetter<AreaNameDTO> _areaNames;
        public System.Collections.Generic.Dictionary<string, AreaNameDTO> AreaNames
        {
            get { return _areaNames.Value; }
        }

        private ILazyNameDtoGetter<PanelUserNameDTO> _panelNames;
        public System.Collections.Generic.Dictionary<string, PanelUserNameDTO> UserNames
        {
            get { return _panelNames.Value; }
        }

        public string SkytunnelServicePath { get; set; }

        public void SetNames(ILazyNameDtoGetter<ZoneNameDTO> zones,
            ILazyNameDtoGetter<AreaNameDTO> areas,
            ILazyNameDtoGetter<PanelUserNameDTO> panels)
        {
            _zoneNames = zones;
            _areaNames = areas;
            _panelNames = panels;
        }

        /// <summary>
        /// T4000Pro is the only type accepted by name; any other type qualifies only when its
        /// family is Inception.
        /// </summary>
        public bool HasWebInterface
        {
            get
            {
                switch(DeviceType)
                {
                    case DeviceType.T4000Pro:
                        return true;
                    default:
                        break;
                }

                // else 
                return DeviceFamily == DeviceFamilies.Inception;
            }
        }

        public string ClientCode { get; set; }

        public string GSMNetworkType { get; set; }
        public string MonitoringStation { get; set; }

        public string Version { get; set; }

        public string Notes { get; set; }

        public string GSMNetworkTypeInUse { get; set; }
        public string MyDevicesOnClickURL { get; set; }
        public string UserHasMasterAccessForDevice { get; set; }
        public string UnenrolLink { get; set; }
        public string Dealer { get; set; }
        public string Bureau { get; set; }
        public Guid BureauID { get; set; }
        public string PollPlan { get; set; }
        public string DevicePingLink { get; set; }

        public string ToDebugString()
        {
            return Serial + " " + Name;
        }

        /// <summary>
        /// A null or empty SkytunnelServicePath falls back to Serial. Example: Serial "ABC123" with
        /// no service path gives SkytunnelServicePath "ABC123".
        /// </summary>
        public DeviceDTO ToDTO()
        {
            return new DeviceDTO
            {
                ID = this.ID,
                Name = this.Name,
                Serial = this.Serial,
                DeviceType = DeviceType,
                SkytunnelServicePath = String.IsNullOrEmpty(SkytunnelServicePath) ? Serial : SkytunnelServicePath,
                Version = this.Version,
                RemoteID = this.IDInProcessor,
                RLClientCode = this.ClientCode
            };
        }


    }
}

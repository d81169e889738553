using System.Linq;

namespace IXLAVO.SkyCommand.DTO
{
    /// <summary>
    /// Static lookup tables that map device types to families and family capability lists;
    /// DeviceDTO reads every capability flag from here.
    /// </summary>
    public static class DeviceCapabilities
    {
        /// <summary>
            /// Skytunnel device types from Skycommand's perspective
            /// Not same as database device type - but near enough that Skycommand feels comfortable integrating 
            /// Skycommand has simplified versions since it doesn't always care too much about CID Logic 
            /// the grouping here along with "DeviceFamilies" in MIPConstants/*.cs and 'DeviceType' are used in implicit 
            /// bundling so that Skytunnel<->Device connections are optimal 
            /// 
            /// Devices are grouped together when controlled together and groups are usd for connection
            /// for email or SMS management
            /// 
            /// since T4000 need comn/ full processorconfiguration but gsm controller (ancient fe3000) can get away with bare minimum,
            /// SkytunnelHub can decide from this grouping to send 
            /// a full EProcessorConfiguration or an ETerminalConfiguration
            /// </summary>
            public static readonly DeviceType[] SkyTunnelDeviceTypes;

        /// <summary>
        /// Pure SMS devices 
        /// </summary>
        public static readonly DeviceType[] NonSkyTunnelDeviceTypes = new[]
            {
                DeviceType.ELink,
                DeviceType.GLink,
                DeviceType.OmniLink,
                DeviceType.Premier,
                DeviceType.Serial,
            };

        /// <summary>
        /// notifications and floor plans ... but no sms or email delivery - still implicitly bundled into the 
        /// SkyCommand.DTO.DTO.DeviceFamilies.Inception 
        /// 
        /// 
        /// grouping 
        /// </summary>
        public static readonly DeviceType[] ResEngDeviceTypes = new[]
            {
                DeviceType.ResEngHelix,
                DeviceType.ResEngIGM
            };

        /// <summary>
        /// Grouping - will get alarm messages from comn comport command, or monitoring command.
        /// Get tunnel connections as well! 
        /// 
        /// the "T4000Pro" is the operational unit -versus the diagnostic unit - 
        /// both get DeviceFamily of T4000 for bundling
        /// </summary>
        public static readonly DeviceType[] T4000DeviceTypes = new[]
            {
                DeviceType.T4000,
                DeviceType.T4000Lite,
                DeviceType.T4000WELDAVEL,
                DeviceType.T4000UltraLite,
                DeviceType.T4000X,
                DeviceType.T4000Pro
            };

        /// <summary>
        /// Can send notifications 
        /// </summary>
        public static readonly DeviceType[] In_BLANK_iti_DeviceTypes = new[]
            {
                DeviceType.IntegritiAC,
                DeviceType.IntegritiSC,
                DeviceType.InfinitiAC,
                DeviceType.InfinitiSC,
                DeviceType.InfinitiAC_Class5,
                DeviceType.InfinitiSC_Class5,
            };
        /// <summary>
        /// Presents as a computer server/client 
        /// </summary>
        public static readonly DeviceType[] In_BLANK_iti_SoftwareTypes = new[]
            {
                DeviceType.IntegritiSoftware,
            };

        /// <summary>
        /// Things that have IP35 or 8 doors or thereabouts that group together for useful 
        /// friendly message delivery (email e.g.)
        /// </summary>
        public static readonly DeviceType[] DevicesThatHaveDoors =
        T4000DeviceTypes.Union(In_BLANK_iti_DeviceTypes.Union(In_BLANK_iti_SoftwareTypes)).Union(
            new[]
                {
                    DeviceType.InceptionController,
                    ResEngDeviceTypes[0],
                    ResEngDeviceTypes[1],
                    DeviceType.IntegritiSoftware
                }).ToArray();


        /// <summary>
        /// This gets compiled based on the 'DeviceFamilies' array 
        /// 
        /// different devices are grouped together as skydns endpoints and skypusher port destinations,
        /// and in inceptions case, they will receive events on a notification/ smtp/ http level
        /// 
        /// T4000 receive alarms , probably disarms too. Has 7 or 3 outputs, depending on board type
        /// definitely gets the relays event, which are RelayStates, FE3000 doens't
        /// FE3000 only gets SMS 
        /// Irs, Ifulls, PEs 
        /// </summary>
        public static readonly DeviceFamilies[] PushNotificationCapableDevices = new[]
            {
                DeviceFamilies.T4000,
                DeviceFamilies.FE3K,
                DeviceFamilies.Inception,
                DeviceFamilies.IntegritiSoftware,
            };

        /// <summary>
        /// Should be named device grouping ... not meant to be internal/ private/not for the UI 
        /// if it is sent to the UI, its just the group that you would break the SkyDNS endpoints and skycommand tunnels into 
        /// </summary>
        public static readonly DeviceFamilies[] RouterCapableDevices = new[]
            {
                DeviceFamilies.T4000,
            };

        /// <summary>
        /// as above, bundling mechanism
        /// </summary>
        public static readonly DeviceFamilies[] DiagnosticCapableDevices = new[]
            {
                DeviceFamilies.T4000,
                DeviceFamilies.FE3K,
            };

        /// <summary>
        /// Can do things from SMS, from central 
        /// </summary>
        public static readonly DeviceFamilies[] ControlCapableDevices = new[]
            {
                DeviceFamilies.T4000,
                DeviceFamilies.FE3K,
                DeviceFamilies.Inception,
            };

        /// <summary>
        /// Able to have mananged remotely 
        /// </summary>
        public static readonly DeviceFamilies[] SkyCommandEditProcessorFields = new[]
            {
                DeviceFamilies.T4000,
                DeviceFamilies.IntegritiController,
                DeviceFamilies.Inception,
            };

        /// <summary>
        /// Init static 
        /// </summary>
        static DeviceCapabilities()
        {
            // Every DeviceType value not listed in NonSkyTunnelDeviceTypes goes here, so a new
            // enum member becomes a sky tunnel type by default.
            SkyTunnelDeviceTypes = System.Enum.GetValues(typeof(DeviceType))
                .Cast<DeviceType>()
                .Where(o => !NonSkyTunnelDeviceTypes.Contains(o))
                .ToArray();


        }

        /// <summary>
        /// Get number of outputs for a device type 
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int GetOutputCount(DeviceType type)
        {   

            // The 3-output boards; the plain T4000, T4000WELDAVEL and unknown types fall through
            // to 1.
            if (type == DeviceType.T4000UltraLite
                || type == DeviceType.T4000Lite 
                || type == DeviceType.T4000Pro
                )
                return 3;

            // T4000X gives 9 outputs.
            if (type == DeviceType.T4000X)
                return 9;

            if (type == DeviceType.OmniLink)
                return 2;

            // Default for every type not listed above, including the base T4000.
            return 1;

        }

        /// <summary>
        /// Based on device groups above, setup event observer, event logger, friendly message wrapping, 
        /// skydns bundling, etc. 
        /// </summary>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        public static DeviceFamilies ConvertDeviceTypeToFamily(DeviceType deviceType)
        {
            // The order matters only where a type appears in more than one list; the lists are
            // checked top down and the first match wins.
            if (NonSkyTunnelDeviceTypes.Contains(deviceType))
                return DeviceFamilies.FE3K;
            // ResEng types map to Securenet, so IsInception is false for them even though they are
            // listed among door devices.
            if (ResEngDeviceTypes.Contains(deviceType))
                return DeviceFamilies.Securenet;
            if (T4000DeviceTypes.Contains(deviceType))
                return DeviceFamilies.T4000;
            if (deviceType == DeviceType.InceptionController)
                return DeviceFamilies.Inception;
            if (In_BLANK_iti_DeviceTypes.Contains(deviceType))
                return DeviceFamilies.IntegritiController;
            if (In_BLANK_iti_SoftwareTypes.Contains(deviceType))
                return DeviceFamilies.IntegritiSoftware;
                

            // Types in no list give None, which fails every capability check.
            return DeviceFamilies.None;
        }

    }

    /// <summary>
    /// Describes a firmware package sent to a device, with its hash and source file.
    /// </summary>
    public class FirmwareUpdate
    {
        /// <summary>
        /// Custom firmware . not connected to smartpath stuff - based on file paths of zips 
        /// </summary>
        public EFirmwareDownloadVia DownloadVia { get; set; }

        /// <summary>
        /// sha 256 signed hash 
        /// </summary>
        public byte[] FirmwareHash { get; set; }

        /// <summary>
        /// Zip file containing PCSPxxx.exe or 4kxxxx_xxx.txt etc extracted and programmed  
        /// </summary>
        public string SkytunnelFileName { get; set; }

        /// <summary>
        /// smartpath withdrawn 
        /// </summary>
        public IPFastMessagePath Path { get; set; }
    }
}

using System;
using System.Linq;

namespace IXLAVO.SkyCommand.DTO
{
    /// <summary>
    /// Basic device info 
    /// </summary>
    public class DeviceDTO
    {
        /// <summary>
        /// Device GUID 
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// Remote device GUID on Skytunnel - since Skycommand has a duplicate databse that is just a subset
        /// so that data transfer between skytunnel<->skycommand is minimal 
        /// </summary>
        public Guid RemoteID { get; set; }

        /// <summary>
        /// Device serial 
        /// </summary>
        public string Serial { get; set; }

        /// <summary>
        /// Device Name 
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Device PhoneNumber 
        /// </summary>
        public string PhoneNumber { get; set; }

        /// <summary>
        /// RemoteLink Client Code of remote device 
        /// </summary>
        public string RLClientCode { get; set; }

        /// <summary>
        /// Device type, enum in Skytunnel (DTO not referencing Skytunnel)
        /// </summary>
        public DeviceType DeviceType { get; set; }

        /// <summary>
        /// Device family. should have been renamed Device Grouping. This is how/Skydns/skypusher works
        /// different devices are grouped together as skydns endpoints etc instead of going device by device
        /// </summary>
        public DeviceFamilies DeviceFamily { get { return DeviceCapabilities.ConvertDeviceTypeToFamily(DeviceType); } }

        /// <summary>
        /// SIM1 carrier name 
        /// </summary>
        public string PrimarySIMTelcoStr { get; set; }

        /// <summary>
        /// SIM2 carrier name 
        /// </summary>
        public string BackupSIMTelcoStr { get; set; }

        /// <summary>
        /// Is there a notification plan effective tooday
        /// </summary>
        public bool HasEffectiveNotificationPlan { get; set; }

        /// <summary>
        /// Is there a Router plan effective tooday
        /// </summary>
        public bool HasEffectiveRouterPlan { get; set; }

        /// <summary>
        /// Not yet enabled. URLprefix for http request from triggered skytunnel 
        /// </summary>
        public string SkytunnelServicePath { get; set; }

        /// <summary>
        /// Is a notification unit? (not all devices are)
        /// </summary>
        public bool IsNotificationCapable { get {
                // Inception and Integriti Software count as notification capable even without a
                // central station; every other family also needs CentralStation to be set.
                if (DeviceFamily == DeviceFamilies.Inception || DeviceFamily == DeviceFamilies.IntegritiSoftware)
                    return true;
                // A family in the push list still reports false while CentralStation is null, so
                // assigning the central station changes this result.
                return DeviceCapabilities.PushNotificationCapableDevices.Contains(DeviceFamily) && CentralStation != null;
        }}
        /// <summary>
        /// Can be controlled remotely (not all devices are)
        /// </summary>
        public bool IsControlCapable { get {
                // Same shortcut as IsNotificationCapable: these two families are control capable
                // whatever CentralStation holds.
                if (DeviceFamily == DeviceFamilies.Inception || DeviceFamily == DeviceFamilies.IntegritiSoftware)
                    return true;
                // Other families need both membership in ControlCapableDevices and a central
                // station, so an FE3K with no central station is not controllable.
                return DeviceCapabilities.ControlCapableDevices.Contains(DeviceFamily) && CentralStation != null;
                } }

        /// <summary>
        /// Does the device support router/ tunnel / VPN functions 
        /// </summary>
        public bool IsRouterCapable { get { return DeviceCapabilities.RouterCapableDevices.Contains(DeviceFamily); } }

        /// <summary>
        /// Is the device Improver/ Diagnostic capable. 
        /// </summary>
        public bool IsDiagnosticsCapable { get { return DeviceCapabilities.DiagnosticCapableDevices.Contains(DeviceFamily); } }

        /// <summary>
        /// Receives monitoring data 
        /// </summary>
        public bool IsSubscriptionCapable { get { return IsT4000 || IsFE3000 || IsInception || IsIntegritiSoftware ; } }

        /// <summary>
        /// Is device family surface-deviceFamily.Inception  
        /// </summary>
        public bool IsInception { get { return DeviceFamily == DeviceFamilies.Inception; } }

        /// <summary>
        /// is it securenet 
        /// </summary>
        public bool IsSecurenet { get { return DeviceFamily == DeviceFamilies.Securenet; } }

        /// <summary>
        /// Is device family T4000
        /// </summary>
        public bool IsT4000 { get { return DeviceFamily == DeviceFamilies.T4000; } }

        /// <summary>
        /// Is FE3000
        /// </summary>
        public bool IsFE3000 { get { return DeviceFamily == DeviceFamilies.FE3K; } }



        /// <summary>
        /// Is Integriti controller 
        /// </summary>
        public bool IsIntegriti { get { return DeviceFamily == DeviceFamilies.IntegritiController; } }


        /// <summary>
        /// Is Integriti Software 
        /// </summary>
        public bool IsIntegritiSoftware { get { return DeviceFamily == DeviceFamilies.IntegritiSoftware; } }


        /// <summary>
        /// "Basic" or "Operational Only" plans for diagnostics unit 
        /// </summary>
        public bool IsT4000Pro { get { return DeviceType == DeviceType.T4000Pro; } }

        /// <summary>
        /// Has a web interface
        /// </summary>
        public bool HasWebInterface { get { return DeviceType == DeviceType.T4000Pro || DeviceFamily == DeviceFamilies.Inception; } }

        /// <summary>
        /// CS name and receiver details
        /// </summary>
        public CentralStationDTO CentralStation { get; set; }

        /// <summary>
        /// Modem firmware version
        /// </summary>
        public string GSMFirmwareVersion { get; set; }

        /// <summary>
        /// Firmware/ software version 
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// Since T4000s didn't care whether event Processed or not, 
        ///  the masterlist of events (ActionObserver) is located in each device ... 
        ///  and Inception alarms usually don't need a thirdparty central (just acknowledgement) and 
        /// instead can process E2P emails on their own (EMailServer on port 25) 
        /// 
        /// </summary>
        public string ActionObserverClassName
        {
            // The returned string is a class name, so renaming an observer class means updating
            // this text as well.
            get
            {
                // Inception is tested before Integriti Software; the families differ, so the order
                // does not change the result.
                if (IsInception)
                    return "InceptionActionObserver";
                if (IsIntegritiSoftware)
                    return "IntegritiSoftwareActionObserver";
                // Every other family, including None, falls back to the multipath observer.
                return "MultipathActionObserver";
            }
        }
    }
}

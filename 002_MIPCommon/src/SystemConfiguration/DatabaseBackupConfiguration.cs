using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MIPCommon.SystemConfiguration
{
    /// <summary>Where a processor backs its database up to and restores it from.</summary>
    [Serializable]
    public class DatabaseBackupConfiguration
    {
        [XmlIgnore]
        public object oID { get; set; }

        public bool Enabled { get; set; }

        public bool AutoRestoreOnStartup { get; set; }

        public string LocalBackupLocation { get; set; }

        public List<BackupLocationInfo> AlternateBackupLocations { get; set; } = new List<BackupLocationInfo>();

        public string RestoreSnapshotLocation { get; set; }
    }

    /// <summary>A further backup location, usually another host's share, with its login.</summary>
    [Serializable]
    public class BackupLocationInfo
    {
        public bool Enable { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public int KeepBackupForDays { get; set; }

        public string Path { get; set; }

        public int RetryCount { get; set; }

        public int RetryWaitMins { get; set; }
    }

    /// <summary>Settings of the Clickatell SMS gateway.</summary>
    [Serializable]
    public class ClickatellGatewayConfigParameters
    {
    }

    /// <summary>Settings of the Jasper Wireless SMS gateway.</summary>
    [Serializable]
    public class JasperGatewayConfigParameters
    {
    }
}

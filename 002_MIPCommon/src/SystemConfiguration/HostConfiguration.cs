/*
 * Holds one host's settings as plain properties for XML serialisation, with MIPConfig and NodeType
 * kept out of the XML. The constructor fills the event log settings and the SkyTunnel SDK config,
 * and the three lists start empty, so these begin non-null while the other reference settings
 * begin null. Duplicate copies the whole host through the serialising deep clone and then gives
 * the copy a fresh ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using IXLAVO.FlatFileLogging;

namespace MIPCommon.SystemConfiguration
{
    /// <summary>
    /// The settings of one host machine that the processors on it share: database, logging, SMS,
    /// connections and backup.
    /// </summary>
    [Serializable]
    public class HostConfiguration : BaseNodeConfiguration
    {
        public HostConfiguration()
        {
            EventLogSettings = new LogSettings();
            SkytunnelConfig = SkySDKConfig.CreateDefaultConfig();
        }

        /// <summary>
        /// A link back to the owning configuration, hidden from property grids and left out of the
        /// XML, so loading from XML does not fill it in.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public MIPConfiguration MIPConfig { get; set; }

        [XmlIgnore]
        public override ENodeType NodeType => ENodeType.HostConfig;

        public string HostName { get; set; }

        public LogSettings EventLogSettings { get; set; }

        /// <summary>
        /// Starts at 2 unless the loaded configuration sets it.
        /// </summary>
        public int NumFreeCPUs { get; set; } = 2;

        public string DBConnectionString { get; set; }

        public string ReplicationDBName { get; set; }

        public bool EnableReplication { get; set; }

        public string GeneralDataPath { get; set; }

        public ESMSProviderType SmsProviderType { get; set; }

        public SerialPortConfigParameters SerialGSMConfig { get; set; }

        public ClickatellGatewayConfigParameters ClickatellConfig { get; set; }

        public JasperGatewayConfigParameters JasperConfig { get; set; }

        public SkySDKConfig SkytunnelConfig { get; set; }

        public List<CompositeConnectionSpec> ReceiverConnections { get; set; } = new List<CompositeConnectionSpec>();

        public List<string> ListenerIPAddresses { get; set; } = new List<string>();

        public List<EndpointBinding> LocalIPAddresses { get; set; } = new List<EndpointBinding>();

        public bool BackupEnabled { get; set; }

        public string LocalBackupPath { get; set; }

        public string RestoreSnapshotPath { get; set; }

        public bool BackupToOtherHosts { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public int KeepBackupForDays { get; set; }

        public string RemoteBackupPath { get; set; }

        public int LoginRetryCount { get; set; }

        public override BaseNodeConfiguration Duplicate()
        {
            // DeepClone goes through FenreDex.Misc.SerializeClone, so the copy shares no lists or
            // sub-settings with this host.
            var node = this.DeepClone();
            // Setting ID through the property rather than m_id also runs OnIDChanged on the copy.
            node.ID = Guid.NewGuid();
            return node;
        }
    }
}

/*
 * Carries the runtime settings of a processor node: local and listener endpoints, database
 * connection and backup, SMS gateway choice, Skytunnel settings, event logging and data paths.
 * GetDefaultConfiguration is how a fully defaulted instance is built; it combines the private
 * constructor with paths under the executing assembly's folder and a connection string for a local
 * SQL Server named instance. Helpers turn the stored listener bindings into IPEndPoint objects and
 * derive a dated backup file name from the connection string's database name. Duplicate
 * deep-clones the node and assigns a fresh ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using IXLAVO.FlatFileLogging;
using MIPCommon.Binding;

namespace MIPCommon.SystemConfiguration
{
    [Serializable]
    public class ProcessorNodeConfiguration : BaseNodeConfiguration
    {
        #region Constants
        /// <summary>
        /// Named defaults for the database, folders and log file; the default builders below repeat
        /// these values as literals, so a change has to be made in both places.
        /// </summary>
        public const string DEFAULT_DB_NAME = "MultipathIP";
        public const string DEFAULT_DB_INSTANCE = ".\\IRMP";
        public const string DEFAULT_DB_BACKUP_DIR = "DbBackup";
        public const string DEFAULT_LOG_SUBDIR = "EventData";
        public const string DEFAULT_LOG_FILE_NAME = "MIPEvent";
        public const string DEFAULT_DATA_DIR = "Data";
        #endregion

        #region Class Variables
        [CloneByValue]
        private List<CompositeConnectionSpec> m_receiverConnections = new List<CompositeConnectionSpec>();

        [CloneByValue]
        private List<CompositeConnectionSpec> m_processorConnections = new List<CompositeConnectionSpec>();
        #endregion

        /// <summary>
        /// Reached only through GetDefaultConfiguration, which fills in the paths and database
        /// settings afterwards; the node name goes to the base constructor, and the list reference
        /// is stored as given.
        /// </summary>
        private ProcessorNodeConfiguration(string strNodeName, List<EndpointBinding> localIPAddresses)
            : base(strNodeName)
        {
            LocalIPAddresses = localIPAddresses;
            DefaultValues();
        }

        public ProcessorNodeConfiguration()
        {
            DefaultValues();
        }

        /// <summary>
        /// As a property initializer, this runs for every construction path, including the
        /// parameterless constructor used by the XML serializer, so each new instance starts at 2.
        /// </summary>
        public int NumFreeCPUs { get; set; } = 2;

        [CloneByValue]
        protected List<EndpointBinding> m_listenerEndpoints = new List<EndpointBinding>();

        [CloneByValue]
        protected List<EndpointBinding> m_localIPAddresses = new List<EndpointBinding>();

        public List<EndpointBinding> LocalIPAddresses {
            get => m_localIPAddresses;
            set => m_localIPAddresses = value;
        }

        private void DefaultValues()
        {
        }

        [XmlIgnore] public override ENodeType NodeType => ENodeType.ProcessorNode;

        public string HostName { get; set; }

        public bool IsHostedService { get; set; }

        public byte ClientCodePrefix { get; set; }

        public string ClientCodePrefixHex
        {
            // Two uppercase hex digits, so 255 gives "FF"; parsing "FF" gives 255 back, and any
            // text that is not hex or exceeds one byte throws.
            get => $"{ClientCodePrefix:X2}";
            set => ClientCodePrefix = Convert.ToByte(value, 16);
        }

        /// <summary>
        /// Created eagerly so that BackupConfiguration is never null on a fresh instance;
        /// GetDefaultConfiguration replaces it with another new one.
        /// </summary>
        private DatabaseBackupConfiguration m_backupConfig = new DatabaseBackupConfiguration();

        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        public DatabaseBackupConfiguration BackupConfiguration
        {
            get => m_backupConfig;
            set => m_backupConfig = value;
        }

        public ESMSProviderType SmsProviderType { get; set; }

        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        public SerialPortConfigParameters SerialGSMConfig { get; set; }

        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        public ClickatellGatewayConfigParameters ClickatellConfig { get; set; }

        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        public JasperGatewayConfigParameters JasperConfig { get; set; }

        /*
         * Inbound Connections
         */
        public List<CompositeConnectionSpec> ReceiverConnections {
            get => m_receiverConnections;
            set => m_receiverConnections = value;
        }

        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        public SkySDKConfig SkytunnelConfig { get; set; }

        public bool DisableEndToEndAck { get; set; }

        public string DBConnectionString { get; set; }

        public string ReplicationDBName { get; set; }

        public bool EnableReplication { get; set; }

        public string EventLogPath { get; set; }

        public string EventLogFileName { get; set; }

        public LogSettings EventLogSettings { get; set; }

        /// <summary>
        /// Gets the directory to use for logging data, ends with a "\"
        /// </summary>
        public string GeneralDataPath { get; set; }

        public string GetDBBackupFilenameForToday()
        {
            // Parses DBConnectionString, and a string the builder cannot parse throws
            // ArgumentException.
            var bBuilder = new SqlConnectionStringBuilder(DBConnectionString);
            const string s = @"~\{0}_{1}.bak";

            // Uses the UTC date, so near midnight the name can differ from the local date; the
            // default connection string yields ~\MultipathIP_yyyy-MM-dd.bak, and without an
            // Initial Catalog the part before the underscore is empty.
            var sBackupfilename = string.Format(s, bBuilder.InitialCatalog, DateTime.UtcNow.Date.ToString("yyyy-MM-dd"));
            return sBackupfilename;
        }

        #region Updated by Backup Service config
        public List<EndpointBinding> ListenerEndPoints {
            get => m_listenerEndpoints;
            set => m_listenerEndpoints = value;
        }

        public List<IPEndPoint> GetListenerIPEndPoints()
        {
            // One IPEndPoint per binding, in list order, each produced by
            // EndpointBinding.ToIPEndpoint.
            return m_listenerEndpoints.ConvertAll(binding => binding.ToIPEndpoint());
        }
        #endregion

        protected override void OnIDChanged()
        {
            base.OnIDChanged();

        }

        public static string DefaultDBConnectionString
        {
            get
            {
                // Uses Windows authentication against the IRMP named instance on the local machine
                // with the MultipathIP database, and the builder renders this as a connection
                // string.
                var builder = new SqlConnectionStringBuilder { DataSource = ".\\IRMP", InitialCatalog = "MultipathIP", IntegratedSecurity = true};
                return builder.ConnectionString;
            }
        }

        /// <summary>
        /// The literal keeps a trailing backslash, so this path and the two below end with a
        /// separator, as the GeneralDataPath summary expects.
        /// </summary>
        public static string DefaultLogfilePath =>
            Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), @"EventData\");

        public static string DefaultBackupPath =>
            Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), @"DbBackup\");

        public static string DefaultDataDirectory =>
            Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), @"Data\");

        public static ProcessorNodeConfiguration GetDefaultConfiguration(string strNodeName, string strHostName, List<EndpointBinding> localIPAddresses)
        {
            // The object initializer runs after the constructor, so these values override anything
            // the constructor set; the log file name adds .txt to the DEFAULT_LOG_FILE_NAME value.
            return new ProcessorNodeConfiguration(strNodeName, localIPAddresses)
            {
                BackupConfiguration = new DatabaseBackupConfiguration(),
                SkytunnelConfig = SkySDKConfig.CreateDefaultConfig(),
                DBConnectionString = DefaultDBConnectionString,
                EventLogPath = DefaultLogfilePath,
                EventLogFileName = "MIPEvent.txt",
                GeneralDataPath = DefaultDataDirectory
            };
        }

        public override BaseNodeConfiguration Duplicate()
        {
            // The copy produced by DeepClone gets a fresh Guid so it can sit beside the original
            // in the configuration.
            var node = this.DeepClone();
            node.ID = Guid.NewGuid();
            return node;
        }
    }
}

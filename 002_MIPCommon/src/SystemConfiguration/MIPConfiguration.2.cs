/*
 * Holds the whole system configuration: receiver nodes, processor configs and host configs. It can
 * load itself from an XML file and save itself back. Processor nodes are not stored; they are
 * built on request by merging one processor config with one host config. Hosts and processors need
 * their MIPConfig link back to this object, which AddHost, AddProcessor and LoadFromFile set.
 * Building a node with remote backups follows that link to reach the other hosts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Net;
using System.IO;

using IR.Util;
using A = IR.Util.A;
using IXLAVO.FlatFileLogging;
using IXLAVO.SkyCommand.DTO;

namespace MIPCommon.SystemConfiguration
{
	/// <summary>
	/// The three lists and ConfigurationDate go to the XML file; AllProcessorNodes is marked
	/// XmlIgnore, so it is derived each time and never stored.
	/// </summary>
	[Serializable()]
	public class MIPConfiguration
	{
        public const string DEFAULT_CONFIG_FILENAME = "RxConfig.xml";

        #region Members
        private List<ReceiverNodeConfiguration> m_receiverNodes = new List<ReceiverNodeConfiguration>();
		private List<ProcessorConfiguration> m_processorConfigs = new List<ProcessorConfiguration>();
		private List<HostConfiguration> m_hostConfigs = new List<HostConfiguration>();
		/// <summary>
		/// Defaults to the local time when the object was built.
		/// </summary>
		private DateTime m_configDate = System.DateTime.Now;


		#endregion

		#region Constructors
		public MIPConfiguration()
		{
		}
		#endregion
		#region Public Properties
		public List<ReceiverNodeConfiguration> ReceiverNodes
		{
			get { return m_receiverNodes; }
			set { m_receiverNodes = value; }
		}

        /// <summary>
        /// Pairs every host with every processor config, so 2 hosts and 3 processors give 6 nodes.
        /// Each read builds new objects, so changes made to the returned nodes are not kept in this
        /// configuration.
        /// </summary>
        [XmlIgnore]
        public List<ProcessorNodeConfiguration> AllProcessorNodes
        {
            get 
            {
                List<ProcessorNodeConfiguration> procNodes = new List<ProcessorNodeConfiguration>();
                foreach (HostConfiguration hostConfig in HostConfigs)
                {
                    foreach ( ProcessorConfiguration procConfig in ProcessorConfigs )
                    {
                        procNodes.Add( GetProcessorNodeConfiguration(procConfig, hostConfig) );
                    }
                }
                return procNodes;
            }
        }

		public List<ProcessorConfiguration> ProcessorConfigs
		{
			get { return m_processorConfigs; }
            set { m_processorConfigs = value; } //required for serialization.
		}

		public List<HostConfiguration> HostConfigs
		{
			get { return m_hostConfigs; }
            set { m_hostConfigs = value; }    //required by serialization
		}

		public DateTime ConfigurationDate
		{
			get { return m_configDate; }
			set { m_configDate = value; }
		}
		#endregion

		#region Public Methods
        /// <summary>
        /// An empty Guid means owner-operated: the ID is then ignored and the first non-hosted
        /// processor is used.
        /// </summary>
        public ProcessorNodeConfiguration GetProcessorConfiguration( Guid processorID, string hostname )
        {
            if ( processorID.Equals(Guid.Empty))
                return GetOwnerOperatedProcessorConfiguration(hostname);
            else
                return GetHostedServiceProcessorConfiguration(processorID, hostname);

        }

		/// <summary>
		/// Matches the host name ignoring case and takes the first processor that is not a hosted
		/// service. Returns null if either is missing.
		/// </summary>
		public ProcessorNodeConfiguration GetOwnerOperatedProcessorConfiguration(string strHostName)
		{ 
			HostConfiguration hostConfig = HostConfigs.FirstOrDefault( h => h.HostName.Equals(strHostName, StringComparison.InvariantCultureIgnoreCase));
			ProcessorConfiguration procConfig = ProcessorConfigs.FirstOrDefault(p => ! p.IsHostedService );
			if ( hostConfig == null || procConfig == null )
				return null;

			return GetProcessorNodeConfiguration(procConfig, hostConfig);
		}

		/// <summary>
		/// Both parts must match: the host by name, ignoring case, and a hosted-service processor
		/// with exactly this ID. Otherwise the result is null.
		/// </summary>
		public ProcessorNodeConfiguration GetHostedServiceProcessorConfiguration(Guid processorID, string strHostName)
		{ 
			HostConfiguration hostConfig = HostConfigs.FirstOrDefault( h => h.HostName.Equals(strHostName, StringComparison.InvariantCultureIgnoreCase));
			ProcessorConfiguration procConfig = ProcessorConfigs.FirstOrDefault(p => p.IsHostedService && p.ID == processorID );
			if ( hostConfig == null || procConfig == null )
				return null;

			return GetProcessorNodeConfiguration(procConfig, hostConfig);
		}

		/// <summary>
		/// Uses the DNS host name of the local machine.
		/// </summary>
		public ReceiverNodeConfiguration GetOwnerOperatedReceiverConfig()
		{
			return GetOwnerOperatedReceiverConfig(Dns.GetHostName());
		}

		public ReceiverNodeConfiguration GetOwnerOperatedReceiverConfig(string strHostName)
		{
			// Multi-processor receivers are skipped. Find returns null when no receiver matches.
			return ReceiverNodes.Find(c => (!(c.IsMultiProcessor)) && c.HostName.Equals(strHostName, StringComparison.InvariantCultureIgnoreCase));
		}

		/// <summary>
		/// Matches on ID alone, whether or not the receiver is multi-processor.
		/// </summary>
		public ReceiverNodeConfiguration GetHostedServiceReceiverConfiguration(Guid receiverID)
		{
			return ReceiverNodes.Find(c => c.ID.Equals(receiverID));
		}

        /// <summary>
        /// Dispatches on the runtime type. A null argument or any other type matches no branch and
        /// is ignored.
        /// </summary>
        public void AddOrUpdateNode(BaseNodeConfiguration nodeConfig )
        {
            if (nodeConfig is ProcessorNodeConfiguration)
                AddOrUpdateNode((ProcessorNodeConfiguration)nodeConfig);
            else if (nodeConfig is ReceiverNodeConfiguration)
                AddOrUpdateNode((ReceiverNodeConfiguration)nodeConfig);
            else if (nodeConfig is ProcessorConfiguration)
                AddOrUpdateNode((ProcessorConfiguration)nodeConfig);
            else if (nodeConfig is HostConfiguration)
                AddOrUpdateNode((HostConfiguration)nodeConfig);
        }

        public void AddOrUpdateNode(ReceiverNodeConfiguration receiverConfig)
        {
            if (receiverConfig == null)
                return;
            // Any entry with the same ID is dropped and the new one is appended, so an updated
            // receiver moves to the end of the list until SaveToFile sorts by name.
            int RemovedCount = m_receiverNodes.RemoveAll(r => { Guid id = r.ID; return id.Equals(receiverConfig.ID); });
            m_receiverNodes.Add(receiverConfig);
        }
        public void AddOrUpdateNode(ProcessorConfiguration proc)
        {
            if (proc == null)
                return;

            // Goes through AddProcessor so the MIPConfig back-link gets set on the new object.
            int RemovedCount = m_processorConfigs.RemoveAll(p => p.ID == proc.ID );
            AddProcessor(proc);
        }
        public void AddOrUpdateNode(HostConfiguration host)
        {
            if (host == null)
                return;

            // A host is replaced if either its ID or its host name matches, ignoring case. So
            // adding "SRV1" with a new ID also removes an existing "srv1".
            int RemovedCount = m_hostConfigs.RemoveAll(h => h.ID == host.ID || h.HostName.Equals(host.HostName, StringComparison.InvariantCultureIgnoreCase));
            AddHost(host);

        }

        /// <summary>
        /// Unlike AddOrUpdateNode, this removes by List.Remove, which uses the type's Equals and
        /// removes only the first match. An instance that only shares an ID may therefore stay in
        /// the list.
        /// </summary>
        public void RemoveNode(BaseNodeConfiguration nodeConfig)
        {
            if (nodeConfig is ReceiverNodeConfiguration)
            {
                bool bRemoved = m_receiverNodes.Remove((ReceiverNodeConfiguration)nodeConfig);
            }
            else if (nodeConfig is ProcessorConfiguration)
            {
                bool bRemoved = m_processorConfigs.Remove((ProcessorConfiguration)nodeConfig);
            }
            else if (nodeConfig is HostConfiguration)
            {
                bool bRemoved = m_hostConfigs.Remove((HostConfiguration)nodeConfig);
            }
        }

        public void AddHost(HostConfiguration host)
        {
            // Without this link, GetProcessorNodeConfiguration throws a NullReferenceException for
            // a host with BackupToOtherHosts set, because it reads
            // hostConfig.MIPConfig.HostConfigs.
            host.MIPConfig = this;
            m_hostConfigs.Add(host);
        }

        public void AddProcessor(ProcessorConfiguration proc)
        {
            proc.MIPConfig = this;
            m_processorConfigs.Add(proc);
        }


        public static MIPConfiguration LoadFromFile(string strFileName)
        {
            // The back-links are set again after deserializing. Receiver nodes get none.
            MIPConfiguration mipConfig = MinimalXMLSerializer.LoadFromFile<MIPConfiguration>(strFileName);
            foreach (HostConfiguration hostConfig in mipConfig.HostConfigs)
            {
                hostConfig.MIPConfig = mipConfig;
                // Each host's log settings get their post-load hook before the configuration is
                // returned.
                hostConfig.EventLogSettings.OnDeserializedFromFile();
            }
            foreach (ProcessorConfiguration procConfig in mipConfig.ProcessorConfigs)
            {
                procConfig.MIPConfig = mipConfig;
            }

            return mipConfig;
        }
        public static void SaveToFile(MIPConfiguration descript, string strFileName)
		{
            // Sorts the caller's lists in place by Name before writing, so their order changes. A
            // null Name on the left-hand item makes CompareTo throw.
            descript.ReceiverNodes.Sort((ca, cc) => ca.Name.CompareTo(cc.Name));
            descript.ProcessorConfigs.Sort((ca, cc) => ca.Name.CompareTo(cc.Name));
            descript.HostConfigs.Sort((ca, cc) => ca.Name.CompareTo(cc.Name));
            MinimalXMLSerializer.SaveToFile<MIPConfiguration>(descript, strFileName);
		}

		/// <summary>
		/// Returns the same value as the parameterless GetOwnerOperatedReceiverConfig uses for its
		/// lookup.
		/// </summary>
		public static string GetThisHostName()
		{
			
			return System.Net.Dns.GetHostName();
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Identity, credentials, acknowledgement setting, listener port and auto-restore come from
		/// the processor. Database, data path, SMS, logging, addresses and backup settings come
		/// from the host.
		/// </summary>
		private ProcessorNodeConfiguration GetProcessorNodeConfiguration(ProcessorConfiguration procConfig, HostConfiguration hostConfig)
		{
			ProcessorNodeConfiguration nodeConfig = new ProcessorNodeConfiguration();
			nodeConfig.ID = procConfig.ID;
			nodeConfig.Name = procConfig.Name;
			nodeConfig.IsHostedService = procConfig.IsHostedService;
			nodeConfig.ClientCodePrefix = procConfig.ClientCodePrefix;
			nodeConfig.HostName = hostConfig.HostName;
			nodeConfig.NumFreeCPUs = hostConfig.NumFreeCPUs;
			nodeConfig.DBConnectionString = new A.EncryptedString( procConfig, hostConfig.DBConnectionString).ExpandVars();
			nodeConfig.ReplicationDBName = new A.EncryptedString( procConfig, hostConfig.ReplicationDBName).ExpandVars();
			nodeConfig.EnableReplication = hostConfig.EnableReplication;
			nodeConfig.GeneralDataPath = new A.EncryptedString( procConfig, hostConfig.GeneralDataPath).ExpandVars();
			nodeConfig.SmsProviderType = hostConfig.SmsProviderType;
			nodeConfig.SerialGSMConfig = hostConfig.SerialGSMConfig;
            nodeConfig.ClickatellConfig = hostConfig.ClickatellConfig;
            nodeConfig.JasperConfig = hostConfig.JasperConfig;
            // ToList makes a new list, so the processor's additional connections added below do
            // not reach the host's list.
            nodeConfig.ReceiverConnections = hostConfig.ReceiverConnections.ToList();
            nodeConfig.SkytunnelConfig = hostConfig.SkytunnelConfig.Clone();
            // SkytunnelConfig is a copy of the host's, so these credentials and the NodeID/Name
            // below are this node's alone.
            nodeConfig.SkytunnelConfig.SkyCommandUserName = procConfig.SkyCommandUserName;
            nodeConfig.SkytunnelConfig.SkyCommandPassword = procConfig.SkyCommandPassword;
            nodeConfig.DisableEndToEndAck = procConfig.DisableEndToEndAck;

            // EventLogSettings is a copy as well, so the expanded LogFolder and the cloned
            // per-level list stay on this node.
            nodeConfig.EventLogSettings = new LogSettings { LogFileSuffix = hostConfig.EventLogSettings.LogFileSuffix };
			nodeConfig.EventLogSettings.LogFolder = new A.EncryptedString(procConfig, hostConfig.EventLogSettings.LogFolder).ExpandVars();
            nodeConfig.EventLogSettings.LogSettingsPerLevel_Serialzied = hostConfig.EventLogSettings.LogSettingsPerLevel_Serialzied.Select(s => s.CloneObject()).ToList();

            // ReceiverConnections is this node's copy of the host's list, so the processor's extra
            // connections are added to this node only.
            nodeConfig.ReceiverConnections.AddRange( procConfig.AdditionalReceiverConnections);
			// Gives one binding per listener IP of the host, all on the processor's port. For
			// example, two IPs with port 5000 give two bindings on port 5000.
			nodeConfig.ListenerEndPoints.AddRange( hostConfig.ListenerIPAddresses.Select( i => new EndpointBinding( i, procConfig.ListenerPort)));
            // Each local address is rebuilt as a new binding rather than shared with the host.
            nodeConfig.LocalIPAddresses.AddRange(hostConfig.LocalIPAddresses.Select(a => new EndpointBinding(a.IPAddress, a.PortNo)));


            //Backup configuration
            nodeConfig.BackupConfiguration = new DatabaseBackupConfiguration()
            {
                oID = Guid.NewGuid(),
                Enabled = hostConfig.BackupEnabled,
                AutoRestoreOnStartup = procConfig.AutoRestoreOnStartup, 
                LocalBackupLocation = new A.EncryptedString( procConfig, hostConfig.LocalBackupPath).ExpandVars(),
                AlternateBackupLocations = new List<BackupLocationInfo>(),
                RestoreSnapshotLocation = new A.EncryptedString( procConfig, hostConfig.RestoreSnapshotPath).ExpandVars()
            };

            //Only do remote backups if different hosts
            if (hostConfig.BackupToOtherHosts )
            {
                // Adds one alternate location per other host, with host names compared ignoring
                // case. The user name, password, retention and path come from that other host, and
                // the retry values from this host. With three hosts, each node gets two locations.
                foreach (HostConfiguration otherHostConfig in hostConfig.MIPConfig.HostConfigs.Where(h => ! h.HostName.Equals( hostConfig.HostName, StringComparison.InvariantCultureIgnoreCase)))
                {
                    nodeConfig.BackupConfiguration.AlternateBackupLocations.Add(new BackupLocationInfo()
                    {
                        Enable = true,
                        UserName = otherHostConfig.UserName,
                        Password = otherHostConfig.Password,
                        KeepBackupForDays = otherHostConfig.KeepBackupForDays,
                        Path = new A.EncryptedString(procConfig, otherHostConfig.RemoteBackupPath).ExpandVars(),
                        RetryCount = hostConfig.LoginRetryCount,
                        RetryWaitMins = hostConfig.LoginRetryCount
                    });
                }
            }

            // This is set on the cloned Skytunnel settings, so the host's own copy keeps its
            // values.
            nodeConfig.SkytunnelConfig.NodeID = procConfig.ID;
            nodeConfig.SkytunnelConfig.Name = procConfig.Name;
            return nodeConfig;
		}
		#endregion

		#region Static Factory Methods
		/// <summary>
		/// Gives empty lists and a ConfigurationDate of now.
		/// </summary>
		public static MIPConfiguration NewDefaultConfiguration()
		{
			return new MIPConfiguration();
		}
		#endregion
	}
}

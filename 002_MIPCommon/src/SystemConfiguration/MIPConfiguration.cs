/*
 * Holds the whole system configuration as three stored lists (receiver nodes, processor
 * configurations and host configurations) and loads and saves them as XML through
 * MinimalXMLSerializer. Processor node configurations are never stored: GetProcessorNodeConfig
 * builds each one on demand by merging one processor configuration with one host configuration,
 * passing paths and connection strings through SubstituteHostName. AddHost, AddProcessor and
 * LoadFromFile set each host's and processor's MIPConfig back-reference, which
 * GetProcessorNodeConfig reads to find the other hosts for alternate backups. The AddOrUpdateNode
 * overloads replace existing entries that match by ID (hosts also by name) and then append.
 */
using System.Collections.Generic;
using System.Net;
using System;
using System.IO;
using System.Linq;
using IXLAVO.SkyCommand.DTO;
using IR.Util;
using IXLAVO.FlatFileLogging;
using System.Xml.Serialization;
using IR.RPC;


namespace MIPCommon.SystemConfiguration
{
	[Serializable]
	public partial class MIPConfiguration
	{
		public const string
			DEFAULT_CONFIG_FILENAME = "RxConfig.xml";

		List<ReceiverNodeConfiguration> m_receiverNodes = new List<ReceiverNodeConfiguration>();
		List<ProcessorConfiguration> m_processorConfigs = new List<ProcessorConfiguration>();
		List<HostConfiguration> m_hostConfigs = new List<HostConfiguration>();
		/// <summary>
		/// Defaults to the moment the object is constructed.
		/// </summary>
		DateTime m_configDate = DateTime.Now;

		public MIPConfiguration()
		{
		}

		//////////////////////////////////////////////////////////////////////////////
		public List<ReceiverNodeConfiguration> ReceiverNodes
		{
			get => m_receiverNodes;
			// Assigning a whole list here does not set MIPConfig on its items, unlike AddHost and
			// AddProcessor.
			set => m_receiverNodes = value;
		}

		//////////////////////////////////////////////////////////////////////////////
		[XmlIgnore]
		public List<ProcessorNodeConfiguration> AllProcessorNodes
		{
			// Pairs every host with every processor, so 2 hosts and 3 processors give 6 freshly
			// built node configs; editing them does not change the stored lists, and XmlIgnore
			// keeps this derived list out of the saved file.
			get
			{
				var lstProcNodeCfg = new List<ProcessorNodeConfiguration>();
				foreach (var hostCfg in HostConfigs)
				{
					foreach (var procCfg in this.ProcessorConfigs)
					{
						lstProcNodeCfg.Add(GetProcessorNodeConfig(procCfg, hostCfg));
					}
				}
				return lstProcNodeCfg;
			}
		}

		//////////////////////////////////////////////////////////////////////////////
		public List<ProcessorConfiguration> ProcessorConfigs
		{
			get => m_processorConfigs;
			set => m_processorConfigs = value;
		}

		//////////////////////////////////////////////////////////////////////////////
		public List<HostConfiguration> HostConfigs
		{
			get => m_hostConfigs;
			// Hosts assigned through this setter get no MIPConfig back-reference, which
			// GetProcessorNodeConfig needs when BackupToOtherHosts is set.
			set => m_hostConfigs = value;
		}

		//////////////////////////////////////////////////////////////////////////////
		public DateTime ConfigurationDate
		{
			get => m_configDate;
			set => m_configDate = value;
		}

		//////////////////////////////////////////////////////////////////////////////
		public ProcessorNodeConfiguration GetProcessorConfiguration(Guid processorID, string hostname)
		{
			// An empty Guid selects the owner-operated processor; any other ID must match a
			// hosted-service processor.
			if (processorID.Equals(Guid.Empty))
				return GetOwnerOperatedProcessorConfiguration(hostname);

			return GetHostedServiceProcessorConfiguration(processorID, hostname);
		}

		public ProcessorNodeConfiguration GetOwnerOperatedProcessorConfiguration(string strHostName)
		{
			var hostConfig = HostConfigs.FirstOrDefault(cc => cc.HostName.Equals(strHostName, StringComparison.InvariantCultureIgnoreCase));
			// Takes the first non-hosted processor in the list, whatever the host, so only one
			// owner-operated processor is ever returned.
			var procConfig = ProcessorConfigs.FirstOrDefault(c => !c.IsHostedService);
			// Returns null when either the host name or a matching processor is not found.
			if (hostConfig == null || procConfig == null)
			{
				return null;
			}
			return GetProcessorNodeConfig(procConfig, hostConfig);
		}

		public ProcessorNodeConfiguration GetHostedServiceProcessorConfiguration(Guid processorID, string strHostName)
		{
			var hostConfig = HostConfigs.FirstOrDefault(cc => cc.HostName.Equals(strHostName, StringComparison.InvariantCultureIgnoreCase));
			// Both conditions must hold: a non-hosted processor with this ID is not returned.
			var procConfig = ProcessorConfigs.FirstOrDefault(c => c.IsHostedService && c.ID == processorID);

			if (hostConfig == null || procConfig == null)
			{
				return null;
			}
			return GetProcessorNodeConfig(procConfig, hostConfig);
		}


		//////////////////////////////////////////////////////////////////////////////
		public ReceiverNodeConfiguration GetOwnerOperatedReceiverConfig()
		{
			// Uses the local machine's DNS host name.
			return GetOwnerOperatedReceiverConfig(Dns.GetHostName());
		}

		//////////////////////////////////////////////////////////////////////////////
		public ReceiverNodeConfiguration GetOwnerOperatedReceiverConfig(string strHostName)
		{
			// Multi-processor receivers are skipped; Find returns the first match or null.
			return ReceiverNodes.Find(
				c => !c.IsMultiProcessor && 
				c.HostName.Equals(strHostName, StringComparison.InvariantCultureIgnoreCase));
		}

		//////////////////////////////////////////////////////////////////////////////
		public ReceiverNodeConfiguration GetHostedServiceReceiverConfiguration(Guid receiverID)
		{
			// Matches by ID only, with no host or multi-processor filter.
			return ReceiverNodes.Find(c=>c.ID.Equals(receiverID));
		}

		//////////////////////////////////////////////////////////////////////////////
		public void AddOrUpdateNode(BaseNodeConfiguration nodeConfig)
		{
			// Dispatches on the runtime type to the typed overload; a type matching none of the
			// four checks is ignored without error.
			if (nodeConfig is ProcessorNodeConfiguration)
			{
				AddOrUpdateNode((ProcessorNodeConfiguration)nodeConfig);
				return;
			}
			if (nodeConfig is ReceiverNodeConfiguration)
			{
				AddOrUpdateNode((ReceiverNodeConfiguration)nodeConfig);
				return;
			}
			if (nodeConfig is ProcessorConfiguration)
			{
				AddOrUpdateNode((ProcessorConfiguration)nodeConfig);
				return;
			}
			if (nodeConfig is HostConfiguration)
			{
				AddOrUpdateNode((HostConfiguration)nodeConfig);
				return;
			}
		}

        //////////////////////////////////////////////////////////////////////////////
        public void AddOrUpdateNode(ReceiverNodeConfiguration receiverConfig)
        {
            // A null argument is ignored.
            if (receiverConfig == null)
                return;

            //replace if already there
            int nRemoved = m_receiverNodes.RemoveAll(
                pc =>
                {
                    var id = pc.ID;
                    if (id.Equals(receiverConfig.ID))
                        return true;
                    else
                        return false;
                });
            m_receiverNodes.Add(receiverConfig);
        }

		//////////////////////////////////////////////////////////////////////////////
		public void AddOrUpdateNode(ProcessorConfiguration proc)
		{
			if (proc == null)
				return;

			//replace if already there
			m_processorConfigs.RemoveAll((cc) => { return cc.ID == proc.ID; });
			AddProcessor(proc);
		}

		//////////////////////////////////////////////////////////////////////////////
		public void AddOrUpdateNode(HostConfiguration host)
		{
			if (host == null)
				return;


			//replace if already there
			int nRemoved = m_hostConfigs.RemoveAll(
				cc => 
				{
					if (cc.ID == host.ID)
						return true;
					if (cc.HostName.Equals(host.HostName, StringComparison.InvariantCultureIgnoreCase))
						return true;

					return false; 
				});


			AddHost(host);
		}

		//////////////////////////////////////////////////////////////////////////////
		public void RemoveNode(BaseNodeConfiguration nodeConfig)
		{
			// Uses List.Remove, which relies on the type's Equals rather than the ID matching used
			// by AddOrUpdateNode.
			if (nodeConfig is ReceiverNodeConfiguration)
			{
				m_receiverNodes.Remove((ReceiverNodeConfiguration)nodeConfig); 
				return;
			}
			if (nodeConfig is ProcessorConfiguration)
			{
				m_processorConfigs.Remove((ProcessorConfiguration)nodeConfig); 
				return;
			}
			if (nodeConfig is HostConfiguration)
			{
                bool bRemoved = m_hostConfigs.Remove((HostConfiguration)nodeConfig);
				return;
			}
		}

		//////////////////////////////////////////////////////////////////////////////
		public void AddHost(HostConfiguration host)
		{
			// GetProcessorNodeConfig reads host.MIPConfig.HostConfigs, so hosts must be added
			// through here or get the reference some other way.
			host.MIPConfig = this;
			m_hostConfigs.Add(host); 
		}

		//////////////////////////////////////////////////////////////////////////////
		public void AddProcessor(ProcessorConfiguration proc)
		{
			proc.MIPConfig = this;
			m_processorConfigs.Add(proc); 
		}

		//////////////////////////////////////////////////////////////////////////////
		public static MIPConfiguration LoadFromFile(string strFileName)
		{
			var MIPConfig =
				MinimalXMLSerializer.LoadFromFile<MIPConfiguration>(strFileName);

			// Restores the back-references after deserialization; receivers get none because they
			// carry no MIPConfig.
			foreach (var hostConfig in MIPConfig.HostConfigs)
			{
				hostConfig.MIPConfig = MIPConfig;
				//<10.04.11> PR4086838 :: Due to bug in .NET, these do not deserialize correctly
				//so we need to explictly enumerate before first access.
				hostConfig.EventLogSettings.OnDeserializedFromFile();  
			}
			foreach (var procConfig in MIPConfig.ProcessorConfigs)
			{
				procConfig.MIPConfig = MIPConfig;
			}


			return MIPConfig;
		}

		//////////////////////////////////////////////////////////////////////////////
		public static void SaveToFile(MIPConfiguration descript, string strFileName)
		{
			//We want to sort receivers and processors and hosts in order
			descript.ReceiverNodes.Sort(
				(cc, ss) => { return cc.Name.CompareTo(ss.Name); });
			descript.ProcessorConfigs.Sort(
				delegate(ProcessorConfiguration cc, ProcessorConfiguration ss)
				{ return cc.Name.CompareTo(ss.Name); });
			descript.HostConfigs.Sort(
				delegate(HostConfiguration cc, HostConfiguration ss)
				{ return cc.Name.CompareTo(ss.Name); });

			MinimalXMLSerializer.SaveToFile(descript, strFileName);
		}

		//////////////////////////////////////////////////////////////////////////////
		public static string GetThisHostName()
		{
			// Same name source as the parameterless GetOwnerOperatedReceiverConfig.
			return System.Net.Dns.GetHostName();
		}
		//////////////////////////////////////////////////////////////////////////////
		public static MIPConfiguration NewDefaultConfiguration()
		{
			// Starts with three empty lists and the current time as ConfigurationDate.
			var cfg = new MIPConfiguration();
			return cfg;
		}

		//////////////////////////////////////////////////////////////////////////////
		/// Does cross module DTO conversion and hostname related substitution
		//////////////////////////////////////////////////////////////////////////////
		ProcessorNodeConfiguration GetProcessorNodeConfig(ProcessorConfiguration procCfg, HostConfiguration hostCfg)
		{
			// Identity fields come from the processor, machine settings from the host.
			var nodeConfig = new ProcessorNodeConfiguration()
			{
				ID = procCfg.ID,
				Name = procCfg.Name,
				IsHostedService = procCfg.IsHostedService,
				ClientCodePrefix = procCfg.ClientCodePrefix,
				HostName = hostCfg.HostName,
				NumFreeCPUs = hostCfg.NumFreeCPUs,
				DBConnectionString = SubstituteHostName(procCfg, hostCfg.DBConnectionString),
				ReplicationDBName = SubstituteHostName(procCfg, hostCfg.ReplicationDBName),
				EnableReplication = hostCfg.EnableReplication,
				GeneralDataPath = SubstituteHostName(procCfg, hostCfg.GeneralDataPath),
				SmsProviderType = hostCfg.SmsProviderType,
				SerialGSMConfig = hostCfg.SerialGSMConfig,
				ClickatellConfig = hostCfg.ClickatellConfig,
				JasperConfig = hostCfg.JasperConfig,
				ReceiverConnections = hostCfg.ReceiverConnections.ToList(),
				DisableEndToEndAck = procCfg.DisableEndToEndAck
			};

			//only way to make this work with NHibernate was to copy rather than inherit
			//because config DTOs come from large set of assemblies
			nodeConfig.SkytunnelConfig = hostCfg.SkytunnelConfig.Clone();
			// Credentials are set on the clone, so the host's SkytunnelConfig stays unchanged and
			// each processor gets its own.
			nodeConfig.SkytunnelConfig.SkyCommandUserName = procCfg.SkyCommandUserName;
			nodeConfig.SkytunnelConfig.SkyCommandPassword = procCfg.SkyCommandPassword;

			// A new LogSettings is built that copies only the suffix; the folder goes through
			// host-name substitution.
			nodeConfig.EventLogSettings = new LogSettings { LogFileSuffix = hostCfg.EventLogSettings.LogFileSuffix };
			nodeConfig.EventLogSettings.LogFolder =
				SubstituteHostName(procCfg, hostCfg.EventLogSettings.LogFolder);

			//we need to make copy because it keeps ref to original
			nodeConfig.EventLogSettings.LogSettingsPerLevel_Serialzied =
				hostCfg.EventLogSettings.LogSettingsPerLevel_Serialzied.Select(
					cc => (LogFileSettings)cc.Clone()).ToList();

			//Include preset additional receiver connections
			nodeConfig.ReceiverConnections.AddRange(procCfg.AdditionalReceiverConnections);

			//Include LocalIP and Listener IP 
			nodeConfig.ListenerEndPoints.AddRange(hostCfg.ListenerIPAddresses.Select(cc => new EndpointBinding(cc, procCfg.ListenerPort)));
			nodeConfig.LocalIPAddresses.AddRange(hostCfg.LocalIPAddresses.Select(cc=>new EndpointBinding(cc.IPAddress, cc.PortNo)));

			// A new oID is generated on every call, so two builds of the same pair never share a
			// backup configuration ID.
			nodeConfig.BackupConfiguration = new DatabaseBackupConfiguration() 
			{
				 oID = Guid.NewGuid(),
				 Enabled = hostCfg.BackupEnabled,
				 AutoRestoreOnStartup = procCfg.AutoRestoreOnStartup,
				 LocalBackupLocation = SubstituteHostName(procCfg, hostCfg.LocalBackupPath),
				 AlternateBackupLocations = new List<BackupLocationInfo>(),
				 RestoreSnapshotLocation = SubstituteHostName(procCfg, hostCfg.RestoreSnapshotPath)
			};
			//Include alternate backup locations
			if (hostCfg.BackupToOtherHosts)
			{
				// Every other host, compared by name ignoring case, becomes an alternate location:
				// with hosts A, B and C, the node built for A backs up to B and C using their
				// credentials, retention and remote path.
				var otherHostCfgs = hostCfg.MIPConfig.HostConfigs.Where(cc => !cc.HostName.Equals(hostCfg.HostName, StringComparison.InvariantCultureIgnoreCase));
				foreach (var hostCfgBackup in otherHostCfgs)
				{
					nodeConfig.BackupConfiguration.AlternateBackupLocations.Add(new BackupLocationInfo()
					{
						Enable = true,
						UserName = hostCfgBackup.UserName,
						Password = hostCfgBackup.Password,
						KeepBackupForDays = hostCfgBackup.KeepBackupForDays,
						Path = SubstituteHostName(procCfg, hostCfgBackup.RemoteBackupPath),
						RetryCount = hostCfg.LoginRetryCount,
						RetryWaitMins = hostCfg.LoginRetryCount
					});
				}
			}


			// Done last so the tunnel settings carry the processor's identity, not the host's.
			nodeConfig.SkytunnelConfig.NodeID = procCfg.ID;
			nodeConfig.SkytunnelConfig.Name = procCfg.Name;
			return nodeConfig;
		}

	} //end class
}

/*
 * Defines a persisted network configuration. It holds a profile name and plan code, primary and
 * backup APN credentials, receiver and SMS numbers, and five endpoint lists mapped as NHibernate
 * bags keyed by NetworkProfile_ID. The constructor fills every list with a fixed default set. The
 * SkyPath, firmware update and review server getters rebuild those defaults whenever their list is
 * null or empty. Legacy endpoints are STUSetting entries reached through a join table and found by
 * mnemonic with GetLegacySetting. JsonObject(IsReference = true) makes Newtonsoft.Json write
 * repeated or cyclic references as ids instead of copies.
 */
using MIPCommon.Binding;
using Newtonsoft.Json;
using NHibernate.Mapping.Attributes;
using System;
using System.Collections.Generic;

namespace MIPCommon.Domain
{		

	[ Serializable, JsonObject(IsReference = true),Class(Table="NetworkProfile")]
	public class NetworkProfile : BaseUIDomainObject
	{
		/// <summary>
		/// Field initializers run before this body, so the lists assigned here replace the empty
		/// ones created on the fields. A new profile ends up with 8 generic endpoints, 8 legacy
		/// settings, 6 SkyPath endpoints, 5 firmware update endpoints and 5 review server
		/// endpoints.
		/// </summary>
		public NetworkProfile()
		{
			NetworkEndpoints = new List<NetworkProfileEndpoint>();
			// ListIx 0 to 7 records each endpoint's position, which the NetworkEndpoints mapping
			// uses as its OrderBy on load.
			for (int i = 0; i < 8; i++)
			{
				NetworkProfileEndpoint endpoint = new NetworkProfileEndpoint();
				endpoint.ListIx = i;
				endpoint.IPAddress = "000.000.000.000.0000";
				endpoint.DNSAddress = "";
				endpoint.PortNo = 0;
				endpoint.EthPriority = 0;
				endpoint.G1Priority = 0;
				endpoint.G2Priority = 0;
				endpoint.DialupPriority = 0;
				NetworkEndpoints.Add(endpoint);
			}

			// The seven server entries start with the same string as DEFAULT_IP_SETTING, and the
			// final entry carries its own default value.
			var legacySTUS = new List<STUSetting>();
			legacySTUS.Add(new STUSetting("DNT_SRVIP_1", "000.000.000.000.0000"));
			legacySTUS.Add(new STUSetting("DNT_SRVIP_2", "000.000.000.000.0000"));
			legacySTUS.Add(new STUSetting("DNT_SRVIP_3", "000.000.000.000.0000"));
			legacySTUS.Add(new STUSetting("DNT_SRVIP_4", "000.000.000.000.0000"));
			legacySTUS.Add(new STUSetting("DNT_SRVIP_5", "000.000.000.000.0000"));
			legacySTUS.Add(new STUSetting("DNT_SRVIP_6", "000.000.000.000.0000"));
			legacySTUS.Add(new STUSetting("DNT_SRVIP_7", "000.000.000.000.0000"));
			legacySTUS.Add(new STUSetting("G_CIP_TCP_1", "25@0@0"));
			LegacyEndpoints = legacySTUS;

			// These three lists come from the same static builders that the property getters fall
			// back to. A fresh profile and one loaded with an empty list therefore get the same
			// defaults.
			SkyPathEndpoints = GetListOfSCSPEndpoints();
			FirmwareUpdateServerEndpoints = GetFirmwareUpdateServerEndpoints();
			ReviewServerEndpoints = GetReviewServerEndpoints();
		}

		/// <summary>
		/// Creates six entries with ListIx 0 to 5 and no connection option, then overwrites every
		/// entry by index. Each entry ends up on port 40844, and entry 5 keeps ConnectionOption
		/// None. Each call builds new objects, so no two profiles share these instances.
		/// </summary>
		private static List<NetworkProfileSkyPathEndpoint> GetListOfSCSPEndpoints()
		{
			var endpoitns = new List<NetworkProfileSkyPathEndpoint>();
			for (int i = 0; i < 6; i++)
			{
				endpoitns.Add(new NetworkProfileSkyPathEndpoint
				{
					ConnectionOption = EStuConnectionOptions.None,
					ListIx = i,
					IPAddress = "000.000.000.000.0000",
					Port = 0
				});
			}

			endpoitns[0].ConnectionOption = EStuConnectionOptions.Ethernet;
			endpoitns[0].IPAddress = "relay.monitoring.example";
			endpoitns[0].DNSAddress = "8.8.8.8";
			endpoitns[0].Port = 40844;
			endpoitns[0].NetworkProvider = ENetworkProviders.PublicInternet;

			// This is the only SkyPath entry with a VPN network provider, a literal address and an
			// empty DNS address. The other entries pair a host name with a DNS server.
			endpoitns[1].ConnectionOption = EStuConnectionOptions.PrimarySIM;
			endpoitns[1].IPAddress = "10.76.1.3";
			endpoitns[1].DNSAddress = "";
			endpoitns[1].Port = 40844;
			endpoitns[1].NetworkProvider = ENetworkProviders.Telstra_AU_VPN;

			endpoitns[2].ConnectionOption = EStuConnectionOptions.BackupSIM;
			endpoitns[2].IPAddress = "relay.monitoring.example";
			endpoitns[2].DNSAddress = "8.8.8.8";
			endpoitns[2].Port = 40844;
			endpoitns[2].NetworkProvider = ENetworkProviders.PublicInternet;

			endpoitns[3].ConnectionOption = EStuConnectionOptions.PrimarySIM;
			endpoitns[3].IPAddress = "relay.monitoring.example";
			endpoitns[3].DNSAddress = "8.8.8.8";
			endpoitns[3].Port = 40844;
			endpoitns[3].NetworkProvider = ENetworkProviders.PublicInternet;

			endpoitns[4].ConnectionOption = EStuConnectionOptions.Wifi;
			endpoitns[4].IPAddress = "relay.monitoring.example";
			endpoitns[4].DNSAddress = "8.8.8.8";
			endpoitns[4].Port = 40844;
			endpoitns[4].NetworkProvider = ENetworkProviders.PublicInternet;

			endpoitns[5].ConnectionOption = EStuConnectionOptions.None;
			endpoitns[5].IPAddress = "relay.monitoring.example";
			endpoitns[5].DNSAddress = "8.8.8.8";
			endpoitns[5].Port = 40844;
			endpoitns[5].NetworkProvider = ENetworkProviders.PublicInternet;

			return endpoitns;
		}

		/// <summary>
		/// Returns five new entries on port 50000, one for each connection option, with PrimarySIM
		/// appearing twice. One PrimarySIM entry uses the VPN provider with a literal address, and
		/// the other uses the public internet with a host name.
		/// </summary>
		private static List<FirmwareUpdateEndpoint> GetFirmwareUpdateServerEndpoints()
		{
			return new List<FirmwareUpdateEndpoint>
			{
				new FirmwareUpdateEndpoint
				{
					ConnectionOption = EStuConnectionOptions.Ethernet,
					IPAddress = "updates.monitoring.example",
					PortNo = 50000,
					NetworkProvider = ENetworkProviders.PublicInternet,
				},
				new FirmwareUpdateEndpoint
				{
					ConnectionOption = EStuConnectionOptions.Wifi,
					IPAddress = "updates.monitoring.example",
					PortNo = 50000,
					NetworkProvider = ENetworkProviders.PublicInternet,
				},
				new FirmwareUpdateEndpoint
				{
					ConnectionOption = EStuConnectionOptions.PrimarySIM,
					IPAddress = "10.76.2.3",
					PortNo = 50000,
					NetworkProvider = ENetworkProviders.Telstra_AU_VPN,
				},
				new FirmwareUpdateEndpoint
				{
					ConnectionOption = EStuConnectionOptions.BackupSIM,
					IPAddress = "updates.monitoring.example",
					PortNo = 50000,
					NetworkProvider = ENetworkProviders.PublicInternet,
				},
				new FirmwareUpdateEndpoint
				{
					ConnectionOption = EStuConnectionOptions.PrimarySIM,
					IPAddress = "updates.monitoring.example",
					PortNo = 50000,
					NetworkProvider = ENetworkProviders.PublicInternet,
				},
			};
		}

		/// <summary>
		/// Mirrors GetFirmwareUpdateServerEndpoints entry for entry, with the same connection
		/// options, providers and addresses, but uses port 50001.
		/// </summary>
		private static List<ReviewServerEndpoint> GetReviewServerEndpoints()
		{
			return new List<ReviewServerEndpoint>
			{
				new ReviewServerEndpoint
				{
					ConnectionOption = EStuConnectionOptions.Ethernet,
					IPAddress = "updates.monitoring.example",
					PortNo = 50001,
					NetworkProvider = ENetworkProviders.PublicInternet,
				},
				new ReviewServerEndpoint
				{
					ConnectionOption = EStuConnectionOptions.Wifi,
					IPAddress = "updates.monitoring.example",
					PortNo = 50001,
					NetworkProvider = ENetworkProviders.PublicInternet,
				},
				new ReviewServerEndpoint
				{
					ConnectionOption = EStuConnectionOptions.PrimarySIM,
					IPAddress = "10.76.2.3",
					PortNo = 50001,
					NetworkProvider = ENetworkProviders.Telstra_AU_VPN,
				},
				new ReviewServerEndpoint
				{
					ConnectionOption = EStuConnectionOptions.BackupSIM,
					IPAddress = "updates.monitoring.example",
					PortNo = 50001,
					NetworkProvider = ENetworkProviders.PublicInternet,
				},
				new ReviewServerEndpoint
				{
					ConnectionOption = EStuConnectionOptions.PrimarySIM,
					IPAddress = "updates.monitoring.example",
					PortNo = 50001,
					NetworkProvider = ENetworkProviders.PublicInternet,
				},
			};
		}

		/// <summary>
		/// The constructor and GetListOfSCSPEndpoints write this value as a literal, not through
		/// the constant. Changing it here therefore does not change those defaults.
		/// </summary>
		public const string DEFAULT_IP_SETTING = "000.000.000.000.0000";

		#region IPersistable Members

		private string m_strPlanName = "";

		[ Property()]
		public virtual string ProfileName
		{
			get { return m_strPlanName; }
			set { m_strPlanName = value; }
		}

		private string m_strPlanCode = "";

		[ Property()]
		public virtual string PlanCode
		{
			get { return m_strPlanCode; }
			set { m_strPlanCode = value; }
		}

		private string m_strComment = "";

		[ Property()]
		public virtual string Comment
		{
			get { return m_strComment; }
			set { m_strComment = value; }
		}

		/// <summary>
		/// Marked obsolete but still mapped, so its column is still read and written. The backing
		/// field defaults to true, while BackupNetworkEnabled defaults to false.
		/// </summary>
		[Obsolete]
		[ Property()]
		public virtual bool PrimaryNetworkEnabled
		{
			get { return m_bPrimaryNetworkEnabled; }
			set { m_bPrimaryNetworkEnabled = value; }
		}

		[ Property()]
		public virtual bool PrimaryAPNForceConfig
		{
			get;
			set;
		}


		private bool m_bPrimaryNetworkEnabled = true;

		/// <summary>
		/// The network name and APN fields for both primary and backup start as null. The receiver
		/// and SMS fields below start as empty strings.
		/// </summary>
		private string m_strPrimaryNetworkName;

		[ Property()]
		public virtual string PrimaryNetworkName
		{
			get { return m_strPrimaryNetworkName; }
			set { m_strPrimaryNetworkName = value; }
		}

		private string m_strPrimaryAPN;

		[ Property()]
		public virtual string PrimaryAPN
		{
			get { return m_strPrimaryAPN; }
			set { m_strPrimaryAPN = value; }
		}

		private string m_strPrimaryAPNUser;

		[ Property()]
		public virtual string PrimaryAPNUser
		{
			get { return m_strPrimaryAPNUser; }
			set { m_strPrimaryAPNUser = value; }
		}

		private string m_strPrimaryAPNPass;

		[ Property()]
		public virtual string PrimaryAPNPass
		{
			get { return m_strPrimaryAPNPass; }
			set { m_strPrimaryAPNPass = value; }
		}

		private bool m_bBackupNetworkEnabled;

		[Obsolete]
		[ Property()]
		public virtual bool BackupNetworkEnabled
		{
			get { return m_bBackupNetworkEnabled; }
			set { m_bBackupNetworkEnabled = value; }
		}

		[ Property()]
		public virtual bool BackupAPNForceConfig
		{
			get;
			set;
		}

		private string m_strBackupNetworkName;

		[ Property()]
		public virtual string BackupNetworkName
		{
			get { return m_strBackupNetworkName; }
			set { m_strBackupNetworkName = value; }
		}

		private string m_strBackupAPN;

		[ Property()]
		public virtual string BackupAPN
		{
			get { return m_strBackupAPN; }
			set { m_strBackupAPN = value; }
		}

		private string m_strBackupAPNUser;

		[ Property()]
		public virtual string BackupAPNUser
		{
			get { return m_strBackupAPNUser; }
			set { m_strBackupAPNUser = value; }
		}

		private string m_strBackupAPNPass;

		[ Property()]
		public virtual string BackupAPNPass
		{
			get { return m_strBackupAPNPass; }
			set { m_strBackupAPNPass = value; }
		}

		private string m_strReceiverCIDPhone1 = "";

		[ Property()]
		public virtual string ReceiverCIDPhone1
		{
			get { return m_strReceiverCIDPhone1; }
			set { m_strReceiverCIDPhone1 = value; }
		}

		private string m_strReceiverCIDPhone2 = "";

		[ Property()]
		public virtual string ReceiverCIDPhone2
		{
			get { return m_strReceiverCIDPhone2; }
			set { m_strReceiverCIDPhone2 = value; }
		}

		private string m_strReceiverIRFPhone1 = "";

		[ Property()]
		public virtual string ReceiverIRFPhone1
		{
			get { return m_strReceiverIRFPhone1; }
			set { m_strReceiverIRFPhone1 = value; }
		}

		private string m_strReceiverIRFPhone2 = "";

		[ Property()]
		public virtual string ReceiverIRFPhone2
		{
			get { return m_strReceiverIRFPhone2; }
			set { m_strReceiverIRFPhone2 = value; }
		}

		private string m_strSMSNumber1 = "";

		[ Property()]
		public virtual string SMSNumber1
		{
			get { return m_strSMSNumber1; }
			set { m_strSMSNumber1 = value; }
		}

		private string m_strSMSNumber2 = "";

		[ Property()]
		public virtual string SMSNumber2
		{
			get { return m_strSMSNumber2; }
			set { m_strSMSNumber2 = value; }
		}

		private string m_strSMSPassword = "";

		[ Property()]
		public virtual string SMSPassword
		{
			get { return m_strSMSPassword; }
			set { m_strSMSPassword = value; }
		}

		private bool m_bUseSMSPassword;

		[ Property()]
		public virtual bool UseSMSPassword
		{
			get { return m_bUseSMSPassword; }
			set { m_bUseSMSPassword = value; }
		}

		[CloneByValue]
		private IList<NetworkProfileEndpoint> m_networkEndpoints = new List<NetworkProfileEndpoint>();
		/// <summary>
		/// Loaded eagerly, cascaded on save and delete, and sorted by ListIx on load. The getter
		/// returns the field itself, so callers edit the mapped list directly.
		/// </summary>
		[BagAttribute(0, Lazy = false, Cascade = "all", OrderBy = "ListIx")]
		[KeyAttribute(1, Column = "NetworkProfile_ID")]
		[OneToManyAttribute(2, ClassType = typeof(NetworkProfileEndpoint))]
		public virtual IList<NetworkProfileEndpoint> NetworkEndpoints
		{
			get { return m_networkEndpoints; }
			set { m_networkEndpoints = value; }
		}

		[CloneByValue]
		private IList<STUSetting> m_legacyEndpoints = new List<STUSetting>();
		/// <summary>
		/// A many-to-many link through RefNetworkProfileSTUSetting, so settings live in their own
		/// table and are joined by STUSetting_ID. No OrderBy is given, so this mapping does not fix
		/// the load order.
		/// </summary>
		[BagAttribute(0, Table = "RefNetworkProfileSTUSetting", Lazy = false, Cascade = "all")]
		[KeyAttribute(1, Column = "NetworkProfile_ID")]
		[ManyToManyAttribute(2, ClassType = typeof(STUSetting), Column = "STUSetting_ID")]
		public virtual IList<STUSetting> LegacyEndpoints
		{
			get { return m_legacyEndpoints; }
			set { m_legacyEndpoints = value; }
		}

		[BagAttribute(0, Lazy = false, Cascade = "all", OrderBy = "ListIx")]
		[KeyAttribute(1, Column = "NetworkProfile_ID")]
		[OneToManyAttribute(2, ClassType = typeof(NetworkProfileSkyPathEndpoint))]
		public virtual IList<NetworkProfileSkyPathEndpoint> SkyPathEndpoints
		{
			// Never returns null or an empty list, because either case is replaced by six fresh
			// defaults that are stored in the field. Assigning an empty list therefore cannot
			// leave the profile without SkyPath endpoints once this getter runs.
			get
			{
				if (m_skyPathEndPoints == null || m_skyPathEndPoints.Count == 0)
				{
					m_skyPathEndPoints = GetListOfSCSPEndpoints();
				}

				return m_skyPathEndPoints;
			}
			set { m_skyPathEndPoints = value; }
		}

		/// <summary>
		/// Like SkyPathEndpoints, this swaps null or empty for the five defaults on read. The bag
		/// has no OrderBy, so the mapping does not set the loaded order.
		/// </summary>
		[BagAttribute(0, Lazy = false, Cascade = "all")]
		[KeyAttribute(1, Column = "NetworkProfile_ID")]
		[OneToManyAttribute(2, ClassType = typeof(FirmwareUpdateEndpoint))]
		public virtual IList<FirmwareUpdateEndpoint> FirmwareUpdateServerEndpoints
		{
			get
			{
				if (m_firmwareUpdateEndpoints == null || m_firmwareUpdateEndpoints.Count == 0)
				{
					m_firmwareUpdateEndpoints = GetFirmwareUpdateServerEndpoints();
				}

				return m_firmwareUpdateEndpoints;
			}
			set { m_firmwareUpdateEndpoints = value; }
		}

		/// <summary>
		/// Uses the same fallback as FirmwareUpdateServerEndpoints and rebuilds the five review
		/// server defaults when the list is null or empty.
		/// </summary>
		[BagAttribute(0, Lazy = false, Cascade = "all")]
		[KeyAttribute(1, Column = "NetworkProfile_ID")]
		[OneToManyAttribute(2, ClassType = typeof(ReviewServerEndpoint))]
		public virtual IList<ReviewServerEndpoint> ReviewServerEndpoints
		{
			get
			{
				if (m_reviewServerEndpoints == null || m_reviewServerEndpoints.Count == 0)
				{
					m_reviewServerEndpoints = GetReviewServerEndpoints();
				}

				return m_reviewServerEndpoints;
			}
			set { m_reviewServerEndpoints = value; }
		}

		/// <summary>
		/// Declared after the properties that use them. Field initializers still run before the
		/// constructor, which replaces these empty lists with defaults.
		/// </summary>
		[CloneByValue] private IList<NetworkProfileSkyPathEndpoint> m_skyPathEndPoints = new List<NetworkProfileSkyPathEndpoint>();

		[CloneByValue] private IList<FirmwareUpdateEndpoint> m_firmwareUpdateEndpoints = new List<FirmwareUpdateEndpoint>();

		[CloneByValue] private IList<ReviewServerEndpoint> m_reviewServerEndpoints = new List<ReviewServerEndpoint>();

		/// <summary>
		/// Scans the legacy list in order using case-sensitive ordinal string equality. It returns
		/// the first setting whose Mnemonic matches, or null when none does. It reads the field
		/// directly, so it sees whatever list was last assigned to LegacyEndpoints.
		/// </summary>
		public virtual STUSetting GetLegacySetting(string strMnemonic)
		{
			foreach (STUSetting apSetting in m_legacyEndpoints)
			{
				if (apSetting.Mnemonic.Equals(strMnemonic))
				{
					return apSetting;
				}
			}
			return null;
		}

		#endregion
	}
}

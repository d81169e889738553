/*
 * Holds one persisted endpoint of a NetworkProfile in the NetworkProfileEndpoint table: an IP
 * address or DNS name, a port, its place in the list and a priority for each link type. Most
 * properties are plain accessors over backing fields, mapped by NHibernate attributes.
 * ConnectionOption is worked out from the Ethernet and two SIM priorities and is not mapped.
 */
using System;
using System.Linq;
using Newtonsoft.Json;


using NHibernate.Mapping.Attributes;
using IXLAVO.SkyCommand.DTO;


namespace MIPCommon.Domain
{
	[Serializable]
	[JsonObject(IsReference = true)]
	[Class(Table = "NetworkProfileEndpoint")]
    public class NetworkProfileEndpoint : BaseUIDomainObject, INetworkProfileEndPoint
    {
		#region Properties

		NetworkProfile m_networkPlan;		
		int m_nListIx;
		string m_strIPAddress = "";
		string m_strDNSAddress = "";
		int m_nPortNo;
		Byte m_nEthPriority;
		Byte m_nG1Priority;
		Byte m_nG2Priority;
		Byte m_nDialupPriority;

		#endregion

		#region Constructors
		public NetworkProfileEndpoint()
			: base()
		{
		}
		#endregion

		/// <summary>
		/// Many-to-one link to the owning profile, stored in the NetworkProfile_ID column of this
		/// table.
		/// </summary>
		[ManyToOne(Column="NetworkProfile_ID")]
		public virtual NetworkProfile NetworkProfile {
            get { return m_networkPlan; }
            set { m_networkPlan = value; }
        }

		[Property]
		public virtual int ListIx
		{
			get { return m_nListIx; }
			set { m_nListIx = value; }
		}
        [Property]
		public virtual string IPAddress 
		{
			get { return m_strIPAddress; }
			set { m_strIPAddress = value; }
		}

        [Property]
        public virtual string DNSAddress
        {
            get { return m_strDNSAddress; }
            set { m_strDNSAddress = value; }
        }

        [Property]
		public virtual int PortNo
		{
			get { return m_nPortNo; }
			set { m_nPortNo = value; }
		}
		[Property]
		public virtual Byte EthPriority
		{
			get 	{ return m_nEthPriority;	}
			set 	{ m_nEthPriority = value; }
		}
		[Property]
		public virtual Byte G1Priority
		{
			get 	{ return m_nG1Priority;	}
			set 	{ m_nG1Priority = value; }
		}
		[Property]
		public virtual Byte G2Priority
		{
			get 	{ return m_nG2Priority;	}
			set 	{ m_nG2Priority = value; }
		}
		[Property]
		public virtual Byte DialupPriority
		{
			get 	{ return m_nDialupPriority;	}
			set 	{ m_nDialupPriority = value; }
		}
		[Property]
		public virtual Byte WifiPriority { get; set; }
		[Property]
		public virtual ENetworkProviders NetworkProvider { get; set; }
		#region Properties (visible)
		/// <summary>
		/// Picks the link with the lowest priority value after raising any 0 to 1. It checks
		/// Ethernet, then PrimarySIM, then BackupSIM, so a tie goes to the earlier one. Dialup and
		/// Wi-Fi priorities take no part.
		/// </summary>
		public virtual EStuConnectionOptions ConnectionOption
		{
			get
			{
				// get minimum of priorities - that's the endpoint that will be selected
				byte nMinPriority = Math.Min(
					Math.Min(
					Math.Max(this.EthPriority, (byte)1),
					Math.Max(this.G1Priority, (byte)1)),
					Math.Max(this.G2Priority, (byte)1));
				
				// Example: Eth 0, G1 2 and G2 1 become 1, 2 and 1, the minimum is 1, and Ethernet
				// wins the tie with BackupSIM.
				if (Math.Max(this.EthPriority, (byte)1) == nMinPriority)
					return EStuConnectionOptions.Ethernet;
				if (Math.Max(this.G1Priority, (byte)1) == nMinPriority)
					return EStuConnectionOptions.PrimarySIM;
				if (Math.Max(this.G2Priority, (byte)1) == nMinPriority)
					return EStuConnectionOptions.BackupSIM;

				return EStuConnectionOptions.None;

				
			}
		}
		#endregion

    }

}

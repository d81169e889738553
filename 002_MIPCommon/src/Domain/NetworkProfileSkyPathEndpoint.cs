/*
 * Stores one SkyPath endpoint of a NetworkProfile as its own row. The row links back to its
 * profile through the NetworkProfile_ID column, which the profile's SkyPathEndpoints bag also uses
 * as its key.
 */
using System;
using NHibernate.Mapping.Attributes;

namespace MIPCommon.Domain
{
	/// <summary>
	/// A Network Profile's SkyPath Endpoint.
	/// </summary>
	[Serializable]
	[Class(0, Table = "NetworkProfileSkyPathEndpoint")]
	public class NetworkProfileSkyPathEndpoint : BaseUIDomainObject, INetworkProfileEndPoint
	{
		public NetworkProfileSkyPathEndpoint()
		{
		}

		[ManyToOne(Column = "NetworkProfile_ID")]
		public virtual NetworkProfile NetworkProfile { get; set; }

		#region INetworkProfileEndPoint

		[Property]
		public virtual int ListIx { get; set; }

		[Property]
		public virtual string IPAddress { get; set; }

		[Property]
		public virtual string DNSAddress { get; set; }

		[Property]
		public virtual EStuConnectionOptions ConnectionOption { get; set; }

		[Property]
		public virtual int Port { get; set; }

		/// <summary>
		/// A read-only alias for Port with no Property attribute, so only Port is mapped.
		/// </summary>
		public virtual int PortNo => Port;

		[Property]
		public virtual ENetworkProviders NetworkProvider { get; set; }

		#endregion
	}
}

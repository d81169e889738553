/*
 * Persists one endpoint of a NetworkProfile: connection option, IP address, port and network
 * provider. The profile is linked through the NetworkProfile_ID column, and the values are exposed
 * through INetworkProfileEndPoint.
 */
using System;
using NHibernate.Mapping.Attributes;

namespace MIPCommon.Domain
{
    [Serializable]
    [Class(Table="FirmwareUpdateEndpoint")]
    public class FirmwareUpdateEndpoint : BaseUIDomainObject, INetworkProfileEndPoint
    {
        public FirmwareUpdateEndpoint()
        {
        }

        [ManyToOne(Column="NetworkProfile_ID")]
        public virtual NetworkProfile NetworkProfile { get; set; }

        [Property]
        public virtual EStuConnectionOptions ConnectionOption { get; set; }

        [Property]
        public virtual string IPAddress { get; set; }

        [Property]
        public virtual int PortNo { get; set; }

        [Property]
        public virtual ENetworkProviders NetworkProvider { get; set; }
    }
}

using System;
using NHibernate.Mapping.Attributes;

namespace MIPCommon.Domain
{
    /// <summary>
    /// A Review Server endpoint for STUs in Automatic Network Profile selection mode.
    /// </summary>
    /// <remarks>
    /// To serve the part of the population that cannot communicate using broadcast or multicast
    /// or DHCP, the Review Server endpoint allows STUs to be told to talk to an endpoint initially
    /// to get them on the right track for connecting to the Blue Server.  The Review Server will 
    /// behave the same way as the Server communication protocol that the Blue Server uses.
    /// </remarks>
    [Serializable]
    [Class(Table = "ReviewServerEndpoint")]
    public class ReviewServerEndpoint : BaseUIDomainObject, INetworkProfileEndPoint
    {
        /// <summary>
        /// Endpoint given to STUs in automatic network profile selection mode as a first contact
        /// point. It belongs to one network profile through NetworkProfile_ID, and several
        /// endpoints can share a profile.
        /// </summary>
        [ManyToOne(Column="NetworkProfile_ID")]
        public virtual NetworkProfile NetworkProfile { get; set; }

        /// <summary>
        /// The connection option EStuConnectionOptions
        /// </summary>
        [Property]
        public virtual EStuConnectionOptions ConnectionOption { get; set; }

        /// <summary>
        /// The endpoint's IP address to connect to
        /// </summary>
        [Property]
        public virtual string IPAddress { get; set; }

        /// <summary>
        /// The endpoint's Port number
        /// </summary>
        [Property]
        public virtual int PortNo { get; set; }

        /// <summary>
        /// The network provider type of the endpoint
        /// </summary>
        [Property]
        public virtual ENetworkProviders NetworkProvider { get; set; }
    }
}

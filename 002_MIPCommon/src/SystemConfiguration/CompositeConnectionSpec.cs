/*
 * Describes, for one node identified by a Guid, the remote endpoints it connects to, and turns
 * those specs into socket endpoints for a client. CompositeConnectionSpec holds the node ID and a
 * BindingList of ConnectionSpec items, and each ConnectionSpec wraps an EndpointBinding whose
 * address and port it exposes directly. Callers can take the endpoints as EndPoint or IPEndPoint
 * lists, check whether any spec is enabled, or resolve the node ID to a display name through a
 * MIPConfiguration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Serialization;
using System.ComponentModel;

namespace MIPCommon.SystemConfiguration
{
    [Serializable]
    public class CompositeConnectionSpec
    {
        private Guid m_nodeID;
        /// <summary>
        /// A BindingList, so editors bound to Endpoints are notified of additions and removals; it
        /// starts empty.
        /// </summary>
        private BindingList<ConnectionSpec> m_destinationEndpoints = new BindingList<ConnectionSpec>();

        public CompositeConnectionSpec()
        {
        }

        public CompositeConnectionSpec(Guid nodeID)
        {
            m_nodeID = nodeID;
        }

        public Guid NodeID
        {
            get { return m_nodeID; }
            set { m_nodeID = value; }
        }

        public BindingList<ConnectionSpec> Endpoints
        {
            get { return m_destinationEndpoints; }
            set { m_destinationEndpoints = value; }
        }

        /// <summary>
        /// returns a list of EndPoints to be used for connecting the client
        /// </summary>
        public List<EndPoint> GetEndpointsForClient()
        {
            // Maps every spec in list order, whether enabled or not; an empty list gives an empty
            // result.
            return m_destinationEndpoints.Select(spec => spec.ToEndPoint()).ToList();
        }

        /// <summary>
        /// Parses each address string with IPAddress.Parse, so a host name or malformed address
        /// throws FormatException rather than being skipped.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public List<IPEndPoint> IPEndPoints => m_destinationEndpoints.Select(spec => new IPEndPoint(IPAddress.Parse(spec.IPAddress), spec.PortNo)).ToList();

        [XmlIgnore]
        public bool HasAnyEnabledConnections
        {
            get
            {
                // Returns at the first enabled spec; an empty list yields false.
                foreach (var config in Endpoints)
                {
                    if (config.Enabled)
                        return true;
                }
                return false;
            }
        }

        public string GetNameFromID(MIPConfiguration m_config)
        {
            // Processor configurations are searched first, so if a receiver node has the same ID
            // the processor's name wins; when neither matches, the result is the empty string.
            var p = m_config.ProcessorConfigs.FirstOrDefault(processor => processor.ID == m_nodeID);
            if (p != null)
            {
                return p.Name;
            }

            var rec = m_config.ReceiverNodes.Find(receiver => receiver.ID.Equals(m_nodeID));
            if (rec != null)
            {
                return rec.Name;
            }

            return "";
        }
    }

    [Serializable]
    public class ConnectionSpec
    {
        private EndpointBinding m_remoteEndpoint = new EndpointBinding();

        public ConnectionSpec(EndpointBinding remoteEndpoint)
        {
            m_remoteEndpoint = remoteEndpoint;
        }

        public ConnectionSpec()
        {
        }

        public bool Enabled { get; set; }
        public bool Encrypt { get; set; }

        public EndpointBinding RemoteEndpoint
        {
            get { return m_remoteEndpoint; }
            set { m_remoteEndpoint = value; }
        }

        /// <summary>
        /// Kept out of XML because the value is already serialized inside RemoteEndpoint; without
        /// this the address would be written twice.
        /// </summary>
        [XmlIgnore]
        public string IPAddress
        {
            get { return m_remoteEndpoint.IPAddress; }
            set { m_remoteEndpoint.IPAddress = value; }
        }

        [XmlIgnore]
        public int PortNo
        {
            get { return m_remoteEndpoint.PortNo; }
            set { m_remoteEndpoint.PortNo = value; }
        }

        [XmlIgnore]
        public string OverrideSourceIPAddress
        {
            get { return m_remoteEndpoint.OverrideSourceIPAddress; }
            set { m_remoteEndpoint.OverrideSourceIPAddress = value; }
        }

        [XmlIgnore]
        public int OverrideSourcePort
        {
            get { return m_remoteEndpoint.OverrideSourcePort; }
            set { m_remoteEndpoint.OverrideSourcePort = value; }
        }

        internal EndPoint ToEndPoint()
        {
            return m_remoteEndpoint.ToEndPoint();
        }
    }
}

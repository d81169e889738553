/*
 * Describes network end points to connect to: a central station holds processors, and each
 * processor holds address-and-port end points. HasEndpoints on the station is true when at least
 * one processor has at least one end point, and each level treats a null list as having none.
 * SafeEndpoint converts its stored string and port into System.Net end points or into a display
 * string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace IXLAVO.SkyCommand.DTO
{
    public class CSConnectionSpecification
    {
        /// <summary>
        /// Assigns the given list directly, replacing the empty initializer. A null argument leaves
        /// ProcessorConnections null, which HasEndpoints treats as no end points.
        /// </summary>
        public CSConnectionSpecification(Guid id, String name, List<ProcessorConnectionSpecification> processors)
        {
            CSID = id;
            CSName = name;
            ProcessorConnections = processors;
        }

        public Guid CSID { get; set; }

        public string CSName { get; set; }

        public List<ProcessorConnectionSpecification> ProcessorConnections { get; set; } = new List<ProcessorConnectionSpecification>();

        public bool HasEndpoints
        {
            get
            {
                return (ProcessorConnections != null) && ProcessorConnections.Any(p => p.HasEndpoints);
            }
        }
    }

    public class ProcessorConnectionSpecification
    {
        public ProcessorConnectionSpecification(Guid id, String name, List<SafeEndpoint> endpoints)
        {
            ProcessorID = id;
            ProcessorName = name;
            Endpoints = endpoints;
        }

        /// <summary>
        /// Leaves Endpoints as the empty list from its initializer, so HasEndpoints is false.
        /// </summary>
        public ProcessorConnectionSpecification()
        {
            ProcessorID = Guid.Empty;
            ProcessorName = String.Empty;
        }

        public Guid ProcessorID { get; set; }

        public string ProcessorName { get; set; }

        public List<SafeEndpoint> Endpoints { get; set; } = new List<SafeEndpoint>();

        public bool HasEndpoints
        {
            get
            {
                return ((Endpoints != null) && (Endpoints.Count() > 0));
            }
        }
    }    

    public class SafeEndpoint
    {
        public string IPAddress { get; set; }
        public int Port { get; set; }

        public SafeEndpoint(String ipAddress, int port)
        {
            IPAddress = ipAddress;
            Port = port;
        }

        /// <summary>
        /// IPAddress.Parse accepts only a literal address: a host name throws FormatException and
        /// null throws ArgumentNullException. A port outside 0 to 65535 throws
        /// ArgumentOutOfRangeException here and in ToDnsEndPoint.
        /// </summary>
        public System.Net.IPEndPoint ToIPEndpoint()
        {
            return new System.Net.IPEndPoint( System.Net.IPAddress.Parse(IPAddress), Port);
        }

        /// <summary>
        /// DnsEndPoint accepts a host name as well as a literal address, but a null or empty string
        /// throws ArgumentException.
        /// </summary>
        public System.Net.DnsEndPoint ToDnsEndPoint()
        {
            return new System.Net.DnsEndPoint(IPAddress, Port);
        }

        /// <summary>
        /// A null or blank address prints as &lt;null&gt;, so an empty address with port 80 yields
        /// "&lt;null&gt;:80".
        /// </summary>
        public override string ToString()
        {
            var safeIP = String.IsNullOrWhiteSpace(IPAddress) ? "<null>" : IPAddress;
            return String.Format("{0}:{1}", safeIP, Port);
        }
    }


}

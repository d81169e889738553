using System;
using System.Net;

namespace MIPCommon.SystemConfiguration
{
    /// <summary>
    /// An address and port to listen on or connect to, with an optional local address and port to
    /// connect from. The address may be a host name.
    /// </summary>
    [Serializable]
    public class EndpointBinding : ICloneable
    {
        public EndpointBinding()
        {
        }

        public EndpointBinding(string ipAddress, int portNo)
        {
            IPAddress = ipAddress;
            PortNo = portNo;
        }

        public string IPAddress { get; set; }

        public int PortNo { get; set; }

        public string OverrideSourceIPAddress { get; set; }

        public int OverrideSourcePort { get; set; }

        /// <summary>An IPEndPoint for an address, a DnsEndPoint for a host name.</summary>
        public EndPoint ToEndPoint()
        {
            System.Net.IPAddress address;
            if (System.Net.IPAddress.TryParse(IPAddress, out address))
                return new IPEndPoint(address, PortNo);
            return new DnsEndPoint(IPAddress, PortNo);
        }

        /// <summary>A host name is resolved to its first address.</summary>
        public IPEndPoint ToIPEndpoint()
        {
            System.Net.IPAddress address;
            if (!System.Net.IPAddress.TryParse(IPAddress, out address))
                address = Dns.GetHostAddresses(IPAddress)[0];
            return new IPEndPoint(address, PortNo);
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return IPAddress + ":" + PortNo;
        }
    }
}

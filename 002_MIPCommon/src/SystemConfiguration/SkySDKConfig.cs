/*
 * Holds the settings for reaching a cloud command service and its tunnel servers: a node ID, base
 * URL, credentials, a list of host, IP and port endpoints, and bounds in seconds for tunnel
 * checking. CreateDefaultConfig fills a new instance with a base URL, two endpoints and a region
 * domain name. Clone gives a shallow copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management.Instrumentation;
using Newtonsoft.Json;

namespace MIPCommon.SystemConfiguration
{
    [Serializable]
    public class SkySDKConfig
    {
        public Guid NodeID { get; set; }
        public string SkyCommandBaseURL { get; set; }
        /// <summary>
        /// Browsable(false) hides the user name and password from property-grid editors only; it
        /// has no effect on Newtonsoft.Json or [Serializable] serialization.
        /// </summary>
        [Browsable(false)]
        public string SkyCommandUserName { get; set; }
        [Browsable(false)]
        public string SkyCommandPassword { get; set; }
        public List<ServerEndpoint> Endpoints { get; set; }

        public string Disambiguator { get; set; }
        public string Name { get; set; }
        public string RegionSpecificSkyTunnelDomainName { get; set; }
        [DisplayName("MultiSkytunnel Refreshing Secs MaxValue")]
        [Description("checks for available skytunnels every X secconds (maximum 3600s)")]
        public int MultiSkytunnelCheckingPaceMax { get; set; } = 3600;

        [DisplayName("MultiSkytunnel Refreshing Secs MinValue")]
        [Description("checks for available skytunnels every X secconds (minmum 300s)")]
        public int MultiSkytunnelCheckingPaceMin { get; set; } = 300;

        public SkySDKConfig()
        {
            // Every constructed instance gets a new random NodeID and an empty, non-null endpoint
            // list, which lets CreateDefaultConfig add to it directly.
            NodeID = System.Guid.NewGuid();
            Endpoints = new List<ServerEndpoint>();
        }

        public static SkySDKConfig CreateDefaultConfig()
        {
            var res = new SkySDKConfig();
            res.SkyCommandBaseURL = "https://cloud-test.example";
            res.Endpoints.Add(new ServerEndpoint("tunnel1.example", "203.0.113.10", 40844));
            res.Endpoints.Add(new ServerEndpoint("tunnel2.example", "203.0.113.11", 40844));
            res.RegionSpecificSkyTunnelDomainName = "region.example";

            return res;
        }

        /// <summary>
        /// A copy that can take one node's credentials and identity; the endpoint list is shared.
        /// </summary>
        public SkySDKConfig Clone()
        {
            // MemberwiseClone also copies NodeID, so the copy keeps the original's identity until
            // a caller assigns a new one.
            return (SkySDKConfig)MemberwiseClone();
        }
    }

    [Serializable]
    public class ServerEndpoint
    {
        public ServerEndpoint()  // need default for deserialization
        {
        }

        /// <summary>
        /// Stores the three values as given with no validation; the IP address stays a string and
        /// is not parsed.
        /// </summary>
        public ServerEndpoint(string dnsAddress, string ipAddress, int port)
        {
            DNSAddress = dnsAddress;
            IPAddress = ipAddress;
            Port = port;
        }

        public string DNSAddress { get; set; }
        public string IPAddress { get; set; }
        public int Port { get; set; }
    }
}

/*
 * Holds the client settings for a Skytunnel connection in a form XmlSerializer can round-trip,
 * except for the password. These settings are a per-instance node GUID, the command service
 * credentials, a list of server endpoints and the refresh pacing. CreateDefaultConfig builds a
 * ready instance with two preset endpoints read from the embedded string table.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace IXLAVO.Skytunnel.SDK
{
    [Serializable()]
    public class SkySDKConfig
    {
        /// <summary>
        /// Each new instance gets a fresh random NodeID. When XmlSerializer deserializes, it runs
        /// this constructor first and then replaces NodeID with the stored value if one is present.
        /// </summary>
        public SkySDKConfig()
        {
            NodeID = Guid.NewGuid();
            Endpoints = new List<ServerEndpoint>();
        }


        [System.ComponentModel.Description("The ID of this client (usually a multipath processor ID)")]
        public Guid NodeID { get; set; }
        public string SkyCommandBaseURL { get; set; }
        [System.ComponentModel.DisplayName("SkyCommnad WebEmail Username")]
        public string SkyCommandUserName { get; set; }

        /// <summary>
        /// Excluded from XML output, so a deserialized config has this as null until code sets it.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.PasswordPropertyText(true)]
        public string SkyCommandPassword { get; set; }

        [System.ComponentModel.DisplayName("Skytunnel Endpoints")]
        [System.ComponentModel.Description("The skytunnel servers to stay connected to")]
        public List<ServerEndpoint> Endpoints { get; set; }

        [System.ComponentModel.Description("If left blank, Server will use the incomming IP Endpoint. \r\nIf a NodeID is thought to already be connected, the disambiguator allows SkyTunnel to recognize that this is not the same instance re-connecting (and hence not close the connection)\r\n\r\nThis affords us protection against an unreachable primary node denying the backup node service.")]
        [System.ComponentModel.DisplayName("Alarm Reporting Disambiguator")]
        public string Disambiguator { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Neither the constructor nor CreateDefaultConfig sets this or the minimum below, so both
        /// stay 0 unless assigned.
        /// </summary>
        [System.ComponentModel.Description("checks for available skytunnels every X secconds (maximum 3600s)")]
        [System.ComponentModel.DisplayName("MultiSkytunnel Refreshing Secs MaxValue")]
        public int MultiSkytunnelCheckingPaceMax { get; set; }

        [System.ComponentModel.Description("checks for available skytunnels every X secconds (minmum 300s)")]
        [System.ComponentModel.DisplayName("MultiSkytunnel Refreshing Secs MinValue")]
        public int MultiSkytunnelCheckingPaceMin { get; set; }

        public static SkySDKConfig CreateDefaultConfig()
        {
            // The Endpoints = { ... } initializer calls Add on the list the constructor made
            // rather than replacing it. The result holds exactly two entries, both on port 40844.
            return new SkySDKConfig() { SkyCommandBaseURL = global::Client.EmbeddedStringTable.ReadString(3067), 
                Endpoints = { new ServerEndpoint(global::Client.EmbeddedStringTable.ReadString(3118), global::Client.EmbeddedStringTable.ReadString(3151), 40844), 
                new ServerEndpoint(global::Client.EmbeddedStringTable.ReadString(3182), global::Client.EmbeddedStringTable.ReadString(3229), 40844) } };
        }
    }


    [Serializable]
    public class ServerEndpoint
    {
        /// <summary>
        /// Lets XmlSerializer create instances; every property stays null or 0 until set.
        /// </summary>
        public ServerEndpoint()
        {

        }

        public ServerEndpoint(string dnsAddress, string ipAddress, int port)
        {
            this.DNSAddress = dnsAddress;
            this.IPAddress = ipAddress;
            this.Port = port;
        }

        public string DNSAddress { get; set; }
        public string IPAddress { get; set; }
        public int Port { get; set; }
    }
}

/*
 * Reads facts about the running process and machine: the process's version and the IPv4 addresses
 * of adapters that are up. BaseSystemConfigurationManager keeps the MIPConfiguration a node
 * process works with; only SetConfiguration, which derived managers may override, replaces it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;

namespace MIPCommon.SystemConfiguration
{
    /// <summary>A network adapter of this machine with its IPv4 addresses.</summary>
    [Serializable]
    public class NetworkAdapterInfo
    {
        public string Name { get; set; }

        public List<string> IPAddresses { get; set; } = new List<string>();
    }

    /// <summary>Holds the configuration of the node this process runs.</summary>
    public abstract class BaseSystemConfigurationManager
    {
        public abstract ENodeType NodeType { get; }

        public MIPConfiguration Configuration { get; private set; }

        public virtual void SetConfiguration(MIPConfiguration configuration)
        {
            Configuration = configuration;
        }
    }

    public static class SystemQuery
    {
        public static Version GetProcessVersion()
        {
            // GetEntryAssembly returns null when no managed executable started the process, so the
            // assembly holding this code is used instead.
            return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;
        }

        /// <summary>The adapters that are up and have an IPv4 address.</summary>
        public static List<NetworkAdapterInfo> GetIPEnabledAdapters()
        {
            // Adapters are mapped first and filtered after, so one that is up but has only IPv6
            // addresses or none at all is dropped rather than listed with an empty address list.
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(nic => nic.OperationalStatus == OperationalStatus.Up)
                .Select(nic => new NetworkAdapterInfo
                {
                    Name = nic.Name,
                    IPAddresses = nic.GetIPProperties().UnicastAddresses
                        .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork)
                        .Select(a => a.Address.ToString()).ToList()
                })
                .Where(info => info.IPAddresses.Count > 0)
                .ToList();
        }
    }
}

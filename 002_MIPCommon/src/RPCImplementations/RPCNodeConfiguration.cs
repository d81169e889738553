/*
 * Answers node queries for INodeConfiguration. Version, host name and IP-enabled adapters are
 * fetched from the system on every call, while node type and configuration go through the
 * configuration manager given to the constructor.
 */
using System;
using System.Net;
using MIPCommon.SystemConfiguration;
using System.Collections.Generic;
using MIPCommon.RPCInterfaces.Global;

namespace MIPCommon.RPCImplementations {
    public class RPCNodeConfiguration : INodeConfiguration {
        private BaseSystemConfigurationManager m_sysConfigMgr;

        public RPCNodeConfiguration(BaseSystemConfigurationManager configMgr) {
            m_sysConfigMgr = configMgr;
        }

        public Version GetVersion() {
            return SystemQuery.GetProcessVersion();
        }

        public String GetHostname() {
            return Dns.GetHostName();
        }

        public ENodeType GetNodeType() {
            return m_sysConfigMgr.NodeType;
        }

        /// <summary>
        /// Reads the manager's property directly but writes through SetConfiguration, so an
        /// assignment runs whatever that method does.
        /// </summary>
        public MIPConfiguration Configuration {
            get { return m_sysConfigMgr.Configuration; }
            set { m_sysConfigMgr.SetConfiguration(value); }
        }

        public List<NetworkAdapterInfo> GetLocalNetworkAdapters() {
            return SystemQuery.GetIPEnabledAdapters();
        }
    }
}

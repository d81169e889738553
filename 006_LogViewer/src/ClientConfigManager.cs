/*
 * Keeps one process-wide client configuration. Initialize must be called once with a file name
 * before Instance is used; LoadDefaultConfig or LoadConfigFromFile then fills ClientConfig.
 * LoadDefaultConfig prefers the per-user copy under the roaming application data folder and falls
 * back to the copy beside the executable. RefreshAllNodes sends one SkyCommand request per
 * configured connection and rewrites processor names and endpoints in place. SaveConfig writes
 * ClientConfig to both locations.
 */
using IR.Logging;
using IXLAVO.SkyCommand.DTO;
using MIPCommon.SystemConfiguration;
using SkyCommandClient;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace LogViewer
{
    public class ClientConfigManager
    {
        /// <summary>
        /// Null until Initialize runs, and nothing here resets it.
        /// </summary>
        public static ClientConfigManager Instance { get; private set; }

        private ClientConfigManager(string fileName)
        {
            ConfigFilename = fileName;
        }

        public static void Initialize(string fileName)
        {
            // A second call throws instead of replacing the instance, so the first file name stays
            // in effect.
            if (Instance != null)
            {
                throw new System.InvalidOperationException($"ClientConfiguration already initialized when new instance called");
            }
            Instance = new ClientConfigManager(fileName);
        }

        public MIPClientConfiguration ClientConfig { get; private set; }

        public string ConfigFilename { get; private set; }

        /// <summary>
        /// configPath is used exactly as given, and ConfigFilename plays no part.
        /// </summary>
        public void LoadConfigFromFile(string configPath)
        {
            ClientConfig = MIPClientConfiguration.LoadFromFile(configPath);
        }

        private static readonly string ConfigDirectory = Path.Combine(
                System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
                "IR",
                "MIPClient");

        private static readonly string MIPClientInstallDirectory = System.AppDomain.CurrentDomain.BaseDirectory;


        public void LoadDefaultConfig()
        {
            string configFilePath = Path.Combine(ConfigDirectory, ConfigFilename);
            // The install-directory copy is used when either the folder or the file is missing
            // there. That fallback path is not checked before LoadFromFile is called.
            if (!System.IO.Directory.Exists(ConfigDirectory) || !File.Exists(configFilePath))
            {
                configFilePath = Path.Combine(MIPClientInstallDirectory, ConfigFilename);
            }

            ClientConfig = MIPClientConfiguration.LoadFromFile(configFilePath);   
        }

        public void RefreshAllNodes()
        {
            // ClientConfig must already be loaded. Either flag being set skips every network call.
            if (ClientConfig.DisableSkyCommand || ClientConfig.DisableSkyCommandOnLoginWindow)
            {
                return;
            }

            // Each node gets its own request, but each response is applied to all connections, so
            // a later response can overwrite what an earlier one set.
            foreach (Guid connectToID in ClientConfig.ClientConnections.Select(nc => nc.NodeID))
            {
                UpdateClientConfigForProcessor(connectToID);
            }
        }

        public void SaveConfig()
        {
            // A missing modem settings block is filled with defaults, so defaults are written to
            // disk even if nothing set them.
            if (ClientConfig.ModemUpdownConfig == null)
            {
                ClientConfig.ModemUpdownConfig = ModemUpdownConfig.CreateDefaultConfig();
            }

            if (!Directory.Exists(ConfigDirectory))
            {
                var dirInfo = Directory.CreateDirectory(ConfigDirectory);
            }

            string fileName = Path.Combine(ConfigDirectory, ConfigFilename);
            string mipClientFileName = Path.Combine(MIPClientInstallDirectory, ConfigFilename);

            // The per-user write is not guarded, so its exceptions reach the caller. Only an
            // UnauthorizedAccessException from the install-directory write is caught and logged.
            MIPClientConfiguration.SaveToFile(ClientConfig, fileName);
            Log.Write(LogLevel.DEBUG, "Client configuration updated: {0}", fileName);
            try
            {
                MIPClientConfiguration.SaveToFile(ClientConfig, mipClientFileName);
                Log.Write(LogLevel.DEBUG, "Client configuration updated: {0}", mipClientFileName);
            }
            catch (UnauthorizedAccessException e)
            {
                Log.WriteException(LogLevel.DEBUG, e, "Exception writing client configuration file. User might not have proper privileges: {0}",
                    mipClientFileName);
            }
        }

        private void UpdateClientConfigForProcessor(Guid connectToID)
        {
            try
            {
                // A new connection with a 30-second timeout is built for every call.
                var conn = new SkyCommandConnection(ClientConfig.SkyCommandUrl)
                { 
                    Timeout = TimeSpan.FromSeconds(30) 
                };

                var request = new MIPClientConfigRequest()
                {
                    ConnectToID = connectToID,
                    PublicOnly = true 
                };

                var response = conn.Get<MIPClientConfigResponse>(request);

                foreach (var nodeSpec in this.ClientConfig.ClientConnections)
                {
                    var processor = response
                        .ConnectionSpecification
                        .ProcessorConnections
                        .FirstOrDefault(p => p.ProcessorID == nodeSpec.NodeID);
                    // Connections whose NodeID is absent from this response keep their current
                    // name and endpoints.
                    if (processor == null)
                    {
                        continue;
                    }

                    nodeSpec.ConnectionName = processor.ProcessorName;

                    var endpoints = processor
                        .Endpoints
                        .Select(ep => 
                           new ConnectionSpec()
                           {
                              Enabled = true,
                              Encrypt = true,
                              IPAddress = ep.IPAddress,
                              PortNo = ep.Port
                           }).ToList();

                    // When no endpoints are reported, the configured addresses are left as they
                    // are instead of being cleared. Replacement endpoints are always enabled and
                    // encrypted.
                    if (endpoints.Count > 0)
                    {
                        nodeSpec.Endpoints = new BindingList<ConnectionSpec>(endpoints);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure for one node is logged as a warning and swallowed, so
                // RefreshAllNodes moves on to the next node.
                Log.WriteException(LogLevel.WARN, ex, "Exception attempting to update client configuration from SkyCommand.");
            }
        }
    }
}

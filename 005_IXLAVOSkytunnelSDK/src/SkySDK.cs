/*
 * Wraps Skytunnel server connections and SkyCommand web calls behind one object that a host
 * application creates once. Initialize must run first: it sets the configuration, either passed in
 * or read from the local config file, builds the instance list from the XML store file or from the
 * configured endpoints, and creates the connection manager with this object as its owner. Inbound
 * traffic enters through the internal Handle methods. Each records which connection last carried a
 * device's serial number and then raises the matching public event. Outbound per-device sends look
 * that connection up and do nothing for unseen devices, while SkyCommand operations open a fresh
 * logged-in HTTP connection per call and stamp each request with Config.NodeID.
 */
using Client;
using IXLAVO.Integriti.IntegritiPlatformDefinitions;
using IXLAVO.Logging;
using IXLAVO.Skytunnel.Common;
using IXLAVO.Skytunnel.Common.Messages;
using IXLAVO.Skytunnel.Common.Util;
using IXLAVO.SkyCommand.DTO;
using SkyCommandClient;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace IXLAVO.Skytunnel.SDK
{
    /// <summary>
    /// Class implementation for the Skytunnel SDK
    /// </summary>
    /// <remarks>
    /// Usage:  Create one instance of this class then use its properties and methods in your application.
    /// </remarks>
    public class SkySDK : IDisposable
    {
        /// <summary>
        /// Per-SIM usage record; SendMultipathSimDataUsageUpdate maps each item of its list into
        /// the SkyCommand DTO type with Mapper before posting. The properties are virtual, so
        /// derived types may override them.
        /// </summary>
        public class SimDataUsage  // This class is used to define properties of a sim card
        {
            public virtual string SimSerialNumber { get; set; }
            public virtual long LastMonthUsedBytes { get; set; }
            public virtual long UsedBytes { get; set; }
            public virtual long AllowedBytes { get; set; }
            public virtual DateTime TimeStamp { get; set; }
        }

        /// <summary>
        /// Snapshot of receiver and connection counters; SendMultipathStatusUpdate hands this same
        /// object to every connected server, so changing it while a send is running affects what is
        /// sent.
        /// </summary>
        public class MultiapthStatusUpdate
        {
            /// <summary>
            /// The number of devices that have this SkyTunnelReceiver as a monitor
            /// </summary>
            public int TotalMonitoredDevices { get; set; }
            public int OfflineMonitoredDevices { get; set; }
            public int TotalUnmonitoredDevices { get; set; }
            public int OfflineUnmonitoredDevices { get; set; }
            public int OfflineForMoreThan_6_HoursMonitoredDevices { get; set; }
            public DateTime UTCSystemStarted { get; set; }
            public int ConfiguredAsAgents { get; set; } //how many agent connections have been defined in the myskytunnel.ini file
            public int ConnectedAsAgents { get; set; }
            public int ConfiguredReceivers { get; set; }
            public int ConnectedReceivers { get; set; }
            public int ConfiguredSkyTunnels { get; set; }
            public int ConnectedSkyTunnels { get; set; }
            public bool DatabaseConnectionOK { get; set; }
            public bool EventLogOK { get; set; }
            public int ConfiguredSMSConnections { get; set; }
            public int ConnectedSMSConnections { get; set; }
            public int QueuedASMessages { get; set; }

            public DateTime AsAgentsConnectedSince { get; set; }
            public DateTime ReceiversConnectedSince { get; set; }
            public DateTime SkytunnelsConnectedSince { get; set; }
            public DateTime SMSProvidersConnectedSince { get; set; }
        }

        /// <summary>
        /// Explicit values fix the underlying integers, so Low (0) &lt; Normal (1) &lt; High (2)
        /// holds when values are compared or cast.
        /// </summary>
        private enum PriorityLevel
        {
            Low = 0,
            Normal = 1,
            High = 2,
        }

        /// <summary>
        /// Backing field for Config, set only by Initialize; until then it is null and every member
        /// reading Config.NodeID or other settings throws NullReferenceException.
        /// </summary>
        private SkySDKConfig _config;
        
        /// <summary>
        /// Maps a device serial number to the connection that most recently delivered traffic for
        /// it; the Handle methods overwrite the entry on each arrival. The OrdinalIgnoreCase
        /// comparer makes "ab12" and "AB12" share one entry, and the concurrent type allows updates
        /// and lookups from different threads without extra locking.
        /// </summary>
        private readonly ConcurrentDictionary<string, SkytunnelConnection> _devContextDictionary = new ConcurrentDictionary<string, SkytunnelConnection>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// XML store of instance details in the execution folder, read by
        /// InitializeSkyTunnelInstanceInfoList and overwritten in full by SaveInstanceList; the
        /// path is fixed when the object is constructed.
        /// </summary>
        private readonly string SkyTunnelInstanceInfoStorePath = Path.Combine(DataPaths.GetIntegritiExecutionPath(), Constants.InstanceFileName);

        /// <summary>
        /// Created by Initialize and set back to null by Dispose; outside that window, members that
        /// use it throw NullReferenceException.
        /// </summary>
        private SkyTunnelConnectionManager _connManager;
        /// <summary>
        /// Does no setup; nothing is usable until Initialize has been called.
        /// </summary>
        public SkySDK()// Parameterless constructor
        {

        }
        #region Events

        /// <summary>
        /// The setter is private and Initialize writes the field directly, so callers can only read
        /// the active configuration.
        /// </summary>
        public SkySDKConfig Config { get => _config; private set => _config = value; }

        /// <summary>
        /// All events are raised synchronously through RaiseEvent on the thread that called the
        /// Handle method, so a slow or throwing handler delays or fails that caller.
        /// </summary>
        public event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        public event EventHandler<SignalReceivedEventArgs> SignalReceived;

        public event EventHandler<PollReceivedEventArgs> PollReceived;

        public event EventHandler<JsonReceivedEventArgs> JsonReceived;

        public event EventHandler<ModemDataReceivedEventArgs> ModemDataReceived;

        public event EventHandler<SkyMessageReceivedEventArgs> SkyMessageReceived;


        /// <summary>
        /// Gets the connection count for all added Skytunnel servers.
        /// </summary>
        public int NumOfSkyTunnelConnections => this._connManager.ConnectedSkyTunnelInstances;
        
        #endregion
        #region Helper functions

        /// <summary>
        /// Returns a value in [3,000,000, 4,200,000): NextDouble gives [0,1), which is scaled by
        /// 1,200,000, truncated and offset, e.g. 0.5 gives 3,600,000. The seed is the current
        /// millisecond (0–999), so two calls within the same millisecond return the same number.
        /// </summary>
        int GetRandomNumber()
        {
            Random rnd = new Random(DateTime.Now.Millisecond);
            return (3000000 + ((int)(rnd.NextDouble() * 1200000)));
        }

        /// <summary>
        /// Initialize the Skytunnel library instance.
        /// </summary>
        /// <param name="config">The configuration object for the SDK.</param>
        /// <param name="saveConfig">If true, saves the configuration to file. This will cause the Skytunnel library to rely on its 
        /// own configuration when it restarts.</param>
        public void Initialize(SkySDKConfig config = null, bool saveConfig = false)
        {

            // A supplied configuration wins and is written to the local config file only when
            // saveConfig is true. Without one, LoadConfigFromFile supplies it and may itself write
            // a default file.
            if (config != null)
            {
                _config = config;
                if (saveConfig)
                {
                    SaveConfigToFile(config);
                }
            }
            else
            {
                //populate SkySDK Config using values from the myskytunnel.ini file
                this._config = LoadConfigFromFile();
            }

            //Create Connection Manager First
            List<SkyTunnelInstanceDetails> instanceDetailList = InitializeSkyTunnelInstanceInfoList();

            // Config must already be set at this point, because the fallback path of
            // InitializeSkyTunnelInstanceInfoList reads Config.Endpoints. The manager receives
            // this object so it can reach the internal callbacks.
            _connManager = new SkyTunnelConnectionManager( this, instanceDetailList);
        }

        public void RefreshSkyTunnelConnections()
        {
            // Forwards to the manager; throws NullReferenceException before Initialize or after
            // Dispose.
            this._connManager.InitiateForceRefreshConnections();
        }
        /// <summary>
        /// Prefers the XML store file and returns its contents unchanged, even an empty list, when
        /// deserialization succeeds. When the file is missing or unreadable, it builds one entry
        /// per configured endpoint instead.
        /// </summary>
        List<SkyTunnelInstanceDetails> InitializeSkyTunnelInstanceInfoList()
        {
            List<SkyTunnelInstanceDetails> instanceDetailsList = new List<SkyTunnelInstanceDetails>();
            // Uses the same serializer type as SaveInstanceList, so what one writes the other can
            // read back.
            XmlSerializer ser = new XmlSerializer(typeof(List<SkyTunnelInstanceDetails>));
            if (File.Exists(SkyTunnelInstanceInfoStorePath))
            {
                try
                {
                    StreamReader reader = new StreamReader(SkyTunnelInstanceInfoStorePath);
                    // The assignment happens only if Deserialize succeeds; on an exception the
                    // list stays empty for the fallback loop below.
                    instanceDetailsList = (List<SkyTunnelInstanceDetails>)ser.Deserialize(reader);
                    reader.Close();
                    return instanceDetailsList;
                }
                catch (Exception ex)
                {
                    // The exception is logged rather than rethrown, so startup continues with
                    // entries built from the configured endpoints.
                    Log.WriteException(LogLevel.WARN, ex, "Error reading " + SkyTunnelInstanceInfoStorePath + " json file to a List<SkyTunnelInstanceDetails> list in the SkySDK class instance." + Environment.NewLine + Environment.NewLine + Environment.NewLine + "(SkySDK.cs): CreateSkyTunnelInstanceDetailList");
                }
            }
            else
            {
                Log.Write(LogLevel.WARN, "Missing " + SkyTunnelInstanceInfoStorePath + " serialized json file containing a List<SkyTunnelInstanceDetails> list in the SkySDK class instance." + Environment.NewLine + "New file created and populated from myskytunnel.ini file instead");
            }

            // Fallback in case of any issue with the serialized file - add connections from our SkySDKConfig Endpoints List.
            foreach (ServerEndpoint uri in this.Config.Endpoints)
            {
                // The DNS name is preferred. If DNSAddress is null, empty or whitespace only, the
                // IP address is used both as the domain name and in the instance name.
                string specifiedADDR = (String.IsNullOrWhiteSpace(uri.DNSAddress)) ? uri.IPAddress : uri.DNSAddress;
                // A new Guid is made on every fallback build, so these entries get different IDs
                // at each startup. The HTTPS port is fixed at 443, and LastHeartbeatUtc starts at
                // the earliest possible DateTime.
                SkyTunnelInstanceDetails details = new SkyTunnelInstanceDetails()
                {
                    SkyTunnelInstanceId = Guid.NewGuid(),
                    InstanceName = "InstanceFromConfig " + specifiedADDR,
                    InstanceSpecificDevicePortNumber = uri.Port,
                    IsStandAloneInstance = false,
                    RegionSpecificDomainName = specifiedADDR,
                    InstanceSpecificHttpsPortNumber = 443,
                    LastHeartbeatUtc=DateTime.MinValue
                };
                instanceDetailsList.Add(details);
            }

            Log.Write(LogLevel.INFO, "New instance info file created");
            return instanceDetailsList;
        }

        // called whenever skytunnel has connected to a server to update serialized instance details
        internal void SaveInstanceList(List<SkyTunnelInstanceDetails> instanceDetailsList)
        {
            // Errors are logged at ERROR and swallowed, so the caller continues even if the store
            // file could not be written.
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(List<SkyTunnelInstanceDetails>));
                // StreamWriter opens the file for overwrite, not append, so the file always holds
                // exactly the list passed in.
                StreamWriter writer = new StreamWriter(SkyTunnelInstanceInfoStorePath);
                ser.Serialize(writer, instanceDetailsList);
                writer.Close();
            }
            catch (Exception ex)
            {
                Log.WriteException(LogLevel.ERROR, ex, "Error serializing List<SkyTunnelInstanceDetails> list to " + SkyTunnelInstanceInfoStorePath + Environment.NewLine + Environment.NewLine + Environment.NewLine + "(SkySDK.cs): CreateSkyTunnelInstanceDetailList");
            }

        }

        public void InitializeFromExistingFile(String path)
        {
            // When path names an existing file that parses, LoadConfigFromFile copies it over the
            // local config file. Otherwise it writes a default configuration there.
            SkySDKConfig config = LoadConfigFromFile(path);
        }

        public void Start()
        {
        }

        /// <summary>
        /// Acknowledges that a device signal has been recieved
        /// </summary>
        /// <param name="msgId"></param>
        /// <param name="ackType"></param>
        public void AcknowledgeSignal(MessageIdentifier msgId, AckTypes ackType)
        {
            SkytunnelConnection ctxt;

            //If we haven't received a signal or poll from this device then there is no connection context to send back on
            if (!this._devContextDictionary.TryGetValue(msgId.SerialNumber, out ctxt))
            {
                return;
            }

            // The acknowledgement goes out on whichever connection last carried traffic for this
            // serial, which may differ from the connection that delivered the signal being
            // acknowledged.
            ctxt.SendAcknowledge(msgId, ackType);
        }

        public void SendJsonMessage(MessageIdentifier msgId, String jstr)
        {
            // Same lookup rule as AcknowledgeSignal: a device with no recorded connection gets
            // nothing sent, and the caller gets no error.
            SkytunnelConnection ctxt;

            //If we haven't received a signal or poll from this device then there is no connection context to send back on
            if (!this._devContextDictionary.TryGetValue(msgId.SerialNumber, out ctxt))
            {
                return;
            }

            ctxt.SendJsonMessage(msgId, jstr);
        }

        /// <summary>
        /// Sends a block of data from an external modem to the connected monitoring stations.
        /// </summary>
        /// <param name="msgId">The identifier of the controller that has entered callin mode</param>
        /// <param name="data">The data from the modem.</param>
        public void SendModemData(MessageIdentifier msgId, byte[] data)
        {
            SkytunnelConnection ctxt;

            //If we haven't received a signal or poll from this device then there is no connection context to send back on
            if (!this._devContextDictionary.TryGetValue(msgId.SerialNumber, out ctxt))
            {
                return;
            }

            // Sends over the device's most recent connection, with the same silent skip as the
            // other per-device sends when the serial is unknown.
            ctxt.SendModemData(msgId, data);
        }

        public void SendMultipathStatusUpdate(MultiapthStatusUpdate mipStats)
        {
            // Runs the send for each connected server. Exceptions are caught per server, so one
            // failed server does not stop the rest.
            this._connManager.ExecuteForAllConnectedServers( (ctxt) =>
            {
                try
                {
                    ctxt.SendMultipathStatus(mipStats);
                }
                catch (Exception exc)
                {
                    // The {!s} placeholders are filled by the instance name and then the instance
                    // id.
                    Log.WriteException(LogLevel.ERROR, exc, "SkyTunnel: Error while trying to send multipath status update for connection {!s} - {!s}" , ctxt.InstanceName, ctxt.InstanceId);

                }
            });
        }
        /// <summary>
        /// This method is used to upload sim data usage to SkyCommand.
        /// </summary>
        /// <param name="simDataUsage"></param>
        public void SendMultipathSimDataUsageUpdate(List<SimDataUsage> simDataUsage)
        {
            // Each SimDataUsage is mapped one-to-one into the DTO list. A null argument makes
            // Select throw ArgumentNullException before any connection is made.
            SimDataUsageUpdateRequest simDataUsageUpdateRequest = new SimDataUsageUpdateRequest
            {
                ProcessorID = Config.NodeID,
                SIMDataUsages = simDataUsage.Select(c => Mapper<IXLAVO.SkyCommand.DTO.SimDataUsageUpdate>.Map(c)).ToList()
            };

            SkyCommandConnection connection = CreateCommandConnection();
            // Replaces the 30-second timeout set in CreateCommandConnection with 30 minutes for
            // this post only. The login inside CreateCommandConnection has already run under the
            // shorter timeout.
            connection.Timeout = new TimeSpan(0, 30, 0);
            HttpWebResponse res = connection.Post(simDataUsageUpdateRequest);
        }

        #endregion

        #region Callbacks

        public CommandResult InvokeCommand(String id, SkytunnelAuthenticationParameters authParameters)
        {
            // Rejects every command id without inspecting it or the authentication parameters.
            return new CommandResult { Result = CommandResults.Fail, Description = "This monitoring station does not implement remote commands" };
        }

        /// <summary>
        /// Retrieves the commands that this monitoring station offers.
        /// </summary>
        /// <param name="authParameters"></param>
        /// <returns></returns>
        public List<CommandInfo> GetCommands(SkytunnelAuthenticationParameters authParameters)
        {
            // A new empty list on every call, so callers may modify it freely.
            return new List<CommandInfo>();
        }
        #endregion

        #region SkyCommand Interface

        public CommandResult EnrollDevice(MonitoredDeviceInfo di)
        {
            // Login and post happen together through a fresh connection, and the device's
            // SkyCommand user name is copied from the device info into the request.
            var result = CreateCommandConnection().Post<EnrolDeviceResponse>(new EnrolDeviceRequest { ProcessorID = Config.NodeID, DeviceInfo = di, SkyCommandUserName = di.SkyCommandUserName } );
            if(!result.Success)
            {
                return new CommandResult { Result = CommandResults.Fail, Description = result.FailureReason };
            }
            // The route hint is sent only after SkyCommand reports success, so a failed enrolment
            // leaves the Skytunnel servers untouched.
            this.SendSkyTunnelRouteChangedHint(di.SerialNumber);
            return new CommandResult { Result = CommandResults.Success };
        }

        public void UpdateDeviceInfo(MonitoredDeviceInfo di)
        {
            UpdateDeviceInfoRequest request = new UpdateDeviceInfoRequest { ProcessorID = Config.NodeID, DeviceInfo = di };
            // The response is not inspected, so callers learn of failure only through an exception
            // from the connection.
            HttpWebResponse res = CreateCommandConnection().Post(request);
        }

        public void PostSkyDeleteSTUNotification(MonitoredDeviceInfo di)
        {
            PostSkyDeletedSTUNotificationRequest notification = new PostSkyDeletedSTUNotificationRequest { ProcessorID = Config.NodeID,  DeviceInfo = di };
            // As with UpdateDeviceInfo, the response is discarded.
            HttpWebResponse res = CreateCommandConnection().Post(notification);
        }


        public EnrollmentDescription GetDeviceStatus(string serialNumber)
        {
            DeviceInfoResult res = CreateCommandConnection().Post<DeviceInfoResult>(new GetDeviceInfo { ProcessorID = Config.NodeID, SerialNumber = serialNumber });

            // A null response returns this default with Status NotEnrolled and SerialNumber left
            // unset.
            EnrollmentDescription status = new EnrollmentDescription { Status = EnrollmentStatus.NotEnrolled };

            if (res == null)
            {
                return status;
            }

            status.SerialNumber = res.SerialNumber;

            // Found and in this station gives MonitoringThisDevice; found elsewhere gives
            // MonitoringOtherDevice; not found gives NotExist.
            if (!res.DeviceNotFound)
            {
                status.Status = res.DeviceInYourCentralStation ? EnrollmentStatus.MonitoringThisDevice : EnrollmentStatus.MonitoringOtherDevice;
            }
            else
            {
                status.Status = EnrollmentStatus.NotExist;
            }

            // An unrecognised model becomes NoneOrUnknown instead of failing.
            status.DeviceType = translateDeviceModelType(res.DeviceType);
            
            status.CurrentBillingPlan =  res.PlanCode;
            status.PrimaryPhoneNumber = res.PrimaryPhoneNumber;
            status.BackupPhoneNumber = res.BackupPhoneNumber;
            // An unrecognised billing state throws NotSupportedException, which fails the whole
            // GetDeviceStatus call.
            status.BillingState = translateBillingState(res.BillingState);
            status.CanBeEnrolled = res.CanBeEnrolled;
            status.PrimarySIMSerial = res.PrimarySIMSerial;
            status.BackupSIMSerial = res.BackupSIMSerial;

            return status;
        }

        public List<UserInfo> GetAssociatedUsers(string deviceSerialNumber)
        {
            // The argument check runs before any connection is opened, so a null or empty serial
            // costs no network call.
            if (string.IsNullOrEmpty(deviceSerialNumber))
            {
                throw new ArgumentException(EmbeddedStringTable.ReadString(2528));
            }

            GetAssociatedUsersResponse response = CreateCommandConnection().Post<GetAssociatedUsersResponse>(new GetAssociatedUsersRequest { DeviceSerialNumber = deviceSerialNumber, ProcessorID = Config.NodeID });

            // Copies only the five listed fields per user into the SDK's own UserInfo type.
            return response.Users.Select(user => new UserInfo
            {
                EmailAddress = user.EmailAddress,
                FirstName = user.FirstName,
                LastName = user.LastName,
                UserName = user.UserName,
                HasPIN = user.HasPIN
            }).ToList();
        }

        public string AssociateUserToDevice(string deviceSerialNumber, string userEmailAddress, bool changePin, string pin)
        {
            // The serial is checked before the e-mail address, so when both are missing the serial
            // error is the one thrown.
            if (string.IsNullOrEmpty(deviceSerialNumber))
            {
                throw new ArgumentException(EmbeddedStringTable.ReadString(2528));
            }
            if (string.IsNullOrEmpty(userEmailAddress))
            {
                throw new ArgumentException(EmbeddedStringTable.ReadString(2601));
            }

            SkyCommandConnection connection = CreateCommandConnection();
            AssociateUserToDeviceRequest request = new AssociateUserToDeviceRequest { DeviceSerialNumber = deviceSerialNumber, EmailAddress = userEmailAddress, ProcessorID = Config.NodeID };
            // The PIN is sent only when changePin is true. Otherwise pin is ignored and ChangePIN
            // keeps its default.
            if (changePin)
            {
                request.ChangePIN = true;
                request.PIN = pin;
            }

            // Returns the server's message text as is, with no success flag.
            return connection.Post<GenericStringResponse>(request).Message;
        }

        public string DisassociateUserFromDevice(string deviceSerialNumber, string userEmailAddress)
        {
            if (string.IsNullOrEmpty(deviceSerialNumber))
            {
                throw new ArgumentException(EmbeddedStringTable.ReadString(2528));
            }
            if (string.IsNullOrEmpty(userEmailAddress))
            {
                throw new ArgumentException(EmbeddedStringTable.ReadString(2601));
            }

            // Same validation order as AssociateUserToDevice; the server's message is returned
            // unchanged.
            string message = CreateCommandConnection().Post<GenericStringResponse>(new DisassociateUserFromDeviceRequest { DeviceSerialNumber = deviceSerialNumber, EmailAddress = userEmailAddress, ProcessorID = Config.NodeID }).Message;
            return message;
        }

        /// <summary>
        /// Maps each server billing state to the enum member of the same name. Any value without a
        /// case throws, unlike translateDeviceModelType, which falls back.
        /// </summary>
        private EnrollmentDescription.DeviceBillingStates translateBillingState(DeviceInfoResult.DeviceBillingStates billingState)
        {
            switch (billingState)
            {
                case DeviceInfoResult.DeviceBillingStates.NewConnection:
                    {
                        return EnrollmentDescription.DeviceBillingStates.NewConnection;
                    }
                case DeviceInfoResult.DeviceBillingStates.InForRepair:
                    {
                        return EnrollmentDescription.DeviceBillingStates.InForRepair;
                    }
                case DeviceInfoResult.DeviceBillingStates.Charge:
                    {
                        return EnrollmentDescription.DeviceBillingStates.Charge;
                    }
                case DeviceInfoResult.DeviceBillingStates.Demo:
                    {
                        return EnrollmentDescription.DeviceBillingStates.Demo;
                    }
                case DeviceInfoResult.DeviceBillingStates.Test:
                    {
                        return EnrollmentDescription.DeviceBillingStates.Test;
                    }
                case DeviceInfoResult.DeviceBillingStates.NoCharge:
                    {
                        return EnrollmentDescription.DeviceBillingStates.NoCharge;
                    }
                case DeviceInfoResult.DeviceBillingStates.Suspended:
                    {
                        return EnrollmentDescription.DeviceBillingStates.Suspended;
                    }
                case DeviceInfoResult.DeviceBillingStates.SuspendPending:
                    {
                        return EnrollmentDescription.DeviceBillingStates.SuspendPending;
                    }
                case DeviceInfoResult.DeviceBillingStates.CancelPending:
                    {
                        return EnrollmentDescription.DeviceBillingStates.CancelPending;
                    }
                case DeviceInfoResult.DeviceBillingStates.Cancelled:
                    {
                        return EnrollmentDescription.DeviceBillingStates.Cancelled;
                    }
                case DeviceInfoResult.DeviceBillingStates.PermissionDenied:
                    {
                        return EnrollmentDescription.DeviceBillingStates.PermissionDenied;
                    }
                default:
                    throw new NotSupportedException("Unknown billing state from server: " + billingState);
            }
        }

        /// <summary>
        /// Maps by matching member name. Any model without a case becomes
        /// DeviceTypes.NoneOrUnknown.
        /// </summary>
        private static DeviceTypes translateDeviceModelType(DeviceModelTypes serverDeviceModelType)
        {
            switch (serverDeviceModelType)
            {
                case DeviceModelTypes.Premier:
                    return DeviceTypes.Premier;
                case DeviceModelTypes.Serial:
                    return DeviceTypes.Serial;
                case DeviceModelTypes.OmniLink:
                    return DeviceTypes.OmniLink;
                case DeviceModelTypes.ELink:
                    return DeviceTypes.ELink;
                case DeviceModelTypes.GLink:
                    return DeviceTypes.GLink;
                case DeviceModelTypes.T4000:
                    return DeviceTypes.T4000;
                case DeviceModelTypes.T4000Lite:
                    return DeviceTypes.T4000Lite;
                case DeviceModelTypes.T4000SAPOL:
                    return DeviceTypes.T4000SAPOL;
                case DeviceModelTypes.GenericSkyTunnelDevice:
                    return DeviceTypes.GenericSkyTunnelDevice;
                case DeviceModelTypes.InceptionController:
                    return DeviceTypes.InceptionController;
                case DeviceModelTypes.ResEngIGM:
                    return DeviceTypes.ResEngIGM;
                case DeviceModelTypes.ResEngHelix:
                    return DeviceTypes.ResEngHelix;
                case DeviceModelTypes.IntegritiSC:
                    return DeviceTypes.IntegritiSC;
                case DeviceModelTypes.IntegritiAC:
                    return DeviceTypes.IntegritiAC;
                case DeviceModelTypes.InfinitiSC:
                    return DeviceTypes.InfinitiSC;
                case DeviceModelTypes.InfinitiAC:
                    return DeviceTypes.InfinitiAC;
                case DeviceModelTypes.InfinitiSC_Class5:
                    return DeviceTypes.InfinitiSC_Class5;
                case DeviceModelTypes.InfinitiAC_Class5:
                    return DeviceTypes.InfinitiAC_Class5;
                case DeviceModelTypes.T4000UltraLite:
                    return DeviceTypes.T4000UltraLite;
                case DeviceModelTypes.T4000X:
                    return DeviceTypes.T4000X;
                case DeviceModelTypes.T4000Pro:
                    return DeviceTypes.T4000Pro;
                default:
                    return DeviceTypes.NoneOrUnknown;
            }
        }

        SkySDKConfig LoadConfigFromFile(string path = null)
        {
            string localFilePath = Path.Combine(DataPaths.GetIntegritiExecutionPath(), Constants.IniFileName);
            // File.Exists returns false for null, so a null or missing path means the local config
            // file is read instead.
            string configFilePath = File.Exists(path) ? path : localFilePath;

            try
            {
                if (File.Exists(configFilePath))
                {
                    SkySDKConfig cfg = File.ReadAllText(configFilePath).JsonToObject<SkySDKConfig>();
                    // Only a config read from an explicit path is copied to the local config file;
                    // reading the local file does not rewrite it.
                    if (path != null)
                    {
                        SaveConfigToFile(cfg);
                    }
                    return cfg;
                }


            }
            catch (Exception ex)
            {
                // A parse or read failure is logged and then falls through to the default below.
                Log.WriteException(LogLevel.WARN, ex, "Error reading " + configFilePath+ " json file to a SkySDKConfig object instance", configFilePath);
            }

            SkySDKConfig defaultCfg = SkySDKConfig.CreateDefaultConfig();

            // Whenever no configuration could be read, the default overwrites the local config
            // file, including a local file that exists but failed to parse.
            SaveConfigToFile(defaultCfg);

            return defaultCfg;
        }

        /// <summary>
        /// Always writes to the local config file in the execution folder. Write errors are logged
        /// as warnings and not thrown.
        /// </summary>
        static void SaveConfigToFile(SkySDKConfig config)
        {
            string localFilePath = Path.Combine(DataPaths.GetIntegritiExecutionPath(), Constants.IniFileName);
            try
            {
                 File.WriteAllText(localFilePath, config.ObjToJsonStr());
            }
            catch (Exception ex)
            {
                Log.WriteException(LogLevel.WARN, ex, "Error writing SkySDKConfig json content to file: " + localFilePath + ". \r\nThe content is in the SkytunnelConfig.json file"
                    , localFilePath);
            }

        }

        public void PostSkyPlanNotification(string serial, string planName, string planCode, string dataPackName, string dataPackCode)
        {
            SkyCommandConnection connection = CreateCommandConnection();
            PlanNotificationInfo planNotification = null;
            // A plan notification is sent only when both name and code differ from the empty
            // string; otherwise the request carries null for it. The data pack below follows the
            // same rule.
            if (planName != "" && planCode != "")
            {
                planNotification = new PlanNotificationInfo();
                planNotification.PlanName = planName;
                planNotification.BillingCode = planCode;
            }

            PlanNotificationInfo dataPackNotification = null;
            if (dataPackName != "" && dataPackCode != "")
            {
                dataPackNotification = new PlanNotificationInfo();
                dataPackNotification.PlanName = dataPackName;
                dataPackNotification.BillingCode = dataPackCode;
            }

            connection.Post(new PostSkyPlanNotificationRequest
            {
                Serial = serial,
                ProcessorID = Config.NodeID,
                PlanNotificationInfo = planNotification,
                DataPackNotificationInfo = dataPackNotification
            });
        }

        #endregion

        /// <summary>
        /// Processes a skinfo style signal or poll signal
        /// </summary>
        internal void HandlePollReceived(SkytunnelConnection ctxt, string serialNo, IXLAVO.Integriti.IntegritiPlatformDefinitions.SKY_INFO_FLAGS_T infoFlags)
        {
            // We keep track at all times to the most recently connected skytunnel instance handling a device
            _devContextDictionary[serialNo] = ctxt;

            // CommsTaskOnline mirrors the device's reporting-enabled flag, and the path is
            // translated by ConvertPollCommsPath.
            var pollRecd = new PollReceivedEventArgs
            {
                SerialNumber = serialNo,
                CommsTaskOnline = infoFlags.Reporting_enabled,
                CommsPath = ConvertPollCommsPath(infoFlags.Comms_path)
            };

            // The dictionary is updated before the event is raised, so a handler can reply to the
            // device at once.
            RaiseEvent(this.PollReceived, pollRecd);
        }

        /// <summary>
        /// Maps Ethernet, GSM1, GSM2 and WiFi. Any other interface, including values added later,
        /// returns Unknown.
        /// </summary>
        private PollReceivedEventArgs.DeviceCommsPath ConvertPollCommsPath(IXLAVO.Integriti.IntegritiPlatformDefinitions.DEVICE_INTERFACE interfc)
        {
            switch(interfc)
            {
                case DEVICE_INTERFACE.DEVICE_INTERFACE_ETHERNET: return PollReceivedEventArgs.DeviceCommsPath.Ethernet;
                case DEVICE_INTERFACE.DEVICE_INTERFACE_GSM1: return PollReceivedEventArgs.DeviceCommsPath.GSM1;
                case DEVICE_INTERFACE.DEVICE_INTERFACE_GSM2: return PollReceivedEventArgs.DeviceCommsPath.GSM2;
                case DEVICE_INTERFACE.DEVICE_INTERFACE_WIFI: return PollReceivedEventArgs.DeviceCommsPath.Wifi;
            }

            return PollReceivedEventArgs.DeviceCommsPath.Unknown;
        }
        #region Internal functions

        internal void HandleSignalReceived(SkytunnelConnection ctxt, MessageIdentifier id, BaseASMessage msg)
        {
            // We keep track at all times to the most recently connected skytunnel instance handling a device
            _devContextDictionary[id.SerialNumber] = ctxt;

            // The event args carry this SDK instance together with the identifier and message as
            // received.
            var dar = new SignalReceivedEventArgs(this, id, msg);

            RaiseEvent(this.SignalReceived, dar);
        }

        internal void HandleJsonReceived(SkytunnelConnection ctxt, SkytunnelPacket pkt)
        {
            // The header's serial-number field is decoded as ASCII. The resulting string becomes
            // the dictionary key, so outbound calls must use the same serial, ignoring case.
            String serial = Encoding.ASCII.GetString(pkt.Payload.m_json.m_header.Clone_m_serial_number(0, 8));

            // We keep track at all times to the most recently connected skytunnel instance handling a device
            _devContextDictionary[serial] = ctxt;

            // A payload of 112 bytes gives 100 bytes of JSON after the 12-byte header, decoded as
            // UTF-8.
            int size = pkt.CalculatePayloadSize() - 12; // 12 is the header length
            string jstr = Encoding.UTF8.GetString(pkt.Payload.m_json.Clone_m_data(0, size));

            var dpr = new JsonReceivedEventArgs
            {
                ID = new MessageIdentifier("", serial, "", (uint)pkt.Payload.m_json.m_header.m_sequence_number),
                JsonString = jstr
            };
            RaiseEvent(this.JsonReceived, dpr);
        }

        internal void HandleModemDataReceived(SkytunnelConnection ctxt, SkytunnelPacket pkt)
        {
            String serial = Encoding.ASCII.GetString(pkt.Payload.m_modem.m_header.Clone_m_serial_number(0, 8));

            // We keep track at all times to the most recently connected skytunnel instance handling a device
            _devContextDictionary[serial] = ctxt;

            // Here the size comes from PayloadData.Length. For example, 44 bytes give 32 bytes of
            // modem data after the 12-byte header.
            int size = pkt.PayloadData.Length - 12; // 12 is the header length
            byte[] data = pkt.Payload.m_modem.Clone_m_data(0, size);

            // The sequence number is always 0 for modem data.
            var dpr = new ModemDataReceivedEventArgs {ID = new MessageIdentifier("", serial, "", 0), ModemData = data };

            RaiseEvent(this.ModemDataReceived, dpr);
        }

        internal void HandleSkyMessageReceived(SkytunnelConnection ctxt, BaseMessage msg)
        {
            var deviceMessage = msg as DeviceMessage;

            // Only device messages update the connection map. Other message types are passed to
            // subscribers without changing any routing.
            if(deviceMessage != null)
            {
                // We keep track at all times to the most recently connected skytunnel instance handling a device
                _devContextDictionary[deviceMessage.SerialNumber] = ctxt;
            }

            var skyMsg = new SkyMessageReceivedEventArgs { Message = msg };

            RaiseEvent(this.SkyMessageReceived, skyMsg);
        }

        internal void HandleConnectionStateChanged(SkytunnelConnection ctxt)
        {
            // The connection state is written into the dictionary the manager returns, and that
            // same dictionary is handed to subscribers.
            Dictionary<SkyTunnelInstanceInfo, bool> instanceConnections = _connManager.GetSkyTunnelInstanceConnections();

            // Matches on instance id. When no entry matches, the dictionary is passed on
            // unchanged.
            var dictEntryToUpDate = instanceConnections.Keys.FirstOrDefault(x => x.ID == ctxt.InstanceId);
            if (dictEntryToUpDate != null)
            {
                instanceConnections[dictEntryToUpDate] = ctxt.IsConnected;
            }

            // IsConnected and State are both derived from ctxt.IsConnected, so they always agree.
            var dspe = new ConnectionStateChangedEventArgs
            {
                SkyTunnelInstanceId = ctxt.InstanceId,
                EndPoint = ctxt.RemoteEndpoint,
                IsConnected = ctxt.IsConnected,
                State = ctxt.IsConnected ? ConnectionStates.Connected : ConnectionStates.Disconnected,
                SkytunnelInstanceConnections = instanceConnections
            };

            RaiseEvent(this.ConnectionStateChanged, dspe);
        }

        /// <summary>
        /// Taking the delegate as a parameter keeps a local copy. An unsubscribe on another thread
        /// therefore cannot make it null between the check and the call. With no subscribers,
        /// nothing happens.
        /// </summary>
        void RaiseEvent<T>(EventHandler<T> evHandler, T arg) where T : EventArgs
        {
            if (evHandler != null)
            {
                evHandler(this, arg);
            }
        }

        #endregion

        #region Skycoimmand Functions
        internal SkyCommandConnection CreateCommandConnection()
        {
            // Every SkyCommand call builds and logs in a new connection, so each operation costs a
            // login round trip.
            SkyCommandConnection connection = new SkyCommandConnection(Config.SkyCommandBaseURL);
            // The 30-second timeout is set before Login, so the login and any post that keeps this
            // value are both bounded by it.
            connection.Timeout = new TimeSpan(0, 0, 30);

            connection.Login(Config.SkyCommandUserName, Config.SkyCommandPassword);
            return connection;
        }

        /// <summary>
        /// Hint to skycommand that all SkyTunnelinstanceInfo Objects need to be reloaded from SkyCommand's database and readvertised throughout SkytTunnel network
        /// </summary>
        public void SendSkyTunnelRouteChangedHint(string serialNumber)
        {
            // nameof yields the literal element name "SkyMessage". With serial "ABC1" the text is
            // <SkyMessage DeviceID="ABC1" />.
            XElement requestDetails = new XElement(nameof(SkyMessage));
            requestDetails.Add(new XAttribute("DeviceID", serialNumber ));

            string requestXML = requestDetails.ToString();

            // The XML string is built once and sent to every connected server. A send failure on
            // one server is ignored and the others still get the hint.
            this._connManager.ExecuteForAllConnectedServers((ctxt) =>
            {
                try
                {
                    ctxt.SendPacketText(requestXML);
                }
                catch (Exception)
                {
                    // just swallow the exception
                }
            });
        }
        #endregion

        #region IDisposable
        public void Dispose()
        {
            // The null-conditional skips disposal when Initialize never ran or Dispose already
            // ran, so repeated calls do nothing further.
            _connManager?.Dispose();

            _connManager = null;

            // Dropping the handler lists releases the references to subscriber objects held by
            // these three events.
            SignalReceived = null;

            PollReceived = null;

            ConnectionStateChanged = null;
        }

        #endregion
    }

}

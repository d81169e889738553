/*
 * Holds the one client session to a processor service. Initialize creates it and Instance returns
 * it. Login gathers credentials through dialogs and connects to every endpoint of the chosen
 * connection in parallel, keeping the first that succeeds. It then runs an update check,
 * authenticates, and attaches the resulting RPC root and its services. The public properties
 * forward to that root and those services. SessionStarted is raised when a connection is attached
 * and SessionEnded when it drops. Registry values under the client settings key record which
 * client versions have run on the machine.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using IR.AutoUpdate;
using IR.Logging;
using IR.RPC;
using Microsoft.Win32;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.SharedTypes;
using MIPCommon.SystemConfiguration;
using RegistryPaths = IR.ServiceCommon.RegistryPaths;
using RegistryStore = IR.ServiceCommon.RegistryStore;

namespace LogViewer
{
    /// <summary>
    /// Initialize must run before Instance is read. Most members also need a successful Login
    /// first, because they read fields that only AttachConnection sets.
    /// </summary>
    public class ProcessorSession
    {
        /// <summary>
        /// Replaced on every Initialize call. Handlers and connections held by an earlier instance
        /// are not carried over.
        /// </summary>
        private static ProcessorSession instance;
        /// <summary>
        /// Stored only to be handed to StuSummaryCache when StateObserver is first built.
        /// </summary>
        private ISynchronizeInvoke synchronizer;

        /// <summary>
        /// Backing delegate lists for the two events, changed only through the lock-free accessors
        /// below.
        /// </summary>
        private System.EventHandler sessionStartedHandlers;
        private System.EventHandler sessionEndedHandlers;

        IPEndPoint preferredEndPoint;
        LoginParameters loginParameters;
        CompositeConnectionSpec connectionSpec;
        /// <summary>
        /// connection, processorRoot and processorServices are set together by AttachConnection. A
        /// failed authentication sets all three to null.
        /// </summary>
        IR.RPC.ClientRPCConnection connection;
        IProcessorRPCRoot processorRoot;
        ProcessorServices processorServices;
        DBUser sessionUser;
        /// <summary>
        /// Built lazily by StateObserver and dropped in OnDisconnected, so the next session builds
        /// a new one from its own StateManager.
        /// </summary>
        StuSummaryCache stateObserver;

        /// <summary>
        /// Recording the running version here means HasVersionRun reports true for it on later
        /// starts.
        /// </summary>
        private ProcessorSession(ISynchronizeInvoke synchronizer)
        {
            this.synchronizer = synchronizer;
            MarkVersionAsRun();
        }

        public static void Initialize(ISynchronizeInvoke synchronizer)
        {
            instance = new ProcessorSession(synchronizer);
        }
        /// <summary>
        /// Throws InvalidOperationException if Initialize has not run yet.
        /// </summary>
        public static ProcessorSession Instance
        {
            get
            {
                if (instance == null)
                {
                    throw new System.InvalidOperationException(StringTable.ReadString(40044));
                }
                return instance;
            }
        }

        public event System.EventHandler SessionStarted
        {
            // Compare-and-swap loop: combine the handler into the current list, then publish it
            // only if the field still holds the list that was read. If another thread changed it
            // meanwhile, CompareExchange returns the newer list and the loop retries with it.
            add
            {
                EventHandler eventHandler = sessionStartedHandlers;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)System.Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref sessionStartedHandlers, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            // Same retry loop using Delegate.Remove. Removing a handler that is not in the list
            // leaves it unchanged.
            remove
            {
                EventHandler eventHandler = sessionStartedHandlers;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref sessionStartedHandlers, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// Same lock-free accessor pattern as SessionStarted, applied to sessionEndedHandlers.
        /// </summary>
        public event System.EventHandler SessionEnded
        {
            add
            {
                EventHandler eventHandler = sessionEndedHandlers;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)System.Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref sessionEndedHandlers, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = sessionEndedHandlers;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref sessionEndedHandlers, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Empty before any login attempt. Login stores credentials before connecting, so after a
        /// failed attempt this still returns the last name entered.
        /// </summary>
        public string Username
        {
            get
            {
                if (loginParameters == null) return string.Empty;
                return loginParameters.Username;
            }
        }

        /// <summary>
        /// False when no connection is attached, including after a failed authentication has
        /// cleared the field.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if (connection != null)
                {
                    return connection.IsConnected;
                }
                return false;
            }
        }

        public IProcessorRPCRoot ProcessorRoot
        {
            get
            {
                return processorRoot;
            }
        }

        /// <summary>
        /// This and the service properties below read processorServices. It is null before the
        /// first attach and after OnDisconnected.
        /// </summary>
        public string ProcessorName
        {
            get
            {
                return processorServices.ProcessorName;
            }
        }
        public System.Version ProcessorVersion
        {
            get
            {
                return processorServices.ProcessorVersion;
            }
        }

        public DBUser SessionUser
        {
            get
            {
                return sessionUser;
            }
        }

        public IProcessorStatus ProcessorStatus
        {
            get
            {
                // Goes through processorRoot, which OnDisconnected does not clear.
                return processorRoot.ProcessorStatus;
            }
        }
        public IStuStateManager StateManager
        {
            get
            {
                return processorServices.StateManager;
            }
        }
        public IMessageLog MessageLog
        {
            get
            {
                return processorServices.MessageLog;
            }
        }
        public IRPCLicensing LicenseManager
        {
            get
            {
                return processorServices.LicenseManager;
            }
        }
        public IASAgentAdmin AgentAdmin
        {
            get
            {
                return processorServices.ASAgentAdmin;
            }
        }
        public IPathRLMapAdmin PathRLMapAdmin
        {
            get
            {
                return processorServices.PathRLMapAdmin;
            }
        }
        public IClientSessionManager ClientSessionManager
        {
            get
            {
                return processorServices.ClientSessionManager;
            }
        }
        /// <summary>
        /// Built on first read from StateManager, so the first read needs live processor services.
        /// </summary>
        public StuSummaryCache StateObserver
        {
            get
            {
                if (stateObserver == null) stateObserver = new StuSummaryCache(synchronizer, StateManager.GetStateObserver());
                return stateObserver;
            }
        }
        /// <summary>
        /// With a non-blank userName, one prefilled prompt is tried first. If it is cancelled or
        /// fails, a plain dialog repeats until a connection succeeds or the user cancels. The
        /// method returns false only on cancel.
        /// </summary>
        public bool Login(string userName = "", string password = "")
        {
            var loginForm = new LoginForm();
            if (!string.IsNullOrWhiteSpace(userName))
            {
                if (loginForm.PromptLogin(userName, password) == DialogResult.OK)
                {
                    loginParameters = loginForm.Credentials;
                    connectionSpec = loginForm.SelectedConnection;
                    if (ConnectAndAuthenticate()) return true;
                }
            }
            // A new form is used for the loop, so the retry dialog starts without the prefilled
            // prompt's state.
            loginForm = new LoginForm();
            while (loginForm.ShowDialog() == DialogResult.OK)
            {
                loginParameters = loginForm.Credentials;
                connectionSpec = loginForm.SelectedConnection;
                if (ConnectAndAuthenticate()) return true;
            }
            return false;
        }
        /// <summary>
        /// Two phases. The first connects and runs the update check; any exception there ends with
        /// a message and false. The second authenticates on the connected client and, on failure,
        /// closes it and clears the session fields.
        /// </summary>
        private bool ConnectAndAuthenticate()
        {
            ClientRPCConnection client = null;
            try
            {

                var endpoints = connectionSpec.GetEndpointsForClient();
                // An empty endpoint list stops here, before ConnectToFirstAvailable, which needs
                // at least one endpoint.
                if (endpoints.Count == 0)
                {
                    MessageBox.Show(StringTable.ReadString(40133));
                    return false;
                }

                client = ConnectToFirstAvailable(client, endpoints);
                // Returns only when no update is required. Otherwise it closes the client and
                // throws, which lands in the catch below.
                CheckForUpdate(client);
            }
            catch (Exception e)
            {
                Log.WriteException(LogLevel.Warning, e, StringTable.ReadString(40256), new object[0]);
                var ex = MessageBox.Show(StringTable.ReadString(40349));
                return false;
            }
            try
            {
                IProcessorLogin login = client.GetDefaultHandler<IProcessorLogin>();
                IProcessorRPCRoot root = login.Authenticate(loginParameters);
                // The last-run version is recorded only once authentication has succeeded.
                UpdateUtil.SetLastRunVersion();
                // The login proxy is released once the root has been obtained, since only the root
                // is kept.
                Util.ReleaseRemoteObject(login);

                AttachConnection(client, root);
                return true;
            }
            catch (System.Security.SecurityException ex)
            {
                MessageBox.Show(string.Format(StringTable.ReadString(40434), ex.Message), StringTable.ReadString(40499), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (IncorrectClientVersionException)
            {
                MessageBox.Show(StringTable.ReadString(40550), StringTable.ReadString(40816), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception e)
            {
                while (e.InnerException != null) e = e.InnerException;
                // The loop above replaced e with its innermost exception, so this message shows
                // the root cause rather than a wrapper.
                DialogResult res = MessageBox.Show(string.Format(StringTable.ReadString(40847), e.Message), StringTable.ReadString(41019), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Reached after any of the three catches. The new client is closed and the fields
            // cleared, so IsConnected reports false afterwards.
            if (client != null) client.Close();
            connection = null;
            processorRoot = null;
            processorServices = null;
            return false;
        }

        /// <summary>
        /// Starts one connect task per endpoint at once. It then blocks on WhenAny, removing each
        /// finished task, until one succeeds or none remain. Example: with endpoints A, B and C, if
        /// A fails and then B succeeds, A's error is kept but B's client is returned, and C gets a
        /// continuation. If every task fails, the error of the last one to finish is thrown.
        /// </summary>
        private IR.RPC.ClientRPCConnection ConnectToFirstAvailable(IR.RPC.ClientRPCConnection client, List<EndPoint> endpoints)
        {
            var connected = false;
            Exception exception = null;
            // Each endpoint yields its own task object, so duplicate endpoints still get separate
            // attempts.
            var connections = endpoints.Select(endPoint => StartConnect(endPoint)).ToHashSet();

            int count;

            do
            {
                var task = Task.WhenAny(connections.ToArray()).Result;
                var remove = connections.Remove(task);

                var result = task.Result;

                // Once set, connected stays true, which ends the loop after this pass.
                connected |= result.Succeeded;
                if (connected)
                {
                    client = result.Client;

                    Log.Write(LogLevel.Debug, string.Format(StringTable.ReadString(41052), client.RemoteEndPoint));

                    // Attempts still pending get a continuation that closes their connection if it
                    // later succeeds, so only the returned client stays open.
                    foreach (var pending in connections)
                    {
                        pending.ContinueWith(other =>
                        {
                            if (other.Result.Succeeded)
                            {
                                Log.Write(LogLevel.Debug, string.Format(StringTable.ReadString(112862), other.Result.Client.RemoteEndPoint));
                                other.Result.Client.Close();
                            }
                        });
                    }
                }
                else
                {
                    exception = result.Error;
                }

                count = connections.Count;
            } while (count > 0 && !connected);

            if (!connected) throw exception;

            return client;
        }

        /// <summary>
        /// Only SocketException is caught. On that path the out client is the unconnected instance
        /// and error holds the exception. Other exceptions escape the task and resurface through
        /// Result in ConnectToFirstAvailable.
        /// </summary>
        private bool TryConnect(EndPoint endPoint, out ClientRPCConnection client, out Exception error)
        {
            error = null;
            client = new IR.RPC.ClientRPCConnection();
            try
            {
                client.Connect(endPoint);
                return true;
            }
            catch (System.Net.Sockets.SocketException e)
            {
                error = e;
            }
            return false;
        }

        /// <summary>
        /// The value name is built from the connection's NodeID, so each node keeps its own entry,
        /// holding the endpoint's string form.
        /// </summary>
        private void SavePreferredEndPoint(EndPoint endPoint)
        {
            string valueName = string.Format(StringTable.ReadString(41071), connectionSpec.NodeID);
            var keyPath = RegistryPaths.ClientSettingsKey;
            var written = RegistryStore.WriteValue(Registry.LocalMachine, keyPath, valueName, (object)endPoint.ToString());
        }

        /// <summary>
        /// Matches by string form against the value SavePreferredEndPoint writes. Returns null when
        /// the value is missing, is not a string, or matches no endpoint.
        /// </summary>
        private EndPoint GetPreferredEndPoint(List<EndPoint> endpoints)
        {
            string valueName = string.Format(StringTable.ReadString(41071), connectionSpec.NodeID);
            var keyPath = RegistryPaths.ClientSettingsKey;
            object registeredValue;
            if (RegistryStore.TryReadValue(Registry.LocalMachine, keyPath, valueName, out registeredValue) && registeredValue is string registered)
            {
                return endpoints.FirstOrDefault(candidate => (candidate.ToString() == registered));
            }
            return null;
        }
        /// <summary>
        /// The .NET notice is informational and does not stop the check. When no product update is
        /// required the method returns and login continues. Otherwise, after either prompt and
        /// whatever the answer, the client is closed and an ApplicationException is thrown so login
        /// does not proceed.
        /// </summary>
        private void CheckForUpdate(IR.RPC.ClientRPCConnection client)
        {
            IClientAutoUpdateV3 update = client.GetDefaultHandler<IClientAutoUpdateV3>();
            UpdateRequestResponseV3 urr = update.GetUpdateInfoV3(UpdateUtil.GetProductInfo());
            Util.ReleaseRemoteObject(update);
            if (urr.RequiresDotNetUpdate)
            {
                Version dotNetV = new Version(urr.DotNetVersion);
                Version instV = new Version(AppInfo.GetDotNetVersion());
                // Version compares component by component. For example, a required 4.8 against an
                // installed 4.7.2 gives 4.8 > 4.7.2 and picks the first message. A malformed
                // version string throws, which ConnectAndAuthenticate catches.
                if (dotNetV > instV)
                {
                    DialogResult res = MessageBox.Show(MessageText.Format(StringTable.ReadString(41126), instV, dotNetV), MessageText.Get(StringTable.ReadString(41644)), MessageBoxButtons.OK);
                }
                else
                {
                    DialogResult res = MessageBox.Show(MessageText.Format(StringTable.ReadString(41699), instV, dotNetV), MessageText.Get(StringTable.ReadString(41644)), MessageBoxButtons.OK);
                }
            }
            if (!urr.RequiresUpdate) return;
            string productVersion = urr.ProductVersion;

            // The cached copy is offered only if it is in the cache and has already run on this
            // machine. Otherwise the download path below is offered.
            if (UpdateUtil.IsVersionInCache(productVersion)
                && HasVersionRun(productVersion))
            {
                if (MessageBox.Show(MessageText.Format(StringTable.ReadString(42327), AppInfo.GetVersion(), productVersion), MessageText.Get(StringTable.ReadString(41644)), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    UpdateUtil.StartCachedVersion(productVersion, AppInfo.GetLaunchArguments());
            }
            else if (MessageBox.Show(MessageText.Format(StringTable.ReadString(42647), AppInfo.GetVersion(), productVersion), MessageText.Get(StringTable.ReadString(41644)), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The updater is pointed at the same address and port this client connected to.
                IPEndPoint remoteEP = (IPEndPoint)client.RemoteEndPoint;
                UpdateUtil.InitiateClientUpdate(productVersion, remoteEP.Address.ToString(), remoteEP.Port);
            }

            client.Close();
            throw new ApplicationException(StringTable.ReadString(41644));
        }
        private void MarkVersionAsRun()
        {
            // The name is a fixed prefix plus the version, matching what HasVersionRun reads.
            string valueName = string.Concat(StringTable.ReadString(42997), AppInfo.GetVersion());
            var written = RegistryStore.WriteValue(Registry.LocalMachine, RegistryPaths.ClientSettingsKey, valueName, (object)true);
        }

        private bool HasVersionRun(string version)
        {
            string valueName = string.Concat(StringTable.ReadString(42997), version);
            object registeredValue;
            if (RegistryStore.TryReadValue(Registry.LocalMachine, RegistryPaths.ClientSettingsKey, valueName, out registeredValue))
            {
                // Only a stored value equal to boolean true counts as having run.
                if (registeredValue.Equals(true))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Fetches all items once into a local BindingList and then releases the remote collection.
        /// The list is a snapshot of that moment.
        /// </summary>
        public BindingList<T> GetBindingList<T>()
            where T : class
        {
            var remoteCollection = processorRoot.GetRemoteCollection<T>();
            var coll = new BindingList<T>(remoteCollection.GetItems());
            Util.ReleaseRemoteObject(remoteCollection);
            return coll;
        }

        public BindingList<T> GetBindingList<T>(string sortProperty, bool ascending)
            where T : class
        {
            var remoteCollection = processorRoot.GetRemoteCollection<T>();
            // The sort criterion is added before GetItems, so it applies to the items fetched
            // here.
            remoteCollection.AddSortCriteria(sortProperty, ascending);
            var coll = new BindingList<T>(remoteCollection.GetItems());
            Util.ReleaseRemoteObject(remoteCollection);
            return coll;
        }
        /// <summary>
        /// Any earlier connection is closed and its handler detached before the swap, so its events
        /// no longer reach this session.
        /// </summary>
        private void AttachConnection(IR.RPC.ClientRPCConnection client, IProcessorRPCRoot root)
        {
            if (connection != null)
            {
                connection.Close();
                connection.Disconnected -= new System.EventHandler<ConnectionClosedEventArgs>(OnDisconnected);
            }
            connection = client;
            connection.Disconnected += new System.EventHandler<ConnectionClosedEventArgs>(OnDisconnected);
            processorRoot = root;
            processorServices = processorRoot.ProcessorServices;
            sessionUser = processorRoot.SessionUser;
            // Raised after all session fields are set, so handlers can read the service
            // properties.
            OnSessionStarted();
        }

        private void OnSessionStarted()
        {
            // Copying to a local means a handler removed on another thread after the null check
            // cannot cause a call through null.
            EventHandler eventHandler = sessionStartedHandlers;
            if (eventHandler != null)
            {
                eventHandler(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Clears the observer, user and services but keeps connection and processorRoot.
        /// IsConnected then reflects the closed connection's state.
        /// </summary>
        private void OnDisconnected(object sender, System.EventArgs e)
        {
            stateObserver = null;
            sessionUser = null;
            processorServices = null;
            EventHandler eventHandler = sessionEndedHandlers;
            if (eventHandler != null)
            {
                eventHandler(this, new System.EventArgs());
            }
        }

        public void Disconnect()
        {
            // Only closes the connection. Session cleanup happens in OnDisconnected through the
            // Disconnected event.
            if (connection != null)
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Runs TryConnect on the thread pool and wraps its outcome as succeeded, client and error,
        /// which ConnectToFirstAvailable reads from the finished task.
        /// </summary>
        private Task<CommandResult<bool, ClientRPCConnection, Exception>> StartConnect(EndPoint endPoint)
        {
            var task = Task.Run(() =>
            {
                Log.Write(LogLevel.Debug, string.Format(StringTable.ReadString(112883), endPoint));

                ClientRPCConnection client = null;
                Exception ex;
                var succeeded = TryConnect(endPoint, out client, out ex);
                if (succeeded)
                    Log.Write(LogLevel.Debug, string.Format(StringTable.ReadString(112918), endPoint));
                else
                    Log.WriteException(LogLevel.Debug, ex, string.Format(StringTable.ReadString(112951), endPoint));
                return new CommandResult<bool, ClientRPCConnection, Exception>(succeeded, client, ex);

            });
            return task;
        }
    }
}

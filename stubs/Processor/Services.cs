// Part of the Processor stand-in: the objects it publishes. Each is a MarshalByRefObject, so clients reach it
// through IR.RPC proxies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using System.Security;
using System.Security.Cryptography;
using System.Threading;
using IR.AutoUpdate;
using IR.Util;
using IXLAVO.FlatFileLogging;
using MIPCommon.ASMessages;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.SharedTypes;
using MIPCommon.STUMessages.IPFast;
using MIPCommon.STUMessages.T4000;
using Newtonsoft.Json;
using NHibernate.Criterion;

namespace Processor
{
    public class ProcessorLogin : MarshalByRefObject, IProcessorLogin
    {
        private readonly DataStore m_store;
        private readonly StuStateManager m_stateManager;
        private readonly Dictionary<Guid, ProcessorRoot> m_sessions = new Dictionary<Guid, ProcessorRoot>();

        public ProcessorLogin(DataStore store)
        {
            m_store = store;
            m_stateManager = new StuStateManager(store);
            ProcessorLog.Follow(store);
        }

        /// <summary>A user of the store whose password hash matches; anyone else is refused.</summary>
        public IProcessorRPCRoot Authenticate(LoginParameters loginParams)
        {
            var user = m_store.Query(typeof(DBUser), null, null).Cast<DBUser>()
                .FirstOrDefault(u => string.Equals(u.UserName, loginParams.Username, StringComparison.OrdinalIgnoreCase));
            if (user == null || user.IsDisabled || !user.CheckPasswordHash(loginParams.Password))
                throw new SecurityException("Unknown user name or wrong password.");
            var root = new ProcessorRoot(m_store, user, m_stateManager, m_sessions);
            ProcessorLog.Write(ELogLevel.UserActivity, "User " + user.UserName + " logged in.");
            lock (m_sessions)
                m_sessions[root.Connection.SessionID] = root;
            return root;
        }
    }

    public class ProcessorRoot : MarshalByRefObject, IProcessorRPCRoot
    {
        private static readonly Guid s_processorID = Guid.NewGuid();
        private readonly DataStore m_store;
        private readonly ProcessorStatus m_status;
        private readonly List<ServerGeneratedMessage> m_sentMessages = new List<ServerGeneratedMessage>();

        public ProcessorRoot(DataStore store, DBUser user, IStuStateManager stateManager, Dictionary<Guid, ProcessorRoot> sessions)
        {
            m_store = store;
            m_status = new ProcessorStatus(sessions);
            SessionUser = user;
            var now = DateTimeOffset.Now;
            Connection = new ConnectionInfo { IsConnected = true, SessionID = Guid.NewGuid(), User = user,
                ConnectionDiagnostics = new ConnectionDiagnosticsInfo { TimeStarted = now, TimeLastReceived = now } };
            ProcessorServices = new ProcessorServices(s_processorID, "Processor stand-in", typeof(ProcessorRoot).Assembly.GetName().Version,
                stateManager, new MessageLog(), new Licensing(), new ASAgentAdmin(store), new PathRLMapAdmin(store),
                new AuthenticationAdmin(store, user, s_processorID, "Processor stand-in"), new SkyWebServices(), new ClientSessionManager(sessions, Connection));
        }

        public DBUser SessionUser { get; private set; }

        /// <summary>This session as the client session manager lists it.</summary>
        public ConnectionInfo Connection { get; private set; }

        public ProcessorServices ProcessorServices { get; private set; }

        public IProcessorStatus ProcessorStatus { get { return m_status; } }

        public IDataContext GetRemoteDataContext()
        {
            return new DataContext(m_store);
        }

        public IRemoteCollection<T> GetRemoteCollection<T>() where T : class
        {
            return new RemoteCollection<T>(m_store);
        }

        /// <summary>No alarm station is attached: the message is kept.</summary>
        public void SendASMessage(ServerGeneratedMessage message, int nMappedPanelID, MessageFormat format, ETransitionType transitionType)
        {
            lock (m_sentMessages)
                m_sentMessages.Add(message);
            ProcessorLog.Write(ELogLevel.Command, string.Format("Server message {0} sent for panel {1} as {2}, {3}.",
                message.MessageType, nMappedPanelID, format, transitionType));
        }

        /// <summary>The store lives in memory only: there is no database to snapshot.</summary>
        public void TakeDatabaseSnapshot(bool shutdown)
        {
            ProcessorLog.Write(ELogLevel.UserActivity, "Database snapshot asked for: the store lives in memory only, there is none to take.");
        }

        /// <summary>No SkyTunnel instances are known to the stand-in.</summary>
        public void RefreshSkyTunnelInstances()
        {
        }
    }

    /// <summary>
    /// A service that reaches the client inside ProcessorServices. Its reference names its RPC interface
    /// as the server type: under Mono, a client that can't load this assembly otherwise gets a proxy
    /// inside the by-value ProcessorServices that crashes the client when it is called.
    /// </summary>
    public abstract class ServiceObject : MarshalByRefObject
    {
        public override ObjRef CreateObjRef(Type requestedType)
        {
            ObjRef objRef = base.CreateObjRef(requestedType);
            objRef.TypeInfo.TypeName = GetType().GetInterfaces().First(i => i.Namespace == typeof(IRPCLicensing).Namespace).AssemblyQualifiedName;
            return objRef;
        }
    }

    /// <summary>The logged-in sessions, as ProcessorLogin made them; the one it was made for is its own.</summary>
    public class ClientSessionManager : ServiceObject, IClientSessionManager
    {
        private readonly Dictionary<Guid, ProcessorRoot> m_sessions;
        private readonly ConnectionInfo m_own;

        public ClientSessionManager(Dictionary<Guid, ProcessorRoot> sessions, ConnectionInfo own)
        {
            m_sessions = sessions;
            m_own = own;
        }

        public ConnectionInfo GetConnectionInfo()
        {
            return m_own;
        }

        public List<ConnectionInfo> GetConnectionInfoList()
        {
            lock (m_sessions)
                return m_sessions.Values.Select(root => root.Connection).ToList();
        }

        /// <summary>Forgets the session and cuts its root off, so its client's later calls fail.</summary>
        public void CloseClient(Guid id)
        {
            ProcessorRoot root;
            lock (m_sessions)
            {
                if (!m_sessions.TryGetValue(id, out root))
                    return;
                m_sessions.Remove(id);
            }
            root.Connection.IsConnected = false;
            RemotingServices.Disconnect(root);
        }
    }

    /// <summary>
    /// The STUs' state as the store holds them: each client gets an observer of its own. The device
    /// operations are in the other parts of this class.
    /// </summary>
    public partial class StuStateManager : ServiceObject, IStuStateManager
    {
        private readonly DataStore m_store;

        public StuStateManager(DataStore store)
        {
            m_store = store;
        }

        public IStuStateObserver GetStateObserver()
        {
            return new StuStateObserver(m_store);
        }

        public Guid CreateNewDevice_ID(EnrollmentConnectParameters enrollmentParameters) => throw new NotSupportedException();
        public void SendStartReview(Guid stuid, IPFastMessage.Path cmdPath, params ReviewTask[] magicListEnums) => throw new NotSupportedException();
        public bool SetSTUMonitoringStateFromSkyCommand(string serial, EStuMonitoringState monitoringState) => throw new NotSupportedException();
        public ISTUPing CreateSTUPing(Guid stuID) => throw new NotSupportedException();
    }

    /// <summary>
    /// One client's view of the STUs in the store. RequestAllSummaries sends the full set; each STU
    /// saved or deleted after it is queued as a single update or a delete, and the queue goes out as
    /// one batch each time the client says it is ready for more. One batch is on its way at a time.
    /// </summary>
    public class StuStateObserver : MarshalByRefObject, IStuStateObserver
    {
        private readonly DataStore m_store;
        private readonly List<STUSummaryChange> m_pending = new List<STUSummaryChange>();
        private bool m_ready;
        private bool m_sending;

        public event EventHandler<STUSummaryChangedEventArgs> STUSummaryChanged;

        public StuStateObserver(DataStore store)
        {
            m_store = store;
            store.Saved += OnSaved;
            store.Deleted += OnDeleted;
        }

        /// <summary>The full set replaces whatever was still queued, and goes out even before the client is ready.</summary>
        public void RequestAllSummaries()
        {
            lock (m_pending)
            {
                m_pending.Clear();
                m_pending.AddRange(m_store.Query(typeof(STU), null, null).Select(stu => new STUSummaryChange(EChangeType.ReplaceFullSet, Summary((STU)stu))));
                m_ready = true;
            }
            Send();
        }

        public void ReadyToReceiveMoreSTUSummaryChangedEvents()
        {
            lock (m_pending)
                m_ready = true;
            Send();
        }

        /// <summary>
        /// The STU's record and its state as the store holds them: monitoring and online state, current
        /// SIM, and each path of its plan idle (no paths without a plan).
        /// </summary>
        private static STUSummary Summary(STU stu)
        {
            var state = new STUDynamicState(stu.Plan != null ? stu : new STU { ID = stu.ID, MonitoringState = stu.MonitoringState, Plan = new Plan() });
            state.PathStates.OnlineState = stu.OnlineState;
            state.CurrentSIM = stu.CurrentSimCard;
            return new STUSummary(stu.ID, STUSlim.FromSTU(stu), state);
        }

        private void OnSaved(object item)
        {
            if (item is STU)
                Queue(new STUSummaryChange(EChangeType.SingleUpdateOrAdd, Summary((STU)item)));
        }

        private void OnDeleted(Type type, object id)
        {
            if (type == typeof(STU))
                Queue(new STUSummaryChange(EChangeType.Delete, new STUSummary((Guid)id, null, null)));
        }

        private void Queue(STUSummaryChange change)
        {
            lock (m_pending)
                m_pending.Add(change);
            Send();
        }

        /// <summary>Sends what is queued, on a worker thread, when the client is ready and no batch is on its way.</summary>
        private void Send()
        {
            List<STUSummaryChange> batch;
            lock (m_pending)
            {
                if (!m_ready || m_sending || m_pending.Count == 0)
                    return;
                batch = new List<STUSummaryChange>(m_pending);
                m_pending.Clear();
                m_ready = false;
                m_sending = true;
            }
            ThreadPool.QueueUserWorkItem(delegate
            {
                Raise(new STUSummaryChangedEventArgs(batch));
                lock (m_pending)
                    m_sending = false;
                Send();
            });
        }

        /// <summary>A client that can't be reached is dropped; with none left, the observer leaves the store.</summary>
        private void Raise(STUSummaryChangedEventArgs args)
        {
            if (STUSummaryChanged == null)
                return;
            Steps.Raise(ref STUSummaryChanged, this, args);
            if (STUSummaryChanged == null)
            {
                m_store.Saved -= OnSaved;
                m_store.Deleted -= OnDeleted;
            }
        }
    }

    public class ProcessorStatus : MarshalByRefObject, IProcessorStatus
    {
        private readonly Dictionary<Guid, ProcessorRoot> m_sessions;

        public event EventHandler<ProcessorStatusChangedEventArgs> StatusChanged;

        public ProcessorStatus(Dictionary<Guid, ProcessorRoot> sessions)
        {
            m_sessions = sessions;
        }

        /// <summary>Raises StatusChanged with the stand-in's own subsystems: its listener with a row per session, and its store.</summary>
        public void RequestStatusChanged()
        {
            if (StatusChanged == null)
                return;
            var summaries = new List<SystemStatusSummary> { Summary(ESubsystemType.ClientConnectionManager, "Listener", null, "Listening on " + Listener.EndPoint) };
            lock (m_sessions)
                summaries.AddRange(m_sessions.Values.Select(root => Summary(ESubsystemType.ClientConnection, "Client:" + root.Connection.SessionID, "Listener",
                    root.SessionUser.UserName + " since " + root.Connection.ConnectionDiagnostics.TimeStarted)));
            summaries.Add(Summary(ESubsystemType.DatabaseConnection, "Store", null, "In-memory store"));
            var args = new ProcessorStatusChangedEventArgs(summaries);
            Steps.Raise(ref StatusChanged, this, args);
        }

        private static SystemStatusSummary Summary(ESubsystemType type, string key, string parentKey, string description)
        {
            return new SystemStatusSummary { SubsystemType = type, NodeKey = key, ParentKey = parentKey, SystemDescription = description,
                SubsystemStatus = ESubsystemStatus.Ok, SubsystemStatusText = "Ok" };
        }
    }

    /// <summary>The stand-in holds no licence and takes no key.</summary>
    public class Licensing : ServiceObject, IRPCLicensing
    {
        public bool EnterLicenseKey(string strLicenseKey)
        {
            return false;
        }

        public bool RequestLicenseUpdate()
        {
            return false;
        }

        public SystemLicenseInfo LicenseInfo
        {
            get { return new SystemLicenseInfo { LicenseStatus = "Unlicensed", LastUpdate = DateTime.UtcNow }; }
        }
    }

    public class DataContext : MarshalByRefObject, IDataContext
    {
        private readonly DataStore m_store;

        public DataContext(DataStore store)
        {
            m_store = store;
        }

        public IList GetItems(Type type, ICriterion filter, params Order[] orderBy)
        {
            return m_store.Query(type, filter, orderBy);
        }

        public object GetFirstItem(Type type, ICriterion filter)
        {
            return m_store.Query(type, filter, null).FirstOrDefault();
        }

        public object SaveItem(object item)
        {
            return m_store.Save(item);
        }

        public void DeleteItem(object item)
        {
            m_store.Delete(item.GetType(), item.GetType().GetProperty("ID").GetValue(item, null));
        }

        public EntityType GetItemByID<EntityType>(object id)
        {
            return (EntityType)m_store.Get(typeof(EntityType), id);
        }

        public IList<EntityType> GetItems<EntityType>(ICriterion filter, params Order[] orderBy)
        {
            return m_store.Query(typeof(EntityType), filter, orderBy).Cast<EntityType>().ToList();
        }

        public EntityType GetFirstItem<EntityType>(ICriterion filter)
        {
            return m_store.Query(typeof(EntityType), filter, null).Cast<EntityType>().FirstOrDefault();
        }

        public string GetItemByID_JSON<EntityType>(object id)
        {
            return JsonConvert.SerializeObject(GetItemByID<EntityType>(id));
        }

        public string GetItems_JSON<EntityType>(ICriterion filter, params Order[] orderBy)
        {
            return JsonConvert.SerializeObject(GetItems<EntityType>(filter, orderBy));
        }

        public string GetFirstItem_JSON<EntityType>(ICriterion filter)
        {
            return JsonConvert.SerializeObject(GetFirstItem<EntityType>(filter));
        }

        public void SaveItem_JSON<EntityType>(string jsonItem)
        {
            m_store.Save(JsonConvert.DeserializeObject<EntityType>(jsonItem));
        }

        public void DeleteItem_JSON<EntityType>(string jsonItem)
        {
            DeleteItem(JsonConvert.DeserializeObject<EntityType>(jsonItem));
        }

        /// <summary>Writes the properties the JSON names onto the stored item with this ID.</summary>
        public void SaveItemStandardProperties_JSON<EntityType>(string jsonItem, object id)
        {
            object item = m_store.Get(typeof(EntityType), id);
            JsonConvert.PopulateObject(jsonItem, item);
            m_store.Save(item);
        }
    }

    public class RemoteCollection<T> : MarshalByRefObject, IRemoteCollection<T>
    {
        private readonly DataStore m_store;
        private readonly List<Order> m_orders = new List<Order>();

        public RemoteCollection(DataStore store)
        {
            m_store = store;
        }

        public IList<T> GetItems()
        {
            return m_store.Query(typeof(T), null, m_orders).Cast<T>().ToList();
        }

        /// <summary>The item as stored, with its ID: RemoteBindingList takes the answer as the saved item.</summary>
        public object SaveItem(T item)
        {
            ProcessorLog.Write(ELogLevel.SystemProgrammingAlteration, string.Format("{0} {1} saved.", typeof(T).Name, m_store.Save(item)));
            return item;
        }

        /// <summary>An ID the store doesn't hold (an item never saved) deletes nothing.</summary>
        public void DeleteItem(object oID)
        {
            if (m_store.Get(typeof(T), oID) == null)
                return;
            m_store.Delete(typeof(T), oID);
            ProcessorLog.Write(ELogLevel.SystemProgrammingAlteration, string.Format("{0} {1} deleted.", typeof(T).Name, oID));
        }

        public T GetItem(object oID)
        {
            return (T)m_store.Get(typeof(T), oID);
        }

        public void AddSortCriteria(string sortField, bool bAscending)
        {
            m_orders.Add(bAscending ? Order.Asc(sortField) : Order.Desc(sortField));
        }
    }

    /// <summary>
    /// Serves the files of the client folder as an update to ClientVersion. The stand-in serves
    /// download steps only and leaves their action word empty: the words that tell download from
    /// start are hidden strings of the update service.
    /// </summary>
    public class ClientUpdate : MarshalByRefObject, IClientAutoUpdateV3, IClientAutoUpdate
    {
        private readonly string m_folder;
        private readonly string m_version;

        public ClientUpdate(string folder, string version)
        {
            m_folder = folder;
            m_version = version;
        }

        public UpdateRequestResponseV3 GetUpdateInfoV3(ProductInfo productInfo)
        {
            Version installed;
            bool newer = m_version != null && m_folder != null
                && (!Version.TryParse(productInfo.ProductVersion, out installed) || new Version(m_version) > installed);
            return new UpdateRequestResponseV3 { RequiresUpdate = newer, ProductVersion = m_version };
        }

        public ProductInfo GetProductInfo()
        {
            return new ProductInfo { ProductName = "MIPClient", ProductVersion = m_version };
        }

        public List<UpdateStep> GetUpdateSteps()
        {
            var steps = new List<UpdateStep>();
            using (var sha1 = SHA1.Create())
            {
                foreach (string path in Directory.GetFiles(m_folder, "*", SearchOption.AllDirectories))
                {
                    steps.Add(new UpdateStep
                    {
                        Action = "",
                        FileName = path.Substring(m_folder.TrimEnd(Path.DirectorySeparatorChar).Length + 1),
                        Exists = true,
                        Size = (int)new FileInfo(path).Length,
                        SHA1Hash = HexEncoder.ConvertByteArrayToHexString(sha1.ComputeHash(File.ReadAllBytes(path))),
                    });
                }
            }
            return steps;
        }

        public byte[] GetFileChunk(string fileName, int start, int length)
        {
            string path = Path.GetFullPath(Path.Combine(m_folder, fileName));
            if (!path.StartsWith(Path.GetFullPath(m_folder)))
                throw new ArgumentException("The file lies outside the client folder.");
            var chunk = new byte[length];
            using (var stream = File.OpenRead(path))
            {
                stream.Position = start;
                int read = 0;
                while (read < length)
                {
                    int n = stream.Read(chunk, read, length - read);
                    if (n == 0)
                        break;
                    read += n;
                }
            }
            return chunk;
        }
    }
}

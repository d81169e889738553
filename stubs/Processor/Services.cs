// Part of the Processor stand-in: the objects it publishes. Each is a MarshalByRefObject, so clients reach it
// through IR.RPC proxies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using IR.AutoUpdate;
using IR.Util;
using MIPCommon.ASMessages;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.SharedTypes;
using Newtonsoft.Json;
using NHibernate.Criterion;

namespace Processor
{
    public class ProcessorLogin : MarshalByRefObject, IProcessorLogin
    {
        private readonly DataStore m_store;

        public ProcessorLogin(DataStore store)
        {
            m_store = store;
        }

        /// <summary>A user of the store whose password hash matches; anyone else is refused.</summary>
        public IProcessorRPCRoot Authenticate(LoginParameters loginParams)
        {
            var user = m_store.Query(typeof(DBUser), null, null).Cast<DBUser>()
                .FirstOrDefault(u => string.Equals(u.UserName, loginParams.Username, StringComparison.OrdinalIgnoreCase));
            if (user == null || user.IsDisabled || !user.CheckPasswordHash(loginParams.Password))
                throw new SecurityException("Unknown user name or wrong password.");
            return new ProcessorRoot(m_store, user);
        }
    }

    public class ProcessorRoot : MarshalByRefObject, IProcessorRPCRoot
    {
        private static readonly Guid s_processorID = Guid.NewGuid();
        private readonly DataStore m_store;
        private readonly ProcessorStatus m_status = new ProcessorStatus();
        private readonly List<ServerGeneratedMessage> m_sentMessages = new List<ServerGeneratedMessage>();

        public ProcessorRoot(DataStore store, DBUser user)
        {
            m_store = store;
            SessionUser = user;
            ProcessorServices = new ProcessorServices(s_processorID, "Processor stand-in", typeof(ProcessorRoot).Assembly.GetName().Version,
                null, null, new Licensing(), null, null, null, null, null);
        }

        public DBUser SessionUser { get; private set; }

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
        }

        /// <summary>The store lives in memory only: there is no database to snapshot.</summary>
        public void TakeDatabaseSnapshot(bool shutdown)
        {
        }

        /// <summary>No SkyTunnel instances are known to the stand-in.</summary>
        public void RefreshSkyTunnelInstances()
        {
        }
    }

    public class ProcessorStatus : MarshalByRefObject, IProcessorStatus
    {
        public event EventHandler<ProcessorStatusChangedEventArgs> StatusChanged;

        /// <summary>Raises StatusChanged; the stand-in has no subsystems to report.</summary>
        public void RequestStatusChanged()
        {
            var handler = StatusChanged;
            if (handler == null)
                return;
            var args = new ProcessorStatusChangedEventArgs(new List<SystemStatusSummary>());
            foreach (EventHandler<ProcessorStatusChangedEventArgs> each in handler.GetInvocationList())
            {
                try
                {
                    each(this, args);
                }
                catch (Exception)
                {
                    StatusChanged -= each;
                }
            }
        }
    }

    /// <summary>The stand-in holds no licence and takes no key.</summary>
    public class Licensing : MarshalByRefObject, IRPCLicensing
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

        public object SaveItem(T item)
        {
            return m_store.Save(item);
        }

        public void DeleteItem(object oID)
        {
            m_store.Delete(typeof(T), oID);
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

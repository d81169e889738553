// Part of the Processor stand-in: the administration services (alarm-station agents, the path to receiver-line map,
// passwords and bureau configurations, SkyCommand users). Each keeps what it is given in the store and answers from it.
using System;
using System.Linq;
using System.Net;
using System.Security;
using IXLAVO.FlatFileLogging;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.SystemConfiguration;
using MultiIPCommand.Models;
using NHibernate.Criterion;

namespace Processor
{
    /// <summary>Where the stand-in listens, as Program set it up.</summary>
    public static class Listener
    {
        public static IPEndPoint EndPoint { get; set; }
    }

    /// <summary>
    /// The agents' serial settings and SSH commands as they were last given, one of each per agent. An agent the
    /// stand-in was given nothing for gets the classes' defaults; no agent ever connects to the stand-in.
    /// </summary>
    public class ASAgentAdmin : ServiceObject, IASAgentAdmin
    {
        private readonly DataStore m_store;

        public ASAgentAdmin(DataStore store)
        {
            m_store = store;
        }

        public void RemoveASAgent(Guid asAgentID)
        {
            foreach (var item in Stored<ASAgentConfig>(asAgentID).Concat<BaseDBObject>(Stored<ASAgentSshCommandParameters>(asAgentID)))
                m_store.Delete(item.GetType(), item.ID);
            ProcessorLog.Write(ELogLevel.SystemProgrammingAlteration, "Alarm-station agent " + asAgentID + " removed.");
        }

        public void ConfigureASAgent(ASAgentConfig asAgentConfig)
        {
            Replace(asAgentConfig, asAgentConfig.ASAgentID);
        }

        public void StartSshTunnelling(ASAgentSshCommandParameters aSAgentSshCommandParameters)
        {
            Replace(aSAgentSshCommandParameters, aSAgentSshCommandParameters.ASAgentID);
        }

        public ASAgentConfig GetASAgentConfig(Guid asAgentID)
        {
            return Stored<ASAgentConfig>(asAgentID).FirstOrDefault() ?? new ASAgentConfig { ASAgentID = asAgentID };
        }

        public ASAgentSshCommandParameters GetASAgentSshCmdParams(Guid asAgentID)
        {
            return Stored<ASAgentSshCommandParameters>(asAgentID).FirstOrDefault() ?? new ASAgentSshCommandParameters { ASAgentID = asAgentID };
        }

        private T[] Stored<T>(Guid asAgentID)
        {
            return m_store.Query(typeof(T), Restrictions.Eq("ASAgentID", asAgentID), null).Cast<T>().ToArray();
        }

        private void Replace<T>(T item, Guid asAgentID) where T : BaseDBObject
        {
            foreach (T old in Stored<T>(asAgentID))
                m_store.Delete(typeof(T), old.ID);
            m_store.Save(item);
            ProcessorLog.Write(ELogLevel.SystemProgrammingAlteration, string.Format("Alarm-station agent {0}: {1} saved.", asAgentID, typeof(T).Name));
        }
    }

    /// <summary>The map's entries are the store's PathRLMap items; whether it is on is the system configuration's flag.</summary>
    public class PathRLMapAdmin : ServiceObject, IPathRLMapAdmin
    {
        private readonly DataStore m_store;

        public PathRLMapAdmin(DataStore store)
        {
            m_store = store;
        }

        public void SetRLPathMapConfiguration(PathRLMapConfiguration pathRLMapConfiguration)
        {
            var entries = pathRLMapConfiguration.PathRLMapEntries ?? new PathRLMap[0];
            foreach (PathRLMap old in m_store.Query(typeof(PathRLMap), null, null))
                if (!entries.Any(entry => entry.ID == old.ID))
                    m_store.Delete(typeof(PathRLMap), old.ID);
            foreach (PathRLMap entry in entries)
                m_store.Save(entry);
            var global = (SystemConfigGlobal)m_store.Query(typeof(SystemConfigGlobal), null, null).FirstOrDefault() ?? SystemConfigGlobal.GetDefaultGlobalConfiguration();
            global.EnablePathRLMap = pathRLMapConfiguration.EnablePathRLMap;
            m_store.Save(global);
            ProcessorLog.Write(ELogLevel.SystemProgrammingAlteration, string.Format("Path to receiver-line map saved: {0} entries, {1}.",
                entries.Count, global.EnablePathRLMap ? "on" : "off"));
        }

        public PathRLMapConfiguration GetRLPathMapConfiguration()
        {
            var global = (SystemConfigGlobal)m_store.Query(typeof(SystemConfigGlobal), null, null).FirstOrDefault();
            return new PathRLMapConfiguration
            {
                PathRLMapEntries = m_store.Query(typeof(PathRLMap), null, null).Cast<PathRLMap>().ToList(),
                EnablePathRLMap = global != null && global.EnablePathRLMap,
            };
        }
    }

    /// <summary>
    /// The session user's own password, checked and stored as the login hashes it, and the client configuration a
    /// bureau's clients import: this stand-in under its processor ID.
    /// </summary>
    public class AuthenticationAdmin : ServiceObject, IAuthenticationAdmin
    {
        private readonly DataStore m_store;
        private readonly Guid m_userID;
        private readonly Guid m_processorID;
        private readonly string m_processorName;

        public AuthenticationAdmin(DataStore store, DBUser user, Guid processorID, string processorName)
        {
            m_store = store;
            m_userID = user.ID;
            m_processorID = processorID;
            m_processorName = processorName;
        }

        public void ChangePassword(byte[] hashPreviousPassword, byte[] hashNewPassword)
        {
            var user = (DBUser)m_store.Get(typeof(DBUser), m_userID);
            if (user == null || user.CantChangePassword || !user.CheckPasswordHash(hashPreviousPassword))
            {
                ProcessorLog.Write(ELogLevel.UserActivity, "A password change was refused.");
                throw new SecurityException("The current password is wrong or the password may not be changed.");
            }
            user.PasswordHash = hashNewPassword;
            m_store.Save(user);
            ProcessorLog.Write(ELogLevel.UserActivity, "User " + user.UserName + " changed the password.");
        }

        public MIPClientConfiguration GenerateBureauConfiguration(object bureauId)
        {
            var bureau = (Bureau)m_store.Get(typeof(Bureau), bureauId);
            if (bureau == null)
                throw new ArgumentException("No bureau has the ID " + bureauId + ".");
            ProcessorLog.Write(ELogLevel.UserActivity, "Client configuration made for bureau " + bureau.Name + ".");
            var spec = new NamedConnectionSpec(m_processorID, m_processorName);
            spec.Endpoints.Add(new ConnectionSpec { Enabled = true, IPAddress = Listener.EndPoint.Address.ToString(), PortNo = Listener.EndPoint.Port });
            var config = new MIPClientConfiguration();
            config.ClientConnections.Add(spec);
            return config;
        }
    }

    /// <summary>SkyCommand can't be reached from the stand-in: no device has users, and every request is refused.</summary>
    public class SkyWebServices : ServiceObject, ISkyWebServices
    {
        private const string Refused = "SkyCommand can't be reached from the Processor stand-in.";

        public SkyCommandAssociatedUsers GetUsers(string stuSerialNumber)
        {
            return new SkyCommandAssociatedUsers();
        }

        public SkyCommandUserResult AssociateUser(string emailAddress, string stuSerialNumber, bool changePin, string pin)
        {
            return new SkyCommandUserResult { Success = false, Message = Refused };
        }

        public SkyCommandUserResult DisassociateUser(string emailAddress, string stuSerialNumber)
        {
            return new SkyCommandUserResult { Success = false, Message = Refused };
        }

        /// <summary>No SkyCommand user to sign in with: an empty request, which SkyCommand would refuse.</summary>
        public LoginRequest GetUserLoginRequestForMIPClient()
        {
            return new LoginRequest();
        }
    }
}

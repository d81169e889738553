/*
 * Packages login credentials with the password already hashed, together with the client type, this
 * assembly's version and a system ID. The hash is computed over the lower-cased user name and the
 * password, both as UTF-16 bytes and combined by Misc.Interleave. It runs through one shared
 * PasswordHashAlgorithm instance under a lock.
 */
namespace MIPCommon.SharedTypes
{
    using System;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Text;
    using FenreDex;

    [Serializable]
    public class LoginParameters
    {
        #region Constructors
        public LoginParameters(string username, string password, LoginClientType type)
        {
            this.m_username = username;
            // Only the hash is kept; the plain password is not stored.
            this.m_password = ComputePasswordHash(username, password);
            this.m_clientType = type;

            AssemblyName an = Assembly.GetExecutingAssembly().GetName();
            // Version of the assembly containing this class, not of the calling application.
            this.m_clientVersion = an.Version;
        }
        #endregion

        /// <summary>
        /// Shared by every call; HashAlgorithm instances keep internal state between calls, so
        /// ComputeHash calls are serialized by locking on it.
        /// </summary>
        private static HashAlgorithm hashAlgorithm = new PasswordHashAlgorithm();

        public static byte[] ComputePasswordHash(string strUserName, string strPassword)
        {
            byte[] bPassword = Encoding.Unicode.GetBytes(strPassword);
            // Lower-casing makes the hash ignore user-name case while the password stays
            // case-sensitive, so "Admin" and "admin" with the same password hash alike. A null
            // name or password throws here.
            byte[] bUserName = Encoding.Unicode.GetBytes(strUserName.ToLower());
            lock (hashAlgorithm)
            {
                return hashAlgorithm.ComputeHash(Misc.Interleave(bUserName, bPassword));
            }
        }

        #region Properties

        private string m_username = "";

        /// <summary>
        /// Changing Username later does not recompute Password, which stays the hash for the name
        /// given at construction.
        /// </summary>
        public string Username
        {
            get { return m_username; }
            set { m_username = value; }
        }

        private byte[] m_password = new byte[0];

        /// <summary>
        /// Stored as given, bypassing ComputePasswordHash.
        /// </summary>
        public byte[] Password
        {
            get { return m_password; }
            set { m_password = value; }
        }

        private Version m_clientVersion;

        public Version ClientVersion
        {
            get { return m_clientVersion; }
            set { m_clientVersion = value; }
        }

        private LoginClientType m_clientType;

        public LoginClientType ClientType
        {
            get { return m_clientType; }
            set { m_clientType = value; }
        }

        private Guid m_systemID = Guid.Empty;

        public Guid SystemID
        {
            get { return m_systemID; }
            set { m_systemID = value; }
        }

        #endregion
    }
}

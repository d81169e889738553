/*
 * Persists one bureau's name, description, remote-login flag and client key as columns of the
 * Bureau table. GUID identity and equality come from BaseUIDomainObject.
 */
using System;
using NHibernate.Mapping.Attributes;

namespace MIPCommon.Domain
{
    /// <summary>
    /// Defines a Database object that Bureau information is stored in.
    /// </summary>
    [Serializable]
    [Class(Table = "Bureau")]
    public class Bureau : BaseUIDomainObject
    {
        private string m_strBureauName;
        private string m_strDescription;
        private bool m_bAllowRemoteLogin;
        /// <summary>
        /// Each instance gets a fresh GUID, so a new Bureau has a client key before it is first
        /// saved. Loading a stored row overwrites it through the setter.
        /// </summary>
        private Guid m_clientNodeId = Guid.NewGuid();

        public Bureau()
        {
        }

        /// <summary>
        /// Setting a non-empty ID makes the inherited Equals compare by this GUID. A Bureau whose
        /// ID is still Guid.Empty is compared member by member instead.
        /// </summary>
        public Bureau(Guid id, string strName)
        {
            ID = id;
            m_strBureauName = strName;
        }

        [Property]
        public virtual string Name
        {
            get { return m_strBureauName; }
            set { m_strBureauName = value; }
        }

        [Property]
        public virtual string Description
        {
            get { return m_strDescription; }
            set { m_strDescription = value; }
        }


        [Property]
        public virtual bool AllowRemoteLogin
        {
            get { return m_bAllowRemoteLogin; }
            set { m_bAllowRemoteLogin = value; }
        }


        [Property]
        public virtual Guid BureauClientKey
        {
            get { return m_clientNodeId; }
            set { m_clientNodeId = value; }
        }


        /// <summary>
        /// For the combo box.
        /// </summary>
        public override string ToString()
        {
            // Returns null when Name has never been set.
            return m_strBureauName;
        }

    }
}

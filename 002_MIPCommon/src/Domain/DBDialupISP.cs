/*
 * Stores one dial-up ISP record as four string columns of the DBDialupISP table: its own
 * identifier, name, dial-up number and support number.
 */
using System;
using NHibernate.Mapping.Attributes;

namespace MIPCommon.Domain
{
    [Serializable]
    [Class(Table = "DBDialupISP")]
    public class DBDialupISP : BaseUIDomainObject
    {
        private string m_strDialupISPID;
        private string m_strISPName;
        private string m_strDialupNo;
        private string m_strTechSupportNo;

        public DBDialupISP()
        {
        }

        /// <summary>
        /// This is a plain column, not the key. Identity and equality use the inherited GUID ID,
        /// which is separate from this string.
        /// </summary>
        [Property]
        public virtual string DialupISPID
        {
            get { return m_strDialupISPID; }
            set { m_strDialupISPID = value; }
        }

        [Property]
        public virtual string ISPName
        {
            get { return m_strISPName; }
            set { m_strISPName = value; }
        }

        [Property]
        public virtual string DialupNo
        {
            get { return m_strDialupNo; }
            set { m_strDialupNo = value; }
        }

        [Property]
        public virtual string TechSupportNo
        {
            get { return m_strTechSupportNo; }
            set { m_strTechSupportNo = value; }
        }
    }
}

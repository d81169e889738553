/*
 * Holds a user's user name, email address, first and last name, and a HasPIN flag as plain
 * read/write properties with no validation or formatting.
 */
using System.Xml.Serialization;

namespace IXLAVO.Skytunnel.SDK 
{
    public class UserInfo
    {
        string m_UserName;
        string m_EmailAddress;
        string m_FirstName;
        string m_LastName;
        /// <summary>
        /// Records only whether a PIN exists, not the PIN itself; false until set.
        /// </summary>
        bool m_HasPIN;

        /// <summary>
        /// All string properties start null.
        /// </summary>
        public UserInfo()
        {
        }

        public string UserName 
        {
            get { return m_UserName; }
            set { m_UserName = value; }
        }

        public string EmailAddress 
        {
            get { return m_EmailAddress; }
            set { m_EmailAddress = value; }
        }

        public string FirstName 
        {
            get { return m_FirstName; }
            set { m_FirstName = value; }
        }

        public string LastName 
        {
            get { return m_LastName; }
            set { m_LastName = value; }
        }

        public bool HasPIN
        {
            get { return m_HasPIN; }
            set { m_HasPIN = value; }
        }
    }
}

/*
 * Describes a system's license: hardware serial, status text, last update time and a list of
 * per-key entries. Every SystemLicenseInfo property is settable except the key list. That list is
 * created once and filled in place through the LicenseKeys getter. Each LicenseKeyInfo is
 * read-only after construction and takes its key, description and status from the three-argument
 * constructor.
 */
namespace MIPCommon.SharedTypes
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class SystemLicenseInfo
    {
        #region Constructors
        public SystemLicenseInfo()
        {
        }
        #endregion

        #region Properties
        private string m_strHardwareSerialNo;

        public string HardwareSerialNo
        {
            get { return m_strHardwareSerialNo; }
            set { m_strHardwareSerialNo = value; }
        }

        private string m_strLicenseStatus;

        public string LicenseStatus
        {
            get { return m_strLicenseStatus; }
            set { m_strLicenseStatus = value; }
        }

        private DateTime m_dtLastUpdate;

        public DateTime LastUpdate
        {
            get { return m_dtLastUpdate; }
            set { m_dtLastUpdate = value; }
        }

        private List<LicenseKeyInfo> m_licenseKeys = new List<LicenseKeyInfo>();

        public List<LicenseKeyInfo> LicenseKeys
        {
            get { return m_licenseKeys; }
        }
        #endregion
    }

    [Serializable]
    public class LicenseKeyInfo
    {
        /// <summary>
        /// Leaves key, description and status as empty strings, which cannot be changed afterwards.
        /// </summary>
        public LicenseKeyInfo()
        { }

        public LicenseKeyInfo(String strLicenseKey, String strKeyDescription, String strStatus)
        {
            m_strLicenseKey = strLicenseKey;
            m_strLicenseDescription = strKeyDescription;
            m_strStatus = strStatus;
        }

        private String m_strLicenseKey = String.Empty;

        public String LicenseKey
        {
            get { return m_strLicenseKey; }
        }

        private String m_strLicenseDescription = String.Empty;

        public String LicenseDescription
        {
            get { return m_strLicenseDescription; }
        }

        private String m_strStatus = String.Empty;

        public String Status
        {
            get { return m_strStatus; }
        }
    }
}

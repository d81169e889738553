/*
 * Holds one settable record pairing a timestamp and an IPFast path with counts of online and
 * offline devices. Every field starts at its default until assigned: DateTime.MinValue, zero
 * counts and the Path enum's zero value. Like STUDashboard, and unlike the other types here, it
 * has no Serializable attribute.
 */
namespace MIPCommon.SharedTypes
{
    using MIPCommon.STUMessages.IPFast;
    using System;

    public class STUDashboardSummary
    {
        #region Constructors
        public STUDashboardSummary()
        {
        }
        #endregion

        #region Properties

        private DateTime m_dtDateTime;

        public DateTime DateTime
        {
            get { return m_dtDateTime; }
            set { m_dtDateTime = value; }
        }

        private int m_iTotalOnlineDevices;

        public int TotalOnlineDevices
        {
            get { return m_iTotalOnlineDevices; }
            set { m_iTotalOnlineDevices = value; }
        }

        private int m_iTotalOfflineDevices;

        public int TotalOfflineDevices
        {
            get { return m_iTotalOfflineDevices; }
            set { m_iTotalOfflineDevices = value; }
        }

        private IPFastMessage.Path m_path;

        public IPFastMessage.Path Path
        {
            get { return m_path; }
            set { m_path = value; }
        }
        #endregion
    }
}

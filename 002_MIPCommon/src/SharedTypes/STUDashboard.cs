/*
 * Holds settable counts of online and offline devices, both zero until assigned, with nothing in
 * the class relating one to the other.
 */
namespace MIPCommon.SharedTypes
{
    public class STUDashboard
    {
        #region Constructors
        public STUDashboard()
        {
        }
        #endregion

        #region Properties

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
        #endregion
    }
}

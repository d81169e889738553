/*
 * Accumulates one device's availability over a reporting window. Callers add monitored, offline
 * and per-path online time through the Add methods. The derived figures are recomputed on each
 * read from those totals and the window bounds: unmonitored is the window minus monitored time,
 * online is monitored minus offline, and availability is online over monitored. Per-path totals
 * live in nested entries, each found or created by path.
 */
namespace MIPCommon.SharedTypes
{
    using System;
    using System.Collections.Generic;
    using MIPCommon.STUMessages.IPFast;

    [Serializable]
    public class STUAvailibilitySummary
    {
        #region Constructors

        public STUAvailibilitySummary(Guid stuID, string clientCode, DateTime dtFrom, DateTime dtTo)
        {
            this.m_stuID = stuID;
            this.m_strClientCode = clientCode;
            this.m_dtFrom = dtFrom;
            this.m_dtTo = dtTo;

            // These three paths are seeded so they appear in Paths with zero time even if no time
            // is ever added for them.
            m_pathAvailibility.Add(new PathAvailibilitySummary(IPFastMessage.Path.TenBaseT));
            m_pathAvailibility.Add(new PathAvailibilitySummary(IPFastMessage.Path.GPRS));
            m_pathAvailibility.Add(new PathAvailibilitySummary(IPFastMessage.Path.GPRS_2));
        }
        #endregion

        #region Properties

        #region Device

        private Guid m_stuID;

        public Guid StuID
        {
            get { return m_stuID; }
        }

        private string m_strClientCode;

        public string ClientCode
        {
            get { return m_strClientCode; }
        }

        #endregion Device
        #region Time

        private DateTime m_dtFrom;

        public DateTime From
        {
            get { return m_dtFrom; }
        }

        private DateTime m_dtTo;

        public DateTime To
        {
            get { return m_dtTo; }
        }
        #endregion time

        #region Duration

        private TimeSpan m_timeMonitored = TimeSpan.Zero;

        public TimeSpan TimeMonitored
        {
            get { return m_timeMonitored; }
        }

        public TimeSpan TimeUnMonitored
        {
            // Example: a 24-hour window with 20 hours monitored gives 4 hours. Nothing keeps this
            // from going negative if more monitored time is added than the window spans.
            get { return m_dtTo - m_dtFrom - m_timeMonitored; }
        }
        private TimeSpan m_timeOffline = TimeSpan.Zero;
        public TimeSpan TimeOffline
        {
            get { return m_timeOffline; }
        }
        public TimeSpan TimeOnline
        {
            get { return m_timeMonitored - m_timeOffline; }
        }
        #endregion Duration

        #region Path availibility

        private List<PathAvailibilitySummary> m_pathAvailibility = new List<PathAvailibilitySummary>();

        /// <summary>
        /// Returns the live list, so entries added by callers skip AddPathOnlineTime's lookup.
        /// </summary>
        public List<PathAvailibilitySummary> Paths
        {
            get { return m_pathAvailibility; }
        }

        public void AddMonitoredTime(TimeSpan ts)
        {
            m_timeMonitored += ts;
        }
        
        public void AddOfflineTime(TimeSpan ts)
        {
            m_timeOffline += ts;
        }

        public double Availibility
        {
            // Ratio of ticks: 10 hours monitored with 1 hour offline gives 9/10 = 0.9. With no
            // monitored time the double division gives NaN, or negative infinity if offline time
            // was added.
            get { return (double)TimeOnline.Ticks / (double)TimeMonitored.Ticks; }
        }

        public void AddPathOnlineTime(IPFastMessage.Path path, TimeSpan ts)
        {
            // Linear search by path; an unseen path gets a new entry appended, so later calls for
            // it accumulate into that entry.
            PathAvailibilitySummary pas = m_pathAvailibility.Find(delegate(PathAvailibilitySummary a) { return a.Path == path; });

            if (pas == null)
            {
                pas = new PathAvailibilitySummary(path);
                m_pathAvailibility.Add(pas);
            }
            pas.AddPathOnlineTime(ts);
        }

        /// <summary>
        /// Running online total for one path, starting at zero and changed only through
        /// AddPathOnlineTime.
        /// </summary>
        [Serializable]
        public class PathAvailibilitySummary
        {
            private IPFastMessage.Path m_path;

            private TimeSpan m_tsAvailible = TimeSpan.Zero;

            public PathAvailibilitySummary(IPFastMessage.Path path)
            {
                this.m_path = path;
            }

            public IPFastMessage.Path Path
            {
                get { return m_path; }
            }

            public TimeSpan TimeAvailible
            {
                get { return m_tsAvailible; }
            }

            public void AddPathOnlineTime(TimeSpan ts)
            {
                m_tsAvailible += ts;
            }
        }
        #endregion Path availibility
        #endregion
    }
}

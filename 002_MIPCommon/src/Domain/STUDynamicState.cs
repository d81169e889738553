/*
 * Holds the live status of an STU and its IP-Fast communication paths. PathDynamicState records
 * one path's state, poll time and tunnel flag and renders them as text. PathStateMap keys those
 * records by path and picks the active path from a fixed priority order. STUDynamicState keeps
 * fault flags, signal strength and a PathStateMap, and raises a single change flag whenever a
 * setter or a merged path map alters any value, until ClearChangeFlag resets it.
 * StuStateChangedArgs pairs an STU id with one of these state objects for event handlers.
 */
using System;
using System.Collections.Generic;
using System.Text;

using MIPCommon.STUMessages.IPFast;


namespace MIPCommon.Domain
{
    [Serializable]
    public class PathDynamicState
    {
        public PathDynamicState()
        {
        }

        public IPFastMessage.Path Path { get; set; } = IPFastMessage.Path.InvalidPath;
        public EPathState PathState { get; set; } = EPathState.NotAvailible;
        public DateTime LastPolledTimeUTC { get; set; } = System.DateTime.MinValue;

        public bool OnlineViaSkytunnel { get; set; }

        /// <summary>
        /// Field-by-field equality over all four properties, so a change to any one of them makes
        /// updatePathStateMap copy the incoming entry and flag a change.
        /// </summary>
        internal bool contains(PathDynamicState item)
        {
            if (Path == item.Path)
            {
                if (PathState == item.PathState)
                {
                    if (LastPolledTimeUTC == item.LastPolledTimeUTC)
                    {
                        if (OnlineViaSkytunnel == item.OnlineViaSkytunnel)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        internal void copyFrom(PathDynamicState item)
        {
            FenreDex.IntelliTrace.serializeFrom(this, item);
        }

        public override string ToString()
        {
            // The elapsed-time suffix appears only once the path has been polled and is not
            // NotAvailible, so a never-polled or down path prints just its name and state.
            string sTimeSincePath = (LastPolledTimeUTC != System.DateTime.MinValue && PathState != EPathState.NotAvailible) ? " [" + TimeToText(System.DateTime.UtcNow - LastPolledTimeUTC) + " ]" : "";
            string sSkyTunnel = OnlineViaSkytunnel ? "<--STU/SkyT" : "";

            return string.Format("{0}: {1}{2}", Path + sSkyTunnel + ":", PathState, sTimeSincePath);
        }

        public virtual string GetRenderingText(PathStateMap map)
        {
            PathDynamicState state = map[Path];
            PathDynamicState tunnel;
            map.TryGetValue(IPFastMessage.Path.SKY_TUNNEL, out tunnel);

            // With the tunnel flag set but no SKY_TUNNEL entry, updateTime falls to
            // DateTime.MinValue, and the elapsed text then reports the whole span since that date
            // in days.
            DateTime tunnelUpdateTime = tunnel == null ? DateTime.MinValue : tunnel.LastPolledTimeUTC;

            string sSkyTunnel = OnlineViaSkytunnel ? "<--STU/SkyT" : "";

            DateTime updateTime = OnlineViaSkytunnel ? tunnelUpdateTime : LastPolledTimeUTC;
            // SortedDictionary's indexer throws when a key is absent, so the map must hold an entry
            // for this path. While tunnelled, the tunnel's state and poll time are shown instead of
            // this path's own.
            EPathState renderState = (OnlineViaSkytunnel && tunnel != null) ? tunnel.PathState : PathState;
            
            string tsText = " [" + TimeToText(DateTime.UtcNow - updateTime) + " ]";


            return string.Format("{0}: {1}{2}", Path + sSkyTunnel + ":", renderState, tsText);
        }

        /// <summary>
        /// Coarser units cut off finer ones: 3 days 5 hrs gives "3 days ", 1 day 2 hrs gives "1 day
        /// 2 hrs " because TotalHours is over 23, and 45 minutes gives "45 mins ". Below ten
        /// seconds milliseconds are appended, so 4.25 s gives "4.250 secs ". An exact zero span
        /// returns "now".
        /// </summary>
        private string TimeToText(TimeSpan ts)
        {
            if (ts == TimeSpan.Zero)
            {
                return "now";
            }

            StringBuilder sb = new StringBuilder();
            if (ts.Days > 0)
            {
                sb.AppendFormat("{0} day{1} ", ts.Days, ts.Days > 1 ? "s" : string.Empty);
            }

            if (ts.TotalDays > 2)
            {
                return sb.ToString();
            }

            if (ts.Hours > 0)
            {
                sb.AppendFormat("{0} hr{1} ", ts.Hours, ts.Hours > 1 ? "s" : string.Empty);
            }

            if (ts.TotalHours > 23)
            {
                return sb.ToString();
            }

            if (ts.Minutes > 0)
            {
                sb.AppendFormat("{0} min{1} ", ts.Minutes, ts.Minutes > 1 ? "s" : string.Empty);
            }

            if (ts.TotalMinutes > 30)
            {
                return sb.ToString();
            }

            if (ts.Seconds != 0 || ts.Milliseconds != 0)
            {
                if (ts.TotalSeconds >= 10.0)
                {
                    sb.AppendFormat("{0:N0} sec{1} ", ts.Seconds, ts.Seconds > 1 ? "s" : string.Empty);
                }
                else
                {
                    sb.AppendFormat("{0:N0}.{1:N0} sec{2} ", ts.Seconds, ts.Milliseconds, ts.Seconds > 1 ? "s" : string.Empty);
                }
            }

            return sb.ToString();
        }
    }

    [Serializable]
    public class PathStateMap : SortedDictionary<IPFastMessage.Path, PathDynamicState>
    {
        [NonSerialized]
        private static List<IPFastMessage.Path> s_priorityList;

        /// <summary>
        /// Returns the static list itself, so any caller that edits it changes the order that
        /// ActivePath and OnPrimaryPath use for every map.
        /// </summary>
        static public List<IPFastMessage.Path> PathPriority
        {
            get { return s_priorityList; }
        }

        /// <summary>
        /// The order here sets path priority: Ethernet first, then the two cellular paths, the sky
        /// tunnel and finally Wi-Fi.
        /// </summary>
        static PathStateMap()
        {
            s_priorityList = new List<IPFastMessage.Path>();
            s_priorityList.Add(IPFastMessage.Path.TenBaseT);
            s_priorityList.Add(IPFastMessage.Path.GPRS);
            s_priorityList.Add(IPFastMessage.Path.GPRS_2);
            s_priorityList.Add(IPFastMessage.Path.SKY_TUNNEL);
            s_priorityList.Add(IPFastMessage.Path.WIFI);
        }


        /// <summary>
        /// Returns the first path in priority order whose entry is Active. When none is Active,
        /// AllPaths serves as the "no active path" result.
        /// </summary>
        public IPFastMessage.Path ActivePath
        {
            get
            {
                for (int i = 0; i < s_priorityList.Count; i++)
                {
                    PathDynamicState path;
                    if (TryGetValue(s_priorityList[i], out path))
                    {
                        if (path.PathState == EPathState.Active)
                        {
                            return (s_priorityList[i]);
                        }
                    }
                }

                return IPFastMessage.Path.AllPaths;
            }
        }

        public bool IsOnline
        {
            get { return OnlineState == ESTUOnlineState.Online; }
        }

        /// <summary>
        /// Set by whoever builds the map; STUDynamicState copies it from each incoming map without
        /// marking a change.
        /// </summary>
        public ESTUOnlineState OnlineState { get; set; }

        /// <summary>
        /// Finds the highest-priority path that is present and not NotAvailible, then reports
        /// whether that path is also the active one. For example, with Ethernet down, GPRS idle and
        /// Wi-Fi active, GPRS is the first available path, so the result is false.
        /// </summary>
        public bool OnPrimaryPath
        {
            get
            {
                foreach (IPFastMessage.Path path in s_priorityList)
                {
                    PathDynamicState state;
                    if (TryGetValue(path, out state))
                    {
                        if (state.PathState != EPathState.NotAvailible)
                        {
                            return path == ActivePath;
                        }
                    }
                }

                return false;
            }
        }


        /// <summary>
        /// Entries come out in the SortedDictionary's key order and are appended one after another.
        /// Keys or states not listed in the switches contribute empty text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            foreach (var item in this)
            {
                string sPath = "";
                switch (item.Key)
                {
                    case IPFastMessage.Path.SKY_TUNNEL:
                        sPath = "SkyTunnel";
                        break;

                    case IPFastMessage.Path.WIFI:
                        sPath = "Wifi";
                        break;

                    case IPFastMessage.Path.TenBaseT:
                        sPath = "Ethernet";
                        break;

                    case IPFastMessage.Path.GPRS:
                        sPath = "Cellular";
                        break;

                    case IPFastMessage.Path.GPRS_2:
                        sPath = "Cellular 2";
                        break;

                }

                string sState = "";
                switch (item.Value.PathState)
                {
                    case EPathState.Active:
                        sState = "Online";
                        break;

                    case EPathState.Idle:
                        sState = "Up/Idle";
                        break;

                    case EPathState.NotAvailible:
                        sState = "Down";
                        break;

                    case EPathState.OneWay:
                        sState = "One Way";
                        break;

                    case EPathState.PathWarning:
                        sState = "Path Warning";
                        break;
                }

                sb.Append(string.Format("{0}: {1}", sPath, sState));
            }


            return sb.ToString();
        }
    }

    [Serializable]
    public class StuStateChangedArgs : EventArgs
    {
        public StuStateChangedArgs(Guid stuId, STUDynamicState stateSummary)
        {
            m_stuID = stuId;
            m_stateSummary = stateSummary;
        }

        public Guid StuID
        {
            get { return m_stuID; }
            set { m_stuID = value; }
        }

        public STUDynamicState StateSummary
        {
            get { return m_stateSummary; }
            set { m_stateSummary = value; }
        }


        private Guid m_stuID;
        private STUDynamicState m_stateSummary;
    }

    [Serializable]
    public class STUDynamicState
    {
        /// <summary>
        /// Starts from the database record: the id, the monitoring state and one path entry per
        /// profile in the STU's plan.
        /// </summary>
        public STUDynamicState(STU dbStu)
        {
            m_stuID = dbStu.ID;
            m_monitoringState = dbStu.MonitoringState;

            setInitialPathStateMap(dbStu.Plan.PathProfiles);
        }

        /// <summary>
        /// initialPathProfiles exist in the server database before the STU connects & reports its true path state.
        /// To prevent a "bad state" on active STTs that may be used to immediately send commands, scan for any
        /// disabled paths and set initial state accordingly.
        /// </summary>
        /// <param name="initialPathProfiles"></param>
        private void setInitialPathStateMap(IList<PathPollingProfile> initialPathProfiles)
        {
            // SortedDictionary.Add throws on a duplicate key, so two profiles with the same
            // IpFastPath would fail construction. Available paths start as Idle rather than Active
            // until the STU reports.
            foreach (PathPollingProfile item in initialPathProfiles)
            {
                var profile = item;
                m_htPathState.Add(profile.IpFastPath, new PathDynamicState()
                {
                    Path = profile.IpFastPath,
                    PathState = profile.PathAvailible ? EPathState.Idle : EPathState.NotAvailible
                });
            }
        }

        /// <summary>
        /// Read straight from the path map, so it changes only when a new PathStateMap is assigned
        /// through PathStates.
        /// </summary>
        public ESTUOnlineState OnlineState
        {
            get { return m_htPathState.OnlineState; }
        }

        public EStuMonitoringState MonitoringState
        {
            get { return m_monitoringState; }
            set { updateState(ref m_monitoringState, value); }
        }

        public int SignalStrength
        {
            get { return m_nSignalStrength; }
            set { updateState(ref m_nSignalStrength, value); }
        }

        public bool PSTNFault
        {
            get { return m_bPhoneFault; }
            set { updateState(ref m_bPhoneFault, value); }
        }

        public bool BatteryFault
        {
            get { return m_bBatteryFault; }
            set { updateState(ref m_bBatteryFault, value); }
        }

        public bool ACFault
        {
            get { return m_bACFault; }
            set { updateState(ref m_bACFault, value); }
        }

        public bool SerialCommsFault
        {
            get { return m_bSerialCommsFault; }
            set { updateState(ref m_bSerialCommsFault, value); }
        }

        public bool DeprecatedFirmware
        {
            get { return m_bFirmwareDeprecated; }
            set { updateState(ref m_bFirmwareDeprecated, value); }
        }

        public bool ConfigMismatch
        {
            get { return m_bConfigMismatch; }
            set { updateState(ref m_bConfigMismatch, value); }
        }

        public bool StreamingReview
        {
            get { return m_bStreamingReview; }
            set { updateState(ref m_bStreamingReview, value); }
        }

        public ESimCard CurrentSIM
        {
            get { return m_nCurrentSIM; }
            set { updateState(ref m_nCurrentSIM, value); }
        }

        public bool PSTNPresent
        {
            get { return m_bPSTNPresent; }
            set { updateState(ref m_bPSTNPresent, value); }
        }

        public bool SkytunnelOnline
        {
            get { return m_bSkytunnelOnline; }
            set { updateState(ref m_bSkytunnelOnline, value); }
        }


        /// <summary>
        /// The getter hands out the result of MakeStrongCopy rather than the field. The setter
        /// merges under the map's lock, which updatePathStateMap takes again; Monitor locks are
        /// reentrant, so the nested lock does not block.
        /// </summary>
        public PathStateMap PathStates
        {
            get { return FenreDex.IntelliTrace.MakeStrongCopy<PathStateMap>(m_htPathState); }
            set
            {
                lock (m_htPathState)
                {
                    updatePathStateMap(value);

                    if (!value.IsOnline)
                    {
                        // Written directly rather than through updateState, so an offline map
                        // resets the signal strength to its initial value without raising the
                        // change flag itself.
                        m_nSignalStrength = -113;
                    }
                }
            }
        }

        /// <summary>
        /// Merges rather than replaces. Existing entries are updated in place only when contains
        /// reports a difference, and unknown paths are added using the incoming object. Paths
        /// missing from the new map are forced to NotAvailible, but never removed.
        /// </summary>
        private void updatePathStateMap(PathStateMap newState)
        {
            lock (m_htPathState)
            {
                m_htPathState.OnlineState = newState.OnlineState;

                foreach (var item in newState)
                {
                    var newPath = item.Value;
                    PathDynamicState oldPath;

                    if (m_htPathState.TryGetValue(item.Key, out oldPath))
                    {
                        if (!oldPath.contains(newPath))
                        {
                            m_htPathState[item.Key].copyFrom(newPath);
                            m_bStateChanged = true;
                        }
                    }
                    else
                    {
                        m_htPathState.Add(item.Key, newPath);
                        m_bStateChanged = true;
                    }
                }

                // Only the PathState of the stored objects is changed here, not the dictionary
                // itself, so enumerating Keys while doing it does not invalidate the enumerator.
                foreach (var key in m_htPathState.Keys)
                {
                    if (!newState.ContainsKey(key))
                    {
                        if (m_htPathState[key].PathState != EPathState.NotAvailible)
                        {
                            m_htPathState[key].PathState = EPathState.NotAvailible;
                            m_bStateChanged = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by all scalar setters: a value equal to the current one leaves the change flag
        /// untouched, so repeated identical reports do not count as changes. The struct constraint
        /// keeps it to value types such as bool, int and the enums.
        /// </summary>
        private void updateState<T>(ref T variable, T newValue) where T : struct
        {
            if (!variable.Equals(newValue))
            {
                variable = newValue;
                m_bStateChanged = true;
            }
        }

        /// <summary>
        /// Stays true from the first change until ClearChangeFlag is called, so a reader sees
        /// accumulated changes since its last clear.
        /// </summary>
        public bool HasChanged
        {
            get { return m_bStateChanged; }
        }

        public void ClearChangeFlag()
        {
            m_bStateChanged = false;
        }

        public void SetChangeFlag()
        {
            m_bStateChanged = true;
        }

        /// <summary>
        /// Eight characters in a fixed order, each the fault's letter when set and 'X' otherwise.
        /// For example, an AC fault with the sky tunnel online gives "AXXXXXXT".
        /// </summary>
        internal string GetStateSummaryText()
        {
            return string.Format("{0}{1}{2}{3}{4}{5}{6}{7}",
                m_bACFault ?  'A' : 'X',
                m_bBatteryFault ? 'B' : 'X',
                m_bPhoneFault ? 'P' : 'X',
                m_bSerialCommsFault ? 'S' : 'X',
                m_bFirmwareDeprecated ? 'F' : 'X',
                ConfigMismatch ? 'C' : 'X',
                StreamingReview ? 'R' : 'X',
                m_bSkytunnelOnline ? 'T' : 'X');
        }

        /// <summary>
        /// MemberwiseClone is shallow, so the clone shares the same PathStateMap instance and lock
        /// object with the original, while the scalar fields are independent.
        /// </summary>
        public STUDynamicState Clone()
        {
            return (STUDynamicState)this.MemberwiseClone();
        }


        private Guid m_stuID;

        private bool m_bPhoneFault;
        private bool m_bBatteryFault;
        private bool m_bACFault;
        private bool m_bSerialCommsFault;
        private bool m_bFirmwareDeprecated;
        private bool m_bConfigMismatch;
        private bool m_bStreamingReview;

        private ESimCard m_nCurrentSIM;
        private bool m_bPSTNPresent;
        private bool m_bSkytunnelOnline;
        private bool m_bStateChanged;

        private EStuMonitoringState m_monitoringState = EStuMonitoringState.Unenrolled;

        /// <summary>
        /// The same value the PathStates setter restores whenever a map reports offline.
        /// </summary>
        private int m_nSignalStrength = -113;

        /// <summary>
        /// Also serves as the lock object for path-map updates, so it must never be reassigned.
        /// </summary>
        private PathStateMap m_htPathState = new PathStateMap();
    }

}

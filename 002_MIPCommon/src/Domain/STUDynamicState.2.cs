/*
 * Tracks the changing status of an STU through three types. PathDynamicState holds the state of
 * one connection path. PathStateMap holds those entries ordered by a path priority.
 * STUDynamicState holds fault flags, signal strength and the map. STUDynamicState is built from an
 * STU record, which seeds one map entry per path profile; later maps are merged in through the
 * PathStates setter, which updates entries in place and marks paths missing from the update as not
 * available. Every setter and merge raises a shared change flag only when a value really differs,
 * so a caller can read HasChanged, act on it, then call ClearChangeFlag.
 */
namespace MIPCommon.Domain
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using MIPCommon.STUMessages.IPFast;

    /// <summary>
    /// One path's last known state; STUDynamicState compares and copies instances field by field
    /// when a new map is merged.
    /// </summary>
    [Serializable]
    public class PathDynamicState
    {
        public IPFastMessage.Path Path { get; set; } = IPFastMessage.Path.InvalidPath;
        public EPathState PathState { get; set; } = EPathState.NotAvailible;
        public DateTime LastPolledTimeUTC { get; set; } = DateTime.MinValue;

        public bool OnlineViaSkytunnel { get; set; } = false;

        #region STATE_FNS
        /// <summary>
        /// True only when all four properties match; the merge uses a false result to copy the
        /// values over and set its change flag.
        /// </summary>
        internal bool compareStates(PathDynamicState other)
        {
            if (Path == other.Path
                && PathState == other.PathState
                && LastPolledTimeUTC == other.LastPolledTimeUTC
                && OnlineViaSkytunnel == other.OnlineViaSkytunnel)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Copies into this instance rather than replacing it, so anyone already holding this
        /// object sees the new values.
        /// </summary>
        internal void updateState(PathDynamicState other)
        {
            Path = other.Path;
            PathState = other.PathState;
            LastPolledTimeUTC = other.LastPolledTimeUTC;
            OnlineViaSkytunnel = other.OnlineViaSkytunnel;
        }
        #endregion

        public override string ToString()
        {
            // The age suffix is left out when the path was never polled (MinValue) or is not
            // available, so such paths print just name and state.
            string upTime = (LastPolledTimeUTC != DateTime.MinValue && PathState != EPathState.NotAvailible)
                ? "[" + timeSpanToString(DateTime.UtcNow - LastPolledTimeUTC) + " ago]"
                : "";

            string sViaSkytunnel = OnlineViaSkytunnel ? " (?)" : "";

            return string.Format("{0}{1}", string.Format("{0} [{1}]", string.Format("{0}{1}", Path.ToString(), sViaSkytunnel), PathState.ToString()), string.Format("{0}", upTime));
        }

        /// <summary>
        /// Unlike ToString, this always shows the age. When OnlineViaSkytunnel is set, the poll
        /// time and state come from the map's SKY_TUNNEL entry, falling back to this entry's own
        /// state. If there is no SKY_TUNNEL entry the poll time is MinValue, so the age is the span
        /// since year one and prints in days. map[Path] throws KeyNotFoundException when this path
        /// has no entry.
        /// </summary>
        public virtual string GetRenderingText(PathStateMap map)
        {
            var myState = map[Path];
            PathDynamicState skyTunnelState;
            map.TryGetValue(IPFastMessage.Path.SKY_TUNNEL, out skyTunnelState);
            var skyPolled = skyTunnelState?.LastPolledTimeUTC ?? DateTime.MinValue;

            string sViaSkytunnel = OnlineViaSkytunnel ? " (?)" : "";

            DateTime lastPolled = OnlineViaSkytunnel ? skyPolled : LastPolledTimeUTC;
            EPathState state = (OnlineViaSkytunnel ? (skyTunnelState?.PathState ?? PathState) : PathState);

            string upTime = "[" + timeSpanToString(DateTime.UtcNow - lastPolled) + " ago]";

            return string.Format("{0}{1}", string.Format("{0} [{1}]", string.Format("{0}{1}", Path.ToString(), sViaSkytunnel), state.ToString()), string.Format("{0}", upTime));
        }
        /// <summary>
        /// Builds a coarse age text. Past two total days only days are shown, past 23 total hours
        /// the text stops after hours, past 30 total minutes it stops after minutes, and seconds
        /// are reached only below that. Example: 45 minutes gives Days 0 and Hours 0, then "45
        /// Minutes", and returns at the 30-minute check; three days gives "3 Days" and returns at
        /// once. Exactly zero gives "&lt;Never&gt;".
        /// </summary>
        private string timeSpanToString(TimeSpan ts)
        {
            if (ts == TimeSpan.Zero)
            {
                return "<Never>";
            }

            StringBuilder result = new StringBuilder();

            if (ts.Days > 0)
            {
                result.AppendFormat("{0} Day{1}", ts.Days, ts.Days > 1 ? "s" : string.Empty);
            }

            if (ts.TotalDays > 2)
            {
                return result.ToString();
            }
            else if (ts.Hours > 0)
            {
                result.AppendFormat("{0} Hour{1}", ts.Hours, ts.Hours > 1 ? "s" : string.Empty);
            }

            if (ts.TotalHours > 23)
            {
                return result.ToString();
            }
            else if (ts.Minutes > 0)
            {
                result.AppendFormat("{0} Minute{1}", ts.Minutes, ts.Minutes > 1 ? "s" : string.Empty);
            }

            if (ts.TotalMinutes > 30)
            {
                return result.ToString();
            }
            else if ((ts.Seconds != 0) || (ts.Milliseconds != 0))
            {
                // Below ten seconds the milliseconds are appended after a dot, so short ages keep
                // sub-second detail.
                if (ts.TotalSeconds < 10)
                {
                    result.AppendFormat("{0}.{1} Seconds", ts.Seconds, ts.Milliseconds, ts.Seconds > 1 ? "s" : string.Empty);
                }
                else
                {
                    result.AppendFormat("{0} Second{1}", ts.Seconds, ts.Seconds > 1 ? "s" : string.Empty);
                }
            }
            return result.ToString();
        }
    }

    /// <summary>
    /// Keyed by path, so enumeration (as in ToString) follows the enum's sort order, not
    /// PathPriority; OnlineState travels with the map and is copied over on merge.
    /// </summary>
    [Serializable]
    public class PathStateMap: SortedDictionary<IPFastMessage.Path, PathDynamicState>
    {
        #region PathPriority
        /// <summary>
        /// Order of preference used by ActivePath and OnPrimaryPath: TenBaseT first, then GPRS,
        /// GPRS_2 and SKY_TUNNEL, with WIFI last.
        /// </summary>
        [NonSerialized]
        private static List<IPFastMessage.Path> _paths = new List<IPFastMessage.Path>()
        {
            IPFastMessage.Path.TenBaseT,
            IPFastMessage.Path.GPRS,
            IPFastMessage.Path.GPRS_2,
            IPFastMessage.Path.SKY_TUNNEL,
            IPFastMessage.Path.WIFI,
        };

        /// <summary>
        /// Returns the shared static list itself, so any change a caller makes to it reorders the
        /// priority for every map.
        /// </summary>
        static public List<IPFastMessage.Path> PathPriority
        {
            get { return _paths; }
        }
        #endregion

        /// <summary>
        /// The first path in priority order whose entry is Active; when none is Active, or the map
        /// is empty, it yields AllPaths.
        /// </summary>
        public IPFastMessage.Path ActivePath
        {
            get
            {
                foreach (var eP in _paths)
                {
                    PathDynamicState state = null;

                    if (TryGetValue(eP, out state)
                        && state.PathState == EPathState.Active)
                    {
                        return eP;
                    }
                }

                return IPFastMessage.Path.AllPaths;
            }
        }

        public bool IsOnline => OnlineState == ESTUOnlineState.Online;

        public ESTUOnlineState OnlineState { get; set; }

        /// <summary>
        /// True when the highest-priority path that is present and not NotAvailible is also the
        /// active one. Example: TenBaseT NotAvailible, GPRS Idle and GPRS_2 Active make GPRS the
        /// first usable path while ActivePath is GPRS_2, so the result is false. With no usable
        /// path at all it is false.
        /// </summary>
        public bool OnPrimaryPath
        {
            get
            {
                foreach(var eP in _paths)
                {
                    PathDynamicState state = null;
                    if (TryGetValue(eP, out state)
                        && state.PathState != EPathState.NotAvailible)
                    {
                        return eP == ActivePath;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Builds one "name [state] " pair per entry, each ending in a space; a path or state
        /// missing from the switches prints as empty text. A single active TenBaseT entry gives
        /// "LAN [Active] ".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sbResult = new StringBuilder();

            foreach (var eP in this)
            {
                string sPath = "";

                switch (eP.Key)
                {
                    case IPFastMessage.Path.GPRS:
                        sPath = "Mobile";
                        break;

                    case IPFastMessage.Path.GPRS_2:
                        sPath = "Mobile 2";
                        break;

                    case IPFastMessage.Path.TenBaseT:
                        sPath = "LAN";
                        break;

                    case IPFastMessage.Path.SKY_TUNNEL:
                        sPath = "Sky Tunnel";
                        break;

                    case IPFastMessage.Path.WIFI:
                        sPath = "WiFi";
                        break;

                    default:
                        break;
                }

                string sState = "";

                switch(eP.Value.PathState)
                {
                    case EPathState.Active:
                        sState = "Active";
                        break;

                    case EPathState.Idle:
                        sState = "Idle";
                        break;

                    case EPathState.NotAvailible:
                        sState = "Not Avail";
                        break;

                    case EPathState.OneWay:
                        sState = "1-Way";
                        break;

                    case EPathState.PathWarning:
                        sState = "Warning";
                        break;
                }



                sbResult.Append(string.Format("{0} [{1}] ", sPath, sState));
            }

            return sbResult.ToString();
        }
    }

    /// <summary>
    /// Event payload pairing a unit id with the state object reported for it.
    /// </summary>
    [Serializable]
    public class StuStateChangedArgs : EventArgs
    {
        public StuStateChangedArgs(Guid stuId, STUDynamicState stateSummary)
        {
            m_stuID = stuId;
            m_stateSummary = stateSummary;
        }
        private Guid m_stuID;
        public Guid StuID
        {
            get { return m_stuID; }
            set { m_stuID = value; }
        }

        private STUDynamicState m_stateSummary;
        public STUDynamicState StateSummary
        {
            get { return m_stateSummary; }
            set { m_stateSummary = value; }
        }
    }

	[Serializable]
	public class STUDynamicState
	{
		/// <summary>
		/// Reads the unit id, monitoring state and path profiles from the STU record; the change
		/// flag starts false.
		/// </summary>
		public STUDynamicState(STU dbStu)
		{
			m_stuID = dbStu.ID;
			m_monitoringState = dbStu.MonitoringState;

			initPaths(dbStu.Plan.PathProfiles);
		}
		/// <summary>
		/// Seeds one entry per profile, Idle or NotAvailible, with no poll time; Add throws
		/// ArgumentException if two profiles name the same path.
		/// </summary>
		private void initPaths(IList<PathPollingProfile> paths)
		{
			foreach (var p in paths)
			{
				m_htPathState.Add(p.IpFastPath, new PathDynamicState()
				{ Path = p.IpFastPath, PathState = (p.PathAvailible) ? EPathState.Idle : EPathState.NotAvailible });
			}
		}

		#region DATA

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
		private EStuMonitoringState m_monitoringState = EStuMonitoringState.Unenrolled;
		private bool m_bSkytunnelOnline;
		/// <summary>
		/// Starts at -113, the same value the PathStates setter writes when the unit goes offline.
		/// </summary>
		private int m_nSignalStrength = -113;
		/// <summary>
		/// Shared by the PathStates getter, setter and merge, and also used as their lock object.
		/// </summary>
		private PathStateMap m_htPathState = new PathStateMap();

		#endregion

		/// <summary>
		/// Taken from the path map, so it changes only through a PathStates assignment.
		/// </summary>
		public ESTUOnlineState OnlineState => m_htPathState.OnlineState;

		/// <summary>
		/// Each of these setters goes through compareAssignChanged, so assigning the current value
		/// again leaves HasChanged untouched.
		/// </summary>
		public EStuMonitoringState MonitoringState { 
			get { return m_monitoringState; }
			set { compareAssignChanged(ref m_monitoringState, value); }
		}

		public int SignalStrength {
			get { return m_nSignalStrength; }
			set { compareAssignChanged(ref m_nSignalStrength, value); }
		}

		public bool PSTNFault { 
			get { return m_bPhoneFault; }
			set { compareAssignChanged(ref m_bPhoneFault, value); }
		}

		public bool BatteryFault {
			get { return m_bBatteryFault; }
			set { compareAssignChanged(ref m_bBatteryFault, value); }
		}

		public bool ACFault {
			get { return m_bACFault; }
			set { compareAssignChanged(ref m_bACFault, value); }
		}

		public bool SerialCommsFault {
			get { return  m_bSerialCommsFault; }
			set { compareAssignChanged(ref m_bSerialCommsFault, value); }
		}

		public bool DeprecatedFirmware { 
			get { return m_bFirmwareDeprecated; }
			set { compareAssignChanged(ref m_bFirmwareDeprecated, value); } 
		}

		public bool ConfigMismatch {
			get { return m_bConfigMismatch; }
			set { compareAssignChanged(ref m_bConfigMismatch, value); }
		}

		public bool StreamingReview {
			get { return m_bStreamingReview; }
			set { compareAssignChanged(ref m_bStreamingReview, value); }
		}

		public ESimCard CurrentSIM {
			get { return m_nCurrentSIM; }
			set { compareAssignChanged(ref m_nCurrentSIM , value); }
		}

		public bool PSTNPresent {
			get { return m_bPSTNPresent; }
			set { compareAssignChanged(ref m_bPSTNPresent, value); }
		}

		public bool SkytunnelOnline {
			get { return m_bSkytunnelOnline;  }
			set { compareAssignChanged(ref m_bSkytunnelOnline, value); }
		}


		/// <summary>
		/// The getter hands out the live map, not a copy; the lock only covers fetching the
		/// reference, so reading or enumerating it afterwards happens outside the lock.
		/// </summary>
		public PathStateMap PathStates {
			get {
				lock (m_htPathState)
				{
					return m_htPathState;
				}
			}
			// Assigning merges into the existing map instead of replacing it (see
			// updatePathStatesFrom). When the incoming map is not Online, signal strength is reset
			// to -113 by writing the field directly, which does not raise the change flag.
			set
            {
                // updatePathStatesFrom takes the same lock again; Monitor locks are re-entrant, so
                // the nested lock on one thread does not block.
                lock (m_htPathState)
                {
                    updatePathStatesFrom(value);
                    if(!value.IsOnline)
                    {
                        m_nSignalStrength = -113;
                    }

                }
			}
		}

		/// <summary>
		/// Merges in three steps. It copies OnlineState, updates or adds each incoming entry, then
		/// marks entries the update no longer lists as NotAvailible instead of removing them, so
		/// those paths stay listed. A change in OnlineState alone does not set the change flag.
		/// </summary>
		private void updatePathStatesFrom(PathStateMap update)
		{
			lock(m_htPathState)
			{
				m_htPathState.OnlineState = update.OnlineState;

				foreach (var eP in update)
				{
					PathDynamicState state;

					// Existing entries are updated in place; a new key stores the update's own
					// object, so afterwards both maps share that instance.
					if (m_htPathState.TryGetValue(eP.Key, out state))
					{
						if (!state.compareStates(eP.Value))
						{
							// updated existing state
							m_htPathState[eP.Key].updateState(eP.Value);
							m_bStateChanged = true;
						}
					}
					else
					{
						// New path setting, need to "initialize" every property
						m_htPathState.Add(eP.Key, eP.Value);
						m_bStateChanged = true;
					}
				}

				// Handle changes to path existence
				foreach (var eP in m_htPathState.Keys)
				{
					// Only the value object's property changes here, not the dictionary's
					// contents, so enumerating Keys while doing it is allowed.
					if (!update.ContainsKey(eP))
					{
						var currentPath = m_htPathState[eP];
						if (currentPath.PathState != EPathState.NotAvailible)
						{
							currentPath.PathState = EPathState.NotAvailible;
							m_bStateChanged = true;
						}
					}
				}
			}
		}

		#region HasChanged
		private bool m_bStateChanged;

		/// <summary>
		/// Assigns and raises the change flag only when the values differ by Equals; the struct
		/// constraint limits it to value types such as the enums, ints and bools used here.
		/// </summary>
		private void compareAssignChanged<T>(ref T t_curVal, T t_newVal)
			where T : struct
		{
			if(t_curVal.Equals(t_newVal) == false)
			{
				t_curVal = t_newVal;
				m_bStateChanged = true;
			}
		}

		/// <summary>
		/// A sticky dirty flag: it stays true after any change until ClearChangeFlag, and
		/// SetChangeFlag forces it on without a change.
		/// </summary>
		public bool HasChanged => m_bStateChanged;

		public void ClearChangeFlag() { m_bStateChanged = false; }

        public void SetChangeFlag() { m_bStateChanged = true; }
        #endregion

        /// <summary>
        /// Fixed eight-letter code where each position is one flag's letter, or X when that flag is
        /// clear. For example, only an AC fault and Sky Tunnel online give "[AXXXXXXT]".
        /// </summary>
        internal string GetCompactStateText()
        {
            return string.Format("[{0}{1}{2}{3}{4}{5}{6}{7}]",
                m_bACFault ? 'A' : 'X',
                m_bBatteryFault ? 'B' : 'X',
                m_bPhoneFault ? 'P' : 'X',
                m_bSerialCommsFault ? 'S' : 'X',
                m_bFirmwareDeprecated ? 'F' : 'X',
                ConfigMismatch ? 'C' : 'X',
                StreamingReview ? 'R' : 'X',
                m_bSkytunnelOnline ? 'T' : 'X'
            );
        }

		/// <summary>
		/// The letters of the hardware faults that are set, in the order A (AC), B (battery), P
		/// (PSTN line), S (serial comms); empty when there is none.
		/// </summary>
		public string GetHardwareFaultCodes()
		{
			// Example: battery and serial faults only give "BS".
			return (m_bACFault ? "A" : "") + (m_bBatteryFault ? "B" : "") + (m_bPhoneFault ? "P" : "") + (m_bSerialCommsFault ? "S" : "");
		}

		/// <summary>
		/// MemberwiseClone is shallow. The copy shares the same PathStateMap instance with this
		/// object, so merging into one changes the path states seen by both, while fault flags and
		/// signal strength are copied.
		/// </summary>
		public STUDynamicState Clone()
		{
			return MemberwiseClone() as STUDynamicState;
		}
	}
}

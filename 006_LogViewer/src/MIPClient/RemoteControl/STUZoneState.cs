/*
 * Holds the display and selection state of one alarm panel zone for remote isolate control. The
 * zone number and name are fixed at construction. The current isolation flag drives a text label.
 * A separate Isolate selection can be edited before the change is applied.
 */
using MIPCommon.STUMessages;
using System;
using MIPCommon.Domain;

namespace MIPClient.RemoteControl
{
    public class STUZoneState
    {
        public STUZoneState(int zoneNumber, String zoneName, AlarmPanelZone programming)
        {
            m_zoneNumber = zoneNumber;
            m_strZoneName = zoneName;
            m_programming = programming;
        }

        private int m_zoneNumber;
        /// <summary>
        /// Zone: Zone Number
        /// </summary>
        public int ZoneNumber
        {
            get
            {
                return m_zoneNumber;
            }
        }

        private String m_strZoneName;
        /// <summary>
        /// Name <read-only>
        /// </summary>
        public string ZoneName
        {
            get
            {
                return m_strZoneName;
            }
        }

        bool m_bIsIsolated; 
        /// <summary>
        /// Zone state
        /// </summary>
        public bool IsIsolated
        {
            get
            {
                return m_bIsIsolated;
            }
            set
            {
                m_bIsIsolated = value;
                // Setting the actual state also resets the pending selection to match it, so the
                // zone reads as unchanged until Isolate is edited again.
                m_bIsolate = value;
            }
        }

        /// <summary>
        /// Zone state <read-only>
        /// </summary>
        public string ZoneState
        {
            get
            {
                // A true flag maps to "Off test" and a false flag maps to "In use".
                return (m_bIsIsolated ? "Off test" : "In use");
            }
        }

        private bool m_bIsolate;
        /// <summary>
        /// Selection, e.g. zone state to be changed <read-write>
        /// </summary>
        public bool Isolate
        {
            get
            {
                return m_bIsolate;
            }
            set
            {
                m_bIsolate = value;
            }
        }

        private AlarmPanelZone m_programming;
        /// <summary>
        /// Remote isolate allowed <read-only>
        /// </summary>
        public bool RemoteIsolateAllowed
        {
            get
            {
                // With no programming record, the zone is treated as allowing remote isolate.
                return m_programming == null ? true : m_programming.AllowIsolate;
            }
        }
    }
}

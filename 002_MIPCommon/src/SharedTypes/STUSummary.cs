/*
 * Holds one monitored unit's view in two parts, keyed by a fixed Guid: a STUSlim record and the
 * latest STUDynamicState. Every assignment to the private m_stateSummary property also copies
 * online state and current SIM into the STUSlim when both exist, so the two objects agree. The
 * Update methods replace one or both parts and then raise PropertyChanged once per listed name.
 * StuRecordChangedArgs pairs a summary with the kind of change for listeners.
 */
using System;
using System.ComponentModel;
using MIPCommon.Domain;

namespace MIPCommon.SharedTypes
{
    [Serializable]
    public class StuRecordChangedArgs : EventArgs
    {
        private EChangeType m_changeType;
        private STUSummary m_stuSummary;

        public StuRecordChangedArgs(EChangeType changeType, STUSummary stuSummary)
        {
            m_changeType = changeType;
            m_stuSummary = stuSummary;
        }

        public EChangeType ChangeType { get { return m_changeType; } }
        public STUSummary StuSummary { get { return m_stuSummary; } }
        /// <summary>
        /// Reads through the summary, so it throws NullReferenceException if the args were built
        /// with a null summary.
        /// </summary>
        public Guid StuID { get { return m_stuSummary.ID; } }
    }

    [Serializable]
    public class STUSummary : INotifyPropertyChanged
    {
        #region Private Members

        private readonly Guid m_stuID; //set the first time we see it
        private STUSlim m_dbStu; // persistent, but changes infrequently
        private STUDynamicState _stateSummary;
        
        #endregion

        public STUSummary(Guid stuID, STUSlim dbStu, STUDynamicState stateSummary)
        {
            m_stuID = stuID;
            m_dbStu = dbStu;
            // Goes through the property setter after m_dbStu is assigned, so the new record gets
            // the state's online state and SIM at once.
            m_stateSummary = stateSummary;
        }

        public void UpdateState(STUDynamicState stateSummary)
        {
            m_stateSummary = stateSummary;
            // stateSummary must not be null while a record is present, since these lines read it
            // directly.
            if ( m_dbStu != null )
            {
                m_dbStu.OnlineState = stateSummary.OnlineState;
                m_dbStu.CurrentSimCard = stateSummary.CurrentSIM;
            }
            // Raises one event per name, in the order listed, and only when someone is subscribed.
            NotifyPropertyChanged("StuName", "ClientCode", "SN");
        }

        public void UpdateAll(STUSlim dbSTU, STUDynamicState stateSummary)
        {
            // Assigned before the state, so the setter copies online state and SIM into the new
            // record.
            m_dbStu = dbSTU;
            m_stateSummary = stateSummary;
            NotifyPropertyChanged("StuName", "ClientCode", "SN", "LVLP", "SA", "VLP");
        }

        public void UpdateAll(STUSummary stuSummary)
        {
            // Only non-null parts of the source replace current ones. Because UpdateState raises
            // its own events, a non-null source state raises StuName, ClientCode and SN twice.
            if ( stuSummary.m_dbStu != null )
            {
                m_dbStu = stuSummary.m_dbStu;
            }
            if ( stuSummary.m_stateSummary != null )
            {
                m_stateSummary = stuSummary.m_stateSummary;
                UpdateState(m_stateSummary);
            }
            NotifyPropertyChanged("StuName", "ClientCode", "SN", "LVLP", "SA", "VLP");
        }

        public void UpdateSTU(STUSummary stuSummary)
        {
            if ( stuSummary.m_dbStu != null )
            {
                m_dbStu = stuSummary.m_dbStu;
            }
            // Unlike UpdateAll, the state is taken even when null, after which OnlineState,
            // SignalStrength and the other state getters throw.
            m_stateSummary = stuSummary.m_stateSummary;
            NotifyPropertyChanged("StuName", "ClientCode", "SN", "LVLP", "SA", "VLP");
        }

        public Guid ID { get { return m_stuID; } }
        public STUSlim DBStu { get { return m_dbStu; } }
        public ESTUOnlineState OnlineState { get { return m_stateSummary.OnlineState; } }
        public EStuMonitoringState MonitoringState { get { return m_stateSummary.MonitoringState; } }
        public STUDynamicState STUStateSummary { get { return m_stateSummary; } }

        /// <summary>
        /// The record-backed getters need a non-null DBStu and throw NullReferenceException
        /// otherwise.
        /// </summary>
        public string ClientCodeString
        {
            get
            {
                return m_dbStu.ClientCodeString;
            }
        }

        public string STUName
        {
            get
            {
                return m_dbStu.STUName;
            }
        }

        public int SignalStrength
        {
            get
            {
                return m_stateSummary.SignalStrength;
            }
        }

        public PathStateMap PathState
        {
            get { return m_stateSummary.PathStates; }
        }

        public string PathStateString
        {
            get { return m_stateSummary.PathStates.ToString(); }
        }

        public string HardwareFaults
        {
            get { return m_stateSummary.GetHardwareFaultCodes(); }
        }

        public ModemPassthroughStatistics ModemStats
        {
            get { return m_dbStu.ModemPassthroughStats; }
        }

        /// <summary>
        /// A private property rather than a field, so every assignment in this class keeps the
        /// record's OnlineState and CurrentSimCard in step with the state.
        /// </summary>
        private STUDynamicState m_stateSummary //incoming state from Git "IPC"
        {
            get { return _stateSummary; }
            set
            {
                _stateSummary = value;
                if ( m_dbStu != null && value != null )
                {
                    m_dbStu.OnlineState = value.OnlineState;
                    m_dbStu.CurrentSimCard = value.CurrentSIM;
                }
            }
        }
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Subscribers are not serialized, so a deserialized copy starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        private void NotifyPropertyChanged(string p)
        {
            if ( PropertyChanged != null )
            {
                PropertyChanged(this, new PropertyChangedEventArgs(p));
            }
        }

        private void NotifyPropertyChanged(params string[] args)
        {
            if ( PropertyChanged != null )
            {
                foreach ( string tmp in args )
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(tmp));
                }
            }
        }
    }
}

/*
 * Event payloads delivered by long polling, each deriving from LongPollEventDataBase so that it
 * carries a Sequence number. LongPollEventData wraps one payload: its Object constructor uses
 * reflection to find the property whose declared type equals the payload's runtime type. It stores
 * the payload there, records that property's name in PropertyName and leaves the other payload
 * properties null, so a reader can use PropertyName to find the filled one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace IXLAVO.SkyCommand.DTO
{
    public class MultipathStateChangeEventData : LongPollEventDataBase
    {
        public String DeviceID { get; set; }

        public String EntityID { get; set; }

        public EntityStates State { get; set; }

        public String StatusText { get; set; }

        public String Color { get; set; }

        public String ImageURL { get; set; }

        public EntityIcons PredefinedIcon { get; set; }

        /// <summary>
        /// Integer state carried alongside the State enum; nothing here keeps the two consistent.
        /// </summary>
        public int StateInt { get; set; }            

        public List<EntityControlOption> QuickControlActions { get; set; }
    }

    public class MultipathActivityProgressEventData : LongPollEventDataBase
    {
        /// <summary>
        /// Members number from 0 upward in declaration order, so LegacyUnknown is the value a new
        /// instance starts with, and each member's position fixes its number.
        /// </summary>
        public enum FailureModes
        {
            LegacyUnknown,
            Sucess,
            NoPermissions,
            UnsealedInputs,
            HardwareError,
            AlarmsCommError,
            UnackdMessages
        }

        public String DeviceID { get; set; }

        public String EntityID { get; set; }

        public String StatusText { get; set; }

        public bool OperationComplete { get; set; }

        public FailureModes FailureMode { get; set; }

        /// <summary>
        /// Both lists start empty, so senders can add entries without a null check.
        /// </summary>
        public List<EntityControlOption> ExtraActions { get; set; } = new List<EntityControlOption>();

        public List<String> ErrorDetailList { get; set; } = new List<string>();
        public String WebURL { get; set; }
    }

    public class StringDataLongPollEventData : LongPollEventDataBase
    {
        public String Message { get; set; }
    }

    public class OperationProgressLongPollEventData : LongPollEventDataBase
    {
        /// <summary>
        /// None is 0 and therefore the default Status; RunningCantCancel is last at 5, so adding a
        /// member before it renumbers it.
        /// </summary>
        public enum ProgressStatus
        {
            None,
            Running,
            CompletedOK,
            CompletedWarning,
            CompletedFail,
            RunningCantCancel
        }

        public String Text { get; set; }

        public int Current { get; set; }

        public int Total { get; set; }

        public ProgressStatus Status { get; set; }

        public String DeviceID { get; set; }
    }

    /// <summary>
    /// Envelope for one payload. The parameterless constructor leaves every property null so an
    /// object initializer can fill them in.
    /// </summary>
    public class LongPollEventData
    {
        public String PropertyName { get; set; }

        public MultipathActivityProgressEventData MultipathActivity { get; set; }

        public StringDataLongPollEventData StringData { get; set; }

        public MultipathStateChangeEventData MultipathStateChange { get; set; }

        public EventHistoryLongPollEventData EventHistoryData { get; set; }

        public OperationProgressLongPollEventData OperationProgress { get; set; }

        public MultipathDiagnosticsLongPollEventData DiagnosticsUpdate { get; set; }

        public MultipathSTUPingLongPollEventData DevicePingUpdate { get; set; }

        public LongPollEventData()
        {            
        }

        /// <summary>
        /// Type matching is exact: passing a StringDataLongPollEventData sets StringData and makes
        /// PropertyName "StringData". A derived type matches no property, so First throws
        /// InvalidOperationException, and a null argument throws on GetType. Each payload property
        /// here has a distinct type, so the match is unambiguous for them.
        /// </summary>
        public LongPollEventData(Object Data)
        {
            var prop = typeof(LongPollEventData).GetProperties().First(p => p.PropertyType == Data.GetType());

            prop.SetValue(this, Data, null);

            PropertyName = prop.Name;
        }
    }

    /// <summary>
    /// Shared base that gives every payload a Sequence number, the same kind of value that
    /// LongPollDataRequest and LongPollDataResult carry.
    /// </summary>
    public abstract class LongPollEventDataBase
    {
        public int Sequence { get; set; }
    }

    

    /// <summary>
    /// History entry with both local and UTC times plus preformatted display strings; WhenTicks is
    /// a string, not a numeric type.
    /// </summary>
    public class EventHistoryLongPollEventData : LongPollEventDataBase
    {
        public String DeviceID { get; set; }

        public DateTime LocalDateTime { get; set; }

        public DateTime UTCDateTime { get; set; }

        public string Message { get; set; }

        public string WhenFormatted { get; set; }

        public string AgeIndicator { get; set; }

        public string WhenTicks { get; set; }
    }

    public class MultipathDiagnosticsLongPollEventData : LongPollEventDataBase
    {
        public Guid DeviceID { get; set; }

        #region GsmStatus
        public string CurrentNetworkOperator { get; set; }
        public int CurrentSIM { get; set; }
        public bool IsGSMStatusOk { get; set; }
        public string GSMStatus { get; set; }
        public int SigSIM1 { get; set; }
        public int SigSIM2 { get; set; }
        public string GPRSIP { get; set; }
        public int SIM1AttachTime { get; set; }
        public int SIM2AttachTime { get; set; }
        #endregion

        #region EthernetInfo
        public string EthernetIP { get; set; }
        #endregion

        #region EthernetStatus
        public EthernetStatus EthernetStatus { get; set; }
        #endregion

        /// <summary>
        /// Creates EthernetStatus up front so its flags can be set without a null check; the GSM
        /// fields and EthernetIP start null or zero.
        /// </summary>
        public MultipathDiagnosticsLongPollEventData()
        {
            EthernetStatus = new EthernetStatus();
        }
    }

    public class EthernetStatus
    {
        public bool NormalOP { get; set; }
        public bool IPAddressOK { get; set; }
        public bool CarrierDetect { get; set; }
        public bool WrongSrcIP { get; set; }
        public bool ResetLast30s { get; set; }
        public bool ServerSetupDone { get; set; }
        public bool IdleNoTxMode { get; set; }
        public bool InsightPingReceived { get; set; }
        public bool TransmitCollission { get; set; }
        public bool PreviousOverwritten { get; set; }
        public bool ReceiveOverflow { get; set; }

        public bool LastPacketSentOk { get; set; }
    }

    public class MultipathSTUPingLongPollEventData : LongPollEventDataBase
    {
        public Guid DeviceID { get; set; }

        /// <summary>
        /// Starts at -113 rather than 0 when no value is set.
        /// </summary>
        public int SignalStrengh { get; set; } = -113;

        public MultipathSTUPingLongPollEventData()
        {
            PathStates = new List<PathDynamicState>();
        }

        public bool IsACFault { get; set; }
        
        public bool IsBatteryFault { get; set; }
       
        public bool IsPhoneFault { get; set; }
        
        public bool IsSerialCommsFault { get; set; }
        
        public bool IsFirmwareDeprecated { get; set; }
        
        public bool IsConfigMismatch { get; set; }

        public bool IsStreamingReview { get; set; }

        public bool IsSkytunnelOnline { get; set; }                

        public List<PathDynamicState> PathStates { get; set; }
    }

    public class PathDynamicState
    {
        public int Path { get; set; }
        
        public int PathState { get; set; }

        public bool OnlineViaSkytunnel { get; set; }
        
        public String Description { get; set; }
        
        /// <summary>
        /// Set explicitly to DateTime.MinValue, which is also default(DateTime), so a value that
        /// was never set reads as the minimum date.
        /// </summary>
        public DateTime LastPolledTimeUTC { get; set; } = DateTime.MinValue;
    }
}

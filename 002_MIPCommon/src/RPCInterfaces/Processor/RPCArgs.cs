/*
 * Serializable data carriers for processor events and calls. They include event arguments
 * reporting firmware, log, enrolment, path-test, comms and STU status, login, test-report and map
 * configuration objects, and a holder for processor service references. Most values are fixed in
 * constructors and exposed through getters, while the STU diagnostic and ping classes use setters
 * so they can be filled field by field. Lists and objects passed in are stored by reference, so
 * sender and handler share them. Beyond storage, the only logic is the list wrapping in
 * PathRLMapConfiguration and the comparison and cloning in the two STU status classes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MIPCommon.SharedTypes;
using MIPCommon.Domain;
using IXLAVO.FlatFileLogging;

namespace MIPCommon.RPCInterfaces.Processor {
    /// <summary>
    /// Reports one firmware update step for the STU named by StuID, with a status text and message,
    /// all fixed at construction.
    /// </summary>
    [Serializable]
    public class FirmwareUpdateStatusArgs : EventArgs {
        public FirmwareUpdateStatusArgs(Guid stuID, string statusTxt, string msg) {
            StuID = stuID;
            StatusText = statusTxt;
            Message = msg;
        }
        public Guid StuID {get; private set;}
        public string StatusText {get; private set;}
        public string Message {get; private set;}
    }

    [Serializable]
    public class LogMessagesDiscoveredEventArgs : EventArgs {
        public LogMessagesDiscoveredEventArgs(List<LogRecord> msgs) {
            LogMessages = msgs;
        }

        public List<LogRecord> LogMessages {get; private set;}
    }
    
    [Serializable]
    public class LogMessageIndexLoadedEventArgs : EventArgs {
        /// <summary>
        /// Count and MaxCapacityReached pass on the caller's record count and cappedAtMax flag
        /// unchanged.
        /// </summary>
        public LogMessageIndexLoadedEventArgs(int nRecords, bool cappedAtMax) {
            Count = nRecords;
            MaxCapacityReached = cappedAtMax;
        }
        public Int32 Count {get; private set;}
        public Boolean MaxCapacityReached {get; private set;}
    }

    [Serializable]
    public class LogDataPageLoadedEventArgs : EventArgs {
        /// <summary>
        /// Pairs a page of records with the index given for its first entry, so a receiver can
        /// place the page within the full set.
        /// </summary>
        public LogDataPageLoadedEventArgs(int startIdx, List<LogRecord> msgs) {
            StartingIndex = startIdx;
            LogMessages = msgs;
        }
        public Int32 StartingIndex {get; private set;}
        public List<LogRecord> LogMessages {get; private set;}
    }

    [Serializable]
    public class PathRLMapConfiguration {
        /// <summary>
        /// Stays null until PathRLMapEntries is assigned, since the constructor creates nothing, so
        /// both entry getters return null before then.
        /// </summary>
        private BindingList<PathRLMap> m_pathRLMapEntries;
        private bool m_bEnablePathRLMap;

        public PathRLMapConfiguration() {

        }
        
        /// <summary>
        /// Returns the same instance as PathRLMapEntries, typed as BindingList so consumers can
        /// subscribe to its ListChanged events.
        /// </summary>
        public BindingList<PathRLMap> PathRLMapEntriesDetail {
            get {
                return m_pathRLMapEntries;
            }
        }

        public IList<PathRLMap> PathRLMapEntries {
            get {
                return m_pathRLMapEntries;
            }
            // Each assignment builds a new BindingList around value. Handlers attached to the
            // previous instance through PathRLMapEntriesDetail then see no later changes, and a
            // null value is rejected by the BindingList constructor.
            set {
                m_pathRLMapEntries = new BindingList<PathRLMap>(value);
            }
        }

        public bool EnablePathRLMap {
            get {
                return m_bEnablePathRLMap;
            }
            set {
                m_bEnablePathRLMap = value;
            }
        }
    }


    [Serializable]
    public class ProcessorStatusChangedEventArgs : EventArgs {
        private List<SystemStatusSummary> m_statusSummary;

        public ProcessorStatusChangedEventArgs(List<SystemStatusSummary> statusSummary)
            : base() {
                m_statusSummary = statusSummary;
        }        

        public List<SystemStatusSummary> StatusSummary {
            get {
                return m_statusSummary;
            }
        }
    }

    /// <summary>
    /// Plain request object whose members start null or false until the caller sets them.
    /// </summary>
    [Serializable]
    public class LoginRequest {
        public LoginRequest() { }

        public String UserName { get; set; }
        public String Password { get; set; }
        public String DeviceName { get; set; }
        public String AppVersion { get; set; }
        public String Platform { get; set; }
        public String PushNotificationID { get; set; }
        public Boolean AcceptedEULA { get; set; }
    }

    [Serializable]
    public class StuDiagnosticStatusEventArgs : EventArgs {
        private string m_strPSTNStatus;
        private int m_gprsAttatchTime1;
        private int m_gprsAttatchTime2;
        private int m_nCurrentSIM;
        /// <summary>
        /// Both signal readings start at -113 rather than zero, whereas StuPingEventArgs leaves its
        /// equivalents at zero.
        /// </summary>
        private int m_nSigSIM1 =- 113, m_nSigSIM2 = -113;
        private string m_strGPRSIP;
        private string m_strEthernetIP;
        /// <summary>
        /// Starts as a status built from zero, so a new instance has a non-null EthernetStatus
        /// until something else is assigned.
        /// </summary>
        private STUMessages.IPFast.Decoders.EthernetUARTStatus m_ethernetStatus = new STUMessages.IPFast.Decoders.EthernetUARTStatus(0);

        public StuDiagnosticStatusEventArgs()
        {

        }

        public string PSTNStatus {
            get {
                return m_strPSTNStatus;
            }
            set {
                m_strPSTNStatus = value;
            }
        }
        /// <summary>
        /// GSMStatusText and IsGSMStatusOk are set independently; nothing here keeps them
        /// consistent with each other.
        /// </summary>
        public string GSMStatusText {get; set;}
        public bool IsGSMStatusOk {get; set;}
        public int SIM1AttachTime { get { return m_gprsAttatchTime1; } set { m_gprsAttatchTime1 = value; } }
        public int SIM2AttachTime { get { return m_gprsAttatchTime2; } set { m_gprsAttatchTime2 = value; } }
        public int CurrentSIM { get { return m_nCurrentSIM; } set { m_nCurrentSIM = value; } }
        public int SigSIM1 { get { return m_nSigSIM1; } set { m_nSigSIM1 = value; } }
        public int SigSIM2 { get { return m_nSigSIM2; } set { m_nSigSIM2 = value; } }
        public string GPRSIP {
            get {
                return m_strGPRSIP;
            }
            set {
                m_strGPRSIP = value;
            }
        }
        public string EthernetIP {
            get {
                return m_strEthernetIP;
            }
            set {
                m_strEthernetIP = value;
            }
        }

        public STUMessages.IPFast.Decoders.EthernetUARTStatus EthernetStatus {
            get {
                return m_ethernetStatus;
            }
            set {
                m_ethernetStatus = value;
            }
        }

        public String CurrentNetworkOperator { get; set; }

        /// <summary>
        /// Compares every stored value in turn, strings by value and the Ethernet status through
        /// its own Equals, and returns false at the first difference. It overloads rather than
        /// overrides object.Equals, so it is chosen only when the argument's static type is this
        /// class, and GetHashCode is unchanged.
        /// </summary>
        public Boolean Equals(StuDiagnosticStatusEventArgs rhs) {
            if (rhs == null) return false;

            if (this.m_strPSTNStatus != rhs.m_strPSTNStatus) return false;
            if (this.GSMStatusText != rhs.GSMStatusText) return false;
            if (this.IsGSMStatusOk != rhs.IsGSMStatusOk) return false;
            if (this.m_gprsAttatchTime1 != rhs.m_gprsAttatchTime1) return false;
            if (this.m_gprsAttatchTime2 != rhs.m_gprsAttatchTime2) return false;
            if (this.m_nCurrentSIM != rhs.m_nCurrentSIM) return false;
            if (this.m_nSigSIM1 != rhs.m_nSigSIM1) return false;
            if (this.m_nSigSIM2 != rhs.m_nSigSIM2) return false;
            if (this.m_strGPRSIP != rhs.m_strGPRSIP) return false;
            if (this.m_strEthernetIP != rhs.m_strEthernetIP) return false;
            if (!m_ethernetStatus.Equals(rhs.m_ethernetStatus)) return false;
            if (this.CurrentNetworkOperator != rhs.CurrentNetworkOperator) return false;

            return true;
        }


        /// <summary>
        /// MemberwiseClone copies every field one level deep. Only the Ethernet status is then
        /// swapped for the result of its own Clone, so the copy does not hold the original's
        /// reference, and a null status stays null.
        /// </summary>
        public StuDiagnosticStatusEventArgs Clone() {
            var clone = (StuDiagnosticStatusEventArgs)MemberwiseClone();

            clone.m_ethernetStatus = m_ethernetStatus == null ? null : m_ethernetStatus.Clone();

            return clone;
        }
    }

    /// <summary>
    /// Result of a test report call: a status flag and accompanying text, both settable.
    /// </summary>
    [Serializable]
    public class TestReportResponse {
        public TestReportResponse() {

        }

        public bool Status { get; set; }
        public string ResponseText { get; set; }
    }

    /// <summary>
    /// Completion report carrying a result string with its complete and success flags, all fixed at
    /// construction.
    /// </summary>
    [Serializable]
    public class BasicAsyncResultEventArgs : EventArgs {
        private string m_strResult;
        private bool m_bComplete;
        private bool m_bSuccess;

        public BasicAsyncResultEventArgs(bool bComplete, bool bSuccess, string strResult) {
            m_bComplete = bComplete;
            m_bSuccess = bSuccess;
            m_strResult = strResult;
        }

        public string Result {
            get {
                return m_strResult;
            }
        }

        public bool Complete {
            get {
                return m_bComplete;
            }
        }

        public bool Success {
            get {
                return m_bSuccess;
            }
        }
    }

    [Serializable]
    public class EthernetStatusEventArgs : EventArgs {
        private STUMessages.IPFast.Decoders.EthernetUARTStatus m_statusFlags;
        private string m_strIPAddress;
        private bool m_bServerTx;
        private bool m_bServerRx;

        /// <summary>
        /// bServerTx comes before bServerRx in the parameter list even though the body assigns
        /// receive first, so callers must pass transmit first.
        /// </summary>
        public EthernetStatusEventArgs(STUMessages.IPFast.Decoders.EthernetUARTStatus statusFlags, bool bServerTx, bool bServerRx, string strIPAddress) {
            m_statusFlags = statusFlags;
            m_bServerRx = bServerRx;
            m_bServerTx = bServerTx;
            m_strIPAddress = strIPAddress;
        }

        public bool ServerRx {
            get { return m_bServerRx; }
        }

        public bool ServerTx {
            get { return m_bServerTx; }
        }

        public string IPAddress {
            get {
                return m_strIPAddress;
            }
        }

        public STUMessages.IPFast.Decoders.EthernetUARTStatus StatusFlags {
            get {
                return m_statusFlags;
            }
        }
    }

    [Serializable]
    public class SerialCommsStatusEventArgs : EventArgs {
        private bool m_bReadSuccess;
        private EPanelCommsMethod m_serialCommsMethod;
        private bool m_bSerialCommsOnline;
        private byte m_nPanelType;

        public SerialCommsStatusEventArgs(bool bReadSuccess, bool bSerialOnline, EPanelCommsMethod commsMethod, byte panelType) {
            m_bReadSuccess = bReadSuccess;
            m_serialCommsMethod = commsMethod;
            m_bSerialCommsOnline = bSerialOnline;
            m_nPanelType = panelType;
        }

        public bool ReadSuccess {
            get { return m_bReadSuccess; }
        }

        public EPanelCommsMethod SerialCommsMethod {
            get { return m_serialCommsMethod; }
        }

        public bool SerialCommsOnline {
            get { return m_bSerialCommsOnline; }
        }

        /// <summary>
        /// PanelType is the only member of this class that can change after construction.
        /// </summary>
        public byte PanelType {
            get { return m_nPanelType; }
            set { m_nPanelType = value;  }
        }
    }

    [Serializable]
    public class EnrollStatusEventArgs : EventArgs {
        private byte m_percentComplete;
        private string m_strEventDescription;
        private bool m_bOperationComplete;
        private bool m_bSuccess;

        /// <summary>
        /// Progress-only form: Complete and Success keep their default false, so (50, text) reports
        /// halfway with no outcome yet.
        /// </summary>
        public EnrollStatusEventArgs(byte percent, string description) {
            m_percentComplete = percent;
            m_strEventDescription = description;
        }

        /// <summary>
        /// Final form: it chains to the progress constructor and then marks the operation complete,
        /// so (100, text, false) reports a finished but failed enrolment.
        /// </summary>
        public EnrollStatusEventArgs(byte percent, string description, bool bSuccess)
            : this(percent, description) {
                m_bOperationComplete = true;
                m_bSuccess = bSuccess;
        }

        public byte PercentComplete {
            get {
                return m_percentComplete;
            }
        }

        public string EventDescription {
            get {
                return m_strEventDescription;
            }
        }

        public bool Complete {
            get {
                return m_bOperationComplete;
            }
        }

        public bool Success {
            get {
                return m_bSuccess;
            }
        }
    }

    [Serializable]
    public class ModemDataReceivedEventArgs : EventArgs {

        /// <summary>
        /// Data stays null until a caller assigns it.
        /// </summary>
        public ModemDataReceivedEventArgs() {
        }        

        public byte[] Data { get; set; }
    }

    [Serializable]
    public class PathTestEventArgs : AsyncOperationEventArgs
    {
        private Guid m_stuID;
        private Dictionary<STUMessages.IPFast.IPFastMessage.Path, EPathState> m_pathStateMap;

        /// <summary>
        /// Forwards progress state, item counts and status text to AsyncOperationEventArgs in that
        /// class's parameter order, which differs from the order taken here.
        /// </summary>
        public PathTestEventArgs(Guid stuID, Dictionary<STUMessages.IPFast.IPFastMessage.Path, EPathState> pathStateMap,
            int currentItem, int totalItems, string strStarus, ProgressEventState progress)
            : base(progress, currentItem, totalItems, strStarus) {
            m_stuID = stuID;
            m_pathStateMap = pathStateMap;
        }

        /// <summary>
        /// Returns the dictionary passed to the constructor, keyed by path, without copying it.
        /// </summary>
        public Dictionary<STUMessages.IPFast.IPFastMessage.Path, EPathState> PathStateMap {
            get {
                return m_pathStateMap;
            }
        }
    }

    [Serializable]
    public class StuPingEventArgs : EventArgs {
        private int m_nCurrentSIM;
        private int m_nSigSIM1, m_nSigSIM2;
        private bool m_bACFault;
        private bool m_bBatteryFault;
        private bool m_bPhoneFault;
        private bool m_bSerialCommsFault;
        private bool m_bFirmwareDeprecated;
        private bool m_bConfigMismatch;
        private bool m_bStreamingReview;
        private bool m_bSkytunnelOnline;
        /// <summary>
        /// PathStates stays null until assigned, and the flags and signal values start at false and
        /// zero.
        /// </summary>
        private PathStateMap m_PathStates;

        public StuPingEventArgs()
        {

        }

        public bool IsACFault {
            get {
                return m_bACFault;
            }
            set {
                m_bACFault = value;
            }
        }

        public bool IsBatteryFault {
            get {
                return m_bBatteryFault;
            }
            set {
                m_bBatteryFault = value;
            }
        }

        public bool IsPhoneFault {
            get {
                return m_bPhoneFault;
            }
            set {
                m_bPhoneFault = value;
            }
        }

        public bool IsSerialCommsFault {
            get {
                return m_bSerialCommsFault;
            }
            set {
                m_bSerialCommsFault = value;
            }
        }

		public bool IsFirmwareDeprecated {
			get {
				return m_bFirmwareDeprecated;
			}
			set {
				m_bFirmwareDeprecated = value;
			}
		}

        public bool IsConfigMismatch {
            get {
                return m_bConfigMismatch;
            }
            set {
                m_bConfigMismatch = value;
            }
        }

        public bool IsStreamingReview {
            get {
                return m_bStreamingReview;
            }
            set {
                m_bStreamingReview = value;
            }
        }

        public bool IsSkytunnelOnline
        {
            get
            {
                return m_bSkytunnelOnline;
            }
            set
            {
                m_bSkytunnelOnline = value;
            }
        }

        public PathStateMap PathStates {
            get {
                return m_PathStates;
            }
            set {
                m_PathStates = value;
            }
        }
        public int CurrentSIM { get { return m_nCurrentSIM; } set { m_nCurrentSIM = value; } }
        public int SigSIM1 { get { return m_nSigSIM1; } set { m_nSigSIM1 = value; } }
        public int SigSIM2 { get { return m_nSigSIM2; } set { m_nSigSIM2 = value; } }
        public String CurrentNetworkOperator { get; set; }

        /// <summary>
        /// Shallow copy via MemberwiseClone. Unlike the diagnostic class's Clone, no member is
        /// cloned separately, so PathStates carries over as the same value or reference.
        /// </summary>
        public StuPingEventArgs Clone() {
            return (StuPingEventArgs)MemberwiseClone();
        }
    }

    [Serializable]
    public class EntityStateInfoEventArgs : EventArgs {
        private List<EntityStateInfo> m_entityStates;

        public EntityStateInfoEventArgs(List<EntityStateInfo> entityStates) : base() {
            m_entityStates = entityStates;
        }

        /// <summary>
        /// The setter lets the list be replaced after construction, unlike most lists held by
        /// classes here.
        /// </summary>
        public List<EntityStateInfo> EntityStates {
            get { return m_entityStates; }
            set { m_entityStates = value; }
        }
    }

    [Serializable]
    public class STUSummaryChange {
        /// <summary>
        /// Pairs one STU summary with the kind of change applied to it; both stay settable.
        /// </summary>
        public STUSummaryChange(EChangeType changeType, STUSummary stuSummary) {
            ChangeType = changeType;
            StuSummary = stuSummary;
        }

        public EChangeType ChangeType { get; set; }
        public STUSummary StuSummary { get; set; }
    }

    [Serializable]
    public class STUSummaryChangedEventArgs : EventArgs {
        /// <summary>
        /// The initializer's empty list is overwritten by the constructor argument, so Changes
        /// returns exactly what was passed, null included.
        /// </summary>
        private readonly List<STUSummaryChange> m_stuSummaryChanges = new List<STUSummaryChange>();

        public STUSummaryChangedEventArgs(List<STUSummaryChange> summaryChanges) {
            m_stuSummaryChanges = summaryChanges;
        }

        public List<STUSummaryChange> Changes {
            get {
                return m_stuSummaryChanges;
            }
        }
    }

    [Serializable]
    public class ProcessorServices {
        private Guid m_processorId;
        private string m_strProcessorName;
		private Version m_processorVersion;
        private IStuStateManager m_stateManager;
        private IMessageLog m_messageLog;
        private IRPCLicensing m_licenseManager;
        private IASAgentAdmin m_asAgentAdmin;
        private IPathRLMapAdmin m_pathRLMapAdmin;
        private IAuthenticationAdmin m_authAdmin;
        private ISkyWebServices m_skyWebService;

        /// <summary>
        /// Stores each service reference as given, with no null checks. The session manager goes
        /// into an auto-property and the rest into fields, and none can be replaced afterwards.
        /// </summary>
        public ProcessorServices(Guid processorID, string strProcessorName, Version processorVersion,
            IStuStateManager stateManager, IMessageLog messageLog, IRPCLicensing licenseManager,
            IASAgentAdmin asAgentAdmin, IPathRLMapAdmin pathRLMapAdmin, IAuthenticationAdmin authAdmin, ISkyWebServices skyWeb, IClientSessionManager clientSessionManager) {
            m_processorId = processorID;
            m_strProcessorName = strProcessorName;
            m_processorVersion = processorVersion;
            m_stateManager = stateManager;
            m_messageLog = messageLog;
            m_licenseManager = licenseManager;
            m_asAgentAdmin = asAgentAdmin;
            m_pathRLMapAdmin = pathRLMapAdmin;
            m_authAdmin = authAdmin;
            m_skyWebService = skyWeb;
            ClientSessionManager = clientSessionManager;
        }

        public Guid ProcessorID {
            get { return m_processorId; }
        }

        public string ProcessorName {
            get { return m_strProcessorName; }
        }

		public Version ProcessorVersion {
			get { return m_processorVersion; }
		}

        public IStuStateManager StateManager {
            get { return m_stateManager; }
        }

        public IMessageLog MessageLog {
            get { return m_messageLog; }
        }

        public IRPCLicensing LicenseManager {
            get { return m_licenseManager; }
        }

        public IASAgentAdmin ASAgentAdmin {
            get { return m_asAgentAdmin; }
        }

        public IPathRLMapAdmin PathRLMapAdmin {
            get { return m_pathRLMapAdmin; }
        }

        public IAuthenticationAdmin AuthenticationAdmin {
            get { return m_authAdmin; }
        }

        public ISkyWebServices SkyWebServices {
            get { return m_skyWebService; }
        }

        public IClientSessionManager ClientSessionManager { get; private set; }
    }
}

/*
 * Carries one device's enrollment details as settable properties: serial number, enrollment
 * status, billing plan name and state, device type, primary and backup phone numbers and SIM
 * serials, and an enrollability flag. No property validates or links to another, so callers must
 * keep related values consistent themselves.
 */
using System.Xml.Serialization;

namespace IXLAVO.Skytunnel.SDK 
{
    public class EnrollmentDescription
    {
        /// <summary>
        /// Members after NewConnection are numbered 1 through 9 implicitly, so inserting or
        /// reordering them changes their numeric values. PermissionDenied is pinned at 32767, apart
        /// from that run.
        /// </summary>
        public enum DeviceBillingStates
        {
            NewConnection = 0,
            InForRepair,
            Charge,
            Demo,
            Test,
            NoCharge,
            Suspended,
            SuspendPending,
            CancelPending,
            Cancelled,
            PermissionDenied = 32767,
        }

        string m_SerialNumber;
        EnrollmentStatus m_Status;
        string m_CurrentBillingPlan;
        IXLAVO.Skytunnel.Common.Contracts.DeviceTypes m_DeviceType;
        string m_PrimaryPhoneNumber;
        string m_BackupPhoneNumber;
        /// <summary>
        /// Defaults to NewConnection, the zero value, until it is assigned.
        /// </summary>
        DeviceBillingStates m_BillingState;
        /// <summary>
        /// False until set; nothing here derives it from Status or BillingState.
        /// </summary>
        bool m_CanBeEnrolled;
        string m_PrimarySIMSerial;
        string m_BackupSIMSerial;
        
        /// <summary>
        /// All string fields start null, so readers must handle missing phone numbers and SIM
        /// serials.
        /// </summary>
        public EnrollmentDescription()
        {
        }

        public string SerialNumber 
        {
            get { return m_SerialNumber; }
            set { m_SerialNumber = value; }
        }

        public EnrollmentStatus Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

        public string CurrentBillingPlan
        {
            get { return m_CurrentBillingPlan; }
            set { m_CurrentBillingPlan = value; }
        }

        public IXLAVO.Skytunnel.Common.Contracts.DeviceTypes DeviceType
        {
            get { return m_DeviceType; }
            set { m_DeviceType = value; }
        }

        public string PrimaryPhoneNumber
        {
            get { return m_PrimaryPhoneNumber; }
            set { m_PrimaryPhoneNumber = value; }
        }

        public string BackupPhoneNumber
        {
            get { return m_BackupPhoneNumber; }
            set { m_BackupPhoneNumber = value; }
        }

        public DeviceBillingStates BillingState
        {
            get { return m_BillingState; }
            set { m_BillingState = value; }
        }

        public bool CanBeEnrolled
        {
            get { return m_CanBeEnrolled; }
            set { m_CanBeEnrolled = value; }
        }

        public string PrimarySIMSerial
        {
            get { return m_PrimarySIMSerial; }
            set { m_PrimarySIMSerial = value; }
        }

        public string BackupSIMSerial
        {
            get { return m_BackupSIMSerial; }
            set { m_BackupSIMSerial = value; }
        }
        
        
    }
}

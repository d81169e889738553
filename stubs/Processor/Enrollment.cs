// Part of the Processor stand-in: the enrolment of STUs (its defaults, a device made or changed from the enrolment
// details, and the enrolment's contact and configuration write). No STU is on the air: contact and write report
// their steps from the stored STU and its programming items and end done; cancelled, they end as cancelled.
using System;
using System.Collections.Generic;
using System.Linq;
using IXLAVO.FlatFileLogging;
using MIPCommon;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.SharedTypes;

namespace Processor
{
    public partial class StuStateManager
    {
        /// <summary>
        /// The client code after the highest one stored (or the system configuration's next one, if higher) and the
        /// configuration's default plan.
        /// </summary>
        public EnrollmentDefaults GetEnrollmentDefaults()
        {
            var config = (SystemConfigGlobal)m_store.Query(typeof(SystemConfigGlobal), null, null).FirstOrDefault();
            int next = m_store.Query(typeof(STU), null, null).Cast<STU>().Select(s => STU.IncrementMappedPanelID((int)s.MappedPanelID))
                .Concat(new[] { STU.IncrementMappedPanelID(0), config != null ? config.NextSTUPanelID : 0 }).Max();
            return new EnrollmentDefaults(STU.FormatPanelID((uint)next), config != null && config.DefaultPlan != null ? config.DefaultPlan.ID : Guid.Empty);
        }

        /// <summary>A new STU, pending enrolment, made from the details and stored (under their device ID when they have one).</summary>
        public STU CreateNewDevice(EnrollmentConnectParameters enrollmentParameters)
        {
            var stu = new STU { MonitoringState = EStuMonitoringState.Enrolling };
            if (enrollmentParameters.DeviceID != Guid.Empty)
                stu.ID = enrollmentParameters.DeviceID;
            return ApplyEnrollment(stu, enrollmentParameters, "Created");
        }

        public STU UpgradeExistingDevice(EnrollmentConnectParameters enrollmentParameters)
        {
            STU stu = StoredStu(enrollmentParameters.DeviceID);
            if (stu == null)
                throw new ArgumentException("No STU has the ID " + enrollmentParameters.DeviceID + ".");
            return ApplyEnrollment(stu, enrollmentParameters, "Updated");
        }

        public IStuEnrollment CreateSTUEnrollment(Guid dbStuID, string skyCommandUserName)
        {
            return StoredStu(dbStuID) != null ? new StuEnrollment(m_store, dbStuID) : null;
        }

        /// <summary>The stand-in reaches no SkyCommand: the upload is logged.</summary>
        public void UploadDeviceInfoToSkyCommand(Guid stuID)
        {
            STU stu = StoredStu(stuID);
            ProcessorLog.Write(ELogLevel.Command, "Upload of " + (stu != null ? stu.STUName : stuID.ToString()) + " to SkyCommand: no SkyCommand here.", stu);
        }

        /// <summary>The stand-in reaches no SkyCommand: the notification is logged.</summary>
        public void PostSkyPlanNotification(string serial, Plan plan, UpdownDataPackages dataPack)
        {
            ProcessorLog.Write(ELogLevel.Command, string.Format("Plan notice for {0} to SkyCommand (plan {1}, data package {2}): no SkyCommand here.",
                serial, plan != null ? plan.PlanName : "unchanged", dataPack != null ? dataPack.Name : "unchanged"));
        }

        private STU StoredStu(Guid id)
        {
            return (STU)m_store.Get(typeof(STU), id);
        }

        /// <summary>Writes the details onto the STU, with the stored plan and bureau they name, and stores it; a plan is required.</summary>
        private STU ApplyEnrollment(STU stu, EnrollmentConnectParameters details, string verb)
        {
            var plan = (Plan)m_store.Get(typeof(Plan), details.PlanID);
            if (plan == null)
                throw new ArgumentException("No plan has the ID " + details.PlanID + ".");
            stu.Plan = plan;
            stu.Bureau = (Bureau)m_store.Get(typeof(Bureau), details.BureauID);
            stu.STUName = details.SiteName;
            stu.SerialNumber = details.SerialNumber;
            stu.PhonePrimary = details.PhonePrimary;
            stu.PhoneBackup = details.PhoneBackup;
            stu.ClientCodeString = details.ClientCode;
            stu.TimeZoneIDString = details.ClientTimeZoneID;
            stu.ReportingFormat = details.ReportingFormat;
            stu.PanelCommsMethod = details.SerialCommsMethod;
            stu.SecuritelPanelType = details.SectelPanelType;
            stu.ProductType = details.GetProductType();
            stu.DeviceModel = details.Model;
            stu.ProductModelName = details.Model.GetDescription();
            m_store.Save(stu);
            ProcessorLog.Write(ELogLevel.Command, verb + " STU " + stu.STUName + " from its enrolment details.", stu);
            return stu;
        }

        /// <summary>The STU's programming items: its custom settings, then its enabled inputs.</summary>
        internal static List<StuProgrammingPreviewItem> ProgrammingItems(STU stu)
        {
            var items = stu.CustomSettings.Select(s => new StuProgrammingPreviewItem { Name = s.Mnemonic + " = " + s.Value, STUCommand = s })
                .Concat(stu.Inputs.Where(i => i.Enabled).Select(i => new StuProgrammingPreviewItem { Name = i.Name, STUCommand = i })).ToList();
            for (int i = 0; i < items.Count; i++)
                items[i].Index = i;
            return items;
        }
    }

    /// <summary>
    /// One STU's enrolment: contact reports the STU reached, the configuration write each of its programming items
    /// written; each ends done unless cancelled first. Finishing enrols the STU.
    /// </summary>
    public class StuEnrollment : MarshalByRefObject, IStuEnrollment
    {
        private readonly DataStore m_store;
        private readonly Guid m_stuID;
        private Steps m_contact;
        private Steps m_write;

        public StuEnrollment(DataStore store, Guid stuID)
        {
            m_store = store;
            m_stuID = stuID;
        }

        public event EventHandler<EnrollStatusEventArgs> ContactStatus;
        public event EventHandler<EnrollStatusEventArgs> WriteProgrammingStatus;

        public STU DbSTU
        {
            get { return (STU)m_store.Get(typeof(STU), m_stuID); }
        }

        public void BeginContactSTU()
        {
            STU stu = DbSTU;
            ProcessorLog.Write(ELogLevel.Command, "Contact " + stu.STUName + " for enrolment.", stu);
            Steps.Stop(ref m_contact);
            m_contact = new Steps(new[] { "Contacting " + stu.STUName + " (" + stu.SerialNumber + ")" },
                (i, n, text) => Steps.Raise(ref ContactStatus, this, new EnrollStatusEventArgs((byte)(100 * i / n), text)),
                done => Steps.Raise(ref ContactStatus, this, new EnrollStatusEventArgs((byte)(done ? 100 : 0), done ? "Contacted " + stu.STUName : "Contact cancelled", done)));
        }

        public void CancelContactSTU()
        {
            Steps.Stop(ref m_contact);
        }

        public void BeginWriteConfig()
        {
            STU stu = DbSTU;
            ProcessorLog.Write(ELogLevel.Command, "Write the configuration of " + stu.STUName + " for enrolment.", stu);
            Steps.Stop(ref m_write);
            m_write = new Steps(StuStateManager.ProgrammingItems(stu).Select(item => "Writing " + item.Name).ToList(),
                (i, n, text) => Steps.Raise(ref WriteProgrammingStatus, this, new EnrollStatusEventArgs((byte)(100 * i / n), text)),
                done => Steps.Raise(ref WriteProgrammingStatus, this, new EnrollStatusEventArgs((byte)(done ? 100 : 0), done ? "Configuration written" : "Write cancelled", done)));
        }

        public void CancelWriteConfig()
        {
            Steps.Stop(ref m_write);
        }

        public void StopAllAsyncOperations()
        {
            Steps.Stop(ref m_contact);
            Steps.Stop(ref m_write);
        }

        public void FinishEnrollment()
        {
            STU stu = DbSTU;
            stu.MonitoringState = EStuMonitoringState.Enrolled;
            stu.DateEnrolled = DateTime.UtcNow;
            m_store.Save(stu);
            ProcessorLog.Write(ELogLevel.Command, "Enrolled " + stu.STUName + ".", stu);
        }
    }
}

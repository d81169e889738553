/*
 * Enrols and programs STUs through a shared, logged-in client session and checks the stored
 * results. It also tests enrolment details, backup-schedule text and the status panel on local
 * objects. The two session tests each save a plan of their own with SavePlan, create or save an
 * STU under that plan, drive an asynchronous operation to completion with ClientFixture.WaitFor,
 * and delete what they saved at the end. The other tests use no session.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using LogViewer;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.SharedTypes;
using MIPCommon.STUMessages.IPFast;
using Xunit;

namespace MIP.Tests
{
    /// <summary>
    /// Tests in the Client collection share that collection's fixture, and xUnit runs them one at a
    /// time.
    /// </summary>
    [Collection("Client")]
    public class EnrolAndConfigureTests
    {
        private readonly ClientFixture m_client;

        public EnrolAndConfigureTests(ClientFixture client)
        {
            m_client = client;
        }


        /// <summary>A plan of this test's own, as an enrolment needs one.</summary>
        private Plan SavePlan(IDataContext context)
        {
            // The ID is set here so that the caller can use plan.ID without reading the plan back.
            var plan = new Plan { ID = Guid.NewGuid(), PlanName = "Enrol test plan", NetworkProfile = new NetworkProfile { ProfileName = "Enrol test APN" } };
            context.SaveItem(plan);
            return plan;
        }

        [Fact]
        public void EnrolmentCreatesADeviceThatTheStateObserverReports()
        {
            m_client.LogIn();
            var context = m_client.Session.ProcessorRoot.GetRemoteDataContext();
            var manager = m_client.Session.StateManager;
            Plan plan = SavePlan(context);

            EnrollmentDefaults defaults = manager.GetEnrollmentDefaults();
            // The serial number is given in lower case; the stored copy is expected in upper case.
            STU stu = manager.CreateNewDevice(new EnrollmentConnectParameters { SiteName = "Kiosk", SerialNumber = "t4k00001", ClientCode = defaults.NextClientCode, PlanID = plan.ID });
            IStuEnrollment enrollment = manager.CreateSTUEnrollment(stu.ID, "");
            EnrollStatusEventArgs written = null;
            // Only the final status, the one flagged Complete, is kept.
            enrollment.WriteProgrammingStatus += (sender, e) => { if (e.Complete) written = e; };
            enrollment.BeginWriteConfig();
            // FinishEnrollment is called only after the configuration write has completed.
            ClientFixture.WaitFor(() => written != null);
            enrollment.FinishEnrollment();

            STUSummary summary = null;
            // The assignment inside the condition keeps the last summary read, and the asserts
            // below use it.
            ClientFixture.WaitFor(() => (summary = m_client.Session.StateObserver.GetSummary(stu.ID)) != null && summary.DBStu.MonitoringState == EStuMonitoringState.Enrolled);
            Assert.True(written.Success);
            Assert.Equal("Kiosk", summary.STUName);
            Assert.Equal("T4K00001", summary.DBStu.SerialNumber);
            Assert.Equal(defaults.NextClientCode, summary.DBStu.ClientCodeString);
            Assert.Equal(EStuMonitoringState.Enrolled, summary.DBStu.MonitoringState);
            // Using the default client code is expected to advance the next default.
            Assert.NotEqual(defaults.NextClientCode, manager.GetEnrollmentDefaults().NextClientCode);

            context.DeleteItem(stu);
            context.DeleteItem(plan);
        }

        [Fact]
        public void ConfigurationSavedAndWrittenComesBackChanged()
        {
            m_client.LogIn();
            var context = m_client.Session.ProcessorRoot.GetRemoteDataContext();
            Plan plan = SavePlan(context);
            var stu = new STU { ID = Guid.NewGuid(), STUName = "Kiosk to configure", SerialNumber = "T4K00002", Plan = plan, MonitoringState = EStuMonitoringState.Enrolled };
            context.SaveItem(stu);

            // Read back so that ProgramWriteDate and the edits start from the stored copy.
            stu = context.GetItemByID<STU>(stu.ID);
            DateTime? writtenBefore = stu.ProgramWriteDate;
            stu.TestReportSchedule = new DailyBackupSchedule().Serialize();
            stu.Notes = "Key under the mat";
            context.SaveItem(stu);
            IAsyncSTUOperation write = m_client.Session.StateManager.CreateSTUWrite(new[] { stu.ID });
            // The dialog is built on the operation before Start; once the write completes, its
            // DialogResult is expected to be OK.
            var dialog = new ProgressDialog(write, "STU Write");
            AsyncSTUOperationEventArgs last = null;
            write.Progress += (sender, e) => last = e;
            write.Start();
            ClientFixture.WaitFor(() => last != null && last.Complete);
            dialog.Dispose();

            STU reopened = context.GetItemByID<STU>(stu.ID);
            Assert.Equal(ProgressEventState.CompletedSuccess, last.OperationState);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal("Key under the mat", reopened.Notes);
            Assert.Equal(stu.TestReportSchedule, reopened.TestReportSchedule);
            // Writing to the STU is expected to advance its program write date.
            Assert.True(reopened.ProgramWriteDate > writtenBefore);

            context.DeleteItem(stu);
            context.DeleteItem(plan);
        }

        /// <summary>The text leads with the kind's code; the rest of the format is hidden, so only the empty schedule reads back.</summary>
        [Fact]
        public void BackupScheduleTextLeadsWithItsKindAndTheEmptyScheduleReadsBack()
        {
            // Each schedule's text starts with its ScheduleKind value as a character.
            Assert.Equal((char)BackupSchedule.ScheduleKind.Daily, new DailyBackupSchedule().Serialize()[0]);
            Assert.Equal((char)BackupSchedule.ScheduleKind.Hourly, new HourlyBackupSchedule().Serialize()[0]);
            Assert.Equal((char)BackupSchedule.ScheduleKind.Weekly, new WeeklySchedule().Serialize()[0]);
            // The None schedule and a null text both parse to kind Null.
            Assert.Equal(BackupSchedule.ScheduleKind.Null, BackupSchedule.Parse(BackupSchedule.None.Serialize()).Kind);
            Assert.Equal(BackupSchedule.ScheduleKind.Null, BackupSchedule.Parse(null).Kind);
        }

        [Fact]
        public void EnrolmentDetailsNeedAClientCodeThatReadsBack()
        {
            var details = new EnrollmentConnectParameters { SerialNumber = "T4K00003", ClientCode = "" };
            // An empty client code makes the details invalid.
            Assert.Contains("Must specify a valid serial or connection code", ((IDataErrorInfo)details).Error);
            details.ClientCode = "1A0042";
            Assert.Equal("", ((IDataErrorInfo)details).Error);

            // Assigning "1A0042" splits the code: the first two characters, read as hex, give RL
            // 0x1A, and the rest, "0042", becomes ClientCode.
            var stu = new STU { ClientCodeString = details.ClientCode };
            Assert.Equal(0x1A, stu.RL);
            Assert.Equal("0042", stu.ClientCode);
            Assert.Equal("1A0042", stu.ClientCodeString);
            // Both "1B" and "1B12x" are refused, and the earlier code stays in place.
            stu.ClientCodeString = "1B";
            stu.ClientCodeString = "1B12x";
            Assert.Equal("1A0042", stu.ClientCodeString);
        }

        /// <summary>The enrolment wizard's status panel refuses a plan that the STU can't serve.</summary>
        [Fact]
        public void StatusPanelRefusesAPlanTheStuCannotServe()
        {
            var premier = new STU { ProductType = IPFastMessage.ProductType.Premier, STUVersion = "", NumSimCards = 2, Plan = new Plan() };
            // The premier STU has SKY_TUNNEL and WIFI available, with WIFI polled every 60; the
            // panel refuses it.
            premier.Plan.PollingProfile.GetPathProfile(IPFastMessage.Path.SKY_TUNNEL).PathAvailible = true;
            premier.Plan.PollingProfile.GetPathProfile(IPFastMessage.Path.WIFI).PathAvailible = true;
            premier.Plan.PollingProfile.GetPathProfile(IPFastMessage.Path.WIFI).PollRate = 60;
            var serial = new STU { ProductType = IPFastMessage.ProductType.Serial, STUVersion = "", NumSimCards = 1, Plan = new Plan() };
            // The serial STU, with one SIM, gets a PSTN_Direct path at 90 and GPRS_2 marked both
            // available and required; the panel refuses it too.
            serial.Plan.PollingProfile.Paths.Add(new PathPollingProfile(IPFastMessage.Path.PSTN_Direct, 90));
            serial.Plan.PollingProfile.GetPathProfile(IPFastMessage.Path.GPRS_2).PathAvailible = true;
            serial.Plan.PollingProfile.GetPathProfile(IPFastMessage.Path.GPRS_2).PathRequired = true;

            // The panel is a control and is disposed when the block ends.
            using (var panel = new StuStatusPanel())
            {
                panel.DisplayStu(STUSlim.FromSTU(premier));
                Assert.False(panel.StatusOk);
                // The same STU with WIFI polled every 90 is accepted.
                premier.Plan.PollingProfile.GetPathProfile(IPFastMessage.Path.WIFI).PollRate = 90;
                panel.DisplayStu(STUSlim.FromSTU(premier));
                Assert.True(panel.StatusOk);
                panel.DisplayStu(STUSlim.FromSTU(serial));
                Assert.False(panel.StatusOk);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using IXLAVO.FlatFileLogging;
using IR.RPC;
using MIPCommon.Domain;
using MIPCommon.SharedTypes;
using MIPCommon.STUMessages.IPFast;
using MIPCommon.STUMessages.T4000;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface IStuStateManager : IRemoteGlobalInterface
    {
        EnrollmentDefaults GetEnrollmentDefaults();

        /// <summary>
        /// CreateNewDevice returns the STU entity and CreateNewDevice_ID only its Guid, from the
        /// same parameters.
        /// </summary>
        STU CreateNewDevice(EnrollmentConnectParameters enrollmentParameters);
        Guid CreateNewDevice_ID(EnrollmentConnectParameters enrollmentParameters);
        STU UpgradeExistingDevice(EnrollmentConnectParameters enrollmentParameters);

        IStuEnrollment CreateSTUEnrollment(Guid dbStuID, string skyCommandUserName);

        /// <summary>
        /// params accepts one or many IDs, and the bool reports the outcome.
        /// </summary>
        bool RemoveStateHandler(params Guid[] dbStuIDs);

        bool SetSTUMonitoringState(EStuMonitoringState monitoringState, params Guid[] dbStuIDs);

        IAsyncSTUOperation CreateSTUWrite(ICollection<Guid> dbStuIDs); // can do any number of STUs 1..n

        ISTUProgrammingWriter CreateSTUProgrammingWriter(Guid dbStuID);

        ISTURemoteControl CreateSTURemoteControl(Guid guid); // remote control interface for T4000 and SX panels

        ISTUDiagnostics CreateSTUDiagnostic(Guid stuID);

        IStuModemPassThrough CreateSTUModemPassThrough(Guid stuID);

        IFirmwareUpdate CreateFirmwareUpdate(string username = "");
        void UploadDeviceInfoToSkyCommand(Guid stuID);

        IBulkCommand CreateBulkCommand();


        /// <summary>
        /// One overload sends to SMS destinations, one over an IPFast path, and one schedules the reset at an interval.
        /// </summary>
        void SendHardReset(Guid stuID, IEnumerable<string> smsDestinations);
        void SendHardReset(Guid stuID, IPFastMessage.Path path);
        void SendHardReset(Guid stuID, TimeSpan interval);

        /// <summary>
        /// magicListEnums is params, so review tasks can be passed inline.
        /// </summary>
        void SendStartReview(Guid stuid, IPFastMessage.Path cmdPath, params ReviewTask[] magicListEnums);
        void ResetStuMonthlyUpDownStatistics(ICollection<Guid> dbStuIDs);
        /// <summary>Takes every STU on the server off approval; returns how many were changed.</summary>
        int UnapproveAllSTUs();
        bool AllowRemoteAccess(Guid stuID, int time);
        IStuStateObserver GetStateObserver();

        IEnumerable<LogRecord> GetSTUDashboardLogs(DashboardFilter filter);

        // SkyCommand endpoints
        void PostSkyPlanNotification(string serial, Plan plan, UpdownDataPackages dataPack);
        /// <summary>
        /// Keyed by device serial rather than the Guid used by the other calls here.
        /// </summary>
        bool SetSTUMonitoringStateFromSkyCommand(string serial, EStuMonitoringState monitoringState);

        ISTUPing CreateSTUPing(Guid stuID);
    }
}

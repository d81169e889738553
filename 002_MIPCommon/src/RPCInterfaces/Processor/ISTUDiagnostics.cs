/*
 * Remote STU diagnostics session with Start and Stop, GPRS start, SIM swap and PSTN test commands,
 * Status events, and a test report returned synchronously.
 */
using System;
using IR.RPC;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface ISTUDiagnostics : IRemoteGlobalInterface
    {
        event EventHandler<StuDiagnosticStatusEventArgs> Status;

        void Start();
        void Stop();
        void StartGPRS();
        void SwapSIMCard();
        void StartPSTNTest();

        TestReportResponse SendTestReport();
    }
}

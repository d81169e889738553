/*
 * Remote enrollment session for a single STU. It begins or cancels contacting the STU and writing
 * its config, reports through separate ContactStatus and WriteProgrammingStatus events, and can
 * stop all operations or finish.
 */
using System;
using IR.RPC;
using MIPCommon.Domain;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface IStuEnrollment:IRemoteGlobalInterface
    {
        void BeginContactSTU();
        void CancelContactSTU();
        STU DbSTU { get; }
        void BeginWriteConfig();
        void CancelWriteConfig();
        event EventHandler<EnrollStatusEventArgs> ContactStatus;
        event EventHandler<EnrollStatusEventArgs> WriteProgrammingStatus;
        void StopAllAsyncOperations();
        void FinishEnrollment();
    }
}

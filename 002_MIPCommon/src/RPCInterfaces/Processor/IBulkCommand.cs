/*
 * Remote bulk command aimed at a list of STU ids. The command text and path are held as properties
 * or passed as Start arguments, and progress arrives through CommandStatus events.
 */
using System;
using System.Collections.Generic;
using IR.RPC;
using MIPCommon.STUMessages.IPFast;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface IBulkCommand : IRemoteGlobalInterface
    {
        void Start();
        void StartUpdateDeviceTime();

        void Start(string strCmd, IPFastMessage.Path path);

        void Abort();

        List<Guid> DestinationSTUs { get; set; }
        string CommandText { get; set; }
        IPFastMessage.Path Path { get; set; }

        event EventHandler<BulkCommandStatusArgs> CommandStatus;
    }
}

/*
 * Remote firmware update job that holds the transport, the destination STU ids, the firmware hash
 * and the path as properties. SendFirmwareUpdateCommand sends the job, and CommandStatus events
 * report its progress.
 */
using System;
using System.Collections.Generic;
using IR.RPC;
using MIPCommon.STUMessages.IPFast;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface IFirmwareUpdate : IRemoteGlobalInterface
    {
        void SendFirmwareUpdateCommand();

        EFirmwareDownloadVia DownloadVia { get; set; }
        List<Guid> DestinationSTUs { get; set; }
        byte[] FirmwareHash { get; set; }
        string SkytunnelFileName { get; set; } // only used when DownloadVia == SkyTunnel
        IPFastMessage.Path Path { get; set; }

        event EventHandler<FirmwareUpdateStatusArgs> CommandStatus;
    }
}

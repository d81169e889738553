/*
 * Root remote interface returned by IProcessorLogin.Authenticate. It gives access to processor
 * services and status, typed remote collections, a data context and the session user. It also
 * sends AS messages, takes database snapshots and refreshes SkyTunnel instances.
 */
using IR.RPC;
using MIPCommon.ASMessages;
using MIPCommon.Domain;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface IProcessorRPCRoot : IRemoteGlobalInterface
    {
        ProcessorServices ProcessorServices { get;  }
        IProcessorStatus ProcessorStatus { get; }
        IRemoteCollection<T> GetRemoteCollection<T>()where T:class;
        IDataContext GetRemoteDataContext();
        void SendASMessage(ServerGeneratedMessage message, int nMappedPanelID, MessageFormat format, ETransitionType transitionType);
        DBUser SessionUser { get; }

        void TakeDatabaseSnapshot(bool shutdown);

        void RefreshSkyTunnelInstances();
    }
}

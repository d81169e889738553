/*
 * Remote interface that reads and replaces the PathRLMapConfiguration as one whole object.
 */
using IR.RPC;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface IPathRLMapAdmin : IRemoteGlobalInterface
    {
        void SetRLPathMapConfiguration(PathRLMapConfiguration pathRLMapConfiguration);
        PathRLMapConfiguration GetRLPathMapConfiguration();
    }
}

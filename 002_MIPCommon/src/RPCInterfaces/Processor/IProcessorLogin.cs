/*
 * Login entry point; Authenticate turns LoginParameters into the processor's root RPC interface.
 */
using IR.RPC;
using MIPCommon.SharedTypes;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface IProcessorLogin:IRemoteGlobalInterface
    {
        IProcessorRPCRoot Authenticate(LoginParameters loginParams);
    }
}

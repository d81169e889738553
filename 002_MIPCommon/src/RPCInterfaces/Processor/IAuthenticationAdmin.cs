/*
 * Remote interface that changes a password, taking the previous and new password hashes as byte
 * arrays, and generates a bureau's client configuration.
 */
using IR.RPC;
using MIPCommon.SystemConfiguration;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface IAuthenticationAdmin:IRemoteGlobalInterface
    {
        void ChangePassword(byte[] hashPreviousPassword, byte[] hashNewPassword);
        MIPClientConfiguration GenerateBureauConfiguration(object bureauId);
    }
}

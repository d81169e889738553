/*
 * Remote licensing interface that enters a key or requests an update, each returning a bool, and
 * exposes the current LicenseInfo.
 */
using IR.RPC;
using MIPCommon.SharedTypes;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface IRPCLicensing : IRemoteGlobalInterface
    {
        bool EnterLicenseKey(string strLicenseKey);

        bool RequestLicenseUpdate();

        SystemLicenseInfo LicenseInfo { get;  }
    }
}

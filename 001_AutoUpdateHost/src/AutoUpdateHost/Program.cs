/*
 * Sets the registry paths from a resource string, stores the result of InstallInfo.Activate under
 * the product key in HKEY_LOCAL_MACHINE, then runs an UpdateService through ServiceRunner.
 */
using System.Text;
using IR.ServiceCommon;
using Microsoft.Win32;

namespace AutoUpdateHost
{
    class Program
    {
        static void Main(string[] args)
        {
            RegistryPaths.Initialize(StringResources.GetString(1327));
            RegistryHelper.SetValue(Registry.LocalMachine, RegistryPaths.ProductKey, StringResources.GetString(1352), InstallInfo.Activate());
            UpdateService service = new UpdateService();
            ServiceRunner.Run(service, args);
        }
    }
}

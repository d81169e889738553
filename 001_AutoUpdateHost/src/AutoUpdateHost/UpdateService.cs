/*
 * Runs an update service: on start it logs the entry assembly's version and serves
 * IAutoUpdateMonitor over RPC on a configured loopback port, building an AutoUpdateWorker per the
 * singleton factory; on stop it logs and shuts the logger down.
 */
using System;
using System.Reflection;
using IR.RPC;
using IR.ServiceCommon;
using IR.AutoUpdate;
using System.Net;

namespace AutoUpdateHost
{
    class UpdateService : ServiceHostBase
    {
        private ServerHost m_serverHost;

        private static ServiceDescriptor s_descriptor = new ServiceDescriptor(StringResources.GetString(1102), Localizer.Translate(StringResources.GetString(1131)), Localizer.Translate(StringResources.GetString(1204)));

        public override ServiceDescriptor Descriptor
        {
            get
            {
                return s_descriptor;
            }
        }

        public override void OnStart(string[] args)
        {
            AssemblyName assName = System.Reflection.Assembly.GetEntryAssembly().GetName();
            Logger.Log(LogLevel.INFO, StringResources.GetString(890), assName.Version.ToString());

            //start hessian services
            m_serverHost = new ServerHost();
            // The factory casts factoryArgs[0] to AutoUpdateArgs, so callers must pass that type
            // first.
            bool registerSuccessfully = m_serverHost.RegisterSingletonClient<IAutoUpdateMonitor>((context, factoryArgs) => new AutoUpdateWorker((AutoUpdateArgs)factoryArgs[0]));
            // Binding to IPAddress.Loopback admits only local-machine connections.
            m_serverHost.StartListen(new IPEndPoint(IPAddress.Loopback, AutoUpdateService.Properties.Settings.Default.Port));
        }

        public override void OnStop()
        {
            Logger.Log(LogLevel.INFO, StringResources.GetString(1011));
            try
            {
                // The empty catch keeps a logger shutdown failure from escaping OnStop.
                Logger.Shutdown();
            }
            catch
            {
            }
        }
    }
}

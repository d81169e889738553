// Stand-in for the maker's update library (IR.AutoUpdate): the client's side of updating, its cache of
// downloaded versions, and facts about the running client.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using IR.RPC;
using Microsoft.Win32;

namespace IR.AutoUpdate
{
    public static class UpdateUtil
    {
        /// <summary>Where the update service listens on this machine (its Port setting).</summary>
        public const int ServicePort = 8051;

        private const string CacheFolder = "ClientUpdateCache";

        public static ProductInfo GetProductInfo()
        {
            AssemblyName name = Entry.GetName();
            return new ProductInfo { ProductName = name.Name, ProductVersion = name.Version.ToString() };
        }

        public static bool IsVersionInCache(string version)
        {
            return File.Exists(CachedExe(version));
        }

        public static void StartCachedVersion(string version, string args)
        {
            Process.Start(CachedExe(version), args);
        }

        /// <summary>Records the version that runs now as the last one run.</summary>
        public static void SetLastRunVersion()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SettingsKey))
            {
                key.SetValue("LastRunVersion", GetProductInfo().ProductVersion);
            }
        }

        /// <summary>
        /// When a newer version than this one has run before and stands in the cache, starts it
        /// with the same arguments and ends this process.
        /// </summary>
        public static void StartLastCachedClientVersion()
        {
            string last;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SettingsKey))
            {
                last = key == null ? null : key.GetValue("LastRunVersion") as string;
            }
            Version lastVersion;
            if (!Version.TryParse(last, out lastVersion) || lastVersion <= Entry.GetName().Version || !IsVersionInCache(last))
                return;
            StartCachedVersion(last, AppInfo.GetLaunchArguments());
            Environment.Exit(0);
        }

        /// <summary>
        /// Asks the update service on this machine to fetch the version from the server at host
        /// and port into this client's cache.
        /// </summary>
        public static void InitiateClientUpdate(string version, string host, int port)
        {
            var service = new ClientRPCConnection();
            service.Connect(new IPEndPoint(IPAddress.Loopback, ServicePort));
            IAutoUpdateMonitor monitor = service.CreateClient<IAutoUpdateMonitor>(new AutoUpdateArgs
            {
                ServerAddress = host,
                ServerPort = port,
                AppBaseDir = AppDomain.CurrentDomain.BaseDirectory,
            });
            monitor.Start();
        }

        private static Assembly Entry
        {
            get { return Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly(); }
        }

        private static string SettingsKey
        {
            get { return @"Software\" + Entry.GetName().Name; }
        }

        private static string CachedExe(string version)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CacheFolder, version, Path.GetFileName(Entry.Location));
        }
    }

    public static class AppInfo
    {
        public static string GetDotNetVersion()
        {
            return Environment.Version.ToString();
        }

        public static string GetVersion()
        {
            return UpdateUtil.GetProductInfo().ProductVersion;
        }

        /// <summary>The arguments this process was started with, quoted where they hold spaces.</summary>
        public static string GetLaunchArguments()
        {
            return string.Join(" ", Environment.GetCommandLineArgs().Skip(1).Select(a => a.Contains(" ") ? "\"" + a + "\"" : a));
        }
    }

    /// <summary>Message texts: the service library's Localizer under the name the client uses.</summary>
    public static class MessageText
    {
        public static string Get(string text)
        {
            return IR.ServiceCommon.Localizer.Translate(text);
        }

        public static string Format(string format, params object[] args)
        {
            return IR.ServiceCommon.Localizer.Format(format, args);
        }
    }
}

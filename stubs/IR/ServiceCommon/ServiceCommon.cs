// Stand-in for the maker's service library (IR.ServiceCommon): hosting a service object, its registry paths,
// the service log (handed on to IR.Logging) and text localisation.
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using Microsoft.Win32;

namespace IR.ServiceCommon
{
    public class ServiceDescriptor
    {
        public ServiceDescriptor(string serviceName, string displayName, string description)
        {
            ServiceName = serviceName;
            DisplayName = displayName;
            Description = description;
        }

        public string ServiceName { get; private set; }

        public string DisplayName { get; private set; }

        public string Description { get; private set; }
    }

    public abstract class ServiceHostBase
    {
        public abstract ServiceDescriptor Descriptor { get; }

        public abstract void OnStart(string[] args);

        public abstract void OnStop();
    }

    public static class ServiceRunner
    {
        /// <summary>
        /// Runs the service in the foreground, the way it runs under Mono: OnStart, then wait for
        /// Ctrl+C or SIGTERM, then OnStop.
        /// </summary>
        public static void Run(ServiceHostBase service, string[] args)
        {
            service.OnStart(args);
            WaitForStop();
            service.OnStop();
        }

        private static void WaitForStop()
        {
            // Under Mono, Mono.Posix waits for SIGINT or SIGTERM; elsewhere Ctrl+C ends the wait.
            Type signal = Type.GetType("Mono.Unix.UnixSignal, Mono.Posix, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756");
            Type signum = Type.GetType("Mono.Unix.Native.Signum, Mono.Posix, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756");
            if (signal != null && signum != null)
            {
                var signals = Array.CreateInstance(signal, 2);
                signals.SetValue(Activator.CreateInstance(signal, Enum.Parse(signum, "SIGINT")), 0);
                signals.SetValue(Activator.CreateInstance(signal, Enum.Parse(signum, "SIGTERM")), 1);
                signal.GetMethod("WaitAny", new[] { signals.GetType() }).Invoke(null, new object[] { signals });
                return;
            }
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
        }
    }

    public static class RegistryPaths
    {
        /// <summary>The product's own key under HKLM, set by Initialize.</summary>
        public static string ProductKey { get; private set; }

        public static void Initialize(string product)
        {
            ProductKey = @"Software\" + product;
        }

        /// <summary>The running client's own key, named after its assembly.</summary>
        public static string ClientSettingsKey
        {
            get { return @"Software\IR\" + (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Name; }
        }
    }

    public static class RegistryHelper
    {
        public static void SetValue(RegistryKey root, string subKey, string valueName, object value)
        {
            using (RegistryKey key = root.CreateSubKey(subKey))
            {
                key.SetValue(valueName, value);
            }
        }
    }

    public static class RegistryStore
    {
        /// <summary>Writes the value, making the key as needed; false when the registry refuses it.</summary>
        public static bool WriteValue(RegistryKey root, string subKey, string valueName, object value)
        {
            try
            {
                RegistryHelper.SetValue(root, subKey, valueName, value);
                return true;
            }
            catch (Exception e) when (e is UnauthorizedAccessException || e is System.Security.SecurityException || e is System.IO.IOException)
            {
                return false;
            }
        }

        /// <summary>False when the key or the value is missing.</summary>
        public static bool TryReadValue(RegistryKey root, string subKey, string valueName, out object value)
        {
            value = RegistryReader.ReadValue(root, subKey, valueName, null);
            return value != null;
        }
    }

    public static class RegistryReader
    {
        /// <summary>The value, or defaultValue when the key or the value is missing.</summary>
        public static object ReadValue(RegistryKey root, string subKey, string valueName, object defaultValue)
        {
            using (RegistryKey key = root.OpenSubKey(subKey))
            {
                return key == null ? defaultValue : key.GetValue(valueName, defaultValue);
            }
        }
    }

    public static class InstallInfo
    {
        /// <summary>
        /// Marks the installation as active now; returns the time of activation (UTC, round-trip
        /// text) for the caller to record.
        /// </summary>
        public static string Activate()
        {
            return DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture);
        }
    }

    public enum LogLevel
    {
        DEBUG = IR.Logging.LogLevel.DEBUG,
        INFO = IR.Logging.LogLevel.INFO,
        WARN = IR.Logging.LogLevel.WARN,
        ERROR = IR.Logging.LogLevel.ERROR,
    }

    /// <summary>The service's log: each call is handed on to IR.Logging.</summary>
    public static class Logger
    {
        public static void Log(LogLevel level, string format, params object[] args)
        {
            IR.Logging.Log.Write((IR.Logging.LogLevel)level, format, args);
        }

        public static void Log(LogLevel level, Exception ex, string message)
        {
            IR.Logging.Log.WriteException((IR.Logging.LogLevel)level, ex, message);
        }

        public static void Shutdown()
        {
            System.Diagnostics.Trace.Flush();
        }
    }

    /// <summary>Texts are shown as they are: there is one language.</summary>
    public static class Localizer
    {
        public static string Translate(string text)
        {
            return text;
        }

        public static string Format(string format, params object[] args)
        {
            return string.Format(CultureInfo.CurrentCulture, format, args);
        }
    }
}

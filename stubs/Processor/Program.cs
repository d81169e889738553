// Stand-in for the Processor server that the client logs in to (a server that commands the STUs, not in the
// first commit). It publishes the project's RPC interfaces over IR.RPC on 127.0.0.1, keeps what it is given
// in memory and answers each call from that state. Its licensing always answers unlicensed.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using IR.AutoUpdate;
using IR.RPC;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using Newtonsoft.Json;

namespace Processor
{
    static class Program
    {
        /// <summary>
        /// Processor.exe [--port N] [--users name:password[:admin];...] [--client-folder DIR]
        /// [--client-version V] [--stus FILE]; each option left out is read from Processor.exe.config.
        /// FILE holds a JSON list of the STUs the store starts with.
        /// </summary>
        static void Main(string[] args)
        {
            int port = int.Parse(Option(args, "Port"));
            var store = new DataStore();
            store.Save(new SystemConfigGlobal()); // the system configuration's one row, as the server's database holds it
            foreach (string pair in (Option(args, "Users") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = pair.Split(new[] { ':' }, 3);
                store.Save(new DBUser(parts[0], parts.Length > 1 ? parts[1] : "") { IsAdmin = parts.Length > 2 && parts[2] == "admin" });
            }
            string stus = Option(args, "Stus");
            if (stus != null)
                foreach (STU stu in JsonConvert.DeserializeObject<List<STU>>(File.ReadAllText(stus), new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace }))
                    store.Save(stu);

            var host = new ServerHost();
            var update = new ClientUpdate(Option(args, "ClientFolder"), Option(args, "ClientVersion"));
            host.RegisterDefaultHandler<IProcessorLogin>(new ProcessorLogin(store));
            host.RegisterDefaultHandler<IClientAutoUpdateV3>(update);
            host.RegisterDefaultHandler<IClientAutoUpdate>(update);
            host.StartListen(Listener.EndPoint = new IPEndPoint(IPAddress.Loopback, port));
            Console.WriteLine("Processor stand-in listening on 127.0.0.1:{0}", port);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>"--client-folder X" for the setting ClientFolder, else the setting itself.</summary>
        static string Option(string[] args, string setting)
        {
            string name = "-" + string.Concat(setting.Select(c => char.IsUpper(c) ? "-" + char.ToLower(c) : c.ToString()));
            int i = Array.IndexOf(args, name);
            string value = i >= 0 && i + 1 < args.Length ? args[i + 1] : ConfigurationManager.AppSettings[setting];
            return string.IsNullOrEmpty(value) ? null : value;
        }
    }
}

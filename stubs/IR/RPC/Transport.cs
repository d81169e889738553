// Stand-in for the maker's RPC library (IR.RPC): a real RPC over TCP on the framework's .NET Remoting. A
// server publishes one RPCHost, through which clients reach its default handlers and have per-client objects
// made; objects that derive from MarshalByRefObject reach the client as proxies, [Serializable] types travel
// by value, and a handler a client adds to a remote event is called back through the client's own channel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Threading;

namespace IR.RPC
{
    [Serializable]
    public class RPCException : Exception
    {
        public RPCException(string message) : base(message) { }
        public RPCException(string message, Exception inner) : base(message, inner) { }
        protected RPCException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>The server can't be reached: the connection is lost or was never made.</summary>
    [Serializable]
    public class NoRPCConnectionException : RPCException
    {
        public NoRPCConnectionException(string message, Exception inner) : base(message, inner) { }
        protected NoRPCConnectionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>The server refuses the client's version.</summary>
    [Serializable]
    public class IncorrectClientVersionException : RPCException
    {
        public IncorrectClientVersionException(string message) : base(message) { }
        protected IncorrectClientVersionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    public class ConnectionClosedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The object a server publishes under Uri: its default handlers by interface name, and the
    /// factories that make an object for each client that asks.
    /// </summary>
    public sealed class RPCHost : MarshalByRefObject
    {
        internal const string Uri = "IR.RPC.Host";

        internal readonly Dictionary<string, object> Handlers = new Dictionary<string, object>();
        internal readonly Dictionary<string, Func<object, object[], object>> Factories = new Dictionary<string, Func<object, object[], object>>();

        public object GetDefaultHandler(string interfaceName)
        {
            lock (Handlers)
            {
                object handler;
                if (!Handlers.TryGetValue(interfaceName, out handler))
                    throw new RPCException("The server publishes no " + interfaceName + ".");
                return handler;
            }
        }

        public object CreateClient(string interfaceName, object[] factoryArgs)
        {
            Func<object, object[], object> factory;
            lock (Handlers)
            {
                if (!Factories.TryGetValue(interfaceName, out factory))
                    throw new RPCException("The server makes no " + interfaceName + ".");
            }
            return factory(this, factoryArgs);
        }

        public bool Ping()
        {
            return true;
        }
    }

    /// <summary>The TCP channels of this process; every one carries the event relay sink.</summary>
    internal static class Channels
    {
        private static bool s_clientRegistered;

        static Channels()
        {
            // Published objects live until they are released, not for a lease. A zero lease means that
            // on .NET, but Mono expires it at once, so the lease is one that doesn't run out.
            LifetimeServices.LeaseTime = TimeSpan.FromDays(36500);
        }

        internal static void Register(string name, IPAddress address, int port)
        {
            var props = new Hashtable();
            props["name"] = name;
            props["port"] = port;
            props["bindTo"] = address.ToString();
            // A server on all addresses serves the clients of this machine (the update service).
            props["machineName"] = IPAddress.Any.Equals(address) ? IPAddress.Loopback.ToString() : address.ToString();
            var client = new RelaySinkProvider { Next = new BinaryClientFormatterSinkProvider() };
            var server = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
            ChannelServices.RegisterChannel(new TcpChannel(props, client, server), false);
        }

        /// <summary>
        /// The client's channel listens for the server's calls back on the address that reached
        /// the server first.
        /// </summary>
        internal static void EnsureClient(IPAddress localAddress)
        {
            lock (typeof(Channels))
            {
                if (s_clientRegistered)
                    return;
                Register("IR.RPC.Client", localAddress, 0);
                s_clientRegistered = true;
            }
        }

        internal static void RegisterServer(IPEndPoint endPoint)
        {
            lock (typeof(Channels))
            {
                Register("IR.RPC.Server:" + endPoint.Port, endPoint.Address, endPoint.Port);
            }
        }
    }

    /// <summary>Puts the relay sink before the formatter in a channel's client chain.</summary>
    internal class RelaySinkProvider : IClientChannelSinkProvider
    {
        public IClientChannelSinkProvider Next { get; set; }

        public IClientChannelSink CreateSink(IChannelSender channel, string url, object remoteChannelData)
        {
            return new RelaySink((IMessageSink)Next.CreateSink(channel, url, remoteChannelData));
        }
    }

    /// <summary>
    /// Hands every handler on as an EventRelay (the server can't load the client's types), and reports a lost
    /// server as NoRPCConnectionException.
    /// </summary>
    internal class RelaySink : IMessageSink, IClientChannelSink
    {
        private readonly IMessageSink m_next;

        internal RelaySink(IMessageSink next)
        {
            m_next = next;
        }

        public IMessageSink NextSink { get { return m_next; } }

        public IMessage SyncProcessMessage(IMessage msg)
        {
            var call = msg as IMethodCallMessage;
            if (call != null && call.Args.Any(a => a is Delegate))
            {
                var wrapper = new MethodCallMessageWrapper(call);
                object[] args = call.Args;
                bool removing = call.MethodName.StartsWith("remove_");
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i] is Delegate)
                        args[i] = EventRelay.For((Delegate)args[i], removing);
                }
                wrapper.Args = args;
                msg = wrapper;
            }
            IMessage reply = m_next.SyncProcessMessage(msg);
            var ret = reply as IMethodReturnMessage;
            if (call != null && ret != null && (ret.Exception is SocketException || ret.Exception is IOException))
                return new ReturnMessage(new NoRPCConnectionException(ret.Exception.Message, ret.Exception), call);
            return reply;
        }

        public IMessageCtrl AsyncProcessMessage(IMessage msg, IMessageSink replySink)
        {
            return m_next.AsyncProcessMessage(msg, replySink);
        }

        public IClientChannelSink NextChannelSink { get { return (IClientChannelSink)m_next; } }

        public IDictionary Properties { get { return null; } }

        public void ProcessMessage(IMessage msg, ITransportHeaders requestHeaders, Stream requestStream, out ITransportHeaders responseHeaders, out Stream responseStream)
        {
            throw new NotSupportedException();
        }

        public void AsyncProcessRequest(IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream)
        {
            throw new NotSupportedException();
        }

        public void AsyncProcessResponse(IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream)
        {
            throw new NotSupportedException();
        }

        public Stream GetRequestStream(IMessage msg, ITransportHeaders headers)
        {
            return null;
        }
    }

    /// <summary>
    /// Stands on the client for a handler of a remote event: the server calls Raise through the
    /// client's channel, and Raise calls the handler.
    /// </summary>
    public class EventRelay : MarshalByRefObject
    {
        private static readonly Dictionary<Delegate, Delegate> s_relays = new Dictionary<Delegate, Delegate>();
        private readonly Delegate m_handler;

        private EventRelay(Delegate handler)
        {
            m_handler = handler;
        }

        public void Raise(object sender, EventArgs e)
        {
            m_handler.DynamicInvoke(sender, e);
        }

        /// <summary>
        /// The relay of a handler, the same one each time until it is removed; a handler whose
        /// type doesn't take (sender, EventArgs) is passed on as it is.
        /// </summary>
        internal static Delegate For(Delegate handler, bool removing)
        {
            lock (s_relays)
            {
                Delegate relay;
                if (!s_relays.TryGetValue(handler, out relay))
                {
                    relay = Delegate.CreateDelegate(handler.GetType(), new EventRelay(handler), typeof(EventRelay).GetMethod("Raise"), false);
                    if (relay == null)
                        return handler;
                    s_relays[handler] = relay;
                }
                if (removing)
                    s_relays.Remove(handler);
                return relay;
            }
        }
    }

    /// <summary>A client's connection to one server.</summary>
    public class ClientRPCConnection
    {
        private const int PingIntervalMS = 1000;
        private RPCHost m_host;
        private Timer m_pingTimer;
        private volatile bool m_connected;

        public event EventHandler<ConnectionClosedEventArgs> Disconnected;

        public EndPoint RemoteEndPoint { get; private set; }

        public bool IsConnected { get { return m_connected; } }

        /// <summary>Throws a SocketException when nothing listens at the endpoint.</summary>
        public void Connect(EndPoint endPoint)
        {
            string host;
            int port;
            var ip = endPoint as IPEndPoint;
            if (ip != null)
            {
                host = ip.Address.ToString();
                port = ip.Port;
            }
            else
            {
                var dns = (DnsEndPoint)endPoint;
                host = dns.Host;
                port = dns.Port;
            }
            IPAddress localAddress;
            using (var probe = new TcpClient())
            {
                probe.Connect(host, port);
                localAddress = ((IPEndPoint)probe.Client.LocalEndPoint).Address;
            }
            Channels.EnsureClient(localAddress);
            m_host = (RPCHost)Activator.GetObject(typeof(RPCHost), string.Format("tcp://{0}:{1}/{2}", host, port, RPCHost.Uri));
            m_host.Ping();
            RemoteEndPoint = endPoint;
            m_connected = true;
            m_pingTimer = new Timer(Ping, null, PingIntervalMS, PingIntervalMS);
        }

        public T GetDefaultHandler<T>()
        {
            return (T)Host.GetDefaultHandler(typeof(T).FullName);
        }

        /// <summary>An object of its own for this client, made by the server's factory for T.</summary>
        public T CreateClient<T>(params object[] factoryArgs)
        {
            return (T)Host.CreateClient(typeof(T).FullName, factoryArgs);
        }

        /// <summary>Ends the connection; one that was open raises Disconnected, as a lost one does.</summary>
        public void Close()
        {
            bool wasConnected = m_connected;
            m_connected = false;
            if (m_pingTimer != null)
                m_pingTimer.Dispose();
            var handler = Disconnected;
            if (wasConnected && handler != null)
                handler(this, new ConnectionClosedEventArgs());
        }

        private RPCHost Host
        {
            get
            {
                if (m_host == null)
                    throw new NoRPCConnectionException("Not connected.", null);
                return m_host;
            }
        }

        private void Ping(object state)
        {
            try
            {
                m_host.Ping();
            }
            catch (Exception)
            {
                if (m_connected)
                    Close();
            }
        }
    }

    /// <summary>The listening side: publishes an RPCHost on an endpoint.</summary>
    public class ServerHost
    {
        private readonly RPCHost m_host = new RPCHost();

        /// <summary>Registers the factory that makes an object for each client asking for T.</summary>
        public bool RegisterSingletonClient<T>(Func<object, object[], T> factory) where T : class
        {
            lock (m_host.Handlers)
            {
                if (m_host.Factories.ContainsKey(typeof(T).FullName))
                    return false;
                m_host.Factories[typeof(T).FullName] = (context, args) => factory(context, args);
                return true;
            }
        }

        /// <summary>Publishes the object every client gets for T.</summary>
        public bool RegisterDefaultHandler<T>(T handler) where T : class
        {
            lock (m_host.Handlers)
            {
                if (m_host.Handlers.ContainsKey(typeof(T).FullName))
                    return false;
                m_host.Handlers[typeof(T).FullName] = handler;
                return true;
            }
        }

        public void StartListen(IPEndPoint endPoint)
        {
            Channels.RegisterServer(endPoint);
            RemotingServices.Marshal(m_host, RPCHost.Uri);
        }
    }

    /// <summary>Connections a service opens to other servers for its own calls.</summary>
    public class UpdateChannel
    {
        private readonly List<ClientRPCConnection> m_connections = new List<ClientRPCConnection>();

        public void RegisterServiceProxy(string host, int port)
        {
            var connection = new ClientRPCConnection();
            IPAddress address;
            connection.Connect(IPAddress.TryParse(host, out address) ? (EndPoint)new IPEndPoint(address, port) : new DnsEndPoint(host, port));
            m_connections.Add(connection);
        }

        /// <summary>The default handler for T of the server registered last.</summary>
        public T CreateServiceProxy<T>()
        {
            return m_connections.Last().GetDefaultHandler<T>();
        }

        public void CloseAll()
        {
            foreach (var connection in m_connections)
                connection.Close();
            m_connections.Clear();
        }
    }
}

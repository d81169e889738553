// Stand-in for the maker's RPC library (IR.RPC): the marker types the RPC interfaces of 002 carry.
using System;

namespace IR.RPC
{
    /// <summary>Base of every interface a client reaches through the RPC connection.</summary>
    public interface IRemoteGlobalInterface
    {
    }

    /// <summary>Marks a remote object whose events reach the client.</summary>
    public interface IEventGenerator
    {
    }

    /// <summary>Marks a remote callback that may be called less often than its events occur.</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    public class ThrottledAttribute : Attribute
    {
    }
}

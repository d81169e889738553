// Stand-in for the maker's RPC library (IR.RPC): releasing a remote object.
using System;
using System.Runtime.Remoting;

namespace IR.RPC
{
    public static class Util
    {
        /// <summary>
        /// Ends the object's publication when it was published here; a proxy or a plain object is
        /// left as it is. A null is ignored.
        /// </summary>
        public static void ReleaseRemoteObject(object obj)
        {
            var local = obj as MarshalByRefObject;
            if (local != null && !RemotingServices.IsTransparentProxy(local))
                RemotingServices.Disconnect(local);
        }
    }
}

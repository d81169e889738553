/*
 * Carries a connection change to event handlers: the affected instance ID, whether it is
 * connected, its endpoint and state, and optionally a map of per-instance flags. Each property is
 * a plain get/set over a private field, so handlers see exactly what the raiser assigned; nothing
 * is validated or derived.
 */
using System;
using System.Collections.Generic;
using IXLAVO.Skytunnel.Common.Messages;

namespace IXLAVO.Skytunnel.SDK
{
    public class ConnectionStateChangedEventArgs : EventArgs
    {
        public ConnectionStateChangedEventArgs()
        {
        }

        private Guid _id;
        private bool _isConnected;
        private string? _endPoint;
        private ConnectionStates _state;

        private Dictionary<SkyTunnelInstanceInfo, bool>? _skytunnelInstanceConnections;

        public Guid SkyTunnelInstanceId
        {
            get { return _id; }
            set { _id = value; }
        }

        public bool IsConnected
        {
            get { return _isConnected; }
            set { _isConnected = value; }
        }

        public string? EndPoint
        {
            get { return _endPoint; }
            set { _endPoint = value; }
        }

        public ConnectionStates State
        {
            get { return _state; }
            set { _state = value; }
        }


        /// <summary>
        /// Null unless the raiser assigns a dictionary; the getter returns the stored object
        /// itself, so a handler keeping it sees later changes made to it.
        /// </summary>
        public Dictionary<SkyTunnelInstanceInfo, bool>? SkytunnelInstanceConnections
        {
            get { return _skytunnelInstanceConnections; }
            set { _skytunnelInstanceConnections = value; }
        }
    }
}

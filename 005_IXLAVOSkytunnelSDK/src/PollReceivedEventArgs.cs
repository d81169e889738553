/*
 * Describes one poll received from a device for event handlers: when it arrived, the device serial
 * number, whether its comms task is online, the remote endpoint and which link carried it.
 */
using System;
using System.Security.Cryptography;
using IXLAVO.Skytunnel.Common;

namespace IXLAVO.Skytunnel.SDK
{
    public class PollReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Values are set explicitly, so they stay stable if members are reordered; Unknown is 0
        /// and is therefore also CommsPath's value until it is assigned.
        /// </summary>
        public enum DeviceCommsPath
        {
            Unknown = 0,
            Ethernet = 1,
            GSM1 = 2,
            GSM2 = 3,
            Wifi = 4,
        }

        private DateTimeOffset _pollReceived;
        private string? _serialNumber;
        private bool _commsTaskOnline;
        private string? _remoteEndpoint;
        private DeviceCommsPath _commsPath;

        public PollReceivedEventArgs()
        {
        }

        /// <summary>
        /// Holds default(DateTimeOffset) until the raiser assigns the arrival time.
        /// </summary>
        public DateTimeOffset PollReceived
        {
            get { return _pollReceived; }
            set { _pollReceived = value; }
        }

        public string? SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        public bool CommsTaskOnline
        {
            get { return _commsTaskOnline; }
            set { _commsTaskOnline = value; }
        }
       
        public string? RemoteEndpoint
        {
            get { return _remoteEndpoint; }
            set { _remoteEndpoint = value; }
        }

        public DeviceCommsPath CommsPath
        {
            get { return _commsPath; }
            set { _commsPath = value; }
        }
    }
}

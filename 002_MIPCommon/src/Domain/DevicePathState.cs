/*
 * Records the last known online state of one path of a device in the DevicePathState table: device
 * GUID, path, comms path, enabled flag, state, timestamp, remote address and receiver id. The full
 * constructor turns runtime values into storable columns. It clamps the timestamp, splits the
 * endpoint into an address string and a port, and keeps the receiver id as a signed int.
 * GetEndPoint rebuilds an IPEndPoint from the stored address and port.
 */
using System;
using MIPCommon.STUMessages.IPFast;
using System.Net;
using NHibernate.Mapping.Attributes;
using System.Data.SqlTypes;

namespace MIPCommon.Domain
{
    [Serializable]
    [Class(Table="DevicePathState")]
    public class DevicePathState : BaseUIDomainObject
    {
        public DevicePathState()
            : base()
        {
        }

        public DevicePathState(Guid device,
                               IPFastMessage.Path path,
                               bool enabled,
                               EPathOnlineState state,
                               DateTime timestamp,
                               EndPoint remoteEndPoint,
                               uint rxID,
                               IPFastMessage.Path commsPath)
            : this()
        {
            this.DeviceID = device;
            this.Enabled = enabled;
            this.Path = path;
            this.CommsPath = commsPath;
            this.State = state;
            // Values below the earliest SQL Server datetime are raised to it, so DateTime.MinValue
            // passed in is stored as SqlDateTime.MinValue instead of being rejected by the
            // database.
            this.StateLastKnownAt = (timestamp <= SqlDateTime.MinValue.Value ? SqlDateTime.MinValue.Value : timestamp);
            // Only IPEndPoint is accepted. Any other EndPoint type throws InvalidCastException,
            // and a null endpoint throws on the next line.
            IPEndPoint ip = (IPEndPoint)remoteEndPoint;
            this.IPAddress = ip.Address.ToString();
            this.Port = ip.Port;
            this.RxId = rxID;

        }

        /// <summary>
        /// The Device ID.
        /// </summary>
        [Property]
        public virtual Guid DeviceID { get; set; }


        /// <summary>
        /// Whether the path is enabled.
        /// </summary>
        [Property]
        public virtual bool Enabled { get; set; }


        /// <summary>
        /// Indicates a path, from the full set of paths visible to the device.
        /// </summary>
        [Property]
        public virtual IPFastMessage.Path Path { get; set; }


        [Property]
        public virtual IPFastMessage.Path CommsPath { get; set; }


        /// <summary>
        /// Indicates the State for the given path.
        /// </summary>
        [Property]
        public virtual EPathOnlineState State { get; set; }

        [Property]
        public virtual DateTime StateLastKnownAt { get; set; }

        [Property]
        public virtual string IPAddress { get; set; }

        [Property]
        public virtual int Port { get; set; }

        [Property]
        public virtual int ReceiverId { get; set; }

        /// <summary>
        /// Not mapped. It converts to and from the stored signed ReceiverId with checked
        /// conversion. A value above int.MaxValue, such as 3000000000, throws OverflowException on
        /// set, and a negative stored ReceiverId throws on get.
        /// </summary>
        public virtual uint RxId
        {
            get { return Convert.ToUInt32(this.ReceiverId); }
            set { this.ReceiverId = Convert.ToInt32(value); }
        }

        public virtual EndPoint GetEndPoint()
        {
            // Parses the string written by the constructor. A null or malformed IPAddress column
            // makes IPAddress.Parse throw.
            return new IPEndPoint(System.Net.IPAddress.Parse(this.IPAddress), this.Port);
        }

    }
}

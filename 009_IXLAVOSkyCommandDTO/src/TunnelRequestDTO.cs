using System;

namespace IXLAVO.SkyCommand.DTO
{
    public class GetOnSkyTunnelRequest
    {
        // I won't be using the primary key for anything other than a name service key for coherency
        // I don't want the id to appear in URLs in case someone without authorization scrapes an ID and tries to access it.
        public Guid DeviceID { get; set; }
        /// <summary>
        /// This is the session limit in milliseconds.
        /// </summary>
        public int MaxSessionDurationMS { get; set; }

    }

    public class GetOffSkyTunnelRequest
    {
        // I won't be using the primary key for anything other than a name service key for coherency
        // I don't want the id to appear in URLs in case someone without authorization scrapes an ID and tries to access it.
        public Guid DeviceID { get; set; }
    }


}

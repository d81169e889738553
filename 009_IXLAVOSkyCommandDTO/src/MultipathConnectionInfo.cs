/*
 * Snapshot of one connection session: its IDs, user and station names, remote end point, start and
 * last-receive times held as preformatted strings, and transmit and receive counters held as
 * 64-bit longs.
 */
using System;

namespace IXLAVO.SkyCommand.DTO
{
    public class MultipathConnectionInfo
    {
        public Guid SessionID { get; set; }
        public Guid CentralStationID { get; set; }

        public String UserName { get; set; }

        public String CentralStationName { get; set; }

        public String RemoteEndPoint { get; set; }

        public String TimeStarted { get; set; }

        public String TimeLastReceived { get; set; }

        public long TxCount { get; set; }

        public long RxCount { get; set; }

        public bool IsCurrentSkyCommandConnection { get; set; }
    }
}

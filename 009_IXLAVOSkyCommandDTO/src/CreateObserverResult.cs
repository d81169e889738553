/*
 * Reply to observer creation, carrying its ID, a starting Sequence number and a Timestamp.
 */
using System;

namespace IXLAVO.SkyCommand.DTO
{
    public class CreateObserverResult
    {
        public Guid ID { get; set; }

        public int Sequence { get; set; }

        public DateTime Timestamp { get; set; }
    }
}

/*
 * Polling request pairing an observer Guid with a Sequence number, the same pair of values a
 * CreateObserverResult carries.
 */
using System;

namespace IXLAVO.SkyCommand.DTO
{
    public class LongPollDataRequest
    {
        public Guid ID { get; set; }

        public int Sequence { get; set; }        
    }
}

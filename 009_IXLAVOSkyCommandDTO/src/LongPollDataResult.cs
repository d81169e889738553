/*
 * Poll reply holding an ID, the highest sequence number, a count and a list of events. The
 * constructor starts Data empty rather than null, and Count is a separate field that nothing here
 * ties to Data.Count.
 */
using System;
using System.Collections.Generic;

namespace IXLAVO.SkyCommand.DTO
{
    public class LongPollDataResult
    {
        public Guid ID { get; set; }

        public int MaxSequence { get; set; }

        public int Count { get; set; }

        public List<LongPollEventData> Data { get; set; }

        public LongPollDataResult()
        {
            Data = new List<LongPollEventData>();
        }
    }       
}

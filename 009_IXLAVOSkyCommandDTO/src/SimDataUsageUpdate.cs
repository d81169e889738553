/*
 * Data usage figures for each SIM, in bytes held as 64-bit longs, with a timestamp. The request
 * groups them under one processor ID, and its list starts null.
 */
using System;
using System.Collections.Generic;

namespace IXLAVO.SkyCommand.DTO
{
    public class SimDataUsageUpdate
    {
        public String SimSerialNumber { get; set; }

        public long LastMonthUsedBytes { get; set; }

        public long UsedBytes { get; set; }

        public long AllowedBytes { get; set; }
              
        public DateTime TimeStamp { get; set; }
    }

    public class SimDataUsageUpdateRequest
    {
        public Guid ProcessorID { get; set; }
        public List<SimDataUsageUpdate> SIMDataUsages { get; set; }
    }
}

/*
 * A billing code with its monthly cost and data allowance, plus a list of polling profiles, each
 * giving timing and retry defaults for one path.
 */
using System;
using System.Collections.Generic;

namespace IXLAVO.SkyCommand.DTO
{
    public class MIPBillingCode
    {
        public Guid ID { get; set; }

        public String Name { get; set; }

        public String Code { get; set; }

        public decimal MonthlyCost { get; set; }

        public String Comment { get; set; }

        public long DataAllowanceBytes { get; set; }

        public List<MIPPollingProfile> Paths { get; set; } = new List<MIPPollingProfile>();
    }

    public class MIPPollingProfile
    {
        /// <summary>
        /// Explicit values 0 to 3 keep each path's number fixed even if members are reordered;
        /// Ethernet, being 0, is the default Path.
        /// </summary>
        public enum Paths
        {
            Ethernet = 0,
            SIM1 = 1,
            SIM2 = 2,
            SkyTunnel = 3
        }

        public Paths Path { get; set; }

        public bool Available { get; set; } = true;

        public int PollRate { get; set; } = 90;

        public int PathAlarmTime { get; set; } = 180;

        public int AckTime { get; set; } = 5;

        public int PollTime { get; set; } = 5;

        public int AckCount { get; set; } = 3;

        public int MaxRetry { get; set; } = 3;

        public bool Requried { get; set; }
    }
}

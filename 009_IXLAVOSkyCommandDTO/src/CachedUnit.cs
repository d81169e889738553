/*
 * Cached billing and activation settings shared by central-station and dealer units. CachedCS and
 * CachedDealer add no members and only distinguish the kind of unit.
 */
using System;

namespace IXLAVO.SkyCommand.DTO
{
    public abstract class CachedUnit
    {
        public Guid ID { get; set; }
        public string Name { get; set; }

        public BillingMode BillingMode { get; set; }
        public Region Region { get; set; }
        public PaymentMode PaymentMode { get; set; }
        public ActivationStatus ActivationStatus { get; set; }
    }

    public class CachedCS : CachedUnit { }
    public class CachedDealer : CachedUnit { }
}

/*
 * Cached business record holding its default time zone ID and the units it owns; the list starts
 * empty.
 */
using System;
using System.Collections.Generic;

namespace IXLAVO.SkyCommand.DTO
{
    public class CachedBusiness
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        public string DefaultTimeZoneId { get; set; }

        public List<CachedUnit> Units { get; set; } = new List<CachedUnit>();
    }
}

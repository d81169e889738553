/*
 * Central station record carrying its ID, name, forced test-mode flag and connection
 * specification.
 */
using System;

namespace IXLAVO.SkyCommand.DTO
{
    public class CentralStationDTO
    {
        public Guid ID { get; set; }
        public string Name { get; set; }

        /// <summary>client is forced into test mode</summary>
        public Boolean TestSkyCommandOnly { get; set; }

        public CSConnectionSpecification ConSpec { get; set; }
    }
}

using System;
using System.Collections.Generic;

namespace IXLAVO.SkyCommand.DTO
{
    /// <summary>
    /// Information about an entity - doors / areas / locks / alarms etc. 
    /// this list would be angular's lightweight graph list element 
    /// </summary>
    public class EntityInfo
    {
        /// <summary>
        /// RIO Index calculated with weird equation i came up with that is in RLSkyTunnel or PCSP 
        /// By the way, Integriti = -1 
        /// </summary>
        public int EntityControlIndex { get; set; } = -1;

        /// <summary>
        /// Negative indexes, including the default -1, are shown as an empty string so the UI
        /// displays no index.
        /// </summary>
        public string EntityControlIndexStr
        {
            get { return EntityControlIndex < 0 ? "" : EntityControlIndex.ToString(); }
        }

        /// <summary>
        /// Entity GUID - getting really lazy with string.guid() vs guid type declaration here... GUID are strings right?~~~
        /// </summary>
        public string DeviceID { get; set; }
        /// <summary>
        /// Entity GUID stored as a string, like DeviceID.
        /// </summary>
        public string EntityID { get; set; }

        public string ImageURL { get; set; }

        public string Name { get; set; }
        public string Notes { get; set; }
        public string StatusText { get; set; }
        public List<EntityControlOption> Commands { get; set; }
        public EntityTypes EntityType { get; set; }

        /// <summary>
        /// The order from configuration file 
        /// </summary>
        public int Position { get; set; }

        /// <summary>
        /// Commands starts as an empty list so callers can add to it without a null check.
        /// </summary>
        public EntityInfo()
        {
            Commands = new List<EntityControlOption>();
            Position = 0;
        }
    }
}

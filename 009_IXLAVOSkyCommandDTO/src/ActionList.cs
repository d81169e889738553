/*
 * Groups the configured actions of one device, identified by DeviceID.
 */
using System.Collections.Generic;

namespace IXLAVO.SkyCommand.DTO
{
    public class ActionList
    {
        public string DeviceID { get; set; }
        public List<ActionDTO> Actions { get; set; }
    }
}

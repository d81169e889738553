/*
 * Names, by its Guid, the observer a caller wants removed.
 */
using System;

namespace IXLAVO.SkyCommand.DTO
{
    public class DestroyObserverRequest
    {
        public Guid ID { get; set; }        
    }
}

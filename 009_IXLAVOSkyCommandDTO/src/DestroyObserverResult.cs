/*
 * Carries the Guid of the observer in a destroy reply.
 */
using System;

namespace IXLAVO.SkyCommand.DTO
{
    public class DestroyObserverResult
    {
        public Guid ID { get; set; }
    }
}

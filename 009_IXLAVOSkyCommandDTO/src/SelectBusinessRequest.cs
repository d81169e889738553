/*
 * Carries the Guid of the business a caller chooses.
 */
using System;

namespace IXLAVO.SkyCommand.DTO
{
    public class SelectBusinessRequest
    {
        public Guid BusinessID { get; set; }        
    }
}

using System;

namespace IXLAVO.SkyCommand.DTO
{
    /// <summary>Used by CS to identify the feature plan that a device is claiming; SkyMon stores the plan so that users can't fraudulently claim higher feature levels.</summary>
    public class BillingPlanInfo
    {
        public Guid CentralStationID { get; set; }

        ///<summary>used by the CS to identify the plan.. live in the CS plan table in the CS web portal as a plan code.</summary>
        public string BillingCode { get; set; }

        /// <summary>Descriptive or name of the plan, e.g. "Premium". You can leave this empty generally, it is used when a billing code is not recognised to provide a descriptive name to the sitebug emails.</summary>
        public string PlanName { get; set; }
    }

}

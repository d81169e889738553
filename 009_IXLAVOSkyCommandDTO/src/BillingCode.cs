using System;

namespace IXLAVO.SkyCommand.DTO
{
    /// <summary>Used by CS to identify the feature set that a device is claiming; SkyMon stores the feature set so that users can't fraudulently claim higher feature levels.</summary>
    public class BillingCodeDTO
    {
        ///<summary>used by the CS to identify the feature set.. live in the CS plan table in the CS web portal as a plan code.</summary>
        public string BillingCode { get; set; }
        public string PlanName { get; set; }
        public string InclusionsStr { get; set; }
    }

    public static class BillingStatus
    {
        /// <summary>
        /// The rules apply in order. A forced status wins first; then disabled accounts enable
        /// everything; otherwise the activation status decides.
        /// </summary>
        public static bool PaidFunctionalityEnabled(ActivationStatus status, PaymentMode mode)
        {
            if (status == ActivationStatus.ForceAlwaysActive)
                return true;
            else if (status == ActivationStatus.ForceAlwaysDisabled)
                return false;
            else if (mode == PaymentMode.AccountsDisabled)
                return true;

            return IsActiveStatus(status);
        }

        public static Boolean IsActiveStatus(ActivationStatus status)
        {
            // ForceAlwaysActive is also accepted here, so direct callers of this method agree with
            // PaidFunctionalityEnabled.
            return status == ActivationStatus.Okay || status == ActivationStatus.Warning || status == ActivationStatus.ForceAlwaysActive;
        }
    }
}

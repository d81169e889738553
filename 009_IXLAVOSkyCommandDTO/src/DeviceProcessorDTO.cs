using System.Collections.Generic;

namespace IXLAVO.SkyCommand.DTO
{
    /// <summary>
    /// Processor settings that SkyCommand can edit; IsChanged compares two of these to decide
    /// whether anything differs.
    /// </summary>
    public class DeviceProcessorFields
    {
        /// <summary>
        /// Timezone string of after sales config stored in modem, 
        /// </summary>
        public string TimeZone { get; set; }

        /// <summary>
        /// Used for central forwarding units. Disables the local contact-id event out so events don't go localy/
        /// instead just in skytunnel  
        /// </summary>
        public bool DisablePABXDetection { get; set; }

        /// <summary>
        /// Deprecated. What type of CS receiver to forward things to 
        /// </summary>
        public MIPPanelConnectionTypes PanelConnectionType { get; set; }

        /// <summary>
        /// Deprecated 
        /// </summary>
        public MIPReportingFormats ReportingFormat { get; set; }

        /// <summary>
        /// Which SIM (Telco) should be used for sky tunnel comms, defualt to automatic to figure out 
        /// which one is best at any point in time 
        /// </summary>
        public ESingleSimSelection PreferredSingleSim { get; set; }

        /// <summary>
        /// Lis of selectable inputs for contact id inputs 
        /// </summary>
        public List<DeviceInput> Inputs { get; set; } = new List<DeviceInput>();

        /// <summary>
        /// Expects processorDetails to be non-null, with an Inputs list at least as long as this
        /// one and non-null input names, otherwise it throws.
        /// </summary>
        public bool IsChanged(DeviceProcessorFields processorDetails)
        {
            if (TimeZone != processorDetails.TimeZone)
                return true;

            if (DisablePABXDetection != processorDetails.DisablePABXDetection)
                return true;

            if (PanelConnectionType != processorDetails.PanelConnectionType)
                return true;

            if (ReportingFormat != processorDetails.ReportingFormat)
                return true;

            if (PreferredSingleSim != processorDetails.PreferredSingleSim)
                return true;

            // Only indexes present in this list are compared, so extra inputs on the other side
            // never count as a change.
            for (int i = 0; i < Inputs.Count; i++)
            {
                // Names are compared ignoring case, so renaming "Door" to "DOOR" is not treated as
                // a change.
                if (Inputs[i].InputName.ToLower() != processorDetails.Inputs[i].InputName.ToLower())
                    return true;

                if (Inputs[i].Enabled != processorDetails.Inputs[i].Enabled)
                    return true;

                if (Inputs[i].SealAlarmOnly != processorDetails.Inputs[i].SealAlarmOnly)
                    return true;

                if (Inputs[i].SwapSealAlarm != processorDetails.Inputs[i].SwapSealAlarm)
                    return true;
            }
          
            // All fields and every compared input matched.
            return false;
        }
    }

    /// <summary>
    /// One contact id input row as held in DeviceProcessorFields.Inputs.
    /// </summary>
    public class DeviceInput
    {
        /// <summary>
        /// Input Name used for cid 
        /// </summary>
        public string InputName { get; set; }

        /// <summary>
        /// is it Enabled
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Swaps the Seal and alarm signals 
        /// </summary>
        public bool SwapSealAlarm { get; set; }

        /// <summary>
        /// Treats the alarm as the seal. Seals clear after disarm, this makes it so alarm on input doesn't react to arming events 
        /// </summary>
        public bool SealAlarmOnly { get; set; }
    }
}

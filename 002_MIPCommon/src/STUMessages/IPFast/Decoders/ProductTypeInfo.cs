/*
 * Answers per-model capability questions for IPFast product types and builds the default list of
 * 48 STU inputs for a model. Each capability method is its own switch on the product type, so a
 * type not listed falls to the default branch. That branch is false for most checks, true for
 * remote control and zero for the zone count. GetDefaultSTUInputs first creates 48 disabled,
 * generically named inputs, then passes the list to one of two private naming helpers chosen by
 * product type. It then applies per-model or per-STU overrides to the Enabled flags. The helpers
 * index the list directly and rely on it already holding 48 entries.
 */
namespace MIPCommon.STUMessages.IPFast.Decoders
{
 using MIPCommon.SharedTypes;
 using System;
 using System.Collections.Generic;

    public static class ProductTypeInfo
    {
        /// <summary>
        /// True for Serial, OmniLink, ELink and GLink; Premier and T4000 are not included, so this
        /// set is neither inside nor around the HasDiallerCapture set.
        /// </summary>
        public static bool HasSecuritel(IPFastMessage.ProductType productType)
        {
            switch(productType)
            {
                case IPFastMessage.ProductType.Serial:
                case IPFastMessage.ProductType.OmniLink:
                case IPFastMessage.ProductType.ELink:
                case IPFastMessage.ProductType.GLink:
                    return true;

                default:
                    return false;
            }
        }
        /// <summary>
        /// The HasDiallerCapture set minus T4000; T4000 is the only model in
        /// HasDiallerCaptureIRFast, and the two sets together make up HasDiallerCapture.
        /// </summary>
        public static bool HasDiallerCaptureAdemcoFast(IPFastMessage.ProductType productType)
        {
            switch (productType)
            {
                case IPFastMessage.ProductType.Premier:
                case IPFastMessage.ProductType.OmniLink:
                case IPFastMessage.ProductType.ELink:
                case IPFastMessage.ProductType.GLink:
                    return true;

                default:
                    return false;
            }
        }
        /// <summary>
        /// Lists the same five models as HasPSTNLine, but each switch is separate, so editing one
        /// set does not change the other.
        /// </summary>
        public static bool HasDiallerCapture(IPFastMessage.ProductType productType)
        {
            switch (productType)
            {
                case IPFastMessage.ProductType.Premier:
                case IPFastMessage.ProductType.OmniLink:
                case IPFastMessage.ProductType.ELink:
                case IPFastMessage.ProductType.GLink:
                case IPFastMessage.ProductType.T4000:
                    return true;

                default:
                    return false;
            }
        }
        /// <summary>
        /// Programming reaches the panel through the dialler capture, so this is the same model
        /// set as HasDiallerCapture.
        /// </summary>
        public static bool IsProgrammableWithDialler(IPFastMessage.ProductType productType)
        {
            return HasDiallerCapture(productType);
        }
        public static bool HasDiallerCaptureIRFast(IPFastMessage.ProductType productType)
        {
            switch (productType)
            {
                case IPFastMessage.ProductType.T4000:
                    return true;

                default:
                    return false;
            }
        }
        public static bool HasPSTNLine(IPFastMessage.ProductType productType)
        {
            switch (productType)
            {
                case IPFastMessage.ProductType.Premier:
                case IPFastMessage.ProductType.OmniLink:
                case IPFastMessage.ProductType.ELink:
                case IPFastMessage.ProductType.GLink:
                case IPFastMessage.ProductType.T4000:
                    return true;

                default:
                    return false;
            }
        }
        /// <summary>
        /// Only Premier has a PSTN dialler here, while HasPSTNLine also includes the link models
        /// and T4000.
        /// </summary>
        public static bool HasPSTNDialler(IPFastMessage.ProductType productType)
        {
            switch (productType)
            {
                case IPFastMessage.ProductType.Premier:
                    return true;

                default:
                    return false;
            }
        }
        /// <summary>
        /// Serial returns 4 even though HasDiallerCapture is false for it; any model not listed,
        /// such as SkyTunnelDevice, gets 0.
        /// </summary>
        public static int GetZoneCount(IPFastMessage.ProductType productType)
        {
            switch(productType)
            {
                case IPFastMessage.ProductType.Premier:
                    return 10;
                case IPFastMessage.ProductType.OmniLink:
                    return 2;
                case IPFastMessage.ProductType.Serial:
                    return 4;
                case IPFastMessage.ProductType.ELink:
                    return 2;
                case IPFastMessage.ProductType.GLink:
                    return 2;
                case IPFastMessage.ProductType.T4000:
                    return 1;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Battery test, test report and firmware update are each T4000-only in this class.
        /// </summary>
        public static bool HasBatteryTest(IPFastMessage.ProductType productType)
        {
            switch (productType)
            {
                case IPFastMessage.ProductType.T4000:
                    return true;

                default:
                    return false;
            }
        }

        public static bool HasTestReport(IPFastMessage.ProductType productType)
        {
            switch (productType)
            {
                case IPFastMessage.ProductType.T4000:
                    return true;
                    
                default:
                    return false;
            }
        }

        public static bool HasFirmwareUpdate(IPFastMessage.ProductType productType)
        {
            switch (productType)
            {
                case IPFastMessage.ProductType.T4000:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Inverted default: every product type except SkyTunnelDevice gives true, including enum
        /// values that have no case in this switch.
        /// </summary>
        public static bool HasRemoteControl(IPFastMessage.ProductType productType)
        {
            switch (productType)
            {
                case IPFastMessage.ProductType.SkyTunnelDevice:
                    return false;

                default:
                    return true;
            }
        }

        /// <summary>
        /// Same rule as HasRemoteControl, but kept as a separate switch with internal visibility,
        /// so editing one does not change the other.
        /// </summary>
        internal static bool IsRemoteControlSupported(IPFastMessage.ProductType productType)
        {
            switch (productType)
            {
                case IPFastMessage.ProductType.SkyTunnelDevice:
                    return false;

                default:
                    return true;
            }
        }

        
        /// <summary>
        /// When convertLegacy is given, it is attached as the STU of each input. For Premier and
        /// Serial only, its DisablePSTNLineMonitoring and DisableACFail flags then switch off
        /// inputs after the defaults are set. Example for ELink: the helper enables 0, 3, 5, 6, 7,
        /// 15, 17 and 47, then the ELink case turns 39 on and 47 off. That leaves 0, 3, 5, 6, 7,
        /// 15, 17 and 39 enabled.
        /// </summary>
        public static List<MIPCommon.Domain.STUInput> GetDefaultSTUInputs(IPFastMessage.ProductType productType, MIPCommon.Domain.STU convertLegacy = null )
        {
            List<MIPCommon.Domain.STUInput> inputDomainEntities = new List<MIPCommon.Domain.STUInput>();
            // Names are 1-based while InputIndex is 0-based: index 0 is named Input 1 and index 47
            // Input 48. These names remain only for product types that get no helper.
            for (int i = 0; i < 48; i++)
            {
                inputDomainEntities.Add(new MIPCommon.Domain.STUInput()
                {
                    InputIndex = i,
                    Name = "Input " + (i + 1),
                    Enabled = false,
                    STU = convertLegacy
                });
            }

            //Default names/status 
            switch(productType)
            {
                // Premier and Serial use the link-model names; the override runs after the helper
                // so it can clear Enabled flags the helper has just set.
                case IPFastMessage.ProductType.Premier:
                case IPFastMessage.ProductType.Serial:
                    Create_Default_Inputs_E_Link_G_Link_Omni_Link(inputDomainEntities);
                    if(convertLegacy != null)
                    {
                        if (convertLegacy.DisablePSTNLineMonitoring)
                        {
                            // Clears the Enabled flags the helper set on indexes 15 and 17.
                            inputDomainEntities[15].Enabled = false;
                            inputDomainEntities[17].Enabled = false;
                        }
                        if (convertLegacy.DisableACFail)
                        {
                            // Clears the flag the helper set on index 5.
                            inputDomainEntities[5].Enabled = false;
                        }
                        
                    }
                    break;
                case IPFastMessage.ProductType.OmniLink:
                case IPFastMessage.ProductType.ELink:
                case IPFastMessage.ProductType.GLink:
                    Create_Default_Inputs_E_Link_G_Link_Omni_Link(inputDomainEntities);
                    // Index 36 is already disabled by the initial loop, so this keeps it off. 39
                    // becomes the only enabled Dialler Zone input, and the Reserved input at 47 is
                    // turned back off.
                    inputDomainEntities[36].Enabled = false;
                    inputDomainEntities[39].Enabled = true;
                    inputDomainEntities[47].Enabled = false;
                    break;
                // T4000 does not read convertLegacy's disable flags; only the STU link set in the
                // loop carries it.
                case IPFastMessage.ProductType.T4000:
                    Create_Default_Inputs_T4000(inputDomainEntities);
                    break;
            }

            // Product types with no case, such as SkyTunnelDevice, get the 48 generic, disabled
            // inputs.
            return inputDomainEntities;
        }
        /// <summary>
        /// Renames every one of the 48 slots for T4000 but enables only index 12, and also marks
        /// index 0 as SealAlarmOnly. The list needs at least 48 entries, otherwise indexing throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static void Create_Default_Inputs_T4000(List<MIPCommon.Domain.STUInput> inputDomainEntities)
        {
            inputDomainEntities[0].Name = "STU Cover Switch";
            inputDomainEntities[1].Name = "Panel Entered Program Mode";
            inputDomainEntities[2].Name = "Panel Exited Program Mode";
            inputDomainEntities[3].Name = "Setting Changed";
            inputDomainEntities[4].Name = "Mains Fail";
            inputDomainEntities[5].Name = "Action";
            inputDomainEntities[6].Name = "Action";
            inputDomainEntities[7].Name = "Input 8";
            inputDomainEntities[8].Name = "Input 9";
            inputDomainEntities[9].Name = "Input 10";
            inputDomainEntities[10].Name = "Panel Interconnect Alarm 1";
            inputDomainEntities[11].Name = "Panel Interconnect Alarm 1 Restore";
            inputDomainEntities[12].Name = "Panel Interconnect Alarm 2";
            inputDomainEntities[12].Enabled = true;
            inputDomainEntities[13].Name = "Action";
            inputDomainEntities[14].Name = "Input 15";
            inputDomainEntities[15].Name = "PSTN LINE FAULT";
            inputDomainEntities[16].Name = "Input 17";
            inputDomainEntities[17].Name = "PSTN LINE FAULT Restore";
            inputDomainEntities[18].Name = "DIALLER CAPTURE";
            inputDomainEntities[19].Name = "Intruder";
            inputDomainEntities[20].Name = "Technician";
            inputDomainEntities[21].Name = "Programming";
            inputDomainEntities[22].Name = "Emergency";
            inputDomainEntities[23].Name = "Manned";
            inputDomainEntities[24].Name = "Sealed Zone Z01";
            inputDomainEntities[25].Name = "Sealed Zone Z02";
            inputDomainEntities[26].Name = "Sealed Zone Z03";
            inputDomainEntities[27].Name = "Sealed Zone Z04";
            inputDomainEntities[28].Name = "Sealed Zone Z05";
            inputDomainEntities[29].Name = "Sealed Zone Z06";
            inputDomainEntities[30].Name = "Unsealed Zone Z01";
            inputDomainEntities[31].Name = "Unsealed Zone Z02";
            inputDomainEntities[32].Name = "Unsealed Zone Z03";
            inputDomainEntities[33].Name = "Unsealed Zone Z04";
            inputDomainEntities[34].Name = "Unsealed Zone Z05";
            inputDomainEntities[35].Name = "Unsealed Zone Z06";
            inputDomainEntities[36].Name = "Dialler Capture Zone Z01 Communications";
            inputDomainEntities[37].Name = "Dialler Zone Z02 Communications";
            inputDomainEntities[38].Name = "Dialler Zone Z03 Communications";
            inputDomainEntities[39].Name = "Dialler Zone Z04 Communications";
            inputDomainEntities[40].Name = "Dialler Zone Z05 Communications";
            inputDomainEntities[41].Name = "Dialler Zone Z06 Communications";
            inputDomainEntities[42].Name = "Dialler Zone Z07 Communications";
            inputDomainEntities[43].Name = "Dialler Zone Z08 Communications";
            inputDomainEntities[44].Name = "Dialler Zone Z09 Communications";
            inputDomainEntities[45].Name = "Dialler Zone Z10 Communications";
            inputDomainEntities[46].Name = "Dialler Capture Z11 Communications";
            inputDomainEntities[47].Name = "Reserved";
            // Only the T4000 helper sets this flag; the link-model helper leaves SealAlarmOnly
            // untouched.
            inputDomainEntities[0].SealAlarmOnly = true;

        }
        /// <summary>
        /// Shared by Premier, Serial, OmniLink, ELink and GLink. It renames all 48 slots and then
        /// enables indexes 0, 3, 5, 6, 7, 15, 17 and 47, which the caller may adjust afterwards. It
        /// only ever sets Enabled to true, so every other input stays as the caller created it,
        /// which GetDefaultSTUInputs makes disabled.
        /// </summary>
        private static void Create_Default_Inputs_E_Link_G_Link_Omni_Link(List<MIPCommon.Domain.STUInput> inputDomainEntities)
        {
            inputDomainEntities[0].Name = "STU Cover Switch";
            inputDomainEntities[1].Name = "Panel Entered Program Mode";
            inputDomainEntities[2].Name = "Panel Exited Program Mode";
            inputDomainEntities[3].Name = "Setting Changed";
            inputDomainEntities[4].Name = "Ademco Action Code";
            inputDomainEntities[5].Name = "Dialler Capture Disconnection";
            inputDomainEntities[6].Name = "Dialler Capture Ademco Fast Input";
            inputDomainEntities[7].Name = "Dialler Capture Ademco Fast Input 13";
            inputDomainEntities[8].Name = "COMMs Failure Z01";
            inputDomainEntities[9].Name = "COMMs Failure Z02";
            inputDomainEntities[10].Name = "COMMs Failure Z03";
            inputDomainEntities[11].Name = "COMMs Failure Z04";
            inputDomainEntities[12].Name = "COMMs Failure Z05";
            inputDomainEntities[13].Name = "COMMs Failure Z06";
            inputDomainEntities[14].Name = "COMMs Failure Z07";
            inputDomainEntities[15].Name = "COMMs Failure Z08";
            inputDomainEntities[16].Name = "COMMs Failure Z09";
            inputDomainEntities[17].Name = "COMMs Failure Z10";
            inputDomainEntities[18].Name = "COMMs Failure Z11";
            inputDomainEntities[19].Name = "COMMs Failure Z12";
            inputDomainEntities[20].Name = "Intruder";
            inputDomainEntities[21].Name = "Technician";
            inputDomainEntities[22].Name = "Programming";
            inputDomainEntities[23].Name = "Emergency";
            inputDomainEntities[24].Name = "Manned";
            inputDomainEntities[25].Name = "Sealed Zone Z01";
            inputDomainEntities[26].Name = "Sealed Zone Z02";
            inputDomainEntities[27].Name = "Sealed Zone Z03";
            inputDomainEntities[28].Name = "Sealed Zone Z04";
            inputDomainEntities[29].Name = "Sealed Zone Z05";
            inputDomainEntities[30].Name = "Sealed Zone Z06";
            inputDomainEntities[31].Name = "Unsealed Zone Z01";
            inputDomainEntities[32].Name = "Unsealed Zone Z02";
            inputDomainEntities[33].Name = "Unsealed Zone Z03";
            inputDomainEntities[34].Name = "Unsealed Zone Z04";
            inputDomainEntities[35].Name = "Unsealed Zone Z05";
            inputDomainEntities[36].Name = "Unsealed Zone Z06";
            inputDomainEntities[37].Name = "Dialler Zone Z01 Communications";
            inputDomainEntities[38].Name = "Dialler Zone Z02 Communications";
            inputDomainEntities[39].Name = "Dialler Zone Z03 Communications";
            inputDomainEntities[40].Name = "Dialler Zone Z04 Communications";
            inputDomainEntities[41].Name = "Dialler Zone Z05 Communications";
            inputDomainEntities[42].Name = "Dialler Zone Z06 Communications";
            inputDomainEntities[43].Name = "Dialler Zone Z07 Communications";
            inputDomainEntities[44].Name = "Dialler Zone Z08 Communications";
            inputDomainEntities[45].Name = "Dialler Zone Z09 Communications";
            inputDomainEntities[46].Name = "Dialler Zone Z10 Communications";
            inputDomainEntities[47].Name = "Reserved";
            inputDomainEntities[0].Enabled = true;
            inputDomainEntities[3].Enabled = true;
            inputDomainEntities[5].Enabled = true;
            inputDomainEntities[6].Enabled = true;
            inputDomainEntities[7].Enabled = true;
            inputDomainEntities[15].Enabled = true;
            inputDomainEntities[17].Enabled = true;
            inputDomainEntities[47].Enabled = true;
        }
    }
}

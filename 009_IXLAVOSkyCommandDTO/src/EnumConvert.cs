/*
 * Maps between the panel connection enum used in processor settings and the panel comms method
 * enum, in both directions, over the same four pairs: Dialler to DiallerCap, Serial to ConceptHL,
 * and TecomSerial and CSV_IP to their namesakes. The two directions behave differently when a
 * value is not one of those four.
 */
using System;

namespace IXLAVO.SkyCommand.DTO
{
    
    public static class EnumConvert
    {
        /// <summary>
        /// When sending line reports to IDS and InfraTrack, old school requirement to convert SC panel stuff into IDS/ITR panel stuff etc 
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static EPanelCommsMethod ConvertToEPanelCommsMethod(MIPPanelConnectionTypes type)
        {
            // Any value outside the four cases drops out of the switch to the default below.
            switch (type)
            {
                case MIPPanelConnectionTypes.Dialler:
                    return EPanelCommsMethod.DiallerCap;
                case MIPPanelConnectionTypes.Serial:
                    return EPanelCommsMethod.ConceptHL;
                case MIPPanelConnectionTypes.TecomSerial:
                    return EPanelCommsMethod.TecomSerial;
                case MIPPanelConnectionTypes.CSV_IP:
                    return EPanelCommsMethod.CSV_IP;
            }
            // Unmapped connection types become DiallerCap instead of failing, so this direction
            // never throws.
            return EPanelCommsMethod.DiallerCap;
        }


        public static MIPPanelConnectionTypes ConvertToMIPPanelConnectionType(EPanelCommsMethod type)
        {
            switch (type)
            {
                case EPanelCommsMethod.DiallerCap:
                    return MIPPanelConnectionTypes.Dialler;
                case EPanelCommsMethod.ConceptHL:
                    return MIPPanelConnectionTypes.Serial;
                case EPanelCommsMethod.TecomSerial:
                    return MIPPanelConnectionTypes.TecomSerial;
                case EPanelCommsMethod.CSV_IP:
                    return MIPPanelConnectionTypes.CSV_IP;
            }
            // The reverse direction has no default: an unmapped comms method throws, with the
            // value's name as the message.
            throw new NotImplementedException(type.ToString());
        }
    }
}

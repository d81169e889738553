/*
 * Device kinds with explicit values 0 through 21; NoneOrUnknown is zero, so it is the default
 * value.
 */
namespace IXLAVO.Skytunnel.SDK
{
    public enum DeviceTypes
    {
        NoneOrUnknown = 0,
        Premier = 1,
        Serial = 2,
        OmniLink = 3,
        ELink = 4,
        GLink = 5,
        T4000 = 6,
        T4000Lite = 7,
        T4000SAPOL = 8,
        GenericSkyTunnelDevice = 9,
        InceptionController = 10,
        ResEngIGM = 11,
        ResEngHelix = 12,
        IntegritiSC = 13,
        IntegritiAC = 14,
        InfinitiSC = 15,
        InfinitiAC = 16,
        InfinitiSC_Class5 = 17,
        InfinitiAC_Class5 = 18,
        T4000UltraLite = 19,
        T4000X = 20,
        /// <summary>
        /// Each number is written out, so reordering or inserting members leaves existing values
        /// unchanged.
        /// </summary>
        T4000Pro = 21
    }
}

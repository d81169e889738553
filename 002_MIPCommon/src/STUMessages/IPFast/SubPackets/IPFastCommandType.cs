/*
 * Sub-packet command codes; every one of them has bit 0x80 set.
 */
namespace MIPCommon.STUMessages.IPFast.SubPackets
{
    public enum IPFastCommandType
    {
        AlterParameter = 0x81,
        IPFastAlarm = 0x88,
        PanelInfo = 0x89
    }
}

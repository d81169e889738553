/*
 * Wraps a modem data byte array; the setter keeps the array reference it is given.
 */
namespace MIPCommon.STUMessages.Skytunnel
{
    public class SkytunnelModemDataPacket
    {
        byte[] m_data;

        public byte[] Data { get => m_data; set => m_data = value; }
    }
}

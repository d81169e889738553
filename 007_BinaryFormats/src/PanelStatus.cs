/*
 * Represents a 32-bit status word as a 4-byte struct whose only field is an unsigned integer bit
 * set. Each boolean property reads or writes one bit through GetFlag and SetFlag. Each property
 * also carries a Description attribute with readable text for its bit. RawFlags returns the whole
 * word, including bits 22 to 29, which no property maps. Because this is a struct, a property
 * setter changes only the copy it is called on.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace BinaryFormats
{
    /// <summary>
    /// Sequential layout with a packing of 1 and a single uint field gives a 4-byte layout with the
    /// word at offset 0 and no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [LayoutMarker]
    public struct PanelStatus
    {
        /// <summary>
        /// Holds every flag at once. In a default instance all bits are clear, so every property
        /// reads false and RawFlags is 0.
        /// </summary>
        private uint _flags;

        private bool GetFlag(uint mask)
        {
            // Returns true when any bit of the mask is set. Every mask passed here has exactly one
            // bit, so in practice it tests that bit. Example: with _flags 0x5 and mask 0x4, the
            // AND gives 0x4, so the result is true.
            return (_flags & mask) != 0u;
        }

        private void SetFlag(uint mask, bool value)
        {
            // Setting ORs the mask in and clearing ANDs with its complement. Either way the other
            // bits are kept, and repeating the same call changes nothing. Example: clearing mask
            // 0x1 from 0x5 leaves 0x4.
            if (value)
            {
                _flags |= mask;
                // Returning here stops the clear below from undoing the bit just set.
                return;
            }
            _flags &= ~mask;
        }

        [Description("The Vin supply is OK, else has an issue (i.e. not present)")]
        public bool VinSupplyOk { get { return GetFlag(0x00000001); } set { SetFlag(0x00000001, value); } } //(1 << 0)

        [Description("The battery is present")]
        public bool BatteryPresent { get { return GetFlag(0x00000002); } set { SetFlag(0x00000002, value); } } //(1 << 1)

        [Description("The battery supply is OK, else has an issue (i.e. low/no supply)")]
        public bool BatterySupplyOk { get { return GetFlag(0x00000004); } set { SetFlag(0x00000004, value); } } //(1 << 2)

        [Description("The panel is connected via the PABX")]
        public bool PabxConnected { get { return GetFlag(0x00000008); } set { SetFlag(0x00000008, value); } } //(1 << 3)

        [Description("The panel is connected via a serial interface")]
        public bool SerialConnected { get { return GetFlag(0x00000010); } set { SetFlag(0x00000010, value); } } //(1 << 4)

        [Description("The GSM modem is working OK, else has an issue (E.g. not present or faulty)")]
        public bool GsmModemOk { get { return GetFlag(0x00000020); } set { SetFlag(0x00000020, value); } } //(1 << 5)

        [Description("The GSM modem is registered")]
        public bool GsmModemRegistered { get { return GetFlag(0x00000040); } set { SetFlag(0x00000040, value); } } //(1 << 6)

        [Description("The Ethernet interface is OK (i.e. is connected to a network & has an IP address)")]
        public bool EthernetOk { get { return GetFlag(0x00000080); } set { SetFlag(0x00000080, value); } } //(1 << 7)

        [Description("The Ethernet interface is configured to use a static IP address, else DHCP")]
        public bool EthernetStaticIp { get { return GetFlag(0x00000100); } set { SetFlag(0x00000100, value); } } //(1 << 8)

        [Description("Multipath comms via Ethernet is considered OK")]
        public bool MultipathEthernetOk { get { return GetFlag(0x00000200); } set { SetFlag(0x00000200, value); } } //(1 << 9)

        [Description("Multipath comms via GSM is considered OK")]
        public bool MultipathGsmOk { get { return GetFlag(0x00000400); } set { SetFlag(0x00000400, value); } } //(1 << 10)

        [Description("SkyTunnel comms via Ethernet is considered OK")]
        public bool SkyTunnelEthernetOk { get { return GetFlag(0x00000800); } set { SetFlag(0x00000800, value); } } //(1 << 11)

        [Description("SkyTunnel comms via GSM is considered OK")]
        public bool SkyTunnelGsmOk { get { return GetFlag(0x00001000); } set { SetFlag(0x00001000, value); } } //(1 << 12)

        [Description("The FE4000 is requesting the MIP server to terminate communications")]
        public bool ServerRequestsTerminate { get { return GetFlag(0x00002000); } set { SetFlag(0x00002000, value); } } //(1 << 13)

        [Description("The FE4000 is requesting that its GSM modem be reset")]
        public bool ServerRequestsGsmReset { get { return GetFlag(0x00004000); } set { SetFlag(0x00004000, value); } } //(1 << 14)

        [Description("The database has changes that have not been committed to FLASH")]
        public bool DatabaseUnsaved { get { return GetFlag(0x00008000); } set { SetFlag(0x00008000, value); } } //(1 << 15)

        [Description("An SMS message is buffered, ready for the panel to read")]
        public bool SmsBufferedForPanel { get { return GetFlag(0x00010000); } set { SetFlag(0x00010000, value); } } //(1 << 16)

        [Description("An SMS message is buffered, ready for the MIP server to read")]
        public bool SmsBufferedForServer { get { return GetFlag(0x00020000); } set { SetFlag(0x00020000, value); } } //(1 << 17)

        [Description("The database has been defaulted")]
        public bool DatabaseDefaulted { get { return GetFlag(0x00040000); } set { SetFlag(0x00040000, value); } } //(1 << 18)

        [Description("Review is being logged to the T4000 Review server or the Port0 console")]
        public bool ReviewLogged { get { return GetFlag(0x00080000); } set { SetFlag(0x00080000, value); } } //(1 << 19)

        [Description("The alternate GSM network authentication is being used")]
        public bool AlternateGsmAuthUsed { get { return GetFlag(0x00100000); } set { SetFlag(0x00100000, value); } } //(1 << 20)

        [Description("The second panel task is connected to the panel via a serial interface")]
        public bool SecondTaskSerialConnected { get { return GetFlag(0x00200000); } set { SetFlag(0x00200000, value); } } //(1 << 21)

        /// <summary>
        /// The masks jump from 0x00200000 to 0x40000000, so bits 22 to 29 have no property. Those
        /// bits can only be seen through RawFlags and cannot be changed through this type.
        /// </summary>
        [Description("This bit can only be set in response to receiving the request_response from the MIP server")]
        public bool RequestResponseSet { get { return GetFlag(0x40000000); } set { SetFlag(0x40000000, value); } } //(1 << 30)

        /// <summary>
        /// Bit 31 is the sign bit if RawFlags is read as a signed int, so setting this flag makes
        /// such a value negative.
        /// </summary>
        [Description("When set identifies to the MIP server that the timestamp is invalid")]
        public bool TimestampInvalid { get { return GetFlag(0x80000000); } set { SetFlag(0x80000000, value); } } //(1 << 31)

        /// <summary>
        /// This is read-only, so the word can be read whole but changed only bit by bit through the
        /// properties. Bits 22 to 29 keep whatever value the instance already holds, which is zero
        /// in a default instance.
        /// </summary>
        public uint RawFlags
        {
            get { return _flags; }
        }
    }
}

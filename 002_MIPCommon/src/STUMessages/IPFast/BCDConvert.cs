/*
 * Converts between 16-bit values and four digits packed two per byte, high nibble first, where a
 * zero digit is stored as 0xA and 0xA reads back as zero. The read and write helpers map each of
 * the four digits to a nibble index 0..4 counted from nOffset, where index / 2 picks the byte and
 * an even index picks the high nibble. They then pass the packed pair through the CIDBCD
 * converters.
 */
using System;

namespace MIPCommon.STUMessages.IPFast
{
    public static class BCDConvert
    {
        /// <summary>
        /// Swaps the nibbles of each of the two bytes before decoding, so bytes 0x21 0x43 become
        /// 0x12 0x34 and return 0x1234.
        /// </summary>
        public static UInt16 ReadNibbleSwappedBCD(byte[] buf, int nOffset)
        {
            return HexUint16FromCIDBCD(new byte[]{
						SwapNibble(buf[nOffset]),
						SwapNibble(buf[nOffset + 1])});
        }
        /// <summary>
        /// Gathers the chosen nibbles into two packed bytes and decodes them as decimal: for bytes
        /// 0x12 0x3A and indices 0, 1, 2, 3 the digits are 1, 2, 3, 0xA, giving 1230.
        /// </summary>
        public static UInt16 ReadDecimalUint16(byte[] buf, int nOffset, int n1, int n2, int n3, int n4)
        {
            byte[] temp = new byte[2];

            // A digit whose index is outside 0..4 stays zero. The shift moves a low nibble up, or
            // a high nibble down, into its slot.
            if (n1 >= 0 && n1 <= 4)
                temp[0] = (byte)((buf[nOffset + (n1 / 2)] << ((n1 % 2 != 0) ? 4 : 0)) & 0xF0);
            if (n2 >= 0 && n2 <= 4)
                temp[0] |= (byte)((buf[nOffset + (n2 / 2)] >> ((n2 % 2 == 0) ? 4 : 0)) & 0x0F);
            if (n3 >= 0 && n3 <= 4)
                temp[1] = (byte)((buf[nOffset + (n3 / 2)] << ((n3 % 2 != 0) ? 4 : 0)) & 0xF0);
            if (n4 >= 0 && n4 <= 4)
                temp[1] |= (byte)((buf[nOffset + (n4 / 2)] >> ((n4 % 2 == 0) ? 4 : 0)) & 0x0F);

            return DecimalUint16FromCIDBCD(temp);
        }

        /// <summary>
        /// Gathers nibbles the same way as ReadDecimalUint16, but each digit becomes one hex
        /// nibble, so the digits 1, 2, 3, 0xA give 0x1230.
        /// </summary>
        public static UInt16 ReadHexUint16(byte[] buf, int nOffset, int n1, int n2, int n3, int n4)
        {
            byte[] temp = new byte[2];

            if (n1 >= 0 && n1 <= 4)
                temp[0] = (byte)((buf[nOffset + (n1 / 2)] << ((n1 % 2 != 0) ? 4 : 0)) & 0xF0);
            if (n2 >= 0 && n2 <= 4)
                temp[0] |= (byte)((buf[nOffset + (n2 / 2)] >> ((n2 % 2 == 0) ? 4 : 0)) & 0x0F);
            if (n3 >= 0 && n3 <= 4)
                temp[1] = (byte)((buf[nOffset + (n3 / 2)] << ((n3 % 2 != 0) ? 4 : 0)) & 0xF0);
            if (n4 >= 0 && n4 <= 4)
                temp[1] |= (byte)((buf[nOffset + (n4 / 2)] >> ((n4 % 2 == 0) ? 4 : 0)) & 0x0F);

            return HexUint16FromCIDBCD(temp);
        }

        /// <summary>
        /// ORs digits into the buffer without clearing it, so target nibbles must start as zero.
        /// As in ReadDecimalUint16, a digit whose index is outside 0..4 is not written.
        /// </summary>
        public static void WriteDecimalUint16(UInt32 nValue, byte[] buf, int nOffset, int n1, int n2, int n3, int n4)
        {
            // Each digit of the converted value is shifted into the high nibble for an even index
            // and left in the low nibble for an odd one.
            byte[] num = Uint16ToCIDBCD(nValue);
            if (n1 >= 0 && n1 <= 4)
                buf[nOffset + (n1 / 2)] |= (byte)(((num[0] >> 4) & 0x0F) << ((n1 % 2 == 0) ? 4 : 0));
            if (n2 >= 0 && n2 <= 4)
                buf[nOffset + (n2 / 2)] |= (byte)(((num[0]) & 0x0F) << ((n2 % 2 == 0) ? 4 : 0));
            if (n3 >= 0 && n3 <= 4)
                buf[nOffset + (n3 / 2)] |= (byte)(((num[1] >> 4) & 0x0F) << ((n3 % 2 == 0) ? 4 : 0));
            if (n4 >= 0 && n4 <= 4)
                buf[nOffset + (n4 / 2)] |= (byte)(((num[1]) & 0x0F) << ((n4 % 2 == 0) ? 4 : 0));
        }

        public static UInt16 DecimalUint16FromCIDBCD(byte[] value)
        {
            UInt16 temp = 0;
            int j = 4;
            for (int i = 0; i < j; i++)
            {
                byte b = (byte)(value[i / 2] >> ((i % 2 == 0) ? 4 : 0) & 0x0F);
                if (b == 0xa)
                    b = 0x00;

                // Weights the digits by 1000, 100, 10 and 1. Nibbles other than 0xA are used as
                // they are.
                temp += (UInt16)(Math.Pow(10, (j - 1) - (i)) * b);
            }

            return temp;
        }
        public static UInt16 HexUint16FromCIDBCD(byte[] value)
        {
            UInt16 temp = 0x0000;
            int j = 4;
            for (int i = 0; i < j; i++)
            {
                byte b = (byte)(value[i / 2] >> ((i % 2 == 0) ? 4 : 0) & 0x0F);
                if (b == 0xa)
                    b = 0x00;

                // The first digit lands in bits 12..15 and the last in bits 0..3.
                temp |= (UInt16)((b) << (4 * ((j - 1) - (i))));
            }
            return temp;
        }

        /// <summary>
        /// Splits the value into thousands, hundreds, tens and units, so only 0..9999 fits in the
        /// four digits; 1205 gives 0x12 0xA5.
        /// </summary>
        public static byte[] Uint16ToCIDBCD(UInt32 value)
        {
            byte[] temp = new byte[2];
            int j = 4;
            for (int i = 0; i < j; i++)
            {
                byte b = (byte)(value / Math.Pow(10, (j - 1) - (i)));
                value -= (UInt32)(b * Math.Pow(10, (j - 1) - (i)));
                // Zero is stored as 0xA, the inverse of the mapping used by the readers.
                if (b == 0x0)
                    b = 0xa;
                temp[(i / 2)] |= (byte)((b) << ((i % 2 == 0) ? 4 : 0));
            }

            return temp;
        }

        /// <summary>
        /// For example, 0xAB becomes 0xBA.
        /// </summary>
        public static byte SwapNibble(byte b)
        {
            byte low = (byte)((b & 0x0F) << 4);
            byte high = (byte)((b >> 4) & 0x0F);
            return (byte)(low | high);
        }
    }
}

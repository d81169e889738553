/*
 * Computes a 16-bit CRC over a byte range using polynomial 0x1021 and starting value 0. Each byte
 * is processed most significant bit first, with no final XOR (the XMODEM form). The
 * single-argument overload covers the whole array.
 */
using System;

namespace MIPCommon.STUMessages.IPFast
{
    public class IPFastCRC
    {
        public IPFastCRC()
        {
        }
        public static UInt16 CRC16(Byte[] buf)
        {
            return CRC16(buf, 0, buf.Length);
        }
        public static UInt16 CRC16(Byte[] buf, int offset, int len)
        {
            UInt16 crc = 0;
            UInt16 val = 0;

            UInt16 _POLYNOMIAL = 0x1021;
            UInt16 _HIGHBIT = 0x8000;

            // An empty range (len 0) returns 0, and a range past the end of the array throws.
            for (int i = offset; i < offset + len; i++)
            {

                val = Convert.ToUInt16(buf[i] << 8);

                crc ^= val;


                for (int j = 0; j < 8; j++)
                {

                    if ((crc & _HIGHBIT) != 0)
                    {
                        crc = Convert.ToUInt16((crc << 1 ^ _POLYNOMIAL) & 0xffff);

                    }
                    else
                    {
                        crc = Convert.ToUInt16((crc << 1) & 0xffff);
                    }

                }
            }
            return crc;
        }
    }
}

/*
 * Turns bytes into hex text and back. UnformatHex parses two characters per byte in base 16, so
 * lower-case digits are read too.
 */
using System;
using System.Text;

namespace FenreDex
{
    /// <summary>
    /// Hex text for binary data: two upper-case digits a byte, no separators.
    /// </summary>
    public static class FormatHelper
    {
        public static string FormatHex(byte[] data)
        {
            var builder = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
            {
                builder.Append(b.ToString("X2"));
            }
            return builder.ToString();
        }

        public static byte[] UnformatHex(string text)
        {
            // An odd-length text drops its last character: "ABC" gives one byte, 0xAB.
            var bytes = new byte[text.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
            }
            return bytes;
        }
    }
}

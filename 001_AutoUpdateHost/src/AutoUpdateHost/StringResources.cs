/*
 * Supplies strings from a compressed embedded resource: the static constructor decompresses it
 * once into StringBlob, and GetString reads one length-prefixed UTF-16 entry at a byte offset.
 */
using System.IO;
using System.Reflection;
using System.Text;

namespace AutoUpdateHost
{
    internal class StringResources
    {
        internal static readonly byte[] StringBlob;

        static StringResources()
        {
            if (StringBlob == null)
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + assembly.GetName().Name);
                StringBlob = Compression.Decompress(stream);
            }
        }

        /// <summary>
        /// The top bits of the first byte set the prefix width: 0 gives a 7-bit length in one byte,
        /// 10 a 14-bit length in two, and 11 a 30-bit length in four. Length counts bytes, so the
        /// prefix 0x80 0x0A yields 10 bytes, which is five characters.
        /// </summary>
        internal static string GetString(int offset)
        {
            int length = 0;
            if ((StringBlob[offset] & 0x80) == 0)
            {
                length = StringBlob[offset];
                offset++;
            }
            else if ((StringBlob[offset] & 0x40) == 0)
            {
                length = (StringBlob[offset] & ~0x80) << 8;
                length |= StringBlob[offset + 1];
                offset += 2;
            }
            else
            {
                length = (StringBlob[offset] & ~0xC0) << 24;
                length |= StringBlob[offset + 1] << 16;
                length |= StringBlob[offset + 2] << 8;
                length |= StringBlob[offset + 3];
                offset += 4;
            }
            if (length < 1)
            {
                return string.Empty;
            }
            string value = Encoding.Unicode.GetString(StringBlob, offset, length);
            return string.Intern(value);
        }
    }
}

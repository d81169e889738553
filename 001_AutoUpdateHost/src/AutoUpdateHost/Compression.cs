using System.IO;

namespace AutoUpdateHost
{
    internal static class Compression
    {
        /// <summary>
        /// The string table's bytes. Its blob is not shipped: the placeholder holds nothing
        /// encoded, so the bytes are handed on as they are.
        /// </summary>
        internal static byte[] Decompress(Stream stream)
        {
            using (var bytes = new MemoryStream())
            {
                stream.CopyTo(bytes);
                return bytes.ToArray();
            }
        }
    }
}

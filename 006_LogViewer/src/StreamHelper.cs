using System.IO;

namespace LogViewer
{
    internal static class StreamHelper
    {
        /// <summary>
        /// The stream's bytes after the first skip bytes, as they are (the string table's blob is
        /// a blank placeholder: nothing in it is encoded).
        /// </summary>
        internal static byte[] ReadBytes(long skip, Stream stream)
        {
            using (var bytes = new MemoryStream())
            {
                stream.Seek(skip, SeekOrigin.Begin);
                stream.CopyTo(bytes);
                return bytes.ToArray();
            }
        }
    }
}

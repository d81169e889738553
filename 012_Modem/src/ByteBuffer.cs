using System;
using System.Collections.Generic;

namespace Modem
{
    /// <summary>
    /// Bytes gathered on one thread and taken on another.
    /// </summary>
    public class ByteBuffer
    {
        private readonly List<byte> bytes = new List<byte>();

        /// <summary>A null adds nothing.</summary>
        public void Append(byte[] data)
        {
            if (data == null)
                return;
            lock (bytes)
            {
                bytes.AddRange(data);
            }
        }

        /// <summary>Everything gathered so far, or null when there is nothing.</summary>
        public byte[] TakeAll()
        {
            lock (bytes)
            {
                if (bytes.Count == 0)
                    return null;
                byte[] all = bytes.ToArray();
                bytes.Clear();
                return all;
            }
        }

        public int Count
        {
            get { lock (bytes) { return bytes.Count; } }
        }
    }
}

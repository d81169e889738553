using System;

namespace Modem
{
    /// <summary>
    /// Packets to and from their wire bytes (Interop.StructMarshal).
    /// </summary>
    public static class PacketMarshaller
    {
        /// <summary>A short input leaves the rest of the packet zero.</summary>
        public static T FromBytes<T>(byte[] data, int offset) where T : struct
        {
            return Interop.StructMarshal.BytesToStruct<T>(data, offset);
        }

        /// <summary>The packet's bytes less the last trimTail, which are not sent.</summary>
        public static byte[] ToBytes<T>(T value, int trimTail) where T : struct
        {
            byte[] bytes = Interop.StructMarshal.StructToBytes(value);
            Array.Resize(ref bytes, bytes.Length - trimTail);
            return bytes;
        }
    }
}

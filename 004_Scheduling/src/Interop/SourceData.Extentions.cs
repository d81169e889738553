/*
 * Converts structs to and from their marshaled byte layout by staging each one through unmanaged
 * memory of Marshal.SizeOf bytes. StructToBytes copies a value's bytes out, and BytesToStruct
 * rebuilds a value from bytes read at an offset.
 */
using System.Runtime.InteropServices;

namespace Interop
{
    public static class StructMarshal
    {
        public static byte[] StructToBytes<T>(T value) where T : struct
        {
            int size = Marshal.SizeOf(value);
            var buffer = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(value, buffer, false);
            var bytes = new byte[size];
            Marshal.Copy(buffer, bytes, 0, size);
            Marshal.FreeHGlobal(buffer);
            return bytes;
        }
        public static T BytesToStruct<T>(byte[] data,
            int offset = 0) where T : struct
        {
            var size = Marshal.SizeOf(typeof(T));
            var bytes = new byte[size];
            // When fewer than size bytes remain past offset, only those are copied and the rest
            // stays zero. For example, size 8 with 5 bytes left gives three trailing zero bytes.
            if (data.Length - offset < size)
            {
                System.Array.Copy(data, offset, bytes, 0,
                    data.Length - offset);
            }
            else
            {
                System.Array.Copy(data, offset, bytes, 0,
                    size);
            }
            var buffer = Marshal.AllocHGlobal(size);
            Marshal.Copy(bytes, 0, buffer, size);
            var result =
                (T) Marshal.PtrToStructure(buffer, typeof(T));
            Marshal.FreeHGlobal(buffer);
            return result;
        }
    }
}

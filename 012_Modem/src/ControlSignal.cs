using System;
using System.Runtime.InteropServices;

namespace Modem
{
    /// <summary>
    /// Header of every passthrough packet: what the packet carries (Mode) and how many bytes of
    /// the packet, header included, are in use (Length).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ControlSignal
    {
        public byte Flags;
        public ControlMode Mode;
        public ushort Length;
    }

    /// <summary>
    /// The 512-byte data area of a packet. It holds no managed array, so it can share its bytes
    /// with ControlFrame in ControlUnion.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct ControlRawData
    {
        public const int Size = 512;

        private fixed byte data[Size];

        public byte[] GetBytes(int offset, int count)
        {
            var bytes = new byte[count];
            fixed (byte* p = data)
            {
                Marshal.Copy((IntPtr)(p + offset), bytes, 0, count);
            }
            return bytes;
        }

        /// <summary>Copies bytes to the start of the area; more than 512 are cut off.</summary>
        public void SetBytes(byte[] bytes)
        {
            fixed (byte* p = data)
            {
                Marshal.Copy(bytes, 0, (IntPtr)p, Math.Min(bytes.Length, Size));
            }
        }
    }

    public class ControlEventArgs : EventArgs
    {
        public ControlEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }
}

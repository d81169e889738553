/*
 * Lays out a six-byte control payload whose first four bytes can also be read as two 16-bit words.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Modem
{
    [StructLayout(LayoutKind.Explicit)]
    public struct ControlPayload
    {
        [FieldOffset(0)]
        public ControlWordPair Words;

        [FieldOffset(0)]
        private ControlBuffer buffer;

        /// <summary>
        /// The declared Size of 6 pads the single byte field out to six bytes, which sets the
        /// payload's size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 6)]
        [UnsafeValueType]
        public struct ControlBuffer
        {
            public byte Data;
        }

    }
}

/*
 * Defines the packed structures and enums used for control frames. A frame pairs a 16-bit control
 * code with the six-byte payload. A union lets the same bytes be read either as a frame or as raw
 * data. Pack = 1 keeps the fields adjacent with no padding between them.
 */
using System.Reflection.Emit;
using System.Runtime.InteropServices;

namespace Modem
{
    #region Structs and Enums
    // Structs
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ControlFrame
    {
        public UpDownControlCode Code;
        /// <summary>
        /// With Pack = 1 the payload starts at byte 2, so a whole frame spans eight bytes.
        /// </summary>
        public ControlPayload Payload;
    }

    public delegate void ControlEventHandler(object sender, ControlEventArgs e);

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ControlSignalPair
    {
        public ControlSignal Primary;
        public ControlUnion Secondary;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ControlWordPair
    {
        public ushort Low;
        public ushort High;
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct ControlUnion
    {
        [FieldOffset(0)]
        public ControlFrame Frame;

        [FieldOffset(0)]
        public ControlRawData Raw;
    }

    // Enums
    public enum ControlMode : byte
    {
        Idle = 0,
        Active = 1,
        Waiting = 2,
    }

    public enum UpDownControlCode : ushort
    {
        UPDOWN_CONTROL_NONE = 0,
        UPDOWN_CONTROL_SYN,
        UPDOWN_CONTROL_HEARTBEAT,
        UPDOWN_CONTROL_ERROR,
        UPDOWN_CONTROL_DISCONNECT,
        UPDOWN_CONTROL_READY,
        UPDOWN_CONTROL_DIAL,
        UPDOWN_CONTROL_HANGUP,
        UPDOWN_CONTROL_CHANGE_BAUD,
        UPDOWN_CONTROL_SYN_ACK,

        /// <summary>
        /// Codes declared after this one count up from 0x7fff, so DIALLING is 0x8000 and
        /// PANEL_HANGUP is 0x8006.
        /// </summary>
        UPDOWN_CONTROL_BUSY = 0x7fff,
        UPDOWN_CONTROL_DIALLING,
        UPDOWN_CONTROL_NO_PANEL,
        UPDOWN_CONTROL_ANSWER,
        UPDOWN_CONTROL_CONNECT,
        UPDOWN_CONTROL_NO_ANSWER,
        UPDOWN_CONTROL_NO_CARRIER,
        UPDOWN_CONTROL_PANEL_HANGUP,
    }

    #endregion
}

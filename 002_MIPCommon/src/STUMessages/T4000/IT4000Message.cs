namespace MIPCommon.STUMessages.T4000
{
    /// <summary>
    /// SequenceNumber is a ushort, 0 to 65535. ClientCodePrefix is one byte, 0 to 255.
    /// </summary>
    public interface IT4000Message:IDeviceUdpMessage
    {
        // readonly
        Genre Genre { get; }

        EPayloadType PayloadType { get; }
        int PayloadSize { get; set; }

        // get/set
        string SerialNumber { get; set; }
        byte ClientCodePrefix { get; set; }
        ushort SequenceNumber { get; set; }
        bool SourceIsT4000 { get; set; }

        byte[] GetSerialNumberBytes();

        byte[] GetPacketRawBytes();

        // for link report diagnostics - server can identify messages that are not TCP/IP driven host queries
        bool IsPollOrSyncResponse();

        uint GetCrc32();
        uint ComputeCrc32();

        /// <summary>
        /// SentByUser and Action record who triggered the message and the action taken.
        /// </summary>
        string SentByUser { get; set; }
        string Action { get; set; }
    }
}

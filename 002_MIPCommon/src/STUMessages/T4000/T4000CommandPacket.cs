/*
 * Wraps T4000 JSON messages as panel commands and their responses. Each exposes the JSON body as
 * PanelCommandString and the sequence number as a one-byte MessageID, and a command can build a
 * new reply addressed back to its sender.
 */
using STPL.PacketLibrary;


namespace MIPCommon.STUMessages.T4000
{
    public class T4000CommandPacket : T4000JsonMessage, IT4000Command
    {
        private bool restrictToInstaller;

        public T4000CommandPacket() { }
        public T4000CommandPacket(packet_t packet) { this.InitPacket(packet); }

        public string PanelCommandString
        {
            get { return this.JsonString; }
            set { this.JsonString = value;  }
        }

        public byte MessageID
        {
            // The byte cast keeps only the low 8 bits in an unchecked context, so a SequenceNumber
            // of 300 reads back as 44.
            get { return (byte)SequenceNumber; }
            set { SequenceNumber = value; }
        }

        /// <summary>
        /// The reply copies sequence number, serial number, receiver, endpoint and path so it
        /// routes back the same way. It starts with no JSON body and with RestrictToInstaller
        /// false.
        /// </summary>
        public IT4000Command RespondWithCommand()
        {
            return new T4000CommandPacket()
            {
                SequenceNumber = SequenceNumber,
                SerialNumber = SerialNumber,
                ReceiverID = ReceiverID,
                RemoteEndPoint = RemoteEndPoint,
                Path = Path
            };
        }

        /// <summary>
        /// This value is held only in this object's field; nothing shown here writes it into the
        /// packet.
        /// </summary>
        public bool RestrictToInstaller
        {
            get
            {
                return this.restrictToInstaller;
            }
            set
            {
                this.restrictToInstaller = value;
            }
        }
    }

    public class T4000CommandResponse : T4000JsonMessage, IT4000CommandResponse
    {
        private bool restrictToInstaller;

        public T4000CommandResponse() { }
        public T4000CommandResponse(packet_t packet) : this() { this.InitPacket(packet); }

        public string PanelCommandString
        {
            get { return this.JsonString; }
            set { this.JsonString = value;  }
        }

        public byte MessageID
        {
            get { return (byte)SequenceNumber; }
            set { SequenceNumber = value; }
        }

        public bool RestrictToInstaller
        {
            get
            {
                return this.restrictToInstaller;
            }
            set
            {
                this.restrictToInstaller = value;
            }
        }
    }
}

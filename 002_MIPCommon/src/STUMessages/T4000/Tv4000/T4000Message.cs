/*
 * Defines the JSON-payload message kinds: an alarm and its response, and a panel command and its
 * response, all built on JsonMessageBase. The replies are built by copying routing and sequence
 * data from the incoming message. Alarm.CreateResponse does this through the original packet,
 * while Command.RespondWithCommand starts a fresh command. MessageID is the low byte of
 * SequenceNumber. RestrictToInstaller is held in a field of the object, not in the packet.
 */
namespace MIPCommon.STUMessages.T4000.Tv4000
{
    using MIPCommon.MessageFactory;
    using MIPCommon.STUMessages.IPFast;

    public class Alarm : JsonMessageBase, IT4000JsonAlarm
    {
        public Alarm()
        {}

        /// <summary>
        /// Installs this alarm's Packet into the response, copies routing and sequence data, and
        /// marks the reply as not coming from the device.
        /// </summary>
        public IT4000JsonAlarmResponse CreateResponse()
        {
            var resp = new AlarmResponse();
            resp.InitPacket(Packet);
            resp.Path = Path;
            resp.ReceiverID = ReceiverID;
            resp.RemoteEndPoint = RemoteEndPoint;
            resp.SequenceNumber = SequenceNumber;
            resp.SourceIsT4000 = false;

            return resp;
        }
    }


    public class AlarmResponse : JsonMessageBase, IT4000JsonAlarmResponse
    {
        public AlarmResponse()
        {}
    }


    public class Command : JsonMessageBase, IT4000Command
    {

        public Command()
        {}

        public string PanelCommandString
        {
            get { return JsonString; }
            set { JsonString = value; }
        }


        /// <summary>
        /// Keeps only the low byte, so a SequenceNumber of 258 reads as MessageID 2. Setting it
        /// widens the byte back to a sequence number.
        /// </summary>
        public byte MessageID
        {
            get { return (byte) SequenceNumber; }
            set { SequenceNumber = value; }
        }

        bool m_bRestrictToInstaller;
        /// <summary>
        /// This instructs the panel to restrict its execution of the command to the Installer phone (the first in its PhoneTable)
        /// </summary>
        public bool RestrictToInstaller
        {
            get { return m_bRestrictToInstaller; }
            set { m_bRestrictToInstaller = value; }
        }


        /// <summary>
        /// Copies sequence, serial, receiver, endpoint and path into a new Command; the JSON text
        /// is not copied.
        /// </summary>
        public IT4000Command RespondWithCommand()
        {
            return new Command() { SequenceNumber = this.SequenceNumber, SerialNumber = this.SerialNumber, ReceiverID = ReceiverID, RemoteEndPoint = RemoteEndPoint, Path = this.Path };
        }

    }







    public class CommandResponse : JsonMessageBase, IT4000CommandResponse
    {

        public CommandResponse()
        { }


        public string PanelCommandString
        {
            get { return JsonString; }
            set { JsonString = value; }
        }


        /// <summary>
        /// The low byte of SequenceNumber, as in Command.MessageID.
        /// </summary>
        public byte MessageID
        {
            get { return (byte) SequenceNumber; }
            set { SequenceNumber = value; }
        }



        bool m_bRestrictToInstaller;
        /// <summary>
        /// This instructs the panel to restrict its execution of the command to the Installer phone (the first in its PhoneTable)
        /// </summary>
        public bool RestrictToInstaller
        {
            get { return m_bRestrictToInstaller; }
            set { m_bRestrictToInstaller = value; }
        }
    }
}

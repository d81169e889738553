/*
 * An alarm carrying a JSON payload can build its own acknowledgement. The acknowledgement reuses
 * the alarm's packet, path, receiver, endpoint and sequence number, and has SourceIsT4000 cleared
 * so it is marked as not coming from a T4000.
 */
using STPL.PacketLibrary;

namespace MIPCommon.STUMessages.T4000
{
    public class T4000JsonAlarm : T4000JsonMessage, IT4000JsonAlarm
    {
        public T4000JsonAlarm()
        { }

        #region IT4000JsonAlarm Members

        public IT4000JsonAlarmResponse CreateResponse()
        {
            T4000JsonAlarmResponse resp = new T4000JsonAlarmResponse();
            resp.InitPacket(this.Packet);
            resp.Path = this.Path;
            resp.ReceiverID = this.ReceiverID;
            resp.RemoteEndPoint = this.RemoteEndPoint;
            resp.SequenceNumber = this.SequenceNumber;
            resp.SourceIsT4000 = false;

            return resp;
        }

        #endregion
    }

    
    public class T4000JsonAlarmResponse : T4000JsonMessage, IT4000JsonAlarmResponse
    {
        public T4000JsonAlarmResponse() { }
    }
}

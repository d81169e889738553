namespace MIPCommon.STUMessages.T4000
{
    /// <summary>
    /// Combines the raw message with its heartbeat metadata.
    /// </summary>
    public interface IT4000HeartbeatMessage:IT4000Message, IT4000HeartbeatMetadata
    {
        IT4000HeartbeatResponse CreateResponse(IT4000HeartbeatMessage hbMsg); // factory method for creating a response.
    }
}

namespace MIPCommon.STUMessages.T4000
{
    // a little confusing - this represents a response from the device.
    public interface IT4000HeartbeatSyncResponse:IT4000HeartbeatMessage
    {
        /// <summary>
        /// Nonce is declared here because this type does not inherit IT4000HeartbeatResponse.
        /// </summary>
        uint Nonce { get; set; }
        bool ResponseHeartbeat { get; set; }
    }
}

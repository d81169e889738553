namespace MIPCommon.STUMessages.T4000
{
    // a little confusing - this doesn't represent a response from the device, but rather a response we are crafting for a heartbeat response.
    public interface IT4000HeartbeatResponse:IT4000Message
    {
        bool RequestResponse { get; set; }
        uint Nonce { get; set; }
        bool SyncTimeStamp { get; set; }
        /// <summary>
        /// Get-only, unlike the flags above. One byte holds at most eight flag bits.
        /// </summary>
        byte FlagsRawBits { get; }
    }
}

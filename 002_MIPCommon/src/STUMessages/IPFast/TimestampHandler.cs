using System;
using MIPCommon.Util;

namespace MIPCommon.STUMessages.IPFast
{
    /// <summary>
    /// This class is used for all timestamp related actions for STU communication.
    /// </summary>
    public static class TimestampHandler
    {
        /// <summary>
        /// This is the epoch date time.  All timestamp calculations utilize this as zero point.  Timestamps are unsigned
        /// so the maximum time for a unit32 is 136.051962 years
        /// </summary>
        public static DateTime EpochDateTime;
        /// <summary>
        /// This is the amount of time in seconds that a time stamp can skew and still be considered
        /// valid.  This is utilized for all comms.  The STU time must be within this window to communicate
        /// with the server.
        /// </summary>
        public const int TIMESTAMP_VALID_WINDOW = 30;
        /// <summary>
        /// This is the amount of time in seconds required to resync DateTime.UtcNow
        /// </summary>
        public const int TIMESTAMP_RESYNC_THRESHOLD = 15;
        /// <summary>
        /// Static constructor
        /// </summary>
        static TimestampHandler()
        {
            EpochDateTime = new DateTime(1980, 1, 1);
        }

        /// <summary>
        /// Returns the current server timestamp in seconds
        /// </summary>
        public static uint ServerTimeStamp
        {
            // The current clock in whole seconds since the epoch plus the current NTP offset, so the
            // stamp moves on and follows offset changes. The cast to uint truncates, so the
            // timestamp wraps about 136 years after the epoch.
            get { return (uint)((DateTime.UtcNow - EpochDateTime).Ticks / TimeSpan.TicksPerSecond + NtpClient.DefaultOffsetInMilliSeconds / 1000L); }
        }

        /// <summary>
        /// Returns if the received time stamp is valid amongst the allowed skew range
        /// </summary>
        /// <param name="stuTimestamp">The STU timestamp - IPAddress.HostToNetworkOrder(stu.TimeStamp)</param>
        /// <returns>True, if the timestamp is valid.  False, else</returns>
        public static bool IsTimestampValid(uint stuTimestamp)
        {
            uint nCurrentTime = ServerTimeStamp;
            // Unsigned subtraction wraps if the current time is below the window; the accepted
            // range is (now - 30, now + 30].
            return (stuTimestamp > nCurrentTime - (uint)TIMESTAMP_VALID_WINDOW) &&
                (stuTimestamp <= nCurrentTime + (uint)TIMESTAMP_VALID_WINDOW);
        }

        /// <summary>
        /// Returns if the received time stamp might require a resync
        /// </summary>
        /// <param name="stuTimestamp">The STU timestamp</param>
        /// <returns>True, if the timestamp is outside of the resync threshold and should require one a new 0/0 timestamp</returns>
        public static bool RequiresResync(uint stuTimestamp)
        {
            uint nCurrentTime = ServerTimeStamp;
            // A timestamp within 15 seconds either side of server time needs no resync; 15 or more
            // triggers one.
            return (stuTimestamp <= nCurrentTime - (uint)TIMESTAMP_RESYNC_THRESHOLD) ||
                (stuTimestamp >= nCurrentTime + (uint)TIMESTAMP_RESYNC_THRESHOLD);
        }
    }
}

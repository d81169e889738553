namespace MIPCommon.Util
{
    public static class NtpClient
    {
        /// <summary>
        /// How far NTP time is ahead of this machine's clock, in milliseconds; 0 until a time
        /// server has been asked.
        /// </summary>
        public static long DefaultOffsetInMilliSeconds;
    }
}

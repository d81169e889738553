namespace IXLAVO.SkyCommand.DTO
{
    /// <summary>
    /// Update periodic data allotment
    /// </summary>
    public class RouterSettingUpdate
    {
        /// <summary>
        /// Firewall appends number of connections done and calculates this from end of monthly SMS or SMS connection
        /// </summary>
        public long DataLimit { get; set; }
        /// <summary>
        /// Force skytunnel to keep using SIM1 or SIM2 when using tunnel no matter cost
        /// </summary>
        public ESingleSimSelection PreferredSIM { get; set; }
        /// <summary>
        /// Kills Skytunnel connection after this amount of time, when designed in the EMIPModemCommand.EStartTunnkelConnection command 
        /// </summary>
        public int MaxRunningTime { get; set; }
    }

}

/*
 * Holds a message version number and derives feature flags from it by comparing it with
 * thresholds.
 */
namespace MIPCommon.ASMessages
{
    public class ASMessageVersionInfo
    {
        public ASMessageVersionInfo(ushort version)
        {
            Version = version;
        }
        public ushort Version { get; private set; }
        /// <summary>
        /// True for any version from 1 upward, so only version 0 lacks the byte.
        /// </summary>
        public bool HasIRFastPanelFlagByte 
        { 
            get 
            {
                return Version > 0;
            }
        }
        /// <summary>
        /// Versions 1 and 2 have the flag byte but not this.
        /// </summary>
        public bool BugFix_bAreaArmed
        {
            get
            {
                return Version >= 3;
            }
        }
    }
}

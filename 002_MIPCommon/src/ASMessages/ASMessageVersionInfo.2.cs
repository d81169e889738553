using System;

namespace MIPCommon.ASMessages
{
    /// <summary>
    /// Designed to help abstract the version of the RemoteSessionHeader
    /// Rules change on when to enable things (like the bArmed flag)
    /// Without having to  work certain rules continuously all over the program.
    /// </summary>
    public class ASMessageVersionInfo
    {
        private ushort m_messageVersion;


        public ASMessageVersionInfo(ushort version)
        {
            Version = version;
        }

        /// <summary>
        /// Only to be constructed with RemoteSessionHeader.Version or the like.
        /// </summary>
        public ushort Version
        {
            get { return m_messageVersion; }
            private set { m_messageVersion = value; }
        }

        /// <summary>
        /// The flag byte is present in every version above 0.
        /// </summary>
        public bool HasIRFastPanelFlagByte
        {
            get
            {
                //once you get past the 0 version, all versions hvae this flag
                return Version > 0;
            }
        }

        /// <summary>
        /// The area-armed handling switches on at version 3 and stays on for all later versions.
        /// </summary>
        public bool BugFix_bAreaArmed
        {
            get { return Version >= 3; }
        }
    }
}

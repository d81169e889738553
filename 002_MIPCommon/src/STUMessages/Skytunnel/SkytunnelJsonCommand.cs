/*
 * Holds the panel command text, a message ID and an installer-only flag for a command; each
 * property only reads or writes its backing field, with no checks.
 */
namespace MIPCommon.STUMessages.Skytunnel
{
    public class SkytunnelJsonCommand : ISTUCommand
    {
        string m_commandString;
        byte m_messageID;
        bool m_restrictToInstaller;
        #region ISTUCommand Members

        public string PanelCommandString { get => m_commandString; set => m_commandString = value; }
        public byte MessageID { get => m_messageID; set => m_messageID = value; }

        #endregion

        #region ISkytunnelMessage Members

        public bool RestrictToInstaller { get => m_restrictToInstaller; set => m_restrictToInstaller = value; }

        #endregion
    }
}

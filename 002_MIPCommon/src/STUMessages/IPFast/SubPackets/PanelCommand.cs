using System;
using System.Text;

namespace MIPCommon.STUMessages.IPFast.SubPackets
{
    /// <summary>
    /// This is a helper class for incoming panel commands.  Commands are joined with
    /// a terminator as long as they fit into the maximum command length.
    /// </summary>
    public class PanelCommand
    {
        /// <summary>
        /// The command terminator
        /// </summary>
        private const string PANEL_COMMAND_EOL = ",,";
        /// <summary>
        /// Current command string contents
        /// </summary>
        private StringBuilder m_sbCmd = new StringBuilder();

        /// <summary>
        /// Constructor to make a command from a string array of commands - to be split
        /// maintained atomically if possible
        /// </summary>
        /// <param name="cmds">Variable number of arguments</param>
        public PanelCommand(params string[] cmds)
        {
            if (cmds.Length > 0)
            {
                foreach (string cmd in cmds)
                {
                    AddStringCommand(cmd);
                }
            }
        }

        /// <summary>
        /// Returns the current command
        /// </summary>
        public string Command
        {
            get { return m_sbCmd.ToString(); }
        }

        /// <summary>
        /// Returns the length of the command
        /// </summary>
        public int CommandSize
        {
            get { return m_sbCmd.Length; }
        }

        /// <summary>
        /// Adds a new string command to this command if possible
        /// </summary>
        /// <param name="cmd">String command to add</param>
        /// <returns>True, if the string command was added</returns>
        private bool AddStringCommand(string cmd)
        {
            bool containsEOD = ContainsEOL();
            // Commands plus separators may total at most 116 characters; a command that would
            // exceed this is dropped silently by the constructor.
            int MAX_CMD_BUFFER_LENGTH = 116;

            // Include eod if needed
            int addl = m_sbCmd.Length+cmd.Length;

            // don't append eol if its already there
            if (!containsEOD)
            {
                // The ",," separator is counted only when something is already present and does
                // not already end with it.
                addl += ((m_sbCmd.Length>0) ? PANEL_COMMAND_EOL.Length : 0);
            }

            if (MAX_CMD_BUFFER_LENGTH < addl)
                return false;

            // Only if there is stuff there already
            if ((m_sbCmd.Length > 0) && (containsEOD == false))
            {
                m_sbCmd.Append(PANEL_COMMAND_EOL);
            }

            m_sbCmd.Append(cmd);

            return true;
        }

        /// <summary>
        /// Returns if this command contains an end of line on it
        /// </summary>
        /// <returns>True, if the command ends with the terminator</returns>
        private bool ContainsEOL()
        {
            if (m_sbCmd.Length < PANEL_COMMAND_EOL.Length)
                return false;

            // Compares the trailing characters from the end, so it is true only when the builder
            // ends with ",,".
            for (int i = 1; i <= PANEL_COMMAND_EOL.Length; i++)
            {
                if (m_sbCmd[m_sbCmd.Length - i] != PANEL_COMMAND_EOL[PANEL_COMMAND_EOL.Length - i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Converts this PanelCommand into a string that can be transmitted to the
        /// STU to execute STU commands or get STU alarm information.
        /// </summary>
        public int ToBuffer(byte[] buf, int offset)
        {
            // Returns the bytes written; the caller must leave room for CommandSize bytes from
            // offset, as ASCII gives one byte per character.
            return Encoding.ASCII.GetBytes(this.Command, 0, this.Command.Length, buf, offset);
        }

        /// <summary>
        /// Reads a new Command from a buffer
        /// </summary>
        /// <param name="buf">Input buffer</param>
        /// <param name="length">The length of the command to read out of the buffer</param>
        public static PanelCommand FromBuffer(byte[] buf, int offset, int length)
        {
            // Non-ASCII bytes decode to '?', so the command may not round-trip byte for byte.
            string command = Encoding.ASCII.GetString(buf, offset, length);

            // Fill in required attributes

            PanelCommand retVal = new PanelCommand();
			// The read text is appended directly, bypassing the 116-character limit and separator
			// handling.
			retVal.m_sbCmd.Append(command);

            return retVal;
        }

        /// <summary>
        /// Returns the summary of the command as a string.
        /// </summary>
        /// <returns>The command string.
        /// </returns>
        public override string ToString()
        {
            return m_sbCmd.ToString();
        }
    }
}

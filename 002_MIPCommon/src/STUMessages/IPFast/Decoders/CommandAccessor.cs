/*
 * Splits a panel command's text into name:params; entries and stores each whole matched entry,
 * semicolon included, under its command name in the dictionary that Commands exposes.
 */
using System.Text.RegularExpressions;
using System.Collections.Generic;
using MIPCommon.STUMessages.IPFast.SubPackets;

namespace MIPCommon.STUMessages.IPFast.Decoders
{
	/// <summary>
	/// Summary description for CommandAccessor.
	/// </summary>
	public class CommandAccessor
	{
		private static Regex				s_RegexParsePanelCommand 	= new Regex( "(?<CmdName>\\w+):[\\s]{0,}(?<CmdParams>\\S+)(?<Separator>\\s*?);", RegexOptions.RightToLeft );
		private Dictionary<string, string>	m_htCommands = new Dictionary<string, string>();
	
		/// <summary>
		/// Constructor: parses the panel command into its named commands.
		/// </summary>
		public CommandAccessor( MIPCommon.STUMessages.IPFast.SubPackets.SubPacketPanelCommand cmd )
		{
			MatchCollection matches									= s_RegexParsePanelCommand.Matches( cmd.ToString());
			// The right-to-left regex returns matches from the end of the text backwards, so
			// walking the collection in reverse stores them in text order, and a repeated name
			// keeps its last occurrence.
			for( int ix = matches.Count-1; ix >= 0; ix-- )
			{
				m_htCommands[matches[ix].Groups["CmdName"].Value]		= matches[ix].Value;
			}
		}
		#region Properties
		public Dictionary<string, string> Commands
		{
			get				
			{ 
				return m_htCommands;
			}
			set				
			{ 
				m_htCommands	= value; 
			}
		}
		#endregion
		
	}
}

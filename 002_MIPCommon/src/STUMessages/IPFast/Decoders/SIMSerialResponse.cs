/*
 * Picks a SIM number and serial out of the text after the announce header, which the base class
 * passes to ParseNonUniformAttributes.
 */
using System;
using System.Text.RegularExpressions;

namespace MIPCommon.STUMessages.IPFast.Decoders
{
	/// <summary>
	/// Summary description for SIMSerialRespose.
	/// </summary>
	public class SIMSerialResponse : StatusResponseAccessorBase
	{
		public SIMSerialResponse(string strDSValue):
			base(strDSValue)
		{
		}
		private static	Regex		s_rxMatchSIMSerials = 
			new Regex(@"SIM[#|\s](?<SimNum>\d{1,2}):\s*(?<Serial>\d{1,30})\s*");

		protected override void ParseNonUniformAttributes (string strDSValue)
		{
			base.ParseNonUniformAttributes (strDSValue);
			// Example: "SIM 2: 12345" or "SIM#2: 12345" gives SimNumber 2 and SerialNo "12345".
			// Only the first match is used; with no match, SimNumber stays 0 and SerialNo stays
			// null.
			Match m				= s_rxMatchSIMSerials.Match(strDSValue);
			if( m.Success )
			{
				m_SimNumber			= Convert.ToInt32(m.Groups["SimNum"].Value);
				m_SerialNo			= m.Groups["Serial"].Value;
			}
		}
		#region Data Members
		private int		m_SimNumber;
		private string		m_SerialNo;
		#endregion
		#region Properties
		public int SimNumber
		{
			get				
			{ 
				return m_SimNumber;
			}
			set				
			{ 
				m_SimNumber	= value; 
			}
		}

		public string SerialNo
		{
			get				
			{ 
				return m_SerialNo;
			}
			set				
			{
				m_SerialNo	= value; 
			}
		}
		#endregion
		#region Methods

		#endregion
	}
}

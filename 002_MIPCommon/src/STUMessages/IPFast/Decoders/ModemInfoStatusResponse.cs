/*
 * Decodes a modem-information response. When the base class matches the announce header, it calls
 * ParseNonUniformAttributes with the text after that header, and this class reads a modem type, a
 * SIM count and the current SIM from it. Field initializers run before the base constructor, so
 * the defaults of one SIM, SIM 1 and an empty network are already set when the override runs, and
 * they stay if nothing matches.
 */
using System;
using System.Text.RegularExpressions;

namespace MIPCommon.STUMessages.IPFast.Decoders
{
	/// <summary>
	/// Summary description for ModemInfoStatusResponse.
	/// new instant announce regex attempts to parse things like this:
	/// AV:True PM:2 AM:1 SC:1 AC:518C,V 1.07,Sr T:20060607-01:57:19 TZ:-8:0
    /// AI/AS/AV: true 2 2 2 AC:1186,V 1.07 Sr T:20070704-08:31:49 TZ:-8:0
    /// NO PM: -1
	/// </summary>
	public class ModemInfoStatusResponse : StatusResponseAccessorBase
	{
		private static	Regex		s_RxModemType 
			= new Regex( @"PM\s*:\s*(?<MM_MODEL>[\d\-]+)(?:.*?\bSC\s*:\s*(?<SC>\d+))?", RegexOptions.ExplicitCapture );
        private static Regex instantAnnounceModemInfoRegex = 
                    new Regex(@"(?:SC:(?<SC>\d+)\s*)?\s*AC:(?<Model>\S{0,4})(?:\S*),\D[\S]*[V]{0,1}\s*(?<Version>[^\s,]*)\s*"
                                +@"(?:([\S]{2}((:)?)\s*(?<Serial>\S*)\s*){0,1}TZ:(?<Timezone>[^\s]*))?(?<Remainder>.*$)"
                                +@"|NO\sPM\d*\s[-]\d",
                                             RegexOptions.ExplicitCapture);
		private string	m_Type;
		private	int		m_numSims				= 1;
		private int		m_currentSim			= 1;
		private string	m_GSMNetwork			= "";

		public ModemInfoStatusResponse(string strDSVal):
			base(strDSVal)
		{
		}
		protected override void ParseNonUniformAttributes(string strDSValue)
		{
			base.ParseNonUniformAttributes (strDSValue);
			Match m = s_RxModemType.Match(strDSValue);
			if( m.Success )
			{
				m_Type		= m.Groups["MM_MODEL"].Value;
				// The PM text is kept as ModemType and is also parsed as the SIM count: "PM:2"
				// gives 2, "PM:-1" gives -1, and a hyphenated value such as "2-1" fails to parse
				// and gives 0.
				if( ! Int32.TryParse(m.Groups["MM_MODEL"].Value, out m_numSims ))
					m_numSims		= 0;
				Group g			= m.Groups["SC"];
				if( g.Success )
				{
					m_currentSim	= Convert.ToInt32(g.Value);
				}
				m_GSMNetwork		= m.Groups["MM_OPERATOR"].Value;
                return;                
            }
            // Used only when no PM attribute matched. The model is taken from up to four
            // characters after AC:, and a present SC value marks the modem as having two SIMs,
            // with that SIM as the current one.
            Match instMatch = instantAnnounceModemInfoRegex.Match(strDSValue);
			if( instMatch.Success )
			{
				m_Type				= instMatch.Groups["Model"].Value;
				Group g				= instMatch.Groups["SC"];
				if( g.Success )
				{
					m_numSims		= 2;
					m_currentSim	= Convert.ToInt32(g.Value);
				}
			}
		}

		#region Properties
		public string ModemType
		{
			get				
			{ 
				return m_Type;
			}
			set				
			{ 
				m_Type	= value; 
			}
		}

		public int NumSIMS
		{
			get				
			{ 
				return m_numSims;
			}
			set				
			{ 
				m_numSims	= value; 
			}
		}

		public int CurrentSIM
		{
			get				
			{
				return m_currentSim;
			}
			set				
			{ 
				m_currentSim	= value; 
			}
		}

		public string GSMNetwork
		{
			get				
			{ 
				return m_GSMNetwork;
			}
			set				
			{ 
				m_GSMNetwork	= value; 
			}
		}
		#endregion
	}
}

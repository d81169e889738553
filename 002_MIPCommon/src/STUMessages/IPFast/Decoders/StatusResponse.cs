using System.Text.RegularExpressions;

namespace MIPCommon.STUMessages.IPFast.Decoders
{
	/// <summary>
	/// Wrapper for accessing the returned values of a StatusRequest.
    /// This class parses the commands returned from the DS and makes them
    /// available for representation in the GUI
	/// </summary>
	public class StatusResponse : StatusResponseAccessorBase
	{
		/// <summary>
		/// Captures an hours:minutes runtime, e.g. "ATruntime: 3:45" gives "3:45".
		/// </summary>
		private static Regex	s_RxATRunTime = new Regex( 
			"AT"+@"runtime\s*:\s*(?<Runtime>\d{1,2}:\d{1,2})");
		private string					m_Runtime;

		public StatusResponse(string strDSValue):base(strDSValue)
		{
		}
		/// <summary>
		/// Runs inside the base constructor; field initialisers have already run, so values set
		/// here are kept.
		/// </summary>
		protected override void ParseNonUniformAttributes( string strDSValue )
		{
			base.ParseNonUniformAttributes (strDSValue);
			Match m						= s_RxATRunTime.Match(strDSValue);
			if( m.Success )
			{
				m_Runtime				= m.Groups["Runtime"].Value;
			}
		}

		#region Properties
		/// <summary>
		/// Each property returns the raw text for its two-letter key, or an empty string when the
		/// reply lacks it.
		/// </summary>
		public string GSMStatus
		{ 
			get
			{
				return SafeGetValue("AT");
			}
		}
		public string SignalStrength
		{ 
			get
			{
				return SafeGetValue("AS");
			}
		}
		public string PhoneLineStatus
		{ 
			get
			{
				return SafeGetValue("PL");
			}
		}
		public string PanelLink
		{ 
			get
			{
				return SafeGetValue("PV");
			}
		}
		public string PowerStatus
		{ 
			get
			{
				return SafeGetValue("PS");
			}
		}

		public string Runtime
		{
			get				
			{
				return m_Runtime;
			}
		}
		#endregion
	}
}

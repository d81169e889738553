/*
 * Parses an input-state line of the form number,state,name into an input number, a state enum and
 * a name, each of which can be changed afterwards through its property.
 */
using System;
using System.Text.RegularExpressions;

namespace MIPCommon.STUMessages.IPFast.Decoders
{
	/// <summary>
	/// Summary description for InputStateAccessor.
	/// </summary>
	public class InputStateAccessor
	{
		#region Data members
		private string				m_InputName;
		private int					m_InputNumber;
		private EInputQueryState	m_InputState;
		public  static Regex		s_rxMatchInputState = 
			new Regex("(?<InNum>\\d),(?<State>\\w+),(?<Name>.{1,25})", 
			                                         RegexOptions.IgnoreCase );
		#endregion
		public InputStateAccessor( string strCmdText )
		{
			// Example: "3,Alarm,Front door" gives number 3, state Alarm and name "Front door". The
			// number is a single digit, so Int32.Parse cannot fail. The name is capped at 25
			// characters and extra text is dropped. If nothing matches, all three fields keep
			// their defaults.
			Match m								= s_rxMatchInputState.Match( strCmdText );
			if( ! m.Success ) return;
			m_InputNumber						= Int32.Parse(m.Groups["InNum"].Value);
			m_InputName							= m.Groups["Name"].Value;
			m_InputState						= matchToEInputQueryState(m.Groups["State"].Value);
		}
		#region Properties
		public string InputName
		{
			get				
			{
				return m_InputName;
			}
			set				
			{
				m_InputName	= value;
			}
		}

		public int InputNumber
		{
			get				
			{
				return m_InputNumber;
			}
			set				
			{
				m_InputNumber	= value;
			}
		}

		public EInputQueryState InputState
		{
			get				
			{ 
				return m_InputState;
			}
			set				
			{
				m_InputState	= value;
			}
		}
		#endregion
		#region Helper methods
		private EInputQueryState matchToEInputQueryState(string strCmdText)
		{
			if( strCmdText.Equals("Seal", StringComparison.InvariantCultureIgnoreCase )) 
				return EInputQueryState.Seal;
			else if( strCmdText.Equals("Alarm", StringComparison.InvariantCultureIgnoreCase ))
				return EInputQueryState.Alarm;
			else if( strCmdText.Equals("Open", StringComparison.InvariantCultureIgnoreCase ))
				return EInputQueryState.Open;
			else if( strCmdText.Equals("Closed", StringComparison.InvariantCultureIgnoreCase ))
				return EInputQueryState.Closed;
			// The comparisons ignore case, and any state word other than the four known ones also
			// maps to Closed.
			return EInputQueryState.Closed;
		}

		#endregion
	}
}

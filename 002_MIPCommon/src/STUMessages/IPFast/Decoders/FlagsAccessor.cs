using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;

namespace MIPCommon.STUMessages.IPFast.Decoders
{
	/// <summary>
	/// This class is used where bits in a group are used to represent things like
	/// alarms. For example: AL:12890 can be parsed by this class to produce the attribute
	/// AL which can have the values 1,2,8,9,0.
	/// </summary>
	public class FlagsAccessor
	{
		string				m_AttributeName;
		/// <summary>
		/// One bit per flag digit; a flag that is not listed stays false.
		/// </summary>
		private			BitArray	m_Flags		= new BitArray(10);

		/// <summary>
		/// Both groups accept empty text, so "AL:" gives an empty flag list.
		/// </summary>
		private static	Regex		s_RxMatchFlags	= new Regex( 
			@"\s*(?<Attribute>\w*)\s*:\s*(?<Flags>\d*)\s*"
			, RegexOptions.ExplicitCapture );
		
		/// <summary>
		/// Constructor: Parses the incoming command to value
		/// </summary>
		/// <param name="strFlags">Command: eg: AL: 129</param>
		public FlagsAccessor(string strFlags)
		{
			Match m				= s_RxMatchFlags.Match(strFlags);
			// On a failed match the attribute name stays null and no flag is set.
			if( ! m.Success ) return;

			string	attr		= m.Groups["Attribute"].Value;
			string	flags		= m.Groups["Flags"].Value;
			parseAndSetFlags( attr,  flags );
		}
		
		/// <summary>
		/// Constructor: 
		/// </summary>
		/// <param name="strAttributeName">Attribute name (eg AL)</param>
		/// <param name="strFlags">The bits in a group as a string</param>
		public FlagsAccessor( string strAttributeName, string strFlags )
		{
			parseAndSetFlags( strAttributeName, strFlags );
		}

		#region Properties
		public BitArray Flags
		{
			get				
			{ 
				return m_Flags;
			}
			set				
			{ 
				m_Flags	= value; 
			}
		}

		public string AttributeName
		{
			get				
			{
				return m_AttributeName;
			}
			set				
			{
				m_AttributeName	= value;
			}
		}
		#endregion
		
		#region Helper methods
		private void parseAndSetFlags( string strAttributeName, string strFlags )
		{
			m_AttributeName		= strAttributeName;
			string flags		= strFlags;
			// Characters that are not digits are skipped, and a repeated digit just sets the same
			// bit again, so "AL:1 2,2" sets bits 1 and 2.
			for( int ix = 0; ix < flags.Length; ix++ )
				if( Char.IsDigit(flags[ix]))
				{
					byte my_char		= Byte.Parse(flags[ix].ToString());
					m_Flags[my_char]	= true;
				}
		}
		#endregion
		#region Object override
		/// <summary>
		/// Returns the string representation of the object
		/// </summary>
		/// <returns>"AttributeName:FlagsPresentList"</returns>
		public override string ToString()
		{
			StringBuilder	sb		= new StringBuilder();
			// Lists the set bit positions in ascending order, one character each, after the
			// attribute name and ':'.
			for( int ix = 0; ix < m_Flags.Length; ix++ )
				if( m_Flags[ix] )
					sb.Append(Convert.ToString(ix));
			return string.Format( "{0}:{1}", m_AttributeName, sb.ToString());
		}
		#endregion
		
	}
}

using System;
using System.Text.RegularExpressions;

namespace MIPCommon.STUMessages.IPFast.Decoders
{
	/// <summary>
	/// This class is used to decode simple integer attributes of the form
	/// ATTRIBUTE_NAME:INTEGER_VALUE. For example: TH:34
	/// </summary>
	public class IntAccessor
	{
		private int m_intVal;
		private bool m_blnIsNull;
		/// <summary>
		/// The digit group may be empty, e.g. "TH:".
		/// </summary>
		private static Regex m_rxMatchInt = new Regex( 
			@"\s*(?<Attribute>\w*)\s*:\s*(?<Flags>\d*)\s*"
			, RegexOptions.ExplicitCapture );

		#region Constructors
		public IntAccessor(string strFlags)
		{
			Match m = m_rxMatchInt.Match(strFlags);
			if( ! m.Success )
				return;
			string attr = m.Groups["Attribute"].Value;
			string ints = m.Groups["Flags"].Value;
			// try to get an int, and set the nullable flag
			if( ! int.TryParse( ints, out m_intVal ))
				m_blnIsNull = true;
		}
		#endregion

		#region Properties
		public int Value
		{
			get { return m_intVal; }
		}

		public bool IsNull
		{
			get { return m_blnIsNull; }
		}


		#endregion
	}
}

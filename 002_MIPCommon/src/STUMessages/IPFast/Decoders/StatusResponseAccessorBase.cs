using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace MIPCommon.STUMessages.IPFast.Decoders
{
	/// <summary>
	/// Base class that encapsulates some common DS attributes, like the
	/// header AC: "Announce Connection", Model name: "1886i", Version:"1.11.19.08.06 02",
	/// and attributes like Serial Number: "SR:XXXXXXXXX"
	/// </summary>
	public abstract class StatusResponseAccessorBase
	{

		/// <summary>
		/// Expects the announce section with whitespace before "AC:", e.g. " AC:1886i V:1.11,Sr123
		/// ".
		/// </summary>
		private static Regex				s_RegexParseAnnounce	= new Regex(@"[\s]AC:(?<Model>[\S]+)[\s]V[:]?(?<Version>\S*),[\S]{0,2}Sr\D{0,1}(?<Serial>[\S]+)[\s,](?<Remainder>[\s\S]*)", RegexOptions.ExplicitCapture);
		/// <summary>
		/// Names are 1 to 4 characters other than ':'; each value runs lazily up to the next
		/// "name:" or the end of text.
		/// </summary>
		private static Regex				s_RegexParseSiteData	= new Regex(@"(?<Name>[^:]{1,4}):(?<Value>.*?)(?=(?:[^:]*:)|$)", RegexOptions.RightToLeft );

		private bool						m_blnMatchSuccess;
		private string						m_strModelName			= "";
		private string						m_strVersionString		= "";
		private string						m_strSerialNumber		= "";
		protected Dictionary<string, string>	m_htValues;

		public StatusResponseAccessorBase(string strDSValue)
		{
			m_htValues						= ParseStatusMessage(strDSValue);
			// parse some typical values, like the model, serial number, etc.
			ParseAnnounce( strDSValue );
		}
		public static Dictionary<string, string> ParseStatusMessage( string strStatus )
		{
			MatchCollection mc				= s_RegexParseSiteData.Matches( strStatus );
			Dictionary<string, string> ht	= new Dictionary<string, string>();
			// Matches come right to left, so walking them backwards stores values in text order
			// and a later duplicate key wins.
			for( int ix = mc.Count-1; ix >= 0; ix-- )
			{
				string name					= mc[ix].Groups["Name"].Value.Trim();
				string val					= mc[ix].Groups["Value"].Value.Trim();
                // every attribute whose name starts with "IN" (eg "IN2") is also
                // stored under the key "IN"; the last one parsed wins
                ht[name]					= val;
                if (name.StartsWith("IN"))
                {
                    ht["IN"]				= val;
                }
            }
			return ht;
		}
		public bool MatchSuccess
		{
			get				
			{
				return m_blnMatchSuccess;
			}
		}
		public string ModelName
		{
			get				
			{
				return m_strModelName;
			}
		}
		public string VersionString
		{
			get				
			{
				return m_strVersionString;
			}
		}
		public string SerialNumber
		{
			get				
			{
				return m_strSerialNumber;
			}
		}
		/// <summary>
		/// Callers get an empty string rather than null for a missing key.
		/// </summary>
		public string SafeGetValue(string key)
		{
			string temp;
			// if the key is not found, return an empty string
			if (m_htValues.TryGetValue(key,out temp))
			{
				return temp; 
			}
			return string.Empty;
		}
		private void ParseAnnounce(string strIncoming)
		{
			// parse the instant announce
			Match matchInst = s_RegexParseAnnounce.Match(strIncoming);
			
			// When the announce part does not match, MatchSuccess stays false and model, version
			// and serial stay empty.
			if( matchInst.Success )
			{
				m_blnMatchSuccess		= true;
				m_strModelName			= matchInst.Groups["Model"].Value;
				m_strVersionString		= matchInst.Groups["Version"].Value;
				m_strSerialNumber		= matchInst.Groups["Serial"].Value;
				ParseNonUniformAttributes(matchInst.Groups["Remainder"].Value);
			}
		}
		/// <summary>
		/// Called from the base constructor, before the derived constructor body runs.
		/// </summary>
		protected virtual void ParseNonUniformAttributes( string strDSValue )
		{
		}
	}

}

/*
 * Splits the status response's GU value into two two-digit attach times, one per SIM.
 */
using System;

namespace MIPCommon.STUMessages.IPFast.Decoders
{
	/// <summary>
	/// Summary description for GPRSAttatchStatusResponse.
	/// </summary>
	public class GPRSAttatchStatusResponse:StatusResponseAccessorBase
	{
		public GPRSAttatchStatusResponse(string strDSVal):
			base(strDSVal)
		{
				
		}

		#region Properties
		public int SIM1AttachTime
		{
			get
			{
				string s = this.SafeGetValue("GU").Trim();
				// The trimmed GU value must be exactly four characters long: "1205" gives 12 for
				// SIM1 and 5 for SIM2. Any other length, or a half that is not a number, gives 0.
				if( s.Length != 4 ) return 0;
				int my_val = 0;
				bool result = Int32.TryParse( s.Substring(0,2), out my_val);
				return my_val;
			}
		}
		public int SIM2AttachTime
		{
			get
			{
				string s = this.SafeGetValue("GU").Trim();
				if( s.Length != 4 ) return 0;
				int my_val = 0;
				bool result = Int32.TryParse( s.Substring(2,2), out my_val);
				
				return my_val;
			}
		}

		#endregion
	}
}

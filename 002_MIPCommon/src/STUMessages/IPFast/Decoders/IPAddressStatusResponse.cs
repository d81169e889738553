/*
 * Exposes the UF and MI values of a decoded status response as strings, returning empty strings
 * when a key is absent.
 */
namespace MIPCommon.STUMessages.IPFast.Decoders
{
	/// <summary>
	/// Summary description for IPAddressStatusResponse.
	/// </summary>
	public class IPAddressStatusResponse : StatusResponseAccessorBase
	{

		public IPAddressStatusResponse(string strDSVal):
			base(strDSVal)
		{
		}

		public string EthernetIP
		{
			get	
			{
				return this.SafeGetValue("UF");
			}
		}
		public string GPRSIP
		{
			get	
			{
				return this.SafeGetValue("MI");
			}
		}

	}
}

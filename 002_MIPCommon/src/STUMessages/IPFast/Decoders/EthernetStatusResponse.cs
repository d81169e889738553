/*
 * Decodes a status response through the base class, then parses its UF value as hexadecimal into
 * the EthernetUARTStatus that EthernetStatus returns.
 */
using System;

namespace MIPCommon.STUMessages.IPFast.Decoders
{
	/// <summary>
	/// Summary description for EthernetStatusResponse.
	/// </summary>
	public class EthernetStatusResponse : StatusResponseAccessorBase
	{
		private EthernetUARTStatus m_ethUARTStatus;

		/// <summary>
		/// An empty or non-hexadecimal UF value makes the conversion throw, so no object is
		/// created.
		/// </summary>
		public EthernetStatusResponse(string strDSVal):
			base(strDSVal)
		{
			try 
			{
				// get the UART status
				m_ethUARTStatus			= new EthernetUARTStatus(System.Convert.ToInt32(SafeGetValue("UF"), 16));

			}
			catch (Exception ex)
			{
				throw ex;
			}   			
		}

        public EthernetUARTStatus EthernetStatus
        {
            get
            {
                return m_ethUARTStatus;
            }
        }
    }
}

namespace MIPCommon.SharedTypes
{
    public static class PhoneNumberExtensions
    {
        /// <summary>
        /// A national Australian number in the international form the SkyTunnel expects:
        /// "0412 345 678" becomes "+61412345678" (STU.StandardisePhoneNumber). Null throws.
        /// </summary>
        public static string ConvertAustralianPhoneNumberToSkyTunnelFormat(this string number)
        {
            return MIPCommon.Domain.STU.StandardisePhoneNumber(number.Trim());
        }
    }
}

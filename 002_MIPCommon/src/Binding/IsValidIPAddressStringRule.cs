/*
 * Validation rule that passes only when the bound value, turned into text with ToString, parses as
 * an IP address; a null value fails.
 */
using System.Net;

namespace MIPCommon.Binding
{
    public class IsValidIPAddressStringRule : AbstractValidationRule
    {
        public IsValidIPAddressStringRule(string strPropertyName, string strRuleDescription) : base(strPropertyName, strRuleDescription) { }

        /// <summary>
        /// Check that the field holds a valid IP address string.
        /// </summary>
        public override bool ValidateProperty(object o)
        {
            if (o == null)
            {
                return false;
            }

            // TryParse accepts both IPv4 and IPv6 text, and the parsed address is thrown away
            // because only success matters.
            if (IPAddress.TryParse(o.ToString(), out _))
            {
                return true;
            }

            return false;
        }
    }
}

using System;
using System.Net;

namespace MIPCommon.Binding
{
    /// <summary>
    /// This class provides a simple way of creating simple validation rules for
    /// cell values if the data being edited in the cell has been made available
    /// as a property of the objects implementing that cell.
    /// </summary>
    public class DelegateValidationRule : AbstractValidationRule
    {
        /// <summary>
        /// Type definition for a simple no-argument boolean method - use to create
        /// validation rule delegates.
        /// </summary>
        /// <returns></returns>
        public delegate bool SimpleRuleDelegate();
        /// <summary>
        /// The rule ignores the value passed to ValidateProperty. The delegate must read whatever
        /// state it checks by itself.
        /// </summary>
        SimpleRuleDelegate m_ValidationDelegate;
        public DelegateValidationRule(string strPropertyName, string strRuleDescription, SimpleRuleDelegate validationDelegate) : base(strPropertyName, strRuleDescription)
        {
            m_ValidationDelegate = validationDelegate;
        }
        public override bool ValidateProperty(object o)
        {
            return m_ValidationDelegate();
        }
    }

    public class NotNullOrBlankValidationRule : AbstractValidationRule
    {
        public NotNullOrBlankValidationRule(string strPropertyName, string strRuleDescription)
            : base(strPropertyName, strRuleDescription)
        {
        }
        
        public override bool ValidateProperty(object o)
        {
            if (null == o) return false;
            // The test is on ToString, so a whitespace-only string passes. An object whose
            // ToString returns an empty string fails.
            if (o.ToString().Length == 0) return false;
            return true;
        }
    }

    public class IsValidIPAddressStringRule : AbstractValidationRule
    {
        public IsValidIPAddressStringRule(string strPropertyName, string strRuleDescription)
            : base(strPropertyName, strRuleDescription)
        {
        }

        public override bool ValidateProperty(object o)
        {
            if (null == o) return false;
            IPAddress ip;
            // IPAddress.TryParse accepts IPv6 as well as IPv4, and short forms such as "1", which
            // parses as 0.0.0.1.
            return IPAddress.TryParse(o.ToString(), out ip);
        }
    }
}

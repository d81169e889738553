/*
 * Validation rule whose result comes entirely from a parameterless delegate given at construction,
 * with the property name and description handed to AbstractValidationRule.
 */
namespace MIPCommon.Binding
{
    public class DelegateValidationRule : AbstractValidationRule
    {
        private SimpleRuleDelegate m_delRule;

        public DelegateValidationRule(string strPropertyName, string strRuleDescription,
            SimpleRuleDelegate validationDelegate) : base(strPropertyName, strRuleDescription)
        {
            m_delRule = validationDelegate;
        }

        public override bool ValidateProperty(object o)
        {
            // The object passed in is ignored, so the delegate must capture whatever it checks; a
            // null delegate throws here.
            return m_delRule();
        }

        public delegate bool SimpleRuleDelegate();
    }
}

/*
 * Validation rule that fails for a null value or for a value whose ToString result is empty, and
 * passes otherwise.
 */
namespace MIPCommon.Binding
{
    public class NotNullOrBlankValidationRule : AbstractValidationRule
    {
        public NotNullOrBlankValidationRule(string strPropertyName, string strRuleDescription) : base(strPropertyName, strRuleDescription) { }

        /// <summary>
        /// Check for null or empty string in field.
        /// </summary>
        public override bool ValidateProperty(object o)
        {
            if(o == null)
            {
                return false;
            }
            // Only the length is checked, so a value made only of whitespace, such as " ", has
            // length 1 and passes.
            if(o.ToString().Length == 0)
            {
                return false;
            }
            return true;
        }


    }
}

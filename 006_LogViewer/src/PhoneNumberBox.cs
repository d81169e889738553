using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace LogViewer
{
    /// <summary>
    /// A masked box for numbers (phone numbers, addresses, codes) typed through its Mask.
    /// </summary>
    public class PhoneNumberBox : MaskedTextBox
    {
        /// <summary>The digits typed, read as one number; 0 when there are none.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Value
        {
            get
            {
                int value;
                int.TryParse(new string(Text.Where(char.IsDigit).ToArray()), out value);
                return value;
            }
        }
    }
}

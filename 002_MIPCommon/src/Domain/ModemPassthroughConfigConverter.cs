/*
 * Gives property grids a dropdown of fixed integers. The base class turns a given array into
 * standard values and parses typed strings into int, and each subclass only chooses the array:
 * data bits or baud rates. GetStandardValuesExclusive is not overridden, so the list is a
 * suggestion and other numbers can still be typed.
 */
using System;
using System.ComponentModel;

namespace MIPCommon.Domain
{
    public abstract class IntDropdownListConverter : TypeConverter
    {
        private readonly TypeConverter.StandardValuesCollection m_collection;

        public IntDropdownListConverter(int[] list)
        {
            // The array is fixed at construction. Every call to GetStandardValues returns this
            // same collection.
            m_collection = new StandardValuesCollection(list);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return m_collection;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is string)
            {
                // Parses with the current culture and ignores the culture argument. "19200"
                // becomes 19200, while non-numeric text throws FormatException.
                return int.Parse(value as string);
            }
            return base.ConvertFrom(context, culture, value);
        }
    }

    public class DataBitsConverter : IntDropdownListConverter
    {
        /// <summary>
        /// Offers 5 to 8 data bits, the range used for serial frames.
        /// </summary>
        public DataBitsConverter()
            : base(new int[] { 5, 6, 7, 8 })
        {
        }
    }

    public class BaudRateConverter : IntDropdownListConverter
    {
        public BaudRateConverter()
            : base(new int[] { 300, 600, 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 })
        {
        }
    }
}

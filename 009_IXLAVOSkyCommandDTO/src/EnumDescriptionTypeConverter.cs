/*
 * Converts enum values to and from display text, using a field's Description attribute when it has
 * one and its plain name otherwise. The constructor builds two lookup tables from display text to
 * value, one exact and one upper-cased, and ConvertFrom consults them in that order. ConvertTo
 * computes the text on each call through GetDisplayName. The static helpers go through
 * TypeDescriptor, so Description text applies only to enum types that register this class as their
 * converter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace IXLAVO.SkyCommand.DTO
{
    public class EnumDescriptionTypeConverter : EnumConverter
    {
        /// <summary>
        /// Exact display text to value; when two values share the same text, the first one returned
        /// by Enum.GetValues keeps the entry.
        /// </summary>
        private readonly Dictionary<string, Enum> m_htEnumNameMap = new Dictionary<string, Enum>();

        /// <summary>
        /// Holds the same entries keyed by ToUpperInvariant text for case-insensitive matching; for
        /// example "Dialler" and "DIALLER" both land on one key.
        /// </summary>
        private readonly Dictionary<string, Enum> m_htEnumNameUpperCaseMap = new Dictionary<string, Enum>();


        public EnumDescriptionTypeConverter(Type enumType)
            : base(enumType)
        {
            foreach (Enum enumValue in Enum.GetValues(enumType))
            {
                string enumValueStr = GetDisplayName(enumValue);

                if (!m_htEnumNameMap.ContainsKey(enumValueStr))
                {
                    m_htEnumNameMap.Add(enumValueStr, enumValue);
                }

                string enumValueUpperCaseStr = enumValueStr.ToUpperInvariant();

                if (!m_htEnumNameUpperCaseMap.ContainsKey(enumValueUpperCaseStr))
                {
                    m_htEnumNameUpperCaseMap.Add(enumValueUpperCaseStr, enumValue);
                }
            }
        }


        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value,
            Type destinationType)
        {
            if (destinationType == typeof(string) && value != null)
            {
                // Enum values become their display name; a null value or a non-string target goes
                // straight to the base converter.
                if (value.GetType().IsEnum)
                {
                    return GetDisplayName(value);
                }
                if (value.GetType() == typeof(string))
                {
                    // An empty string is passed back unchanged instead of being handed to the base
                    // EnumConverter.
                    if (String.IsNullOrEmpty((string)value))
                    {
                        return value; // if null is an enum? then return string.empty
                    }
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }


        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                Enum eValue;

                if (m_htEnumNameMap.TryGetValue((string)value, out eValue))
                {
                    return eValue;
                }

                // Case-insensitive lookup runs only after the exact match fails, so exact text
                // wins; if upper-casing makes two names collide, the first value kept by the
                // constructor is returned.
                if (m_htEnumNameUpperCaseMap.TryGetValue(((string)value).ToUpperInvariant(), out eValue))
                {
                    return eValue;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }


        private string GetDisplayName(object enumValue)
        {
            var fi = EnumType.GetField(enumValue.ToString());
            // ToString of an undefined or combined value, such as 42, names no field, so its
            // display text is empty.
            if (fi == null)
            {
                return "";
            }

            var description = GetFirstCustomAttribute<DescriptionAttribute>(fi, false);
            if (description != null)
            {
                return description.Description;
            }
            return Enum.GetName(EnumType, enumValue);
        }

        public static T GetFirstCustomAttribute<T>(ICustomAttributeProvider provider, bool inherit)
            where T : Attribute
        {
            object[] vAttributes = provider
                .GetCustomAttributes(typeof(T), inherit);

            if (vAttributes.Length == 0)
                return default(T);
            // Only the first matching attribute is used; the cast holds because
            // GetCustomAttributes was filtered by typeof(T).
            return (T)vAttributes[0];
        }


        public static string GetEnumDescription(Enum eValue)
        {
            var converter = TypeDescriptor.GetConverter(eValue.GetType());
            if (converter == null)
            {
                return eValue.ToString();
            }
            return (string)converter.ConvertTo(eValue, typeof(string));
        }


        public static EnumType ParseEnumDescription<EnumType>(string strEnumDescription)
        {
            var type = typeof(EnumType);
            var converter = TypeDescriptor.GetConverter(type);
            if (converter == null)
            {
                return (EnumType)Enum.Parse(type, strEnumDescription);
            }
            return (EnumType)converter.ConvertFrom(strEnumDescription);
        }
    }
}

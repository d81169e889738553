/*
 * Each class only hands its enum type to the base converter, so none adds conversion rules of its
 * own. The static helpers are thin wrappers over the base's GetEnumDescription and
 * ParseEnumDescription<T>: two turn a value into its text, and two turn text back into a value,
 * differing only in what a failed parse returns.
 */
using System;
using IXLAVO.SkyCommand.DTO;

// One enum converter, showing and parsing [Description] text, under each name the files use: all of them are
// the DTO library's EnumDescriptionTypeConverter.
namespace MIPCommon
{
    public class EnumDescriptionConverter : EnumDescriptionTypeConverter
    {
        public EnumDescriptionConverter(Type enumType) : base(enumType) { }

        /// <summary>The value whose description or name is text, or default(T) when none is.</summary>
        public static T TryConvertEnum<T>(string text)
        {
            // Every exception from the parse is caught and turned into default(T), whatever its
            // cause; for an enum T that is the value 0, so text that matches nothing comes back
            // the same as text naming the value 0.
            try
            {
                return ParseEnumDescription<T>(text);
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }

    public static class EnumDescriptionExtensions
    {
        public static string GetDescription(this Enum value)
        {
            // Written as an extension method, so a caller can write value.GetDescription() on any
            // enum value.
            return EnumDescriptionTypeConverter.GetEnumDescription(value);
        }
    }
}

namespace MIPCommon.ExtensionMethods
{
    public class EnumTypeConverter : EnumDescriptionTypeConverter
    {
        public EnumTypeConverter(Type enumType) : base(enumType) { }

        public static string GetDescriptionFromEnumValue(Enum value)
        {
            return GetEnumDescription(value);
        }
    }
}

namespace MIPCommon.Utilities
{
    public class EnumConverterWithDescriptions : EnumDescriptionTypeConverter
    {
        public EnumConverterWithDescriptions(Type enumType) : base(enumType) { }
    }
}

namespace MIPCommon.SystemConfiguration
{
    public class ESortedEnumConverter : EnumDescriptionTypeConverter
    {
        public ESortedEnumConverter(Type enumType) : base(enumType) { }
    }
}

namespace MIPCommon.SharedTypes
{
    public class EnumDisplayNameTypeConverter : EnumDescriptionTypeConverter
    {
        public EnumDisplayNameTypeConverter(Type enumType) : base(enumType) { }

        /// <summary>
        /// Unlike TryConvertEnum there is no catch, so a failed parse reaches the caller as the
        /// base's exception.
        /// </summary>
        public static T GetEnumValueFromDescription<T>(string description)
        {
            return ParseEnumDescription<T>(description);
        }
    }
}

namespace MIPCommon.Domain
{
    public class EnumWithDescriptionConverter : EnumDescriptionTypeConverter
    {
        public EnumWithDescriptionConverter(Type enumType) : base(enumType) { }
    }
}

namespace MIPCommon.STUMessages
{
    public class PreferredForcedModeTypeConverter : EnumDescriptionTypeConverter
    {
        public PreferredForcedModeTypeConverter(Type enumType) : base(enumType) { }
    }
}

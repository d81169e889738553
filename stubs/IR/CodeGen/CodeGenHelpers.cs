// Stand-in for the maker's code-generation helpers (IR.CodeGenHelpers), which the first commit lacks: the
// converters the generated device-protocol types name.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Newtonsoft.Json;

namespace IR.CodeGenHelpers
{
    /// <summary>
    /// Expands an object in a property grid but refuses conversion to and from string, so Json.NET
    /// writes the object's contents instead of its type name.
    /// </summary>
    public class SerializableExpandableObjectConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType != typeof(string) && base.CanConvertTo(context, destinationType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType != typeof(string) && base.CanConvertFrom(context, sourceType);
        }
    }

    /// <summary>
    /// The DTO library's converter that shows an enum by its Description text.
    /// </summary>
    public class EnumDescriptionTypeConverter : IXLAVO.SkyCommand.DTO.EnumDescriptionTypeConverter
    {
        public EnumDescriptionTypeConverter(Type enumType)
            : base(enumType)
        {
        }
    }

    /// <summary>
    /// Writes a byte array as a JSON array of numbers, one a byte, and reads it back.
    /// </summary>
    public class ByteArrayConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(byte[]);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteStartArray();
            foreach (byte b in (byte[])value)
                writer.WriteValue(b);
            writer.WriteEndArray();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;
            var bytes = new List<byte>();
            while (reader.Read() && reader.TokenType != JsonToken.EndArray)
                bytes.Add(Convert.ToByte(reader.Value, CultureInfo.InvariantCulture));
            return bytes.ToArray();
        }
    }
}

using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Interop;
namespace FenreDex
{
    /// <summary>
    /// Various common helper routines.
    /// </summary>
    public static class Misc
    {
        /// <summary>
        /// Merges two arrays by alternating bytes, starting with a, until the shorter one runs out,
        /// then appends the rest of the longer. Example: a={1,2,3}, b={9} gives {1,9,2,3}. Both
        /// arrays must be non-null; either may be empty.
        /// </summary>
        public static byte[] Interleave(byte[] a, byte[] b)
        {
            byte[] interleaved = new byte[a.Length + b.Length];

            // Here there is no need to use a BiDirectional
            // enumerator because at all times the next element is
            // either the next element of a, or of b.

            int ai = 0, bi = 0;
            for (int i = 0; i < interleaved.Length; i++)
            {
                if (a.Length == ai) // next element is b
                {
                    interleaved[i] = b[bi++];
                }
                else if (b.Length == bi) // next element is a
                {
                    interleaved[i] = a[ai++];
                }
                else // next elemen is a or b, sequentially
                {
                    // Alternation follows the output index, so a fills even slots and b odd slots
                    // while both still have elements.
                    interleaved[i] = i % 2 == 0 ? a[ai++] : b[bi++];
                }
            }

            return interleaved;
        }

        /// <summary>
        /// Get the attribute applied to a member.
        /// </summary>
        public static T GetFirstCustomAttribute<T>(MemberInfo mi, bool inherit) where T : Attribute
        {
            // Returns null when the attribute is absent; with several matches only the first in
            // the returned order is used.
            object[] att = mi.GetCustomAttributes(typeof(T), inherit);
            if (att.Length == 0)
            {
                return null;
            }
            return (T)att[0];
        }

        /// <summary>
        /// Check whether or not a member has an attribute.
        /// </summary>
        public static bool HasCustomAttribute<T>(MemberInfo mi) where T : Attribute
        {
            // Always searches inherited attributes, unlike GetFirstCustomAttribute, where the
            // caller chooses.
            return mi.GetCustomAttributes(typeof(T), true).Length > 0;
        }


        /// <summary>
        /// Serialize an object.
        /// </summary>
        public static object SerializeClone(object o)
        {
            // The object graph must be serializable or Serialize throws; the clone shares no
            // references with the original.
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, o);
                // Rewinds so Deserialize reads from the start of what was just written.
                stream.Position = 0;
                object clone = formatter.Deserialize(stream);
                stream.Close();
                return clone;
            }
        }

        /// <summary>
        /// Get a string representation of an enum.
        /// </summary>
        public static string GetEnumDescription(Enum eValue)
        {
            TypeConverter tcSource = TypeDescriptor.GetConverter(eValue.GetType());
            if (tcSource == null)
            {
                return eValue.ToString();
            }
            // Goes through the type converter so that a converter registered for the enum can
            // supply display text instead of the member name.
            return (string)tcSource.ConvertTo(eValue, typeof(string));
        }

        /// <summary>
        /// Get the categroy (for display in PropertyGrids) for an attribute.
        /// </summary>
        public static string GetEnumCategroy(Enum eValue)
        {
            Type enumType = eValue.GetType();
            // Looks up the field by ToString, so a combined flags value or an undefined value
            // finds no field.
            FieldInfo field = enumType.GetField(eValue.ToString());
            CategoryAttribute categoryAttribute = field != null ? GetFirstCustomAttribute<CategoryAttribute>(field, false) : null;
            return categoryAttribute != null ? categoryAttribute.Category : Enum.GetName(enumType, eValue);
        }

        /// <summary>
        /// Parse a string into an enum.
        /// </summary>
        public static EnumType ParseEnum<EnumType>(string strEnumDescription)
        {
            Type eType = typeof(EnumType);
            TypeConverter converter = TypeDescriptor.GetConverter(eType);
            // Parsing uses the same converter as GetEnumDescription, so text produced there parses
            // back here.
            return converter != null ? (EnumType)converter.ConvertFrom(strEnumDescription) : (EnumType)Enum.Parse(eType, strEnumDescription);
        }

        /// <summary>
        /// On success, DB2 creates a directory with the same name as the database.
        /// If the database name is invalid as a directory name, then it fails to open.
        /// </summary>
        public static bool IsValidDatabaseName(string strDatabaseName)
        {
            // An empty name is rejected; a null name throws instead of returning false.
            if (strDatabaseName.Equals(string.Empty))
            {
                return false;
            }
            foreach (char ch in strDatabaseName)
            {
                // Underscore is the only accepted character that is not a letter or digit.
                if (ch.Equals('_'))
                {
                    continue;
                }
                if (!char.IsLetterOrDigit(ch))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Validate a sequence of database names.
        /// </summary>
        public static void ValidateDatabaseNames(IEnumerable<string> strDatabaseNames)
        {
            foreach (string strDatabaseName in strDatabaseNames)
            {
                // Adds a length limit of 127 characters on top of the character check; the first
                // failing name stops validation.
                if (IsValidDatabaseName(strDatabaseName) && strDatabaseName.Length <= 127)
                {
                    continue;
                }
                throw new ArgumentException("Invalid DB2 database name: " + strDatabaseName);
            }
        }

        /// <summary>
        /// Get the browsable properties from a type.
        /// </summary>
        public static PropertyInfo[] GetBrowsableProperties(Type type)
        {
            List<PropertyInfo> browsableProperties = new List<PropertyInfo>();
            foreach (PropertyInfo prop in type.GetProperties())
            {
                BrowsableAttribute attBrowsable = GetFirstCustomAttribute<BrowsableAttribute>(prop, false);
                // Properties without a Browsable attribute count as browsable; only an explicit
                // Browsable(false) excludes one.
                if ((attBrowsable != null) && !attBrowsable.Browsable)
                {
                    continue; // only add properties that are browsable to this path
                }
                browsableProperties.Add(prop);
            }
            return browsableProperties.ToArray();
        }


        public static DateTime MaxDate(DateTime d1, DateTime d2)
        {
            // When the two dates are equal, d2 is returned.
            return d1 > d2 ? d1 : d2;
        }


        public static DateTime MinDate(DateTime d1, DateTime d2)
        {
            // When the two dates are equal, d2 is returned.
            return d1 < d2 ? d1 : d2;
        }
    }
}

/*
 * Converts between one line of comma-separated text and a list of field strings. SplitFields scans
 * the line once and tracks whether it is inside double quotes. It cuts a field at each separator
 * or line-end character found outside quotes. JoinFields goes the other way, passing each field
 * through Escape so that quotes and separators survive a later split.
 */
using System.Collections.Generic;
using System.Text;

namespace Scheduling
{
    public static class CsvUtil
    {
        private const char Separator = ',';
        private const char Quote = '"';
        private const char LineEnd = '\r';

        public static List<string> SplitFields(string line)
        {
            var fields = new List<string>();
            int start = 0;
            int length = 0;
            bool inQuotes = false;
            // A line that does not end with the line-end character gets a resource string appended
            // before scanning.
            if (!line.EndsWith(LineEnd.ToString())) line += ResourceStrings.ReadString(1566);
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == Quote) inQuotes = !inQuotes;
                // The index test closes the final field when the line stops without a delimiter.
                if (!inQuotes && (c == Separator || c == LineEnd || i == line.Length - 1))
                {
                    string field;
                    // A quoted field loses its surrounding quotes. For "b,c", length reaches 5 at
                    // the closing delimiter, so Substring(start + 1, 3) returns b,c. Quoted text
                    // skips the replacement below.
                    if (line[start] == Quote)
                    {
                        field = line.Substring(start + 1, length - 2);
                    }
                    else
                    {
                        field = line.Substring(start, length);
                        field = field.Replace(ResourceStrings.ReadString(1569), ResourceStrings.ReadString(1574));
                    }
                    fields.Add(field.Trim());
                    start = i + 1;
                    length = 0;
                    continue;
                }
                length++;
            }
            return fields;
        }

        public static string JoinFields(IEnumerable<string> fields)
        {
            var builder = new StringBuilder();
            foreach (var field in fields)
            {
                if (builder.Length > 0) builder.Append(ResourceStrings.ReadString(1577));
                builder.Append(Escape(field));
            }
            builder.Append(ResourceStrings.ReadString(1566));
            return builder.ToString();
        }

        private static string Escape(string field)
        {
            var builder = new StringBuilder();
            bool needsQuotes = false;
            foreach (char c in field)
            {
                if (c == Quote)
                {
                    builder.Append(ResourceStrings.ReadString(1569));
                    needsQuotes = true;
                }
                else
                {
                    if (c == Separator) needsQuotes = true;
                    builder.Append(c);
                }
            }
            // A field with no quote or separator comes back as the same string, unwrapped.
            if (!needsQuotes) return field;
            return ResourceStrings.ReadString(1574) + builder.ToString() + ResourceStrings.ReadString(1574);
        }
    }
}

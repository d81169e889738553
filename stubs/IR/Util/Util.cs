// Stand-in for the maker's utility library (IR.Util): the helpers 002 and 006 call.
using System;
using System.Linq;
using System.Text;

namespace IR.Util
{
    [Serializable]
    public class SerialSettings
    {
        public SerialSettings()
        {
            BaudRate = 9600;
        }

        public string PortName { get; set; }

        public int BaudRate { get; set; }
    }

    public static class ScheduleHelper
    {
        /// <summary>The stored text of a schedule that never runs.</summary>
        public static string NoSchedule()
        {
            return Scheduling.Schedule.Empty.Serialize();
        }
    }

    public static class PhoneNumberHelper
    {
        /// <summary>Keeps the digits and a leading '+'; null gives the empty string.</summary>
        public static string Clean(string number)
        {
            if (number == null)
                return string.Empty;
            var builder = new StringBuilder();
            foreach (char c in number.Trim())
            {
                if (char.IsDigit(c) || (c == '+' && builder.Length == 0))
                    builder.Append(c);
            }
            return builder.ToString();
        }
    }

    /// <summary>
    /// Stores a time zone as a number: its place in this machine's time zone list, ordered by ID.
    /// An unknown number reads as UTC, and an unknown ID as -1.
    /// </summary>
    public static class TimeZoneIDMap
    {
        static string[] Ids()
        {
            return TimeZoneInfo.GetSystemTimeZones().Select(z => z.Id).OrderBy(id => id, StringComparer.Ordinal).ToArray();
        }

        public static string ConvertIntIDToString(int id)
        {
            var ids = Ids();
            return id >= 0 && id < ids.Length ? ids[id] : TimeZoneInfo.Utc.Id;
        }

        public static int ConvertStringIDToInt(string id)
        {
            return Array.IndexOf(Ids(), id);
        }
    }
}

namespace IR.Util
{
    public static class HexEncoder
    {
        /// <summary>Two upper-case hex digits a byte, no separators.</summary>
        public static string ConvertByteArrayToHexString(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "");
        }
    }
}

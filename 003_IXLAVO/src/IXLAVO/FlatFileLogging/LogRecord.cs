/*
 * Represents one log entry and converts it to and from a single tab-separated text line ending in
 * CRLF. The internal constructor stamps the current UTC time, derives device-local and
 * server-local times from it, and turns null strings into empty ones. ToRecordLine writes 25
 * fields in a fixed order, escaping free-text fields with StringSanitize. Parse splits a line on
 * tabs, reverses the escaping with StringUnsanitize and fills fields by position. Fields 0 to 13
 * are required and later ones are read only when present, so shorter lines still parse. Dates are
 * written and read with the current culture, so a line must be read under the culture it was
 * written in.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Internal;

namespace IXLAVO.FlatFileLogging
{
    [Serializable]
    public class LogRecord
    {
        /// <summary>
        /// Tab separates the fields of a record line; ToRecordLine and Parse spell it out as
        /// literal tab characters.
        /// </summary>
        private const string FieldSeparator = "\t";

        #region Constructor

        /// <summary>
        /// Parse assigns properties one by one after this, so any field its line lacks keeps its
        /// default: null for strings, Guid.Empty, and zero for enums and numbers.
        /// </summary>
        private LogRecord()
        {
            // called when LogRecord.Parse is used to deserialize a record from a string
            // the string contains UTC datetime
        }

        /// <summary>
        /// SequenceNumber and WriteAttempts are not set here and start at zero.
        /// </summary>
        internal LogRecord(string source, ELogLevel logLevel, string message, string clientCode, string category,
            EDirection direction, string protocolData, string rawMessageData, string remoteEndpoint, string receiverID, string path,
            Guid deviceID, EReportingFormat reportingFormat, EActionNames actionName, string who, string what, string where,
            string alarmEventName, string eventAreaNumber, string eventPointString, TimeZoneInfo localTimeZone, string serialNumber, bool hideFromUI)
        {
            // UtcTime is read once, so LocalTime and ServerTime below derive from the same
            // instant.
            UtcTime = DateTime.UtcNow;
            Source = source;
            EventType = logLevel;
            // Null becomes empty so that StringSanitize, which calls string methods on its
            // argument, can run on these fields in ToRecordLine.
            Category = GetStringAsNotNull(EmbeddedStrings.ReadPackedString(3934), category);
            Message = GetStringAsNotNull(EmbeddedStrings.ReadPackedString(3951), message);
            Direction = direction;
            ProtocolData = GetStringAsNotNull(EmbeddedStrings.ReadPackedString(3966), protocolData);
            RawMessageData = GetStringAsNotNull(EmbeddedStrings.ReadPackedString(3991), rawMessageData);
            RemoteEndPoint = GetStringAsNotNull(EmbeddedStrings.ReadPackedString(4020), remoteEndpoint);
            ReceiverID = GetStringAsNotNull(EmbeddedStrings.ReadPackedString(4049), receiverID);
            Path = GetStringAsNotNull(EmbeddedStrings.ReadPackedString(4070), path);
            DeviceID = deviceID;
            ClientCode = GetStringAsNotNull(EmbeddedStrings.ReadPackedString(3951), clientCode);
            ReportingFormat = reportingFormat;
            ActionName = actionName;
            Who = GetStringAsNotNull(EmbeddedStrings.ReadPackedString(4079), who);
            What = GetStringAsNotNull(EmbeddedStrings.ReadPackedString(4086), what);
            Where = GetStringAsNotNull(EmbeddedStrings.ReadPackedString(4095), where);
            AlarmEventName = GetStringAsNotNull(EmbeddedStrings.ReadPackedString(4106), alarmEventName);
            EventAreaNumber = GetStringAsNotNull(EmbeddedStrings.ReadPackedString(4135), eventAreaNumber);
            EventPointString = GetStringAsNotNull(EmbeddedStrings.ReadPackedString(4166), eventPointString);
            // UtcTime has Kind Utc, so this converts into the client's zone; for example, 12:00
            // UTC in a zone at UTC+2 gives 14:00.
            LocalTime = TimeZoneInfo.ConvertTime(UtcTime, localTimeZone);
            // ServerTime uses the zone of the machine running this code, not the client's zone.
            ServerTime = UtcTime.ToLocalTime();
            SerialNumber = serialNumber;
            // A record whose message is null or empty is hidden from the UI.
            HideFromUI = string.IsNullOrEmpty(Message);
        }
        #endregion

        #region Properties

        [Browsable(false), DisplayName("Source App")]
        public string Source { get; private set; }

        [DisplayName("UTC Date / Time")]
        public DateTime UtcTime { get; private set; }

        [DisplayName("Event Type"), Browsable(false)]
        public ELogLevel EventType { get; private set; }

        [DisplayName("Sequence Number")]
        public ulong SequenceNumber { get; internal set; }

        [DisplayName("Direction")]
        public EDirection Direction { get; private set; }

        [DisplayName("Category")]
        public string Category { get; private set; }

        [DisplayName("Client Code")]
        public string ClientCode { get; private set; }

        [DisplayName("Serial Number")]
        public string SerialNumber { get; private set; }

        [Browsable(false), DisplayName("Detailed Message")]
        public string Message { get; private set; }

        [DisplayName("Protocol Data")]
        public string ProtocolData { get; private set; }

        [DisplayName("Raw Message Data")]
        public string RawMessageData { get; private set; }

        [DisplayName("Remote End Point")]
        public string RemoteEndPoint { get; private set; }

        [DisplayName("Rx ID")]
        public string ReceiverID { get; private set; }

        [DisplayName("Path")]
        public string Path { get; private set; }

        [DisplayName("Device ID")]
        public Guid DeviceID { get; private set; }

        [DisplayName("Device Local Date / Time")]
        public DateTime LocalTime { get; private set; }

        [DisplayName("Server Local Date / Time")]
        public DateTime ServerTime { get; private set; }

        [DisplayName("Message Type")]
        public string EventTypeStr
        {
            get
            {
            // Shows the enum's description text rather than its numeric value.
            return EnumTextHelper.ToDescription(EventType);
            }
        }

        [DisplayName("Message Text")]
        public string MessageAbridged
        {
            get
            {
                // Newlines become a literal backslash-n so the message fits on one grid line; a
                // null message is returned unchanged.
                if (Message != null)
                    return Message.Replace("\n", "\\n").Replace("\t", "\\n");

                return Message;
            }
        }

        [DisplayName("Reporting Format")]
        public EReportingFormat ReportingFormat { get; private set; }

        [DisplayName("Action Name")]
        public EActionNames ActionName { get; private set; }

        [DisplayName("Who")]
        public string Who { get; set; }

        [DisplayName("What")]
        public string What { get; set; }

        [DisplayName("Where")]
        public string Where { get; set; }

        [DisplayName("Alarm Event")]
        public string AlarmEventName { get; private set; }

        [DisplayName("Event Area Number")]
        public string EventAreaNumber { get; private set; }

        [DisplayName("Event Point Number")]
        public string EventPointString { get; private set; }

        #endregion

        // User Interface Helper Properties

        public bool HideFromUI { get; set; }

        internal int WriteAttempts { get; set; }


        #region toString()

        /// <summary>
        /// Returns the value, or an empty string when it is null.</summary>
        /// <param name="fieldName"></param>
        /// <param name="val"></param>
        /// <returns>Returns empty not null string</returns>
        private string GetStringAsNotNull(string fieldName, string val)
        {
            if (val != null)
                return val;
            else
                return "";
        }
        internal string ToRecordLine()
        {
            // The field order must match the indices used in Parse and listed in FieldPosition.
            // Field 0 is hexadecimal, so level 26 is written as "1A". DateTime fields use the
            // current culture's default format. ServerTime is not written. Source, ReceiverID,
            // Path and SerialNumber are written without escaping, so they must not contain tabs or
            // newlines.
            return string.Format("{0:X}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}\t{11}\t{12}\t{13}\t{14}\t{15}\t{16}\t{17}\t{18}\t{19}\t{20}\t{21}\t{22}\t{23}\t{24}\r\n",
                (int)EventType,
                UtcTime,
                SequenceNumber,
                StringSanitize(ClientCode),
                Source,
                (int) Direction,
                StringSanitize(Category),
                StringSanitize(Message),
                StringSanitize(ProtocolData),
                StringSanitize(RemoteEndPoint),
                ReceiverID,
                Path,
                DeviceID.ToString(),
                StringSanitize(RawMessageData),
                (int)ReportingFormat,
                (int)ActionName,
                StringSanitize(Who),
                StringSanitize(What),
                StringSanitize(Where),
                StringSanitize(AlarmEventName),
                StringSanitize(EventAreaNumber),
                StringSanitize(EventPointString),
                LocalTime,
                SerialNumber,
                HideFromUI
                );
        }
        #endregion

        #region Escaping

        /// <summary>
        /// Steps in order: trailing form feeds are trimmed, newline becomes backslash-n, and any
        /// existing backslash-backslash-t sequence is removed before each tab becomes
        /// backslash-backslash-t. Removing the existing sequences first means StringUnsanitize only
        /// turns real tabs back into tabs. For example, "a", tab, "b", newline becomes the
        /// characters a \ \ t b \ n.
        /// </summary>
        private static string StringSanitize(string val)
        {
            return val.TrimEnd("\f".ToCharArray()).
                Replace("\n", "\\n").
                Replace("\\\\t", "").
                Replace("\t", "\\\\t");
        }
        private static string StringUnsanitize(string val)
        {
            // Undoes StringSanitize. The tab sequence is replaced first, then backslash-n becomes
            // newline, so a \ \ t b \ n comes back as "a", tab, "b", newline.
            return val.Replace("\\\\t", "\t").Replace("\\n", "\n");
        }

        #endregion

        public static LogRecord Parse(string line)
        {
            LogRecord record = new LogRecord();

            try
            {
                // Escaped fields contain no raw tabs, so each tab marks a field boundary.
                var tabsep = line.Split("\t".ToCharArray());

                int numFields = tabsep.Count();

                // Fields 0 to 13 are required. This exception is caught below like any other parse
                // failure.
                if (numFields < 14)
                    throw new ArgumentException(string.Format("Error while parsing log file line: '{0}'", line));


                // Matches the {0:X} hexadecimal format used in ToRecordLine.
                record.EventType = (ELogLevel)int.Parse(tabsep[0], NumberStyles.HexNumber);

                // UTC time is stores in the log record. 
                // When the record is logged, the UTC tiem is converted to the local time to the local time zone
                // which corresponds to the client code

                record.UtcTime = DateTime.Parse(tabsep[1], CultureInfo.CurrentCulture, DateTimeStyles.AdjustToUniversal);

                // ServerTime is not stored in the line, so it is recomputed from the parsed UTC
                // time.
                record.ServerTime = record.UtcTime.ToLocalTime();

                // SequenceNumber is written in decimal, unlike EventType.
                record.SequenceNumber = ulong.Parse(tabsep[2]);
                record.ClientCode = tabsep[3];
                record.Source = tabsep[4];
                record.Direction = (EDirection)int.Parse(tabsep[5]);
                record.Category = StringUnsanitize(tabsep[6]);
                record.Message = StringUnsanitize(tabsep[7]);
                record.ProtocolData = StringUnsanitize(tabsep[8]);
                record.RemoteEndPoint = StringUnsanitize(tabsep[9]);
                record.ReceiverID = tabsep[10];
                record.Path = tabsep[11];
                record.DeviceID = Guid.Parse(tabsep[12]);
                record.RawMessageData = StringUnsanitize(tabsep[13]);

                int res;

                // TryParse leaves the enum at its default when the text is not a number, so one
                // bad optional field does not abort the record.
                if (numFields > 14)
                    if (int.TryParse(tabsep[14], out res))
                        record.ReportingFormat = (EReportingFormat)res;

                if (numFields > 15)
                    if (int.TryParse(tabsep[15], out res))
                        record.ActionName = (EActionNames)res;

                if (numFields > 16)
                    record.Who = StringUnsanitize(tabsep[16]);

                if (numFields > 17)
                    record.What = StringUnsanitize(tabsep[17]);

                if (numFields > 18)
                    record.Where = StringUnsanitize(tabsep[18]);

                if (numFields > 19)
                    record.AlarmEventName = StringUnsanitize(tabsep[19]);

                if (numFields > 20)
                    record.EventAreaNumber = StringUnsanitize(tabsep[20]);

                if (numFields > 21)
                    record.EventPointString = StringUnsanitize(tabsep[21]);

                // LocalTime is the device's local time written as text without an offset;
                // AssumeLocal marks it as local.
                if (numFields > 22)
                    record.LocalTime = DateTime.Parse(tabsep[22], CultureInfo.CurrentCulture, DateTimeStyles.AssumeLocal);

                if (numFields > 23)
                    record.SerialNumber = tabsep[23];

                // ToRecordLine writes this as "True" or "False", which bool.Parse accepts.
                if (numFields > 24)
                    record.HideFromUI = bool.Parse(tabsep[24]);
            }
            catch (Exception ex)
            {
                // Any failure is logged together with the line, and the partly filled record is
                // still returned. Callers therefore get a record rather than null, with every
                // field after the failing one left at its default.
                IXLAVO.Logging.Log.WriteException(IXLAVO.Logging.LogLevel.ERR, ex, EmbeddedStrings.ReadPackedString(3849), new object[] { line });
            }

            return record;
        }

        /// <summary>
        /// Index of each field in a record line, matching the order used by ToRecordLine and Parse.
        /// Reserved is one position past the last field written.
        /// </summary>
        private enum FieldPosition : int
        {
            EventType2 = 0,
            UtcTime2 = 1,
            SequenceNumber2 = 2,
            ClientCode2 = 3,
            Source2 = 4,
            Direction2 = 5,
            Category2 = 6,
            Message2 = 7,
            ProtocolData2 = 8,
            RemoteEndPoint2 = 9,
            ReceiverId = 10,
            Path2 = 11,
            DeviceId = 12,
            RawMessageData2 = 13,
            ReportingFormat2 = 14,
            ActionName2 = 15,
            Who2 = 16,
            What2 = 17,
            Where2 = 18,
            AlarmEventName2 = 19,
            EventAreaNumber2 = 20,
            EventPointString2 = 21,
            LocalTime2 = 22,
            SerialNumber2 = 23,
            HideFromUi = 24,
            Reserved = 25,
        }
    }
}

/*
 * Carries an IRFast text event: a line of text sent after an 8-byte header, together with event
 * details taken from an open/close or zone subpacket. The text is either supplied ready-made or
 * built from two caller strings and the subpacket. SetDetailsFromSubpacket copies the subpacket's
 * details, and when the text matches one of the regular expressions it replaces who, what or where
 * with names found in the text. For this reason the text must be set before the details are read.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using IXLAVO.FlatFileLogging;
using MIPCommon.STUMessages.IPFast;

namespace MIPCommon.ASMessages
{
    [Serializable]
    public class IRFastText : IRFastSubpacket
    {
        /// <summary>
        /// Matches zone lines of the form "Xmit &lt;type&gt; [(16 y/n chars) ]On &lt;zone&gt; in
        /// &lt;area&gt; &lt;flags&gt;". The flags group is one level letter, then one to three
        /// distinct letters from A, T and R, then f or o. The lookahead rejects a letter that
        /// appears again later, and the whole group may be empty.
        /// </summary>
        private const string ZONE_PARSE_SEALED = @"Xmit (?<type>[a-zA-Z\s]+) (?<inputState>\([n|y]{16}\)\s)?On (?<zone>.*) in (?<area>.*) (?<flags>([s|a|t|i](?:([A|T|R])(?!.*\1)){1,3}[f|o])?)";
        /// <summary>
        /// Same shape as the sealed pattern, except that zone and area are separated by "by"
        /// instead of "in".
        /// </summary>
        private const string ZONE_PARSE_ALARM =  @"Xmit (?<type>[a-zA-Z\s]+) (?<inputState>\([n|y]{16}\)\s)?On (?<zone>.*) by (?<area>.*) (?<flags>([s|a|t|i](?:([A|T|R])(?!.*\1)){1,3}[f|o])?)";
        /// <summary>
        /// Open/close and armed lines need "by" before the user. The area is everything between
        /// "Xmit " and the operation word.
        /// </summary>
        private const string OPEN_PARSE = @"Xmit (?<area>.*) (?<op>(Open|Close)) by (?<user>.*)";
        private const string ARMED_PARSE = @"Xmit (?<area>.*) (?<op>(Off|On)) by (?<user>.*)";

        private EActionNames m_actionName;
        private string m_where;
        private string m_who;
        private string m_what;
        private string m_alarmEventName;
        private string m_areaNum;
        private string m_pointNum;
        private string m_strIRFastTextString = "";
        private string m_strText1 = "";
        private string m_strText2 = "";

        public IRFastText()
        {
        }

        /// <summary>
        /// The chained constructor stores the text first, so the parsing in SetDetailsFromSubpacket
        /// sees it.
        /// </summary>
        public IRFastText(IRFastSubpacket subpack, string text) : this(text)
        {
            SetDetailsFromSubpacket(subpack);
        }

        /// <summary>
        /// Rebuilds a subpacket from panel review data only to take its details; the decoded time
        /// is discarded.
        /// </summary>
        public IRFastText(byte[] panelData, string text) : this(text)
        {
            var time = new DateTime();
            var subpack = IRFastMessage.CreateSubPacketFromReviewData(panelData, out time);
            SetDetailsFromSubpacket(subpack);
        }

        public IRFastText(string preFormattedMessageText)
        {
            m_strIRFastTextString = preFormattedMessageText;
        }

        /// <summary>
        /// Builds the text from the two strings for open/close, zone and Integriti zone subpackets.
        /// For any other type the text stays empty, no pattern matches, and the details come from
        /// the subpacket alone.
        /// </summary>
        public IRFastText(string strText1, string strText2, IRFastSubpacket subPacketMessage)
        {
            m_strText1 = strText1;
            m_strText2 = strText2;

            switch (subPacketMessage.SubpacketType)
            {
                case EIRFastSubpacketType.OpenCloseMessage:
                    m_strIRFastTextString = StringFromIRFastOpen(strText1, strText2,
                        (IRFastOpenCloseMessage)subPacketMessage);
                    break;
                case EIRFastSubpacketType.ZoneMessage:
                    m_strIRFastTextString = StringFromIRFastZone(strText1, strText2, (IRFastZoneMessage)subPacketMessage);
                    break;
                case EIRFastSubpacketType.IntegritiZoneMessage:
                    m_strIRFastTextString = StringFromIntegritiIRFastZone(strText1, strText2, (IntegritiIRFastZoneMessage)subPacketMessage);
                    break;
            }

            SetDetailsFromSubpacket(subPacketMessage);
        }

        /// <summary>
        /// The patterns are compiled once and shared by all instances. IgnoreCase lets the
        /// lowercase "on" in generated text match "On" in the zone patterns.
        /// </summary>
        private static Regex zoneSealedOrAlarmRegexIgnoreCase = new Regex(ZONE_PARSE_SEALED, RegexOptions.IgnoreCase);
        private static Regex zoneAlarmRegexIgnoreCase = new Regex(ZONE_PARSE_ALARM, RegexOptions.IgnoreCase);
        private static Regex zoneOpenCloseIgnoreCase = new Regex(OPEN_PARSE, RegexOptions.IgnoreCase);
        private static Regex armedIgnoreCase = new Regex(ARMED_PARSE, RegexOptions.IgnoreCase);

        /// <summary>
        /// Subpacket values are copied first as defaults. A successful match then overrides only
        /// where and what for zones, or what and who for open/close. The first matching pattern
        /// wins, and the "by" form is tried before the "in" form.
        /// </summary>
        private void SetDetailsFromSubpacket(IRFastSubpacket subpack)
        {
            m_actionName = subpack.ActionName();
            m_alarmEventName = subpack.AlarmEventName;
            m_where = subpack.Where;
            m_who = subpack.Who;
            m_what = subpack.What;
            m_areaNum = subpack.EventAreaNumber;
            m_pointNum = subpack.EventPoint;

            Match m;
            // Zone patterns run against the text with a trailing "n" appended, while the
            // open/close patterns below use the text unchanged.
            string toParse = this.m_strIRFastTextString + "n";

            if ((subpack.SubpacketType == EIRFastSubpacketType.IntegritiZoneMessage) ||
                (subpack.SubpacketType == EIRFastSubpacketType.ZoneMessage))
            {
                if ((m = zoneAlarmRegexIgnoreCase.Match(toParse)).Success ||
                    (m = zoneSealedOrAlarmRegexIgnoreCase.Match(toParse)).Success)
                {
                    this.m_where = m.Groups["area"].Value;
                    this.m_what = m.Groups["zone"].Value;
                    return;
                }
            }

            if (subpack.SubpacketType == EIRFastSubpacketType.OpenCloseMessage)
            {
                if ((m = zoneOpenCloseIgnoreCase.Match(this.m_strIRFastTextString)).Success ||
                    (m = armedIgnoreCase.Match(this.m_strIRFastTextString)).Success)
                {
                    // For open/close the area name becomes What and the user name becomes Who,
                    // unlike zones, where the area becomes Where.
                    this.m_what = m.Groups["area"].Value;
                    this.m_who = m.Groups["user"].Value;
                    return;
                }
            }
        }

        private static string StringFromIRFastOpen(string text1, string text2, IRFastOpenCloseMessage subPacketMessage)
        {
            if (subPacketMessage.IsOpening)
                return string.Format("Xmit {1} Open on {0}\n", text1, text2);
            return string.Format("Xmit {1} Close on {0}\n", text1, text2);
        }

        /// <summary>
        /// The flags suffix is previous level, current level, edge letters, then o if the area is
        /// armed or f if not. For previous Sealed, current Alarm, an alarm edge and an armed area
        /// it is "saAo", giving "Xmit ALARM ALARMED on &lt;text1&gt; in &lt;text2&gt; saAo" plus a
        /// newline. Any other current state yields an empty string.
        /// </summary>
        private static string StringFromIRFastZone(string text1, string text2, IRFastZoneMessage subPacketMessage)
        {
            var sb = new StringBuilder();
            sb.Append(GetZoneLevelChar(subPacketMessage.PreviousState));
            sb.Append(GetZoneLevelChar(subPacketMessage.CurrentState));
            sb.Append(GetEdgeString(subPacketMessage.EdgeFlags));
            sb.Append(subPacketMessage.AreaArmed ? 'o' : 'f');
            string flags = sb.ToString();

            switch (subPacketMessage.CurrentState)
            {
                case IRFastZoneMessage.ZoneState.Alarm:
                    return string.Format("Xmit ALARM ALARMED on {0} in {1} {2}\n", text1, text2, flags);
                case IRFastZoneMessage.ZoneState.Isolated:
                    return string.Format("Xmit ISOLATED ALARMED on {0} in {1} {2}\n", text1, text2, flags);
                case IRFastZoneMessage.ZoneState.Sealed:
                    return string.Format("Xmit NORMAL SEALED on {0} in {1} {2}\n", text1, text2, flags);
                case IRFastZoneMessage.ZoneState.Tamper:
                    return string.Format("Xmit TAMPER ALARMED on {0} in {1} {2}\n", text1, text2, flags);
                default:
                    return "";
            }
        }

        private static string StringFromIntegritiIRFastZone(string text1, string text2,
            IntegritiIRFastZoneMessage subPacketMessage)
        {
            subPacketMessage.ToBuffer();
            var sb = new StringBuilder();
            sb.Append(GetZoneLevelChar(subPacketMessage.PreviousState));
            sb.Append(GetZoneLevelChar(subPacketMessage.CurrentState));
            sb.Append(GetEdgeString(subPacketMessage.EdgeFlags));
            sb.Append(subPacketMessage.AreaArmed ? 'o' : 'f');
            string flags = sb.ToString();

            // Produces "Xmit <edge type> (<state>) on <text1> in <text2> <flags>", using the same
            // flags suffix as the plain zone form.
            return string.Format("Xmit {0} ({1}) on {2} in {3} {4}\n",
                new object[]
                {
                    GetIntegritiEdgeTypeString(subPacketMessage.EdgeType), GetIntegritiStateString(subPacketMessage.State), text1, text2,
                    flags
                });
        }

        /// <summary>
        /// Letters are appended in the fixed order R, A, T, i, so RestoreEdge plus TamperEdge gives
        /// "RT". No flags give an empty string.
        /// </summary>
        public static string GetEdgeString(IRFastZoneMessage.ZoneEdgeFlags flags)
        {
            var sb = new StringBuilder();
            if ((flags & IRFastZoneMessage.ZoneEdgeFlags.RestoreEdge) != 0)
                sb.Append("R");
            if ((flags & IRFastZoneMessage.ZoneEdgeFlags.AlarmEdge) != 0)
                sb.Append("A");
            if ((flags & IRFastZoneMessage.ZoneEdgeFlags.TamperEdge) != 0)
                sb.Append("T");
            if ((flags & IRFastZoneMessage.ZoneEdgeFlags.AlreadyReported) != 0)
                sb.Append("i");
            return sb.ToString();
        }

        /// <summary>
        /// Any state not listed maps to '?'.
        /// </summary>
        public static char GetZoneLevelChar(IRFastZoneMessage.ZoneState zoneState)
        {
            switch (zoneState)
            {
                case IRFastZoneMessage.ZoneState.Alarm:
                    return 'a';
                case IRFastZoneMessage.ZoneState.Sealed:
                    return 's';
                case IRFastZoneMessage.ZoneState.Tamper:
                    return 't';
                case IRFastZoneMessage.ZoneState.Isolated:
                    return 'i';
                default:
                    return '?';
            }
        }

        /// <summary>
        /// An unknown edge type gives an empty string, which leaves a double space after "Xmit" in
        /// the formatted line.
        /// </summary>
        internal static string GetIntegritiEdgeTypeString(IntegritiIRFastZoneMessage.IntegritiEdgeTypes edgeType)
        {
            switch (edgeType)
            {
                case IntegritiIRFastZoneMessage.IntegritiEdgeTypes.Activated:
                    return "ALARMED";

                case IntegritiIRFastZoneMessage.IntegritiEdgeTypes.Restored:
                    return "NORMAL";

                case IntegritiIRFastZoneMessage.IntegritiEdgeTypes.ActivatedThenRestored:
                    return "ALARMED->NORMAL";

                case IntegritiIRFastZoneMessage.IntegritiEdgeTypes.RestoredThenActivated:
                    return "NORMAL->ALARMED";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Any state not listed maps to "Undefined".
        /// </summary>
        public static string GetIntegritiStateString(IntegritiIRFastZoneMessage.IntegritiStates state)
        {
            switch (state)
            {
                case IntegritiIRFastZoneMessage.IntegritiStates.AllSealed:
                    return "All Sealed";
                case IntegritiIRFastZoneMessage.IntegritiStates.Alarm:
                    return "Alarm";
                case IntegritiIRFastZoneMessage.IntegritiStates.Mask:
                    return "Mask";
                case IntegritiIRFastZoneMessage.IntegritiStates.Orient:
                    return "Orientation";
                case IntegritiIRFastZoneMessage.IntegritiStates.Fault:
                    return "Fault";
                case IntegritiIRFastZoneMessage.IntegritiStates.Range:
                    return "Out-of-range";
                case IntegritiIRFastZoneMessage.IntegritiStates.TamperL:
                    return "Tamper Low";
                case IntegritiIRFastZoneMessage.IntegritiStates.TamperH:
                    return "Tamper High";
                case IntegritiIRFastZoneMessage.IntegritiStates.Tamper:
                    return "Tamper";
                case IntegritiIRFastZoneMessage.IntegritiStates.ZSTFail:
                    return "ZST Fail";
                case IntegritiIRFastZoneMessage.IntegritiStates.LowBatt:
                    return "Low Batt";
                case IntegritiIRFastZoneMessage.IntegritiStates.CryptFail:
                    return "Crypt Fail";
                case IntegritiIRFastZoneMessage.IntegritiStates.PollFail:
                    return "Poll Fail";
                case IntegritiIRFastZoneMessage.IntegritiStates.State12:
                    return "Rule LC2 Stat LC2 Ctx 10";
                case IntegritiIRFastZoneMessage.IntegritiStates.Soaking:
                    return "Soaking";
                case IntegritiIRFastZoneMessage.IntegritiStates.SoakFail:
                    return "Soak Fail";
                case IntegritiIRFastZoneMessage.IntegritiStates.Isolate:
                    return "Isolate";
                default:
                    return "Undefined";
            }
        }

        public override EIRFastSubpacketType SubpacketType => EIRFastSubpacketType.IRFastText;

        public override byte InterpreterCommand => 0x69;

        /// <summary>
        /// The panel flags are fixed at 1, and assignments are ignored.
        /// </summary>
        public override byte PanelFlags
        {
            get => 1;
            set { }
        }

        /// <summary>
        /// Counts the 8-byte header, one byte per text character and 2 more bytes, so a
        /// 20-character text gives 30. The byte cast wraps for texts over 245 characters; for
        /// example, 246 gives 0.
        /// </summary>
        public override byte PacketSize => (byte) (8 + m_strIRFastTextString.Length + 2);


        public override string ToString()
        {
            return string.Format("{0} IRFastText:[{1}]", IRFastMessage.ClientCodeString, m_strIRFastTextString);
        }

        /// <summary>
        /// The buffer is sized to the header plus the text before the base writes its part. ASCII
        /// encoding gives one byte per character, with non-ASCII characters becoming '?', so the
        /// copy exactly fills the space from byte 8 onward.
        /// </summary>
        public override void ToBuffer()
        {
            AllocateBuffer(8 + m_strIRFastTextString.Length);
            base.ToBuffer();
            var bytes = Encoding.ASCII.GetBytes(m_strIRFastTextString);
            Array.Copy(bytes, 0, Buffer, 8, bytes.Length);
        }

        public override string FormatSubpacket()
        {
            // Shows the header bytes in hex followed by the text as plain characters rather than
            // as hex bytes.
            return HexFormatString(m_buffer, 0, 8) + m_strIRFastTextString;
        }


        public override string AlarmEventName => m_alarmEventName;

        /// <summary>
        /// Prefers the name parsed from the text or copied from the subpacket, and falls back to
        /// the base value when that is null or empty.
        /// </summary>
        public override string What
        {
            get
            {
                if (!string.IsNullOrEmpty(m_what)) return m_what;
                return base.What;
            }
        }

        public override string Who
        {
            get
            {
                if (!string.IsNullOrEmpty(m_who)) return m_who;
                return base.Who;
            }
        }

        public override string Where
        {
            get
            {
                if (!string.IsNullOrEmpty(m_where)) return m_where;
                return base.Where;
            }
        }

        /// <summary>
        /// These return whatever was copied from the subpacket. They are null when no subpacket was
        /// given: after the parameterless or text-only constructor, or after Deserialize.
        /// </summary>
        public override string EventAreaNumber => m_areaNum;

        public override string EventPoint => m_pointNum;

        public override EActionNames ActionName()
        {
            return m_actionName;
        }

        /// <summary>
        /// Only the three strings are written; the action, who, what, where and number details are
        /// not. A deserialized instance therefore falls back to the base values for What, Who and
        /// Where.
        /// </summary>
        public override void Serialize(BinaryWriter writer)
        {
            writer.Write(m_strIRFastTextString);
            writer.Write(m_strText1);
            writer.Write(m_strText2);
        }


        /// <summary>
        /// Reads the strings in the order Serialize writes them; versionInfo is not used.
        /// </summary>
        public override void Deserialize(BinaryReader reader, ASMessageVersionInfo versionInfo)
        {
            m_strIRFastTextString = reader.ReadString();
            m_strText1 = reader.ReadString();
            m_strText2 = reader.ReadString();
        }
    }
}

/*
 * Models a Contact ID alarm event (qualifier, event code, group and point) and renders it either
 * as an "RL=...$" string or as readable who/what/where text through ContactIDLookup. Values come
 * either from numeric constructor arguments, kept as decimal, or from hex-digit strings cut out of
 * a 16-character T4000 alarm string by ParseT4000AlarmString, kept as hex. A flag bit records
 * which form is held, and every text and lookup property branches on it. ContactIDMessageText adds
 * the free text found after an '@' in the alarm string. It parses that text with regular
 * expressions into who, what and where overrides and appends it again when formatting.
 */
using System;
using MIPCommon.Domain;
using IXLAVO.FlatFileLogging;
using IR.Logging;
using System.Text.RegularExpressions;

namespace MIPCommon.ASMessages
{
    /// <summary>
    /// Point, the hex/decimal flag and the message type share one ushort, m_flags_and_point: bits
    /// 0-11 hold the point, bit 15 (0x8000) is IsCGPInHex and bit 14 (0x4000) marks Type_98.
    /// </summary>
    [Serializable]
    public class ContactIDMessage : BaseASMessage
    {
        /// <summary>
        /// ParseT4000AlarmString casts the hex qualifier character straight to this enum, so '1',
        /// '3' and '6' land on these members; any other digit gives an unnamed value, which
        /// QualChar and ActionName treat like a new event.
        /// </summary>
        public enum EventQualCode : byte
        {
            NewEventOrOpening = 0x01,
            NewRestoreOrClose = 0x03,
            PreviousCondition = 0x06
        }

        /// <summary>
        /// Takes plain numbers and clears IsCGPInHex, so code, group and point are treated as
        /// decimal and printed zero-padded (code 7 gives "007").
        /// </summary>
        public ContactIDMessage(uint mappedPanelID, string clientCode, EventQualCode qual, ushort code, byte group, ushort point, string serialNumber = "", EType msgType = EType.Type_18) :
            base(DateTime.Now, mappedPanelID, clientCode, serialNumber)
        {
            this.m_qual = qual;
            this.m_code = code;
            this.m_group = group;
            this.Point = point;
            this.IsCGPInHex = false; // i.e. in CID format
            this.MsgType = msgType;
        }

        /// <summary>
        /// Parses each field as hex and sets IsCGPInHex, so the digits keep their written form:
        /// code "130" is stored as 0x130, printed back as "0130" by CodeText, and read by DecCode
        /// as decimal 130.
        /// </summary>
        protected ContactIDMessage(uint mappedPanelID, string clientCode, EventQualCode qual, string code, string group, string point, EType msgType = EType.Type_18, string serialNumber = "") :
            base(DateTime.Now, mappedPanelID, clientCode, serialNumber)
        {
            this.m_qual = qual;
            this.m_code = Convert.ToUInt16(code, 16);
            this.m_group = Convert.ToByte(group, 16);
            this.Point = Convert.ToUInt16(point, 16);
            this.IsCGPInHex = true; // i.e. in Contact ID format i.e. in hex
            this.MsgType = msgType;
        }

        /// <summary>
        /// Leaves every field zero: point 0, decimal mode, Type_18 and a qualifier of 0, which
        /// matches no EventQualCode member.
        /// </summary>
        public ContactIDMessage() { }

        private ushort Point
        {
            get
            {
                return (ushort)(m_flags_and_point & 0x0FFF);
            }
            set
            {
                // Keeps the top four flag bits and stores only the low 12 bits of value, so a
                // larger point wraps: 0x1234 is stored as 0x234.
                m_flags_and_point = (ushort)((uint)(m_flags_and_point & 0xF000) + ((uint)value & 0x0FFF));
            }
        }

        private bool IsCGPInHex
        {
            get
            {
                return (m_flags_and_point & 0x8000) > 0;
            }
            set
            {
                if (value == true)
                    m_flags_and_point |= 0x8000;
                else
                    m_flags_and_point = (ushort)(m_flags_and_point & ~0x8000);
            }
        }

        internal EType MsgType
        {
            get
            {
                if ((m_flags_and_point & 0x4000) != 0)
                    return EType.Type_98;
                else
                    return EType.Type_18;
            }
            set
            {
                // Only Type_98 sets bit 14; any other value clears it, so MsgType then reads back
                // Type_18.
                if (value != default(EType) && value == EType.Type_98)
                    m_flags_and_point |= 0x4000;
                else
                    m_flags_and_point = (ushort)(m_flags_and_point & ~0x4000);
            }
        }

        private string PointString
        {
            get
            {
                // Unlike PointText this is not zero-padded in decimal mode, so point 5 shows as
                // "5" in Who and Where but as "005" in the formatted message.
                if (IsCGPInHex)
                    return Point.ToString("X4");
                else
                    return Point.ToString();
            }
        }

        internal ushort DecCode
        {
            get
            {
                if (IsCGPInHex == true)
                {
                    UInt16 result;
                    // Re-reads the hex digits as a decimal number so lookups use the code as
                    // written: 0x602 gives "0602" and then 602. Digits A-F make the parse fail and
                    // the result 0.
                    if (UInt16.TryParse(m_code.ToString("X4"), out result))
                        return result;
                    return 0;
                }
                else
                    return m_code;
            }
        }

        internal byte DecGroup
        {
            get
            {
                if (IsCGPInHex == true)
                {
                    Byte result;
                    // Same digit reinterpretation as DecCode: 0x15 gives 15, while 0x1B gives 0.
                    if (Byte.TryParse(m_group.ToString("X2"), out result))
                        return result;
                    return 0;
                }
                else
                    return m_group;
            }
        }

        internal ushort DecPoint
        {
            get
            {
                if (IsCGPInHex == true)
                {
                    UInt16 result;
                    // Same digit reinterpretation as DecCode, applied to the 12-bit point.
                    if (UInt16.TryParse(Point.ToString("X4"), out result))
                        return result;
                    return 0;
                }
                else
                    return Point;
            }
        }

        protected string CodeText
        {
            get
            {
                // Decimal mode pads to three digits while hex mode gives four hex digits, so the
                // field width in FormatASMessage differs between the two modes.
                if (this.IsCGPInHex == false)
                    return string.Format("{0:d3}", m_code);
                else
                    return m_code.ToString("X4");
            }
        }

        protected string GroupText
        {
            get
            {
                if (this.IsCGPInHex == false)
                    return string.Format("{0:d2}", this.m_group);
                else
                    return this.m_group.ToString("X2");
            }
        }

        protected string PointText
        {
            get
            {
                if (this.IsCGPInHex == false)
                    return string.Format("{0:d3}", Point);
                else
                    return Point.ToString("X4");
            }
        }

        public override MessageFormat MessageType
        {
            get { return MessageFormat.ContactID; } 
        }

        public EventQualCode Qual
        {
            get { return this.m_qual; }
            set { this.m_qual = value; }
        }

        public char QualChar
        {
            get
            {
                switch (this.m_qual)
                {
                    case EventQualCode.NewEventOrOpening:
                        return 'E';
                    case EventQualCode.NewRestoreOrClose:
                        return 'R';
                    case EventQualCode.PreviousCondition:
                        return 'P';
                    default:
                        // Unknown qualifiers, including 0 from the parameterless constructor, fall
                        // back to 'E'.
                        return 'E';
                }
            }
        }

        public override EPanelReportingFormat? ReportingFormat
        {
            get
            {
                return EPanelReportingFormat.ContactID;
            }
        }

        public override EActionNames ActionName
        {
            get
            {
                // OpenClose categories report arming actions (opening means unset, closing means
                // set), while all other categories report logged or restored events. In both cases
                // PreviousCondition and unknown qualifiers are handled like the opening or
                // new-event case.
                CIDEventCategory eventCategory = ContactIDLookup.GetCategory(DecCode);

                if (eventCategory.TransitionType == CIDTransitionClass.OpenClose)
                {
                    switch (m_qual)
                    {
                        case EventQualCode.NewEventOrOpening:
                            return EActionNames.UnsetOpened;
                        case EventQualCode.NewRestoreOrClose:
                            return EActionNames.SetClosed;
                        case EventQualCode.PreviousCondition:
                        default:
                            return EActionNames.UnsetOpened;
                    }
                }
                else
                {
                    switch (m_qual)
                    {
                        case EventQualCode.NewEventOrOpening:
                            return EActionNames.EventLogged;
                        case EventQualCode.NewRestoreOrClose:
                            return EActionNames.EventRestored;
                        case EventQualCode.PreviousCondition:
                        default:
                            return EActionNames.EventLogged;
                    }
                }
            }
        }

        public override string AlarmEventName
        {
            get { return ContactIDLookup.GetEvent(DecCode).Description; }
        }

        public override string Who
        {
            get
            {
                // For open/close codes the point carries the user number, so it appears here and
                // Where stays empty; for other codes the point is a zone and Who is empty.
                if (ContactIDLookup.GetCategory(DecCode).TransitionType == CIDTransitionClass.OpenClose)
                    return String.Format("User {0}", PointString);
                else
                    return "";
            }
        }

        public override string What
        {
            get { return String.Format("Area {0}", GroupText); }
        }

        public override string Where
        {
            get
            {
                if (ContactIDLookup.GetCategory( DecCode).TransitionType == CIDTransitionClass.OpenClose)
                    return "";
                else
                    return String.Format("Zone {0}", PointString);
            }
        }

        public override string EventAreaNum { get { return this.GroupText; } }

        public override string EventPointStr { get { return this.PointText; } }

        public override string FormatASMessage()
        {
            // RL is split into its upper bits, printed as two hex digits, and its low nibble,
            // printed as one: RL 0x123 gives "12" and "3".
            int RLHi = RL >> 4;
            int RLLo = RL & 0x0F;

            // Layout is RL, client code, "99" for Type_98 or "19", a literal 0, then qualifier
            // letter, code, group, the event's data-type character from ContactIDLookup and point,
            // with '?' separators and a closing "$".
            string strRawData = string.Format("{0:X2}{1:X1}?{2}?{3}0?{4}{5}{6}{7}{8}?",
                RLHi,
                RLLo,
                ClientCode,
                (MsgType== EType.Type_98) ? "99" : "19",
                QualChar,
                CodeText,
                GroupText,
                (char)ContactIDLookup.GetEvent(DecCode).DataType,
                PointText);

            return "RL=" + strRawData + "$";
        }

        public override string ToString()
        {
            CIDEventCode eventCode = ContactIDLookup.GetEvent(DecCode);
            CIDEventCategory eventCategory = ContactIDLookup.GetCategory(DecCode);

            // The text lists the client code, the transition description for the qualifier, the
            // code, the event description, the group and the point.
            if (eventCode.DataType == CIDDataType.User)
                return string.Format("MPID={0} RawPayload(Hex)[{1} {2} {3} {4} {5}", ClientCodeString,
                    ContactIDLookup.GetTransitionDescription(eventCategory.TransitionType, Qual),
                    CodeText,
                    eventCode.Description,
                    GroupText,
                    PointString);
            else
                return string.Format("MPID={0} RawPayload(Hex)[{1} {2} {3} {4} {5}", ClientCodeString,
                    ContactIDLookup.GetTransitionDescription(eventCategory.TransitionType, Qual),
                    CodeText,
                    eventCode.Description,
                    GroupText,
                    PointString);

        }

        /// <summary>
        /// Expects at least 16 characters: positions 0-3 client code, 4-5 "99" for Type_98
        /// (anything else gives Type_18), 6 qualifier, 7-9 code, 10-11 group and 12-14 point.
        /// </summary>
        public static ContactIDMessage ParseT4000AlarmString(uint mappedPanelID, string clientCode, string alarmData, bool withText = false)
        {
            try
            {
                // Text is kept only when requested and an '@' is present; only the part between
                // the first and any second '@' is taken.
                bool withFullText = withText && alarmData.Contains(@"@");
                string strText = withFullText ? alarmData.Split(new char[] { '@' })[1] : string.Empty;

                // The replacement covers the whole 16-character prefix, client code included;
                // anything after position 16 is dropped here, which is why the '@' text is split
                // off first.
                alarmData = alarmData.Substring(0, 16).Replace('A', '0'); // A is used as 0x0

                EType msgType = (alarmData.Substring(4, 2) == "99" ? EType.Type_98 : EType.Type_18);

                string qualifier = alarmData.Substring(6, 1);
                string code = alarmData.Substring(7, 3);
                string group = alarmData.Substring(10, 2);
                string point = alarmData.Substring(12, 3);
                string critc = alarmData.Substring(15, 1);

                // Both paths go through the protected hex-string constructor, so a parsed message
                // is always in hex mode.
                if (withFullText)
                    return new ContactIDMessageText(mappedPanelID, clientCode,
                        (EventQualCode)Convert.ToByte(qualifier, 16), code, group, point, strText, msgType);
                else
                    return new ContactIDMessage(mappedPanelID, clientCode,
                        (EventQualCode)Convert.ToByte(qualifier, 16), code, group, point, msgType);
            }
            catch (ArgumentOutOfRangeException e)
            {
                // Substring throws ArgumentOutOfRangeException when the input is shorter than 16
                // characters; that case is logged and rethrown as FormatException. Invalid hex
                // digits raise their own exception from Convert and are not caught here.
                IR.Logging.Log.WriteException(LogLevel.Warning, e, "T4000 raw data is too short. Raw Data : {0}", alarmData);
                throw new FormatException("T4000 raw data is too short");
            }
        }

        public static string ExtractClientCodeFromAlarmData(string alarmData)
        {
            // Applies the same 'A' to '0' replacement and returns the first four characters; it
            // throws ArgumentOutOfRangeException when the data is shorter than 16 characters.
            alarmData = alarmData.Substring(0, 16).Replace('A', '0'); // A is used as 0x0
            return alarmData.Substring(0, 4);
        }

        /// <summary>
        /// Stored as bit 14 of m_flags_and_point; Type_18 is the default (0) value.
        /// </summary>
        public enum EType : byte
        {
            Type_18,
            Type_98,
        }

        private EventQualCode m_qual;
        private ushort m_code;
        private byte m_group;

        private ushort m_flags_and_point;
    }

    [Serializable]
    public class ContactIDMessageText : ContactIDMessage
    {
        /// <summary>
        /// Captures zone and area names, with an optional parenthesised 16-letter n/y input state
        /// before "On" and a flags group after the area; the MPID variant differs only in using
        /// "by" instead of "in" before the area.
        /// </summary>
        private const string ZoneTextPattern = @"Xmit (?<type>[a-zA-Z\s]+) (?<inputState>\([n|y]{16}\)\s)?On (?<zone>.*) in (?<area>.*) (?<flags>([s|a|t|i](?:([A|T|R])(?!.*\1)){1,3}[f|o])?)";
        private const string ZoneTextMPIDPattern = @"Xmit (?<type>[a-zA-Z\s]+) (?<inputState>\([n|y]{16}\)\s)?On (?<zone>.*) by (?<area>.*) (?<flags>([s|a|t|i](?:([A|T|R])(?!.*\1)){1,3}[f|o])?)";
        /// <summary>
        /// Captures an area, an Open/Close (or, in the next pattern, Off/On) operation and the user
        /// named after "by".
        /// </summary>
        private const string AreaTextPattern = @"Xmit (?<area>.*) (?<op>(Open|Close)) by (?<user>.*)";
        private const string AreaArmTextPattern = @"Xmit (?<area>.*) (?<op>(Off|On)) by (?<user>.*)";

        /// <summary>
        /// Built once in static fields and shared by all instances; case is ignored.
        /// </summary>
        static Regex zoneText = new Regex(ZoneTextPattern, RegexOptions.IgnoreCase);
        static Regex zoneTextMPID = new Regex(ZoneTextMPIDPattern, RegexOptions.IgnoreCase);
        static Regex areaText = new Regex(AreaTextPattern, RegexOptions.IgnoreCase);
        static Regex areaArmText = new Regex(AreaArmTextPattern, RegexOptions.IgnoreCase);

        private string m_where;
        private string m_who;
        private string m_what;

        public ContactIDMessageText(uint mappedPanelID, string clientCode, EventQualCode qual, string code, string group, string point, string text, EType msgType = EType.Type_18, string serialNumber = "") :
            base(mappedPanelID, clientCode, qual, code, group, point, msgType, serialNumber)
        {
            // ExtraText must be set before parseExtraText reads it; the base constructor has
            // already set code, group and point, which the fallback values need.
            this.ExtraText = text;
            parseExtraText();
        }

        private string ExtraText { get; set; }

        public override EPanelReportingFormat? ReportingFormat => EPanelReportingFormat.ContactIDText;

        public override string FormatASMessage()
        {
            int RLHi = this.RL >> 4;
            int RLLo = this.RL & 0x0f;

            // Same RL layout as the base; when text is present, "@" plus the text goes before the
            // closing "$", the form ParseT4000AlarmString splits on.
            string payloadStr = string.Format("{0:X2}{1:X1}?{2}?{3}0?{4}{5}{6}{7}{8}?",
                    RLHi,
                    RLLo,
                    this.ClientCode,
                    (this.MsgType == EType.Type_98) ? "99" : "19",
                    this.QualChar,
                    this.CodeText,
                    this.GroupText,
                    (char)ContactIDLookup.GetEvent(this.DecCode).DataType,
                    this.PointText);

            // the special chars we'll delimit on
            if (!string.IsNullOrWhiteSpace(this.ExtraText))
                payloadStr += @"@" + this.ExtraText;

            return "RL=" + payloadStr + "$";
        }

        private void parseExtraText()
        {
            // These calls reach the overriding properties, but m_where, m_who and m_what are still
            // null at this point, so each returns the base Contact ID text. Those values stay when
            // no pattern matches.
            this.m_where = Where;
            this.m_who = Who;
            this.m_what = What;

            // if properly formatted then 
            string extraText = this.ExtraText + " inp:(yyyyyyyyyyyyyyyy)";
            Match match;
            // The "by" variant is tried before the "in" variant. A zone match sets where and what
            // but keeps who, while an area match, tried on the raw text without the suffix, sets
            // what and who but keeps where.
            if ((match = zoneTextMPID.Match(extraText)).Success || (match = zoneText.Match(extraText)).Success)
            {
                m_where = match.Groups["zone"].Value;
                m_what = match.Groups["area"].Value;
            }
            else if ((match = areaText.Match(this.ExtraText)).Success || (match = areaArmText.Match(this.ExtraText)).Success)
            {
                m_what = match.Groups["area"].Value;
                m_who = match.Groups["user"].Value;
            }

        }


        public override string What
        {
            get
            {
                // An empty capture falls back to the base property just as no match does; Who and
                // Where follow the same rule.
                if (!String.IsNullOrEmpty(m_what))
                    return m_what;
                return base.What;
            }
        }
        public override string Who
        {
            get
            {
                if (!String.IsNullOrEmpty(m_who))
                    return m_who;
                return base.Who;
            }
        }
        public override string Where
        {
            get
            {
                if (!String.IsNullOrEmpty(m_where))
                    return m_where;
                return base.Where;
            }
        }

        public override string ToString()
        {
            // Shows only the client code and the raw text, not the decoded code, group or point.
            return String.Format("MPID={0} RawPayload(ASC)[{1}", ClientCodeString, this.ExtraText);
        }
    }
}

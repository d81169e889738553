/*
 * Models alarm-receiver messages for Contact ID reports and for a zone event that extends the IR
 * fast zone message. ContactIDMessage keeps a qualifier, code and group, plus one 16-bit field
 * that packs a 12-bit point with two flag bits: one says whether code, group and point render as
 * hex or decimal digits, the other selects the 18 or 98 format. Lookups in ContactIDLookup use the
 * decimal reading of the code, and their results decide the action, event name and Who/Where
 * split. ParseT4000AlarmString slices a fixed 16-character report into either a plain message or a
 * ContactIDMessageText, whose trailing text is matched by regexes to replace Who, What and Where.
 * IntegritiIRFastZoneMessage reads edge type and state from byte 9 of the inherited buffer.
 */
#region using

using System;
using MIPCommon.Domain;
using IXLAVO.FlatFileLogging;
using IR.Logging;
using System.IO;
using System.Text.RegularExpressions;
using System.ComponentModel;
#endregion


namespace MIPCommon
{
    #region ID messages

    namespace ASMessages
    {
        #region ContactID subclass
        [Serializable()]
        public class ContactIDMessage : BaseASMessage
        {
            #region Enumerations
            private EventQualCode m_qual;
            private UInt16 m_code;
            private byte m_group;
            /// <summary>
            /// Packed field: the low 12 bits hold the point, 0x8000 is the hex-digits flag and
            /// 0x4000 the 98-format flag. The Point, IsCGPInHex and MsgType properties each change
            /// only their own bits.
            /// </summary>
            private UInt16 m_flags_and_point;

            /// <summary>
            /// Stored as a flag bit in m_flags_and_point rather than in a field of its own; see
            /// MsgType.
            /// </summary>
            public enum EType : byte
            {
                Type_18 = 0x00,
                Type_98
            }

            /// <summary>
            /// Enumerates the possible values of the Event Qualifier Code for an ADM-CID transmission.
            /// </summary>
            public enum EventQualCode : byte
            {
#pragma warning disable CS1591
                /// <summary>
                /// New event or opening
                /// </summary>
                NewEventOrOpening = 0x01,
                /// <summary>
                /// New restore or closing
                /// </summary>
                NewRestoreOrClose = 0x03,
                /// <summary>
                /// Previous condition
                /// </summary>
                PreviousCondition = 0x06
#pragma warning restore CS1591
            }


            #endregion
            #region ContactIDMessage constructors

            /// <summary>
            /// Numeric values are stored as given and the hex flag is cleared, so the text
            /// properties render decimal digits. Point keeps only its low 12 bits, e.g. 5000
            /// (0x1388) is stored as 0x388 = 904.
            /// </summary>
            public ContactIDMessage(UInt32 mappedPanelID, string clientCode,
                                    EventQualCode qual, UInt16 code, 
                                    byte group, UInt16 point,
                                    String serialNumber = "",
                                    EType msgType = EType.Type_18)
                : base(DateTime.Now, mappedPanelID, clientCode, serialNumber)
            {
                m_qual = qual;
                m_code = code;
                m_group = group;
                Point = point;

                IsCGPInHex = false;
                MsgType = msgType;
            }

            /// <summary>
            /// Each string is parsed as hex, so "602" is stored as 0x602 and later renders back as
            /// "602" because the hex flag is set. Convert.ToUInt16/ToByte throw FormatException on
            /// non-hex digits and OverflowException on values too large for the type.
            /// </summary>
            protected ContactIDMessage(UInt32 mappedPanelID, string clientCode,
                                      EventQualCode qual, string code,
                                      string group, string point,
                                      EType msgType = EType.Type_18,
                                      String serialNumber = "")
                : base(DateTime.Now, mappedPanelID, clientCode, serialNumber)
            {
                m_qual = qual;
                m_code = Convert.ToUInt16(code, 16);
                m_group = Convert.ToByte(group, 16);
                Point = Convert.ToUInt16(point, 16);
                IsCGPInHex = true;
                MsgType = msgType;
            }


            /// <summary>
            /// Leaves every field at zero, which gives a decimal, 18-format message with point 0.
            /// </summary>
            public ContactIDMessage()
                : base()
            {
                //blank message for serialization purposes
            }

            #endregion


            #region Private Data

            /// <summary>
            /// Reads and writes only bits 0-11, so a point above 0xFFF loses its high bits; the
            /// setter keeps the top nibble so the flags survive.
            /// </summary>
            private UInt16  Point
            {
                get { return (UInt16)(0x0FFF & m_flags_and_point); }
                set
                {
                    // Preserve the leading nibble
                    m_flags_and_point = (UInt16)((m_flags_and_point & 0xF000) + (value & 0x0FFF));
                }
            }

            /// <summary>
            /// When true, the stored numbers carry their digits as hex nibbles (0x130 for "130")
            /// instead of as plain values.
            /// </summary>
            private bool IsCGPInHex
            {
                get{return (m_flags_and_point & 0x8000) > 0;}
                set
                {
                    if (value) m_flags_and_point |= 0x8000;
                    else m_flags_and_point &= 0x7FFF;
                }
            }
            /// <summary>
            /// Gets or sets whether the message uses the '98' format. Any value other than '98' sets the '18' format.
            /// </summary>
            internal EType MsgType
            {
                get
                {
                    return ((m_flags_and_point & 0x4000) != 0) ? EType.Type_98 : EType.Type_18;
                }
                set
                {
                    // Any value other than Type_98 shares the Type_18 branch, which clears bit 14
                    // with the 0xBFFF mask.
                    switch (value)
                    {
                        case EType.Type_98:
                            m_flags_and_point |= 0x4000;
                            break;
                        default:
                        case EType.Type_18:
                            m_flags_and_point &= 0xBFFF;
                            break;
                    }
                }
            }
            /// <summary>
            /// Unpadded, unlike PointText: a point of 15 gives "15" in decimal mode, and 0x015
            /// gives "15" in hex mode.
            /// </summary>
            private String PointString
            {
                get
                {
                    if (IsCGPInHex)
                        return Point.ToString("X");
                    else
                        return Point.ToString();
                }
            }

            /// <summary>
            /// In hex mode this reads the hex digits back as decimal digits, e.g. m_code 0x130
            /// gives "130", which parses to 130. Any code containing A-F (e.g. 0x13A) fails
            /// TryParse and yields 0. This value is the key for every ContactIDLookup call in the
            /// class.
            /// </summary>
            internal ushort DecCode
            {
                get
                {
                    if (!IsCGPInHex) return m_code;
                    UInt16 decCode;
                    
                    if (UInt16.TryParse(m_code.ToString("X"), out decCode)) return decCode;
                    return 0;
                }
            }
            /// <summary>
            /// Same digit re-reading as DecCode: group 0x99 gives 99, while 0xFF gives "FF", which
            /// fails TryParse and yields 0.
            /// </summary>
            internal byte DecGroup
            {
                get
                {
                    if (!IsCGPInHex) return m_group;
                    Byte decGroup;
                    if (Byte.TryParse(m_group.ToString("X"), out decGroup)) return decGroup;
                    return 0;
                }
            }
            /// <summary>
            /// Same rule for the 12-bit point, e.g. 0x015 gives 15 and 0x01A gives 0.
            /// </summary>
            internal UInt16 DecPoint
            {
                get
                {
                    if (!IsCGPInHex) return Point;
                    UInt16 decPoint;
                    if (UInt16.TryParse(Point.ToString("X") ,out decPoint)) return decPoint;
                    return 0;
                }
            }

            /// <summary>
            /// Zero-padded to three digits in either mode, e.g. 7 gives "007" and 0x130 gives
            /// "130". A decimal value above 999 produces more than three characters.
            /// </summary>
            protected String CodeText
            {
                get
                {
                    if (!IsCGPInHex)
                        return String.Format("{0:D3}", m_code);
                    else
                        return m_code.ToString("X3");
                }
            }
            /// <summary>
            /// Two digits: 5 gives "05" in decimal mode, and 0x05 gives "05" in hex mode.
            /// </summary>
            protected String GroupText
            {
                get
                {
                    if (!IsCGPInHex)
                        return String.Format("{0:D2}", m_group);
                    else
                        return m_group.ToString("X2");
                }
            }
            protected String PointText
            {
                get
                {
                    if (!IsCGPInHex)
                        return String.Format("{0:D3}", Point);
                    else
                        return Point.ToString("X3");
                }
            }            


           
            #endregion

            #region BaseMessage specific overrides

            public override MessageFormat MessageType
            {
                get { return MessageFormat.ContactID; }
            }

            /// <summary>
            /// Returns the Qualifier type for this message.
            /// </summary>
            public EventQualCode Qual
            {
                get { return m_qual; }
                set { m_qual = value; }
            }

            /// <summary>
            /// Returns the Qualifier type for this message as a flag as used by the T4000 transmissions.
            /// </summary>
            public char QualChar
            {
                // Qualifier values outside the three named ones fall back to 'E', the same as a
                // new event.
                get
                {
                    switch(m_qual)
                    {
                        case EventQualCode.PreviousCondition:
                            return 'P';
                        case EventQualCode.NewEventOrOpening:
                            return 'E';
                        case EventQualCode.NewRestoreOrClose:
                            return 'R';
                        default:
                            break;

                    }
                    return 'E';
                }
            }


            public override EPanelReportingFormat? ReportingFormat
            {
                get { return EPanelReportingFormat.ContactID; }
            }

            /// <summary>
            /// The code's category decides the naming: open/close categories map the qualifier to
            /// Opened/Closed, all others to Alarm/Restore. PreviousCondition and unknown qualifiers
            /// take the opening/alarm side.
            /// </summary>
            public override EActionNames ActionName
            {
                get
                {
                    
                    if (ContactIDLookup.GetCategory(DecCode).TransitionType == CIDTransitionClass.OpenClose)
                    {
                        switch (m_qual)
                        {
                            case EventQualCode.NewEventOrOpening:
                                return EActionNames.Opened;
                            case EventQualCode.NewRestoreOrClose:
                                return EActionNames.Closed;
                            case EventQualCode.PreviousCondition:
                            default:
                                return EActionNames.Opened;
                        }

                    }
                    else
                    {
                        switch (m_qual)
                        {
                            case EventQualCode.NewEventOrOpening:
                                return EActionNames.Alarm;
                            case EventQualCode.NewRestoreOrClose:
                                return EActionNames.Restore;
                            case EventQualCode.PreviousCondition:
                            default:
                                return EActionNames.Alarm;
                        }
                    }
                }
            }

            public override string AlarmEventName
            {
                get
                {
                    return ContactIDLookup.GetEvent(DecCode).Description;
                }
            }

            /// <summary>
            /// If open close type then Who  is the PointString
            /// </summary>
            public override string Who
            {
                // For open/close codes the point identifies the user, e.g. point 0x012 in hex mode
                // gives "Os-12". All other codes return an empty string and the point goes to
                // Where instead.
                get
                {
                    if (ContactIDLookup.GetCategory(DecCode).TransitionType == CIDTransitionClass.OpenClose)
                        return String.Format("Os-{0}", PointString);
                    else
                        return "";
                }
            }

            /// <summary>
            /// Group column of CID
            /// </summary>
            public override string What
            {
                get { return String.Format("GRP: {0}", GroupText); }
            }
            
            /// <summary>
            /// If OpenClose type, then its empty (put data in Who). Otherwise, it is PointString.
            /// </summary>
            public override string Where
            {
                // The complement of Who: exactly one of Who and Where carries the point, chosen by
                // the same category test.
                get 
                {
                    if (ContactIDLookup.GetCategory(DecCode).TransitionType == CIDTransitionClass.OpenClose)
                        return "";
                    else
                        return String.Format("Point: {0}", PointString); 
                }
            }
            /// <summary>
            /// Uses the padded texts, unlike Who and Where, which use the unpadded PointString.
            /// </summary>
            public override string EventAreaNum
            {
                get { return GroupText; }
            }
            public override string EventPointStr
            {
                get { return PointText; }
            }
            #endregion

            #region Methods
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2241:ProvideCorrectArgumentsToFormattingMethods", Justification = "Do not remove this block... we need this.")]
            public override string FormatASMessage()
            {
                // RL is split into its high nibble A and low nibble L, e.g. 0x23 gives A = 2 and L
                // = 3.
                int A = RL >> 4, L = RL & 0x0f;

#pragma warning disable CS1570
                // {2} (the client code) appears twice. {3} is "1298" for the 98 format and "1400"
                // otherwise. {7} is the looked-up event's DataType converted through byte to a
                // single character.
                String strMessage = String.Format(@"  XA1L{0}{1} #{2} AABB{3}|Qq{4}{5}{6} 0s{2}{7}{8}0",
                                                           A, L, ClientCode, MsgType == EType.Type_98 ? "1298" : "1400", QualChar, CodeText, GroupText,
                                                           (char)(byte)ContactIDLookup.GetEvent(DecCode).DataType, PointText);
#pragma warning restore CS1570
                // The body is wrapped between a leading \x14 character and a trailing \x03
                // character.
                return "\x14" + strMessage + '\x03';
            }

           

            /// <summary>
            /// Produces the client code string, then the transition wording for the category and
            /// qualifier, then "code-description", group and unpadded point. Both DataType branches
            /// format the same way.
            /// </summary>
            public override string ToString()
            {
                CIDEventCode theEvent = ContactIDLookup.GetEvent(DecCode);
                CIDEventCategory theCategory = ContactIDLookup.GetCategory(DecCode);
                if (theEvent.DataType == CIDDataType.User)
                    return String.Format("{0} {1} {2}-{3} {4} {5}", ClientCodeString, ContactIDLookup.GetTransitionDescription(theCategory.TransitionType, Qual), CodeText, theEvent.Description, GroupText, PointString);
                else
                    return String.Format("{0} {1} {2}-{3} {4} {5}", ClientCodeString, ContactIDLookup.GetTransitionDescription(theCategory.TransitionType, Qual), CodeText, theEvent.Description, GroupText, PointString);
            }



            /// <summary>
            /// Constructs an ADM-CID message from raw T4000 alarm report data.
            /// </summary>
            /// <param name="alarmData">Contact-ID alarm report data.</param>
            /// <param name="withText">Specifies whether the alarm data contains a '@ text block.</param>
            /// <returns>The Contact ID message.</returns>
            public static ContactIDMessage ParseT4000AlarmString(UInt32 mappedPanelID, string clientCode, String alarmData, bool withText = false)
            {
                // The text part is taken before the 'A'-to-'0' replacement, so it keeps its
                // letters. Split('@')[1] keeps only what lies between the first and second '@'.
                try
                {
                    bool hasText = withText && alarmData.Contains("@");
                    string txt = hasText ? alarmData.Split('@')[1] : String.Empty;
                    // Only the first 16 characters are used, and every 'A' among them becomes '0',
                    // including in the code, group and point digits. Input shorter than 16
                    // characters throws ArgumentOutOfRangeException, which the catch below turns
                    // into FormatException.
                    alarmData = alarmData.Substring(0, 16).Replace('A', '0');
                    // Layout by index: 4-5 format, 6 qualifier, 7-9 code, 10-11 group, 12-14
                    // point, 15 check. For example, "123418113001015C" gives format 18, qualifier
                    // "1", code "130", group "01" and point "015".
                    EType msgType = alarmData.Substring(4, 2) == "98" ? EType.Type_98 : EType.Type_18;
                    string qualChar = alarmData.Substring(6, 1);
                    string cidCode = alarmData.Substring(7, 3);
                    string group = alarmData.Substring(10, 2);
                    string pointStr = alarmData.Substring(12, 3);
                    string check = alarmData.Substring(15, 1);

                    // The qualifier digit is parsed as hex and cast without a range check, so e.g.
                    // '2' becomes an undefined EventQualCode, which QualChar reports as 'E'.
                    // Non-hex digits throw FormatException here, outside the catch.
                    if (hasText) return new ContactIDMessageText(mappedPanelID, clientCode, (EventQualCode)Convert.ToByte(qualChar, 16), cidCode, group, pointStr, txt, msgType);
                    return new ContactIDMessage(mappedPanelID, clientCode, (EventQualCode)Convert.ToByte(qualChar, 16), cidCode, group, pointStr, msgType);
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    // Only slicing errors are caught and logged; the caller always receives
                    // FormatException for them.
                    Log.WriteException(LogLevel.Warning, ex, "Invalid PIU Text String:{0}", alarmData);
                    throw new FormatException("Invalid PIU Text String");
                }

            }

            /// <summary>
            /// Applies the same 16-character cut and 'A'-to-'0' replacement as the parser, so
            /// "A234…" gives "0234". Short input throws ArgumentOutOfRangeException uncaught.
            /// </summary>
            public static string ExtractClientCodeFromAlarmData(string alarmData)
            {
                alarmData = alarmData.Substring(0, 16).Replace('A', '0');
                return alarmData.Substring(0, 4);
            }

             #endregion
        }
        #endregion

        #region ContactIDMessageText subclass
        /// <summary>
        /// A Contact ID message that also carries free text. The text can supply Who, What and
        /// Where, and is appended after '@' when the message is sent.
        /// </summary>
        [Serializable()]
        public class ContactIDMessageText : ContactIDMessage
        {
            #region Enumerations
            /// <summary>
            /// Matches "Xmit &lt;type&gt; [(16 chars from [n|y]) ]On &lt;zone&gt; in &lt;area&gt;
            /// &lt;flags&gt;". Zone and area use greedy .*, so the split falls at the last " in ".
            /// Flags are one of s/a/t/i, then one to three of A/T/R, where (?!.*\1) rejects a
            /// letter that occurs again later, then f or o.
            /// </summary>
            private const string WhereWhatPattern = @"Xmit (?<type>[a-zA-Z\s]+) (?<inputState>\([n|y]{16}\)\s)?On (?<zone>.*) in (?<area>.*) (?<flags>([s|a|t|i](?:([A|T|R])(?!.*\1)){1,3}[f|o])?)";
            /// <summary>
            /// Identical to WhereWhatPattern except that "by" separates zone and area.
            /// </summary>
            private const string WhoWhatPattern = @"Xmit (?<type>[a-zA-Z\s]+) (?<inputState>\([n|y]{16}\)\s)?On (?<zone>.*) by (?<area>.*) (?<flags>([s|a|t|i](?:([A|T|R])(?!.*\1)){1,3}[f|o])?)";
            /// <summary>
            /// Captures the area before " Open"/" Close" and the user after " by "; e.g. "Xmit Area
            /// 1 Open by User 5" gives area "Area 1" and user "User 5".
            /// </summary>
            private const string OpenClosePattern = "Xmit (?<area>.*) (?<op>(Open|Close)) by (?<user>.*)";
            private const string OnOffPattern = @"Xmit (?<area>.*) (?<op>(Off|On)) by (?<user>.*)";
            #endregion

            #region Private Data
            private string ExtraText { get; set; }
            /// <summary>
            /// The three fields start as the inherited Who/What/Where values and are replaced only
            /// by groups from a successful regex match.
            /// </summary>
            private string m_where;
            private string m_who;
            private string m_what;

            /// <summary>
            /// Static and built once, so all instances share them; every pattern is matched
            /// case-insensitively.
            /// </summary>
            private static Regex m_WhereWhatRegex = new Regex(WhereWhatPattern, RegexOptions.IgnoreCase);
            private static Regex m_OpenCloseRegex = new Regex(OpenClosePattern, RegexOptions.IgnoreCase);
            private static Regex m_WhoWhatRegex = new Regex(WhoWhatPattern, RegexOptions.IgnoreCase);
            private static Regex m_OnOffRegex = new Regex(OnOffPattern, RegexOptions.IgnoreCase);
           
            #endregion

            #region ContactIDMessageText Constructors 
            /// <summary>
            /// The hex-string base constructor must finish first, because ParseExtraText reads the
            /// inherited Where/Who/What, which depend on the code, group and point.
            /// </summary>
            public ContactIDMessageText(UInt32 mappedPanelID, string clientCode,
                                EventQualCode qual, string code,
                                string group, string point,
                                string text, EType msgType = EType.Type_18,String serialNumber = "")
                : base(mappedPanelID, clientCode, qual, code, group, point, msgType,serialNumber)
            {
                ExtraText = text;
                ParseExtraText();
            }
            #endregion

            #region ContactIDMessageText overrides

            public override EPanelReportingFormat? ReportingFormat
            {
                get { return EPanelReportingFormat.ContactIDText; }
            }

            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2241:ProvideCorrectArgumentsToFormattingMethods", Justification = "Do not remove this block... we need this.")]
            public override string FormatASMessage()
            {
                int A = RL >> 4, L = RL & 0x0f;

#pragma warning disable CS1570
                var strMessage = String.Format(@"  XA1L{0}{1} #{2} AABB{3}|Qq{4}{5}{6} 0s{2}{7}{8}0",
                                                           A, L, ClientCode, MsgType == EType.Type_98 ? "1298" : "1400", QualChar, CodeText, GroupText,
                                                           (char)(byte)ContactIDLookup.GetEvent(DecCode).DataType, PointText);
#pragma warning restore CS1570
                // Text that is null, empty or whitespace is left out together with its '@'
                // separator; any other text sits inside the control-character framing.
                if (!string.IsNullOrWhiteSpace(ExtraText)) strMessage += '@' + ExtraText;
                return "\x14" + strMessage + '\x03';
            }


            /// <summary>
            /// Runs from the constructor, while m_where, m_who and m_what are still null, so the
            /// overridden properties below fall through to the base values seeded here.
            /// </summary>
            private void ParseExtraText()
            {
                m_where = Where;
                m_who = Who;
                m_what = What;

                Match m;
                // The trailing space lets the zone patterns, which need a space before the
                // optional flags, match text that ends right after the area. For example, "Xmit
                // Alarm On Front Door in Area 1" gives zone "Front Door" and area "Area 1".
                string toParse = this.ExtraText + " ";

                // The "by" form is tried before the "in" form. Either form sets Where and What and
                // leaves Who at its base value.
                if ((m = m_WhoWhatRegex.Match(toParse)).Success || (m = m_WhereWhatRegex.Match(toParse)).Success)
                {
                    m_where = m.Groups["zone"].Value;
                    m_what = m.Groups["area"].Value;
                }
                else if ((m = m_OpenCloseRegex.Match(this.ExtraText)).Success || (m = m_OnOffRegex.Match(this.ExtraText)).Success)
                {
                    m_what = m.Groups["area"].Value;
                    m_who = m.Groups["user"].Value;
                }
            }

            /// <summary>
            /// An empty captured group falls back to the base text, so a match never blanks out a
            /// value.
            /// </summary>
            public override string What
            {
                get { return String.IsNullOrEmpty(m_what) ? base.What : m_what; }
            }
            public override string Who
            {
                get { return String.IsNullOrEmpty(m_who) ? base.Who : m_who; }
            }
            public override string Where
            {
                get { return String.IsNullOrEmpty(m_where) ? base.Where : m_where; }
            }

            
            /// <summary>
            /// Shows the raw free text instead of the looked-up code description.
            /// </summary>
            public override string ToString()
            {
                return String.Format("{0} {1}", ClientCodeString, ExtraText);
            }

            #endregion
        }
        #endregion

        #region IntegritiIRFastMessage

        /// <summary>
        /// Adds edge-type and state decoding from buffer byte 9 to the IR fast zone message, plus a
        /// bit 0x20 adjustment on both the extract and the buffer-writing paths.
        /// </summary>
        [Serializable()]
        public class IntegritiIRFastZoneMessage : IRFastZoneMessage
        {
            #region enumerations

            /// <summary>
            /// The values run from 0 to 16 in declaration order; State can read up to 31, and
            /// values above 16 fall outside the named members.
            /// </summary>
            [TypeConverter(typeof(EnumWithDescriptionTypeConverter))]
            public enum IntegritiStates : byte
            {
                [Description("All Sealed")]
                AllSealed,
                [Description("Alarm")]
                Alarm,
                [Description("Mask")]
                Mask,
                [Description("Orient")]
                Orient,
                [Description("Fault")]
                Fault,
                [Description("Range")]
                Range,
                [Description("Tamper Low")]
                TamperL,
                [Description("Tamper High")]
                TamperH,
                [Description("Tamper")]
                Tamper,
                [Description("ZST Fail")]
                ZSTFail,
                [Description("Low Battery")]
                LowBatt,
                [Description("Crypt Fail")]
                CryptFail,
                [Description("Poll Fail")]
                PollFail,
                [Description("State12")]
                State12,
                [Description("Soaking")]
                Soaking,
                [Description("Soak Fail")]
                SoakFail,
                [Description("Isolate")]
                Isolate,
            }

            /// <summary>
            /// A 3-bit field holds 0-7, so 5-7 also fall outside the named members; ActionName maps
            /// them to None.
            /// </summary>
            public enum IntegritiEdgeTypes : byte
            {
                None = 0x00,
                Restored = 0x01,
                RestoredThenActivated = 0x02,
                ActivatedThenRestored = 0x03,
                Activated = 0x04
            }

            
            #endregion

            #region IntegritiIRFastZoneMessage constructors
            public IntegritiIRFastZoneMessage(byte area, byte moduleType, byte moduleNumber, byte zoneNumber, byte panelFlags, bool bAreaArmed)
                : base(area, moduleType, moduleNumber, zoneNumber, panelFlags, bAreaArmed)
            {
            }

            public IntegritiIRFastZoneMessage(byte[] panelData)
                : base(panelData)
            {
            }

            public IntegritiIRFastZoneMessage()
                : base()
            {

            }
            #endregion

            #region IntegritiIRFastZone message methods/properties

            public IntegritiEdgeTypes EdgeType
            {
                get
                {
                    // The top three bits of byte 9, e.g. 0x85 gives (0x80 >> 5) = 4, Activated.
                    var rawValue = (byte)((m_buffer[9] & 0xE0) >> 5);
                    return (IntegritiEdgeTypes)rawValue;
                }
            }


            public IntegritiStates State
            {
                get
                {
                    // The low five bits of byte 9, e.g. 0x85 gives 5, Range.
                    var rawState = (byte)(m_buffer[9] & 0x1F);
                    return (IntegritiStates)rawState;
                }
            }
            #endregion

            #region overrides // base messages

            public override IRFastSubpacket.EIRFastSubpacketType SubpacketType
            {
                get { return IRFastSubpacket.EIRFastSubpacketType.IntegritiZoneMessage; }
            }

            public override string AlarmEventName
            {
                get
                {
                    // The event name is the enum member's Description attribute text, obtained
                    // through the converter helper.
                    return EnumWithDescriptionTypeConverter.GetDescription(State);
                }
            }


            public override string Who
            {
                get { return ""; }
            }

            public override string What
            {
                get { return String.Format("GRP: {0}", OneBased_AreaNumber); }
            }

            public override string Where
            {
                // A ModuleType of 0 is passed to the helper as 255; EventPoint and ToString apply
                // the same substitution.
                get { return IntegritiDeviceHelper.CreateIntegritiUserDevicePointStr((ModuleType == 0) ? (byte)255 : ModuleType, ModuleNumber, ZoneNumber); }
            }

            public override string EventAreaNumber
            {
                get { return String.Format("AREA {0}", OneBased_AreaNumber); }
            }


            public override string EventPoint
            {
                get { return IntegritiDeviceHelper.CreateIntegritiUserDevicePointStr((ModuleType == 0) ? (byte)255 : ModuleType, ModuleNumber, ZoneNumber); }
            }
            
            /// <summary>
            /// Both activating edges map to Shorted for user devices and Alarm otherwise; both
            /// restoring edges map to OpenCircuit or Restore. None and the undefined values 5-7
            /// give None.
            /// </summary>
            public override EActionNames ActionName()
            {
                bool isUserDevice = IntegritiDeviceHelper.IsUserDevice(ModuleType, ModuleNumber, ZoneNumber);
                switch (EdgeType)
                {
                    case IntegritiEdgeTypes.Activated:
                    case IntegritiEdgeTypes.RestoredThenActivated:
                        // Assume that the zonetype has been split into Module and Point numbers
                        // Zone Shorts and Open are always a non alarm
                        return (isUserDevice) ? EActionNames.Shorted : EActionNames.Alarm;
                    case IntegritiEdgeTypes.ActivatedThenRestored:
                    case IntegritiEdgeTypes.Restored:
                        return isUserDevice ? EActionNames.OpenCircuit : EActionNames.Restore;
                    case IntegritiEdgeTypes.None:
                    default:
                        return EActionNames.None;
                }
            }


            #endregion

            #region parsing stuff

            internal override void ExtractZoneType()
            {
                base.ExtractZoneType();

                // we clear the Bit 5 because its the edge detection bit
                ModuleType &= 0xDF;
            }
            #endregion

            

            public override void ToBuffer()
            {
                base.ToBuffer();
                // Sets the same 0x20 mask in byte 10 after the base has written the buffer, so the
                // base cannot clear it.
                m_buffer[10] |= 0x20;
            }

            public override void Deserialize(BinaryReader reader, ASMessageVersionInfo versionInfo)
            {
                base.Deserialize(reader, versionInfo);
                // Copies the deserialized flags into byte 9 after the base restores its state, so
                // EdgeType and State read the stored value rather than a stale byte.
                m_buffer[9] = m_flags;
            }

            public override string ToString()
            {
                // Runs ToBuffer first, so formatting has the side effect of rebuilding the buffer,
                // including setting 0x20 in byte 10.
                ToBuffer();
                return String.Format("{0} {1}  {2}  {3}  {4}  {5}",
                                        IRFastMessage.ClientCodeString, 
                                        IRFastText.GetIntegritiEdgeTypeString(EdgeType),
                                        IRFastText.GetIntegritiStateString(State),
                                        IntegritiDeviceHelper.CreateIntegritiUserDevicePointStr((ModuleType == 0) ? (byte)255 : ModuleType, ModuleNumber, ZoneNumber), 
                                        OneBased_AreaNumber, AreaArmed ? "Armed" : "Disarmed");
            }
        }

        #endregion

    }

    #endregion
}

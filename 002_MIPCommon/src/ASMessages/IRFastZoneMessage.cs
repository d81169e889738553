/*
 * Holds one zone state-change subpacket and moves it between three forms: the fixed byte layout in
 * m_buffer, a BinaryWriter/BinaryReader stream, and display text. One flags byte holds the
 * previous state, current state and edge flags, so the state and edge properties read and write
 * bit ranges of that byte. Panel bytes come in through ReadFromBuffer. ToBuffer fills the layout
 * and ends with a CRC. Serialize and Deserialize must keep the same field order.
 */
using System;
using System.IO;
using A;
using MIPCommon;
using IXLAVO.FlatFileLogging;
using MIPCommon.Domain;
using MIPCommon.ExtensionMethods;
using MIPCommon.STUMessages.IPFast;

namespace MIPCommon.ASMessages
{
    /// <summary>
    /// Area, module and zone numbers are stored zero-based and kept apart from m_buffer until
    /// ToBuffer copies them in.
    /// </summary>
    [Serializable]
    public class IRFastZoneMessage : IRFastSubpacket
    {
        #region Fields

        private byte m_area;
        private byte m_moduleType;
        private byte m_moduleNumber;
        private byte m_zoneNumber;
        /// <summary>
        /// Packed byte: bits 7-6 hold the previous ZoneState, bits 5-4 the current ZoneState and
        /// bits 3-0 the ZoneEdgeFlags.
        /// </summary>
        protected byte m_flags;
        /// <summary>
        /// Not part of m_flags; on the wire it travels as bit 0x40 of the module type byte.
        /// </summary>
        private bool m_bAreaArmed;

        #endregion

        #region Constructor

        /// <summary>
        /// The state setters start from m_flags = 0 and leave the low nibble empty, so += acts like
        /// OR. Sealed adds RestoreEdge, Alarm adds AlarmEdge, Tamper adds TamperEdge and Isolated
        /// adds no edge. Example: Alarm to Sealed gives 0x40 | 0x00 | 0x01 = 0x41. AreaArmed stays
        /// false.
        /// </summary>
        public IRFastZoneMessage(byte area, byte moduleType, byte moduleNumber, byte zoneNumber, ZoneState prevState, ZoneState currentState)
            : base((int)Fields.Last)
        {
            m_area = area;
            m_moduleType = moduleType;
            m_moduleNumber = moduleNumber;
            m_zoneNumber = zoneNumber;
            PreviousState = prevState;
            CurrentState = currentState;

            switch (currentState)
            {
                case ZoneState.Sealed:
                    m_flags += (byte)ZoneEdgeFlags.RestoreEdge;
                    break;
                case ZoneState.Alarm:
                    m_flags += (byte)ZoneEdgeFlags.AlarmEdge;
                    break;
                case ZoneState.Tamper:
                    m_flags += (byte)ZoneEdgeFlags.TamperEdge;
                    break;
            }
        }

        /// <summary>
        /// Takes an already packed flags byte, so panelFlags must follow the m_flags bit layout.
        /// </summary>
        public IRFastZoneMessage(byte area, byte moduleType, byte moduleNumber, byte zoneNumber, byte panelFlags,
            bool bAreaArmed)
            : base((int)Fields.Last)
        {
            m_area = area;
            m_moduleType = moduleType;
            m_moduleNumber = moduleNumber;
            m_zoneNumber = zoneNumber;
            m_flags = panelFlags;
            m_bAreaArmed = bAreaArmed;
        }

        /// <summary>
        /// panelData[0] lands at the Header offset 8. At most 10 bytes (Space 18 minus Header 8)
        /// are copied, so longer input never reaches the Space or CRC positions.
        /// </summary>
        public IRFastZoneMessage(byte[] panelData)
            : base((int)Fields.Last)
        {
            Array.Copy(panelData, 0, m_buffer, (int)Fields.Header, Math.Min(panelData.Length, (int)Fields.Space - (int)Fields.Header));
            ReadFromBuffer();
        }

        public IRFastZoneMessage()
            : base((int)Fields.Last)
        {
        }

        #endregion

        public override EIRFastSubpacketType SubpacketType
        {
            get { return EIRFastSubpacketType.ZoneMessage; }
        }
        public override byte InterpreterCommand
        {
            get { return 0x68; }
        }
        public override byte PanelFlags
        {
            get { return base.PanelFlags; }
            // Only bit 0 is kept, so setting 0xFF stores 1.
            set { base.PanelFlags = (byte)(value & 0x01); }
        }
        public byte OneBased_AreaNumber
        {
            // 0xFF passes through unchanged and any other value gets one added, so area 0 reads as
            // 1. The other OneBased_ getters follow the same rule.
            get { return (byte)(m_area == 0xFF ? 0xFF : m_area + 1); }
        }
        public byte Area
        {
            get { return m_area; }
            set { m_area = value; }
        }
        public byte OneBased_ModuleType
        {
            get { return (byte)(m_moduleType == 0xFF ? 0xFF : m_moduleType + 1); }
        }
        public byte ModuleType 
        {
            get { return m_moduleType; }
            set { m_moduleType = value; }
        }
        public byte OneBased_ModuleNumber
        {
            get { return (byte)(m_moduleNumber == 0xFF ? 0xFF : m_moduleNumber + 1); }
        }
        public byte ModuleNumber
        {
            get { return m_moduleNumber; }
            set { m_moduleNumber = value; }
        }
        public byte OneBased_ZoneNumber
        {
            get { return (byte)(m_zoneNumber == 0xFF ? 0xFF : m_zoneNumber + 1); }
        }
        public byte ZoneNumber
        {
            get { return m_zoneNumber; }
            set { m_zoneNumber = value; }
        }
        public ZoneState PreviousState
        {
            get { return (ZoneState)((m_flags >> 6) & (byte)3); }
            set
            {
                byte val = (byte)value;
                val = (byte)(val << 6);
                // 0x3F clears only bits 7-6 before the OR, leaving the current state and edge
                // flags untouched.
                m_flags &= 0x3F;
                m_flags |= val;
            }
        }
        public ZoneState CurrentState
        {
            get { return (ZoneState)((m_flags >> 4) & (byte)3); }
            set
            {
                byte val = (byte)value;
                val = (byte)(val << 4);
                // 0xCF clears bits 5-4 only.
                m_flags &= 0xCF;
                m_flags |= val;
            }
        }
        public ZoneEdgeFlags EdgeFlags
        {
            get { return (ZoneEdgeFlags)(m_flags & (byte)0x0F); }
            set
            {
                // Keeps both state fields and cuts the new value to four bits.
                m_flags &= 0xF0;
                m_flags |= (byte)((byte)value & 0x0F);
            }
        }
        public bool AreaArmed
        {
            get { return m_bAreaArmed; }
            set { m_bAreaArmed = value; }
        }

        public override string AlarmEventName
        {
            get
            {
                // On a return to Sealed, the name comes from the state being left, so an
                // Alarm-to-Sealed change is named after Alarm.
                return CurrentState == ZoneState.Sealed 
                    ? EnumTypeConverter.GetDescriptionFromEnumValue(PreviousState)
                    : EnumTypeConverter.GetDescriptionFromEnumValue(CurrentState);
            }
        }

        public override string Who
        {
            get { return ""; }
        }
        
        public override string What
        {
            // Area is shown one-based: a stored 2 prints "Area 3.". EventAreaNumber gives the same
            // text without the full stop.
            get { return String.Format("Area {0}.", (m_area + 1)); }
        }

        public override string Where
        {
            get { return IntegritiZone.GetZoneText(m_moduleType, m_moduleNumber, m_zoneNumber); }
        }
        
        public override string EventAreaNumber
        {
            get { return String.Format("Area {0}", (m_area + 1)); }
        }
        
        public override string EventPoint
        {
            get { return IntegritiZone.GetZoneText(m_moduleType, m_moduleNumber, m_zoneNumber); }
        }

        public override EActionNames ActionName()
        {
            bool isInput = IntegritiZone.IsModuleExpander(m_moduleType, m_moduleNumber, m_zoneNumber);

            switch (CurrentState)
            {
                case ZoneState.Alarm:
                case ZoneState.Tamper:
                    if (isInput)
                    {
                        return EActionNames.InputAlarm;
                    }
                    return EActionNames.PointAlarm;
                case ZoneState.Sealed:
                    if (isInput)
                    {
                        return EActionNames.InputRestore;
                    }
                    // An isolated zone returning to Sealed reports InputRestore, which pairs with
                    // Isolated reporting InputAlarm below.
                    if (PreviousState == ZoneState.Isolated)
                    {
                        return EActionNames.InputRestore;
                    }
                     return EActionNames.PointRestore;
                case ZoneState.Isolated:
                    return EActionNames.InputAlarm;
            }
            return EActionNames.None;
        }
        
        internal virtual void ReadFromBuffer()
        {
            // Reads from the same offsets ToBuffer writes to, but only the flags, module, zone and
            // area bytes.
            m_flags = m_buffer[(int)Fields.Flags];
            
            ModuleNumber = m_buffer[(int)Fields.ModuleNumber];
            ZoneNumber = m_buffer[(int)Fields.ZoneNumber];
            Area = m_buffer[(int)Fields.Area];

            byte moduleType = m_buffer[(int)Fields.ModuleType];
            // Bit 0x40 carries the area-armed flag and is stripped before storing: 0x43 gives
            // armed and module type 3.
            m_bAreaArmed = (moduleType & 0x40) != 0;
            ModuleType = (byte)(moduleType & ~0x40);
        }
        
        public override void ToBuffer()
        {
            // Runs before the CRC is computed, because the CRC covers every byte from offset 0
            // through Space.
            base.ToBuffer();

            m_buffer[(int)Fields.Header] = (byte)0x81;
            m_buffer[(int)Fields.Flags] = m_flags;
            m_buffer[(int)Fields.ModuleType] = ModuleType;
            m_buffer[(int)Fields.ModuleNumber] = ModuleNumber;
            m_buffer[(int)Fields.ZoneNumber] = ZoneNumber;
            m_buffer[(int)Fields.Area] = Area;

            // OR-ed in after ModuleType is written, so a ModuleType that already has 0x40 set
            // would mark the area armed regardless.
            if (m_bAreaArmed)
            {
                m_buffer[(int)Fields.ModuleType] |= 0x40;
            }

            int startIndex = IRFastMessage.MakeCompressedTime(IRFastMessage.MessageTime, m_buffer, (int)Fields.HeaderDateTime1);
            m_buffer[(int)Fields.Space] = (byte)0x20;
            // The length is Space + 1 = 19, so offsets 0-18 including Space are covered. The
            // result is stored high byte first in CRC_1, so every byte above must be final before
            // this line.
            UInt16 CRC = IPFastCRC.CRC16(m_buffer, 0, (int)Fields.Space + 1);
            m_buffer[(int)Fields.CRC_1] = Convert.ToByte((CRC >> 8) & 0xFF);
            m_buffer[(int)Fields.CRC_2] = Convert.ToByte(CRC & 0xFF);
        }
        
        public override string ToString()
        {
            return String.Format("{0}{1}{2}{3}.{4} in Area {5}{6}", 
                IRFastMessage.ClientCodeString,
                IRFastText.GetZoneLevelChar(PreviousState),
                IRFastText.GetEdgeString(EdgeFlags),
                IRFastText.GetZoneLevelChar(CurrentState),
                IntegritiZone.GetZoneText(m_moduleType, m_moduleNumber, m_zoneNumber),
                (m_area + 1),
                m_bAreaArmed ? "" : " (disarmed)");
        }
        
        /// <summary>
        /// Writes seven values in a fixed order that Deserialize reads back in the same sequence.
        /// </summary>
        public override void Serialize(BinaryWriter writer)
        {
            writer.Write(m_area);
            writer.Write(m_moduleType);
            writer.Write(m_moduleNumber);
            writer.Write(m_zoneNumber);
            writer.Write(m_flags);
            writer.Write(PanelFlags);
            writer.Write(m_bAreaArmed);
        }

        public override void Deserialize(BinaryReader reader, ASMessageVersionInfo versionInfo)
        {
            m_area = reader.ReadByte();
            m_moduleType = reader.ReadByte();
            m_moduleNumber = reader.ReadByte();
            m_zoneNumber = reader.ReadByte();
            m_flags = reader.ReadByte();
            
            // The panel flag byte and the armed flag are read only when versionInfo reports them;
            // otherwise those fields keep their current values. PanelFlags goes through its
            // setter, so only bit 0 survives.
            if (versionInfo.HasIRFastPanelFlagByte)
            {
                PanelFlags = reader.ReadByte();
            }

            if (versionInfo.BugFix_bAreaArmed)
            {
                m_bAreaArmed = reader.ReadBoolean();
            }
        }

        #region Enums

        /// <summary>
        /// Values 0-3 exactly fill the two-bit state fields in m_flags, so a fifth member would not
        /// fit.
        /// </summary>
        public enum ZoneState
        {
            Sealed,
            Alarm,
            Tamper,
            Isolated
        }

        [Flags]
        public enum ZoneEdgeFlags
        {
            None = 0x00,
            RestoreEdge = 0x01,
            AlarmEdge = 0x02,
            TamperEdge = 0x04,
            AlreadyReported = 0x08
        }

        /// <summary>
        /// Byte offsets into m_buffer: Header 8, Flags 9, ModuleType 10, Area 13, time 14-17, Space
        /// 18, CRC 19-20. Last (21) is passed to the base constructor. Inserting a member shifts
        /// every later offset.
        /// </summary>
        protected enum Fields
        {
            Header2 = 0,
            SubPacketSize2,
            Random1,
            Random2,

            InterpreterCommand, //0x68
            PanelFlags,
            ClientCode1,
            ClientCode2,

            Header, //0x81
            Flags,
            ModuleType,
            ModuleNumber,
            ZoneNumber,
            Area,
            HeaderDateTime1,
            HeaderDateTime2,
            HeaderDateTime3,
            HeaderDateTime4,
            Space, //0x20
            CRC_1,
            CRC_2,
            Last
        }
        #endregion
    }
}

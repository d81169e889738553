/*
 * Decodes Integriti zone events carried in an IR Fast zone subpacket. Byte 9 of the inherited
 * buffer packs an edge type and a zone state, and IntegritiZone turns the module type, module
 * number and zone number into zone text. The edge type decides the action: module-expander zones
 * are reported as zone open or close, all others as event logged or restored. Bit 0x20 is set in
 * byte 10 when the buffer is written and cleared from ModuleType when it is read. Deserialize
 * copies the stored flags back into byte 9 so the edge and state properties work on deserialized
 * messages.
 */
using System;
using System.ComponentModel;
using System.IO;
using A;
using IXLAVO.FlatFileLogging;

namespace MIPCommon.ASMessages
{
    [Serializable]
    public class IntegritiIRFastZoneMessage : IRFastZoneMessage
    {
        /// <summary>
        /// Held in the top three bits of byte 9; values 5-7 have no name and make ActionName return
        /// None.
        /// </summary>
        public enum IntegritiEdgeTypes : byte
        {
            None = 0x0,
            Restored = 0x1,
            RestoredThenActivated = 0x2,
            ActivatedThenRestored = 0x3,
            Activated = 0x4
        }

        /// <summary>
        /// Held in the low five bits of byte 9; AlarmEventName shows the state through
        /// GetDescription.
        /// </summary>
        [TypeConverter(typeof(EnumDescriptionConverter))]
        public enum IntegritiStates : byte
        {
            [Description("All Sealed")] AllSealed = 0,
            [Description("Alarm")] Alarm = 1,
            [Description("Mask")] Mask = 2,
            [Description("Orient")] Orient = 3,
            [Description("Fault")] Fault = 4,
            [Description("Range")] Range = 5,
            [Description("Tamper Low")] TamperL = 6,
            [Description("Tamper High")] TamperH = 7,
            [Description("Tamper")] Tamper = 8,
            [Description("ZST Fail")] ZSTFail = 9,
            [Description("Low Battery")] LowBatt = 10,
            [Description("Crypt Fail")] CryptFail = 11,
            [Description("Poll Fail")] PollFail = 12,
            [Description("State12")] State12 = 13,
            [Description("Soaking")] Soaking = 14,
            [Description("Soak Fail")] SoakFail = 15,
            [Description("Isolate")] Isolate = 16
        }

        public IntegritiIRFastZoneMessage(byte area, byte moduleType, byte moduleNumber, byte zoneNumber, byte panelFlags, bool bAreaArmed) : base(area, moduleType, moduleNumber, zoneNumber, panelFlags, bAreaArmed)
        {
        }

        public IntegritiIRFastZoneMessage(byte[] panelData) : base(panelData)
        {
        }
        public IntegritiIRFastZoneMessage()
        {
        }

        /// <summary>
        /// Byte 0x81 gives edge (0x81 &amp; 0xE0) &gt;&gt; 5 = 4, Activated, and state 0x81 &amp;
        /// 0x1F = 1, Alarm.
        /// </summary>
        public IntegritiEdgeTypes EdgeType { get { return (IntegritiEdgeTypes)((m_buffer[9] & 0xE0) >> 5); } }
        public IntegritiStates State { get { return (IntegritiStates)(m_buffer[9] & 0x1F); } }
        public override EIRFastSubpacketType SubpacketType => EIRFastSubpacketType.IntegritiZoneMessage;

        public override string AlarmEventName
        {
            get { return State.GetDescription(); }
        }

        public override string Who
        {
            get { return ""; }
        }

        public override string What
        {
            get { return string.Format("Area {0}", OneBased_AreaNumber); }
        }

        public override string Where
        {
            // A module type of 0 is passed to the zone lookup as 255; EventPoint and ToString do
            // the same.
            get { return IntegritiZone.GetZoneText(ModuleType != 0 ? ModuleType : (byte)255, ModuleNumber, ZoneNumber); }
        }

        public override string EventAreaNumber => $"Area={OneBased_AreaNumber}";
        public override string EventPoint => IntegritiZone.GetZoneText(ModuleType != 0 ? ModuleType : (byte)255, ModuleNumber, ZoneNumber);

        public override EActionNames ActionName()
        {
            var isModuleExpander = IntegritiZone.IsModuleExpander(ModuleType, ModuleNumber, ZoneNumber);
            // Each combined edge maps by the state it ends in: RestoredThenActivated counts as
            // opened and ActivatedThenRestored as restored.
            switch (EdgeType)
            {
                case IntegritiEdgeTypes.RestoredThenActivated:
                case IntegritiEdgeTypes.Activated:
                    return isModuleExpander ? EActionNames.ZoneOpened : EActionNames.EventLogged;
                case IntegritiEdgeTypes.Restored:
                case IntegritiEdgeTypes.ActivatedThenRestored:
                    return isModuleExpander ? EActionNames.ZoneClosed : EActionNames.EventRestored;
                default:
                    return EActionNames.None;
            }
        }

        internal override void ReadFromBuffer()
        {
            base.ReadFromBuffer();
            // Clears the 0x20 bit after the base read, matching the bit ToBuffer sets in byte 10,
            // so ModuleType holds the module type without it.
            ModuleType = (byte)(ModuleType & ~0x20);
        }

        public override void ToBuffer()
        {
            base.ToBuffer();
            m_buffer[10] |= 0x20;
        }

        public override void Deserialize(BinaryReader reader, ASMessageVersionInfo versionInfo)
        {
            base.Deserialize(reader, versionInfo);

            // Rebuilds byte 9 from the deserialized flags, since EdgeType and State read only the
            // buffer.
            m_buffer[9] = m_flags;
        }

        public override string ToString()
        {
            // Calls ToBuffer first so the buffer, including the 0x20 bit in byte 10, is rewritten
            // before EdgeType and State read byte 9.
            ToBuffer();
            return string.Format("MPID={0} RawPayload(Hex)[IR.Fast.Int.Subpackets: Edge={1} State={2} Module={3} Area={4} Armed={5}", 
                IRFastMessage.ClientCodeString,
                IRFastText.GetIntegritiEdgeTypeString(EdgeType),
                IRFastText.GetIntegritiStateString(State),
                IntegritiZone.GetZoneText(ModuleType != 0 ? ModuleType : (byte)255, ModuleNumber, ZoneNumber),
                OneBased_AreaNumber, (AreaArmed) ? "true" : "false");
        }
    }
}

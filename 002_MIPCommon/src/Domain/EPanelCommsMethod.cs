using System.ComponentModel;
using MIPCommon.ExtensionMethods;

namespace MIPCommon.Domain
{
    /// <summary>
    /// The member names do not always match the descriptions. The first member (value 0) is
    /// described as the DorteVio serial protocol. Values are implicit from 0, so append new methods
    /// at the end.
    /// </summary>
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum EPanelCommsMethod
    {
        [Description("DorteVio Serial Protocol")]
        ConceptHL = 0,
        [Description("Securitel Protocol")]
        Sectel,
        [Description("Dialler Capture")]
        DiallerCap,
        [Description("Legacy Concept GSM Protocol")]
        LegacyHL,
        [Description("Dialler Capture - Ademco Fast")]
        DiallerCapAdemcoFast,
        [Description("Tecom Serial Protocol")]
        TecomSerial,
        [Description("Paradox Serial Protocol")]
        ParadoxSerial,
        [Description("CSV / IP")]
        CSV_IP,
        [Description("Ademco 685")]
        ADEMCO685,
        [Description("Not Defined")]
        NotDefined,
    }
}

/*
 * Lists Securitel panel types with display text, with Default first at 0. Display strings differ
 * from member names, so code should match on the member.
 */
using System.ComponentModel;
using MIPCommon.ExtensionMethods;

namespace MIPCommon.Domain
{
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum ESecuritelPanelType
    {
        [Description("Default")]
        Default,
        [Description("IR Concept 3000")]
        Concept3000,
        [Description("DAS / NX")]
        NX,
        [Description("IR Concept 2000")]
        Concept2000,
        [Description("Challenger (GE / Tecom)")]
        Tecom,
        [Description("Solution (Bosh / EDM)")]
        Solution,
        [Description("DSC")]
        DSC
    }
}

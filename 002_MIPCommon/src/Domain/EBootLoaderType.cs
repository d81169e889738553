/*
 * Lists boot loader types with display text; values are implicit from 0, so inserting a member
 * renumbers those after it.
 */
using System.ComponentModel;
using MIPCommon.ExtensionMethods;

namespace MIPCommon.Domain
{
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum EBootLoaderType
    {
        [Description("None")]
        None,
        [Description("Standard")]
        Standard,
        [Description("WELDAVEL")]
        WELDAVEL,
        [Description("Public SIM cards")]
        PublicSimCard
    }
}

/*
 * Lists STU online states with display text, Unknown at 0.
 */
using System.ComponentModel;
using MIPCommon.ExtensionMethods;

namespace MIPCommon.Domain
{
    [TypeConverter(typeof(EnumTypeConverter))]
    public enum ESTUOnlineState
    {
        [Description("Unknown")]
        Unknown = 0,
        [Description("Offline")]
        Offline,
        /// <summary>
        /// Marked Obsolete yet still holds value 2, which keeps Online at 3.
        /// </summary>
        [Description("On Backup Path")]
        [System.Obsolete]
        OnBackupPath,
        [Description("Online")]
        Online
    }
}

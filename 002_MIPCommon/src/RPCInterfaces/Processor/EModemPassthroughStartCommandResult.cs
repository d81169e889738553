using System.ComponentModel;
using MIPCommon.Utilities;

namespace MIPCommon.RPCInterfaces.Processor
{
    /// <summary>
    /// Only Started_OK means success, and every other member names a failure reason. Values are
    /// implicit, so Started_OK is 0 and the default.
    /// </summary>
    [TypeConverter(typeof(EnumConverterWithDescriptions))]
    public enum EModemPassthroughStartCommandResult
    {
        [Description("Success")]
        Started_OK,

        [Description("Connection In Use")]
        Failed_ConnectionInUse, // somebody already has this stu-modem open

        [Description("Device is busy")]
        Failed_DeviceBusy, // Device is busy with another high speed data transfer that would be impacted by allowing this

        [Description("No response from Device")]
        Failed_NoResponse,

        [Description("Failed")]
        Failed_UnknownReason
    }
}

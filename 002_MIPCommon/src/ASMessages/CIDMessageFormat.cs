/*
 * Defines three enums: message formats, plus Contact ID data types and transition classes whose
 * values are single ASCII character bytes.
 */
using MIPCommon.STUMessages.IPFast;

namespace MIPCommon.ASMessages
{
    public enum MessageFormat
    {
        IRFast = 0,
        ContactID = 1,
        IRFastText = 2,
    }

    public enum CIDDataType : byte
    {
        User = (byte)'U',
        Uninterpreted = (byte)'Z',
        Input = (byte)'C',
    }
    public enum CIDTransitionClass : byte
    {
        AlarmRestore = (byte)'A',
        OpenClose = (byte)'O'
    }
}

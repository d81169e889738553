/*
 * One parameter of a panel command. It is serialized to and from a byte buffer and carries a
 * label, type, default, help text, current value, min and max range, and a string validator.
 */
using System;
using System.ComponentModel;

namespace MIPCommon.STUMessages.IPFast.PanelCommands
{
    public interface IPCmdAttribute
    {
        int ToBuffer(byte[] buf, int offset);
        int FromBuffer(byte[] buf, int offset, int maxOffset);
        int GetBufferSize();

        int Index { get; }
        string Label { get; }
        TypeCode DataType { get; }

        string DefaultValue { get; }

        string HelpText { get; }

        string CurrentValue { get; set; }

        double MinVal { get; }
        double MaxVal { get; }

        bool Validate(string sVal);
    }
}

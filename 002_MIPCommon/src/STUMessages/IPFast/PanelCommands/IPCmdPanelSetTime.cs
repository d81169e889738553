/*
 * Panel command facet that carries the DateTime for the panel.
 */
using System;

namespace MIPCommon.STUMessages.IPFast.PanelCommands
{
    public interface IPCmdPanelSetTime
    {
        DateTime PanelDateTime { get; set; }
    }
}

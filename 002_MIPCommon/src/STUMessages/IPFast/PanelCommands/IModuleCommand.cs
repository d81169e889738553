namespace MIPCommon.STUMessages.IPFast.PanelCommands
{
    /// <summary>
    /// used in conjunction with IPanelCommandSet to allow the set interface to implement a dynamic command set.
    /// </summary>
    public interface IModuleCommand
    {
        /// <summary>
        /// Each module ID can map to its own IPanelCommandSet.
        /// </summary>
        IPanelCommandSet GetCommandSetForModule(int moduleID);
    }
}

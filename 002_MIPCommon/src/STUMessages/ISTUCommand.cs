/*
 * Command sent to an STU, with panel command text, a message id and an installer-only flag.
 */
namespace MIPCommon.STUMessages
{
    public interface ISTUCommand
    {
        string PanelCommandString { get; set; }
        byte MessageID { get; set; }
        bool RestrictToInstaller { get; set; }
    }
}

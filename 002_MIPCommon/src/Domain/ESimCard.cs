/*
 * Lists SIM card choices: None at 0, then Primary and Secondary.
 */
namespace MIPCommon.Domain
{
    public enum ESimCard
    {
        None,
        Primary,
        Secondary
    }
}

/*
 * Path test stages with Description texts for display; the values run from 0 for Idle to 3 for
 * Finished.
 */
using System.ComponentModel;

namespace MIPCommon.STUMessages.T4000
{
    public enum EPathTestState
    {
        [Description("Idle")]
        Idle = 0,

        [Description("Initialising")]
        Initialising = 1,

        [Description("Running")]
        Running = 2,

        [Description("Finished")]
        Finished = 3
    }
}

/*
 * Adds the Guid of the STU being processed to a progress report. The constructor takes the total
 * before the current count and passes them to the base in current-then-total order.
 */
using System;

namespace MIPCommon.RPCInterfaces.Processor
{
    [Serializable]
    public class AsyncSTUOperationEventArgs : AsyncOperationEventArgs
    {
        private Guid m_dbStuID;

        public AsyncSTUOperationEventArgs(Guid dbStuID, int nTotalCmds, int nCurrentCmd, string strStatusMsg,
            ProgressEventState state) : base(state, nCurrentCmd, nTotalCmds, strStatusMsg)
        {
            m_dbStuID = dbStuID;
        }

        public Guid StuID => m_dbStuID;
    }
}

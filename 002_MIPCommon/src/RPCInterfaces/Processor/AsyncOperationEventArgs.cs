/*
 * Carries a progress report for an operation: its ProgressEventState, current and total item
 * counts and status text. All are fixed in the constructor and exposed read-only.
 */
namespace MIPCommon.RPCInterfaces.Processor
{
    [System.Serializable]
    public class AsyncOperationEventArgs : System.EventArgs
    {
        private int m_nCurrentItem;
        private int m_nTotalItems;
        private string m_strStatusText;
        private ProgressEventState m_state;

        public AsyncOperationEventArgs(ProgressEventState state, int currentItem, int totalItems, string statusText)
        {
            m_state = state;
            m_nCurrentItem = currentItem;
            m_nCurrentItem = currentItem;
            m_nTotalItems = totalItems;
            m_strStatusText = statusText;
        }

        public int CurrentItem => m_nCurrentItem;

        public int TotalItems => m_nTotalItems;

        public string StatusText => m_strStatusText;

        public ProgressEventState OperationState => m_state;

        /// <summary>
        /// True when the state shares any bit with ProgressEventState.Completed. Success instead
        /// needs an exact match with CompletedSuccess.
        /// </summary>
        public bool Complete => ((ushort)m_state & (ushort)ProgressEventState.Completed) > 0;

        public bool Success => m_state == ProgressEventState.CompletedSuccess;
    }
}

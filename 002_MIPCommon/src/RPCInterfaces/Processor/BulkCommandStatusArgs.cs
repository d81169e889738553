/*
 * Reports the result of one bulk command for a single STU: its Guid, the response text and an
 * EBulkCommandStatus.
 */
using System;

namespace MIPCommon.RPCInterfaces.Processor
{
    // Event args must be serializable to allow remote events to tunnel back to the client.
    [Serializable]
    public class BulkCommandStatusArgs : EventArgs
    {
        private EBulkCommandStatus m_commandStatus;
        private Guid m_stuID;
        private string m_strResponse;

        public BulkCommandStatusArgs(Guid stuID, string strResponse, EBulkCommandStatus status)
        {
            m_stuID = stuID;
            m_strResponse = strResponse;
            m_commandStatus = status;
        }

        /// <summary>
        /// StuID and Response can be reassigned after construction, unlike CommandStatus, which
        /// keeps the value given to the constructor.
        /// </summary>
        public Guid StuID
        {
            get => m_stuID;
            set => m_stuID = value;
        }

        public string Response
        {
            get => m_strResponse;
            set => m_strResponse = value;
        }

        public EBulkCommandStatus CommandStatus => m_commandStatus;
    }
}

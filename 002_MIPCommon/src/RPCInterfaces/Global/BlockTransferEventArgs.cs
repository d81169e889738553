/*
 * Describes either one block of a transfer or only its final outcome; a receiver places each block
 * into a full-size buffer at its offset or appends it to a stream.
 */
using System;
using System.IO;

namespace MIPCommon.RPCInterfaces.Global {
    [Serializable]
    public class BlockTransferEventArgs : EventArgs {
        private byte[] m_data;
        private long m_nStartIx;
        private int m_nLength;
        private long m_nTotalSize;
        private bool m_bComplete;
        private bool m_bSuccess;

        public BlockTransferEventArgs(byte[] dataBuf, long nStartIx, int nLength, long nTotalSize, bool bComplete) {
            m_data = dataBuf;
            m_nStartIx = nStartIx;
            m_nLength = nLength;
            m_nTotalSize = nTotalSize;
            m_bComplete = bComplete;
            // In this form Success just mirrors the complete flag.
            m_bSuccess = bComplete;
        }

        /// <summary>
        /// Outcome-only form: Data stays null and the offsets stay zero, so UpdateBuffer and
        /// UpdateStream belong with the data constructor.
        /// </summary>
        public BlockTransferEventArgs(bool bSuccess) {
            m_bComplete = true;
            m_bSuccess = bSuccess;
        }

        public byte[] Data {
            get {
                return m_data;
            }
        }

        public long StartIx {
            get {
                return m_nStartIx;
            }
        }

        public int BlockLength {
            get {
                return m_nLength;
            }
        }

        public long TotalSize {
            get {
                return m_nTotalSize;
            }
        }

        public bool Complete {
            get {
                return m_bComplete;
            }
        }

        public bool Success {
            get {
                return m_bSuccess;
            }
        }

        /// <summary>
        /// Copies the first BlockLength bytes of Data into buffer from StartIx on, so buffer needs
        /// at least StartIx + BlockLength bytes, e.g. 1000 + 500 = 1500.
        /// </summary>
        public void UpdateBuffer(byte[] buffer) {
            Array.Copy(m_data, 0, buffer, m_nStartIx, m_nLength);
        }

        /// <summary>
        /// Ignores StartIx and writes at the stream's current position, so blocks must be applied
        /// in order.
        /// </summary>
        public void UpdateStream(Stream stream) {
            stream.Write(m_data, 0, m_nLength);
        }
    }
}

/*
 * Moves a byte stream from a sender to a receiver in blocks, reading from a file or a byte array
 * and writing into a memory buffer or a file. A sender's Start launches a worker thread that
 * slices the source into blocks of up to DATA_BLOCK_SIZE bytes and raises BlockReceived for each
 * one. The receiver subscribes to that event in its constructor and passes each non-empty block to
 * its subclass. Completion comes either on a data block flagged Complete or on a bare completion
 * event, which fixes the outcome and wakes any thread blocked in WaitForTransfer.
 */
using System;
using System.Threading;
using System.IO;
using MIPCommon.RPCInterfaces.Global;

namespace MIPCommon.RPCImplementations
{
    /// <summary>
    /// The subclass hooks OnReceivedBlock, OnCompleted and OnAborted are called with m_lock held,
    /// on whatever thread raises BlockReceived.
    /// </summary>
    public abstract class BaseStreamedTransferRx : IDisposable
    {
        public event EventHandler<StreamedTransferStatusArgs> TransferStatus;

        /// <summary>
        /// Subscribing here puts the handler in place before Start asks the remote side to begin
        /// sending.
        /// </summary>
        public BaseStreamedTransferRx(IStreamedTransfer remoteInterface)
        {
            m_remoteInterface = remoteInterface;
            m_remoteInterface.BlockReceived += remoteInterface_BlockReceived;
        }
        void OnTransferStatus(StreamedTransferStatusArgs args)
        {
            EventHandler<StreamedTransferStatusArgs> handler = TransferStatus;
            if (handler != null)
                handler(this, args);
        }

        protected abstract void OnReceivedBlock(BlockTransferEventArgs e);
        protected abstract void OnAborted();
        protected abstract void OnCompleted();

        long m_nBytesTx = 0;
        IStreamedTransfer m_remoteInterface;
        DateTime m_tsTransferStart = DateTime.Now;
        object m_lock = new object();
        bool m_bCompleted = false;
        bool m_bSuccess = false;
        /// <summary>
        /// Time of the last status event, used to limit status events to one per second apart from
        /// the final one.
        /// </summary>
        DateTime m_tsEventStart = DateTime.Now;

        /// <summary>
        /// Resets the byte count and rate clock before the remote side starts, so the reported rate
        /// is measured from this call.
        /// </summary>
        public void Start()
        {
            lock (m_lock)
            {
                m_nBytesTx = 0;
                m_tsTransferStart = DateTime.Now;
                m_remoteInterface.Start();
            }
        }
        public void Abort()
        {
            lock (m_lock)
            {
                m_remoteInterface.Abort();
            }
        }
        /// <summary>
        /// Monitor.Wait releases m_lock while sleeping and is pulsed after every block, so nTimeout
        /// bounds the gap between blocks, not the whole transfer. If no block arrives in time, the
        /// transfer is aborted and false is returned; otherwise the Success flag of the completing
        /// block is returned.
        /// </summary>
        public bool WaitForTransfer(int nTimeout)
        {
            lock (m_lock)
            {
                while (!m_bCompleted)
                {
                    if (!Monitor.Wait(m_lock, nTimeout))
                    {
                        Abort();
                        return false;
                    }
                }
                return m_bSuccess;
            }
        }

        void remoteInterface_BlockReceived(object sender, BlockTransferEventArgs e)
        {
            lock (m_lock)
            {
                // Bare completion events carry no data, so only blocks with a positive length
                // reach the subclass.
                if (e.BlockLength > 0)
                {
                    OnReceivedBlock(e);
                }
                // Complete may arrive on the last data block or on a bare completion event, and
                // the outcome is recorded here in either case before status is reported.
                if (e.Complete)
                {
                    m_bCompleted = true;
                    m_bSuccess = e.Success;
                    if (e.Success)
                        OnCompleted();
                    else
                        OnAborted();
                }

                DoTransferStatus(e);

                // Pulses after every block, not just the last, which restarts the timeout in
                // WaitForTransfer each time.
                Monitor.PulseAll(m_lock);
            }
        }

        /// <summary>
        /// Adds every block to the running total but raises a status only for the completing block
        /// or once more than a second has passed since the last status.
        /// </summary>
        void DoTransferStatus(BlockTransferEventArgs e)
        {
            DateTime ts = DateTime.Now;
            m_nBytesTx += e.BlockLength;
            if (e.Complete || ts - m_tsEventStart > TimeSpan.FromSeconds(1))
            {
                m_tsEventStart = ts;
                TimeSpan tsElapsed = ts - m_tsTransferStart;
                // Total bytes over elapsed milliseconds times 1000: 10240 bytes after 2000 ms
                // gives 5120.
                int nKBytesPerSec = (int)((double)m_nBytesTx / tsElapsed.TotalMilliseconds * 1000);
                StreamedTransferStatusArgs status = new StreamedTransferStatusArgs(nKBytesPerSec, e.TotalSize, m_nBytesTx, e.Complete, e.Success);
                // When the block is a bare completion signal, TotalSize comes from that signal and
                // may be zero, in which case the percentage is reported as zero.
                Console.WriteLine(string.Format("kbytes/sec = {0} ({1}% Complete)", nKBytesPerSec, e.TotalSize > 0 ? 100 * m_nBytesTx / e.TotalSize : 0));

                OnTransferStatus(status);
            }
        }

        virtual public void Dispose()
        {
            IR.RPC.Util.ReleaseRemoteObject(m_remoteInterface);
        }
    }

    //Used to receive data via streaming into a buffer in memory.
    public class StreamedTransferBufferRx : BaseStreamedTransferRx
    {
        public StreamedTransferBufferRx(IStreamedTransfer remoteInterface)
                : base(remoteInterface)
        {
        }

        /// <summary>
        /// Allocated on the first non-empty block from that block's TotalSize, and each block is
        /// copied at its StartIx. The buffer stays null if the transfer carries no data.
        /// </summary>
        byte[] m_rgBufData = null;

        protected override void OnReceivedBlock(BlockTransferEventArgs e)
        {
            if (m_rgBufData == null)
                m_rgBufData = new byte[e.TotalSize];
            Array.Copy(e.Data, 0, m_rgBufData, e.StartIx, e.BlockLength);
        }

        protected override void OnAborted()
        {
        }

        protected override void OnCompleted()
        {
        }
    }

    //Used to receive data via streaming into a file on disk
    public class StreamedTransferFileRx : BaseStreamedTransferRx
    {
        Stream m_strmFile;
        string m_strFileName = null;
        /// <summary>
        /// Any existing file at the path is deleted first, so the output starts empty.
        /// </summary>
        public StreamedTransferFileRx(IStreamedTransfer remoteInterface, string strFileName)
                : base(remoteInterface)
        {
            m_strFileName = strFileName;
            if (File.Exists(m_strFileName))
                File.Delete(m_strFileName);

            m_strmFile = new BufferedStream(File.Open(m_strFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite));
        }

        protected override void OnReceivedBlock(BlockTransferEventArgs e)
        {
            // Writes at the current stream position, so blocks land in the order they arrive.
            m_strmFile.Write(e.Data, 0, e.BlockLength);
        }

        protected override void OnAborted()
        {
            // Closes the stream first so that the handle is released before the partial file is
            // deleted.
            OnCompleted();
            if (m_strFileName != null)
                File.Delete(m_strFileName);
        }

        protected override void OnCompleted()
        {
            m_strmFile.Close();
            m_strmFile.Dispose();
        }
    }

    /// <summary>
    /// Base class for sending data across interfaces
    /// </summary>
    public abstract class BaseStreamedTransferTx : IStreamedTransfer, IDisposable 
    {
        /// <summary>
        /// A 12000-byte source goes out as blocks of 5120, 5120 and 1760 bytes, and the last block
        /// is flagged Complete.
        /// </summary>
        protected const int DATA_BLOCK_SIZE = 5120; //Unit used for streamed data transfers
        Thread m_thrStreamWrite = null;
        /// <summary>
        /// The worker loop checks this before each block, and Abort and Terminate set it from other
        /// threads to stop the loop after the current block.
        /// </summary>
        protected bool m_bAbort = false;


        protected BaseStreamedTransferTx()
        {
        }

        protected abstract void StreamWriteThreadProc();

        #region Event  BlockReceived
        public event EventHandler<BlockTransferEventArgs> BlockReceived;

        protected void SendDataBlockEvent(BlockTransferEventArgs blockTransferEvent)
        {
            EventHandler<BlockTransferEventArgs> handler = this.BlockReceived;
            if (handler != null)
                handler(this, blockTransferEvent);
        }
        /// <summary>
        /// A bare event that carries only the outcome; receivers treat it as the end of the
        /// transfer.
        /// </summary>
        protected void SendTransferCompleted(bool bSuccess)
        {
            EventHandler<BlockTransferEventArgs> handler = this.BlockReceived;
            if (handler != null)
                handler(this, new BlockTransferEventArgs(bSuccess));
        }
        #endregion

        #region Event  TransferStatus
        public event EventHandler<StreamedTransferStatusArgs> TransferStatus;
        void OnTransferStatus(StreamedTransferStatusArgs args)
        {
            EventHandler<StreamedTransferStatusArgs> handler = this.TransferStatus;
            if (handler != null)
                handler(this, args);
        }
        #endregion

        /// <summary>
        /// Each call clears m_bAbort and then starts a new worker thread running the subclass's
        /// StreamWriteThreadProc.
        /// </summary>
        public void Start()
        {
            m_bAbort = false;
            if (m_thrStreamWrite != null)
                if (!m_thrStreamWrite.IsAlive)
                    m_thrStreamWrite = null;

            m_thrStreamWrite = new Thread(new ThreadStart(StreamWriteThreadProc));
            m_thrStreamWrite.Name = "MIPCommon Streamed Transfer";
            m_thrStreamWrite.Start();
        }

        /// <summary>
        /// Waits at most one second for the worker and returns after that even if the worker is
        /// still running.
        /// </summary>
        public void Abort()
        {
            m_bAbort = true;
            if (m_thrStreamWrite != null)
            {
                bool bDone = m_thrStreamWrite.Join(1000);
            }
        }

        /// <summary>
        /// Unlike Abort, this also sends a failure completion directly, so a receiver waiting on
        /// the transfer is released even if the worker never reports one.
        /// </summary>
        public void Terminate()
        {
            m_bAbort = true;
            if (m_thrStreamWrite != null)
                m_thrStreamWrite.Join(1000);
            SendDataBlockEvent(new BlockTransferEventArgs(false));
        }

        public void Dispose()
        {
            Abort();
        }
    }

    //Streams data stored in a file via RPC/Remoting
    public class StreamedTransferFileTx : BaseStreamedTransferTx
    {
        Stream m_strmFile;
        public StreamedTransferFileTx(string strFileName)
        {
            Console.WriteLine("TxFile: opening: ");
            m_strmFile = new BufferedStream(File.Open(strFileName, FileMode.Open, FileAccess.Read, FileShare.Read));
        }

        /// <summary>
        /// Read can return fewer bytes than requested, so nBytesRead, not nBlockSize, is sent as
        /// the block length.
        /// </summary>
        void SendDataBlock(Stream data, int nBlockSize)
        {
            byte[] rgbyData = new byte[nBlockSize];

            long posStart = data.Position;
            long lTotalFileSize = data.Length;
            int nBytesRead = data.Read(rgbyData, 0, nBlockSize);
            bool bComplete = data.Position >= data.Length;

            SendDataBlockEvent(new BlockTransferEventArgs(
                rgbyData,
                (long)posStart,
                nBytesRead,
                lTotalFileSize,
                bComplete));
        }

        /// <summary>
        /// A non-empty file ends with its last data block flagged Complete, so a separate success
        /// event is sent only for an empty file. An abort or any exception while reading sends a
        /// failure completion, and the file stream is closed when the worker ends.
        /// </summary>
        protected override void StreamWriteThreadProc()
        {
            try
            {
                while (!m_bAbort && (m_strmFile.Position < m_strmFile.Length))
                {
                    int nBlockSize = (int)Math.Min(DATA_BLOCK_SIZE, m_strmFile.Length - m_strmFile.Position);
                    SendDataBlock(m_strmFile, nBlockSize);
                }
            }
            catch (Exception)
            {
                m_bAbort = true;
            }

            if (m_bAbort)
                SendTransferCompleted(false);
            else if (m_strmFile.Length == 0)
                SendTransferCompleted(true);

            Console.WriteLine("TxFile: closing: ");
            m_strmFile.Close();
            m_strmFile.Dispose();

        }
    }

    public class StreamedTransferBufferTx : BaseStreamedTransferTx
    {
        int m_nPos = 0;
        byte[] m_rgBufData;

        public StreamedTransferBufferTx(byte[] buffer)
        {
            m_rgBufData = buffer;
        }

        /// <summary>
        /// Copies the slice into a new array so each event carries only its own bytes.
        /// </summary>
        void SendDataBlock(byte[] data, int nStart, int nBlockSize)
        {
            byte[] rgbyData = new byte[nBlockSize];
            Array.Copy(data, nStart, rgbyData, 0, nBlockSize);

            // An empty buffer sends no blocks; the worker then sends the completion event alone.
            bool bComplete = nStart + nBlockSize >= data.Length;
            SendDataBlockEvent(new BlockTransferEventArgs(
                rgbyData,
                (long)nStart,
                nBlockSize,
                (long)data.Length,
                bComplete));
        }

        /// <summary>
        /// Follows the same completion rules as the file sender, and m_nPos advances past each
        /// block as it is sent.
        /// </summary>
        protected override void StreamWriteThreadProc()
        {
            try
            {
                while (!m_bAbort && (m_nPos < m_rgBufData.Length))
                {
                    int nBlockSize = Math.Min(DATA_BLOCK_SIZE, m_rgBufData.Length - m_nPos);
                    SendDataBlock(m_rgBufData, m_nPos, nBlockSize);
                    m_nPos += nBlockSize;
                }
            }
            catch (Exception)
            {
                m_bAbort = true;
            }

            if (m_bAbort)
                SendTransferCompleted(false);
            else if (m_rgBufData.Length == 0)
                SendTransferCompleted(true);

        }
    }
}

/*
 * Immutable progress snapshot for a streamed transfer, holding rate, byte counts and completion
 * flags that are fixed in the constructor.
 */
using System;

namespace MIPCommon.RPCImplementations {
    public class StreamedTransferStatusArgs : EventArgs {
        public StreamedTransferStatusArgs(Int32 bps, Int64 nTotalBytes, Int64 nBytesComplete, bool bComplete, bool bSuccess) {
            this.Bps = bps;
            TotalBytes = nTotalBytes;
            BytesComplete = nBytesComplete;
            Complete = bComplete;
            Success = bSuccess;
        }

        public Int32 Bps { get; private set; }

        public Int64 TotalBytes {get; private set;}

        public Int64 BytesComplete { get; private set; }

        /// <summary>
        /// Computed in floating point and scaled to 100: 512 of 2048 bytes gives 25.0, and a
        /// TotalBytes of zero yields NaN or infinity instead of throwing.
        /// </summary>
        public double PercentComplete
        { 
            get {
                return ((double)BytesComplete / (double)TotalBytes) * 100.0; 
            }
        }

        public Boolean Complete {get; private set;}

        public Boolean Success {get; private set;}
    }
}

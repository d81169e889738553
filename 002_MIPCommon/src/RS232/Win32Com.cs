using System;
using System.Runtime.InteropServices;

namespace MIPCommon.RS232
{
    /// <summary>
    /// Win32 communications constants and kernel32 P/Invoke declarations used by the serial port
    /// classes.
    /// </summary>
    public class Win32Com
    {
        internal const uint ERROR_FILE_NOT_FOUND = 2;
        internal const uint ERROR_INVALID_NAME = 123;
        internal const uint ERROR_ACCESS_DENIED = 5;
        internal const uint ERROR_IO_PENDING = 997;
        internal const uint ERROR_IO_INCOMPLETE = 996;
        /// <summary>
        /// Compared with the nint returned by CreateFile to detect a failed open.
        /// </summary>
        internal const int INVALID_HANDLE_VALUE = -1;
        /// <summary>
        /// On a handle opened with this flag, ReadFile, WriteFile and WaitCommEvent take an
        /// OVERLAPPED pointer. They may return false with ERROR_IO_PENDING while the operation
        /// continues.
        /// </summary>
        internal const uint FILE_FLAG_OVERLAPPED = 0x40000000;
        internal const uint OPEN_EXISTING = 3;
        internal const uint GENERIC_READ = 0x80000000;
        internal const uint GENERIC_WRITE = 0x40000000;
        /// <summary>
        /// The purge flags are bits and may be OR-ed together in one PurgeComm call.
        /// </summary>
        internal const uint PURGE_TXABORT = 0x0001;
        internal const uint PURGE_RXABORT = 0x0002;
        internal const uint PURGE_TXCLEAR = 0x0004;
        internal const uint PURGE_RXCLEAR = 0x0008;
        /// <summary>
        /// Values for the Parity byte of cfgCCB.
        /// </summary>
        internal const byte NOPARITY = 0;
        internal const byte ODDPARITY = 1;
        internal const byte EVENPARITY = 2;
        internal const byte MARKPARITY = 3;
        internal const int SPACEPARITY = 4;
        internal const byte ASCII_DLE = 16;
        internal const byte ASCII_XON = 17;
        internal const uint MAXDWORD = 0xFFFFFFFF;
        internal const uint FILE_FLAG_POSIX_SEMANTICS = 0x01000000;
        internal const uint FILE_FLAG_BACKUP_SEMANTICS = 0x02000000;
        /// <summary>
        /// The SP_ bits test dwSettableParams of CommProp. The PARITY_ bits test
        /// wSettableStopParity.
        /// </summary>
        internal const uint SP_PARITY = 0x0001;
        internal const uint SP_BAUD = 0x0002;
        internal const uint PARITY_NONE = 0x0100;
        internal const uint PARITY_ODD = 0x0200;
        internal const uint PARITY_EVEN = 0x0400;
        internal const uint ASCII_ESC = 27;
        /// <summary>
        /// WAIT_OBJECT_0 is what a wait function returns when the first handle is signaled.
        /// INFINITE waits without a timeout.
        /// </summary>
        internal const uint WAIT_OBJECT_0 = 0;
        internal const uint ERROR_SUCCESS = 0;
        internal const uint INFINITE = 0xFFFFFFFF;

        /// <summary>
        ///     A character was received and placed in the input buffer.
        /// </summary>
        internal const uint EV_RXCHAR = 0x0001;

        /// <summary>
        ///     The event character was received and placed in the input buffer.
        /// </summary>
        internal const uint EV_RXFLAG = 0x0002;

        /// <summary>
        ///     The last character in the output buffer was sent.
        /// </summary>
        internal const uint EV_TXEMPTY = 0x0004;

        /// <summary>
        ///     The clear-to-send (CTS) signal changed state.
        /// </summary>
        internal const uint EV_CTS = 0x0008;

        /// <summary>
        ///     The data-set-ready (DSR) signal changed state.
        /// </summary>
        internal const uint EV_DSR = 0x0010;

        /// <summary>
        ///     The carrier-detect (CD) signal changed state.
        /// </summary>
        internal const uint EV_RLSD = 0x0020;

        /// <summary>
        ///     A break was detected on input.
        /// </summary>
        internal const uint EV_BREAK = 0x0040;

        /// <summary>
        ///     A line-status error occurred.
        /// </summary>
        internal const uint EV_ERR = 0x0080;

        /// <summary>
        ///     A ring indicator was detected.
        /// </summary>
        internal const uint EV_RING = 0x0100;

        /// <summary>
        /// More event bits that can be OR-ed with those above into the SetCommMask mask.
        /// </summary>
        internal const uint EV_PERR = 0x0200;
        internal const uint EV_RX80FULL = 0x0400;
        internal const uint EV_EVENT1 = 0x0800;
        internal const uint EV_EVENT2 = 0x1000;
        /// <summary>
        /// Function codes for EscapeCommFunction. They are not bit flags, so pass one per call.
        /// </summary>
        internal const uint SETXOFF = 1;
        internal const uint SETXON = 2;
        internal const uint SETRTS = 3;
        internal const uint CLRRTS = 4;
        internal const uint SETDTR = 5;
        internal const uint CLRDTR = 6;
        internal const uint RESETDEV = 7;
        internal const uint SETBREAK = 8;
        internal const uint CLRBREAK = 9;
        /// <summary>
        /// Bits of the value returned by GetCommModemStatus.
        /// </summary>
        internal const uint MS_CTS_ON = 0x0010;
        internal const uint MS_DSR_ON = 0x0020;
        internal const uint MS_RING_ON = 0x0040;
        internal const uint MS_RLSD_ON = 0x0080;
        /// <summary>
        /// Bits of the lpErrors value reported by ClearCommError.
        /// </summary>
        internal const uint CE_RXOVER = 0x0001;
        internal const uint CE_OVERRUN = 0x0002;
        internal const uint CE_RXPARITY = 0x0004;
        internal const uint CE_FRAME = 0x0008;
        internal const uint CE_BREAK = 0x0010;
        internal const uint CE_TXFULL = 0x0100;
        internal const uint CE_PTO = 0x0200;
        internal const uint CE_IOE = 0x0400;
        internal const uint CE_DNS = 0x0800;
        internal const uint CE_OOP = 0x1000;
        internal const uint CE_MODE = 0x8000;

        internal static readonly byte[] NUL = {0x63, 0x30, 0x63, 0};

        /// <summary>
        /// With the packing in Set, this is 27 &lt;&lt; 16 | 31 &lt;&lt; 2 = 0x001B007C.
        /// </summary>
        internal static uint BT_RECV_MASK = Set(27, 31, 0x0, 0);

        /// <summary>
        ///     The BuildCommDCBAndTimeouts function translates a device-definition string into device-control block codes
        ///     and time-out values.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool BuildCommDCBAndTimeouts(string lpDef, ref cfgCCB lpDcb,
            ref TimeoutInterval Timeouts);

        /// <summary>
        ///     The GetCommModemStatus function retrieves modem control-register values.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool GetCommModemStatus(nint hFile, out uint lpModemStat);

        /// <summary>
        ///     The CancelIo function cancels all pending input and output (I/O) operations that were issued by the calling thread
        ///     for
        ///     the specified file handle. The function does not cancel I/O operations issued by other threads for the file handle.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool CancelIo(nint hFile);

        /// <summary>
        ///     The CreateFile function creates or opens a file or I/O device. The most commonly used I/O devices are as follows:
        ///     file, file stream, directory, physical disk, volume, console buffer, tape drive, communications resource, mailslot,
        ///     and pipe. The function returns a handle that can be used to access the file or device for various types of I/O
        ///     depending on the file or device and the flags and attributes specified.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CreateFile", SetLastError = true)]
        internal static extern nint CreateFile(
            string strFilename, uint nUsermodeAccessFlags, uint nShareMode,
            nint pSecurity, uint nCreationDisposition, uint nFileAttributes,
            nint hFileTemplate);

        /// <summary>
        ///     The GetOverlappedResult function returns the results of an overlapped operation on the specified file, named pipe,
        ///     or communications device.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool GetOverlappedResult(
            nint hFile,
            nint lpOverlapped,
            out uint lpNumberOfBytesTransferred,
            bool bWait
        );

        /// <summary>
        ///     The CloseHandle function closes an open object handle.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool CloseHandle(nint hObject);

        /// <summary>
        ///     The GetCommState function retrieves the current control settings for a specified communications device.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool GetCommState(nint hFile, ref cfgCCB lpPcc);

        /// <summary>
        ///     The GetCommTimeouts function retrieves the time-out parameters for all read and write operations on a specified
        ///     communications device.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool GetCommTimeouts(nint hFile, out TimeoutInterval lpIntervals);

        /// <summary>
        ///     The ReadFile function reads data from a file, starting at the position indicated by the file pointer. After the
        ///     read
        ///     operation has been completed, the file pointer is adjusted by the number of bytes actually read, unless the file
        ///     handle
        ///     is created with the overlapped attribute.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool ReadFile(
            nint hFile, [Out] byte[] lpBuffer, uint nNumberOfBytesToRead,
            out uint lpNumberOfBytesRead, nint hOverlapped);

        /// <summary>
        ///     The SetCommState function configures a communications device according to the specifications in a device-control
        ///     block (a
        ///     DCB structure). The function reinitializes all hardware and control settings, but it does not empty output or input
        ///     queues. Also note that this function does not alter the communication members of the extended DCB structure; call
        ///     the SetCommConfig function to do that.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool SetCommState(nint hFile, [In] ref cfgCCB lpDcb);

        /// <summary>
        ///     The SetCommTimeouts function sets the time-out parameters for all read and write operations on a specified
        ///     communications device.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool SetCommTimeouts(nint hFile, [In] ref TimeoutInterval lpIntervals);

        /// <summary>
        ///     The SetupComm function initializes the communications parameters for a specified communications device.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool SetupComm(nint hFile, uint InQueueLen, uint OutQueueLen);

        /// <summary>
        ///     The PurgeComm function discards all characters from the output or input buffer of a specified communications
        ///     resource. It also terminates pending read or write operations on the resource.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool PurgeComm(nint hFile, uint PurgeFlags);

        /// <summary>
        ///     The WriteFile function writes data to a file and is designed for both synchronous and asynchronous operation.
        ///     The function starts writing data to the file at the position indicated by the file pointer. After the write
        ///     operation
        ///     has been completed, the file pointer is adjusted by the number of bytes actually written, except when the file is
        ///     opened with FILE_FLAG_OVERLAPPED. If the file handle was created for overlapped input and output (I/O), the
        ///     application must adjust the position of the file pointer after the write is finished.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool WriteFile(
            nint hFile, byte[] lpBuffer, uint nNumberOfBytesToWrite,
            out uint lpNumberOfBytesWritten, nint hOverlapped);

        /// <summary>
        ///     The SetCommMask function specifies a set of events to be monitored for a communications device. An application can
        ///     then use WaitCommEvent to wait for one of the events specified in the event mask. When the WaitCommEvent function
        ///     wait is satisfied, an application can then use GetCommMask to retrieve the event DWORD. In addition, the
        ///     application can use SetCommMask to change the events to be monitored.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool SetCommMask(nint hFile, uint dwEvtMask);

        /// <summary>
        ///     The WaitCommEvent function waits for an event to occur for a communications device. The set of events that are
        ///     monitored by this function is contained in the event mask associated with the device handle. The
        ///     WaitForSingleObject or WaitForMultipleObjects function can be used to wait for the overlapped event to be
        ///     signaled.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool WaitCommEvent(nint hFile, nint lpEvtMask, nint lpOverlapped);

        /// <summary>
        ///     The ClearCommError function can be used in conjunction with the ReadFile and WriteFile functions when asynchronous
        ///     input and output (I/O) is used. The ClearCommError function retrieves information about a communications error and
        ///     reports the current status of a communications device. The function is called when a communications error occurs,
        ///     and
        ///     it clears the device's error flag to enable additional input and output (I/O) operations.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool ClearCommError(
            nint hFile,
            out uint lpErrors,
            nint lpStat
        );

        /// <summary>
        /// This overload also fills COMSTAT: cbInQue bytes are waiting to be read and cbOutQue
        /// bytes are still to be sent. The nint overload accepts a zero pointer when that status is
        /// not needed.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool ClearCommError(
            nint hFile,
            out uint lpErrors,
            out COMSTAT lpStat
        );

        /// <summary>
        ///     The GetCommProperties function retrieves information about a communications resource.
        /// </summary>
        /// <param name="hFile"></param>
        /// <param name="lpCommProp"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll")]
        internal static extern bool GetCommProperties(nint hFile, out CommProp lpCommProp);

        /// <summary>
        ///     The EscapeCommFunction function directs a specified communications device to perform an extended function,
        ///     such as setting or clearing the RTS, DTR or break state.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool EscapeCommFunction(nint hFile, uint dwFunc);

        /// <summary>
        /// The bytes written to lpOutBuffer are returned through lpBytesReturned. The control code
        /// can be built with Set.
        /// </summary>
        [DllImport("Kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern bool DeviceIoControl(
            nint hDevice,
            uint dwIoControlCode,
            byte[] lpInBuffer,
            int nInBufferSize,
            byte[] lpOutBuffer,
            int nOutBufferSize,
            ref uint lpBytesReturned,
            nint lpOverlapped
        );

        /// <summary>
        /// Sends one byte ahead of any data already pending in the output buffer.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool TransmitCommChar(nint hFile, byte cChar);

        /// <summary>
        /// Uses the same bit layout as the Windows CTL_CODE macro. No argument is masked, so each
        /// one must fit its slot or it spills into the neighbouring bits.
        /// </summary>
        private static uint Set(uint i_shift2type, uint i_shift2attr, uint i_type, uint i_attr)
        {
            return i_shift2type << 16 | i_attr << 14 | i_shift2attr << 2 | i_type;
        }

        /// <summary>
        /// Mirrors the Win32 DCB structure. Sequential layout and field order must match it
        /// exactly, for a total of 28 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct cfgCCB
        {
            internal int DCBlength;
            internal int BaudRate;
            /// <summary>
            /// Holds the DCB bitfields packed into one int. Build it through Flags_set.
            /// </summary>
            internal int Flags;
            internal short wReserved;
            internal short XonLim;
            internal short XoffLim;
            internal byte ByteSize;
            internal byte Parity;
            internal byte StopBits;
            internal byte XonChar;
            internal byte XoffChar;
            internal byte ErrorChar;
            internal byte EofChar;
            internal byte EvtChar;
            internal short wReserved1;

            /// <summary>
            /// Rebuilds Flags and DCBlength from scratch. Nothing set earlier in Flags survives a
            /// call.
            /// </summary>
            internal void Flags_set(bool fBinary, bool fParity, bool fOutxCtsFlow, int fOutxDsrFlow, bool fDtrControl,
                bool fDsrSensitivity, bool fTXContinueOnXoff, bool fOutX, int fInX)
            {
                // Must equal the structure size: 3 ints, 3 shorts, 8 bytes and 1 short give 28.
                DCBlength = 28;
                // Bits 0 and 14 are always set, whatever the arguments are.
                Flags = 0x4001;
                if (fBinary) Flags |= 2;
                if (fParity) Flags |= 4;
                if (fOutxCtsFlow) Flags |= 8;
                // Only the low two bits are used, placed at bits 4-5. For example, 2 gives 0x20.
                Flags |= (fOutxDsrFlow & 3) << 4;
                if (fDtrControl) Flags |= 64;
                if (fDsrSensitivity) Flags |= 128;
                if (fTXContinueOnXoff) Flags |= 256;
                if (fOutX) Flags |= 512;
                // Only the low two bits are used, placed at bits 12-13. For example, 3 gives
                // 0x3000.
                Flags |= (fInX & 3) << 12;
            }
        }


        /// <summary>
        /// Mirrors COMMTIMEOUTS, all values in milliseconds. The total read timeout is
        /// ReadTotalMultiplier times the bytes requested, plus ReadTotalConstant. For example, 10
        /// and 100 for 50 bytes gives 600 ms.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct TimeoutInterval
        {
            /// <summary>
            /// MAXDWORD here, with both read totals zero, makes ReadFile return at once with
            /// whatever is already buffered.
            /// </summary>
            internal uint ReadInterval;
            internal uint ReadTotalMultiplier;
            internal uint ReadTotalConstant;
            internal uint WriteTotalMultiplier;
            internal uint WriteTotalConstant;
        }

        /// <summary>
        /// Mirrors Win32 COMSTAT. The native bitfields are read from Flags using the masks below.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct COMSTAT
        {
            internal const uint CTS_HOLD = 0x00000001;
            internal const uint DSR_HOLD = 0x00000002;
            internal const uint RLSD_HOLD = 0x00000004;
            internal const uint XOFF_HOLD = 0x00000008;
            internal const uint XOFF_SENT = 0x00000010;
            internal const uint EOF = 0x00000020;
            internal const uint TXIM = 0x00000040;

            internal uint Flags;

            internal uint cbInQue;
            internal uint cbOutQue;
        }

        /// <summary>
        ///     Properties of a communications resource.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct CommProp
        {
            /// <summary>
            /// Mirrors COMMPROP. The field order and widths must match for GetCommProperties to
            /// fill the fields correctly.
            /// </summary>
            internal ushort cbSize; // sizeof(COMMPROP)             
            internal ushort wPacketVersion; // Packet version				 
            internal uint dwServiceMask; // Services implemented			 
            internal uint dwReserved1; // Reserved

            internal uint dwMaxTxQueue; // Max Tx queue size			 
            internal uint dwMaxRxQueue; // Max Rx queue size			 

            internal uint dwMaxBaud; // Max baud rate				 
            internal uint dwProvSubType; // Specific provider subtype	     
            internal uint dwProvCapabilities; // Capabilities supported		  

            internal uint dwSettableParams; // Settable baud, data, stop		 
            internal uint dwSettableBaud; // Settable baud rates			     

            internal ushort wSettableData; // Settable Data Bits
            internal ushort wSettableStopParity; // Settable stop bits and parity
            internal uint dwCurrentTxQueue; // Tx Queue size			 

            internal uint dwCurrentRxQueue; // Rx Queue size			 
            internal uint dwProvSpec1; // Provider-specific field		     
            internal uint dwProvSpec2; // Provider-specific field		     

            internal byte wcProvChar1; // Provider-specific field
        }

        /// <summary>
        ///     Transaction used to pass along parameters to a driver or handle specific control code
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct cfgCommTransaction
        {
            /// <summary>
            /// The nuint and nint fields are pointer-sized, so the structure's size and offsets
            /// differ between 32-bit and 64-bit processes.
            /// </summary>
            internal nuint dwInBytes;

            internal nuint dwOutBytes;

            internal uint dwControlCode;


            internal uint dwOpCode;

            internal nint pdwTranferBuffer;
        }
    }
}

/*
 * Sorts numeric status codes into ranges and provides predicates that split them at one threshold.
 * Every code up to and including LastNoError (1999) counts as okay, and anything above it counts
 * as an error. So informational codes such as Open, Alarm or SystemInfo are okay, while STU
 * self-generated, socket, serial, SMS, message and AS codes (2000 and up) are errors. The integer
 * overload lets callers test a raw number without converting it first.
 */
namespace MIPCommon.STUMessages.IPFast
{
    public class DBErrorCodes
    {
        public DBErrorCodes()
        {
        }

        /// <summary>
        /// Values are grouped in blocks by source, and the value 2 is not assigned. The numeric
        /// order matters because IsError and IsOkay compare values, not names.
        /// </summary>
        public enum ErrCode
        {
            NoError                         = 0,
            Multiple                        = 1,
            Duplicate                       = 3,

            Open                            = 100,
            Close                           = 200,
            Warning                         = 300,
            Restore                         = 400,
            PollRestore                     = 401,
            InternalError                   = 500,
            Alarm                           = 600,
            PollAlarm                       = 601,
            PathWarningAlarm                = 602,        
            PathTest                        = 603,
            PathTestItem                    = 604,
            SystemInfo                      = 1000,

            /// <summary>
            /// Boundary marker: a new non-error code must stay at or below 1999 and a new error
            /// code must go above it, or the predicates will classify it wrongly.
            /// </summary>
            LastNoError                     = 1999,

            // STU self-generated alarms
            UnknownError                    = 2000,
            InternalProgrammingError        = 2001,
            InvalidConfiguration            = 2002,
            MissedData                      = 2003,
            PanelDidNotRespond              = 2004,
            RequestCancelled                = 2005,
            PathTestFailed                  = 2006,
            LicenceWarning                  = 2007,

            SocketOpenError                 = 4000,        
            SocketReceiveUDPAsyncError      = 4001,
            SocketReceiveUDPAsyncCallbackError = 4002,
            SocketReceiveUDPAsyncCallbackException = 4003,
            SocketSendException             = 4004,
            SocketSendError                 = 4005,
            SocketSendCallbackException     = 4006,
            SocketNoInput                   = 4007, // Have run out of CommInput entries

            SerialPortOpenError             = 5000,

            SMSException                    = 6000,
            SMSOpenException                = 6001,
            SMSReceiveException             = 6002,
            SMSSendException                = 6003,

            // From receiving messages
            InvalidMessageTimeStamp         = 10000,
            SpoofMessageSubsPlusIgonreTS    = 10001,
            ChecksumError                   = 10002,
            InvalidMessageFormat            = 10003,
            InvalidPacketlength             = 10004,
            InvalidCommandPacketLength      = 10005,
            MessageFromUnknownPanel         = 10006,
            MessageHandlerException         = 10007,

            ASResponseTimeout               = 11000,
            ASOpenException                 = 11001,
            ASQuarantine                    = 11002,
            ASSendException                 = 11003,
            ASSendError                     = 11004,
            ASUnexpectedChar                = 11005,
            
            // Error occured while processing response
            ASExceptionProcessingResponse   = 11006,
            
            // Error occured while sending
            ASSendExceptionController       = 11007,
            ASNoInput                       = 11008,

            /// <summary>
            /// This is the largest int, so IsError reports it as an error.
            /// </summary>
            UnusedErrorNumber               = int.MaxValue
        }
        
        /// <summary>
        /// The comparison is strictly greater-than, so LastNoError itself is okay: 2000 gives true
        /// and 1999 gives false.
        /// </summary>
        public static bool IsError(ErrCode errCode)
        {
            return (errCode > ErrCode.LastNoError);
        }
        
        public static bool IsOkay(ErrCode errCode)
        {
            return (errCode <= ErrCode.LastNoError);
        }

        /// <summary>
        /// The cast accepts any int, including values with no named member. For example, 4242 is an
        /// error, and any negative number is okay because it is below 1999.
        /// </summary>
        public static bool IsOkay(int errCode)
        {
            return (IsOkay((ErrCode) errCode));
        }
    }
}

#nullable enable

using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using IR.Logging;

namespace MIPCommon.RS232
{
    /// <summary>This class extends the <see cref="SerialPortLine" /> class to add support for RegEx message framing and RegEx matching with capture groups.</summary>
    public class RegexFramedSerialPort : SerialPortLine
    {
        /// <summary>The delegate that defines the method type required to register as an asynchronous message handler in the <see cref="RegexFramedSerialPort" />.</summary>
        public delegate void UnaryRegexMatchFunction(Match match);

        /// <summary>Provides comprehensive message framing and matching support, enabling receive framing by RegEx and matching of messages by RegEx.</summary>
        /// <param name="serialSettings">Includes all information necessary to open the port.</param>
        public RegexFramedSerialPort(SerialLineSettings serialSettings)
            : base(serialSettings)
            {
        }

        /// <summary>
        /// This is non-null only while a transaction is waiting for its reply. OnReceivedLine uses
        /// it to decide whether to collect response text.
        /// </summary>
        private Regex? currentRequestRegex;

        /// <summary>
        /// This is set by OnReceivedLine when the reply matches, and read once by the waiting
        /// Transact.
        /// </summary>
        private Match? returnedMatch;

        /// <summary>Whether sent and received traffic is written to the log.</summary>
        private bool mCaptureTraffic;

        /// <summary>Gets or sets whether the port writes sent and received traffic and transaction errors to the log.</summary>
        public bool CaptureTraffic
        {
            get => mCaptureTraffic;
            set => mCaptureTraffic = value;
        }

        private StringBuilder responseBuilder = new StringBuilder();

        private Dictionary<Regex, UnaryRegexMatchFunction> asynchronousMessageHandlerDict = new Dictionary<Regex, UnaryRegexMatchFunction>();

        private object AsynchronousMessageHandlerDictSyncronizationLock = new object();

        private object RequestResponseTransactionSyncronizationLock = new object();

        public Match? Transact(string strRequest, ASCII lineTerminator, Regex requestMatch, int nRequestTimeoutMs)
        {
            // Requests are serialised, so only one reply pattern is active at a time.
            lock (RequestResponseTransactionSyncronizationLock)
            {
                // The caller's line terminator applies only to this transaction. The previous one
                // is restored in finally, even when Send throws.
                ASCII lastNewLine = NewLine;

                try
                {
                    TrafficLogIfLogging("=== Sending: " + strRequest + ", EOL = " + "\\n");

                    // The buffer is cleared so leftover text from an earlier reply cannot satisfy
                    // this request's pattern.
                    responseBuilder.Length = 0;

                    if (returnedMatch != null)
                        throw (new InvalidOperationException(
                            "We already have the return match, which means there is already an incoming transact active.  Multiple incomming IStaticNaturalLighting_Full load commands could trigger this."));

                    currentRequestRegex = requestMatch;
                    NewLine = lineTerminator;

                    Send(strRequest);

                    // Monitor.Wait releases the transaction lock while waiting, so OnReceivedLine
                    // can take it, store the match and pulse. On timeout returnedMatch is still
                    // null, so the caller gets null.
                    if (Monitor.Wait(RequestResponseTransactionSyncronizationLock, nRequestTimeoutMs) == false)
                        TrafficLogIfLogging(string.Format("Transact() - request timed out {0} msec", nRequestTimeoutMs));

                    // The match is copied out before being cleared, so the next Transact does not
                    // see a stale match and fail the guard above.
                    Match? matchToReturn = returnedMatch;
                    returnedMatch = null;
                    return matchToReturn;
                }
                catch (Exception ex)
                {
                    ExceptionLogIfLogging(ex, "Exception in getDMXLevels for response from port");
                    throw;
                }
                finally
                {
                    NewLine = lastNewLine;
                    returnedMatch = null;
                    currentRequestRegex = null;
                }
            }
        }

        /// <summary>Writes a log message about sent or received traffic only when <see cref="CaptureTraffic" /> is on.</summary>
        private void TrafficLogIfLogging(string strLogMessage)
        {
            if (mCaptureTraffic)
            {
                Log.WriteNamed(LogLevel.Debug, "RegexFramedSerialPor - Added asynchronous message handler for regex", strLogMessage);
            }
        }

        /// <summary>Writes an exception log message only when <see cref="CaptureTraffic" /> is on.</summary>
        private void ExceptionLogIfLogging(Exception ex, string strLogMessage)
        {
            if (mCaptureTraffic)
            {
                Log.WriteExceptionNamed(LogLevel.Debug, "RegexFramedSerialPor - Added asynchronous message handler for regex", ex, strLogMessage);
            }
        }

        public bool AddAsyncMessageHandler(Regex regex, UnaryRegexMatchFunction handlerDelegate)
        {
            lock (AsynchronousMessageHandlerDictSyncronizationLock)
            {
                // Regex does not override Equals, so a duplicate here means the same Regex
                // instance. The existing handler is kept and false is returned.
                if (asynchronousMessageHandlerDict.ContainsKey(regex))
                {
                    return false;
                }
                
                asynchronousMessageHandlerDict.Add(regex, handlerDelegate);
                return true;
            }
        }

        public bool DeleteMessageHandler(Regex regex, UnaryRegexMatchFunction handlerDelegate)
        {
            lock (AsynchronousMessageHandlerDictSyncronizationLock)
            {
                // Removal is by regex alone. Returns false when no handler was registered for it.
                return asynchronousMessageHandlerDict.Remove(regex);
            }
        }

        private bool HandleAsynchronousMessages(string strLine)
        {
            lock (AsynchronousMessageHandlerDictSyncronizationLock)
            {
                // Only the first matching handler runs, in dictionary enumeration order. That
                // order is not the registration order, so overlapping patterns should be avoided.
                foreach (KeyValuePair<Regex, UnaryRegexMatchFunction> messageHandler in asynchronousMessageHandlerDict)
                {
                    Match match = messageHandler.Key.Match(strLine);

                    if (match.Success)
                    {
                        // The handler runs while the dictionary lock is held, so it blocks Add and
                        // Delete calls from other threads until it returns.
                        messageHandler.Value(match);
                        return true;
                    }
                }

                return false;
            }
        }

        protected override void OnReceivedLine(string strLine)
        {
            lock (RequestResponseTransactionSyncronizationLock)
            {
                if (currentRequestRegex != null)
                {
                    // Lines are accumulated so that a reply spread over several lines can be
                    // matched as a whole against the request pattern.
                    responseBuilder.Append(strLine);
                    string strResponseSoFar = responseBuilder.ToString();

                    TrafficLogIfLogging("#### Received: [" + strResponseSoFar + "], EOL = '\\n'");

                    Match thisLineResponseMatch = currentRequestRegex.Match(strResponseSoFar);

                    if (thisLineResponseMatch.Success)
                    {
                        returnedMatch = thisLineResponseMatch;
                        // Clearing the request regex here stops later lines from being added to
                        // this response before the waiting thread wakes up.
                        currentRequestRegex = null;
                        Monitor.Pulse(RequestResponseTransactionSyncronizationLock);
                    }
                }
            }

            // Every line also goes to the asynchronous handlers, including lines already used as a
            // transaction reply. This runs outside the transaction lock, so handlers never hold up
            // a waiting Transact.
            if (HandleAsynchronousMessages(strLine))
                return;

            // No asynchronous handler matched the line, so pass it on to the base class implementation.
            base.OnReceivedLine(strLine);
        }
    }
}

/*
 * Adds request/response transactions and unsolicited-message dispatch on top of SerialPortLine's
 * line-based receive. Transact sends under m_transactLock and waits on that monitor.
 * OnReceivedLine takes the same lock and appends each line to m_receiveBuffer; once the
 * accumulated text matches the pending regex, it stores the Match and pulses the waiter. Each line
 * is then offered to the async handlers and reaches the base class only if none matches.
 */
using IR.Util;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;


namespace MIPCommon.RS232
{
    public class RegexFramedSerialPort : SerialPortLine
    {
        private Regex m_pendingRequestRegex;
        private Match m_requestMatch;
        private bool m_captureTraffic;
        private StringBuilder m_receiveBuffer = new StringBuilder();
        /// <summary>
        /// Keyed by Regex instance; Regex does not override equality, so two instances with the
        /// same pattern are separate keys.
        /// </summary>
        private Dictionary<Regex, UnaryRegexMatchFunction> m_asyncHandlers = new Dictionary<Regex, UnaryRegexMatchFunction>();
        private object m_handlerLock = new object();
        private object m_transactLock = new object();

        public RegexFramedSerialPort(SerialLineSettings serialSettings)
          : base(serialSettings)
        {
        }

        public bool CaptureTraffic
        {
            get
            {
                return m_captureTraffic;
            }
            set
            {
                m_captureTraffic = value;
            }
        }

        /// <summary>
        /// Returns the first Match of requestMatch against all text received since the send, or
        /// null if nothing matched within nRequestTimeoutMs. lineTerminator replaces NewLine only
        /// for this call.
        /// </summary>
        public Match Transact(string strRequest, ASCII lineTerminator, Regex requestMatch, int nRequestTimeoutMs)
        {
            lock (m_transactLock)
            {
                ASCII originalTerminator = NewLine;
                try
                {
                    LogTraffic(A.ResourceStrings.ReadString(8174) + strRequest + A.ResourceStrings.ReadString(8245));
                    // Clears text left from earlier traffic so only the reply to this request is
                    // matched.
                    m_receiveBuffer.Length = 0;
                    if (m_requestMatch != null)
                        throw new InvalidOperationException(A.ResourceStrings.ReadString(8248));
                    m_pendingRequestRegex = requestMatch;
                    NewLine = lineTerminator;
                    Send(strRequest);
                    // Monitor.Wait releases m_transactLock so OnReceivedLine can run and pulse. On
                    // timeout the result is still read, and it is null unless a line matched
                    // before the lock was regained.
                    if (!Monitor.Wait(m_transactLock, nRequestTimeoutMs))
                        LogTraffic(string.Format(A.ResourceStrings.ReadString(8369), nRequestTimeoutMs));
                    Match match = m_requestMatch;
                    m_requestMatch = null;
                    return match;
                }
                catch (Exception ex)
                {
                    LogTrafficException(ex, A.ResourceStrings.ReadString(8438));
                    throw;
                }
                finally
                {
                    // Clearing the pending regex here stops lines that arrive after return from
                    // being matched to this request.
                    NewLine = originalTerminator;
                    m_requestMatch = null;
                    m_pendingRequestRegex = null;
                }
            }
        }

        private void LogTraffic(string message)
        {
            if (!CaptureTraffic)
                return;
            IR.Logging.Log.WriteNamed(IR.Logging.LogLevel.ALL, A.ResourceStrings.ReadString(8527), message);
        }

        private void LogTrafficException(
          Exception ex, string message)
        {
            if (!CaptureTraffic)
                return;
            IR.Logging.Log.WriteExceptionNamed(
                IR.Logging.LogLevel.ALL, 
                A.ResourceStrings.ReadString(8527), 
                ex, 
                message);
        }

        /// <summary>
        /// Returns false and keeps the existing handler if this Regex instance is already
        /// registered.
        /// </summary>
        public bool AddAsyncMessageHandler(Regex regex, UnaryRegexMatchFunction handlerDelegate)
        {
            lock (m_handlerLock)
            {
                if (m_asyncHandlers.ContainsKey(regex))
                    return false;
                m_asyncHandlers.Add(regex, handlerDelegate);
                return true;
            }
        }

        public bool DeleteMessageHandler(Regex regex, UnaryRegexMatchFunction handlerDelegate)
        {
            object obj = m_handlerLock;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(obj, ref lockTaken);
                // Removal uses the regex key alone and returns false when that instance was not
                // registered.
                return m_asyncHandlers.Remove(regex);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(obj);
            }
        }

        /// <summary>
        /// Runs only the first handler whose regex matches. Dictionary enumeration order is not
        /// guaranteed, so with overlapping patterns the handler that runs is unspecified. The
        /// handler runs while m_handlerLock is held.
        /// </summary>
        private bool DispatchAsyncMessage(string line)
        {
            lock (m_handlerLock)
            {
                foreach (KeyValuePair<Regex, UnaryRegexMatchFunction> keyValuePair in m_asyncHandlers)
                {
                    Match match = keyValuePair.Key.Match(line);
                    if (match.Success)
                    {
                        keyValuePair.Value(match);
                        return true;
                    }
                }
            }
            return false;
        }

        protected override void OnReceivedLine(string strLine)
        {
            lock (m_transactLock)
            {
                if (m_pendingRequestRegex != null)
                {
                    // Lines are appended without a separator, so a multi-line reply pattern must
                    // match them joined end to end.
                    m_receiveBuffer.Append(strLine);
                    string str = m_receiveBuffer.ToString();
                    LogTraffic(A.ResourceStrings.ReadString(8554) + 
                        str + A.ResourceStrings.ReadString(8245));
                    Match match = m_pendingRequestRegex.Match(str);
                    if (match.Success)
                    {
                        m_requestMatch = match;
                        m_pendingRequestRegex = null;
                        Monitor.Pulse(m_transactLock);
                    }
                }
            }
            // Runs even for a line that completed a transaction, so such a line can also reach a
            // handler or the base class.
            if (DispatchAsyncMessage(strLine))
                return;
            base.OnReceivedLine(strLine);
        }

        public delegate void UnaryRegexMatchFunction(Match match);
    }
}

/*
 * Delivers a received signal to handlers along with its formatted text, and lets a handler
 * acknowledge it through the SDK instance that raised the event.
 */
using IXLAVO.Skytunnel.Common;
using IXLAVO.Skytunnel.Common.Messages;
using System;


namespace IXLAVO.Skytunnel.SDK
{
    public class SignalReceivedEventArgs : EventArgs
    {
        private readonly SkySDK _controller;

        public MessageIdentifier ID;
        public string AdemcoString;
        public BaseASMessage Message;

        /// <summary>
        /// Internal, so only this assembly creates instances; inSignal must be non-null because it
        /// is formatted immediately.
        /// </summary>
        internal SignalReceivedEventArgs(SkySDK controller, MessageIdentifier id, BaseASMessage inSignal)
        {
            _controller = controller;
            ID = id;
            Message = inSignal;
            // Formatted once here, so assigning a new Message later does not change AdemcoString.
            AdemcoString = inSignal.FormatASMessage();
        }

        public void Acknowledge(AckTypes ackType)
        {
            _controller.AcknowledgeSignal(ID, ackType);
        }
    }
}

/*
 * Carries one received message to event handlers; Message is null until the raiser assigns it.
 */
using System;
using IXLAVO.Skytunnel.Common.Messages;

namespace IXLAVO.Skytunnel.SDK
{
    public class SkyMessageReceivedEventArgs : EventArgs
    {
        private BaseMessage? _message;

        public SkyMessageReceivedEventArgs()
        {
        }

        public BaseMessage? Message
        {
            get { return _message; }
            set { _message = value; }
        }
    }
}

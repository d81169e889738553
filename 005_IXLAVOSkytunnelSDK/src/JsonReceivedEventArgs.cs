/*
 * Pairs a received message's identifier with its JSON text for event handlers; JsonString stays
 * null until the raiser assigns it, and neither value is checked.
 */
using System;
using IXLAVO.Skytunnel.Common;

namespace IXLAVO.Skytunnel.SDK
{
    public class JsonReceivedEventArgs : EventArgs
    {
        private MessageIdentifier _id;
        private string? _jsonString;

        public JsonReceivedEventArgs()
        {
        }

        public MessageIdentifier ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string? JsonString
        {
            get { return _jsonString; }
            set { _jsonString = value; }
        }
    }
}

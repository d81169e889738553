/*
 * Pairs a message identifier with raw modem bytes for event handlers. The getter returns the
 * stored array itself, so a handler that changes its contents changes what later handlers see.
 */
using System;
using IXLAVO.Skytunnel.Common;

namespace IXLAVO.Skytunnel.SDK
{
    public class ModemDataReceivedEventArgs : EventArgs
    {
        private MessageIdentifier _id;
        private byte[]? _modemData;

        public ModemDataReceivedEventArgs()
        {
        }

        public MessageIdentifier ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public byte[]? ModemData
        {
            get { return _modemData; }
            set { _modemData = value; }
        }
    }
}

/*
 * A link command carrying only the base encoding: the flags byte and two zero bytes, 3 bytes in
 * all. Reading and writing are passed straight to the base.
 */
using System;

namespace MIPCommon.STUMessages.IPFast
{
    public class IPFastLinkCommandNone : IPFastLinkCommandBase, IIPFastLinkCommand
    {
        public IPFastLinkCommandNone() { }

        public IPFastLinkCommandType LinkCommand
        {
            get { return IPFastLinkCommandType.None; }
        }

        public override int ToBuffer(Byte[] buf, int offset)
        {
            return base.ToBuffer(buf, offset);
        }

        public override int FromBuffer( Byte[] buf, int offset)
        {
            return base.FromBuffer(buf, offset);
        }
    }
}

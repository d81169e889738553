using System;

namespace MIPCommon.STUMessages.IPFast.SubPackets
{
    /// <summary>
    /// This abstract class provides the basic functionality and storage
    /// for a subpacket.
    /// 
    /// The way to use it is to create the instance of this class (call it the parent class)
    /// and within the parent class, it contains a list of subpackets.
    /// use the factory pattern to create the appropriate class instantiation
    /// add the subpackets to the subpacket list
    /// </summary>
    [Serializable]
    public abstract class SubPacketBase
    {
        /// <summary>
        /// Protected so derived FromBuffer methods can set it from the wire.
        /// </summary>
        protected IPFastCommandType m_CommandType;
        IPFastMessage.ProductType m_ProductType;
        DBErrorCodes.ErrCode m_ErrorCode;
        IPFastMessage m_ipfastMessage;

        /// <summary>
        /// Used when parsing received data. Product and command stay at their default values until
        /// FromBuffer fills them.
        /// </summary>
        public SubPacketBase(IPFastMessage ipfastMessage)
        {
            m_ipfastMessage = ipfastMessage;
        }

        /// <summary>
        /// Used when building an outgoing subpacket. No owning message is set, so IPFastMessage
        /// returns null for these instances.
        /// </summary>
        public SubPacketBase(IPFastMessage.ProductType productType, IPFastCommandType commandType)
        {
            this.m_CommandType = commandType;
            this.m_ProductType = productType;
        }

        public IPFastMessage IPFastMessage
        {
            get
            {
                return m_ipfastMessage;
            }
        }

        public IPFastMessage.ProductType Product
        {
            get
            {
                return this.m_ProductType;
            }
            set
            {
                this.m_ProductType = value;
            }
        }

        public IPFastCommandType Command
        {
            get
            {
                return m_CommandType;
            }
            set
            {
                m_CommandType = value;
            }
        }

        public DBErrorCodes.ErrCode ErrorCode
        {
            get
            {
                return m_ErrorCode;
            }
            set
            {
                m_ErrorCode = value;
            }
        }




        /// <summary>
        /// returns the size of a subpacket.
        /// </summary>
        /// <returns></returns>
        public abstract int GetSubPacketSize();

        /// <summary>
        /// wrapper function for loading the subpacket into the packet data buffer.
        /// Also puts the command, flags and size areas into the packet.
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public abstract int ToBuffer(byte[] buf /*buffer to load */, int offset /* where to start loading */);

        /// <summary>
        /// Loads the packet data into the buffer provided. Also takes out the command/packet size before calling
        /// the derived classes subpacket with command/packet size removed method to load the appropriate sized data buffer.
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public abstract int FromBuffer(byte[] buf, int offset); /*returns the number of bytes we took out*/

        #region "Debug Methods"

        /// <summary>
        /// Debug method for IPFast ToString operator
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("IPFast Subpacket- Command:<{0}>ProductType:<{1}>", this.m_CommandType, this.m_ProductType);
        }

        #endregion

    }
}

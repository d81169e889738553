/*
 * Carries one panel command inside an IPFast packet behind a 5-byte header of command type, size,
 * flags, panel model and message ID. ToBuffer writes the header and then has PanelCommand write
 * its bytes at offset + 5. FromBuffer reads the same header, checks the declared size against the
 * buffer, and builds a PanelCommand from the remaining size − 5 bytes. The size field is always 5
 * plus the command's own CommandSize, so both directions agree on where the command bytes start
 * and end.
 */
using System;

namespace MIPCommon.STUMessages.IPFast.SubPackets
{
    //////////////////////////////////////////
    // Command Subpacket
    //
    public class SubPacketPanelCommand : SubPacketBase, ISTUCommand
    {
        /// <summary>
        /// Header offsets. StartCommand is 5, where the command bytes begin.
        /// </summary>
        public enum Fields
        {
            Command = 0,
            Size,
            Flags,
            PanelModel,
            MessageID,
            StartCommand,
            MaxSize = 116
        };

        public const int MAX_COMMAND_SIZE = 116;
        /// <summary>
        /// Equals MAX_COMMAND_SIZE minus the five header bytes.
        /// </summary>
        public const int MAX_PARAM_SIZE = 111;

        PanelCommand m_panelCommand = new PanelCommand();


        byte m_commandID = 0;
        bool m_restrictToInstaller = false;


        /// <summary>
        /// Runs the product-type constructor first, which sets the command type to AlterParameter.
        /// It then replaces the empty default PanelCommand with one built from cmds.
        /// </summary>
        public SubPacketPanelCommand(IPFastMessage.ProductType productType, params string [] cmds) : this(productType)
        {
            //type 2 IPFast command, can pass up to 10 parameters
            m_panelCommand = new PanelCommand(cmds);
        }

        public SubPacketPanelCommand(IPFastMessage.ProductType productType)
            : base(productType, IPFastCommandType.AlterParameter)
        {
        }

        internal SubPacketPanelCommand(IPFastMessage ipfastMessage)
            : base(ipfastMessage)
        {
        }

        public byte MessageID
        {
            get
            {
                return this.m_commandID;
            }
            set
            {
                this.m_commandID = value;
            }
        }

        public bool RestrictToInstaller
        {
            get
            {
                return this.m_restrictToInstaller;
            }
            set
            {
                this.m_restrictToInstaller = value;
            }
        }

        public PanelCommand PanelCommand
        {
            get
            {
                return this.m_panelCommand;
            }
            set
            {
                this.m_panelCommand = value;
            }
        }

        /// <summary>
        /// Read-only in effect: the setter discards the value, and the getter reflects
        /// m_panelCommand.
        /// </summary>
        public string PanelCommandString //keep.
        {
            get
            {
                return this.m_panelCommand.Command;
            }
            set
            {
                //ignore this!
            }
        }

        #region IPFast Members

        /// <summary>
        /// return the size of this subpacket
        /// </summary>
        /// <returns></returns>
        public override int GetSubPacketSize()
        {
            // A null command counts as zero bytes, so the header alone gives 5.
            int commandSize = m_panelCommand != null ? this.m_panelCommand.CommandSize : 0;
            return 5 + commandSize;
        }

        /// <summary>
        /// converts this object data into the ipfast packet
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public override int ToBuffer(byte[] buf, int offset) //1;	start of subpacket	
        {
            if (m_panelCommand == null)
                throw new Exception("IPFast command packet contains no command to send to the panel");

            buf[offset] = Convert.ToByte(m_CommandType); //from NT service

            int subPacketSize = GetSubPacketSize();
            buf[offset + 1] = Convert.ToByte(subPacketSize); //from NT service

            // Bit 7 of the flags byte carries RestrictToInstaller. The other flag bits are written
            // as zero.
            if (m_restrictToInstaller)
                buf[offset + 2] = 0x80;
            else
                buf[offset + 2] = 0;

            buf[offset + 3] = Convert.ToByte(this.Product);
            buf[offset + 4] = this.MessageID; // user code - test pack only
            // The count PanelCommand writes is not used. The returned size comes from
            // GetSubPacketSize, which already includes CommandSize.
            int bytesCopied = m_panelCommand.ToBuffer(buf, offset + 5);
            return subPacketSize;
        }

        public override int FromBuffer(byte[] buf, int offset) //1;	start of subpacket	
        {
            int size = 0;

            this.m_CommandType = (IPFastCommandType)buf[offset]; //from NT service
            size =  Convert.ToInt32(buf[offset + 1]);
            // Rejects a size byte that would run past the buffer end. For example, offset 10 with
            // size 20 needs at least 30 bytes.
            if (size + offset > buf.Length)
            {
                throw new Exception("Claimed size within buffer is longer than provided buffer: cmd size: " + size + ", buffer length: " +
                    buf.Length + ", offset: " + offset);
            }

            // Only a set bit changes the flag. A clear bit leaves the existing RestrictToInstaller
            // value unchanged.
            if ((buf[offset + 2] & 0x80) != 0)
                this.m_restrictToInstaller = true;

            this.MessageID = (byte)buf[offset + (int)Fields.MessageID];
            this.Product = (IPFastMessage.ProductType)(buf[offset + (int)Fields.PanelModel]);
            // A size byte of 0 leaves the current PanelCommand in place. Otherwise the command
            // spans size − 5 bytes, so a size of 12 gives 7 command bytes.
            if (size > 0)
            {
                m_panelCommand = PanelCommand.FromBuffer(buf, offset + (int)Fields.StartCommand, size - (int)Fields.StartCommand);
                
                // An empty parsed command is replaced by a fixed default command, so ToBuffer and
                // ToString always have a command to work with.
                if(this.m_panelCommand.Command.Equals(string.Empty))
                {
                    m_panelCommand = new PanelCommand("AXPD"); //send just the renewaltime.
                }
            }

            return size;
        }

        #endregion

        #region "Debug Methods"

        /// <summary>
        /// Debug method for <see cref="MIPCommon.STUMessages.IPFast.SubPackets.SubPacketPanelCommand">IPFast.SubPacketPanelCommand</see> ToString operator.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return m_panelCommand.ToString();
           
        }

        #endregion "Debug Methods"

    }
}

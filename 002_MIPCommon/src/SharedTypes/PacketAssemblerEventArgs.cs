/*
 * Carries one data byte from the packet assembler to AssembledByte handlers.
 */
using System;

namespace MIPCommon.SharedTypes
{
    internal class PacketAssemblerEventArgs : EventArgs
    {
        internal PacketAssemblerEventArgs(byte data)
        {
            DataByte = data;
        }

        internal byte DataByte { get; private set; }
    }

}

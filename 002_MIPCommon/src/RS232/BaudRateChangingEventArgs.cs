/*
 * Carries a new baud rate to BaudRateChanging handlers; the value is fixed when the object is
 * built.
 */
using System;

namespace MIPCommon.RS232
{
    public class BaudRateChangingEventArgs : EventArgs
    {
        public BaudRateChangingEventArgs(int baud)
        {
            BaudRate = baud;
        }

        public int BaudRate { get; private set; }
    }
}

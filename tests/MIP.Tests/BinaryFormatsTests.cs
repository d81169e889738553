/*
 * Checks that PanelStatus, marshalled from a raw 32-bit word, reads its flags from single bits,
 * and that setting a flag changes only its bit in RawFlags and in the marshalled bytes.
 */
using System;
using BinaryFormats;
using Interop;
using Xunit;

namespace MIP.Tests
{
    public class BinaryFormatsTests
    {
        [Fact]
        public void PanelStatusReadsItsFlagsFromARawWord()
        {
            // Sets bits 0, 3 and 31, which gives 0x80000009. The assertions expect those bits to
            // read as VinSupplyOk, PabxConnected and TimestampInvalid.
            uint word = (1u << 0) | (1u << 3) | (1u << 31);
            var status = StructMarshal.BytesToStruct<PanelStatus>(BitConverter.GetBytes(word));

            Assert.True(status.VinSupplyOk);
            Assert.False(status.BatteryPresent);
            Assert.True(status.PabxConnected);
            Assert.True(status.TimestampInvalid);
            status.TimestampInvalid = false;
            // Clearing the flag should leave 0x00000009.
            Assert.Equal(word & ~(1u << 31), status.RawFlags);
            Assert.Equal(BitConverter.GetBytes(status.RawFlags), StructMarshal.StructToBytes(status));
        }
    }
}

/*
 * Drives ModemPassthrough against a fake remote link that records every packet sent and raises
 * received data on demand. Packets are ControlSignalPair values. Control packets use Waiting mode
 * and put a code in the secondary frame. Data packets use Active mode and a length that counts one
 * ControlSignal header plus the payload. Repeated ProcessOutgoing calls advance the handshake and
 * deliver queued packets. The same call returns data received from the remote side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using MIPCommon.RPCInterfaces.Processor;
using Modem;
using Xunit;

namespace MIP.Tests
{
    public class ModemTests
    {
        class FakePassThrough : IStuModemPassThrough
        {
            /// <summary>
            /// Each SendData call is kept whole, so a test can count sends and inspect their exact
            /// bytes.
            /// </summary>
            public readonly List<byte[]> Sent = new List<byte[]>();
            public bool Stopped;
            public string SerialNumber => "T1";
            public event EventHandler<ModemDataReceivedEventArgs> ModemDataReceived;
            public event EventHandler<EventArgs> ConnectionClosed;
            public void SendData(byte[] data) { Sent.Add(data); }
            public EModemPassthroughStartCommandResult Start(bool dropOtherConnections = false) { return default(EModemPassthroughStartCommandResult); }
            public void Stop() { Stopped = true; }
            /// <summary>
            /// Raises the event synchronously on the test's thread, as if the remote STU had sent
            /// the bytes.
            /// </summary>
            public void Receive(byte[] data) { ModemDataReceived(this, new ModemDataReceivedEventArgs { Data = data }); }
            /// <summary>
            /// True while the modem still listens on either event, which lets the shutdown test
            /// prove that it unsubscribed.
            /// </summary>
            public bool HasSubscribers => ModemDataReceived != null || ConnectionClosed != null;
        }

        static byte[] Control(UpDownControlCode code)
        {
            var packet = new ControlSignalPair();
            packet.Primary.Mode = ControlMode.Waiting;
            packet.Secondary.Frame.Code = code;
            return PacketMarshaller.ToBytes(packet, 0);
        }

        static byte[] Data(string text)
        {
            var packet = new ControlSignalPair();
            packet.Primary.Mode = ControlMode.Active;
            packet.Primary.Length = (ushort)(Marshal.SizeOf<ControlSignal>() + text.Length);
            packet.Secondary.Raw.SetBytes(Encoding.ASCII.GetBytes(text));
            return PacketMarshaller.ToBytes(packet, 0);
        }

        static ControlSignalPair Parse(byte[] bytes)
        {
            return PacketMarshaller.FromBytes<ControlSignalPair>(bytes, 0);
        }

        [Fact]
        public void DataFlowsBothWaysOnceTheRemoteSideIsUp()
        {
            var remote = new FakePassThrough();
            var modem = new ModemPassthrough(true, remote);

            modem.ProcessOutgoing(null);
            // The remote side's SYN must be answered with SYN_ACK, and two more passes must leave
            // the modem in command mode.
            remote.Receive(Control(UpDownControlCode.UPDOWN_CONTROL_SYN));
            modem.ProcessOutgoing(null);
            Assert.Contains(remote.Sent, p => Parse(p).Secondary.Frame.Code == UpDownControlCode.UPDOWN_CONTROL_SYN_ACK);
            modem.ProcessOutgoing(null);
            modem.ProcessOutgoing(null);
            Assert.True(modem.IsModemCommandMode);

            // The remote side's CONNECT switches the modem into data pass-through.
            remote.Receive(Control(UpDownControlCode.UPDOWN_CONTROL_CONNECT));
            modem.ProcessOutgoing(null);
            Assert.True(modem.IsDataPassThrough);

            remote.Sent.Clear();
            modem.ProcessOutgoing(Encoding.ASCII.GetBytes("ATDT"));
            var sent = Parse(remote.Sent.Single());
            Assert.Equal(ControlMode.Active, sent.Primary.Mode);
            Assert.Equal("ATDT", Encoding.ASCII.GetString(sent.Secondary.Raw.GetBytes(0, sent.Primary.Length - Marshal.SizeOf<ControlSignal>())));

            // The 600 bytes leave in a single send whose size is the data plus two headers. The
            // first packet carries the first 512 bytes, and the remaining 88 follow in a second
            // framed chunk.
            var longData = Enumerable.Range(0, 600).Select(i => (byte)i).ToArray();
            remote.Sent.Clear();
            modem.ProcessOutgoing(longData);
            Assert.Equal(longData.Length + 2 * Marshal.SizeOf<ControlSignal>(), remote.Sent.Single().Length);
            Assert.Equal(longData.Take(512), Parse(remote.Sent.Single()).Secondary.Raw.GetBytes(0, 512));

            remote.Receive(Data("CONNECT 2400"));
            Assert.Equal("CONNECT 2400", Encoding.ASCII.GetString(modem.ProcessOutgoing(null)));

            // The escape sequence is counted across calls: "++" and then "+" together return the
            // modem to command mode.
            modem.ProcessOutgoing(Encoding.ASCII.GetBytes("++"));
            modem.ProcessOutgoing(Encoding.ASCII.GetBytes("+"));
            Assert.True(modem.IsModemCommandMode);
        }

        [Fact]
        public void BaudChangeHangupAndShutdownReachTheRemoteSide()
        {
            var remote = new FakePassThrough();
            var modem = new ModemPassthrough(false, remote);

            // ChangeBaud only queues the request, and the next ProcessOutgoing sends it; 19200
            // fits in the low word alone.
            modem.ChangeBaud(19200);
            modem.ProcessOutgoing(null);
            var baud = Parse(remote.Sent.Single()).Secondary.Frame;
            Assert.Equal(UpDownControlCode.UPDOWN_CONTROL_CHANGE_BAUD, baud.Code);
            Assert.Equal(19200, baud.Payload.Words.Low);
            remote.Sent.Clear();
            modem.ChangeBaud(115200);
            modem.ProcessOutgoing(null);
            var words = Parse(remote.Sent.Single()).Secondary.Frame.Payload.Words;
            // 115200 is 0x1C200, so the low word is 0xC200 and the high word is 1, and the two
            // words recombine to 115200.
            Assert.Equal(115200, words.Low | words.High << 16);

            // Hangup sends DISCONNECT immediately, without a ProcessOutgoing pass.
            modem.Hangup();
            Assert.Equal(UpDownControlCode.UPDOWN_CONTROL_DISCONNECT, Parse(remote.Sent.Last()).Secondary.Frame.Code);

            modem.Shutdown();
            Assert.True(remote.Stopped);
            Assert.False(remote.HasSubscribers);
            // After Shutdown the remote side has been stopped and unsubscribed, and outgoing data
            // is refused with null.
            Assert.Null(modem.ProcessOutgoing(new byte[] { 1 }));
        }
    }
}

using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using UDPHelper.FClass;
using Xunit;
using C = UDPHelper.CRC16.CRC16;

namespace UDPHelper.Tests
{
    /// <summary>
    /// The frames UDPClient builds and the checks its decoder makes, seen from a plain socket
    /// that takes the unit's place on 127.0.0.1:750.
    /// </summary>
    public class FrameTests : IDisposable
    {
        /// <summary>
        /// The port is fixed, so this class cannot run beside another test that binds 750;
        /// UnitLinkTests turns off parallel runs.
        /// </summary>
        private readonly UdpClient unit = new UdpClient(new IPEndPoint(IPAddress.Loopback, 750));
        private IPEndPoint program;
        private UDPClient link;

        public void Dispose()
        {
            if (link != null) link.Close();
            unit.Close();
        }

        private void Connect(string identifier)
        {
            OnlineUnit onlineUnit = new OnlineUnit { HostNumber = 2, IP = new byte[] { 127, 0, 0, 1 } };
            onlineUnit.ProductIdentification = Encoding.ASCII.GetBytes(identifier);
            link = new UDPClient(new IPEndPoint(IPAddress.Loopback, 750), "127.0.0.1", 2);
            link.AddOnlineUnit(onlineUnit);
        }

        private byte[] Next()
        {
            // If nothing arrives within one second, null is returned. Score-set test relies on
            // this to show no frame was sent.
            unit.Client.ReceiveTimeout = 1000;
            try { return unit.Receive(ref program); }
            catch (SocketException) { return null; }
        }

        [Theory]
        [InlineData("EG9300", 200, 20)]
        [InlineData("EG9200", 95, 12)]
        public void Client_frames_follow_the_unit_layout(string identifier, int titleLength, int nameLength)
        {
            Connect(identifier);
            link.SendData(new byte[] { 0xFC, 0x6C, 0x02, 0x01, 0x00, 0x00 });
            // The expected frame shows the third byte sent as FF and the last two bytes replaced
            // by the CRC of the first four.
            Assert.Equal(C.CRC16_Height(new byte[] { 0xFC, 0x6C, 0xFF, 0x01 }), Next());

            link.SendTitleStr(0, "议题A1");
            byte[] title = Next();
            // An EG9300 title frame is 207 bytes: a 5-byte header, a 200-byte title and the 2-byte
            // CRC. An EG9200 frame is 103 bytes, and its fifth byte is 0 instead of 200.
            Assert.Equal(titleLength == 200 ? 207 : 103, title.Length);
            Assert.True(C.IsTrueCRC16(title));
            Assert.Equal(new byte[] { 0xFC, 0x86, 0xFF, 0, (byte)(titleLength == 200 ? 200 : 0) }, title.Take(5));
            Assert.Equal(NameCheckHelper.GetBytes("议题A1", titleLength), title.Skip(5).Take(titleLength));

            string[] names = { "张三", "李四", "Wang", "赵六", "Qian" };
            link.SendDownLoadData(3, names);
            byte[] list = Next();
            Assert.Equal(titleLength == 200 ? 207 : 103, list.Length);
            Assert.True(C.IsTrueCRC16(list));
            // The page number passed to SendDownLoadData, 3, sits in the fourth byte.
            Assert.Equal(3, list[3]);
            for (int k = 0; k < 5; k++)
                Assert.Equal(NameCheckHelper.GetBytes(names[k], nameLength), list.Skip(5 + k * nameLength).Take(nameLength));

            link.SendScoreSet(new byte[] { 9, 8, 7, 6, 5 });
            byte[] score = Next();
            // Only an EG9300 gets the score-set frame. For the other identifier nothing arrives
            // within Next's one-second wait.
            if (identifier == "EG9300")
                Assert.Equal(C.CRC16_Height(new byte[] { 0xFC, 0x49, 0xFF, 9, 8, 7, 6, 5 }), score);
            else
                Assert.Null(score);
        }

        [Fact]
        public void Crc16_is_modbus_low_byte_first()
        {
            byte[] framed = C.CRC16_Height(Encoding.ASCII.GetBytes("123456789"));
            // The standard check string "123456789" has the CRC-16/MODBUS value 0x4B37.
            // CRC16_Height appends it low byte first, as 37 4B.
            Assert.Equal(new byte[] { 0x37, 0x4B }, framed.Skip(9));
            // CRC16_Low appends the same CRC high byte first.
            Assert.Equal(new byte[] { 0x4B, 0x37 }, C.CRC16_Low(Encoding.ASCII.GetBytes("123456789")).Skip(9));
            byte[] discovery = C.StandardStringToByte("FC A0 FF C0 A8 01 33 FF FF FF 00 C0 A8 01 02 1B 02");
            Assert.True(C.IsTrueCRC16(discovery));
            // Flipping one bit after the CRC was computed must make the check fail.
            discovery[5] ^= 1;
            Assert.False(C.IsTrueCRC16(discovery));
        }

        [Fact]
        public void Discovery_skips_a_short_A0_reply()
        {
            UDPBroadcast broadcast = new UDPBroadcast();
            System.Collections.Concurrent.BlockingCollection<string> found = new System.Collections.Concurrent.BlockingCollection<string>();
            broadcast.OnlineDeviceUpdates += units => found.Add(string.Join(",", units.Select(u => u.HostNumber + " " + u.ProductIdentificationToString())));
            broadcast.Start();
            // The first datagram is the discovery broadcast, and reading it fills program so the
            // replies can be sent back.
            Next();
            byte[] head = { 0xFC, 0xA0, 5, 127, 0, 0, 1, 255, 0, 0, 0, 0, 0, 0, 0 };
            // The short reply has "EG9" where the whole one has six identifier characters. It is
            // dropped, so the first update lists only unit 5 as EG6630.
            byte[] shortFrame = C.CRC16_Height(head.Concat(Encoding.ASCII.GetBytes("EG9" + "170101120000")).ToArray());
            byte[] whole = C.CRC16_Height(head.Concat(Encoding.ASCII.GetBytes("EG6630" + "170101120000")).ToArray());
            unit.Send(shortFrame, shortFrame.Length, program);
            unit.Send(whole, whole.Length, program);
            string first;
            bool got = found.TryTake(out first, 3000);
            broadcast.Close();
            Assert.True(got);
            Assert.Equal("5 EG6630", first);
        }

        /// <summary>
        /// A frame one byte short of its function's length, or with a wrong CRC, is dropped; the
        /// whole frame that follows is the first one reported.
        /// </summary>
        [Theory]
        [InlineData(0x0D, 11, "ReplyDL0D")]
        [InlineData(0x0E, 17, "ReplyDL0E")]
        [InlineData(0x63, 18, "ReplyDL63")]
        [InlineData(0x42, 33, "ReplyDL42")]
        [InlineData(0x47, 33, "ReplyDL47")]
        [InlineData(0x52, 285, "ReplyDL52")]
        public void Reply_decoder_drops_short_and_corrupt_frames(int function, int length, string name)
        {
            Connect("EG9300");
            System.Collections.Concurrent.BlockingCollection<Tuple<object, string>> replies = new System.Collections.Concurrent.BlockingCollection<Tuple<object, string>>();
            link.MassegeUpData += (ob, s) => replies.Add(Tuple.Create(ob, s));
            link.SendData(C.StandardStringToByte("FC 0D FF F5 20"));
            // The ping is read only to learn the program's endpoint; its content is not checked.
            Next();

            // The whole frame is the header, length - 1 zero bytes and the CRC. For function 0x0D
            // and length 11 that is 3 + 10 + 2 = 15 bytes.
            byte[] whole = C.CRC16_Height(new byte[] { 0xFC, (byte)function, 7 }.Concat(new byte[length - 1]).ToArray());
            byte[] corrupt = (byte[])whole.Clone();
            // After the CRC is taken, the host byte changes from 7 to 9, so the frame has the
            // right length but a wrong CRC.
            corrupt[2] = 9;
            // The short frame is built three bytes shorter but with a valid CRC, so only its
            // length can reject it. For 0x0D it is 12 bytes against 15.
            byte[] shortFrame = C.CRC16_Height(new byte[] { 0xFC, (byte)function, 9 }.Concat(new byte[length - 4]).ToArray());
            foreach (byte[] frame in new[] { shortFrame, corrupt, whole })
                unit.Send(frame, frame.Length, program);

            Tuple<object, string> reply;
            Assert.True(replies.TryTake(out reply, 3000));
            Assert.Equal(name, reply.Item2);
            // Host 7 appears only in the whole frame; the short and corrupt ones carry 9. The
            // reply therefore proves both bad frames were skipped.
            Assert.Equal((byte)7, reply.Item1.GetType().GetProperty("HostNumber").GetValue(reply.Item1));
        }
    }
}

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Threading;
using Device;
using UDPHelper;
using UDPHelper.FClass;
using UDPHelper.ReceiveElement;
using Xunit;
using C = UDPHelper.CRC16.CRC16;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UDPHelper.Tests
{
    /// <summary>
    /// UDPHelper as the program joins it (SystemSettings.WangluoSX, OnlineUnitsWnd, the MeetingProcess
    /// controls), against the base-station stand-in on 127.0.0.1:750 (the test app.config points it there).
    /// </summary>
    public class UnitLinkTests : IDisposable
    {
        private readonly BaseStation station = new BaseStation();
        private bool running;
        private UDPClient link;
        private readonly BlockingCollection<Tuple<object, string>> replies = new BlockingCollection<Tuple<object, string>>();

        public void Dispose()
        {
            if (link != null) { link.Pingstop(); link.Close(); }
            if (running) station.Stop();
        }

        private void StartStation(bool large = false)
        {
            // The host number and the large layout must be set before Start for the station to
            // answer with them.
            station.HostNumber = 3;
            station.Large = large;
            station.Start(IPAddress.Loopback, 750);
            running = true;
        }

        /// <summary>网络刷新 (SystemSettings.WangluoSX)：Init + Start，等 OnlineDeviceUpdates</summary>
        private OnlineUnit Discover()
        {
            UDPBroadcast broadcast = new UDPBroadcast();
            BlockingCollection<List<OnlineUnit>> updates = new BlockingCollection<List<OnlineUnit>>();
            broadcast.OnlineDeviceUpdates += units => updates.Add(units);
            // Init runs before Start, as the program calls them, and only the first update within
            // five seconds counts.
            broadcast.Init();
            broadcast.Start();
            List<OnlineUnit> found;
            bool got = updates.TryTake(out found, 5000);
            broadcast.Close();
            Assert.True(got, "no unit answered the discovery");
            Assert.Equal("127.0.0.1", broadcast.UseIP);
            return Assert.Single(found);
        }

        /// <summary>选中在线设备 (OnlineUnitsWnd.listbox_SelectionChanged)</summary>
        private void Connect(OnlineUnit unit)
        {
            // The endpoint comes from the discovered unit's IPStr on port 750, and the host number
            // from the unit itself.
            link = new UDPClient(new IPEndPoint(IPAddress.Parse(unit.IPStr), 750), "127.0.0.1", unit.HostNumber);
            link.AddOnlineUnit(unit);
            link.MassegeUpData += (ob, s) => replies.Add(Tuple.Create(ob, s));
        }

        private object Poll(string frame, string name)
        {
            link.SendData(C.StandardStringToByte(frame));
            Tuple<object, string> reply;
            // Any reply waits up to five seconds, and its type name must match the one expected.
            Assert.True(replies.TryTake(out reply, 5000), "no answer to " + frame);
            Assert.Equal(name, reply.Item2);
            return reply.Item1;
        }

        /// <summary>Runs the dispatcher of this thread (the ping timer's) until a reply arrives.</summary>
        private string PumpFor(int seconds)
        {
            Tuple<object, string> reply = null;
            DispatcherFrame frame = new DispatcherFrame();
            DateTime stop = DateTime.Now.AddSeconds(seconds);
            DispatcherTimer poll = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(50) };
            // A 50 ms timer checks the queue and ends the frame when a reply arrives or the
            // deadline passes. If the deadline passes, null is returned.
            poll.Tick += (s, e) => { if (replies.TryTake(out reply) || DateTime.Now > stop) frame.Continue = false; };
            poll.Start();
            // The ping timer ticks on this thread's dispatcher, so without pushing a frame it
            // would never run.
            Dispatcher.PushFrame(frame);
            poll.Stop();
            return reply == null ? null : reply.Item2;
        }

        private static IEnumerable<int> Set(Dictionary<int, bool> bits)
        {
            return bits.Where(b => b.Value).Select(b => b.Key);
        }

        [Fact]
        public void Discovery_finds_the_unit()
        {
            StartStation();
            OnlineUnit unit = Discover();
            Assert.Equal(3, unit.HostNumber);
            Assert.Equal("127.0.0.1", unit.IPStr);
            Assert.Equal("EG9300", unit.ProductIdentificationToString());
        }

        [Fact]
        public void Linked_unit_answers_the_ping_then_fails_when_gone()
        {
            StartStation();
            Connect(Discover());
            ReplyDL0D rp = (ReplyDL0D)Poll("FC 0D FF F5 20", "ReplyDL0D");
            Assert.Equal(3, rp.HostNumber);
            // The station was started with host 3, and the ping reply carries it in both
            // HostNumber and ID.
            Assert.Equal(3, rp.ID);

            // ConferenceProcedurePrepare: Num = 0, WaitingConnection = false, Pingopen()
            link.Num = 0;
            link.WaitingConnection = false;
            link.Pingopen();
            // With the station answering, the ping reports "Success" within five seconds.
            Assert.Equal("Success", PumpFor(5));

            station.Stop();
            running = false;
            link.WaitingConnection = false;
            // After the station stops, the ping reports "Fail" within eight seconds.
            Assert.Equal("Fail", PumpFor(8));
        }

        [Fact]
        public void Sign_in_poll_decodes_the_signed_units()
        {
            StartStation();
            Connect(Discover());
            link.SendData(C.StandardStringToByte("FC 44 FF 00 01 91 14"));
            ReplyDL47 none = (ReplyDL47)Poll("FC 47 FF C2 40", "ReplyDL47");
            // Before any sign-in the decoded bits are all clear.
            Assert.Empty(Set(DataDecoding.DataDecoding32(none._CheckData)));

            station.Input("sign 1 10 250");
            ReplyDL47 rp = (ReplyDL47)Poll("FC 47 FF C2 40", "ReplyDL47");
            Assert.Equal(0, rp.Used_125);
            Dictionary<int, bool> signed = DataDecoding.DataDecoding32(rp._CheckData);
            // DataDecoding32 gives one flag per unit, 256 in all, and exactly units 1, 10 and 250
            // are set.
            Assert.Equal(256, signed.Count);
            Assert.Equal(new[] { 1, 10, 250 }, Set(signed));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Vote_poll_decodes_counts_and_keys(bool large)
        {
            StartStation(large);
            Connect(Discover());
            // Units 1 to 5 are online, so after two key presses three units remain unpressed.
            station.Input("online 1-5");
            // VoteControl: FC 50 FF 00 isfirst 00 host, then FC 52 FF CC D0 every second
            link.SendData(C.CRC16_Height(new byte[] { 0xFC, 0x50, 0xFF, 0x00, 0x01, 0x00, 3 }));
            // This first poll's reply is discarded; only the poll after the key presses is
            // checked.
            Poll("FC 52 FF CC D0", "ReplyDL52");
            station.Input("key 2 1");
            station.Input("key 5 3");
            ReplyDL52 rp = (ReplyDL52)Poll("FC 52 FF CC D0", "ReplyDL52");
            Assert.Equal(3, rp.HostNumber);
            if (large)
            {
                // The large layout sets Used_125 to 1 and fills the L-prefixed counts and
                // VoteData_1000 in place of the small-layout fields.
                Assert.Equal(1, rp.Used_125);
                Assert.Equal(new[] { 2, 3 }, new[] { rp.LNumberKeystrokes, rp.LNumberUnpressedkeys });
                // Each unit's key sits at index unit - 1: unit 2 pressed 1 at index 1 and unit 5
                // pressed 3 at index 4.
                Assert.Equal(new byte[] { 0, 1, 0, 0, 3, 0 }, rp.VoteData_1000.Take(6));
            }
            else
            {
                Assert.Equal(0, rp.Used_125);
                Assert.Equal(new[] { 2, 3 }, new[] { (int)rp.NumberKeystrokes, rp.NumberUnpressedkeys });
                Assert.Equal(new[] { 2, 5 }, Set(DataDecoding.DataDecoding32(rp.KeyData)));
                Assert.Equal(new byte[] { 0, 1, 0, 0, 3, 0 }, rp.VoteData.Take(6));
            }
        }
    }
}

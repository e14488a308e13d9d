// Stand-in for the base station and its voting units (a device on UDP port 750, not here).
// It answers the frames UDPHelper sends, one CRC16-valid frame per datagram (FC | function | host |
// payload | CRC low, high, the CRC of UDPHelper.CRC16). Which units are online, sign in and press
// which key is given to it from outside (Input: its command line or standard input), never made up.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Device
{
    public class BaseStation
    {
        public byte HostNumber = 1;
        /// <summary>产品标识符(A0 回应)，如 EG9300</summary>
        public string Identifier = "EG9300";
        /// <summary>1000 单元机型(0D 回应 _X = 0x34)：47/42 回应 125 字节位图，52 回应 1009 字节帧</summary>
        public bool Large;
        public Action<string> Log = s => { };

        private readonly SortedSet<int> online = new SortedSet<int>();
        private readonly SortedSet<int> signed = new SortedSet<int>();
        private readonly SortedDictionary<int, byte> keys = new SortedDictionary<int, byte>();
        private readonly object gate = new object();
        private IPAddress address;
        private UdpClient udp;
        private Thread thread;
        private readonly string started = DateTime.Now.ToString("yyMMddHHmmss");

        public void Start(IPAddress ip, int port)
        {
            address = ip;
            udp = new UdpClient(new IPEndPoint(ip, port));
            thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            udp.Close();
            thread.Join(2000);
        }

        private void Run()
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                try
                {
                    byte[] frame = udp.Receive(ref from);
                    Log("<- " + from + "  " + UDPHelper.CRC16.CRC16.BytesTostring(frame));
                    byte[] reply = Answer(frame);
                    if (reply == null) continue;
                    udp.Send(reply, reply.Length, from);
                    Log("-> " + from + "  " + UDPHelper.CRC16.CRC16.BytesTostring(reply));
                }
                catch (SocketException) { if (udp.Client == null) return; }
                catch (ObjectDisposedException) { return; }
            }
        }

        /// <summary>
        /// 一条外部输入：online &lt;单元…&gt;（在线单元，如 1 3 5-8），sign &lt;单元…&gt;（签到），key &lt;单元&gt; &lt;键值&gt;（按键）
        /// </summary>
        public string Input(string line)
        {
            string[] words = line.Split(new[] { ' ', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return "";
            int max = Large ? 1000 : 250;
            lock (gate)
            {
                switch (words[0])
                {
                    case "online":
                    case "sign":
                        SortedSet<int> set = words[0] == "online" ? online : signed;
                        if (set == online) online.Clear();
                        foreach (string w in words.Skip(1))
                        {
                            string[] r = w.Split('-');
                            for (int n = int.Parse(r[0]); n <= int.Parse(r[r.Length - 1]) && n <= max; n++)
                                if (n > 0) set.Add(n);
                        }
                        return words[0] + ": " + string.Join(" ", set);
                    case "key":
                        int unit = int.Parse(words[1]);
                        if (unit < 1 || unit > max) return "unit out of range 1-" + max;
                        keys[unit] = byte.Parse(words[2]);
                        return "keys: " + string.Join(" ", keys.Select(k => k.Key + "=" + k.Value));
                }
            }
            return "commands: online <units>, sign <units>, key <unit> <key>, quit";
        }

        /// <summary>
        /// 应答一帧：返回回应帧，不需回应(或帧无效/非本机)时返回 null
        /// </summary>
        public byte[] Answer(byte[] frame)
        {
            if (frame.Length < 5 || frame[0] != 0xFC || !UDPHelper.CRC16.CRC16.IsTrueCRC16(frame)) return null;
            if (frame[2] != 0xFF && frame[2] != HostNumber) return null;
            lock (gate)
            {
                switch (frame[1])
                {
                    case 0xA0:
                        byte[] ip = address.GetAddressBytes();
                        return Reply(0xA0, ip, new byte[] { 255, 0, 0, 0 }, new byte[4],
                            Encoding.ASCII.GetBytes(Identifier), Encoding.ASCII.GetBytes(started));
                    case 0x0D:
                    case 0xA6:
                        byte[] id = new byte[9];
                        Encoding.ASCII.GetBytes(Identifier, 0, Math.Min(9, Identifier.Length), id, 0);
                        return Reply(0x0D, id, new byte[] { (byte)(Large ? 0x34 : 0x00) });
                    case 0x42:
                        return Reply(0x42, Bitmap(online));
                    case 0x0E:
                        return Reply(0x0E, new byte[16]);
                    case 0x63:
                        return Reply(0x63, new byte[17]);
                    case 0x44:
                        signed.Clear();
                        return null;
                    case 0x46:
                    case 0x47:
                        return Reply(frame[1], Bitmap(signed));
                    case 0x50:
                        keys.Clear();
                        return null;
                    case 0x52:
                        int pressed = keys.Count;
                        int unpressed = online.Count(n => !keys.ContainsKey(n));
                        if (Large)
                        {
                            byte[] votes = new byte[1000];
                            foreach (var k in keys) votes[k.Key - 1] = k.Value;
                            return Reply(0x52, new byte[] { (byte)(pressed >> 8), (byte)pressed, (byte)(unpressed >> 8), (byte)unpressed }, votes);
                        }
                        byte[] vote = new byte[250];
                        foreach (var k in keys) vote[k.Key - 1] = k.Value;
                        return Reply(0x52, new byte[] { (byte)pressed, (byte)unpressed }, Bitmap(keys.Keys), vote);
                }
            }
            return null;
        }

        /// <summary>单元 n 在第 (n-1)/8 字节的第 (n-1)%8 位</summary>
        private byte[] Bitmap(IEnumerable<int> units)
        {
            byte[] bits = new byte[Large ? 125 : 32];
            foreach (int n in units.Where(n => n <= bits.Length * 8))
                bits[(n - 1) / 8] |= (byte)(1 << ((n - 1) % 8));
            return bits;
        }

        private byte[] Reply(byte function, params byte[][] parts)
        {
            byte[] head = { 0xFC, function, HostNumber };
            return UDPHelper.CRC16.CRC16.CRC16_Height(head.Concat(parts.SelectMany(p => p)).ToArray());
        }
    }
}

/*
 * Runs a UDP link to a set of devices on port 750. It binds a local socket and receives datagrams
 * on a background thread. Frames that start with 0xFC are parsed into reply objects, and each one
 * is announced through MassegeUpData with a string tag. AddOnlineUnit and DelOnlineUnit keep
 * HostList and IPEndPoints in step; these two lists decide where SendData and the frame-building
 * send methods go. A connection check uses the shared waitingConnection flag and num counter: the
 * caller clears WaitingConnection and calls Pingopen, and every timer tick sends a probe. The
 * first datagram that arrives reports Success, and once four probes go unanswered each further
 * tick reports Fail.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.Net;
using UDPHelper.CRC16;
using UDPHelper.FClass;
using System.ComponentModel;
using System.Collections.ObjectModel;
using UDPHelper.ReceiveElement;
using System.Windows.Threading;

namespace UDPHelper
{
    public class UDPClient:INotifyPropertyChanged
    {
        /// <summary>
        /// Remote endpoints that SendData sends to. AddOnlineUnit and DelOnlineUnit keep one entry
        /// per unit address, each on port 750.
        /// </summary>
        private ObservableCollection<System.Net.IPEndPoint> ipEndPoints = new ObservableCollection<System.Net.IPEndPoint>();
        /// <summary>
        /// Known units, unique by IPStr. Recv looks up a sender's host number here, and the
        /// model-specific send methods pick their targets from this list.
        /// </summary>
        private ObservableCollection<OnlineUnit> hostList = new ObservableCollection<OnlineUnit>();
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised only by the two collection setters below. Adding or removing items goes through
        /// the collections' own change notification instead.
        /// </summary>
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        /// <summary>
        /// 在线设备列表
        /// </summary>
        public ObservableCollection<System.Net.IPEndPoint> IPEndPoints
        {
            get { return ipEndPoints; }
            set 
            { 
                ipEndPoints = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IPEndPoints"));
            }
        }
        /// <summary>
        /// 扫码器列表通讯
        /// </summary>
        public ObservableCollection<OnlineUnit> HostList
        {
            get { return hostList; }
            set 
            {
                hostList = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HostList"));
            }
        }

        /// <summary>
        /// 添加设备
        /// </summary>
        /// <param name="unit"></param>
        public void AddOnlineUnit(OnlineUnit unit)
        {
            // A unit whose IPStr is already listed is ignored, so a duplicate adds nothing to
            // either list.
            if (HostList.Where(s => s.IPStr == unit.IPStr).Count() == 0)
            {
                HostList.Add(unit);
                // The endpoint uses port 750, the same remote port that every send method in this
                // class targets.
                IPEndPoints.Add(new System.Net.IPEndPoint(System.Net.IPAddress.Parse(unit.IPStr), 750));
            }
        }
        /// <summary>
        /// 移除设备
        /// </summary>
        /// <param name="unit"></param>
        public void DelOnlineUnit(OnlineUnit unit)
        {
            // Matching is by IPStr, not by reference, so any OnlineUnit with the same address
            // removes the listed one. An unknown address returns without touching IPEndPoints.
            OnlineUnit model = HostList.Where(s => s.IPStr == unit.IPStr).FirstOrDefault();
            if (model == null) return;
            int index = HostList.IndexOf(model);
            if(index != -1)
            {
                HostList.RemoveAt(index);
            }
            // The endpoint is found by comparing its address text with IPStr. This matches only
            // when IPStr is written the way IPAddress.ToString formats the parsed address.
            System.Net.IPEndPoint ip = IPEndPoints.Where(s => s.Address.ToString() == unit.IPStr).FirstOrDefault();
            if (ip == null) return;
            index = IPEndPoints.IndexOf(ip);
            if (index != -1) IPEndPoints.RemoveAt(index);
        }

        /// <summary>
        /// Number of timer probes sent since the last datagram arrived. Recv and UpdateIPEndPoint
        /// reset it to zero, and Timer_Tick reports Fail once it passes 3.
        /// </summary>
        private uint num = 0;
        public bool timerRun = true;
        /// <summary>
        /// True while idle or once a reply has been seen. False means a connection check is under
        /// way: Timer_Tick probes, and Recv takes the next datagram as the answer instead of
        /// parsing it.
        /// </summary>
        private bool waitingConnection = true;
        private System.Net.Sockets.UdpClient udpClient = null;
        public delegate void MassegeUpDataDelegate(object ob,string str);
        private bool isStart = false;
        public bool boolmassege = false;
        /// <summary>
        /// Most recent 0x0D reply parsed by DataAnalyze. Its _X byte selects which probe Timer_Tick
        /// sends; while it is null the default probe is used.
        /// </summary>
        private ReplyDL0D _rp0d = null;

        /// <summary>
        /// Starts at 2 and is decremented by one for each 0x0E or 'c' frame that DataAnalyze
        /// reaches, before that frame's length check.
        /// </summary>
        public int Oe63 = 2;

        /// <summary>
        /// ipe only seeds RemoteIpEndPoint. The socket binds to the local address ip, or, when ip
        /// is empty, to the first address resolved for this machine's host name. The receive thread
        /// starts before the timer exists, and the timer stays stopped until Pingopen.
        /// </summary>
        public UDPClient(System.Net.IPEndPoint ipe, string ip, byte hostnumber)
        {
            remoteIpEndPoint = ipe;
            IPAddress ipaddr;
            if (ip == "")
                ipaddr = Dns.Resolve(Dns.GetHostName()).AddressList[0];
            else
                ipaddr = IPAddress.Parse(ip);
            // The local port comes from PortisAvailable.AvailablePort, given the chosen address
            // and 8090.
            int port = PortisAvailable.AvailablePort(ipaddr.ToString(),8090);
            IPEndPoint iep = new IPEndPoint(ipaddr,port);
            udpClient = new System.Net.Sockets.UdpClient(iep);
            udpClient.Client.ReceiveBufferSize = int.MaxValue;
            Start();
            // DispatcherTimer raises Tick on the Dispatcher of the thread running this
            // constructor, so that thread must run a dispatcher loop for probes to be sent.
            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMilliseconds(1000);
            timer.Tick += Timer_Tick;
            num = 0;
        }
        /// <summary>
        /// 更新Ip连接对象
        /// </summary>
        /// <param name="ipe"></param>
        public void UpdateIPEndPoint(System.Net.IPEndPoint ipe)
        {
            // Resetting num gives the new endpoint a full set of four probes before Fail is
            // reported.
            remoteIpEndPoint = ipe;
            num = 0;
        }
        System.Threading.Thread td;
        System.Windows.Threading.DispatcherTimer timer;

        public void Pingopen()
        {
            // Ticks send probes only while WaitingConnection is false. Pingstop halts them and
            // also stops the repeated Fail reports.
            timer.Start();
        }

        public void Pingstop()
        {
            timer.Stop();
        }

        public uint Num
        {
            get
            {
                return num;
            }
            set
            {
                num = value;
            }
        }

        public bool WaitingConnection
        {
            get { return waitingConnection; }
            set { waitingConnection = value; }
        }

        void Timer_Tick(object sender, EventArgs e)
        {
            if (waitingConnection == false)
            {
                // Worked example with num at 0: ticks one to four raise it to 1, 2, 3 and 4, and
                // each sends a probe. The fifth tick finds 4 > 3 and raises Fail. Every later tick
                // does the same until a received datagram resets num.
                if (Num > 3)
                {
                    // The object passed is the flag itself, which is false in this branch.
                    OnMassegeUpData(waitingConnection, "Fail");
                }
                else
                {
                    Num++;
                    // The probe depends on the last 0x0D reply: 0x34 in its _X byte selects the FC
                    // A6 FF frame. Any other value, or no reply yet, selects FC 0D FF.
                    if (_rp0d != null && _rp0d._X == 0x34)
                    {
                        // CRC16_Height is applied here, and SendData then drops the last two bytes
                        // of what it gets and calls CRC16_Height again on the rest.
                        byte[] am = CRC16.CRC16.StandardStringToByte("FC A6 FF");
                        am = CRC16.CRC16.CRC16_Height(am);
                        SendData(am);
                    }
                    else
                    {
                        byte[] am = CRC16.CRC16.StandardStringToByte("FC 0D FF");
                        am = CRC16.CRC16.CRC16_Height(am);
                        SendData(am);
                    }
                }
            }
            else
            {
            }
        }

        private IPEndPoint remoteIpEndPoint = null;

        public IPEndPoint RemoteIpEndPoint
        {
            get { return remoteIpEndPoint; }
            set { remoteIpEndPoint = value; }
        }

        public bool IsStart
        {
            get { return isStart; }
            set { isStart = value; }
        }
        /// <summary>
        /// 委托消息更新
        /// 收到回复后的事件会发出通知
        /// </summary>
        public event MassegeUpDataDelegate MassegeUpData;
        /// <summary>
        /// Handlers run on the thread that raises the event. That is the receive thread for Success
        /// and for parsed replies, and the timer's dispatcher thread for Fail. The object is a bool
        /// for Success and Fail, and the reply instance for tags named after a reply type.
        /// </summary>
        public void OnMassegeUpData(object ob, string str)
        {
            if (MassegeUpData != null)
            {
                MassegeUpData(ob, str);
            }
        }
        /// <summary>
        /// 循环等待获取UDP，收到文件后开始解析
        /// </summary>
        void Recv()
        {
            // The loop ends once isStart is cleared and the blocking Receive returns or throws, or
            // when the socket-closed error returns early. Only SocketException is caught, so any
            // other exception, including one thrown by a MassegeUpData handler, is not handled in
            // this loop.
            while (isStart)  
            {
                byte[] backBytes = null;
                try
                {
                    // Receive overwrites this with the sender's endpoint. It does not restrict
                    // which senders are accepted.
                    System.Net.IPEndPoint _remoteIpEndPoint = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 750);
                    backBytes = udpClient.Receive(ref _remoteIpEndPoint);
                    // Any datagram, valid or not, counts as an answer for the probe counter.
                    num = 0;
                    if (waitingConnection == true)
                    {
                        byte b = 1;
                        // This value is passed to DataAnalyze and stored as each reply's ID. It is
                        // the HostNumber of the listed unit with the sender's address, or 1 for a
                        // sender that is not in HostList.
                        if (HostList.Any(s => s.IPStr == _remoteIpEndPoint.Address.ToString()))
                        {
                            b = HostList.Where(s => s.IPStr == _remoteIpEndPoint.Address.ToString()).First().HostNumber;
                        }
                        if (b == 3)
                        {
                            System.Console.WriteLine("123");
                        }
                        DataAnalyze(backBytes, b);
                    }
                    else
                    {
                        // While a check is running, the datagram only serves as proof of life and
                        // is not parsed. Setting the flag back to true also stops Timer_Tick from
                        // probing.
                        waitingConnection = true;
                        OnMassegeUpData(waitingConnection, "Success");
                    }
                }
                catch (SocketException ex)
                {
                    if (ex.ErrorCode == 10004) //关闭套接字时收到错误  网络取消了
                    {
                        return;
                    }
                    // 10054: Windows answers a send that nothing listened to on the next Receive;
                    // receiving goes on.
                    else if (ex.ErrorCode == 10054)
                    {
                        continue;
                    }
                    else if (backBytes != null && backBytes.Length > 0)
                    {
                        // Other socket errors are written to the console and the loop keeps
                        // receiving.
                        System.Console.WriteLine(ex.Message + "\r\n" + CRC16.CRC16.BytesTostring(backBytes));
                    }
                    else
                    {
                        System.Console.WriteLine(ex.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// 启动服务
        /// </summary>
        public void Start()
        {
            // Calling Start while running does nothing. A receive thread is created at most once
            // per instance, so after IsStart is cleared a later Start sets the flag but starts no
            // new thread.
            if (isStart)
            {
                return;
            }
            isStart = true;
            if(td!=null)
            {
                return;
            }
            td = new Thread(Recv);
            // The thread is a background thread, so the blocking Receive does not keep the process
            // alive when the application exits.
            td.IsBackground = true;
            td.Start();
        }
        /// <summary>
        /// 关闭服务
        /// </summary>
        public void Close()
        {
            td.Abort();
            // Closing the socket makes a pending Receive throw a SocketException. Recv returns
            // when that exception carries code 10004.
            udpClient.Close();
        }
        /// <summary>
        /// 数据包处理
        /// </summary>
        /// <param name="bytes"></param>
        void DataAnalyze(byte[] bytes, byte id)
        {
            // Scans for 0xFC (252) as a frame start; the next byte is the command. A case that
            // parses moves i past the bytes it read, so the loop's i++ resumes the search just
            // after them. A case that fails its length check leaves i on the command byte.
            for (int i = 0; i < bytes.Length; i++)
            {
                if (bytes[i] == 252)
                {
                    i++;
                    if (i >= bytes.Length) return;
                    // Datagrams longer than four bytes must pass a CRC check over the whole array,
                    // re-run for every 0xFC found, and one failure drops the rest of the datagram.
                    // Datagrams of four bytes or fewer are parsed without a check.
                    if (bytes.Length > 4)
                    {
                        if (!CRC16.CRC16.IsTrueCRC16(bytes)) return;
                    }

                    System.Console.WriteLine((int)bytes[i]);
                    int len;
                    // Command bytes with no matching case are skipped, and the scan goes on.
                    switch (bytes[i])
                    {        
                        case 0x0d:
                            len = FClass.DataLength.ReplyDL0D;
                            // 11 bytes must follow the command: the host number, nine
                            // identification bytes and _X (1 + 9 + 1).
                            if (i + len > bytes.Length || !HasBytes(bytes, i + 1, 11))
                            {
                                break;
                            }
                            // Steps from the command byte to the host number. Each field read then
                            // post-increments i.
                            i++;
                            ReplyDL0D rp0d = new ReplyDL0D();
                            rp0d.ID = id;
                            rp0d.HostNumber = bytes[i++];
                            rp0d.Identification[0] = bytes[i++];
                            rp0d.Identification[1] = bytes[i++];
                            rp0d.Identification[2] = bytes[i++];
                            rp0d.Identification[3] = bytes[i++];
                            rp0d.Identification[4] = bytes[i++];
                            rp0d.Identification[5] = bytes[i++];
                            rp0d.Identification[6] = bytes[i++];
                            rp0d.Identification[7] = bytes[i++];
                            rp0d.Identification[8] = bytes[i++];

                            rp0d._X = bytes[i++];
                            // Kept so that Timer_Tick can choose its probe from _X.
                            this._rp0d = rp0d;
                            OnMassegeUpData(rp0d, "ReplyDL0D");
                            break;
                        case 0x0e:
                            // Counted before the length check, so a short 0x0E frame still lowers
                            // Oe63.
                            Oe63--;
                            len = FClass.DataLength.ReplyDL0E;
                            // DataLength.ReplyDL0E counts the host number plus the data. So len
                            // bytes follow the command, and len - 1 of them fill DataBytes, which
                            // matches the array size in ReplyDL0E.
                            if (i + len > bytes.Length || !HasBytes(bytes, i + 1, len))
                            {
                                break;
                            }
                            i++;
                            ReplyDL0E rp0e = new ReplyDL0E();
                            rp0e.ID = id;
                            rp0e.HostNumber = bytes[i++];
                            for (int k = 0; k < len - 1; k++)
                            {
                                rp0e.DataBytes[k] = bytes[i++];
                            }
                            OnMassegeUpData(rp0e, "ReplyDL0E");
                            break;
                        case (byte)'c'://ReplyDL63
                            // Same layout as 0x0E: a host number, then DataLength.ReplyDL63 - 1
                            // bytes into DataBytes. Oe63 is lowered before the length check.
                            Oe63--;
                            len = FClass.DataLength.ReplyDL63;
                            if (i + len > bytes.Length || !HasBytes(bytes, i + 1, len))
                            {
                                break;
                            }
                            i++;
                            ReplyDL63 rp63 = new ReplyDL63();
                            rp63.ID = id;
                            rp63.HostNumber = bytes[i++];
                            for (int k = 0; k < len - 1; k++)
                            {
                                rp63.DataBytes[k] = bytes[i++];
                            }
                            OnMassegeUpData(rp63, "ReplyDL63");
                            break;
                        case 0xA1://ReplyDLA1
                            // Same layout again: a host number, then DataLength.ReplyDLA1 - 1 data
                            // bytes.
                            len = FClass.DataLength.ReplyDLA1;
                            if (i + len > bytes.Length || !HasBytes(bytes, i + 1, len))
                            {
                                break;
                            }
                            i++;
                            ReplyDLA1 rpa1 = new ReplyDLA1();
                            rpa1.ID = id;
                            rpa1.HostNumber = bytes[i++];
                            for (int k = 0; k < len - 1; k++)
                            {
                                rpa1.DataBytes[k] = bytes[i++];
                            }
                            OnMassegeUpData(rpa1, "ReplyDLA1");
                            break;
                        case 0x41://[65]：
                            len = FClass.DataLength.ReplyDL41;
                            // Only the host number is required up front. The size of the data
                            // block is chosen from the total datagram length below.
                            if (i + len > bytes.Length || !HasBytes(bytes, i + 1, 1))
                            {
                                break;
                            }
                            i++;
                            ReplyDL41 rpdl41 = new ReplyDL41();
                            rpdl41.ID = id;
                            rpdl41.HostNumber = bytes[i++];
                            // A datagram of exactly 130 bytes carries the 125-byte block, and
                            // Used_125 becomes 1. With 0xFC at index 0, the host number is at 2
                            // and the block at 3 to 127, leaving two bytes. Shorter datagrams
                            // carry 32 bytes, and Used_125 becomes 0. Longer ones fill neither
                            // block, yet the event is still raised with only HostNumber set.
                            if (bytes.Length == 130)
                            {
                                // A failed inner check breaks out of the switch, so no event is
                                // raised for this frame.
                                if (!HasBytes(bytes, i, 125)) break;
                                rpdl41.Used_125 = 1;
                                for (int k = 0; k < 125; k++)
                                {
                                    rpdl41.Data_125[k] = bytes[i++];
                                }
                            }
                            else if (bytes.Length < 130)
                            {
                                if (!HasBytes(bytes, i, 32)) break;
                                rpdl41.Used_125 = 0;
                                for (int k = 0; k < 32; k++)
                                {
                                    rpdl41.Data[k] = bytes[i++];
                                }
                            }
                            OnMassegeUpData(rpdl41, "ReplyDL41");
                            break;
                        case 0x42://[66]：ReplyDL42
                            len = FClass.DataLength.ReplyDL42;
                            if (i + len > bytes.Length || !HasBytes(bytes, i + 1, 1))
                            {
                                break;
                            }
                            i++;
                            ReplyDL42 rpdl42 = new ReplyDL42();
                            rpdl42.ID = id;
                            rpdl42.HostNumber = bytes[i++];
                            // Same length rule as 0x41: exactly 130 bytes fills the 125-byte
                            // Data_125, and under 130 fills the 32-byte Data.
                            if (bytes.Length == 130)
                            {
                                if (!HasBytes(bytes, i, 125)) break;
                                rpdl42.Used_125 = 1;
                                for (int k = 0; k < 125; k++)
                                {
                                    rpdl42.Data_125[k] = bytes[i++];
                                }
                            }
                            else if (bytes.Length < 130)
                            {
                                if (!HasBytes(bytes, i, 32)) break;
                                rpdl42.Used_125 = 0;
                                for (int k = 0; k < 32; k++)
                                {
                                    rpdl42.Data[k] = bytes[i++];
                                }
                            }
                            OnMassegeUpData(rpdl42, "ReplyDL42");
                            break;
                        case 0x46://[70]：
                        case 0x47://[71]：
                            // 0x46 and 0x47 both produce a ReplyDL47 with the same tag, and the
                            // command byte is not copied into it here.
                            len = FClass.DataLength.ReplyDL47;
                            if (i + len > bytes.Length || !HasBytes(bytes, i + 1, 1))
                            {
                                break;
                            }
                            i++;
                            ReplyDL47 rpdl47 = new ReplyDL47();
                            rpdl47.ID = id;
                            rpdl47.HostNumber = bytes[i++];
                            if (bytes.Length == 130)
                            {
                                if (!HasBytes(bytes, i, 125)) break;
                                rpdl47.Used_125 = 1;
                                for (int k = 0; k < 125; k++)
                                {
                                    rpdl47.Data_125[k] = bytes[i++];
                                }
                            }
                            else if (bytes.Length < 130)
                            {
                                if (!HasBytes(bytes, i, 32)) break;
                                rpdl47.Used_125 = 0;
                                for (int k = 0; k < 32; k++)
                                {
                                    // In this case the 32-byte form goes into _CheckData rather
                                    // than Data.
                                    rpdl47._CheckData[k] = bytes[i++];
                                }
                            }
                            OnMassegeUpData(rpdl47, "ReplyDL47");
                            break;
                        case 0x50:
                            len = FClass.DataLength.ReplyDL50;
                            // 285 bytes must follow the command: host number, NumberKeystrokes,
                            // NumberUnpressedkeys, 32 KeyData bytes and 250 VoteData bytes (1 + 1
                            // + 1 + 32 + 250).
                            if (i + len > bytes.Length || !HasBytes(bytes, i + 1, 285))
                            {
                                break;
                            }
                            i++;
                            ReplyDL50 rp50 = new ReplyDL50();
                            rp50.ID = id;
                            rp50.HostNumber = bytes[i++];
                            rp50.NumberKeystrokes = bytes[i++];
                            rp50.NumberUnpressedkeys = bytes[i++];
                            for (int j = 0; j < 32; j++)
                            {
                                rp50.KeyData[j] = bytes[i++];
                            }
                            for (int j = 0; j < 250; j++)
                            {
                                rp50.VoteData[j] = bytes[i++];
                            }
                            OnMassegeUpData(rp50, "ReplyDL50");
                            break;
                        case 0x52://[82]：下载表决数据回复帧
                            len = FClass.DataLength.ReplyDL52;
                            if (i + len > bytes.Length || !HasBytes(bytes, i + 1, 1))
                            {
                                break;
                            }
                            i++;                            
                            ReplyDL52 rp52 = new ReplyDL52();
                            rp52.ID = id;
                            rp52.HostNumber = bytes[i++];
                            // A 1009-byte datagram is the long form, and its fields are read from
                            // fixed positions counted from the start of the array, not from i.
                            // Datagrams longer than 1009 bytes get only HostNumber set.
                            if (bytes.Length == 1009)
                            {
                                rp52.Used_125 = 1;
                                byte[] btylong = new byte[4];
                                btylong[2] = 0;
                                btylong[3] = 0;
                                // Each count is two bytes, high byte first. bytes[3] lands in
                                // btylong[1] and bytes[4] in btylong[0], so on a little-endian
                                // machine 0x01, 0x2C gives 256 + 44 = 300.
                                btylong[1] = bytes[3];
                                btylong[0] = bytes[4];
                                rp52.LNumberKeystrokes = BitConverter.ToInt32(btylong, 0);

                                btylong[1] = bytes[5];
                                btylong[0] = bytes[6];
                                rp52.LNumberUnpressedkeys = BitConverter.ToInt32(btylong, 0);
                                // The vote data takes indexes 7 to 1006. The 1009-byte length
                                // guarantees these exist, so no HasBytes check is made here.
                                i = 7;
                                for (int k = 0; k < 1000; k++)
                                {
                                    rp52.VoteData_1000[k] = bytes[i++];
                                }
                            }
                            else if (bytes.Length < 1009)
                            {
                                // The short form needs 284 bytes after the host number: the two
                                // counts, 32 KeyData bytes and 250 VoteData bytes (2 + 32 + 250).
                                if (!HasBytes(bytes, i, 284)) break;
                                rp52.NumberKeystrokes = bytes[i++];
                                rp52.NumberUnpressedkeys = bytes[i++];
                                rp52.Used_125 = 0;
                                for (int j = 0; j < 32; j++)
                                {
                                    rp52.KeyData[j] = bytes[i++];
                                }
                                for (int j = 0; j < 250; j++)
                                {
                                    rp52.VoteData[j] = bytes[i++];
                                }
                            }
                            OnMassegeUpData(rp52, "ReplyDL52");//[82]：下载表决数据
                            break;
                        case 0x1b://rpdl1b：扫码器回复主机查询状态
                            len = FClass.DataLength.ReplyDL1B;
                            // Only the host number follows the command.
                            if (i + len > bytes.Length || !HasBytes(bytes, i + 1, 1))
                            {
                                break;
                            }
                            i++;
                            ReplyDL1B rpdl1b = new ReplyDL1B();
                            rpdl1b.ID = id;
                            rpdl1b.HostNumber = bytes[i++];//扫码器号
                            OnMassegeUpData(rpdl1b, "ReplyDL1B");
                            break;
                        case 0x7b://ReplyDL7B
                            len = FClass.DataLength.ReplyDL7B;
                            // Five bytes must follow the command: the host number and four NetMask
                            // bytes. The 0x7C case below reads four Gateway bytes the same way.
                            if (i + len > bytes.Length || !HasBytes(bytes, i + 1, 5))
                            {
                                break;
                            }
                            i++;
                            ReplyDL7B rpdl7b = new ReplyDL7B();
                            rpdl7b.ID = id;
                            rpdl7b.HostNumber = bytes[i++];
                            for (int k = 0; k < 4; k++)
                            {
                                rpdl7b.NetMask[k] = bytes[i++];
                            }
                            OnMassegeUpData(rpdl7b, "ReplyDL7B");
                            break;
                        case 0x7c://ReplyDL7C
                            len = FClass.DataLength.ReplyDL7C;
                            if (i + len > bytes.Length || !HasBytes(bytes, i + 1, 5))
                            {
                                break;
                            }
                            i++;
                            ReplyDL7C rpdl7c = new ReplyDL7C();
                            rpdl7c.ID = id;
                            rpdl7c.HostNumber = bytes[i++];
                            for (int k = 0; k < 4; k++)
                            {
                                rpdl7c.Gateway[k] = bytes[i++];
                            }
                            OnMassegeUpData(rpdl7c, "ReplyDL7C");
                            break;
                    }
                    
                }
            }
        }
        /// <summary>
        /// True when count bytes starting at start lie inside the array. For example, start 3 and
        /// count 125 on a 130-byte array end at 128, which is within 130. A negative start or count
        /// gives false.
        /// </summary>
        private static bool HasBytes(byte[] bytes, int start, int count)
        {
            return start >= 0 && count >= 0 && start + count <= bytes.Length;
        }
        /// <summary>
        /// 发送数据,扫码器受控制
        /// </summary>
        /// <param name="bytes"></param>
        public void SendData(byte[] bytes)
        {
            // Rebuilds the frame before sending. The last two input bytes are dropped, byte 2 is
            // set to 0xFF, and CRC16_Height is applied to the rest, so the input needs at least
            // five bytes. The frame goes to every entry in IPEndPoints, not HostList.
            if (udpClient == null) return;
            byte[] recvbytes = new byte[bytes.Length - 2];
            Array.Copy(bytes, 0, recvbytes, 0, bytes.Length - 2);
            recvbytes[2] = 0xFF;
            byte[] sendbytes = CRC16.CRC16.CRC16_Height(recvbytes);
            foreach(var ip in IPEndPoints)
            {
                udpClient.Send(sendbytes, sendbytes.Length, ip);
            }
        }
        /// <summary>
        /// 是否是EG9200无线组网(在线设备数量大于1，且有一个是EG9200)
        /// </summary>
        public bool IsEG9200jilian()
        {
            // True only when more than one unit is listed and at least one of them reports the
            // model string tested below. A single matching unit on its own gives false.
            bool IsEG9200 = false;
            foreach(OnlineUnit s in HostList)
            {
                if (s.ProductIdentificationToString().Contains("EG9200"))
                {
                    IsEG9200 = true;
                }
            }
            if (HostList.Count > 1 && IsEG9200)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 发送数据,扫码器受控制
        /// </summary>
        /// <param name="bytes"></param>
        public void SendVote(byte[] bytes)
        {
            // Unlike SendData, the bytes go out exactly as given, with no checksum rebuilt. They
            // go only to units whose identification contains either model string.
            if (udpClient == null) return;
            foreach (OnlineUnit s in HostList)
            {
                if (s.ProductIdentificationToString().Contains("EG9300") ||
                    s.ProductIdentificationToString().Contains("EG6630"))
                {
                    udpClient.Send(bytes, bytes.Length, new IPEndPoint(IPAddress.Parse(s.IPStr), 750));
                }
            }
        }
        /// <summary>
        /// 发送数据,扫码器受控制
        /// </summary>
        /// <param name="bytes"></param>
        public void SendTitleStr(byte _type, string str)
        {
            if (udpClient == null) return;
            // The two model checks are independent, not else-if, so a unit whose identification
            // matches both gets both frames.
            foreach (OnlineUnit s in HostList)
            {
                if (s.ProductIdentificationToString().Contains("EG9300") ||
                    s.ProductIdentificationToString().Contains("EG6630"))
                {
                    // The long form has 205 bytes before the checksum: FC 86 FF, the type, the
                    // length 200, and then 200 text bytes at indexes 5 to 204.
                    byte[] recvbytes = new byte[205];
                    recvbytes[0] = 0xFC;
                    recvbytes[1] = 0x86;
                    recvbytes[2] = 0xFF;
                    recvbytes[3] = _type;
                    recvbytes[4] = 200;
                    string _str = str;
                    // Array.Copy needs GetBytes to return at least 200 bytes, or it throws.
                    byte[] teams = NameCheckHelper.GetBytes(_str, 200);
                    Array.Copy(teams, 0, recvbytes, 5, 200);
                    byte[] sendbytes = CRC16.CRC16.CRC16_Height(recvbytes);

                    udpClient.Send(sendbytes, sendbytes.Length, new IPEndPoint(IPAddress.Parse(s.IPStr), 750));
                }

                if (s.ProductIdentificationToString().Contains("EG9200"))
                {
                    // The short form has 101 bytes: byte 4 stays 0, 95 text bytes fill indexes 5
                    // to 99, and byte 100 stays 0.
                    byte[] recvbytes = new byte[101];
                    recvbytes[0] = 0xFC;
                    recvbytes[1] = 0x86;
                    recvbytes[2] = 0xFF;
                    recvbytes[3] = _type;
                    string _str = str;
                    byte[] teams = NameCheckHelper.GetBytes(_str, 95);
                    Array.Copy(teams, 0, recvbytes, 5, 95);
                    byte[] sendbytes = CRC16.CRC16.CRC16_Height(recvbytes);

                    udpClient.Send(sendbytes, sendbytes.Length, new IPEndPoint(IPAddress.Parse(s.IPStr), 750));
                }
            }
        }

        /// <summary>
        /// 添加数据到控制器
        /// </summary>
        /// <param name="bytes"></param>
        public void SendDownLoadData(byte _type, string[] names)
        {
            // _type sets how many names are packed. Types 0 and 5 send names[0] as a title through
            // SendTitleStr, 1 and 2 pack three names, and 3 and 4 pack five. Any other value sends
            // nothing, and names must hold at least as many entries as are packed.
            switch (_type)
            {
                case 0:
                    SendTitleStr(0, names[0]);
                    break;
                case 1:
                case 2:
                    // This returns instead of breaking, so with no socket the whole method ends.
                    if (udpClient == null) return;
                    foreach (OnlineUnit s in HostList)
                    {
                        if (s.ProductIdentificationToString().Contains("EG9300") ||
                    s.ProductIdentificationToString().Contains("EG6630"))
                        {
                            byte[] recvbytes = new byte[205];
                            recvbytes[0] = 0xFC;
                            recvbytes[1] = 0x86;
                            recvbytes[2] = 0xFF;
                            recvbytes[3] = _type;
                            recvbytes[4] = 200;
                            byte[] teams;
                            // Three 20-byte fields sit at 5, 25 and 45. Bytes 65 to 204 stay zero,
                            // though byte 4 still says 200.
                            teams = NameCheckHelper.GetBytes(names[0], 20);
                            Array.Copy(teams, 0, recvbytes, 5, 20);
                            teams = NameCheckHelper.GetBytes(names[1], 20);
                            Array.Copy(teams, 0, recvbytes, 25, 20);
                            teams = NameCheckHelper.GetBytes(names[2], 20);
                            Array.Copy(teams, 0, recvbytes, 45, 20);
                            byte[] sendbytes = CRC16.CRC16.CRC16_Height(recvbytes);
                            udpClient.Send(sendbytes, sendbytes.Length, new IPEndPoint(IPAddress.Parse(s.IPStr), 750));
                        }

                        if (s.ProductIdentificationToString().Contains("EG9200"))
                        {
                            byte[] recvbytes = new byte[101];
                            recvbytes[0] = 0xFC;
                            recvbytes[1] = 0x86;
                            recvbytes[2] = 0xFF;
                            recvbytes[4] = 0x00;
                            recvbytes[3] = _type;
                            // The short form packs 12-byte fields at 5, 17 and 29, with byte 4 set
                            // to 0.
                            int ix = 5;
                            string _str = "";
                            byte[] teams = null;
                            _str = names[0];
                            teams = NameCheckHelper.GetBytes(_str, 12);
                            Array.Copy(teams, 0, recvbytes, ix, 12); ix += 12;
                            _str = names[1];
                            teams = NameCheckHelper.GetBytes(_str, 12);
                            Array.Copy(teams, 0, recvbytes, ix, 12); ix += 12;
                            _str = names[2];
                            teams = NameCheckHelper.GetBytes(_str, 12);
                            Array.Copy(teams, 0, recvbytes, ix, 12); ix += 12;
                            byte[] sendbytes = CRC16.CRC16.CRC16_Height(recvbytes);

                            udpClient.Send(sendbytes, sendbytes.Length, new IPEndPoint(IPAddress.Parse(s.IPStr), 750));
                        }
                    }
                    break;

                case 3:
                case 4:
                    if (udpClient == null) return;
                    foreach (OnlineUnit s in HostList)
                    {
                        if (s.ProductIdentificationToString().Contains("EG9300") ||
                    s.ProductIdentificationToString().Contains("EG6630"))
                        {
                            byte[] recvbytes = new byte[205];
                            recvbytes[0] = 0xFC;
                            recvbytes[1] = 0x86;
                            recvbytes[2] = 0xFF;
                            recvbytes[3] = _type;
                            recvbytes[4] = 200;
                            byte[] teams;
                            // Five 20-byte fields sit at 5, 25, 45, 65 and 85, ending at index
                            // 104.
                            teams = NameCheckHelper.GetBytes(names[0], 20);
                            Array.Copy(teams, 0, recvbytes, 5, 20);
                            teams = NameCheckHelper.GetBytes(names[1], 20);
                            Array.Copy(teams, 0, recvbytes, 25, 20);
                            teams = NameCheckHelper.GetBytes(names[2], 20);
                            Array.Copy(teams, 0, recvbytes, 45, 20);
                            teams = NameCheckHelper.GetBytes(names[3], 20);
                            Array.Copy(teams, 0, recvbytes, 65, 20);
                            teams = NameCheckHelper.GetBytes(names[4], 20);
                            Array.Copy(teams, 0, recvbytes, 85, 20);
                            byte[] sendbytes = CRC16.CRC16.CRC16_Height(recvbytes);

                            udpClient.Send(sendbytes, sendbytes.Length, new IPEndPoint(IPAddress.Parse(s.IPStr), 750));
                        }
                        if (s.ProductIdentificationToString().Contains("EG9200"))
                        {
                            byte[] recvbytes = new byte[101];
                            recvbytes[0] = 0xFC;
                            recvbytes[1] = 0x86;
                            recvbytes[2] = 0xFF;
                            recvbytes[4] = 0x00;
                            recvbytes[3] = _type;
                            // Five 12-byte fields sit at 5, 17, 29, 41 and 53, ending at index 64
                            // of the 101-byte frame.
                            int ix = 5;
                            string _str = "";
                            byte[] teams = null;
                            _str = names[0];
                            teams = NameCheckHelper.GetBytes(_str, 12);
                            Array.Copy(teams, 0, recvbytes, ix, 12); ix += 12;
                            _str = names[1];
                            teams = NameCheckHelper.GetBytes(_str, 12);
                            Array.Copy(teams, 0, recvbytes, ix, 12); ix += 12;
                            _str = names[2];
                            teams = NameCheckHelper.GetBytes(_str, 12);
                            Array.Copy(teams, 0, recvbytes, ix, 12); ix += 12;
                            _str = names[3];
                            teams = NameCheckHelper.GetBytes(_str, 12);
                            Array.Copy(teams, 0, recvbytes, ix, 12); ix += 12;
                            _str = names[4];
                            teams = NameCheckHelper.GetBytes(_str, 12);
                            Array.Copy(teams, 0, recvbytes, ix, 12); ix += 12;
                            byte[] sendbytes = CRC16.CRC16.CRC16_Height(recvbytes);
                            udpClient.Send(sendbytes, sendbytes.Length, new IPEndPoint(IPAddress.Parse(s.IPStr), 750));
                        }
                    }
                    break;

                case 5:
                    SendTitleStr(5, names[0]);
                    break;
            }
        }

        /// <summary>
        /// 设置得分
        /// 0x49按裁判的意图设置显示的本次得分 
        /// </summary>
        /// <param name="scores"></param>
        public void SendScoreSet(byte[] scores)
        {
            if (udpClient == null) return;
            foreach (OnlineUnit s in HostList)
            {
                if (s.ProductIdentificationToString().Contains("EG9300") ||
                    s.ProductIdentificationToString().Contains("EG6630"))
                {
                    // Eight bytes before the checksum: FC 49 FF, then scores[0] to scores[4].
                    // scores therefore needs at least five entries, and any extra entries are
                    // ignored.
                    byte[] recvbytes = new byte[2 + 1 + 5];
                    recvbytes[0] = 0xFC;
                    recvbytes[1] = 0x49;
                    recvbytes[2] = 0xFF;
                    recvbytes[3] = scores[0];
                    recvbytes[4] = scores[1];
                    recvbytes[5] = scores[2];
                    recvbytes[6] = scores[3];
                    recvbytes[7] = scores[4];
                    byte[] sendbytes = CRC16.CRC16.CRC16_Height(recvbytes);
                    udpClient.Send(sendbytes, sendbytes.Length, new IPEndPoint(IPAddress.Parse(s.IPStr), 750));
                }
            }
        }
        /// <summary>
        /// 发送数据到指定IP
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="bytes"></param>
        public void SendDataToIPEndPoint(string ip, byte[] bytes)
        {
            // Sends the bytes unchanged, with no checksum rebuilt, to port 750 of ip, whether or
            // not ip is in HostList. ip must be a literal address for IPAddress.Parse.
            IPEndPoint iep = new IPEndPoint(IPAddress.Parse(ip), 750);
            udpClient.Send(bytes, bytes.Length,iep);
        }
    }
}

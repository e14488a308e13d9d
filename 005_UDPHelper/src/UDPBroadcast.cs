/*
 * Finds devices on the local network over UDP. The constructor, or Init, binds receiveUdpClient to
 * a local address taken from the UDPLocalIP setting, a selection dialog, the only physical network
 * card, or the host's first DNS address. The port comes from PortisAvailable with 8090 as its
 * argument. Start sets isStart, runs Recv on a background thread, and then sends a fixed discovery
 * frame to port 750. Recv hands each datagram to DataAnalyze, which turns 0xFC 0xA0 replies into
 * OnlineUnit entries in onlineUnits and HostList and raises OnlineDeviceUpdates. Close clears
 * isStart, aborts the thread and closes the socket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UDPHelper.FClass;
using System.Threading;
using UDPHelper.CRC16;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.ObjectModel;
using UDPHelper.Windows;
using System.Windows.Threading;
using System.Configuration;

namespace UDPHelper
{
    /// <summary>
    /// UDP广播工具
    /// </summary>
    public class UDPBroadcast : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string s)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(s));
        }

        /// <summary>
        /// 获取和设置在UI设备列表
        /// </summary>
        public ObservableCollection<OnlineUnit> HostList
        {
            get { return hostList; }
            set
            {
                hostList = value;
                // Only replacing the whole collection raises PropertyChanged here. Items added
                // later are reported through the collection's own change events.
                OnPropertyChanged("HostList");
            }
        }
        /// <summary>
        /// 获取和设置在列表设备
        /// </summary>
        public List<OnlineUnit> OnlineUnits
        {
            get { return onlineUnits; }
            set { onlineUnits = value; }
        }

        /// <summary>
        /// 是否开始
        /// </summary>
        public bool IsStart
        {
            get { return isStart; }
            set { isStart = value; }
        }
        /// <summary>
        /// 返回UI列表集合
        /// </summary>
        private ObservableCollection<OnlineUnit> hostList = new ObservableCollection<OnlineUnit>();
        /// <summary>
        /// Holds each unit found since the last BroadcastInformation call, and DataAnalyze checks
        /// it for duplicate IPs before adding one.
        /// </summary>
        private List<OnlineUnit> onlineUnits = new List<OnlineUnit>();

        /// <summary>
        /// Read by Recv's loop on the receive thread and written by Start and Close.
        /// </summary>
        private bool isStart = false;
        /// <summary>
        /// UDP线程
        /// </summary>
        private Thread td;
        /// <summary>
        /// The same client sends the discovery frame and receives the replies, so devices answer to
        /// its bound port.
        /// </summary>
        private UdpClient receiveUdpClient;

        /// <summary>
        /// 数据更新委托
        /// </summary>
        public delegate void MassegeUpDataDelegate();
        /// <summary>
        /// 数据更新处理事件
        /// </summary>
        public event MassegeUpDataDelegate MassegeUpData;
        /// <summary>
        /// 数据更新触发函数
        /// </summary>
        public void OnMassegeUpData()
        {
            if (MassegeUpData != null)
            {
                MassegeUpData();
            }
        }

        /// <summary>
        /// 在线设备状态更新委托
        /// </summary>
        /// <param name="onlineunits"></param>
        public delegate void OnlineDeviceUpdate(List<OnlineUnit> onlineunits);
        /// <summary>
        /// 在线设备状态更新处理事件
        /// </summary>
        public event OnlineDeviceUpdate OnlineDeviceUpdates;
        /// <summary>
        /// 在线设备状态更新触发事件
        /// </summary>
        public void ActivateOnlineDeviceUpdates()
        {
            if (OnlineDeviceUpdates != null)
            {
                // Subscribers get the onlineUnits list itself rather than a copy.
                OnlineDeviceUpdates(OnlineUnits);
            }
        }

        /// <summary>
        /// 使用的IP地址
        /// </summary>
        public string UseIP { get; set; }

        /// <summary>
        /// 程序配置(app.config appSettings)：UDPLocalIP 为绑定的本机地址，UDPBroadcastIP 为搜寻帧发往的地址；
        /// 未设置时按网卡选择地址并发往255.255.255.255
        /// </summary>
        private static readonly string LocalIP = ConfigurationManager.AppSettings["UDPLocalIP"];
        private static readonly string BroadcastIP = ConfigurationManager.AppSettings["UDPBroadcastIP"];

        /// <summary>
        /// 构造函数
        /// </summary>
        public UDPBroadcast()
        {
            // Addresses are tried in this order: the UDPLocalIP setting, then a dialog when
            // several physical cards exist, then the only card, and last the first address the
            // host name resolves to.
            List<string> Ips = NetworkHelper.GetPhysicsNetworkCardIP();
            if (!string.IsNullOrEmpty(LocalIP))
            {
                SetIP(LocalIP);
            }
            else if (Ips.Count > 1)
            {
                IPSelect iPSelect = new IPSelect();
                iPSelect.IPs = Ips;
                iPSelect.BringToFront();
                iPSelect.ShowDialog();
                // An empty address from the dialog goes to SetIP's DNS fallback.
                SetIP(iPSelect.IPAddress);
            }
            else if (Ips.Count == 1)
            {
                int Port = PortisAvailable.AvailablePort(8090);
                UseIP = Ips[0];
                IPAddress broadcastAddress = IPAddress.Parse(UseIP);
                IPEndPoint iPEnd = new IPEndPoint(broadcastAddress, Port);
                receiveUdpClient = new UdpClient(iPEnd);
            }
            else
            {
                int Port = PortisAvailable.AvailablePort(8090);
                IPAddress broadcastAddress = Dns.Resolve(Dns.GetHostName()).AddressList[0];
                UseIP = broadcastAddress.ToString();
                IPEndPoint iPEnd = new IPEndPoint(broadcastAddress, Port);
                receiveUdpClient = new UdpClient(iPEnd);
            }

        }

        private void SetIP(string ip)
        {
            // An empty ip takes the same DNS fallback as the constructor, which picks the first
            // resolved address and an available port.
            if (ip != "")
            {
                UseIP = ip;
                int Port = 8090;
                try
                {
                    Port = PortisAvailable.AvailablePort(ip, 8090);
                }
                catch (SocketException ex)
                {
                    // Winsock error 10049 means the address is not assigned to this machine. The
                    // user picks again, and SetIP recurses with the new choice; the return stops
                    // this call from binding too. Other socket errors are swallowed, and Port
                    // stays 8090.
                    if (ex.ErrorCode == 10049)
                    {
                        System.Windows.Forms.MessageBox.Show("该IP地址不可用，请重新选择！");
                        List<string> Ips = NetworkHelper.GetPhysicsNetworkCardIP();
                        IPSelect iPSelect = new IPSelect();
                        iPSelect.IPs = Ips;
                        iPSelect.BringToFront();
                        iPSelect.ShowDialog();
                        SetIP(iPSelect.IPAddress);
                        return;
                    }
                }
                // Reached after a successful port check or a swallowed error other than 10049.
                receiveUdpClient = PortisAvailable.NewUdpClient(ip, Port);
            }
            else
            {
                int Port = PortisAvailable.AvailablePort(8090);
                IPAddress broadcastAddress = Dns.Resolve(Dns.GetHostName()).AddressList[0];
                UseIP = broadcastAddress.ToString();
                IPEndPoint iPEnd = new IPEndPoint(broadcastAddress, Port);
                receiveUdpClient = new UdpClient(iPEnd);
            }
        }

        /// <summary>
        /// 浏览广播信息，并将在线设备列表更新
        /// </summary>
        public void BroadcastInformation()
        {

            // Both lists are replaced, so each search starts empty and devices found earlier are
            // reported again. Setting HostList also raises PropertyChanged.
            onlineUnits = new List<OnlineUnit>(); ;
            HostList = new ObservableCollection<OnlineUnit>();
            // A fixed frame written as space-separated hex. It begins with FC A0, the same two
            // bytes DataAnalyze looks for in replies.
            byte[] widebytes = CRC16.CRC16.StandardStringToByte("FC A0 FF C0 A8 01 33 FF FF FF 00 C0 A8 01 02 1B 02");
            // Sent to the limited broadcast address (or the UDPBroadcastIP setting) on port 750 from
            // the bound client, so replies arrive on this client's port.
            receiveUdpClient.Send(widebytes, widebytes.Length, new IPEndPoint(IPAddress.Parse(string.IsNullOrEmpty(BroadcastIP) ? "255.255.255.255" : BroadcastIP), 750));
        }

        /// <summary>
        /// 解析广播返回的信息
        /// </summary>
        /// <param name="bytes"></param>
        private void DataAnalyze(byte[] bytes)
        {

            // Scans for a 0xFC start byte followed by a type byte. Only type 0xA0 is handled;
            // other types are passed over, and scanning resumes after them.
            for (int i = 0; i < bytes.Length; i++)
            {
                if (bytes[i] == (byte)0xfc)
                {
                    if (++i < bytes.Length)
                    {
                        int dataLength;
                        switch (bytes[i])
                        {
                            case (byte)0xa0://广播帧
                                dataLength = DataLength.ReplyDLA0;
                                // The frame is skipped when fewer than DataLength.ReplyDLA0 bytes
                                // remain from the type byte onward.
                                if (i + dataLength > bytes.Length)
                                    break;
                                OnlineUnit node = new OnlineUnit();
                                // Init receives the whole buffer, not the offset where the header
                                // was found.
                                node.Init(bytes);
                                bool ShowHost = false;
                                foreach (OnlineUnit online in onlineUnits)
                                {
                                    // Devices are matched by IP string only. A repeat reply from a
                                    // known IP is not added again, but the update event below
                                    // still fires.
                                    if (online.IPToString() == node.IPToString())
                                    {
                                        ShowHost = true;
                                        break;
                                    }
                                }
                                if (!ShowHost)
                                {
                                    onlineUnits.Add(node);
                                    node.IPStr = node.IPToString();
                                    HostList.Add(node);
                                }

                                // Raised on the receive thread for every 0xA0 frame that passes
                                // the length check.
                                ActivateOnlineDeviceUpdates();
                                break;
                        }
                    }
                    else
                        break;
                }
            }
        }
        /// <summary>
        /// 接受程序
        /// </summary>
        private void Recv()
        {
            // Receive overwrites this with each sender's endpoint, so the initial value only
            // supplies a variable to pass by reference.
            IPEndPoint broadcastAddress = new IPEndPoint(IPAddress.Any, 750);
            while (isStart)
            {
                try
                {
                    // Available is read before the blocking Receive and used only in the console
                    // log line.
                    int recvBffAvil = receiveUdpClient.Available;
                    // Blocks until a datagram arrives. isStart is only checked between datagrams,
                    // so stopping depends on the socket being closed.
                    byte[] recvBuff_internal = receiveUdpClient.Receive(ref broadcastAddress);
                    DataAnalyze(recvBuff_internal);
                    recvBffAvil = recvBffAvil + 1;
                    Console.WriteLine("a --> " + recvBffAvil.ToString());
                }
                catch (SocketException sockEx)
                {
                    // Close shuts the socket while Receive is blocked. This code ends the thread
                    // quietly; 10054 (Windows: nothing listened to an earlier send) is passed over;
                    // other socket errors are rethrown.
                    if (sockEx.ErrorCode == 10004)
                    {
                        return;
                    }
                    else if (sockEx.ErrorCode == 10054)
                        continue;
                    else
                        throw new Exception(sockEx.ToString());
                }
            }
        }

        /// <summary>
        /// Rebinds without a dialog. It uses the UDPLocalIP setting through SetIP, or otherwise the
        /// host's first DNS address on an available port; in that second case UseIP is not updated.
        /// </summary>
        public void Init()
        {
            if (!string.IsNullOrEmpty(LocalIP))
            {
                SetIP(LocalIP);
                return;
            }
            int Port = PortisAvailable.AvailablePort(8090);
            IPAddress broadcastAddress = (IPAddress)((Dns.Resolve(Dns.GetHostName())).AddressList.GetValue(0));
            IPEndPoint iPEnd = new IPEndPoint(broadcastAddress, Port);
            receiveUdpClient = new UdpClient(iPEnd);
        }

        /// <summary>
        /// 开始搜寻
        /// </summary>
        public void Start()
        {

            // isStart must be true before the thread starts, or Recv's loop would exit at once.
            isStart = true;
            td = new Thread(Recv);
            // A background thread does not keep the process running once all foreground threads
            // have ended.
            td.IsBackground = true;
            td.Start();
            // The discovery frame goes out only after the receive thread is running.
            BroadcastInformation();
        }
        /// <summary>
        /// 关闭搜寻
        /// </summary>
        public void Close()
        {
            // Close needs Start to have run first, since td is only assigned there.
            isStart = false;
            td.Abort();
            // Closing the socket ends a Receive still blocked on it, which Recv's catch handles by
            // returning.
            receiveUdpClient.Close();
        }
    }
}

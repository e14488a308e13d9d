/*
 * Lists discovered online units and, when one is picked, switches the app from broadcasting to a
 * direct UDP client for that unit. The OnlineUnits setter writes each unit as a text row holding
 * its host number, IP and product identification. The selection handler recovers the IP from that
 * text, closes the broadcast, replaces App.udpClient, raises IPSeletionChange, then sends command
 * frames to the unit. Closing only hides the window so the same instance can be reopened.
 */
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace 数字表决系统.View.Windows
{
    /// <summary>
    /// OnlineUnitsWnd.xaml 的交互逻辑
    /// </summary>
    public partial class OnlineUnitsWnd : Window
    {
        /// <summary>
        /// The index order matches the listbox rows, which is what selected relies on.
        /// </summary>
        private List<UDPHelper.FClass.OnlineUnit> onlineunits;
        private int selected = 0;
        /// <summary>
        /// 在线设备
        /// </summary>
        public List<UDPHelper.FClass.OnlineUnit> OnlineUnits
        {
            get { return onlineunits; }
            set
            {
                onlineunits = value;
                List<string> list = new List<string>();
                // A null value throws here, because foreach enumerates it directly.
                foreach (UDPHelper.FClass.OnlineUnit onlineunit in onlineunits)
                {
                    // The selection handler extracts the IP from this text with a regex, so the
                    // row must keep the IP as a dotted quad separated from other digits.
                    list.Add("主机号：" + onlineunit.HostNumber.ToString() + " \t" + onlineunit.IPToString() + " \t" + onlineunit.ProductIdentificationToString());
                }
                this.listbox.ItemsSource = list;
            }
        }
       
        public delegate void IPSeletion();

        /// <summary>
        /// This is raised after the new UDP client has been created and given its unit.
        /// </summary>
        public event IPSeletion IPSeletionChange;

        public void OnIPSeletion()
        {
            if(IPSeletionChange != null)
            {
                IPSeletionChange();
            }
        }

        /// <summary>
        /// Index into OnlineUnits of the row picked most recently.
        /// </summary>
        public int GetSelected
        {
            get
            {
                return selected;
            }
            set
            {
                selected = value;
            }
        }
        public OnlineUnitsWnd()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 选择在线设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listbox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Setting SelectedIndex to -1 at the end of this handler fires it again, and these
            // checks make that second call return immediately.
            if (listbox.SelectedItem == null)
                return;
            if (listbox.SelectedIndex == -1)
                return;
            string item = ((string)listbox.SelectedItem);

            Regex r = new Regex(@"(?=(\b|\D))(((\d{1,2})|(1\d{1,2})|(2[0-4]\d)|(25[0-5]))\.){3}((\d{1,2})|(1\d{1,2})|(2[0-4]\d)|(25[0-5]))(?=(\b|\D))");
            string ip = r.Match(item).Value;

            var mainwindow = (MainWindow)App.Current.MainWindow;
            mainwindow.lianjiezhuangtai.Text = "IP： " + ip;

            /*设置要选择的设备*/
            selected = listbox.SelectedIndex;

            /*设置要连接的IP*/
            IPEndPoint ipe = new IPEndPoint(IPAddress.Parse(ip), 750);

            /*关闭广播*/
            App.udpBroadcast.Close();

            // The local IP is read from the broadcast helper after it has been closed.
            string ip1 = App.udpBroadcast.UseIP;
            /*初始化UDP客户端*/
            UDPHelper.FClass.OnlineUnit onlineunit = App.OnlineWnd.OnlineUnits[App.OnlineWnd.GetSelected];
            // Any earlier client stops pinging and is closed before the replacement is assigned.
            if (App.udpClient != null)
            {
                App.udpClient.Pingstop();
                App.udpClient.Close();
                App.udpClient = null;
            }
            App.udpClient = new UDPHelper.UDPClient(ipe, ip1, onlineunit.HostNumber);
            App.udpClient.AddOnlineUnit(onlineunit);
            // Subscribers run before the wait on the client's boolmassege flag and before any
            // frame is sent.
            OnIPSeletion();
            while (!App.udpClient.boolmassege) ;

            byte[] b1;
            // This fixed byte string is sent exactly as written, without passing through
            // CRC16_Height.
            b1 = UDPHelper.CRC16.CRC16.StandardStringToByte("FC 0D FF F5 20");
            App.udpClient.SendData(b1);

            Thread.Sleep(100);

            #region

            //info: 对于此IP、发起【双向呼叫】
            byte h2 = onlineunit.HostNumber;

            // Three-byte frame of 0xFC, a command byte and the unit's host number, passed through
            // CRC16_Height before it is sent.
            byte[] submac = new byte[] { 0xfc, 0x42, h2 };
            byte[] send_1 = UDPHelper.CRC16.CRC16.CRC16_Height(submac);
            App.udpClient.SendData(send_1);

            #endregion

            #region
            //info: 向此设备请求状态
            byte[] send_2 = new byte[] { 0xfc, 0x0e, onlineunit.HostNumber };
            byte[] send_c = UDPHelper.CRC16.CRC16.CRC16_Height(send_2);

            // Second request with the same three-byte layout but a different command byte.
            byte[] send_3 = new byte[] { 0xfc, 0x63, onlineunit.HostNumber };
            byte[] send_4 = UDPHelper.CRC16.CRC16.CRC16_Height(send_3);

            // Both frames are built first and then sent in order, 0x0E before 0x63.
            App.udpClient.SendData(send_c);
            App.udpClient.SendData(send_4);
            #endregion

            Hide();
            // Clearing the selection lets the same row be picked again the next time the window is
            // shown.
            this.listbox.SelectedIndex = -1;

        }

        /// <summary>
        /// Cancelling the close keeps this instance and its unit list alive, so it can be shown
        /// again.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }
    }
}

/*
 * A window for picking hosts found by a UDPBroadcast and adding them to a UDPClient, or for
 * removing hosts from that client. The two objects come in through properties whose setters also
 * bind them to separate stack panels. Dosomething2020041501 then shows only the broadcast hosts
 * whose IP the client does not already hold, and it rebuilds the grid after each add or delete.
 * Both properties must be set before Dosomething2020041501 or either button handler runs.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using UDPHelper;
using UDPHelper.FClass;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace 会议表决系统.View.Windows
{
    /// <summary>
    /// AddIPManager.xaml 的交互逻辑
    /// </summary>
    public partial class AddIPManager : Window
    {
        UDPBroadcast udpbroadcast = null;
        UDPClient udpclient = null;

        ObservableCollection<OnlineUnit> HostList = new ObservableCollection<OnlineUnit>();

        public AddIPManager()
        {
            InitializeComponent();
            DataGrid.ItemsSource = HostList;
        }

        #region 数据

        public UDPBroadcast UDPBroadcast
        {
            get
            {
                return udpbroadcast;
            }

            set
            {
                udpbroadcast = value;
                StackPanel.DataContext = udpbroadcast;
            }
        }

        public UDPClient UDPClient
        {
            get
            {
                return udpclient;
            }

            set
            {
                udpclient = value;
                StackPanel0.DataContext = udpclient;
            }
        }

        public void Dosomething2020041501()
        {
            ObservableCollection<OnlineUnit> OList = new ObservableCollection<OnlineUnit>();
            foreach (var temp in udpbroadcast.HostList)
            {
                // Hosts are matched by IP only, so a broadcast host is left out when the client
                // has that IP, even if its other fields differ.
                if (udpclient.HostList.Any(s => s.IP == temp.IP)) continue;
                OList.Add(temp);
            }
            DataGrid.ItemsSource = OList;
        }

        #endregion

        #region 重写方法

        private void AddIPManager_OnClosing(object sender, CancelEventArgs e)
        {
            UDPBroadcast = null;
            DataGrid.ItemsSource = null;
        }

        #endregion

        #region  事件及其方法

        private void AddClick(object sender, RoutedEventArgs e)
        {
            OnlineUnit onlineUnit = DataGrid.SelectedItem as OnlineUnit;
            if (onlineUnit != null)
            {
                UDPClient.AddOnlineUnit(onlineUnit);
            }
            Dosomething2020041501();
        }
        private void DelClick(object sender, RoutedEventArgs e)
        {
            // The selected row index of DataGridIPEndpoint is used directly as an index into
            // UDPClient.HostList, so row N of that grid must be HostList[N].
            int index = DataGridIPEndpoint.SelectedIndex;
            if (index != -1)
            {
                UDPClient.DelOnlineUnit(UDPClient.HostList[index]);
            }
            Dosomething2020041501();
        }
        #endregion


    }
}

/*
 * A WPF settings page that manages the user list stored through App.SQL and sends short command
 * frames over UDP to the unit currently selected in App.OnlineWnd. Each device command is a byte
 * array that starts with 0xFC, then a command byte, then the target host number and a payload.
 * That array goes through CRC16.CRC16_Height, and the result is handed to App.udpClient.SendData.
 * User edits go straight to App.SQL, and after each one Init rebuilds the grid. The settings
 * controls stay inert until Yanzhengmima matches the typed password against the stored setting
 * key.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Text.RegularExpressions;
using UDPHelper.CRC16;
using SQLHelper.DataClass.UserClass;
using MessageBox = System.Windows.MessageBox;
using UDPHelper.FClass;
using 会议表决系统.View.Windows;
using 数字表决系统.View.Windows;
using Setting = 会议表决系统.View.Windows.Setting;
using System.Diagnostics;
using 会议表决系统;

namespace 数字表决系统.View.ViewPage
{
    /// <summary>
    /// SystemSettings.xaml 的交互逻辑
    /// </summary>
    public partial class SystemSettings : System.Windows.Controls.Page
    {
        public SystemSettings()
        {
            this.InitializeComponent();
            // Init must run after InitializeComponent, because it assigns datagrid.ItemsSource and
            // datagrid only exists once the XAML is loaded.
            Init();
        }
        public void Init()
        {
            // The admin account sees every user, while any other account gets a one-row list
            // holding only itself. Init builds a new list on each call, so it also serves as the
            // refresh after add, delete, clear or a rejected password edit.
            if(App.UserName.Name == "admin")
            {
                List<UserModel> users = App.SQL.GetUserInfo();
                datagrid.ItemsSource = users;
            }
            else
            {
                List<UserModel> users = new List<UserModel>();
                UserModel user = App.SQL.GetUserInfo(App.UserName.Name, "");
                users.Add(user);
                datagrid.ItemsSource = users;
            }
            
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            
        }
        /// <summary>
        /// 保存设置
        /// </summary>
        private void BtnSaveSeting(object sender, RoutedEventArgs e)//保存设置
        {
            // Without a UDP client the method returns silently, before any input is checked or any
            // message box is shown.
            if (App.udpClient == null) return;
            OnlineUnit onlineUnit = App.OnlineWnd.OnlineUnits[App.OnlineWnd.GetSelected];
            // The 19-byte frame is laid out as follows: bytes 0-1 are the header and command, 2 is
            // the host number, 3-6 are the unit's current IP, 7-10 the new IP, 11-14 the subnet
            // mask and 15-18 the gateway.
            byte[] data = new byte[19];
            data[0] = 0xFC;
            data[1] = 0xA1;
            data[2] = App.OnlineWnd.OnlineUnits[App.OnlineWnd.GetSelected].HostNumber;
            data[3] = App.OnlineWnd.OnlineUnits[App.OnlineWnd.GetSelected].IP[0];
            data[4] = App.OnlineWnd.OnlineUnits[App.OnlineWnd.GetSelected].IP[1];
            data[5] = App.OnlineWnd.OnlineUnits[App.OnlineWnd.GetSelected].IP[2];
            data[6] = App.OnlineWnd.OnlineUnits[App.OnlineWnd.GetSelected].IP[3];

            string IP = IPbox.Text;
            String[] ipList = IP.Split('.');
            if (ipList.Length != 4 || !byte.TryParse(ipList[0], out data[7]) || !byte.TryParse(ipList[1], out data[8]) || !byte.TryParse(ipList[2], out data[9]) || !byte.TryParse(ipList[3], out data[10]))
            {
                MessageBox.Show((string)this.FindResource("SystemSettingipdizhi"), (string)this.FindResource("SystemSettingjinggao"));
                return;
            }

            string net = Netbox.Text;
            String[] netList = net.Split('.');
            if (netList.Length != 4 || !byte.TryParse(netList[0], out data[11]) || !byte.TryParse(netList[1], out data[12]) || !byte.TryParse(netList[2], out data[13]) || !byte.TryParse(netList[3], out data[14]))
            {
                MessageBox.Show((string)this.FindResource("SystemSettingziwangyanma"), (string)this.FindResource("SystemSettingjinggao"));
                return;
            }

            string gateway = Gatewaybox.Text;
            String[] gatewayList = gateway.Split('.');
            if (gatewayList.Length != 4 || !byte.TryParse(gatewayList[0], out data[15]) || !byte.TryParse(gatewayList[1], out data[16]) || !byte.TryParse(gatewayList[2], out data[17]) || !byte.TryParse(gatewayList[3], out data[18]))
            {
                MessageBox.Show((string)this.FindResource("SystemSettingwangguandizhi"), (string)this.FindResource("SystemSettingjinggao"));
                return;
            }

            // The order is to stop pinging, send the frame, then update the status text; nothing
            // here waits for a reply from the device.
            byte[] crcData = CRC16.CRC16_Height(data);
            App.udpClient.Pingstop();
            App.udpClient.SendData(crcData);
            var main = (MainWindow)System.Windows.Application.Current.MainWindow;
            // The main window's status shows the IP exactly as typed, whether or not the device
            // applied it.
            main.lianjiezhuangtai.Text = "IP： " + IP ;
        }
        public void WangluoSX()
        {
            // The first call initialises and starts the broadcaster; every later call only
            // re-broadcasts on the running instance.
            if (App.udpBroadcast.IsStart == false)
            {
                App.udpBroadcast.Init();
                App.udpBroadcast.Start();
            }
            else
            {
                App.udpBroadcast.BroadcastInformation();
            }
        }
        /// <summary>
        /// 网络刷新
        /// </summary>
        private void BtnWLSX(object sender, RoutedEventArgs e)
        {
            WangluoSX();
        }
        /// <summary>
        /// 设置主机编号
        /// </summary>
        private void BtnSZ(object sender, RoutedEventArgs e)
        {
            // The whole method is skipped without a UDP client, so the range check and the local
            // HostNumber update never happen.
            if (App.udpClient == null) return;
            string h = zhujihao.Text;
            byte b = 0;
            try
            {
                // A bad entry leaves b at 0 after the catch shows its message, so the finally
                // block sends nothing. For example, "abc" throws a format error and "300" throws
                // an overflow.
                b = byte.Parse(h);
            }
            catch (Exception)
            {
                MessageBox.Show((string)this.FindResource("SystemSettingyidaoshiwudeshuzhi"), (string)this.FindResource("SystemSettingtishi"));
            }
            finally
            {
                // Only 1 to 15 is accepted. An entry of "16" parses fine but is ignored with no
                // message, and "0" is ignored the same way.
                if (b > 0 && b < 16)
                {
                    MessageBox.Show((string)this.FindResource("SystemSettingqingquebaozhiyouyigezhuji"), (string)this.FindResource("SystemSettingtishi"));
                    // The selected unit's cached host number is updated before sending, so later
                    // frames from this page address it by the new number.
                    App.OnlineWnd.OnlineUnits[App.OnlineWnd.GetSelected].HostNumber = b;
                    byte[] data = new byte[4];
                    data[0] = 0xFC;
                    data[1] = 0x1B;
                    // This frame uses 0xFF in the host slot instead of the selected unit's
                    // HostNumber, with the new number as its last byte.
                    data[2] = 0xFF;
                    data[3] = b;
                    byte[] dataCRC = CRC16.CRC16_Height(data);
                    App.udpClient.SendData(dataCRC);
                }
            }
        }
        /// <summary>
        /// 允许申请
        /// </summary>
        private void BtnJL(object sender, RoutedEventArgs e)
        {
            if (App.udpClient == null) return;
            OnlineUnit onlineUnit = App.OnlineWnd.OnlineUnits[App.OnlineWnd.GetSelected];
            // Both the allow and deny handlers send command 0x6C to the selected unit's host
            // number; 0x01 in the last byte allows and 0x00 denies.
            byte jishu = onlineUnit.HostNumber;
            byte[] data = new byte[4];
            data[0] = 0xFC;
            data[1] = 0x6C;
            data[2] = jishu;
            data[3] = 0x01;
            byte[] sendData = CRC16.CRC16_Height(data);
            App.udpClient.SendData(sendData);
        }
        /// <summary>
        /// 禁止申请
        /// </summary>
        private void BtnBJL(object sender, RoutedEventArgs e)
        {
            if (App.udpClient == null) return;
            OnlineUnit onlineUnit = App.OnlineWnd.OnlineUnits[App.OnlineWnd.GetSelected];
            byte jishu = onlineUnit.HostNumber;
            byte[] data = new byte[4];
            data[0] = 0xFC;
            data[1] = 0x6C;
            data[2] = jishu;
            data[3] = 0x00;
            byte[] sendData = CRC16.CRC16_Height(data);
            App.udpClient.SendData(sendData);
        }
        /// <summary>
        /// 无卡会议
        /// </summary>
        private void BtnWKHY(object sender, RoutedEventArgs e)
        {
            if (App.udpClient == null) return;
            OnlineUnit onlineUnit = App.OnlineWnd.OnlineUnits[App.OnlineWnd.GetSelected];
            // Both meeting-mode handlers send command 0x65; 0x01 in the last byte selects the
            // cardless meeting and 0x00 selects the card meeting.
            byte jishu = onlineUnit.HostNumber;
            byte[] data = new byte[4];
            data[0] = 0xFC;
            data[1] = 0x65;
            data[2] = jishu;
            data[3] = 0x01;
            byte[] sendData = CRC16.CRC16_Height(data);
            App.udpClient.SendData(sendData);
        }

        /// <summary>
        /// 有卡会议
        /// </summary>
        private void BtnYKWY(object sender, RoutedEventArgs e)
        {
            if (App.udpClient == null) return;
            OnlineUnit onlineUnit = App.OnlineWnd.OnlineUnits[App.OnlineWnd.GetSelected];
            byte jishu = onlineUnit.HostNumber;
            byte[] data = new byte[4];
            data[0] = 0xFC;
            data[1] = 0x65;
            data[2] = jishu;
            data[3] = 0x00;
            byte[] sendData = CRC16.CRC16_Height(data);
            App.udpClient.SendData(sendData);
        }
        /// <summary>
        /// 增加用户
        /// </summary>
        private void BtnZengjia(object sender, RoutedEventArgs e)
        {
            NewUser newUser = new NewUser();
            // ShowDialog blocks until the new-user window closes, so Init reloads the grid only
            // after any insert has happened.
            newUser.ShowDialog();
            Init();
        }

        private void TextBox_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            int i = 0;
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.TextBox textBox = sender as System.Windows.Controls.TextBox;
            string password = textBox.Text;
            // All whitespace is removed first, so "12 34 56" becomes "123456" and passes the
            // length rule.
            password = Regex.Replace(password, @"\s", "");
            Regex reg = new Regex("[\u4e00-\u9fa5]");
            // Any character in the range U+4E00 to U+9FA5 rejects the password. Calling Init then
            // reloads the grid from the database, which throws away the typed text.
            if (reg.IsMatch(password))
            {
                MessageBox.Show((string)this.FindResource("SystemSettingmimabunengweizhongwen"), (string)this.FindResource("SystemSettingjinggao"));
                Init();
                return;
            }
            // The password must be exactly 6 characters after whitespace is removed.
            if (password.Length != 6)
            {
                MessageBox.Show((string)this.FindResource("SystemSettingmimabixuwei"), (string)this.FindResource("SystemSettingjinggao"));
                Init();
                return;
            }
            // The edit is written to the row that is currently selected, which is expected to be
            // the row whose cell just lost focus.
            UserModel user = (UserModel)datagrid.SelectedItem;
            user.Password = password;
            App.SQL.Updata(user);
        }
        /// <summary>
        /// 一键关机
        /// </summary>
        private void BtnYJGJ(object sender, RoutedEventArgs e)
        {
            if (App.udpClient == null) return;
            if (MessageBox.Show("是否一键关闭无线表决单元？", "提示", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // This frame is a fixed hex string sent as-is: it does not pass through
                // CRC16_Height and does not depend on the selected unit.
                byte[] data = CRC16.StandardStringToByte("FC 8E FF 94 10");
                App.udpClient.SendData(data);
            }
        }
        /// <summary>
        /// 集连设置
        /// </summary>
        private void BtnJLSZ(object sender, RoutedEventArgs e)
        {
            AddIPManager addIPManager = new AddIPManager();
            addIPManager.Owner = Application.Current.MainWindow;
            // The dialog shares the app-wide broadcaster and client, so anything it does on them
            // affects the rest of the app. Both are assigned before Dosomething2020041501 runs,
            // and the window is shown modeless.
            addIPManager.UDPBroadcast = App.udpBroadcast;
            addIPManager.UDPClient = App.udpClient;
            addIPManager.Dosomething2020041501();
            addIPManager.Show();
        }
        private void BtnQC(object sender, RoutedEventArgs e)
        {
            Warning warning = new Warning((string)this.FindResource("SystemSettingshifouqingchusuoyouyonghu"));
            warning.ShowDialog();
            // If the confirmation is declined, the database is left untouched.
            if (warning.IsSure == false) 
                return;
            App.SQL.DeleteAll();
            Init();
        }
        private void BtnSC(object sender, RoutedEventArgs e)
        {
            if (datagrid.SelectedItem is UserModel)
            {
                UserModel user = datagrid.SelectedItem as UserModel;
                // The admin row cannot be deleted. Only rows of type UserModel get this far; with
                // no selection the click does nothing.
                if (user.Name == "admin")
                {
                    MessageBox.Show((string)this.FindResource("SystemSettingchaojiyonghubukeshanchu"));
                }
                else
                {
                    Warning warning = new Warning((string)this.FindResource("SystemSettingshifoushanchugaiyonghu"));
                    warning.ShowDialog();
                    if (warning.IsSure == false)
                        return;
                    App.SQL.DeleteUser(user);
                    Init();
                }
                
            }
        }

        private void BtnMFReader(object sender, RoutedEventArgs e)
        {
            string language = this.FindResource("language").ToString();
            string th = AppDomain.CurrentDomain.BaseDirectory;
            // The reader executable's path is chosen by the "language" resource. Any other value
            // leaves th as the bare base directory, and that is what Process.Start receives.
            if (language == "中文")
            {
                th += "\\ICRWCN\\ICCardReader.exe";
            }
            else if (language == "English")
            {
                th += "\\ICRWEN\\ICCardReader.exe";
            }
            Process.Start(th);
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            Yanzhengmima();
        }

        private void Yanzhengmima()
        {
            string M1msg = this.FindResource("systempassword").ToString();
            string M2msg = this.FindResource("systewrongpassword").ToString();

            // If no key is stored yet, the user is told to enter a password and the key-setting
            // dialog opens. Otherwise an empty password box is rejected, and a password equal to
            // the key unlocks the page through Keypass.
            string k = App.SQL.GetSettingKey();
            if (k == "")
            {
                MessageBox.Show(string.Format("{0}！", M1msg));
                Setting.SettingKeyword setting = new Setting.SettingKeyword(k, App.SQL);
                setting.ShowDialog();
            }
            else
            {
                string p = passwordbox.Password;
                if (p == "")
                {
                    MessageBox.Show(string.Format("{0}！", M1msg));
                    return;
                }
                if (k == p)
                {
                    Keypass();
                }
                else
                {
                    MessageBox.Show(string.Format("{0}！", M2msg));
                }
            }
        }

        private void Keypass()
        {
            // Unlocking lets grid1 receive input and collapses grid3, which takes it out of the
            // layout.
            grid1.IsHitTestVisible = true;
            grid3.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            try
            {
                // The key dialog gets the current key and the database helper. Any exception from
                // here is only written to the console, and no message is shown to the user.
                string ke = App.SQL.GetSettingKey();
                Setting.SettingKeyword setting = new Setting.SettingKeyword(ke, App.SQL);
                setting.ShowDialog();
            }
            catch (Exception e1)
            {
                Console.WriteLine(e1.Message);
            }

        }

        private void passwordbox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Return in the password box runs the same check as the unlock button.
            if (e.Key == Key.Return)
            {
                Yanzhengmima();
            }
        }
    }
}

/*
 * Shows a user name and a clock line made of a localized period-of-day word and the 24-hour time,
 * refreshed once a second by a DispatcherTimer. GetTM chooses the period word from minutes since
 * midnight and reads it from resources by key.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace 数字表决系统.Controls.UserControls.UserControl
{
    /// <summary>
    /// UserTime.xaml 的交互逻辑
    /// </summary>
    public partial class UserTime : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Held here and returned by UserName; the userName text block shows it only after the
        /// setter runs.
        /// </summary>
        private string username="admin";
        public UserTime()
        {
            InitializeComponent();
            System.Windows.Threading.DispatcherTimer timerShow = new System.Windows.Threading.DispatcherTimer();
            timerShow.Interval = TimeSpan.FromMilliseconds(1000);
            timerShow.Tick += new EventHandler(myEventHandler);
            timerShow.Start();

        }

        public string UserName  {

            get { return username; }
            set {
                username = value;
                userName.Text = username;
            } }
        void myEventHandler(object sender, System.EventArgs e)
        {
            
            DateTime dt = DateTime.Now;
            string timeper = GetTM(dt.Hour, dt.Minute);
            // HH is the zero-padded 24-hour hour, so 9:05 in the evening shows as 21:05.
            string time = dt.ToString("HH:mm");
            this.time.Text = timeper+" ： "+time;
        }

        private string GetTM(int hour,int minute)
        {
            string Shenye = this.FindResource("Shenye") as string;
            string Lingchen = this.FindResource("Lingchen") as string;
            string Zaochen = this.FindResource("Zaochen") as string;
            string Shangwu = this.FindResource("Shangwu") as string;
            string Zhongwu = this.FindResource("Zhongwu") as string;
            string Xiawu = this.FindResource("Xiawu") as string;
            string Bangwan = this.FindResource("Bangwan") as string;
            string Wanshang = this.FindResource("Wanshang") as string;

            // Minutes since midnight run from 0 to 1439. For example, 14:30 gives 870, which lies
            // in the 780–1019 band and returns Xiawu.
            int minutes = hour * 60 + minute;
            if (minutes >= 0 && minutes <= 179) return Shenye;
            if (minutes >= 3 * 60 && minutes <= 5 * 60+59) return Lingchen;

            if (minutes >= 6 * 60 && minutes <= 7 * 60+59  ) return Zaochen;
            if (minutes >= 8 * 60 && minutes <= 10 * 60+59) return Shangwu;
            if (minutes >= 11 * 60 && minutes <= 12 * 60+59) return Zhongwu;
            if (minutes >= 13 * 60 && minutes <= 16 * 60+59) return Xiawu;
            if (minutes >= 17 * 60 && minutes <= 18 * 60+59) return Bangwan;
            if (minutes >= 19 * 60 && minutes <= 22 * 60+59) return Wanshang;
            // Only 23:00–23:59 (minutes 1380–1439) reaches here, so that hour shares Shenye with
            // 00:00–02:59.
            return Shenye;
        }

    }
}

/*
 * Waiting dialog that shows a message in a bordered window whose colours, border width and size
 * can be overridden. The timed constructor adds a seconds counter after the text. The public
 * timer, once started, lowers the counter once a second and closes the dialog through
 * WaittingDlgHelper when it reaches zero. On close, the owner window is enabled and activated
 * again.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;

namespace 数字表决系统.View.Windows.WaittingWnd
{
    /// <summary>
    /// WaittingDlg.xaml 的交互逻辑：WaittingDlgHelper 打开的等待框。
    /// 带 timespan 的构造在文字后显示剩余秒数（timer 每秒减一）；关闭时重新启用被禁用的 Owner。
    /// </summary>
    public partial class WaittingDlg : Window
    {
        public DispatcherTimer timer;
        private int remaining = 0;
        private string waittinginfo = "";

        public WaittingDlg(string sWaittingInfo, string sWindowColor, string sDlgBorderColor, int nBorderWidth, int nWidth, int nHeight)
        {
            InitializeComponent();
            // The timer is only created here; nothing in this class starts it.
            timer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(1) };
            timer.Tick += Timer_Tick;
            // Empty strings and zero sizes keep the defaults of the XAML.
            if (sWindowColor != "")
                border.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(sWindowColor));
            if (sDlgBorderColor != "")
                border.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(sDlgBorderColor));
            if (nBorderWidth > 0)
                border.BorderThickness = new Thickness(nBorderWidth);
            if (nWidth > 0)
                this.Width = nWidth;
            if (nHeight > 0)
                this.Height = nHeight;
            // Setting the property, not the field, writes the text into the info block straight
            // away.
            this.sWaittingInfo = sWaittingInfo;
        }

        public WaittingDlg(int timespan, string sWaittingInfo, string sWindowColor, string sDlgBorderColor, int nBorderWidth, int nWidth, int nHeight)
            : this(sWaittingInfo, sWindowColor, sDlgBorderColor, nBorderWidth, nWidth, nHeight)
        {
            remaining = timespan;
            // The chained constructor has already shown the bare text while remaining was 0. This
            // shows it again with the seconds, e.g. timespan 5 and "请稍候" give "请稍候 5".
            ShowInfo();
        }

        /// <summary>
        /// 等待框显示的文字
        /// </summary>
        public string sWaittingInfo
        {
            get { return waittinginfo; }
            set
            {
                waittinginfo = value;
                ShowInfo();
            }
        }

        private void ShowInfo()
        {
            if (remaining > 0)
                info.Text = waittinginfo + " " + remaining.ToString();
            else
                info.Text = waittinginfo;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Counts down once a second; at zero the dialog closes itself through the helper.
            if (remaining > 0) remaining--;
            ShowInfo();
            // An untimed dialog has remaining 0 from the start, so if its timer is started it
            // closes on the first tick.
            if (remaining == 0)
            {
                timer.Stop();
                数字表决系统.Model.Windows.WaittingWnd.WaittingDlgHelper.CloseWaitDialog(this.Owner);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            timer.Stop();
            // WaittingDlgHelper disables the owner before ShowDialog; it is enabled again here.
            if (this.Owner != null)
            {
                // EnableWindow needs the owner's Win32 handle, not the WPF window.
                IntPtr handle = new WindowInteropHelper(this.Owner).Handle;
                EnableWindow(handle, true);
                this.Owner.Activate();
            }
            base.OnClosed(e);
        }

        /// <summary>
        /// Win32 call that enables or disables input to a window.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "EnableWindow")]
        static extern Boolean EnableWindow(IntPtr hWnd, Boolean bEnable);
    }
}

/*
 * A window that previews a sign-in screen. It places itself over the working area of a chosen
 * screen, fills two panels with names, and writes count and result strings to its
 * SignYulanViewModel. Updata is the main entry point: it runs on the UI thread through
 * Dispatcher.Invoke, rebuilds both name panels, sets the "In" and "End" text variants, and writes
 * Weidao and ScreenStr back onto the SignData it is given. DataContext must be a
 * SignYulanViewModel before Updata or Closeweiqiandao is called.
 */
using SQLHelper.DataClass.PollingData;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using 数字表决系统.ViewModel.WindowsViewModel.ScreenYulanViewModel;

namespace 会议表决系统.View.Windows.ScreenYuLan.TestWnd
{
    /// <summary>
    /// TestSignYulan.xaml 的交互逻辑
    /// </summary>
    public partial class TestSignYulan : Window
    {
        System.Windows.Forms.Screen screen;
        public System.Windows.Forms.Screen _Screen
        {
            get
            {
                return screen;
            }
            set
            {
                screen = value;
            }
        }
        public TestSignYulan()
        {
            InitializeComponent();
            // By default the window uses the first screen that MyScreen reports. If no screen is
            // reported, screen stays null and ShowWindow does nothing until _Screen is set.
            Designer.Model.MyScreen myscreen = new Designer.Model.MyScreen();
            if (myscreen.AllScreens.Count() != 0)
                screen = myscreen.AllScreens[0];
        }
        public void ShowWindow()
        {
            if (screen == null) return;
            // Screen.WorkingArea is given in device pixels, but WPF Left, Top, Width and Height
            // use device-independent units. Each value is therefore converted with
            // ConvertPixelsToDIPixels before it is applied.
            System.Drawing.Rectangle rect = screen.WorkingArea;
            double Left = 数字表决系统.User32.User32.ConvertPixelsToDIPixels(rect.Left);
            double Top = 数字表决系统.User32.User32.ConvertPixelsToDIPixels(rect.Top);
            double Width = 数字表决系统.User32.User32.ConvertPixelsToDIPixels(rect.Width);
            double Height = 数字表决系统.User32.User32.ConvertPixelsToDIPixels(rect.Height);
            this.Left = Left;
            this.Top = Top;
            this.Width = Width;
            this.Height = Height;
            this.grid.Width = Width;
            this.grid.Height = Height;
            // Each name panel is capped at a third of the window width, and Jinxingshi and
            // Jieshushi take three quarters of it. For a window 1200 units wide, that gives 400
            // and 900.
            signedlist.MaxWidth = Width / 3;
            weiqiandaolist.MaxWidth = Width / 3;
            Jinxingshi.Width = this.Width * 3 / 4;
            Jieshushi.Width = this.Width * 3 / 4;
            this.Show();
        }
        public void SetBJ(System.Windows.Media.Brush b)
        {
            grid.Background = b;
        }
        public void SetRenyuanMD(bool b)
        {
            if (b) signedlist.Visibility = Visibility.Visible;
            else signedlist.Visibility = Visibility.Collapsed;
        }

        public void Updata(SignData data, string str)
        {
            this.Dispatcher.Invoke(() =>
            {
                SignYulanViewModel meetingplayscreenmodel = this.DataContext as SignYulanViewModel;
                string s = "";
                // An empty str clears the countdown text, but the empty text is still appended to
                // s, so ScreenStr then starts with an empty line.
                if (str != "")
                    meetingplayscreenmodel.daojishi_Text = "剩余时间: " + str;
                else meetingplayscreenmodel.daojishi_Text = "";
                s += meetingplayscreenmodel.daojishi_Text + "\r\n";
                signedlist.Children.Clear();
                weiqiandaolist.Children.Clear();
                // The first child of signedlist is a heading taken from renyuanMD, so the panel is
                // never empty after an update.
                TextBlock textblock = new TextBlock()
                {
                    Text = meetingplayscreenmodel.renyuanMD + " ",
                    TextWrapping = TextWrapping.NoWrap
                };
                signedlist.Children.Add(textblock);
                // i counts the names added to signedlist, not including the heading. The arrived
                // and not-arrived counts below are derived from it.
                int i = 0;
                foreach (var x in data.RenyuanMD)
                {
                    textblock = new TextBlock()
                    {
                        Text = x + " ",
                        TextWrapping = TextWrapping.NoWrap
                    };
                    signedlist.Children.Add(textblock);
                    i++;
                    // When Yingdao is nonzero, the list stops after Yingdao names, so i never goes
                    // above it. When Yingdao is 0 there is no cap and every name is shown. For
                    // example, Yingdao 5 with 7 names shows 5 names and leaves i at 5.
                    if (data.Yingdao != 0 && i >= data.Yingdao)
                    {
                        break;
                    }
                }
                textblock = new TextBlock()
                {
                    Text = "未签到： ",
                    TextWrapping = TextWrapping.NoWrap
                };
                weiqiandaolist.Children.Add(textblock);
                foreach (var x in data.WeiqiandaoMD)
                {
                    textblock = new TextBlock()
                    {
                        Text = x + " ",
                        TextWrapping = TextWrapping.NoWrap
                    };
                    weiqiandaolist.Children.Add(textblock);
                }
                // Yingdao 0 is treated as unset, and the count then falls back to the size of
                // App.onlinestatusList.
                if (data.Yingdao != 0)
                {
                    meetingplayscreenmodel.NumberShouldBeStringe_In = meetingplayscreenmodel.yingdaoDT+" " + data.Yingdao.ToString() + " 人";
                    s += meetingplayscreenmodel.NumberShouldBeStringe_In + "\r\n";
                }
                else
                {
                    meetingplayscreenmodel.NumberShouldBeStringe_In = meetingplayscreenmodel.yingdaoDT + " " + 数字表决系统.App.onlinestatusList.Count.ToString() + " 人";
                    s += meetingplayscreenmodel.NumberShouldBeStringe_In + "\r\n";
                }
                if (data.Yingdao != 0)
                {
                    // If the name list reached the cap, Yingdao is shown in place of data.Yidao,
                    // so this count cannot go above the one above it. Otherwise Yidao is shown as
                    // given, even when it differs from i.
                    if (i >= data.Yingdao)
                        meetingplayscreenmodel.ArrivedNumberString_In = meetingplayscreenmodel.yidaoDT+" "+ data.Yingdao.ToString() + " 人";
                    else
                        meetingplayscreenmodel.ArrivedNumberString_In = meetingplayscreenmodel.yidaoDT + " " + data.Yidao.ToString() + " 人";
                    s += meetingplayscreenmodel.ArrivedNumberString_In + "\r\n";
                }
                else
                {
                    meetingplayscreenmodel.ArrivedNumberString_In = meetingplayscreenmodel.yidaoDT + " " + data.Yidao.ToString() + " 人";
                    s += meetingplayscreenmodel.ArrivedNumberString_In + "\r\n";
                }
                if (data.Yingdao != 0)
                {
                    // The not-arrived count comes from i, not from Yidao. For example, Yingdao 5
                    // with 3 names shown gives 2, and that value is also stored in data.Weidao. In
                    // the fallback branch Weidao is left unchanged and the count is
                    // onlinestatusList.Count minus i.
                    meetingplayscreenmodel.NoArrivedNumber_In = meetingplayscreenmodel.weidaoDT+" " + (data.Yingdao - i).ToString() + "人";
                    data.Weidao = data.Yingdao - i;
                    s += meetingplayscreenmodel.NoArrivedNumber_In + "\r\n";
                }
                else
                {
                    meetingplayscreenmodel.NoArrivedNumber_In = meetingplayscreenmodel.weidaoDT + " " + (数字表决系统.App.onlinestatusList.Count - i).ToString() + "人";
                    s += meetingplayscreenmodel.NoArrivedNumber_In + "\r\n";
                }
                // ScreenStr holds the countdown line and the three "In" count lines, separated by
                // CRLF. The "End" strings below follow the same rules but are not added to it.
                data.ScreenStr = s;

                //应签到人数
                if (data.Yingdao != 0)
                    meetingplayscreenmodel.NumberShouldBeString_End = meetingplayscreenmodel.yingdaoDT_End+" " + data.Yingdao.ToString() + " 人";
                else
                {
                    meetingplayscreenmodel.NumberShouldBeString_End = meetingplayscreenmodel.yingdaoDT_End + " " + 数字表决系统.App.onlinestatusList.Count.ToString() + " 人";
                }

                //已签到人数
                if (data.Yingdao != 0)
                {
                    if (i >= data.Yingdao)
                        meetingplayscreenmodel.ArrivedNumberString_End = meetingplayscreenmodel.yidaoDT_End+" " + data.Yingdao.ToString() + " 人";
                    else
                        meetingplayscreenmodel.ArrivedNumberString_End = meetingplayscreenmodel.yidaoDT_End + " " + data.Yidao.ToString() + " 人";
                }
                else
                    meetingplayscreenmodel.ArrivedNumberString_End = meetingplayscreenmodel.yidaoDT_End + " " + data.Yidao.ToString() + " 人";

                //未签到人数
                if (data.Yingdao != 0)
                {
                    meetingplayscreenmodel.NoArrivedNumberString_End = meetingplayscreenmodel.weidaoDT_End+" " + (data.Yingdao - i).ToString() + "人";
                    // Weidao is set here to the same value already stored in the "In" block above.
                    data.Weidao = data.Yingdao - i;
                }
                else
                {
                    meetingplayscreenmodel.NoArrivedNumberString_End = meetingplayscreenmodel.weidaoDT_End + " " + (数字表决系统.App.onlinestatusList.Count - i).ToString() + "人";
                }

                //签到结果
                if (data.Yingdao != 0)
                {
                    // The result compares Yidao, not i, as a percentage of Yingdao against
                    // Tongguolv. For example, Yidao 3 of Yingdao 4 gives 75, which selects hefa
                    // when Tongguolv is 75 or less and buhefa otherwise. The double cast avoids
                    // integer division, and the Yingdao guard avoids dividing by zero; with
                    // Yingdao 0 the result is hefa.
                    double dy = ((data.Yidao / (double)data.Yingdao)) * 100;
                    if (dy >= meetingplayscreenmodel.Tongguolv)
                    {
                        meetingplayscreenmodel.Tongguojieguowb = meetingplayscreenmodel.hefa;

                    }
                    else
                    {
                        meetingplayscreenmodel.Tongguojieguowb = meetingplayscreenmodel.buhefa;

                    }
                }
                else
                {
                    meetingplayscreenmodel.Tongguojieguowb = meetingplayscreenmodel.hefa;
                }
            }
            );
        }

        /// <summary>
        /// Shows only the unsigned list. Closeweiqiandao reverses this, but it sets signedlist from
        /// IsDisplaylistString rather than restoring its earlier state.
        /// </summary>
        public void Openweiqiandao()
        {
            signedlist.Visibility = Visibility.Collapsed;
            weiqiandaolist.Visibility = Visibility.Visible;
        }

        public void Closeweiqiandao()
        {
            SignYulanViewModel meetingplayscreenmodel = this.DataContext as SignYulanViewModel;
            if (meetingplayscreenmodel.IsDisplaylistString)
            {
                signedlist.Visibility = Visibility.Visible;
            }
            else
            {
                signedlist.Visibility = Visibility.Collapsed;
            }
            weiqiandaolist.Visibility = Visibility.Collapsed;
        }

        public void Setstring(string str)
        {
            biaoti.Text = str;
        }
    }
}

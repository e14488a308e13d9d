/*
 * Shows sign-in progress full-screen on one monitor: lists of signed and unsigned names, expected,
 * arrived and absent counts, a pass or fail verdict, and an optional scaled venue layout whose
 * units show per-seat status text. VenueLayoutInit builds a designer canvas from database layout
 * data and moves it into the huichangbuju border. SettingLayoutSize stores the layout scale in
 * bili, which ShowWindow reads to size that border, so it must run before ShowWindow. Updata and
 * Shuaxin run their work through Dispatcher.Invoke, so callers on other threads are marshalled to
 * the UI thread. Updata also writes Weidao and ScreenStr back into the SignData it receives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Collections.ObjectModel;
using Designer;
using Designer.Controls;
using System.Data.SqlClient;
using System.IO;
using SQLHelper.DataClass.VenueLayout;
using SQLHelper.DataClass.ViceScreen;
using 数字表决系统.Controls.VenueLayoutControls;
using 数字表决系统.ViewModel.VenueLayoutControlsViewModel;
using 会议表决系统.Controls.VenueLayoutControls;
using 数字表决系统.ViewModel.WindowsViewModel.ScreenYulanViewModel;
using 数字表决系统.Model.MeetingParameter;
using 数字表决系统.View.Windows.Venuelayout;
using 数字表决系统.User32;
using System.Windows.Interop;
using 数字表决系统.ViewModel.WindowsViewModel;
namespace 数字表决系统.View.Windows.ScreenYuLan
{
    /// <summary>
    /// SignYulan.xaml 的交互逻辑
    /// </summary>
    public partial class SignYulan : Window
    {
        /// <summary>
        /// Target monitor; it stays null when no screen is found, and ShowWindow then returns
        /// without showing anything.
        /// </summary>
        private System.Windows.Forms.Screen screen;
        public Venuelayout.Venuelayout venuelayout;
        /// <summary>
        /// Layout scale as a percentage; 0 keeps the layout border collapsed in ShowWindow, and
        /// only SettingLayoutSize changes it.
        /// </summary>
        private double bili = 0;
        public SignYulan()
        {
            InitializeComponent();
            Designer.Model.MyScreen myscreen = new Designer.Model.MyScreen();
            // The first entry of AllScreens is used; with an empty list screen stays null.
            if (myscreen.AllScreens.Count() != 0)
                screen = myscreen.AllScreens[0];
        }

        /// <summary>
        /// 会场布局初始化
        /// </summary>
        public void VenueLayoutInit()
        {
            // First() throws if no conference entry has App.ZhixingID.
            SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureArchive cfpd = App.conference.Where(s => s.ID == App.ZhixingID).First();
            // An empty layout ID returns before anything is touched, so the border keeps whatever
            // child it already had.
            if (cfpd.HuichangBJ_ID == "")
                return;
            SQLHelper.DataClass.VenueLayout.VenueLayout vl = App.listVenueLyout.Where(s => s.ID == cfpd.HuichangBJ_ID).First();
            // The Venuelayout window is created once and reused; later calls clear and refill its
            // canvas instead.
            if (venuelayout == null)
            {
                venuelayout = new Venuelayout.Venuelayout();
                venuelayout.Owner = App.Current.MainWindow;
            }
            var vice = App.SQL.GetViceScreenFromID(vl.ID);
            venuelayout.Dedesignercanvas.Width = vl.Width;
            venuelayout.Dedesignercanvas.Height = vl.Height;
            //清空designcanvas 
            venuelayout.Dedesignercanvas.Children.Clear();
            // ImagePath holds image bytes and takes precedence over the colour string in
            // Background.
            if (vice.ImagePath != null)
            {
                try
                {
                    MemoryStream stream = new MemoryStream(vice.ImagePath);
                    BitmapImage Image = new BitmapImage();
                    Image.BeginInit();
                    Image.StreamSource = stream;
                    // OnLoad decodes the whole stream during EndInit, which is why the stream can
                    // be disposed immediately afterwards.
                    Image.CacheOption = BitmapCacheOption.OnLoad;
                    Image.EndInit();
                    stream.Dispose();
                    ImageBrush ib = new ImageBrush();
                    ib.ImageSource = Image;
                    venuelayout.SetBackground(ib);
                }
                catch (Exception ex)
                {
                    // Any decoding failure surfaces as a plain Exception whose message is the
                    // original exception's full text.
                    throw new Exception(ex.ToString());
                }
            }
            else
            {
                // An empty string leaves the background unchanged; any other value must be a form
                // ColorConverter accepts, such as "#FF0000" or "Red", or ConvertFromString throws.
                if (vice.Background=="")
                {
                }
                else
                {
                    venuelayout.SetBackground(new SolidColorBrush((Color)ColorConverter.ConvertFromString(vice.Background)));
                }
            }
            // Layout units are fetched by the layout's Bianhao, not by its ID.
            List<VenueLayoutList> vllList = App.SQL.GetVenueLayoutList(vl.Bianhao);
            foreach (VenueLayoutList item in vllList)
            {
                OnlineDanYuan _online = new OnlineDanYuan();
                // int.Parse throws on a non-numeric ID, and it runs before the negative-X check,
                // so even skipped units need a numeric ID.
                _online.ID = int.Parse(item.ID);
                _online.DanYuan = item.Typestring;
                _online.Name = item.Name;
                // Units with a negative X are not placed on the canvas.
                if (item.X < 0)
                    continue;

                DesignerItem designeritem = new DesignerItem();
                designeritem.IsHitTestVisible = false;
                // X is stored as actualTop and Y as actualLeft, and they are passed to AddItem in
                // that order.
                float actualTop = item.X;
                float actualLeft = item.Y;
                VenueLayoutUnit element = new VenueLayoutUnit();
                element.Width = item.Width;
                element.Height = item.Height;
                // ID and HostNumber are the pair Shuaxin matches status entries on; Text starts
                // empty until a matching status arrives.
                VenueLayoutUnitViewModel viewmodel = new VenueLayoutUnitViewModel();
                viewmodel.ID = item.ID;
                viewmodel.Name = item.Name;
                viewmodel.DanYuan = item.Typestring;
                viewmodel.Text = "";
                viewmodel.HostNumber = item.HostNumber;
                element.DataContext = viewmodel;


                NewVenueLayoutUnit element1 = new NewVenueLayoutUnit();
                element1.Width = item.Width;
                element1.Height = item.Height;
                element1.DataContext = viewmodel;

                // Shuaxin casts each item's Content to NewVenueLayoutUnit, so the content placed
                // here must stay of that type.
                designeritem.Content = element1;
                venuelayout.Dedesignercanvas.AddItem(designeritem,actualTop,actualLeft);
            }
            // Content is set to null below, so a null Content means an earlier call already moved
            // the canvas into the border and nothing more is needed.
            if (venuelayout.Descrollviewer.Content == null)
                return;
            venuelayout.Dispatcher.Invoke(new Action(() =>
            {
            // A WPF element can have only one logical parent, so the canvas must leave the scroll
            // viewer before it can become the border's Child, or that assignment throws.
            venuelayout.Descrollviewer.Content = null;
            }));
            //设计画布中去除content
            huichangbuju.Child = venuelayout.Dedesignercanvas;
        }
          /// <summary>
        /// 设置会场图像尺寸
        /// </summary>
        /// <param name="voteviewmodel"></param>
        internal void SettingLayoutSize(SQLHelper.DataClass.SignSetModel.SignSetModel voteviewmodel)
        {
            // Only when VenuelayoutModel is true is bili replaced; otherwise it keeps its previous
            // value. The border is collapsed here and made visible again by ShowWindow when bili
            // is positive.
            if (voteviewmodel.VenuelayoutModel == true)
            {
                bili = voteviewmodel.HuichangTuxingbili;
                huichangbuju.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// 刷新界面
        /// </summary>
        /// <param name="onlinestatusList"></param>
        public void Shuaxin(ObservableCollection<OnlineStatus> onlinestatusList)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                // Nothing is refreshed until VenueLayoutInit has placed a DesignerCanvas in the
                // border.
                if (huichangbuju.Child == null)
                    return;
                if ((huichangbuju.Child as DesignerCanvas)==null)
                {
                    return;
                }
                DesignerCanvas designerCanvas = huichangbuju.Child as DesignerCanvas;
                // The foreach casts every canvas child to DesignerItem, so any other child type
                // throws.
                foreach (DesignerItem designItem in designerCanvas.Children)
                {
                    Object element = designItem.Content;
                    NewVenueLayoutUnit vlElement = element as NewVenueLayoutUnit;
                    // A Content that is not a NewVenueLayoutUnit gives null here and fails on the
                    // DataContext access.
                    VenueLayoutUnitViewModel vlviewmodel = vlElement.DataContext as VenueLayoutUnitViewModel;
                    // A status matches only when both the ID, compared as text (status ID 12
                    // matches "12"), and HostNumber agree; the first match wins, and units with no
                    // match keep their previous text.
                    if (onlinestatusList.Where(s => s.ID.ToString() == vlviewmodel.ID&&s.HostNumber==vlviewmodel.HostNumber).Count() != 0)
                    {
                        OnlineStatus on = onlinestatusList.Where(s => s.ID.ToString() == vlviewmodel.ID&&s.HostNumber==vlviewmodel.HostNumber).First();
                        vlviewmodel.Text = on.Status;
                    }
                }
            }));
        }
        /// <summary>
        /// Unlike the parameterless constructor, this one indexes AllScreens[0] without checking
        /// the count and takes the passed model as DataContext.
        /// </summary>
        public SignYulan(VoteScreenViewModel vsm)
        {
            InitializeComponent();
            Designer.Model.MyScreen myscreen = new Designer.Model.MyScreen();
            screen = myscreen.AllScreens[0];
            this.DataContext = vsm;
        }
        /// <summary>
        /// Lets the caller choose the monitor before ShowWindow.
        /// </summary>
        public System.Windows.Forms.Screen _Screen
        {
            set { screen = value; }
            get { return screen; }
        }
        /// <summary>
        /// 显示投票结果界面
        /// </summary>
        public void ShowWindow()
        {
            if (screen == null)
                return;
            // WorkingArea excludes the taskbar and is in device pixels, while WPF window bounds
            // are in device-independent units, hence the conversions.
            System.Drawing.Rectangle rec = screen.WorkingArea;
            double screenLeft = User32.User32.ConvertPixelsToDIPixels(rec.Left);
            double screenTop = User32.User32.ConvertPixelsToDIPixels(rec.Top);
            double screenWidth = User32.User32.ConvertPixelsToDIPixels(rec.Width);
            double screenHeight = User32.User32.ConvertPixelsToDIPixels(rec.Height);
            this.Left = screenLeft;
            this.Top = screenTop;
            this.Width = screenWidth;
            this.Height = screenHeight;
            grid.Width = screenWidth;
            grid.Height = screenHeight;
            // Each name list may take at most a third of the screen width.
            signedlist.MaxWidth = screenWidth  / 3;
            weiqiandaolist.MaxWidth = screenWidth / 3;
            // Width here is the window width assigned just above.
            Jinxingshi.Width = Width * 3 / 4;
            Jieshushi.Width = Width * 3 / 4;
            if (bili > 0)
            {
                // Example: a 1600 by 900 window with bili 50 gives 1600*4/5*50/100 = 640 wide and
                // 900*15/32*50/100 = 210.9375 high.
                huichangbuju.Width = this.Width * 4 / 5 * bili / 100;
                huichangbuju.Height = this.Height * 15 / 32 * bili / 100;
                huichangbuju.Visibility = Visibility.Visible;
            }
            else
            {
                huichangbuju.Visibility = Visibility.Collapsed;
            }
            // Shown non-modally; calling it again re-applies the bounds.
            this.Show();
        }
        /// <summary>
        /// 设置背景图
        /// </summary>
        /// <param name="b"></param>
        public void SetBJ(Brush b)
        {
            // Sets the background of the grid filling the window, not of the window itself.
            grid.Background = b;
        }

        /// <summary>
        /// 设置人员信息的显示与隐藏
        /// </summary>
        /// <param name="b"></param>
        public void SetRenyuanMD(bool b)
        {
            // Closeweiqiandao later decides this list's visibility from IsDisplaylistString,
            // overriding what is set here.
            if (b)
                signedlist.Visibility = Visibility.Visible;
            else
                signedlist.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// 签到效果，与之前不同的是不含 还位置的文本
        /// </summary>
        /// <param name="data"></param>
        /// <param name="str"></param>
        public void Updata(SQLHelper.DataClass.PollingData.SignData data, string str)
        {
            // Invoke blocks the caller until the UI work finishes, so data.Weidao and
            // data.ScreenStr are already set when Updata returns.
            this.Dispatcher.Invoke(new Action(() =>
            {
                // DataContext must be a SignYulanViewModel for the property writes below.
                SignYulanViewModel viewmodel = this.DataContext as SignYulanViewModel;
                // Collects the countdown, expected, arrived and absent lines, each ending with
                // CRLF, and is stored in data.ScreenStr.
                string str_ = "";
                // A non-empty str is prefixed with the resource text; an empty one clears the
                // countdown.
                if (str != "")
                    viewmodel.daojishi_Text = this.FindResource("ScreenYulanshengyushijian").ToString() + str;
                else
                    viewmodel.daojishi_Text = "";
                str_ = str_ + viewmodel.daojishi_Text + "\r\n";
                // Both lists are rebuilt on every call, each starting with a header TextBlock.
                signedlist.Children.Clear();
                weiqiandaolist.Children.Clear();
                TextBlock tb = new TextBlock();
                tb.Text = viewmodel.renyuanMD + " ";
                tb.TextWrapping = TextWrapping.NoWrap;
                signedlist.Children.Add(tb);
                int n = 0;
                // n counts the signed names shown; with a nonzero Yingdao the loop stops at
                // Yingdao names, so 5 names with Yingdao 3 show 3 and leave n at 3.
                foreach (string str1 in data.RenyuanMD)
                {
                    tb = new TextBlock();
                    tb.Text = str1 + " ";
                    tb.TextWrapping = TextWrapping.NoWrap;
                    signedlist.Children.Add(tb);
                    n++;
                    if (data.Yingdao != 0)
                        if (n >= data.Yingdao)
                            break;

                }
                tb = new TextBlock();
                tb.Text = this.FindResource("ScreenYulanweiqiandao").ToString();
                tb.TextWrapping = TextWrapping.NoWrap;
                weiqiandaolist.Children.Add(tb);
                // The unsigned list has no cap.
                foreach (string str1 in data.WeiqiandaoMD)
                {
                    tb = new TextBlock();
                    tb.Text = str1 + " ";
                    tb.TextWrapping = TextWrapping.NoWrap;
                    weiqiandaolist.Children.Add(tb);
                }
                // A Yingdao of 0 means no expected count was given, so App.onlinestatusList.Count
                // is used instead.
                if (data.Yingdao != 0)
                {
                    viewmodel.NumberShouldBeStringe_In = viewmodel.yingdaoDT + " " + data.Yingdao.ToString();
                    str_ = str_ + viewmodel.NumberShouldBeStringe_In + "\r\n";
                    viewmodel.NumberShouldBeIn = data.Yingdao.ToString();
                }
                else
                {
                    viewmodel.NumberShouldBeStringe_In = viewmodel.yingdaoDT + " " + App.onlinestatusList.Count.ToString();
                    str_ = str_ + viewmodel.NumberShouldBeStringe_In + "\r\n";
                    viewmodel.NumberShouldBeIn = App.onlinestatusList.Count.ToString();
                }
                if (data.Yingdao != 0)
                {
                    // When the cap was reached, the arrived count shows Yingdao rather than
                    // data.Yidao.
                    if (n >= data.Yingdao)
                    {
                        viewmodel.ArrivedNumberString_In = viewmodel.yidaoDT + " " + data.Yingdao.ToString();
                        viewmodel.ArrivedNumberStringIn = data.Yingdao.ToString();
                    }
                    else
                    {
                        viewmodel.ArrivedNumberString_In = viewmodel.yidaoDT + " " + data.Yidao.ToString();
                        viewmodel.ArrivedNumberStringIn = data.Yidao.ToString();
                    }
                    str_ = str_ + viewmodel.ArrivedNumberString_In + "\r\n";
                }
                else
                {
                    viewmodel.ArrivedNumberString_In = viewmodel.yidaoDT + " " + data.Yidao.ToString();
                    str_ = str_ + viewmodel.ArrivedNumberString_In + "\r\n";
                    viewmodel.ArrivedNumberStringIn = data.Yidao.ToString();
                }
                if (data.Yingdao != 0)
                {
                    // Absent is counted from the names shown, not from Yidao: Yingdao 10 with 7
                    // names gives 3, which is also written back to data.Weidao.
                    viewmodel.NoArrivedNumber_In = viewmodel.weidaoDT + " " + (data.Yingdao - n).ToString();
                    data.Weidao = data.Yingdao - n;
                    str_ = str_ + viewmodel.NoArrivedNumber_In + "\r\n";
                    viewmodel.NoArrivedNumberIn = data.Weidao.ToString();
                }
                else
                {
                    // Here n is not capped, so 6 names against 4 online entries gives -2.
                    viewmodel.NoArrivedNumber_In = viewmodel.weidaoDT + " " + (App.onlinestatusList.Count - n).ToString();
                    data.Weidao = App.onlinestatusList.Count - n;
                    str_ = str_ + viewmodel.NoArrivedNumber_In + "\r\n";
                    viewmodel.NoArrivedNumberIn = (App.onlinestatusList.Count - n).ToString();
                }
                // ScreenStr is complete at this point; the _End strings below are not part of it.
                data.ScreenStr = str_;
                // The _End properties repeat the same counts with the _End label texts.
                if (data.Yingdao != 0)
                {
                    viewmodel.NumberShouldBeString_End = viewmodel.yingdaoDT_End + " " + data.Yingdao.ToString();
                    viewmodel.NumberShouldBeStringEnd = data.Yingdao.ToString();
                }
                else
                {
                    viewmodel.NumberShouldBeString_End = viewmodel.yingdaoDT_End + " " + App.onlinestatusList.Count.ToString();
                    viewmodel.NumberShouldBeStringEnd = App.onlinestatusList.Count.ToString();
                }
                if (data.Yingdao != 0)
                {
                    if (n >= data.Yingdao)
                    {
                        viewmodel.ArrivedNumberString_End = viewmodel.yidaoDT_End + " " + data.Yingdao.ToString();
                        viewmodel.ArrivedNumberStringEnd = data.Yingdao.ToString();
                    }
                    else
                    {
                        viewmodel.ArrivedNumberString_End = viewmodel.yidaoDT_End + " " + data.Yidao.ToString();
                        viewmodel.ArrivedNumberStringEnd = data.Yidao.ToString();
                    }
                }
                else
                {
                    viewmodel.ArrivedNumberString_End = viewmodel.yidaoDT_End + " " + data.Yidao.ToString();
                    viewmodel.ArrivedNumberStringEnd = data.Yidao.ToString();
                }
                if (data.Yingdao != 0)
                {
                    viewmodel.NoArrivedNumberString_End = viewmodel.weidaoDT_End + " " + (data.Yingdao - n).ToString();
                    data.Weidao = data.Yingdao - n;
                    viewmodel.NoArrivedNumberStringEnd = data.Weidao.ToString();
                }
                else
                {
                    viewmodel.NoArrivedNumberString_End = viewmodel.weidaoDT_End + " " + (App.onlinestatusList.Count - n).ToString();
                    viewmodel.NoArrivedNumberStringEnd = (App.onlinestatusList.Count - n).ToString();
                }
                if (data.Yingdao != 0)
                {

                    // Uses data.Yidao, not n: Yidao 7 of Yingdao 10 gives 70, which passes when
                    // Tongguolv is 70 or less.
                    double p = (double)data.Yidao / (double)data.Yingdao * 100;
                    if (p >= viewmodel.Tongguolv)
                    {
                        viewmodel.Tongguojieguowb = viewmodel.hefa;

                    }
                    else
                    {
                        viewmodel.Tongguojieguowb = viewmodel.buhefa;

                    }
                }
                else
                {
                    // Without an expected count the verdict is always hefa.
                    viewmodel.Tongguojieguowb = viewmodel.hefa;

                }
            }));
        }
        /// <summary>
        /// 开启签到效果
        /// </summary>
        public void Openweiqiandao()
        {
            SignYulanViewModel viewmodel = this.DataContext as SignYulanViewModel;
            // Swaps the lists: signed names hidden, unsigned names shown.
            signedlist.Visibility = Visibility.Collapsed;
            weiqiandaolist.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// 结束签到效果
        /// </summary>
        public void Closeweiqiandao()
        {
            SignYulanViewModel viewmodel = this.DataContext as SignYulanViewModel;
            // Restores the signed list according to IsDisplaylistString, whatever SetRenyuanMD set
            // before, and hides the unsigned list.
            if (viewmodel.IsDisplaylistString)
                signedlist.Visibility = Visibility.Visible;
            else
                signedlist.Visibility = Visibility.Collapsed;
            weiqiandaolist.Visibility = Visibility.Collapsed;
        }
    }
}

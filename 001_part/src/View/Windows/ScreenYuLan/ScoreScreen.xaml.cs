/*
 * Shows a vote-scoring result window full-screen on a chosen display, with an optional venue
 * seating map shown inside it. VenueLayoutInit builds the map canvas from the current meeting's
 * layout records, borrowing the canvas of a shared Venuelayout window and moving it into the
 * huichangbuju host. SettingLayoutSize stores the map's size ratio, and ShowWindow uses it to size
 * and show the map. Shuaxin later writes each seat's sign-in or vote status onto that canvas.
 * Updata turns a ScoreData snapshot into view-model display text and writes the totals, average
 * and assembled screen text back into the same ScoreData.
 */
using DataManagement;
using Designer.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Designer.Model;
using SQLHelper.DataClass.ConferenceProcedure;
using SQLHelper.DataClass.PollingData;
using SQLHelper.DataClass.VenueLayout;
using 数字表决系统.Model.MeetingParameter;
using SQLHelper.DataClass.VoteViewModel;
using 数字表决系统.ViewModel.VenueLayoutControlsViewModel;
using 数字表决系统.ViewModel.WindowsViewModel.ScreenYulanViewModel;
using 数字表决系统.Controls.VenueLayoutControls;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using System.IO;
using SQLHelper.DataClass.ViceScreen;

namespace 数字表决系统.View.Windows.ScreenYuLan
{
    /// <summary>
    /// ScoreScreen.xaml 的交互逻辑
    /// </summary>
    public partial class ScoreScreen : System.Windows.Window
    {
        /// <summary>
        /// Display the window covers; null means ShowWindow does nothing until a screen is assigned
        /// through _Screen.
        /// </summary>
        Screen screen;
        /// <summary>
        /// Source window whose design canvas is borrowed; it is created on the first
        /// VenueLayoutInit and reused by later calls.
        /// </summary>
        public 数字表决系统.View.Windows.Venuelayout.Venuelayout venuelayout;

        public ScoreScreen()
        {
            InitializeComponent();
            // Defaults to the first screen MyScreen reports; with no screens the field stays null.
            MyScreen myScreen = new MyScreen();

            if (myScreen.AllScreens.Count() != 0)
                screen = myScreen.AllScreens[0];
        }

        /// <summary>
        /// Rebuilds the seat map for the procedure whose ID equals App.ZhixingID, then moves its
        /// canvas into huichangbuju so this window displays it.
        /// </summary>
        public void VenueLayoutInit()
        {
            // First() throws if no procedure in App.conference matches the current ID.
            ConferenceProcedureArchive cfpd = App.conference.Where(s => s.ID == App.ZhixingID).First();
            // An empty layout ID means this procedure has no venue layout, so the existing map is
            // left untouched.
            if (cfpd.HuichangBJ_ID == "")
                return;
            VenueLayout venueLayout = App.listVenueLyout.Where(s => s.ID == cfpd.HuichangBJ_ID).First();
            // Created only once so repeated calls refill the same canvas rather than making new
            // windows.
            if (venuelayout == null)
            {
                venuelayout = new Venuelayout.Venuelayout();
                //新建窗口的主窗口 = 当前所在的主窗口
                venuelayout.Owner = System.Windows.Application.Current.MainWindow;
            }
            // Background settings are looked up by the layout's ID.
            ViceScreen viceScreem = App.SQL.GetViceScreenFromID(venueLayout.ID);
            venuelayout.Dedesignercanvas.Width = venueLayout.Width;
            venuelayout.Dedesignercanvas.Height = venueLayout.Height;
            // Clearing first keeps repeated calls from stacking duplicate seats on the canvas.
            venuelayout.Dedesignercanvas.Children.Clear();

            // ImagePath holds the image bytes rather than a path; when present it takes priority
            // over the colour setting.
            if (viceScreem.ImagePath != null)
            {   //背景图片
                try
                {
                    MemoryStream memeryStream = new MemoryStream(viceScreem.ImagePath);

                    BitmapImage mapImage = new BitmapImage();
                    mapImage.BeginInit();
                    mapImage.StreamSource = memeryStream;
                    // OnLoad decodes the whole image during EndInit, which is what lets the stream
                    // be disposed right after.
                    mapImage.CacheOption = BitmapCacheOption.OnLoad;
                    mapImage.EndInit();

                    memeryStream.Dispose();
                    ImageBrush imageBrush = new ImageBrush();
                    imageBrush.ImageSource = mapImage;

                    venuelayout.SetBackground(imageBrush);
                }
                catch (Exception e)
                {
                    // Any decode failure is rethrown as a plain Exception carrying the original
                    // exception's text.
                    throw new Exception(e.ToString());
                }
            }
            else
            {   //背景颜色
                // An empty colour string leaves the current background as it is.
                if (viceScreem.Background == "")
                {

                }
                else
                {
                    venuelayout.SetBackground(new SolidColorBrush((Color)ColorConverter.ConvertFromString(viceScreem.Background)));

                }
            }
            // Seat rows are fetched by the layout's Bianhao, not by its ID.
            List<VenueLayoutList> listVenueLayoutList = App.SQL.GetVenueLayoutList(venueLayout.Bianhao);
            foreach (VenueLayoutList row in listVenueLayoutList)
            {
                OnlineDanYuan item = new OnlineDanYuan();
                item.ID = int.Parse(row.ID);
                item.DanYuan = row.Typestring;
                item.Name = row.Name;
                // A negative X marks a seat that is not placed on the map, so it is skipped.
                if (row.X < 0) continue;//-1时不显示（未做处理，这里根据x坐标来判断）

                Designer.Controls.DesignerItem designeritem = new Designer.Controls.DesignerItem();
                // Hit testing is off, so the displayed seats cannot be selected or dragged.
                designeritem.IsHitTestVisible = false;
                float X, Y;
                X = row.X;
                Y = row.Y;

                数字表决系统.Controls.VenueLayoutControls.VenueLayoutUnit venuelayoutunit = new 数字表决系统.Controls.VenueLayoutControls.VenueLayoutUnit();

                venuelayoutunit.Width = row.Width;
                venuelayoutunit.Height = row.Height;

                VenueLayoutUnitViewModel vm = new VenueLayoutUnitViewModel();
                vm.ID = row.ID;
                vm.Name = row.Name;
                vm.DanYuan = row.Typestring;
                // Text starts empty; Shuaxin fills it with the seat's status later.
                vm.Text = "";
                vm.HostNumber = row.HostNumber;

                venuelayoutunit.DataContext = vm;

                //显示在会场布局上的单元
                会议表决系统.Controls.VenueLayoutControls.NewVenueLayoutUnit newVenuelayoutunit = new 会议表决系统.Controls.VenueLayoutControls.NewVenueLayoutUnit();
                newVenuelayoutunit.Width = row.Width;
                newVenuelayoutunit.Height = row.Height;
                newVenuelayoutunit.DataContext = vm;

                // The item's content is what Shuaxin later casts back to read the seat view model.
                designeritem.Content = newVenuelayoutunit;

                // Each seat is placed at its stored X and Y with its stored width and height.
                venuelayout.Dedesignercanvas.AddItem(designeritem, X, Y);
            }

            // A null scroll-viewer content means the canvas was already moved here by an earlier
            // call, so it is refilled in place and not moved again.
            if (venuelayout.Descrollviewer.Content == null)
                return;
            // WPF lets an element have only one parent, so the canvas must be detached from the
            // scroll viewer before it can become huichangbuju's child.
            venuelayout.Dispatcher.Invoke(new Action(delegate
            {
                venuelayout.Descrollviewer.Content = null;
            }));

            huichangbuju.Child = venuelayout.Dedesignercanvas;
        }

        /// <summary>
        /// Map size as a percentage of the window; zero or less keeps the map hidden in ShowWindow.
        /// </summary>
        double bili = 0;
        /// <summary>
        /// Only when layout mode is on is the ratio taken; the map stays hidden until ShowWindow
        /// sizes it.
        /// </summary>
        internal void SettingLayoutSize(ScoreViewPageViewModel voteviewmodel)
        {
            if (voteviewmodel.VenuelayoutModel == true)
            {
                bili = voteviewmodel.HuichangTuxingbili;
                huichangbuju.Visibility = Visibility.Collapsed;//默认是不可见的
            }
        }
        /// <summary>
        /// Updates each seat's text on the UI thread from an online-status list matched by seat ID
        /// and host number together.
        /// </summary>
        public void Shuaxin(ObservableCollection<OnlineStatus> onlinestatusList)
        {
            this.Dispatcher.Invoke(new Action(delegate
            {
                // Returns quietly when no design canvas is hosted yet, for example before
                // VenueLayoutInit has run.
                if (huichangbuju.Child == null || !(huichangbuju.Child is Designer.Controls.DesignerCanvas))
                    return;
                Designer.Controls.DesignerCanvas descanvas = huichangbuju.Child as Designer.Controls.DesignerCanvas;

                foreach (Designer.Controls.DesignerItem it in descanvas.Children)
                {
                    object obj = it.Content;

                    会议表决系统.Controls.VenueLayoutControls.NewVenueLayoutUnit newvelu = obj as 会议表决系统.Controls.VenueLayoutControls.NewVenueLayoutUnit;
                    VenueLayoutUnitViewModel vlviewmodel = newvelu.DataContext as VenueLayoutUnitViewModel;
                    // A seat matches only if both the ID, compared as a string, and the host
                    // number agree; with duplicates the first match is used.
                    int index = onlinestatusList.Where(s => s.ID.ToString() == vlviewmodel.ID && s.HostNumber == vlviewmodel.HostNumber).Count();

                    if (index != 0)
                    {
                        OnlineStatus onlinestatus = onlinestatusList.Where(s => s.ID.ToString() == vlviewmodel.ID && s.HostNumber == vlviewmodel.HostNumber).First();
                        vlviewmodel.Text = onlinestatus.Status;
                        // An empty status or the signed-in status is shown as is; any other status
                        // is replaced by the localized voted text.
                        if (onlinestatus.Status != "" && onlinestatus.Status != "已签到")
                        {
                            vlviewmodel.Text = (this.FindResource("ScreenYulanyitoupiao") as string);
                        }
                    }

                }
            }));
        }


        public Screen _Screen
        {
            get { return screen; }
            set { screen = value; }
        }
        /// <summary>
        /// Fits the window to the screen's working area and sizes the seat map from bili before
        /// showing the window.
        /// </summary>
        public void ShowWindow()
        {
            if (screen == null)
                return;
            // WorkingArea is in device pixels, so each edge is converted to device-independent
            // units before being applied to WPF sizes.
            System.Drawing.Rectangle r = screen.WorkingArea;
            double left = User32.User32.ConvertPixelsToDIPixels(r.Left);
            double right = User32.User32.ConvertPixelsToDIPixels(r.Top);
            double width = User32.User32.ConvertPixelsToDIPixels(r.Width);
            double height = User32.User32.ConvertPixelsToDIPixels(r.Height);

            this.Left = left;
            this.Top = right;
            this.Width = width;
            this.Height = height;

            grid.Width = width;
            grid.Height = height;

            // Example: a 1920 by 1080 area with bili 50 gives a map of 1920*4/5*50/100 = 768 wide
            // and 1080*15/32*50/100 = 253.125 high.
            if (bili > 0)
            {
                huichangbuju.Width = this.Width * 4 / 5 * bili / 100;
                huichangbuju.Height = this.Height * 15 / 32 * bili / 100;

                huichangbuju.Visibility = Visibility.Visible;
            }
            else
                huichangbuju.Visibility = Visibility.Collapsed;//默认是不可见的

            this.Show();
        }

        /// <summary>
        /// Sets the background of the main grid, not of the seat map.
        /// </summary>
        public void SetBJ(Brush b)
        {
            grid.Background = b;
        }

        #region 表决数据显示相关
        /// <summary>
        /// Fills the bound view model from a scoring snapshot on the UI thread and writes the
        /// total, average, headcount and full screen text back into data.
        /// </summary>
        public void Updata(ScoreData data, string str)
        {
            this.Dispatcher.Invoke(new Action(delegate
            {
                ScoreScreenViewModel scoreviewmodel = this.DataContext as ScoreScreenViewModel;

                // ScreenStr is rebuilt from scratch in this order: option lines, voted, unvoted,
                // countdown, total, average, headcount.
                data.ScreenStr = "";

                string fenshushezhiStr = "";
                int n = 0;
                int i = 0;
                // Keys 1, 2, 4, 8 and 16 are option flags mapped to option numbers 1 to 5; n picks
                // the matching score from Fenshuxuanxiang.
                foreach (var item in data.Fenshusezhi)
                {
                    switch (item.Key)
                    {
                        case 1: n = 1; break;
                        case 2: n = 2; break;
                        case 4: n = 3; break;
                        case 8: n = 4; break;
                        case 16: n = 5; break;
                        default:
                            break;
                    }
                    fenshushezhiStr = fenshushezhiStr + (n).ToString() + ": " + data.Fenshuxuanxiang[n - 1].ToString() + "\t\t" + item.Value.ToString() + " \r\n";
                    // Only the first five entries fill the ScoreSet slots, in the order the
                    // collection yields them.
                    switch (i)
                    {
                        case 0:
                            scoreviewmodel.ScoreSet_1 = (n).ToString() + ": " + data.Fenshuxuanxiang[n - 1].ToString();
                            scoreviewmodel.ScoreSetNum_1 = item.Value.ToString();
                            break;
                        case 1:
                            scoreviewmodel.ScoreSet_2 = (n).ToString() + ": " + data.Fenshuxuanxiang[n - 1].ToString();
                            scoreviewmodel.ScoreSetNum_2 = item.Value.ToString();
                            break;
                        case 2:
                            scoreviewmodel.ScoreSet_3 = (n).ToString() + ": " + data.Fenshuxuanxiang[n - 1].ToString();
                            scoreviewmodel.ScoreSetNum_3 = item.Value.ToString();
                            break;
                        case 3:
                            scoreviewmodel.ScoreSet_4 = (n).ToString() + ": " + data.Fenshuxuanxiang[n - 1].ToString();
                            scoreviewmodel.ScoreSetNum_4 = item.Value.ToString();
                            break;
                        case 4:
                            scoreviewmodel.ScoreSet_5 = (n).ToString() + ": " + data.Fenshuxuanxiang[n - 1].ToString();
                            scoreviewmodel.ScoreSetNum_5 = item.Value.ToString();
                            break;
                        default:
                            break;
                    }
                    i++;
                }
                scoreviewmodel.Fenshushezhi = fenshushezhiStr;
                data.ScreenStr = data.ScreenStr + fenshushezhiStr;
                //已投票人数
                scoreviewmodel.Votednumberstring_In = scoreviewmodel.yitoupiaoDT + " " + data.Yitoupiao.ToString();
                data.ScreenStr = data.ScreenStr + scoreviewmodel.Votednumberstring_In + "\r\n";
                scoreviewmodel.VotednumberNumIn = data.Yitoupiao.ToString();
                // The base count depends on Jisuanfangshi: 0 uses the expected count, 1 uses the
                // signed-in count, 2 uses a manually set count.
                switch (data.Jisuanfangshi)
                {
                    case 0://按应到计算
                        if (data.Yingdao != 0)
                        {
                            // Unvoted is clamped at zero, for example expected 10 and voted 12
                            // gives 0, not -2.
                            data.Weitoupiao = data.Yingdao - data.Yitoupiao > 0 ? data.Yingdao - data.Yitoupiao : 0;
                            scoreviewmodel.Unvotednumberstring_In = scoreviewmodel.weitoupiao + " " + ((data.Yingdao - data.Yitoupiao) > 0 ? data.Yingdao - data.Yitoupiao : 0).ToString();
                            scoreviewmodel.UnVotednumberNumIn = ((data.Yingdao - data.Yitoupiao) > 0 ? data.Yingdao - data.Yitoupiao : 0).ToString();
                        }
                        else
                        {
                            // A zero base falls back to the online count minus voted; this path
                            // neither clamps nor sets data.Weitoupiao.
                            scoreviewmodel.Unvotednumberstring_In = scoreviewmodel.weitoupiao + " " + (App.listOnline.Count - data.Yitoupiao).ToString();
                            scoreviewmodel.UnVotednumberNumIn = (App.listOnline.Count - data.Yitoupiao).ToString();
                        }
                        break;
                    case 1://按签到数计算
                        if (data.Qiandaorenshu != 0)
                        {
                            data.Weitoupiao = data.Qiandaorenshu - data.Yitoupiao > 0 ? data.Qiandaorenshu - data.Yitoupiao : 0;
                            scoreviewmodel.Unvotednumberstring_In = scoreviewmodel.weitoupiao + " " + ((data.Qiandaorenshu - data.Yitoupiao) > 0 ? data.Qiandaorenshu - data.Yitoupiao : 0).ToString();
                            scoreviewmodel.UnVotednumberNumIn = ((data.Qiandaorenshu - data.Yitoupiao) > 0 ? data.Qiandaorenshu - data.Yitoupiao : 0).ToString();
                        }
                        else
                        {
                            scoreviewmodel.Unvotednumberstring_In = scoreviewmodel.weitoupiao + " " + (App.listOnline.Count - data.Yitoupiao).ToString();
                            scoreviewmodel.UnVotednumberNumIn = (App.listOnline.Count - data.Yitoupiao).ToString();
                        }
                        break;
                    case 2://按设置人数

                        if (data.Shoudongshuru != 0)
                        {
                            data.Weitoupiao = data.Shoudongshuru - data.Yitoupiao > 0 ? data.Shoudongshuru - data.Yitoupiao : 0;
                            scoreviewmodel.Unvotednumberstring_In = scoreviewmodel.weitoupiao + " " + ((data.Shoudongshuru - data.Yitoupiao) > 0 ? data.Shoudongshuru - data.Yitoupiao : 0).ToString();
                            scoreviewmodel.UnVotednumberNumIn = ((data.Shoudongshuru - data.Yitoupiao) > 0 ? data.Shoudongshuru - data.Yitoupiao : 0).ToString();
                        }
                        else
                        {
                            scoreviewmodel.Unvotednumberstring_In = scoreviewmodel.weitoupiao + " " + (App.listOnline.Count - data.Yitoupiao).ToString();
                            scoreviewmodel.UnVotednumberNumIn = (App.listOnline.Count - data.Yitoupiao).ToString();
                        }
                        break;
                }
                data.ScreenStr = data.ScreenStr + scoreviewmodel.Unvotednumberstring_In + "\r\n";
                //倒计时
                if (str != "")
                    scoreviewmodel.daojishi_Text = (this.FindResource("ScreenYulanshengyushijian") as string) + str;
                else
                    scoreviewmodel.daojishi_Text = "";
                data.ScreenStr = data.ScreenStr + scoreviewmodel.daojishi_Text + "\r\n";
                // Total score pairs entries with scores by position: counts 3, 2, 0, 0, 1 with
                // scores 10, 8, 6, 4, 2 give 30 + 16 + 2 = 48.
                int zongfen = 0;
                // Exactly five positions are read, so both collections need at least five entries.
                for (int j = 0; j < 5; j++)
                {
                    zongfen = zongfen + (data.Fenshusezhi.ElementAt(j).Value * data.Fenshuxuanxiang[j]);
                }
                scoreviewmodel.GrossScore = (this.FindResource("ScreenYulanzongfenshu") as string) + zongfen.ToString() ?? "";
                data.Zongfen = zongfen;
                data.ScreenStr = data.ScreenStr + scoreviewmodel.GrossScore + "\r\n";
                // The average divides the total by the same base count chosen above.
                switch (data.Jisuanfangshi)
                {
                    case 0://按应到计算
                        float pingjunfen1;
                        // A zero divisor here gives an infinite or NaN float, which the check
                        // below replaces.
                        pingjunfen1 = (float)zongfen / (float)data.Yingdao;
                        // With a zero base the average uses the voted count instead, and is zero
                        // when nobody has voted; for example 48 over 10 voters gives 4.80.
                        if (data.Yingdao == 0)
                        {
                            if (data.Yitoupiao == 0)
                                pingjunfen1 = 0;
                            else
                                pingjunfen1 = (float)zongfen / (float)data.Yitoupiao;
                        }
                        // Format F prints the average with two decimals.
                        scoreviewmodel.AverageScore = (this.FindResource("ScreenYulanpingjunfen") as string) + string.Format("{0:F}", pingjunfen1)?? "";
                        data.Pingjunfen = pingjunfen1;

                        scoreviewmodel.Headcount = (this.FindResource("ScreenYulanzongrenshu") as string) + data.Yingdao.ToString();
                        data.Zongrenshu = data.Yingdao;
                        break;
                    case 1://按签到数计算
                        float pingjunfen2;
                        pingjunfen2 = (float)zongfen / (float)data.Qiandaorenshu;
                        if (data.Qiandaorenshu == 0)
                        {
                            if (data.Yitoupiao == 0)
                                pingjunfen2 = 0;
                            else
                                pingjunfen2 = (float)zongfen / (float)data.Yitoupiao;
                        }
                        scoreviewmodel.AverageScore = (this.FindResource("ScreenYulanpingjunfen") as string) + string.Format("{0:F}", pingjunfen2)?? "";
                        data.Pingjunfen = pingjunfen2;

                        scoreviewmodel.Headcount = (this.FindResource("ScreenYulanzongrenshu") as string) + data.Qiandaorenshu.ToString();
                        data.Zongrenshu = data.Qiandaorenshu;
                        break;
                    case 2://按设置人数
                        float pingjunfen3;
                        pingjunfen3 = (float)zongfen / (float)data.Shoudongshuru;
                        if (data.Shoudongshuru == 0)
                        {
                            if (data.Yitoupiao == 0)
                                pingjunfen3 = 0;
                            else
                                pingjunfen3 = (float)zongfen / (float)data.Yitoupiao;
                        }
                        scoreviewmodel.AverageScore = (this.FindResource("ScreenYulanpingjunfen") as string) + string.Format("{0:F}", pingjunfen3)?? "";
                        data.Pingjunfen = pingjunfen3;

                        scoreviewmodel.Headcount = (this.FindResource("ScreenYulanzongrenshu") as string) + data.Shoudongshuru.ToString();
                        data.Zongrenshu = data.Shoudongshuru;
                        break;
                }
                // Average and headcount are appended last, completing the text stored in
                // data.ScreenStr.
                data.ScreenStr = data.ScreenStr + scoreviewmodel.AverageScore + "\r\n";
                data.ScreenStr = data.ScreenStr + scoreviewmodel.Headcount + "\r\n";
            }));
        }

        #endregion
    }
}

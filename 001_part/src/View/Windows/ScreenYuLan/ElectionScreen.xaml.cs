/*
 * Shows the election screen on a chosen monitor. Updata turns an ElectionData snapshot into the
 * view model's candidate rows, the voted and unvoted counts, a ranked result, the highest count
 * and a bar or pie chart, and it rebuilds data.ScreenStr at the same time. VenueLayoutInit builds
 * the seat layout of the running procedure in a private Venuelayout window and then moves that
 * window's canvas into huichangbuju; after that, Shuaxin writes unit statuses onto the seats.
 * SettingLayoutSize stores the scale that ShowWindow uses, so it must run before ShowWindow or the
 * layout stays collapsed. Updata and Shuaxin run their work through the Dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Designer.Model;
using SQLHelper.DataClass;
using SQLHelper.DataClass.ConferenceProcedure;
using SQLHelper.DataClass.PollingData;
using SQLHelper.DataClass.VenueLayout;
using SQLHelper.DataClass.VoteViewModel;
using 数字表决系统.Model;
using 数字表决系统.Model.MeetingParameter;
using 数字表决系统.ViewModel.VenueLayoutControlsViewModel;
using 数字表决系统.ViewModel.WindowsViewModel.ScreenYulanViewModel;

namespace 数字表决系统.View.Windows.ScreenYuLan
{
    /// <summary>
    /// ElectionScreen.xaml 的交互逻辑：选举的投影屏幕（ElectionControl 创建），DataContext 为 ElectionScreenViewModel
    /// </summary>
    public partial class ElectionScreen : Window
    {
        /// <summary>
        /// Bar and pie colours of the five candidates (the election settings hold none).
        /// </summary>
        private static readonly Color[] colors = new Color[] { Colors.Red, Colors.RoyalBlue, Colors.ForestGreen, Colors.Orange, Colors.MediumPurple };

        /// <summary>
        /// This is the target monitor, and it stays null when MyScreen finds none; ShowWindow then
        /// returns without showing the window.
        /// </summary>
        System.Windows.Forms.Screen screen;
        /// <summary>
        /// Created on the first VenueLayoutInit call and reused by every later call.
        /// </summary>
        public 数字表决系统.View.Windows.Venuelayout.Venuelayout venuelayout;

        public ElectionScreen()
        {
            InitializeComponent();
            // Defaults to the first screen that MyScreen lists; callers can assign another screen
            // through _Screen before calling ShowWindow.
            MyScreen myScreen = new MyScreen();
            if (myScreen.AllScreens.Count() != 0)
                screen = myScreen.AllScreens[0];
        }

        public System.Windows.Forms.Screen _Screen
        {
            get { return screen; }
            set { screen = value; }
        }

        /// <summary>
        /// Draws the venue layout bound to the running procedure into huichangbuju (as ScoreScreen).
        /// </summary>
        public void VenueLayoutInit()
        {
            // The running procedure must be present in App.conference and its layout id in
            // App.listVenueLyout, since First throws otherwise.
            ConferenceProcedureArchive cfpd = App.conference.Where(s => s.ID == App.ZhixingID).First();
            // A procedure with no bound layout leaves huichangbuju exactly as it is.
            if (cfpd.HuichangBJ_ID == "")
                return;
            SQLHelper.DataClass.VenueLayout.VenueLayout venueLayout = App.listVenueLyout.Where(s => s.ID == cfpd.HuichangBJ_ID).First();
            if (venuelayout == null)
            {
                venuelayout = new 数字表决系统.View.Windows.Venuelayout.Venuelayout();
                venuelayout.Owner = System.Windows.Application.Current.MainWindow;
            }
            // The second-screen record is looked up by the layout's ID and supplies the
            // background.
            SQLHelper.DataClass.ViceScreen.ViceScreen viceScreem = App.SQL.GetViceScreenFromID(venueLayout.ID);
            venuelayout.Dedesignercanvas.Width = venueLayout.Width;
            venuelayout.Dedesignercanvas.Height = venueLayout.Height;
            // Clearing the children first lets a repeated call rebuild the seats instead of adding
            // them a second time.
            venuelayout.Dedesignercanvas.Children.Clear();
            // A background image takes precedence over a colour; when neither is set, the previous
            // background stays.
            if (viceScreem.ImagePath != null)
            {   //背景图片
                MemoryStream memeryStream = new MemoryStream(viceScreem.ImagePath);
                BitmapImage mapImage = new BitmapImage();
                mapImage.BeginInit();
                mapImage.StreamSource = memeryStream;
                // OnLoad decodes the whole image during EndInit, which is what allows the stream
                // to be disposed right afterwards.
                mapImage.CacheOption = BitmapCacheOption.OnLoad;
                mapImage.EndInit();
                memeryStream.Dispose();
                venuelayout.SetBackground(new ImageBrush(mapImage));
            }
            else if (viceScreem.Background != "")
            {   //背景颜色
                venuelayout.SetBackground(new SolidColorBrush((Color)ColorConverter.ConvertFromString(viceScreem.Background)));
            }
            // Seat rows are fetched by the layout's Bianhao, not by its ID.
            foreach (VenueLayoutList row in App.SQL.GetVenueLayoutList(venueLayout.Bianhao))
            {
                // A negative X marks a seat as not placed.
                if (row.X < 0) continue;
                Designer.Controls.DesignerItem designeritem = new Designer.Controls.DesignerItem();
                // Seats on the screen are display-only and do not react to the mouse.
                designeritem.IsHitTestVisible = false;
                VenueLayoutUnitViewModel vm = new VenueLayoutUnitViewModel();
                vm.ID = row.ID;
                vm.Name = row.Name;
                vm.DanYuan = row.Typestring;
                // The text starts empty, and Shuaxin later fills it with the unit's status.
                vm.Text = "";
                // ID and HostNumber together form the key that Shuaxin matches statuses against.
                vm.HostNumber = row.HostNumber;
                //显示在会场布局上的单元
                会议表决系统.Controls.VenueLayoutControls.NewVenueLayoutUnit newVenuelayoutunit = new 会议表决系统.Controls.VenueLayoutControls.NewVenueLayoutUnit();
                newVenuelayoutunit.Width = row.Width;
                newVenuelayoutunit.Height = row.Height;
                newVenuelayoutunit.DataContext = vm;
                designeritem.Content = newVenuelayoutunit;
                // Places the seat at its stored design coordinates; the whole canvas is then
                // scaled as one by its container.
                venuelayout.Dedesignercanvas.AddItem(designeritem, row.X, row.Y);
            }
            // The canvas can have one visual parent only: it leaves the layout window's scroll
            // viewer before it becomes the Viewbox child.
            if (venuelayout.Descrollviewer.Content == null)
                return;
            venuelayout.Descrollviewer.Content = null;
            // On a later call the scroll viewer is already empty, so the return above leaves the
            // canvas here, and only its seats have been refilled in place.
            huichangbuju.Child = venuelayout.Dedesignercanvas;
        }

        /// <summary>
        /// Holds the layout size as a percentage; a value of zero keeps the layout hidden in
        /// ShowWindow.
        /// </summary>
        double bili = 0;
        public void SettingLayoutSize(ElectionViewPageViewModel electionviewmodel)
        {
            // The scale is taken only when layout display is on; otherwise bili keeps its previous
            // value, which is zero on a new window.
            if (electionviewmodel.VenuelayoutModel == true)
            {
                bili = electionviewmodel.HuichangTuxingbili;
                huichangbuju.Visibility = Visibility.Collapsed;//默认是不可见的
            }
        }

        /// <summary>
        /// Writes each online unit's status onto its seat in the layout (ScoreScreen.Shuaxin).
        /// </summary>
        public void Shuaxin(ObservableCollection<OnlineStatus> onlinestatusList)
        {
            // Invoke blocks the calling thread until the UI thread has applied every status.
            this.Dispatcher.Invoke(new Action(delegate
            {
                Designer.Controls.DesignerCanvas descanvas = huichangbuju.Child as Designer.Controls.DesignerCanvas;
                // There is nothing to update until VenueLayoutInit has moved the canvas in.
                if (descanvas == null)
                    return;
                foreach (Designer.Controls.DesignerItem it in descanvas.Children)
                {
                    会议表决系统.Controls.VenueLayoutControls.NewVenueLayoutUnit newvelu = it.Content as 会议表决系统.Controls.VenueLayoutControls.NewVenueLayoutUnit;
                    VenueLayoutUnitViewModel vlviewmodel = newvelu.DataContext as VenueLayoutUnitViewModel;
                    // OnlineStatus.ID is compared as text against the seat's string ID, and the
                    // host number must also match.
                    var matches = onlinestatusList.Where(s => s.ID.ToString() == vlviewmodel.ID && s.HostNumber == vlviewmodel.HostNumber);
                    if (matches.Count() != 0)
                    {
                        OnlineStatus onlinestatus = matches.First();
                        vlviewmodel.Text = onlinestatus.Status;
                        // A status of "已签到" is shown as it is; any other non-empty status is
                        // replaced by the ScreenYulanyitoupiao resource text. A unit missing from
                        // the list keeps its last text.
                        if (onlinestatus.Status != "" && onlinestatus.Status != "已签到")
                        {
                            vlviewmodel.Text = (this.FindResource("ScreenYulanyitoupiao") as string);
                        }
                    }
                }
            }));
        }

        public void ShowWindow()
        {
            if (screen == null)
                return;
            // WorkingArea is in device pixels, and it is converted because WPF positions and sizes
            // windows in device-independent units.
            System.Drawing.Rectangle r = screen.WorkingArea;
            double left = User32.User32.ConvertPixelsToDIPixels(r.Left);
            double top = User32.User32.ConvertPixelsToDIPixels(r.Top);
            double width = User32.User32.ConvertPixelsToDIPixels(r.Width);
            double height = User32.User32.ConvertPixelsToDIPixels(r.Height);
            this.Left = left;
            this.Top = top;
            this.Width = width;
            this.Height = height;
            grid.Width = width;
            grid.Height = height;
            if (bili > 0)
            {
                // Example: a 1920×1080 area at bili 50 gives a width of 1920×4/5×50/100 = 768 and
                // a height of 1080×15/32×50/100 = 253.125.
                huichangbuju.Width = this.Width * 4 / 5 * bili / 100;
                huichangbuju.Height = this.Height * 15 / 32 * bili / 100;
                huichangbuju.Visibility = Visibility.Visible;
            }
            else
                huichangbuju.Visibility = Visibility.Collapsed;
            this.Show();
        }

        public void SetBJ(Brush b)
        {
            grid.Background = b;
        }

        /// <summary>
        /// Fills the view model from the election counts and rebuilds data.ScreenStr (the text the
        /// running-process page mirrors): countdown, candidates with votes, voted, unvoted, the
        /// highest count. Candidates are the five slots "1".."5" of Houxuanxiangmu with the names
        /// of Houxuanmingcheng.
        /// </summary>
        public void Updata(ElectionData data, string str)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                ElectionScreenViewModel vm = this.DataContext as ElectionScreenViewModel;
                // ScreenStr is rebuilt from scratch on each call as the countdown, candidate list,
                // voted, unvoted and highest lines, each ending in CRLF.
                data.ScreenStr = "";
                //倒计时
                if (str != "")
                    vm.daojishi_Text = (this.FindResource("ScreenYulanshengyushijian") as string) + str;
                else
                    vm.daojishi_Text = "";
                data.ScreenStr += vm.daojishi_Text + "\r\n";

                // The candidates in slot order: the first XuanjuModel (the election count, 3 or 5)
                // of the five slots.
                int count = data.XuanjuModel > 0 && data.XuanjuModel <= 5 ? data.XuanjuModel : 5;
                List<Personnel> people = new List<Personnel>();
                for (int i = 0; i < count; i++)
                {
                    int number = 0;
                    // A slot missing from Houxuanxiangmu counts as 0 votes and a missing name
                    // stays empty; slot i also fixes the candidate's colour as colors[i].
                    if (data.Houxuanxiangmu != null && data.Houxuanxiangmu.ContainsKey((i + 1).ToString()))
                        number = data.Houxuanxiangmu[(i + 1).ToString()];
                    string name = data.Houxuanmingcheng != null && data.Houxuanmingcheng.Length > i ? data.Houxuanmingcheng[i] : "";
                    people.Add(new Personnel(name, number, new SolidColorBrush(colors[i])));
                }
                // All five view-model slots are written on every call, so slots beyond the
                // election count are hidden and blanked rather than keeping older values.
                for (int i = 0; i < 5; i++)
                {
                    bool used = i < people.Count;
                    string name = used ? people[i].Name : "";
                    string number = used ? people[i].Number.ToString() : "";
                    switch (i)
                    {
                        case 0: vm.IsCandidateProjects_1 = used; vm.CandidateProjects_1 = name; vm.CandidateProjectsNum_1 = number; break;
                        case 1: vm.IsCandidateProjects_2 = used; vm.CandidateProjects_2 = name; vm.CandidateProjectsNum_2 = number; break;
                        case 2: vm.IsCandidateProjects_3 = used; vm.CandidateProjects_3 = name; vm.CandidateProjectsNum_3 = number; break;
                        case 3: vm.IsCandidateProjects_4 = used; vm.CandidateProjects_4 = name; vm.CandidateProjectsNum_4 = number; break;
                        case 4: vm.IsCandidateProjects_5 = used; vm.CandidateProjects_5 = name; vm.CandidateProjectsNum_5 = number; break;
                    }
                }
                vm.CandidateProjects_In = Liebiao(people);
                data.ScreenStr += vm.CandidateProjects_In;

                //已投票人数
                vm.Votednumberstring_In = vm.yitoupiaoDT + " " + data.Yitoupiao.ToString();
                vm.VotednumberNumIn = data.Yitoupiao.ToString();
                data.ScreenStr += vm.Votednumberstring_In + "\r\n";
                //未投票人数: the base is the expected, signed-in or hand-entered count; with a zero
                //base the online list stands in, as on the vote screen.
                int jishu = 0;
                // Any other Jisuanfangshi value leaves the base at 0, which sends the count to the
                // online-list fallback below.
                switch (data.Jisuanfangshi)
                {
                    case 0: jishu = data.Yingdao; break;
                    case 1: jishu = data.Qiandaorenshu; break;
                    case 2: jishu = data.Shoudongshuru; break;
                }
                int weitoupiao;
                if (jishu != 0)
                {
                    // Example: a base of 30 with 12 voted gives 18, and a base of 10 with 12 voted
                    // gives 0. Only this branch stores the result in data.Weitoupiao; the
                    // online-list count is shown on screen but not stored.
                    weitoupiao = jishu - data.Yitoupiao > 0 ? jishu - data.Yitoupiao : 0;
                    data.Weitoupiao = weitoupiao;
                }
                else
                    weitoupiao = App.listOnline.Count - data.Yitoupiao;
                vm.Unvotednumberstring_In = vm.weitoupiao + " " + weitoupiao.ToString();
                vm.UnVotednumberNumIn = weitoupiao.ToString();
                data.ScreenStr += vm.Unvotednumberstring_In + "\r\n";

                // Result: ranked by votes, highest first; all candidates when IsShowAll, otherwise
                // the first Xianshidehouxuanxiang of them.
                List<Personnel> ranked = people.OrderByDescending(s => s.Number).ToList();
                // Example: votes of 5, 9 and 9 with Xianshidehouxuanxiang 2 show the two
                // candidates with 9 in slot order.
                List<Personnel> shown = data.IsShowAll ? ranked : ranked.Take(data.Xianshidehouxuanxiang).ToList();
                vm.CandidateProjects_End = Liebiao(shown);
                // End slots beyond the shown candidates are blanked so that no earlier result
                // lingers.
                for (int i = 0; i < 5; i++)
                {
                    string name = i < shown.Count ? shown[i].Name : "";
                    string number = i < shown.Count ? shown[i].Number.ToString() : "";
                    switch (i)
                    {
                        case 0: vm.CandidateProjectsEnd_1 = name; vm.CandidateProjectsNumEnd_1 = number; break;
                        case 1: vm.CandidateProjectsEnd_2 = name; vm.CandidateProjectsNumEnd_2 = number; break;
                        case 2: vm.CandidateProjectsEnd_3 = name; vm.CandidateProjectsNumEnd_3 = number; break;
                        case 3: vm.CandidateProjectsEnd_4 = name; vm.CandidateProjectsNumEnd_4 = number; break;
                        case 4: vm.CandidateProjectsEnd_5 = name; vm.CandidateProjectsNumEnd_5 = number; break;
                    }
                }
                vm.ResultString = vm.xuanjujieguo;
                // Every candidate sharing the highest count is named, joined with "、".
                vm.ThehighestString = vm.zuigaopiaoshu + " " + string.Join("、", ranked.Where(s => s.Number == ranked[0].Number).Select(s => s.Name)) + " " + ranked[0].Number.ToString();
                data.ScreenStr += vm.ThehighestString + "\r\n";

                //图形类型
                if (data.Xianshifangshi == 2)//隐藏图形
                {
                    barstackpanel.Visibility = Visibility.Collapsed;
                    piestackpanel.Visibility = Visibility.Collapsed;
                }
                else if (data.Xianshifangshi == 1)//柱形图
                {
                    barstackpanel.Visibility = Visibility.Visible;
                    piestackpanel.Visibility = Visibility.Collapsed;
                    ObservableCollection<Personnel> personnellist = new ObservableCollection<Personnel>(shown);
                    barChart.ItemsSource = personnellist;
                    barcolorlist.Personnellist = personnellist;
                    // Example: a 1920-wide window at Tuxingbili 60 gives a bar chart 1920/3×60/100
                    // = 384 wide.
                    barChart.Width = (this.Width / 3) * data.Tuxingbili / 100.0;
                    barChart.Height = (this.Height / 4) * data.Tuxingbili / 100.0;
                    // Sum takes the base count, which is 0 whenever the unvoted line fell back to
                    // the online list.
                    barChart.Sum = jishu;
                    barChart.Shuzi = data.Shuzhifangshi == 0;
                }
                else//圆饼图
                {
                    barstackpanel.Visibility = Visibility.Collapsed;
                    piestackpanel.Visibility = Visibility.Visible;
                    piecontrol.Width = (this.Width / 4) * data.Tuxingbili / 100.0;
                    // Height follows width, so the pie is drawn in a square.
                    piecontrol.Height = piecontrol.Width;
                    PieDataCollection<PieSegment> pieDataCollection = new PieDataCollection<PieSegment>();
                    foreach (Personnel p in shown)
                        pieDataCollection.Add(new PieSegment() { Color = (p.PillarBrush as SolidColorBrush).Color, Value = p.Number, Name = p.Name });
                    piecontrol.Data = pieDataCollection;
                    piecolorlist.Data = pieDataCollection;
                }
            }));
        }

        /// <summary>
        /// One line per candidate, "name：\tN 票", the layout ArtificialScreen uses.
        /// </summary>
        private static string Liebiao(List<Personnel> people)
        {
            // Example: A with 4 votes and B with 2 give "A：\t4 票\r\nB：\t2 票\r\n", and an empty
            // list gives an empty string.
            string s = "";
            foreach (Personnel p in people)
                s += p.Name + "：\t" + p.Number.ToString() + " 票\r\n";
            return s;
        }
    }
}

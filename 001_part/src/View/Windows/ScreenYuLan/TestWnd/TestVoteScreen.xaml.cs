/*
 * Drives a full-screen vote result display. A caller can choose a monitor through _Screen and set
 * the title and background. It calls SettingLayoutSize before ShowWindow, and VenueLayoutInit to
 * draw the seat map, which Shuaxin then fills with each unit's status. Updata fills the
 * VoteScreenViewModel that must already be the DataContext: countdown, vote counts, unvoted count,
 * pass rate and pass/fail text. It also rebuilds voteData.ScreenStr as a text copy of those lines
 * and hands off to ShowTuxing for a bar or pie chart. Updata, Shuaxin and ShowTuxing run their
 * work through Dispatcher.Invoke, so they can be called from a non-UI thread.
 */
using DataManagement;
using Designer.Model;
using SQLHelper.DataClass;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Media;
using 数字表决系统.Controls.VotedSetControls;
using 数字表决系统.Model;
using 数字表决系统.ViewModel.WindowsViewModel.ScreenYulanViewModel;

namespace 数字表决系统.View.Windows.ScreenYuLan
{
    /// <summary>
    /// TestVoteScreen.xaml 的交互逻辑 (the vote result screen VoteControl shows)
    /// </summary>
    public partial class VoteScreen : Window
    {
        /// <summary>
        /// Defaults to the first screen MyScreen reports; ShowWindow does nothing while this is
        /// null.
        /// </summary>
        private System.Windows.Forms.Screen screen;//当前窗口所在的屏幕
        public VoteScreen()
        {
            InitializeComponent();
            MyScreen myScreen = new MyScreen();
            
            // With no screens reported, screen stays null until _Screen sets it.
            if (myScreen.AllScreens.Count() != 0)
                screen=myScreen.AllScreens[0];
        }  
        /// <summary>
        /// Set this before ShowWindow to place the window on another monitor.
        /// </summary>
        public System.Windows.Forms.Screen _Screen
        {
            get { return screen; }
            set { screen = value; }
        }

        /// <summary>
        /// Layout window whose canvas VenueLayoutInit moves onto this screen; built once and reused.
        /// </summary>
        public 数字表决系统.View.Windows.Venuelayout.Venuelayout venuelayout;

        /// <summary>
        /// Draws the venue layout bound to the running procedure (App.ZhixingID) into huichangbuju,
        /// as ScoreScreen does. An empty HuichangBJ_ID leaves it empty.
        /// </summary>
        public void VenueLayoutInit()
        {
            // First() throws InvalidOperationException when no procedure has ID App.ZhixingID; the
            // layout lookup below throws the same way for an unknown HuichangBJ_ID.
            SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureArchive cfpd = 数字表决系统.App.conference.Where(s => s.ID == 数字表决系统.App.ZhixingID).First();
            if (cfpd.HuichangBJ_ID == "")
                return;
            SQLHelper.DataClass.VenueLayout.VenueLayout venueLayout = 数字表决系统.App.listVenueLyout.Where(s => s.ID == cfpd.HuichangBJ_ID).First();
            // The layout window is created once and owned by the main window; later calls rebuild
            // the contents of the same canvas.
            if (venuelayout == null)
            {
                venuelayout = new 数字表决系统.View.Windows.Venuelayout.Venuelayout();
                venuelayout.Owner = System.Windows.Application.Current.MainWindow;
            }
            // The background comes from the vice-screen record that has the layout's ID.
            SQLHelper.DataClass.ViceScreen.ViceScreen viceScreem = 数字表决系统.App.SQL.GetViceScreenFromID(venueLayout.ID);
            venuelayout.Dedesignercanvas.Width = venueLayout.Width;
            venuelayout.Dedesignercanvas.Height = venueLayout.Height;
            // Clearing first keeps repeated calls from stacking duplicate seats on the canvas.
            venuelayout.Dedesignercanvas.Children.Clear();
            if (viceScreem.ImagePath != null)
            {   //背景图片
                // ImagePath holds the image bytes. BitmapCacheOption.OnLoad decodes them during
                // EndInit, so the stream can be disposed right afterwards.
                System.IO.MemoryStream memeryStream = new System.IO.MemoryStream(viceScreem.ImagePath);
                System.Windows.Media.Imaging.BitmapImage mapImage = new System.Windows.Media.Imaging.BitmapImage();
                mapImage.BeginInit();
                mapImage.StreamSource = memeryStream;
                mapImage.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                mapImage.EndInit();
                memeryStream.Dispose();
                venuelayout.SetBackground(new ImageBrush(mapImage));
            }
            else if (viceScreem.Background != "")
            {   //背景颜色
                // The string goes through ColorConverter, so it must be a WPF colour form such as
                // "#FF0000" or a named colour; anything unparseable throws.
                venuelayout.SetBackground(new SolidColorBrush((Color)ColorConverter.ConvertFromString(viceScreem.Background)));
            }
            // One DesignerItem is built per placed layout row, in the order GetVenueLayoutList
            // returns them.
            foreach (SQLHelper.DataClass.VenueLayout.VenueLayoutList row in 数字表决系统.App.SQL.GetVenueLayoutList(venueLayout.Bianhao))
            {
                // A negative X marks a seat as not placed.
                if (row.X < 0) continue;
                Designer.Controls.DesignerItem designeritem = new Designer.Controls.DesignerItem();
                // Seats are display-only here; they do not take mouse input on the result screen.
                designeritem.IsHitTestVisible = false;
                数字表决系统.ViewModel.VenueLayoutControlsViewModel.VenueLayoutUnitViewModel vm = new 数字表决系统.ViewModel.VenueLayoutControlsViewModel.VenueLayoutUnitViewModel();
                // ID and HostNumber are the pair Shuaxin matches online status against.
                vm.ID = row.ID;
                vm.Name = row.Name;
                vm.DanYuan = row.Typestring;
                // The text starts blank and stays blank until Shuaxin finds a status for this
                // seat.
                vm.Text = "";
                vm.HostNumber = row.HostNumber;
                //显示在会场布局上的单元
                会议表决系统.Controls.VenueLayoutControls.NewVenueLayoutUnit newVenuelayoutunit = new 会议表决系统.Controls.VenueLayoutControls.NewVenueLayoutUnit();
                newVenuelayoutunit.Width = row.Width;
                newVenuelayoutunit.Height = row.Height;
                newVenuelayoutunit.DataContext = vm;
                designeritem.Content = newVenuelayoutunit;
                // Placed at the stored row.X and row.Y canvas coordinates.
                venuelayout.Dedesignercanvas.AddItem(designeritem, row.X, row.Y);
            }
            // The canvas can have one visual parent only: it leaves the layout window's scroll
            // viewer before it becomes the Viewbox child.
            if (venuelayout.Descrollviewer.Content == null)
                return;
            venuelayout.Descrollviewer.Content = null;
            // On a later call Content is already null, so the method returns above and
            // huichangbuju keeps showing the same canvas object that was just refilled.
            huichangbuju.Child = venuelayout.Dedesignercanvas;
        }

        /// <summary>
        /// Percentage of the screen the layout takes; 0 keeps it hidden.
        /// </summary>
        double bili = 0;
        /// <summary>
        /// bili changes only when VenuelayoutModel is true; otherwise it keeps its previous value,
        /// 0 at first. ShowWindow reads bili, so this must run before it.
        /// </summary>
        public void SettingLayoutSize(SQLHelper.DataClass.VoteViewModel.VoteViewPageViewModel voteviewmodel)
        {
            if (voteviewmodel.VenuelayoutModel == true)
            {
                bili = voteviewmodel.HuichangTuxingbili;
                // ShowWindow sets the final visibility from bili.
                huichangbuju.Visibility = Visibility.Collapsed;//默认是不可见的
            }
        }

        /// <summary>
        /// Writes each online unit's status onto its seat in the layout (ScoreScreen.Shuaxin).
        /// </summary>
        public void Shuaxin(ObservableCollection<数字表决系统.Model.MeetingParameter.OnlineStatus> onlinestatusList)
        {
            // Runs on the UI thread because it walks and updates elements of the visual tree.
            this.Dispatcher.Invoke(new Action(delegate
            {
                // When VenueLayoutInit has not moved a canvas in, there is nothing to update.
                Designer.Controls.DesignerCanvas descanvas = huichangbuju.Child as Designer.Controls.DesignerCanvas;
                if (descanvas == null)
                    return;
                foreach (Designer.Controls.DesignerItem it in descanvas.Children)
                {
                    会议表决系统.Controls.VenueLayoutControls.NewVenueLayoutUnit newvelu = it.Content as 会议表决系统.Controls.VenueLayoutControls.NewVenueLayoutUnit;
                    数字表决系统.ViewModel.VenueLayoutControlsViewModel.VenueLayoutUnitViewModel vlviewmodel = newvelu.DataContext as 数字表决系统.ViewModel.VenueLayoutControlsViewModel.VenueLayoutUnitViewModel;
                    // The status ID is compared as a string against the seat's ID, together with
                    // an exact HostNumber match; only the first match is used.
                    var matches = onlinestatusList.Where(s => s.ID.ToString() == vlviewmodel.ID && s.HostNumber == vlviewmodel.HostNumber);
                    if (matches.Count() != 0)
                    {
                        数字表决系统.Model.MeetingParameter.OnlineStatus onlinestatus = matches.First();
                        vlviewmodel.Text = onlinestatus.Status;
                        // An empty status or "已签到" is shown as it is. Any other non-empty status
                        // is replaced by the single resource string ScreenYulanyitoupiao, and
                        // FindResource throws if that key is missing.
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
            if (screen == null) return;
            // WorkingArea is in device pixels and excludes the taskbar. Each edge is converted to
            // device-independent units before it is assigned to WPF sizes.
            System.Drawing.Rectangle rectangle = screen.WorkingArea;
            double left = 数字表决系统.User32.User32.ConvertPixelsToDIPixels(rectangle.Left);
            double top = 数字表决系统.User32.User32.ConvertPixelsToDIPixels(rectangle.Top);
            double width = 数字表决系统.User32.User32.ConvertPixelsToDIPixels(rectangle.Width);
            double height = 数字表决系统.User32.User32.ConvertPixelsToDIPixels(rectangle.Height);
            this.Left = left;
            this.Top = top;
            this.Width = width;
            this.Height = height;
            // The root grid gets the same size so its content fills the working area.
            grid.Width = width;
            grid.Height = height;
            if (bili > 0)
            {
                // Same share of the screen as ScoreScreen: 4/5 of the width and 15/32 of the
                // height, times bili percent.
                huichangbuju.Width = this.Width * 4 / 5 * bili / 100;
                huichangbuju.Height = this.Height * 15 / 32 * bili / 100;
                huichangbuju.Visibility = Visibility.Visible;
            }
            else
                huichangbuju.Visibility = Visibility.Collapsed;
            // The window is shown only after its position and size are set.
            this.Show();
        }

        /// <summary>
        /// Applies the brush to the root grid, behind all content.
        /// </summary>
        public void SetBJ(Brush b)
        {
            grid.Background = b;
        }

        //string str 当前倒计时
        public void Updata(SQLHelper.DataClass.PollingData.VoteData voteData,string str)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                // A DataContext that is not a VoteScreenViewModel makes this null, and the first
                // property access below throws.
                VoteScreenViewModel votescreenViewModel = this.DataContext as VoteScreenViewModel;
                //倒计时
                //当前没有倒计时
                if (str != "")
                {
                    votescreenViewModel.daojishi_Text = "剩余时间： " + str;
                }
                else
                    votescreenViewModel.daojishi_Text = "";

                //赞成，反对，弃权
                votescreenViewModel.AgreeString_In = votescreenViewModel.zanchengDT + " " + voteData.Zancheng.ToString() + " 人";
                // Each live line is label, space, count, then 人. For example, Fandui 3 gives
                // fanduiDT + " 3 人".
                votescreenViewModel.opposeString_In = votescreenViewModel.fanduiDT + " " + voteData.Fandui.ToString() + " 人";
                votescreenViewModel.Abstentionstring_In = votescreenViewModel.qiquanDT + " " + voteData.Qiquan.ToString() + " 人";
                //复制数据充屏幕 方便存储为文件
                voteData.ScreenStr = "";
                // ScreenStr is reset above on every call. It gathers each displayed line with CRLF
                // in screen order: countdown, agree, oppose, abstain, voted, unvoted, pass rate
                // and pass/fail.
                voteData.ScreenStr += votescreenViewModel.daojishi_Text + "\r\n";
                voteData.ScreenStr += votescreenViewModel.AgreeString_In + "\r\n";
                voteData.ScreenStr += votescreenViewModel.opposeString_In + "\r\n";
                voteData.ScreenStr += votescreenViewModel.Abstentionstring_In + "\r\n";

                // 已投票人数
                votescreenViewModel.Votednumberstring_In = votescreenViewModel.yitoupiaoDT + " " + voteData.Yitoupiao.ToString() + " 人";
                voteData.ScreenStr += votescreenViewModel.Votednumberstring_In + "\r\n";

                //未投票人数
                //计算方式有 应到、签到人数 手动输入（连接终端） 手动输入可能不准确
                //未投票 先设置
                switch (voteData.Jisuanfangshi)
                {
                    // Jisuanfangshi picks the base: 0 Yingdao, 1 Qiandaorenshu, 2 Shoudongshuru.
                    // With a non-zero base, Weitoupiao = max(base − Yitoupiao, 0): base 50 and 42
                    // voted gives 8, and 52 voted gives 0. Any other value leaves the unvoted text
                    // as it was.
                    case 0://应到
                        if (voteData.Yingdao != 0)
                        {
                            voteData.Weitoupiao = voteData.Yingdao - voteData.Yitoupiao > 0 ? voteData.Yingdao - voteData.Yitoupiao : 0;
                            votescreenViewModel.Unvotednumberstring_In = votescreenViewModel.weitoupiao + " " + ((voteData.Yingdao - voteData.Yitoupiao) > 0 ? (voteData.Yingdao - voteData.Yitoupiao) : 0).ToString() + " 人";
                        }
                        else
                        {
                            // With a zero base the text shows App.listOnline.Count − Yitoupiao
                            // with no floor at 0, and Weitoupiao keeps whatever value voteData
                            // arrived with.
                            votescreenViewModel.Unvotednumberstring_In = votescreenViewModel.weitoupiao + " " + (数字表决系统.App.listOnline.Count - voteData.Yitoupiao).ToString() + " 人";
                        }
                        break;
                    case 1://签到
                        if (voteData.Qiandaorenshu != 0)
                        {
                            voteData.Weitoupiao = voteData.Qiandaorenshu - voteData.Yitoupiao > 0 ? voteData.Qiandaorenshu - voteData.Yitoupiao : 0;
                            votescreenViewModel.Unvotednumberstring_In = votescreenViewModel.weitoupiao + " " + ((voteData.Qiandaorenshu - voteData.Yitoupiao) > 0 ? (voteData.Qiandaorenshu - voteData.Yitoupiao) : 0).ToString() + " 人";
                        }
                        else
                        {
                            votescreenViewModel.Unvotednumberstring_In = votescreenViewModel.weitoupiao + " " + (数字表决系统.App.listOnline.Count - voteData.Yitoupiao).ToString() + " 人";
                        }
                        break;
                    case 2://手动
                        if (voteData.Shoudongshuru != 0)
                        {
                            voteData.Weitoupiao = voteData.Shoudongshuru - voteData.Yitoupiao > 0 ? voteData.Shoudongshuru - voteData.Yitoupiao : 0;
                            votescreenViewModel.Unvotednumberstring_In = votescreenViewModel.weitoupiao + " " + ((voteData.Shoudongshuru - voteData.Yitoupiao) > 0 ? (voteData.Shoudongshuru - voteData.Yitoupiao) : 0).ToString() + " 人";
                        }
                        else
                        {
                            votescreenViewModel.Unvotednumberstring_In = votescreenViewModel.weitoupiao + " " + (数字表决系统.App.listOnline.Count - voteData.Yitoupiao).ToString() + " 人";
                        }
                        break;
                }
                voteData.ScreenStr += votescreenViewModel.Unvotednumberstring_In + "\r\n";

                //表决结束的内容 如果数字方式是数字 在结束时才改变内容
                if (voteData.Shuzhifangshi == 0)
                {
                    // In count mode (Shuzhifangshi 0) the end lines show counts. In mode 1 the
                    // switch below writes percentages only when the base is non-zero; otherwise
                    // the end lines keep their earlier text.
                    votescreenViewModel.AgreeString_End = votescreenViewModel.zanchengDT_End + " " + voteData.Zancheng.ToString() + " 人";
                    votescreenViewModel.OpposeString_End = votescreenViewModel.fanduiDT_End + " " + voteData.Fandui.ToString() + " 人";
                    votescreenViewModel.Abstentionstring_End = votescreenViewModel.qiquanDT_End + " " + voteData.Qiquan.ToString() + " 人";
                }
                //投票总数
                votescreenViewModel.Toupiaozsstring = votescreenViewModel.Zongrenshu + " " + (voteData.Yitoupiao + voteData.Weitoupiao).ToString() + " 人";
                // sum receives the chosen base and goes to ShowTuxing. The default case leaves it
                // at 0. The total line above, Yitoupiao + Weitoupiao, is not added to ScreenStr.
                int sum = 0;
                //投票结果 
                switch (voteData.Jisuanfangshi)
                {
                    // {0:F} prints two decimals: Zancheng 30 of Yingdao 40 gives 75.00 %. The
                    // proposal passes when that percentage is at least Tongguolv.
                    case 0:
                        if (voteData.Shuzhifangshi == 1 && voteData.Yingdao != 0)
                        {
                            votescreenViewModel.AgreeString_End = votescreenViewModel.zanchengDT_End + "\t" + string.Format("{0:F}", (float)voteData.Zancheng / (float)voteData.Yingdao * 100) + " %";
                            votescreenViewModel.OpposeString_End = votescreenViewModel.fanduiDT_End + "\t" + string.Format("{0:F}", (float)voteData.Fandui / (float)voteData.Yingdao * 100) + " %";
                            votescreenViewModel.Abstentionstring_End = votescreenViewModel.qiquanDT_End + "\t" + string.Format("{0:F}", (float)voteData.Qiquan / (float)voteData.Yingdao * 100) + " %";
                        }
                        // A zero base never passes, because the non-zero test comes first.
                        if (voteData.Yingdao != 0 && (float)voteData.Zancheng / (float)voteData.Yingdao * 100 >= voteData.Tongguolv)
                        {
                            // A share above 1, more agree votes than the base, is shown capped at
                            // 100.00%.
                            if ((float)voteData.Zancheng / (float)voteData.Yingdao > 1)
                            {
                                votescreenViewModel.Tongguolvstring = votescreenViewModel.Tongguolv_End + "\t 100.00%";
                            }
                            else
                            {
                                votescreenViewModel.Tongguolvstring = votescreenViewModel.Tongguolv_End + "\t" + string.Format("{0:F}", (float)voteData.Zancheng / (float)voteData.Yingdao * 100) + " %";
                            }
                            votescreenViewModel.Shifoutgstring = votescreenViewModel.Tongguo;
                        }
                        else
                        {
                            votescreenViewModel.Tongguolvstring = votescreenViewModel.Tongguolv_End + "\t" + string.Format("{0:F}", (float)voteData.Zancheng / (float)voteData.Yingdao * 100) + " %";
                            votescreenViewModel.Shifoutgstring = votescreenViewModel.Butongguo;
                        }
                        // Yingdao also becomes the bar chart's Sum.
                        sum = voteData.Yingdao;
                        break;
                    case 1:
                        if (voteData.Shuzhifangshi == 1 && voteData.Qiandaorenshu != 0)
                        {
                            votescreenViewModel.AgreeString_End = votescreenViewModel.zanchengDT_End + "\t" + string.Format("{0:F}", (float)voteData.Zancheng / (float)voteData.Qiandaorenshu * 100) + " %";
                            votescreenViewModel.OpposeString_End = votescreenViewModel.fanduiDT_End + "\t" + string.Format("{0:F}", (float)voteData.Fandui / (float)voteData.Qiandaorenshu * 100) + " %";
                            votescreenViewModel.Abstentionstring_End = votescreenViewModel.qiquanDT_End + "\t" + string.Format("{0:F}", (float)voteData.Qiquan / (float)voteData.Qiandaorenshu * 100) + " %";
                        }
                        if (voteData.Qiandaorenshu != 0 && (float)voteData.Zancheng / (float)voteData.Qiandaorenshu * 100 >= voteData.Tongguolv)
                        {
                            if ((float)voteData.Zancheng / (float)voteData.Qiandaorenshu > 1)
                            {
                                votescreenViewModel.Tongguolvstring = votescreenViewModel.Tongguolv_End + "\t 100.00%";
                            }
                            else
                            {
                                votescreenViewModel.Tongguolvstring = votescreenViewModel.Tongguolv_End + "\t" + string.Format("{0:F}", (float)voteData.Zancheng / (float)voteData.Qiandaorenshu * 100) + " %";
                            }
                            votescreenViewModel.Shifoutgstring = votescreenViewModel.Tongguo;
                        }
                        else
                        {
                            // With no signed-in count this case shows a fixed 0.00% rate.
                            if (voteData.Qiandaorenshu == 0)
                            {
                                votescreenViewModel.Tongguolvstring = votescreenViewModel.Tongguolv_End + "\t 0.00%";
                            }
                            else
                            {
                                votescreenViewModel.Tongguolvstring = votescreenViewModel.Tongguolv_End + "\t" + string.Format("{0:F}", (float)voteData.Zancheng / (float)voteData.Qiandaorenshu * 100) + " %";
                            }
                            votescreenViewModel.Shifoutgstring = votescreenViewModel.Butongguo;
                        }
                        // The signed-in count becomes the bar chart's Sum.
                        sum = voteData.Qiandaorenshu;
                        break;
                    case 2:
                        if (voteData.Shuzhifangshi == 1 && voteData.Shoudongshuru != 0)
                        {
                            votescreenViewModel.AgreeString_End = votescreenViewModel.zanchengDT_End + "\t" + string.Format("{0:F}", (float)voteData.Zancheng / (float)voteData.Shoudongshuru * 100) + " %";
                            votescreenViewModel.OpposeString_End = votescreenViewModel.fanduiDT_End + "\t" + string.Format("{0:F}", (float)voteData.Fandui / (float)voteData.Shoudongshuru * 100) + " %";
                            votescreenViewModel.Abstentionstring_End = votescreenViewModel.qiquanDT_End + "\t" + string.Format("{0:F}", (float)voteData.Qiquan / (float)voteData.Shoudongshuru * 100) + " %";
                        }
                        // Same pass rule, against the manually entered base.
                        if (voteData.Shoudongshuru != 0 && (float)voteData.Zancheng / (float)voteData.Shoudongshuru * 100 >= voteData.Tongguolv)
                        {
                            if ((float)voteData.Zancheng / (float)voteData.Shoudongshuru > 1)
                            {
                                votescreenViewModel.Tongguolvstring = votescreenViewModel.Tongguolv_End + "\t 100.00%";
                            }
                            else
                            {
                                votescreenViewModel.Tongguolvstring = votescreenViewModel.Tongguolv_End + "\t" + string.Format("{0:F}", (float)voteData.Zancheng / (float)voteData.Shoudongshuru * 100) + " %";
                            }
                            votescreenViewModel.Shifoutgstring = votescreenViewModel.Tongguo;
                        }
                        else
                        {
                            votescreenViewModel.Tongguolvstring = votescreenViewModel.Tongguolv_End + "\t" + string.Format("{0:F}", (float)voteData.Zancheng / (float)voteData.Shoudongshuru * 100) + " %";
                            votescreenViewModel.Shifoutgstring = votescreenViewModel.Butongguo;
                        }
                        // The manual base becomes the bar chart's Sum.
                        sum = voteData.Shoudongshuru;
                        break;
                    default:
                        // For an unknown Jisuanfangshi the line shows the required Tongguolv
                        // threshold, and Shifoutgstring keeps its previous text.
                        votescreenViewModel.Tongguolvstring = votescreenViewModel.Tongguolv_End + voteData.Tongguolv.ToString() + " %";
                        break;
                }
                // The rate and pass/fail lines are the last two entries in ScreenStr.
                voteData.ScreenStr += votescreenViewModel.Tongguolvstring + "\r\n";
                voteData.ScreenStr += votescreenViewModel.Shifoutgstring + "\r\n";

                //图形类型
                if (voteData.Xianshifangshi == 2)//隐藏图形
                {

                }
                else if (voteData.Xianshifangshi == 1)//柱形图
                {
                    // Xianshifangshi 2 does nothing here, so whichever chart panel was visible
                    // stays as it is. 1 draws bars and any other value draws the pie.
                    ShowTuxing("柱形图", voteData, sum);
                }
                else//圆饼图
                {
                    ShowTuxing("圆饼图", voteData, sum);
                }
            }));
        }

        //展示图形类型 str柱形图或者饼图
        public void ShowTuxing(string str, SQLHelper.DataClass.PollingData.VoteData voteData,int sum)
        {
            if (str == "柱形图")
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    VoteScreenViewModel votescreenViewModel = this.DataContext as VoteScreenViewModel;
                    // Only one chart panel is visible at a time.
                    barstackpanel.Visibility = Visibility.Visible;
                    piestackpanel.Visibility = Visibility.Collapsed;
                    ObservableCollection<Personnel> personnellist = new ObservableCollection<Personnel>();
                    // Both branches build the same three bars: agree, oppose, abstain with their
                    // brushes. They differ only in Sum and the Shuzi flag given to the chart.
                    if (voteData.Shuzhifangshi == 0)
                    {
                        Personnel personnel = new Personnel();
                        personnel.Name = votescreenViewModel.zanchengDT_End;
                        personnel.Number = voteData.Zancheng;
                        personnel.PillarBrush=voteData.ZanchengBrush;
                        personnellist.Add(personnel);
                        personnel = new Personnel();
                        personnel.Name = votescreenViewModel.fanduiDT_End;
                        personnel.Number = voteData.Fandui;
                        personnel.PillarBrush = voteData.FanduiBrush;
                        personnellist.Add(personnel);
                        personnel = new Personnel();
                        personnel.Name = votescreenViewModel.qiquanDT_End;
                        personnel.Number = voteData.Qiquan;
                        personnel.PillarBrush = voteData.QiquanBrush;
                        personnellist.Add(personnel);

                        barChart.ItemsSource = personnellist;
                        // The legend and the chart share one list, so their entries and colours
                        // match.
                        barcolorlist.Personnellist = personnellist;

                        // Example: a 1920 x 1080 window with Tuxingbili 80 gives 1920/3*0.8 = 512
                        // wide and 1080/4*0.8 = 216 high.
                        barChart.Width = (this.Width / 3) * voteData.Tuxingbili / 100.0;
                        barChart.Height = (this.Height / 4) * voteData.Tuxingbili / 100.0;
                        barChart.Shuzi = true;
                    }
                    else
                    {
                        Personnel personnel = new Personnel();
                        personnel.Name = votescreenViewModel.zanchengDT_End;
                        personnel.Number = voteData.Zancheng;
                        personnel.PillarBrush = voteData.ZanchengBrush;
                        personnellist.Add(personnel);
                        personnel = new Personnel();
                        personnel.Name = votescreenViewModel.fanduiDT_End;
                        personnel.Number = voteData.Fandui;
                        personnel.PillarBrush = voteData.FanduiBrush;
                        personnellist.Add(personnel);
                        personnel = new Personnel();
                        personnel.Name = votescreenViewModel.qiquanDT_End;
                        personnel.Number = voteData.Qiquan;
                        personnel.PillarBrush = voteData.QiquanBrush;
                        personnellist.Add(personnel);

                        barChart.ItemsSource = personnellist;
                        barcolorlist.Personnellist = personnellist;

                        barChart.Width = (this.Width / 3) * voteData.Tuxingbili / 100.0;
                        barChart.Height = (this.Height / 4) * voteData.Tuxingbili / 100.0;
                        // Sum is the base from Updata, 0 when Jisuanfangshi was out of range.
                        barChart.Sum = sum;
                        barChart.Shuzi = false;
                    }


                }));
            }
            else
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    VoteScreenViewModel votescreenViewModel = this.DataContext as VoteScreenViewModel;
                    barstackpanel.Visibility = Visibility.Collapsed;
                    piestackpanel.Visibility = Visibility.Visible;
                    // The pie is square: a 1920-wide window with Tuxingbili 50 gives 240 x 240.
                    piecontrol.Width = (this.Width / 4) * voteData.Tuxingbili / 100.0;
                    piecontrol.Height = piecontrol.Width;

                    PieDataCollection<PieSegment> pieDataCollection = new PieDataCollection<PieSegment>();
                    // Each vote brush must be a SolidColorBrush; any other brush type makes the
                    // cast null and the .Color access throws.
                    pieDataCollection.Add(new PieSegment() { Color = (voteData.ZanchengBrush as SolidColorBrush).Color, Value = voteData.Zancheng, Name = votescreenViewModel.zanchengDT_End });
                    pieDataCollection.Add(new PieSegment() { Color = (voteData.FanduiBrush as SolidColorBrush).Color, Value = voteData.Fandui, Name = votescreenViewModel.fanduiDT_End });
                    pieDataCollection.Add(new PieSegment() { Color = (voteData.QiquanBrush as SolidColorBrush).Color, Value = voteData.Qiquan, Name = votescreenViewModel.qiquanDT_End });
                    // The unvoted slice uses Weitoupiao as Updata left it. With a zero base that
                    // is the incoming value, not a recomputed one.
                    pieDataCollection.Add(new PieSegment() { Color = Brushes.AntiqueWhite.Color, Value = voteData.Weitoupiao, Name = "未投票" });
                    piecontrol.Data = pieDataCollection;
                    // The pie and its legend share one collection.
                    piecolorlist.Data = pieDataCollection;
                }));
            }
        }

        //设置标题
        public void Setstring(string str)
        {
            // Sets the heading text directly, with no dispatcher, so call it on the UI thread.
            biaoti.Text = str;
        }
    }
}

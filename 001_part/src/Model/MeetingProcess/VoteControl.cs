/*
 * Runs one vote item of a meeting procedure: the constructor loads the item's settings from the
 * shared App lists and prepares a styled VoteScreen, and the operation methods start, rerun and
 * stop a voting round. Starting a round builds a VoteData record, publishes it as App.voteData,
 * rebuilds App.onlinestatusList, sends the setup and start frames to the hosts over App.udpClient,
 * then starts the countdown timer and the one-second polling timer. Status moves 1 to 2 on a
 * start, 2 to 3 on a stop, and 3 back to 2 on a confirmed rerun, and the App-wide status fields
 * follow it. The countdown calls Stop at zero, which runs Operation_4; Operation_4 sends the stop
 * frame, saves the round and decides whether the whole procedure is finished.
 */
using SQLHelper.DataClass.ConferenceProcedure;
using SQLHelper.DataClass.PollingData;
using SQLHelper.DataClass.SignSetModel;
using SQLHelper.DataClass.VenueLayout;
using SQLHelper.DataClass.VoteViewModel;
using SQLHelper.UserControlViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using UDPHelper;
using UDPHelper.CRC16;
using UDPHelper.FClass;
using UDPHelper.ReceiveElement;
using 数字表决系统.Model.MeetingParameter;
using 数字表决系统.Model.Windows.WaittingWnd;
using 数字表决系统.View;
using 数字表决系统.View.ViewPage;
using 数字表决系统.View.ViewPage.CodeName;
using 数字表决系统.View.Windows;
using 数字表决系统.View.Windows.ScreenYuLan;
using 数字表决系统.ViewModel.WindowsViewModel.ScreenYulanViewModel;

namespace 数字表决系统.Model.MeetingProcess
{
    /// <summary>
    /// Keeps one vote item's state between the operator's button presses; Status and Btn_1 to Btn_4
    /// raise PropertyChanged, so bindings on the ConferenceProcedureIng page follow every state
    /// change.
    /// </summary>
    public class VoteControl : IMeetingProcess, INotifyPropertyChanged
    {
        /// <summary>
        /// Text read from the application resources in the constructor; Operation_4 writes
        /// yiwancheng to the procedure archive's Zhuangtai once no startable process remains.
        /// </summary>
        private readonly string weiwancheng;
        private readonly string yiwancheng;

        /// <summary>
        /// Identifies the process kind. Operation_4 leaves out grid entries whose ClassType is
        /// "ViceScreenControl" when it counts the processes still waiting to start.
        /// </summary>
        private string classtype = "VoteControl";
        public string ClassType
        {
            get
            {
                return classtype;
            }
            set
            {
                classtype = value;
                OnPropertyChanged("ClassType");
            }
        }


        /// <summary>
        /// Round record built by Operation_1 or Operation_2 and handed to App.voteData. Operation_4
        /// draws it on the end screen and then points it back at App.voteData.
        /// </summary>
        private VoteData votedata;
        /// <summary>
        /// Settings of this item: the entry of App.vote whose ID equals the procedure's Leixing_ID.
        /// </summary>
        private VoteViewPageViewModel voteviewmodel;
        /// <summary>
        /// Vote display window. It is created and styled in the constructor and then shown or
        /// hidden by the operations.
        /// </summary>
        public VoteScreen Voteyulan;
        /// <summary>
        /// Countdown timer. It stays null when the item has no time limit, so Start does nothing
        /// and the round can only end through Operation_4.
        /// </summary>
        private DispatcherTimer jishiqi = null;//计时器
        /// <summary>
        /// Remaining time. Jishiqi_Tick lowers it by one second per tick, and Operation_2 resets it
        /// to the full limit.
        /// </summary>
        private TimeSpan timespan;
        private string timespanStr = "";//显示计时器
        private string leixing = "";
        private string xiangmuMC = "";

        /// <summary>
        /// Polling timer created anew by TimerOpen for each round. While the round runs it sends
        /// the fixed frame in Timer_Tick once per second.
        /// </summary>
        private DispatcherTimer timer;
        /// <summary>
        /// Ticks counted since the first wait dialog was shown. It is reset to 0 before each start
        /// and compared with maxtime in Timer_Tick1.
        /// </summary>
        private int daojishi = 0;
        private int xuhao = 0;//序号
        /// <summary>
        /// Number of ticks the first wait dialog waits, chosen from the highest online ID. It keeps
        /// its old value when no tier matches.
        /// </summary>
        private int maxtime = 0;

        /// <summary>
        /// Drives the first wait dialog. It is created once here and started again through Shouwind
        /// on every start or rerun.
        /// </summary>
        private DispatcherTimer timer_daojihsi;
        /// <summary>
        /// Throws when the item's vote settings or its font set are missing, so no VoteControl ever
        /// exists without a styled screen.
        /// </summary>
        public VoteControl(ConferenceProcedureList cfpl, string id)
        {
            // FindResource throws when the key is not in the application resources.
            weiwancheng = App.Current.FindResource("Conferenceweiwancheng").ToString();
            yiwancheng = App.Current.FindResource("Conferenceyiwancheng").ToString();


            timer_daojihsi = new DispatcherTimer();
            timer_daojihsi.Interval = new TimeSpan(0, 0, 1);
            timer_daojihsi.Tick += Timer_Tick1;
            xuhao = cfpl.Xuhao;
            leixing = cfpl.Leixing;
            xiangmuMC = cfpl.XiangmuMC;
            JinchengID = id;
            // Kept as text and copied into VoteData.Xuhao for every round.
            JinchengXuhao = cfpl.RelevancyID.ToString();
            // Lookup by Leixing_ID; a missing entry stops construction before any window is
            // created.
            if (App.vote.Where(s => s.ID == cfpl.Leixing_ID).Count() == 0)
            {
                throw new Exception("该项目的设置参数不存在！");
            }
            votedata = new VoteData();
            voteviewmodel = App.vote.Where(s => s.ID == cfpl.Leixing_ID).First();

            // Builds the countdown only for a non-zero limit. For example, 1 minute 30 seconds
            // gives a 00:01:30 span and a new jishiqi.
            TimespanInit(voteviewmodel.LimitMinutes.Value, voteviewmodel.LimitSeconds.Value);

            Voteyulan = new VoteScreen();
            Voteyulan.VenueLayoutInit();
            Voteyulan.SettingLayoutSize(voteviewmodel);
            // The font set is keyed by the vote item ID and must exist before the screen can be
            // styled.
            if (App.voteviewpagefonts.Where(s => s.Key == voteviewmodel.ID).Count() == 0)
            {
                throw new Exception("该项目的设置参数不存在！");
            }

            // The stored array holds one font key per styled element. The loop needs at least 19
            // entries, and each key must resolve in App.voteviewpagefont, or an exception leaves
            // the constructor.
            string[] temp = App.voteviewpagefonts[voteviewmodel.ID];
            UserFontViewModel[] fonts = new UserFontViewModel[19];
            for (int i = 0; i < 19; i++)
            {
                fonts[i] = App.voteviewpagefont[temp[i]];
            }
            VoteScreenViewModel viewmodel = new VoteScreenViewModel(voteviewmodel, fonts);

            // Each construction replaces the shared App.voteData with a preview record.
            // Jishiqi_Tick and Updata read that record until Operation_1 or Operation_2 installs a
            // real one.
            App.voteData = new VoteData();
            App.voteData.Jisuanfangshi = voteviewmodel.Calculation.Value;
            // With a sign-in item configured, Yingdao comes from its NumberShouldBe; First throws
            // if signID names no entry in App.sign.
            if (voteviewmodel.signID != "")
                App.voteData.Yingdao = App.sign.Where(s => s.ID == voteviewmodel.signID).First().NumberShouldBe.Value;
            else
                App.voteData.Yingdao = 0;
            App.voteData.Shoudongshuru = voteviewmodel.Zancheng;
            App.voteData.Tongguolv = (float)voteviewmodel.PassRate.Value;
            // All three chart brushes take the end-state text foreground from the screen view
            // model.
            Voteyulan.DataContext = viewmodel;
            Voteyulan.barChart.BrushColor = viewmodel.textinstead_end_Foreground;
            Voteyulan.piecolorlist.BrushColor = viewmodel.textinstead_end_Foreground;
            Voteyulan.barcolorlist.BrushColor = viewmodel.textinstead_end_Foreground;
            // The screen opens in the in-progress look; Operation_4 switches it to the end look
            // through SetBeijing(false).
            SetBeijing(true);
        }
        /// <summary>
        /// Applies the background for the running state (b true) or the finished state (b false)
        /// and toggles the Jinxingshi and Jieshushi panels to match. With no image and an empty
        /// colour string, the previous background stays.
        /// </summary>
        private void SetBeijing(bool b)
        {
            if (b)
            {
                if (voteviewmodel.UseImage)
                {
                    // With BitmapCacheOption.OnLoad the image reads the whole stream during
                    // EndInit, so the stream can be disposed right after.
                    MemoryStream stream = new MemoryStream(voteviewmodel.BJImages);
                    BitmapImage logo = new BitmapImage();
                    logo.BeginInit();
                    logo.StreamSource = stream;
                    logo.CacheOption = BitmapCacheOption.OnLoad;
                    logo.EndInit();
                    stream.Dispose();
                    ImageBrush brush = new ImageBrush();
                    brush.ImageSource = logo;
                    Voteyulan.SetBJ(brush);
                }
                else
                {
                    // The colour string must be in a form ColorConverter accepts, such as the
                    // #012345 form; an unparsable value throws from ConvertFromString.
                    if (voteviewmodel.BJYanse.Length > 0)
                    {
                        SolidColorBrush brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(voteviewmodel.BJYanse));   //颜色使用#012345格式转换
                        Voteyulan.SetBJ(brush);
                    }
                }
                Voteyulan.Jinxingshi.Visibility = Visibility.Visible;
                Voteyulan.Jieshushi.Visibility = Visibility.Hidden;
            }
            else
            {
                // Mirrors the in-progress branch but reads UseImage_End, BJImages_End and
                // BJYanse_End.
                if (voteviewmodel.UseImage_End)
                {
                    MemoryStream stream = new MemoryStream(voteviewmodel.BJImages_End);
                    BitmapImage logo = new BitmapImage();
                    logo.BeginInit();
                    logo.StreamSource = stream;
                    logo.CacheOption = BitmapCacheOption.OnLoad;
                    logo.EndInit();
                    stream.Dispose();
                    ImageBrush brush = new ImageBrush();
                    brush.ImageSource = logo;
                    Voteyulan.SetBJ(brush);
                }
                else
                {
                    if (voteviewmodel.BJYanse_End.Length > 0)
                    {
                        SolidColorBrush brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(voteviewmodel.BJYanse_End));   //颜色使用#012345格式转换
                        Voteyulan.SetBJ(brush);
                    }
                }
                Voteyulan.Jinxingshi.Visibility = Visibility.Hidden;
                Voteyulan.Jieshushi.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// ID of the meeting procedure that owns this item. It keys the sign-in data, the venue
        /// layout lookup and the stored vote data.
        /// </summary>
        private string JinchengID
        {
            get;
            set;
        }
        private string JinchengXuhao
        {
            get;
            set;
        }
        /// <summary>
        /// Remaining countdown time; Jishiqi_Tick reads and writes it through this property.
        /// </summary>
        public TimeSpan Timespan
        {
            get { return timespan; }
            set { timespan = value; }
        }
        /// <summary>
        /// 初始化计时器
        /// </summary>
        /// <param name="a"></param>
        private void TimespanInit(int a, int b)
        {
            // a and b are the limit minutes and seconds. When both are zero or less, nothing
            // changes, and on a new instance jishiqi stays null.
            if (a > 0 || b > 0)
            {
                // TimeSpan normalises overflowing seconds, so a = 0 and b = 90 gives 00:01:30.
                timespan = new TimeSpan(0, a, b);
                // Each call builds a new DispatcherTimer; Operation_2 relies on this to count a
                // rerun down from the full limit.
                TimeInit();
            }
        }

        /// <summary>
        /// Last formatted remaining time in "mm:ss" form. It is empty until the first tick and is
        /// reused by Updata and Operation_4.
        /// </summary>
        public string TimespanStr
        {
            get { return timespanStr; }
            set { timespanStr = value; }
        }
        /// <summary>
        /// 初始化计时器函数
        /// </summary>
        private void TimeInit()
        {
            // A DispatcherTimer created this way belongs to the creating thread's dispatcher, and
            // its ticks run on that thread.
            jishiqi = new DispatcherTimer();
            jishiqi.Interval = new TimeSpan(0, 0, 1);
            jishiqi.Tick += new EventHandler(Jishiqi_Tick);
        }
        /// <summary>
        /// 启动计时器
        /// </summary>
        public void Start()
        {
            // No limit configured means no countdown to start.
            if (jishiqi == null)
                return;
            jishiqi.IsEnabled = true;
            jishiqi.Start();
        }

        private void Jishiqi_Tick(object sender, EventArgs e)
        {
            if (Timespan != null)
            {
                // Counts down one second per tick. For example, 00:02:05 becomes 00:02:04 and
                // TimespanStr becomes "02:04"; only the Minutes and Seconds parts are formatted.
                Timespan = Timespan.Add(new TimeSpan(0, 0, -1));
                TimespanStr = Timespan.Minutes.ToString("00") + ":" + Timespan.Seconds.ToString("00");

                // Redraws the vote screen every second with the shared round data and the
                // remaining time.
                Voteyulan.Updata(App.voteData, TimespanStr);


                // Copies the screen text onto the ConferenceProcedureIng page. A failure there,
                // such as the page being absent from App.manlist, is written to the console and
                // does not stop the countdown.
                try
                {
                    PageType huiyijincheng = App.manlist.Where((PageType s) => s.PageName == "会议进程执行").First();
                    ConferenceProcedureIng cf = huiyijincheng.PageContent as ConferenceProcedureIng;
                    cf.Dispatcher.Invoke(new Action(() =>
                    {
                        cf.screenstr.Text = App.voteData.ScreenStr;
                    }));
                }
                catch (Exception dd)
                {
                    Console.WriteLine(dd.Message);
                }

                // At zero the round ends through Stop, which also runs Operation_4.
                if (Timespan.Hours == 0 && Timespan.Minutes == 0 && Timespan.Seconds == 0)
                    Stop();
            }
        }
        /// <summary>
        /// 停止计时器
        /// </summary>
        public void Stop()
        {
            // Acts only while jishiqi runs, so a second call after the countdown has stopped does
            // nothing.
            if (jishiqi.IsEnabled)
            {
                jishiqi.Stop();
                Operation_4();
            }
        }
        #region 发送统计指令
        /// <summary>
        /// 开启每一秒钟发送指令的定时器
        /// </summary>
        private void TimerOpen()
        {
            // timerRun on the UDP client is cleared while this poller runs and set again in
            // StopTimer.
            App.udpClient.timerRun = false;
            // A fresh timer is made for each round, and StopTimer stops the current one.
            timer = new DispatcherTimer();
            timer.Tick += new EventHandler(Timer_Tick);//窗体定时器初始化
            timer.Interval = new TimeSpan(0, 0, 1);
            timer.IsEnabled = true;
            timer.Start();
        }
        /// <summary>
        /// 定时器事件，每秒都执行发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // The fixed frame is parsed from its hex-text form and sent once per tick for as long
            // as the round runs.
            byte[] temp = CRC16.StandardStringToByte("FC 52 FF CC D0");
            App.udpClient.SendData(temp);
        }
        /// <summary>
        /// 关闭定时器
        /// </summary>
        private void StopTimer()
        {
            // Operation_4 sets Status to 3 before it calls here, so the Operation_4 call below
            // returns at once and the stop does not repeat.
            if (timer.IsEnabled)
            {
                App.udpClient.timerRun = true;
                timer.Stop();
            }
            Operation_4();
        }
        #endregion
        /// <summary>
        /// 序号，记录流程事件的执行顺序
        /// </summary>
        public int Xuhao
        {
            get { return xuhao; }
            set { xuhao = value; }
        }
        /// <summary>
        /// 流程事件的类型，用于派发流程事件类对象
        /// </summary>
        public string Leixing
        {
            get { return leixing; }
            set { leixing = value; }
        }
        /// <summary>
        /// Item name copied from the procedure entry in the constructor.
        /// </summary>
        public string XiangmuMC
        {
            get { return xiangmuMC; }
            set { xiangmuMC = value; }
        }
        /// <summary>
        /// 开启窗口计时器
        /// </summary>

        private void Shouwind()
        {
            // Runs on the extra thread started by Operation_1 or Operation_2 and only starts
            // timer_daojihsi.
            timer_daojihsi.Start();
        }
        /// <summary>
        /// 窗口计时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Tick1(object sender, EventArgs e)
        {
            // Closes the wait dialog once daojishi reaches maxtime. Counting starts at 0, so
            // maxtime 4 closes it on the fifth tick, about five seconds after the start.
            if (maxtime == daojishi)
            {
                timer_daojihsi.Stop();
                WaittingDlgHelper.CloseWaitDialog(Application.Current.MainWindow);
            }
            daojishi++;
        }
        /// <summary>
        /// 投票事件 打开投票屏幕
        /// </summary>
        public void Operation_1()
        {
            //会议进程中的投票工作
            if (App.ConferenceStatus == 2)
            {
                // While ConferenceStatus is 2, which this class sets when a round starts, the
                // button only brings the screen up and sends nothing.
                Voteyulan.ShowWindow();
            }
            else
            {
                // A new round starts only from Status 1; a finished item (Status 3) has to go
                // through Operation_2.
                if(Status == 1)
                {
                    // Fresh record for this round, filled from the item's settings.
                    votedata = new VoteData();
                    votedata.Tuxingbili = voteviewmodel.Tuxingbili;
                    if (voteviewmodel.IsRealNameVotes == true)
                    {
                        votedata.IsRealNameVotes = true;
                    }
                    else
                    {
                        votedata.IsRealNameVotes = false;
                    }
                    votedata.ZanchengDTWB = voteviewmodel.AgreeString_In;
                    votedata.FanduiDTWB = voteviewmodel.OpposeString_In;
                    votedata.QiquanDTWB = voteviewmodel.Abstentionstring_In;

                    string signid = voteviewmodel.signID;
                    SignData signDatas = null;
                    // An empty signID skips the sign-in lookup and leaves signDatas null, and case
                    // 1 below then refuses the round.
                    if (signid != "")
                    {
                        // First throws if signID names no entry in App.sign; this method does not
                        // catch that.
                        SignSetModel signmodel = App.sign.Where(s => s.ID == signid).First();
                        // Sign-in data of this item within this procedure. Without it the round is
                        // refused with a warning, and nothing is sent.
                        signDatas = App.SQL.GetSignData(signid,JinchengID);
                        if (signDatas == null)
                        {
                            string str1 = App.Current.FindResource("huiyijinchengyuju4").ToString();
                            string str2 = App.Current.FindResource("PeopleManagementjinggao").ToString();
                            MessageBox.Show(str1, str2);
                            return;
                        }
                    }

                    // Calculation chooses which number is stored. 0 copies the sign-in item's
                    // NumberShouldBe into Yingdao, 1 copies the signed-in count Yidao into
                    // Qiandaorenshu, and 2 copies Zancheng into Shoudongshuru. Each case also
                    // stores its number in Jisuanfangshi, and any other value leaves it at its
                    // default.
                    switch (voteviewmodel.Calculation.Value)
                    {
                        case 0:
                            // A missing sign entry, or any other failure in this lookup, becomes
                            // the warning, and the round does not start.
                            try
                            {
                                votedata.Yingdao = App.sign.Where(s => s.ID == signid).First().NumberShouldBe.Value;
                            }
                            catch
                            {
                                string str1 = App.Current.FindResource("huiyijinchengyuju4").ToString();
                                string str2 = App.Current.FindResource("PeopleManagementjinggao").ToString();
                                MessageBox.Show(str1, str2);
                                return;
                            }
                            
                            votedata.Jisuanfangshi = 0;
                            break;
                        case 1:
                            // Covers both a missing sign-in record and an item with no signID.
                            if (signDatas == null)
                            {
                                string str1 = App.Current.FindResource("huiyijinchengyuju4").ToString();
                                string str2 = App.Current.FindResource("PeopleManagementjinggao").ToString();
                                MessageBox.Show(str1, str2);
                                return;
                            }
                            votedata.Qiandaorenshu = signDatas.Yidao;
                            votedata.Jisuanfangshi = 1;
                            break;
                        case 2:
                            votedata.Shoudongshuru = voteviewmodel.Zancheng;
                            votedata.Jisuanfangshi = 2;
                            break;
                    }
                    votedata.Xianshifangshi = voteviewmodel.DisplayMode.Value;
                    votedata.Shuzhifangshi = voteviewmodel.NumericalMode.Value;
                    votedata.Tongguolv = (float)voteviewmodel.PassRate.Value;
                    votedata.Xuhao = JinchengXuhao;
                    votedata.voteID = voteviewmodel.ID;
                    votedata.JinchengID = JinchengID;
                    votedata.Xuhao = JinchengXuhao;

                    // The three vote colours come from stored colour strings; an unparsable one
                    // throws here, before any frame is sent.
                    votedata.ZanchengBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(voteviewmodel.ZanchengBrush));
                    votedata.FanduiBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(voteviewmodel.FanduiBrush));
                    votedata.QiquanBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(voteviewmodel.QiquanBrush));
                    // From here on, the shared App.voteData is this round's record; Jishiqi_Tick,
                    // Updata and Operation_4 all read it.
                    App.voteData = votedata;
                    // The layout is the one attached to this procedure's archive; First throws if
                    // JinchengID is not in App.conference.
                    string huichangbjid = App.conference.Where(s => s.ID == JinchengID).First().HuichangBJ_ID;
                    List<VenueLayoutList> venuelayoutlist = App.SQL.GetVenueLayoutListfromID(huichangbjid);
                    App.onlinestatusList = new ObservableCollection<OnlineStatus>();
                    // With a layout, the result holds exactly the online units. Those found in the
                    // layout are built from their layout entry and marked Online, and the others
                    // are built from the online unit. For example, layout 1, 2, 3 with units 2 and
                    // 5 online gives 2 from the layout and 5 from the online list.
                    if (venuelayoutlist.Count != 0)
                    {
                        ObservableCollection<OnlineStatus> onlinestatuslist = new ObservableCollection<OnlineStatus>();

                        foreach (VenueLayoutList item in venuelayoutlist)
                        {
                            // Layout IDs are strings, so the unit's numeric ID is compared through
                            // ToString, together with the host number.
                            if (App.listOnline.Any(s => s.ID.ToString() == item.ID && s.HostNumber == item.HostNumber))
                            {
                                onlinestatuslist.Add(new OnlineStatus(item));
                            }
                        }
                        foreach (OnlineDanYuan item in App.listOnline)
                        {
                            if (!onlinestatuslist.Any(s => s.ID == item.ID && s.HostNumber == item.HostNumber))
                            {
                                onlinestatuslist.Add(new OnlineStatus(item));
                            }
                            else
                            {
                                onlinestatuslist.Where(s => s.ID == item.ID && s.HostNumber == item.HostNumber).First().Online = true;
                            }
                        }
                        App.onlinestatusList = onlinestatuslist;
                    }
                    else
                    {
                        // Without a layout, the list comes straight from App.listOnline, or stays
                        // empty when that is null, and is bound to the grid on the
                        // ConferenceProcedureIng page.
                        App.onlinestatusList = new ObservableCollection<OnlineStatus>();
                        if (App.listOnline == null)
                        {
                            PageType huiyijincheng = App.manlist.Where((PageType s) => s.PageName == "会议进程执行").First();
                            ConferenceProcedureIng conferenceProcedureIng = huiyijincheng.PageContent as ConferenceProcedureIng;
                            conferenceProcedureIng.onlineData.ItemsSource = App.onlinestatusList;
                        }
                        else
                        {
                            foreach (OnlineDanYuan item in App.listOnline)
                            {
                                App.onlinestatusList.Add(new OnlineStatus(item));
                            }
                            PageType huiyijincheng = App.manlist.Where((PageType s) => s.PageName == "会议进程执行").First();
                            ConferenceProcedureIng conferenceProcedureIng = huiyijincheng.PageContent as ConferenceProcedureIng;
                            conferenceProcedureIng.onlineData.ItemsSource = App.onlinestatusList;
                        }
                    }
                    // Binding once more after both branches makes the grid show the new list in
                    // every case, including the layout branch, which does not bind it.
                    PageType huiyijincheng2 = App.manlist.Where((PageType s) => s.PageName == "会议进程执行").First();
                    ConferenceProcedureIng conferenceProcedureIng2 = huiyijincheng2.PageContent as ConferenceProcedureIng;
                    conferenceProcedureIng2.onlineData.ItemsSource = App.onlinestatusList;
                    // Host picked in the online window; its number goes into the frames sent
                    // below. GetSelected must index an existing unit.
                    OnlineUnit selecthost = App.OnlineWnd.OnlineUnits[App.OnlineWnd.GetSelected];  //选中的单个主机
                    byte selecthostNum = selecthost.HostNumber;
                    // Per-host sign-in limits for this vote item. Each host in HostList with an
                    // entry gets a frame of FC 78, the host ID and 32 bytes of SignLimit, with the
                    // checksum added by CRC16_Height, sent only to that host's IP.
                    List<HostCheckinData> huoquhostsign = App.SQL.GetNewVoteLimit(voteviewmodel.ID);
                    foreach (OnlineUnit item in App.udpClient.HostList)
                    {
                        var s = huoquhostsign.Where(c => c.HostID == item.HostNumber);
                        if (s.Count() > 0)
                        {
                            HostCheckinData qiandaodata = s.First();
                            byte[] dl78data = new byte[35];
                            dl78data[0] = 0xFC;
                            dl78data[1] = 0x78;
                            dl78data[2] = (byte)qiandaodata.HostID;
                            byte[] qiandaodata2 = qiandaodata.SignLimit;
                            // A null SignLimit skips the host; a non-null one must hold at least
                            // 32 bytes for Array.Copy.
                            if (qiandaodata2 != null)
                            {
                                Array.Copy(qiandaodata2, 0, dl78data, 3, 32);
                                App.udpClient.SendDataToIPEndPoint(item.IPStr, CRC16.CRC16_Height(dl78data));
                            }
                            //dl78data中包含着签到限制信息
                        }
                    }
                    //开启定时器
                    if (App.Replydl0d._X  == 0x34)
                    {
                        // With no terminal online the highest ID counts as 0, which gives the
                        // shortest wait.
                        int maxid = App.listOnline.Select(s => s.ID).DefaultIfEmpty().Max();
                        // Higher terminal IDs give a longer first wait. When App.Replydl0d._X is
                        // 0x34, the tiers run from 4 to 12 ticks: a highest ID of 300 falls below
                        // 350 and gives 7, and anything above 1000 gives 12.
                        if (maxid < 101)
                        {
                            maxtime = 4;
                        }
                        else if (maxid < 200)
                        {
                            maxtime = 5;
                        }
                        else if (maxid < 251)
                        {
                            maxtime = 6;
                        }
                        else if (maxid < 350)
                        {
                            maxtime = 7;
                        }
                        else if (maxid < 450)
                        {
                            maxtime = 8;
                        }
                        else if (maxid < 600)
                        {
                            maxtime = 9;
                        }
                        else if (maxid < 800)
                        {
                            maxtime = 10;
                        }
                        else if (maxid <= 1000)
                        {
                            maxtime = 11;
                        }
                        else
                        {
                            maxtime = 12;
                        }
                    }
                    else
                    {
                        // Here only three cases set maxtime: below 101 gives 2, below 200 gives 3,
                        // and exactly 250 gives 4. Any other highest ID keeps the earlier value,
                        // which is 0 on a new instance and closes the dialog on the first tick.
                        int maxid = App.listOnline.Select(s => s.ID).DefaultIfEmpty().Max();
                        if (maxid < 101)
                        {
                            maxtime = 2;
                        }
                        else if (maxid < 200)
                        {
                            maxtime = 3;
                        }
                        else if (maxid == 250)
                        {
                            maxtime = 4;
                        }
                    }

                    // daojishi is reset before the thread starts timer_daojihsi, so the first tick
                    // compares 0 with maxtime.
                    Thread thread = new Thread(new ThreadStart(Shouwind));
                    daojishi = 0;
                    thread.Start();
                    // Timer_Tick1 closes this dialog after maxtime + 1 ticks.
                    WaittingDlgHelper.ShowWaitDialog(Application.Current.MainWindow, Application.Current.FindResource("huiyijinchengyuju2").ToString());
                    // Frame layout: FC 79, the selected host number, then 1 when IsCheckBeforeVote
                    // is set or 0 otherwise. CRC16_Height appends the checksum before the
                    // broadcast.
                    byte[] dl55data = new byte[4];//该指令是为了打开或者关闭预签功能
                    dl55data[0] = 0xFC;
                    dl55data[1] = 0x79;
                    dl55data[2] = selecthostNum;
                    byte isplan = 0;
                    if (voteviewmodel.IsCheckBeforeVote == true)
                    {
                        isplan = 1;
                    }
                    dl55data[3] = isplan;
                    App.udpClient.SendData(CRC16.CRC16_Height(dl55data));
                    // Blocks the calling thread for one second between this frame and the title
                    // download.
                    System.Threading.Thread.Sleep(1000);
                    // Delay in seconds before the label frame goes out: 2 by default, or 12 when
                    // the title is sent first through SendTitleStr.
                    byte downloandtime = 2;
                    if (voteviewmodel.IsDownloadTitle == true)
                    {
                        string titlestr = voteviewmodel.TitleString_In;
                        App.udpClient.SendTitleStr(0, titlestr);
                        downloandtime = 12;
                    }

                    {
                        // Each label is turned into a 10-byte field by NameCheckHelper.GetBytes.
                        // The frame is FC 4A FF, then agree at bytes 3 to 12, oppose at 13 to 22
                        // and abstain at 23 to 32, which makes 33 bytes before the checksum is
                        // added.
                        byte[] agree = NameCheckHelper.GetBytes(voteviewmodel.AgreeString_In,10);
                        byte[] oppose = NameCheckHelper.GetBytes(voteviewmodel.OpposeString_In,10);
                        byte[] abstention = NameCheckHelper.GetBytes(voteviewmodel.Abstentionstring_In,10);
                        byte[] votedownload = new byte[3 + 10 * 3];
                        votedownload[0] = 0xFC;
                        votedownload[1] = 0x4A;
                        votedownload[2] = 0xFF;
                        Array.Copy(agree, 0, votedownload, 3, 10);
                        Array.Copy(oppose, 0, votedownload, 13, 10);
                        Array.Copy(abstention, 0, votedownload, 23, 10);
                        votedownload = CRC16.CRC16_Height(votedownload);

                        // Runs off the UI thread. It waits downloandtime seconds, sends the label
                        // frame, waits 2 more seconds and closes the wait dialog through the main
                        // window's dispatcher; with a title that is 12 + 2 = 14 seconds.
                        Task.Factory.StartNew(() =>
                        {
                            System.Threading.Thread.Sleep(downloandtime * 1000);
                            App.udpClient.SendVote(votedownload);
                            System.Threading.Thread.Sleep(2000);
                            App.Current.MainWindow.Dispatcher.Invoke(new Action(() =>
                            {
                                WaittingDlgHelper.CloseWaitDialog(Application.Current.MainWindow);
                            }));
                        });

                    }

                    // The wait dialog is given the same downloandtime seconds as the background
                    // task, so both cover the same upload window; the dialog closes itself when
                    // its count reaches 0.
                    WaittingDlgHelper.ShowWaitDialog(Application.Current.MainWindow, downloandtime, Application.Current.FindResource("huiyijinchengyuju5").ToString());
                    // Start frame: FC 50 FF 00, then the first-time flag, 00 and the selected host
                    // number. The flag byte is 0 when IsFirstTime is set and 1 otherwise.
                    byte[] votedl31 = new byte[7];
                    votedl31[0] = 0xFC;
                    votedl31[1] = 0x50;
                    votedl31[2] = 0xFF;
                    votedl31[3] = 0x00;
                    byte isfirst = 1;
                    if (voteviewmodel.IsFirstTime == true)
                    {
                        isfirst = 0;
                    }
                    votedl31[4] = isfirst;
                    votedl31[5] = 0x00;
                    votedl31[6] = selecthostNum;

                    // A second one-second pause on the calling thread before the start frame is
                    // sent.
                    System.Threading.Thread.Sleep(1000);

                    byte[] dl31data = CRC16.CRC16_Height(votedl31);
                    App.udpClient.SendData(dl31data);
                    // The reply list starts empty for the new round.
                    App.votelist = new List<ReplyDL52>();
                    Btn_1 = Application.Current.FindResource("huiyijinchenganniuzzbj").ToString();//按钮改为停止
                    // The countdown, start time and polling begin only after the start frame is
                    // sent. Status 2 then marks the round as running, both for this item and
                    // App-wide.
                    Start();
                    App.voteData.UsedDatetime = DateTime.Now;
                    TimerOpen();
                    Status = 2;
                    App.Status = 2;
                    App.ConferenceStatus = 2;
                    App.ConferenceType = CodeNameType.Vote;
                }
                // Among the states 1 to 3, only 2 passes this test, so the screen is refreshed and
                // shown for a round that was just started or is already running; a finished item
                // skips it.
                if (Voteyulan != null && Status % 2 == 0)
                {
                    Updata();
                    Voteyulan.ShowWindow();
                }
            }

        }
        /// <summary>
        /// 重新再来
        /// </summary>
        public void Operation_2()
        {
            //会议进程中的投票工作
            if (App.ConferenceStatus == 2)
            {
                // While a round is running, rerun also only shows the screen.
                Voteyulan.ShowWindow();
            }
            else
            {
                // Only a finished item (Status 3) can be rerun.
                if (Status != 3)
                    return;
                if (Status == 3)
                {
                    // The operator must confirm. Declining leaves the stored result and Status
                    // untouched.
                    Warning warning = new Warning(App.Current.FindResource("huiyijinchengyuju1").ToString());
                    warning.ShowDialog();
                    if (warning.IsSure == false)
                        return;
                    votedata = new VoteData();
                    votedata.Tuxingbili = voteviewmodel.Tuxingbili;
                    if (voteviewmodel.IsRealNameVotes == true)
                    {
                        votedata.IsRealNameVotes = true;
                    }
                    else
                    {
                        votedata.IsRealNameVotes = false;
                    }
                    votedata.ZanchengDTWB = voteviewmodel.AgreeString_In;
                    votedata.FanduiDTWB = voteviewmodel.OpposeString_In;
                    votedata.QiquanDTWB = voteviewmodel.Abstentionstring_In;

                    string signid = voteviewmodel.signID;
                    // Unlike Operation_1, sign-in data is fetched even when signID is empty; only
                    // case 1 checks the result.
                    SignData signDatas = App.SQL.GetSignData(signid,JinchengID);
                    switch (voteviewmodel.Calculation.Value)
                    {
                        case 0:
                            try
                            {
                                votedata.Yingdao = App.sign.Where(s => s.ID == signid).First().NumberShouldBe.Value;
                            }
                            catch
                            {
                                string str1 = App.Current.FindResource("huiyijinchengyuju4").ToString();
                                string str2 = App.Current.FindResource("PeopleManagementjinggao").ToString();
                                MessageBox.Show(str1, str2);
                                return;
                            }
                            votedata.Jisuanfangshi = 0;
                            break;
                        case 1:
                            if (signDatas == null)
                            {
                                string str1 = App.Current.FindResource("huiyijinchengyuju4").ToString();
                                string str2 = App.Current.FindResource("PeopleManagementjinggao").ToString();
                                MessageBox.Show(str1, str2);
                                return;
                            }
                            votedata.Qiandaorenshu = signDatas.Yidao;
                            votedata.Jisuanfangshi = 1;
                            break;
                        case 2:
                            votedata.Shoudongshuru = voteviewmodel.Zancheng;
                            votedata.Jisuanfangshi = 2;
                            break;
                    }
                    votedata.Xianshifangshi = voteviewmodel.DisplayMode.Value;
                    votedata.Shuzhifangshi = voteviewmodel.NumericalMode.Value;
                    votedata.Tongguolv = (float)voteviewmodel.PassRate.Value;
                    votedata.Xuhao = JinchengXuhao;
                    votedata.voteID = voteviewmodel.ID;
                    votedata.JinchengID = JinchengID;
                    // Removes the result that the previous round's Operation_4 stored for this
                    // vote ID and procedure ID, before the new round is set up.
                    App.SQL.DeleteVoteData(votedata.voteID, votedata.JinchengID);
                    votedata.ZanchengBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(voteviewmodel.ZanchengBrush));
                    votedata.FanduiBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(voteviewmodel.FanduiBrush));
                    votedata.QiquanBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(voteviewmodel.QiquanBrush));
                    App.voteData = votedata;
                    string huichangbjid = App.conference.Where(s => s.ID == JinchengID).First().HuichangBJ_ID;
                    List<VenueLayoutList> venuelayoutlist = App.SQL.GetVenueLayoutListfromID(huichangbjid);
                    App.onlinestatusList = new ObservableCollection<OnlineStatus>();
                    if (venuelayoutlist.Count != 0)
                    {
                        ObservableCollection<OnlineStatus> onlinestatuslist = new ObservableCollection<OnlineStatus>();

                        foreach (VenueLayoutList item in venuelayoutlist)
                        {
                            if (App.listOnline.Any(s => s.ID.ToString() == item.ID && s.HostNumber == item.HostNumber))
                            {
                                onlinestatuslist.Add(new OnlineStatus(item));
                            }
                        }
                        foreach (OnlineDanYuan item in App.listOnline)
                        {
                            if (!onlinestatuslist.Any(s => s.ID == item.ID && s.HostNumber == item.HostNumber))
                            {
                                onlinestatuslist.Add(new OnlineStatus(item));
                            }
                            else
                            {
                                onlinestatuslist.Where(s => s.ID == item.ID && s.HostNumber == item.HostNumber).First().Online = true;
                            }
                        }
                        App.onlinestatusList = onlinestatuslist;
                    }
                    else
                    {
                        App.onlinestatusList = new ObservableCollection<OnlineStatus>();
                        if (App.listOnline == null)
                        {
                            PageType huiyijincheng = App.manlist.Where((PageType s) => s.PageName == "会议进程执行").First();
                            ConferenceProcedureIng conferenceProcedureIng = huiyijincheng.PageContent as ConferenceProcedureIng;
                            conferenceProcedureIng.onlineData.ItemsSource = App.onlinestatusList;
                        }
                        else
                        {
                            foreach (OnlineDanYuan item in App.listOnline)
                            {
                                App.onlinestatusList.Add(new OnlineStatus(item));
                            }
                            PageType huiyijincheng = App.manlist.Where((PageType s) => s.PageName == "会议进程执行").First();
                            ConferenceProcedureIng conferenceProcedureIng = huiyijincheng.PageContent as ConferenceProcedureIng;
                            conferenceProcedureIng.onlineData.ItemsSource = App.onlinestatusList;
                        }
                    }
                    PageType huiyijincheng2 = App.manlist.Where((PageType s) => s.PageName == "会议进程执行").First();
                    ConferenceProcedureIng conferenceProcedureIng2 = huiyijincheng2.PageContent as ConferenceProcedureIng;
                    conferenceProcedureIng2.onlineData.ItemsSource = App.onlinestatusList;

                    OnlineUnit selecthost = App.OnlineWnd.OnlineUnits[App.OnlineWnd.GetSelected];  //选中的单个主机
                    byte selecthostNum = selecthost.HostNumber;
                    List<HostCheckinData> huoquhostsign = App.SQL.GetNewVoteLimit(voteviewmodel.ID);
                    foreach (OnlineUnit item in App.udpClient.HostList)
                    {
                        var s = huoquhostsign.Where(c => c.HostID == item.HostNumber);
                        if (s.Count() > 0)
                        {
                            HostCheckinData qiandaodata = s.First();
                            byte[] dl78data = new byte[35];
                            dl78data[0] = 0xFC;
                            dl78data[1] = 0x78;
                            dl78data[2] = (byte)qiandaodata.HostID;
                            byte[] qiandaodata2 = qiandaodata.SignLimit;
                            if (qiandaodata2 != null)
                            {
                                Array.Copy(qiandaodata2, 0, dl78data, 3, 32);
                                App.udpClient.SendDataToIPEndPoint(item.IPStr, CRC16.CRC16_Height(dl78data));
                            }
                            //dl78data中包含着签到限制信息
                        }
                    }

                    // Same wait-length tiers as in Operation_1, chosen from the highest online ID.
                    if (App.Replydl0d._X  == 0x34)
                    {
                        int maxid = App.listOnline.Select(s => s.ID).DefaultIfEmpty().Max();
                        if (maxid < 101)
                        {
                            maxtime = 4;
                        }
                        else if (maxid < 200)
                        {
                            maxtime = 5;
                        }
                        else if (maxid < 251)
                        {
                            maxtime = 6;
                        }
                        else if (maxid < 350)
                        {
                            maxtime = 7;
                        }
                        else if (maxid < 450)
                        {
                            maxtime = 8;
                        }
                        else if (maxid < 600)
                        {
                            maxtime = 9;
                        }
                        else if (maxid < 800)
                        {
                            maxtime = 10;
                        }
                        else if (maxid <= 1000)
                        {
                            maxtime = 11;
                        }
                        else
                        {
                            maxtime = 12;
                        }
                    }
                    else
                    {
                        int maxid = App.listOnline.Select(s => s.ID).DefaultIfEmpty().Max();
                        if (maxid < 101)
                        {
                            maxtime = 2;
                        }
                        else if (maxid < 200)
                        {
                            maxtime = 3;
                        }
                        else if (maxid == 250)
                        {
                            maxtime = 4;
                        }
                    }
                    // daojishi is reset before timer_daojihsi starts, exactly as in Operation_1.
                    Thread thread = new Thread(new ThreadStart(Shouwind));
                    daojishi = 0;
                    thread.Start();
                    WaittingDlgHelper.ShowWaitDialog(Application.Current.MainWindow, Application.Current.FindResource("huiyijinchengyuju2").ToString());
                    byte[] dl55data = new byte[4];//该指令是为了打开或者关闭预签功能
                    dl55data[0] = 0xFC;
                    dl55data[1] = 0x79;
                    dl55data[2] = selecthostNum;

                    byte isplan = 0;
                    if (voteviewmodel.IsCheckBeforeVote == true)
                    {
                        isplan = 1;
                    }
                    dl55data[3] = isplan;
                    // No one-second pause follows this frame here; the title or label download
                    // comes next.
                    App.udpClient.SendData(CRC16.CRC16_Height(dl55data));

                    byte downloandtime = 2;
                    if (voteviewmodel.IsDownloadTitle == true)
                    {
                        string titlestr = voteviewmodel.TitleString_In;
                        App.udpClient.SendTitleStr(0, titlestr);
                        downloandtime = 12;
                    }

                    {
                        byte[] agree = NameCheckHelper.GetBytes(voteviewmodel.AgreeString_In,10);
                        byte[] oppose = NameCheckHelper.GetBytes(voteviewmodel.OpposeString_In, 10);
                        byte[] abstention = NameCheckHelper.GetBytes(voteviewmodel.Abstentionstring_In, 10);
                        byte[] votedownload = new byte[3 + 10 * 3];
                        votedownload[0] = 0xFC;
                        votedownload[1] = 0x4A;
                        votedownload[2] = 0xFF;
                        Array.Copy(agree, 0, votedownload, 3, 10);
                        Array.Copy(oppose, 0, votedownload, 13, 10);
                        Array.Copy(abstention, 0, votedownload, 23, 10);
                        votedownload = CRC16.CRC16_Height(votedownload);

                        Task.Factory.StartNew(() =>
                        {
                            System.Threading.Thread.Sleep(downloandtime * 1000);
                            App.udpClient.SendVote(votedownload);
                            System.Threading.Thread.Sleep(2000);
                            App.Current.MainWindow.Dispatcher.Invoke(new Action(() =>
                            {
                                WaittingDlgHelper.CloseWaitDialog(Application.Current.MainWindow);
                            }));
                        });

                    }

                    WaittingDlgHelper.ShowWaitDialog(Application.Current.MainWindow, downloandtime, Application.Current.FindResource("huiyijinchengyuju5").ToString());
                    byte[] votedl31 = new byte[7];
                    votedl31[0] = 0xFC;
                    votedl31[1] = 0x50;
                    votedl31[2] = 0xFF;
                    votedl31[3] = 0x00;
                    byte isfirst = 1;
                    if (voteviewmodel.IsFirstTime == true)
                    {
                        isfirst = 0;
                    }
                    votedl31[4] = isfirst;
                    votedl31[5] = 0x00;
                    votedl31[6] = selecthostNum;

                    System.Threading.Thread.Sleep(1000);

                    byte[] dl31data = CRC16.CRC16_Height(votedl31);
                    App.udpClient.SendData(dl31data);
                    App.votelist = new List<ReplyDL52>();
                    Btn_1 = Application.Current.FindResource("huiyijinchenganniuzzbj").ToString();//按钮改为停止
                    // The countdown is rebuilt from the full limit, because the last round left
                    // timespan at zero or at the moment it was stopped; a fresh jishiqi is
                    // created.
                    TimespanInit(voteviewmodel.LimitMinutes.Value, voteviewmodel.LimitSeconds.Value);
                    Start();
                    App.voteData.UsedDatetime = DateTime.Now;
                    Status = 2;
                    App.Status = 2;
                    App.ConferenceStatus = 2;
                    App.ConferenceType = CodeNameType.Vote;
                    TimerOpen();

                    // Restores the in-progress background and panels that Operation_4 switched to
                    // the end look.
                    SetBeijing(true);

                    Updata();
                    Voteyulan.ShowWindow();
                }
            }
        }
        /// <summary>
        /// 不需要实现，空着放着用的
        /// </summary>
        public void Operation_3()
        {
        }
        /// <summary>
        /// 停止
        /// </summary>
        public void Operation_4()
        {
            // Acts only while a round runs (Status 2); in any other state it does nothing, so the
            // nested call from StopTimer is a no-op.
            if (Status == 2)
            {
                // Broadcasts the stop frame, parsed from its hex-text form.
                byte[] stopvote = CRC16.StandardStringToByte("FC 51 FF CC 20");
                App.udpClient.SendData(stopvote);
                // Status must change before StopTimer, because StopTimer calls back into this
                // method.
                Status = 3;
                StopTimer();

                SetBeijing(false);
                Btn_1 = Application.Current.FindResource("huiyijinchenganniubjjs").ToString();
                // votedata is the record this round placed in App.voteData; the end screen shows
                // it with the last remaining-time text.
                Voteyulan.Updata(votedata, TimespanStr);
                Voteyulan.Shuaxin(App.onlinestatusList);
                // Builds one record per online unit: ID, Name, Status and HostNumber separated by
                // tabs, each record ending with a carriage return. For example, unit 12 on host 1
                // adds "12", its name and status, then "1" and "\r".
                string str = "";
                foreach (OnlineStatus item in App.onlinestatusList)
                {
                    str += item.ID.ToString() + "\t";
                    str += item.Name + "\t";
                    str += item.Status + "\t";
                    str += item.HostNumber.ToString() + "\r";
                }
                // The listing goes into DetailedInformation and the round is saved with
                // AddVoteData; Operation_2 deletes this saved record before a rerun.
                App.voteData.DetailedInformation = str;
                votedata = App.voteData;
                App.SQL.AddVoteData(App.voteData);

                PageType huiyijincheng = App.manlist.Where((PageType s) => s.PageName == "会议进程执行").First();
                ConferenceProcedureIng conferenceProcedureIng = huiyijincheng.PageContent as ConferenceProcedureIng;
                // Counts the grid entries still waiting to start (Status 1), leaving out
                // ViceScreenControl entries. The grid's ItemsSource must be a
                // List<IMeetingProcess>, or the cast throws.
                List<IMeetingProcess> huiyiprocees = (List<IMeetingProcess>)conferenceProcedureIng.datagrid_huiyiJC.ItemsSource;
                int p = huiyiprocees.Where(s => s.Status == 1 && s.ClassType != "ViceScreenControl").Count();
                // With none left, the archive for App.ZhixingID gets Zhuangtai = yiwancheng and is
                // saved, and the ConferenceProcedurePrepare page is re-initialised; otherwise
                // ConferenceStatus becomes 4. Either way it is no longer 2, so other items'
                // Operation_1 can start rounds again.
                if(p == 0)
                {
                    App.ConferenceStatus = 1;
                    ConferenceProcedureArchive conferenceProcedureArchive = App.conference.Where(s => s.ID == App.ZhixingID).First();
                    ConferenceProcedureArchive huiyijincheng2 = conferenceProcedureArchive;
                    huiyijincheng2.Zhuangtai = yiwancheng;
                    App.Status = 1;
                    App.SQL.UpdateConferenceProcedureArchive(huiyijincheng2);
                    PageType page = App.manlist.Where((PageType s) => s.PageName == "会议进程准备").First();
                    (page.PageContent as ConferenceProcedurePrepare).Init();
                }
                else
                    App.ConferenceStatus = 4;

                // IsAutomaticDisplay decides whether the result screen stays up after the stop.
                if (voteviewmodel.IsAutomaticDisplay == true)
                {
                    Voteyulan.ShowWindow();
                }
                else
                {
                    Voteyulan.Hide();
                }
                // When the operator stops the round early, the countdown is still running and is
                // stopped here; after a timeout, Stop has already stopped it.
                if (jishiqi != null)
                {
                    if (jishiqi.IsEnabled)
                    {
                        jishiqi.Stop();
                    }
                }
            }
        }
        /// <summary>
        /// 关闭副屏
        /// </summary>
        public void Close()
        {
            // Only hides the window; the round and its timers keep their state.
            Voteyulan.Hide();
        }
        /// <summary>
        /// 屏幕刷新
        /// </summary>
        public void Updata()
        {
            // Pushes App.voteData and the current time text to the screen, reloads the online
            // list, then copies ScreenStr to the ConferenceProcedureIng page through that page's
            // dispatcher. First throws if that page is not registered in App.manlist.
            Voteyulan.Updata(App.voteData, TimespanStr);
            Voteyulan.Shuaxin(App.onlinestatusList);
            PageType huiyijincheng2 = App.manlist.Where((PageType s) => s.PageName == "会议进程执行").First();
            ConferenceProcedureIng cf = huiyijincheng2.PageContent as ConferenceProcedureIng;
            cf.Dispatcher.Invoke(new Action(() =>
            {
                cf.screenstr.Text = App.voteData.ScreenStr;
            }));


        }
        /// <summary>
        /// 状态：1为要开始，2为进行中，3为已结束（可重新再来）
        /// </summary>
        private int status = 1;
        /// <summary>
        /// 获取或设置状态
        /// 1为要开始，2为进行中，3为已结束（可重新再来）
        /// </summary>
        public int Status
        {
            get { return status; }
            set
            {
                // Raises PropertyChanged so bindings follow every state change, including the 1 to
                // 2 to 3 steps made by the operations.
                status = value; OnPropertyChanged("Status");
            }
        }
        /// <summary>
        /// Button captions are read from the application resources when the object is created, and
        /// each setter raises PropertyChanged for its binding.
        /// </summary>
        private string btn_1 = System.Windows.Application.Current.FindResource("huiyijinchenganniuksbj").ToString();
        /// <summary>
        /// 按钮1，一般按进程执行页面左边第一个按钮
        /// </summary>
        public string Btn_1
        {
            get { return btn_1; }
            set
            {
                btn_1 = value;
                OnPropertyChanged("Btn_1");
            }
        }
        private string btn_2 = System.Windows.Application.Current.FindResource("huiyijinchenganniucxzx").ToString();
        /// <summary>
        /// 按钮2，一般按进程执行页面左边第二个按钮
        /// </summary>
        public string Btn_2
        {
            get { return btn_2; }
            set
            {
                btn_2 = value;
                OnPropertyChanged("Btn_2");
            }
        }
        private string btn_3 = System.Windows.Application.Current.FindResource("huiyijinchenganniuhcbj").ToString();
        /// <summary>
        /// 按钮3，一般按进程执行页面左边第三个按钮
        /// </summary>
        public string Btn_3
        {
            get { return btn_3; }
            set
            {
                btn_3 = value;
                OnPropertyChanged("Btn_3");
            }
        }
        private string btn_4 = System.Windows.Application.Current.FindResource("huiyijinchenganniujsbj").ToString();
        /// <summary>
        /// 按钮4，一般按进程执行页面左边第四个按钮
        /// </summary>
        public string Btn_4
        {
            get { return btn_4; }
            set
            {
                btn_4 = value;
                OnPropertyChanged("Btn_4");
            }
        }
        public void OnPropertyChanged(string name)
        {
            // The event is raised only when at least one handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 打开投票屏幕窗口
        /// </summary>
        public void OpenWnd()
        {
            if (Voteyulan!=null)
                Voteyulan.ShowWindow();
        }
    }
}

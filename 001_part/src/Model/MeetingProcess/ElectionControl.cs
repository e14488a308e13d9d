/*
 * Drives one voting item of a running meeting through three states held in Status: 1 not started,
 * 2 running and 3 ended. The constructor looks up the item's vote setting in App.eletion and its
 * fonts, and builds the ElectionScreen preview. When a time limit is set, it also creates a
 * one-second countdown timer. Operation_1 starts the vote, and Operation_2 restarts an ended one.
 * Both fill a fresh ElectionData into App.electionData, rebuild the terminal status list, send
 * setup frames through App.udpClient, and start the countdown and a one-second send timer.
 * Operation_4 ends the vote, saves the result and marks the meeting finished when no other item is
 * waiting; it runs from the button or, through Stop, when the countdown reaches zero.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.IO;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

using SQLHelper;
using UDPHelper;
using UDPHelper.CRC16;
using UDPHelper.FClass;
using UDPHelper.ReceiveElement;
using SQLHelper.DataClass.ConferenceProcedure;
using SQLHelper.DataClass.PollingData;
using SQLHelper.DataClass.VoteViewModel;
using SQLHelper.DataClass.SignSetModel;
using SQLHelper.DataClass.VenueLayout;
using SQLHelper.UserControlViewModel;

using 数字表决系统.Model.Windows.WaittingWnd;
using 数字表决系统.View;
using 数字表决系统.View.ViewPage;
using 数字表决系统.View.Windows;
using 数字表决系统.View.Windows.ScreenYuLan;
using 数字表决系统.ViewModel.WindowsViewModel.ScreenYulanViewModel;
using 数字表决系统.Model.MeetingParameter;

namespace 数字表决系统.Model.MeetingProcess
{
    /// 用于表决议程的控制器类
    public class ElectionControl : IMeetingProcess, INotifyPropertyChanged
    {


        /// <summary>
        /// Resource text looked up once per instance. FindResource throws when the key is missing
        /// from the application resources, so construction fails then.
        /// </summary>
        string weiwancheng = Application.Current.FindResource("Conferenceweiwancheng").ToString();
        /// <summary>
        /// Written into the archive's Zhuangtai in Operation_4 when the last waiting item of the
        /// meeting has ended.
        /// </summary>
        string yiwancheng = Application.Current.FindResource("Conferenceyiwancheng").ToString();

        ///会议进程数据
        ConferenceProcedureList _cfpl;
        ///用于表决的数据类
        ElectionData electiondata;

        ///该表决议程所使用的表决查看页面数据类
        ElectionViewPageViewModel electionviewmodel;

        #region 屏幕显示
        /// 该表决议程预览时候的窗口
        public ElectionScreen Electionyulan;
        #endregion

        #region 计时器
        /// <summary>
        /// Identifies this controller type. Operation_4 counts the meeting's items by Status and
        /// leaves out those whose ClassType is ViceScreenControl.
        /// </summary>
        string classtype = "ElectionControl";
        public string ClassType
        {
            get { return classtype; }
            set { classtype = value; OnPropertyChanged("ClassType"); }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged so bindings to ClassType, Status and the button captions refresh.
        /// Properties that don't call it are not seen by bindings after the first read.
        /// </summary>
        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name));//PropertyChanged到这里来找行了
        }
        /// 该表决议程计数时钟
        TimeSpan timespan;

        /// 该表决议程使用的时间计数器
        DispatcherTimer timer = null;
        #endregion


        //绑定属性区
        #region 绑定属性区
        int xuhao = 0;
        /// <summary>
        /// Countdown text in mm:ss form. It stays empty until the first tick and is passed to the
        /// screen on every Updata.
        /// </summary>
        string timespanStr = "";
        string leixing = "";
        string xiangmuMC = "";
        /// <summary>
        /// Ticks counted by Timer_Tick1 since the wait dialog opened. It is reset to 0 before each
        /// start or restart.
        /// </summary>
        int daojishi = 0;
        /// <summary>
        /// Number of ticks the wait dialog stays open, chosen from the highest online terminal ID
        /// when a vote starts. It keeps its previous value when no branch of the second table
        /// matches.
        /// </summary>
        int maxtime = 0;

        /// <summary>
        /// Builds the controller for one meeting item: cfpl supplies the row data and Leixing_ID,
        /// and id is the meeting ID used for sign data, venue and saved results. It throws when no
        /// vote setting with ID Leixing_ID exists or no font set is registered for it, so a bad
        /// item fails here instead of at start.
        /// </summary>
        public ElectionControl(ConferenceProcedureList cfpl, string id)
        {
            // The wait-dialog timer is made once here and reused by every start and restart. It is
            // only started in Shouwind and stopped in Timer_Tick1.
            timer_daojihsi = new DispatcherTimer();
            timer_daojihsi.Interval = new TimeSpan(0, 0, 1);
            timer_daojihsi.Tick += Timer_Tick1;

            this.xuhao = cfpl.Xuhao;
            this.leixing = cfpl.Leixing;
            this.xiangmuMC = cfpl.XiangmuMC;
            this.JinchengID = id;
            this.jinchengxuhao = cfpl.RelevancyID.ToString();
            this._cfpl = cfpl;

            if (App.eletion.Where(s => s.ID == cfpl.Leixing_ID).Count() == 0)
            {
                throw new Exception("该项目的设置参数不存在！");
            }
            this.electionviewmodel = App.eletion.Where(s => s.ID == cfpl.Leixing_ID).First();
            // jishiqi exists only if the setting has a nonzero limit. Without it Start does
            // nothing and the vote runs until ended by hand.
            TimespanInit(electionviewmodel.LimitMinutes, electionviewmodel.LimitSeconds);

            // The layout is initialised and sized before the DataContext is set. The preview
            // window is built now but only shown later.
            Electionyulan = new ElectionScreen();
            Electionyulan.VenueLayoutInit();
            Electionyulan.SettingLayoutSize(electionviewmodel);
            if (App.electionviewpagefonts.Where(s => s.Key == electionviewmodel.ID).Count() == 0)
            {
                throw new Exception("该项目的设置参数不存在！");
            }
            // The font set must have at least 11 keys, and each must be present in
            // App.electionviewpagefont, or the dictionary indexer throws KeyNotFoundException.
            // Slots 0 to 10 are handed to the screen view model in that order.
            string[] fonts = App.electionviewpagefonts[electionviewmodel.ID];
            UserFontViewModel[] userfonts = new UserFontViewModel[11];
            for (int i = 0; i < 11; i++)
                userfonts[i] = App.electionviewpagefont[fonts[i]];

            ElectionScreenViewModel screenviewmodel = new ElectionScreenViewModel(electionviewmodel, userfonts);//参数与字体
            Electionyulan.DataContext = screenviewmodel;
            // The bar chart and both colour lists take the result text colour from the view model.
            Electionyulan.barChart.BrushColor = screenviewmodel.resultstring_Foreground;
            Electionyulan.barcolorlist.BrushColor = screenviewmodel.resultstring_Foreground;
            Electionyulan.piecolorlist.BrushColor = screenviewmodel.resultstring_Foreground;

            // Starts with the running-layout background so the preview looks like a live vote
            // before anything is sent.
            SetBeijing(true);
        }

        #region 背景设置
        //进行背景设置
        private void SetBeijing(bool ongoing)
        {
            if (ongoing)
            {
                #region 正在进行布局
                if (electionviewmodel.UseImage)
                {
                    MemoryStream ms2 = new MemoryStream(electionviewmodel.BJImages);
                    BitmapImage bi3 = new BitmapImage();
                    bi3.BeginInit();
                    bi3.StreamSource = ms2;
                    // With CacheOption OnLoad the bitmap is decoded during EndInit, which is why
                    // the stream can be disposed right after it.
                    bi3.CacheOption = BitmapCacheOption.OnLoad;
                    bi3.EndInit();
                    ms2.Dispose();

                    ImageBrush ib = new ImageBrush();
                    ib.ImageSource = bi3;
                    Electionyulan.SetBJ(ib);
                }
                else
                {
                    if (electionviewmodel.BJYanse.Length > 0)
                    {
                        // The colour string is parsed by ColorConverter, for example "#FF0000" or
                        // a named colour. A string it cannot parse throws.
                        var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(electionviewmodel.BJYanse));
                        Electionyulan.SetBJ(brush);
                    }
                }
                Electionyulan.Jinxingshi.Visibility = Visibility.Visible;
                Electionyulan.Jieshushi.Visibility = Visibility.Hidden;
                #endregion
            }
            else//已结束布局
            {
                if (electionviewmodel.UseImage_End)
                {
                    MemoryStream ms2 = new MemoryStream(electionviewmodel.BJImages_End);
                    BitmapImage bi3 = new BitmapImage();
                    bi3.BeginInit();
                    bi3.StreamSource = ms2;
                    bi3.CacheOption = BitmapCacheOption.OnLoad;
                    bi3.EndInit();
                    ms2.Dispose();

                    ImageBrush ib = new ImageBrush();
                    ib.ImageSource = bi3;
                    Electionyulan.SetBJ(ib);
                }
                else
                {
                    if (electionviewmodel.BJYanse_End.Length > 0)
                    {
                        var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(electionviewmodel.BJYanse_End));
                        Electionyulan.SetBJ(brush);
                    }
                }
                Electionyulan.Jinxingshi.Visibility = Visibility.Hidden;
                Electionyulan.Jieshushi.Visibility = Visibility.Visible;
            }
        }
        #endregion

        /// <summary>
        /// Meeting ID passed to the constructor. It is used to find the meeting in App.conference,
        /// to read sign data and to tag ElectionData.
        /// </summary>
        string JinchengID { get; set; } 


        /// <summary>
        /// RelevancyID of the item as text, saved in ElectionData.Xuhao.
        /// </summary>
        string jinchengxuhao { get; set; }
         

        /// <summary>
        /// Remaining time. The setter doesn't raise PropertyChanged, so the screen only sees new
        /// values through Updata and the tick handler.
        /// </summary>
        public TimeSpan Timespan
        {
            get { return timespan; }
            set { timespan = value; }
        }

        //限制时间：初始化
        void TimespanInit(int minutes, int seconds)
        {
            if (minutes > 0 || seconds > 0)
            {
                timespan = new TimeSpan(0, minutes, seconds);
                TimeInit();
            }
        }

        /// 该表决议程计数时钟 字符显示
        public string TimespanStr
        {
            get { return timespanStr; }
            set { timespanStr = value; }
        }

        DispatcherTimer jishiqi = null;
        /// <summary>
        /// Each call creates a new one-second timer wired to Jishiqi_Tick. It is not started until
        /// Start.
        /// </summary>
        void TimeInit()
        {
            jishiqi = new DispatcherTimer();
            jishiqi.Interval = new TimeSpan(0, 0, 1);
            jishiqi.Tick += Jishiqi_Tick;
        }
        /// 启动表计数
        public void Start()
        {
            if (jishiqi != null)
            {
                jishiqi.IsEnabled = true;
                jishiqi.Start();
            }
        }
        /// <summary>
        /// Runs once a second while the vote is timed. It subtracts one second, formats Minutes and
        /// Seconds as mm:ss and pushes the text with App.electionData to the preview. For example,
        /// a 1:05 limit shows 01:04 after the first tick and calls Stop on the 65th tick, when it
        /// reaches 00:00.
        /// </summary>
        private void Jishiqi_Tick(object sender, EventArgs e)
        {
            if (timespan != null)
            {
                Timespan = Timespan.Add(new TimeSpan(0, 0, -1));
                TimespanStr = Timespan.Minutes.ToString("00") + ":" + Timespan.Seconds.ToString("00");
                Electionyulan.Updata(App.electionData, TimespanStr);

                // Mirrors the screen text onto the running meeting page. If that page is not in
                // App.manlist or the cast fails, the exception is swallowed and the countdown
                // continues.
                try
                {
                    PageType _pagetype = App.manlist.Where(s => s.PageName == "会议进程执行").First();
                    ConferenceProcedureIng confrw = (ConferenceProcedureIng)_pagetype.PageContent;
                    confrw.Dispatcher.Invoke(() =>
                    {
                        confrw.screenstr.Text = App.electionData.ScreenStr;
                    });
                }
                catch(Exception)
                {
                         
                }
                if (Timespan.Hours == 0 && Timespan.Minutes == 0 && Timespan.Seconds == 0)
                    Stop();
            }
        }
        /// 停止该表决
        public void Stop()
        {
            if (jishiqi.IsEnabled)
            {
                jishiqi.Stop();
                Operation_4();
            }
        }
        /// <summary>
        /// Clears App.udpClient.timerRun while the vote runs and starts a one-second timer that
        /// sends a frame in Timer_Tick. StopTimer sets timerRun back. Each call makes a new timer,
        /// so a start must be paired with StopTimer before the next start.
        /// </summary>
        void TimerOpen()
        {
            App.udpClient.timerRun = false;
            timer = new DispatcherTimer();

            timer.Tick += Timer_Tick;
            timer.Interval = new TimeSpan(0, 0, 1);
            timer.IsEnabled = true;
            timer.Start();
        }


        private void Timer_Tick(object sender, EventArgs e)
        {
            // Fixed frame text, converted to bytes by CRC16.StandardStringToByte and broadcast on
            // every tick for the whole vote.
            byte[] sendData = CRC16.StandardStringToByte("FC 52 FF CC D0");
            App.udpClient.SendData(sendData);
        }


        /// 关闭时钟
        void StopTimer()
        {
            if (timer.IsEnabled)
            {
                App.udpClient.timerRun = true;
                timer.Stop();
            }
            Operation_4();
        }
        #endregion

        /// 获取当前表决议程在会议进程表中的序号
        public int Xuhao
        {
            // Xuhao, Leixing and XiangmuMC are copied from the item row in the constructor. Their
            // setters don't raise PropertyChanged.
            get { return xuhao; }
            set { xuhao = value; }
        }

        /// 获取当前表决议程的表决类型 
        public string Leixing
        {
            get { return leixing; }
            set { leixing = value; }
        }

        /// 获取当前表决议程的名称 
        public string XiangmuMC
        {
            get { return xiangmuMC; }
            set { xiangmuMC = value; }
        }

        /// <summary>
        /// Wait-dialog timer with a one-second interval, created in the constructor.
        /// </summary>
        DispatcherTimer timer_daojihsi;
        /// <summary>
        /// Run on a separate thread by Operation_1 and Operation_2 right before the wait dialog is
        /// shown. It only starts timer_daojihsi.
        /// </summary>
        void Shouwind()
        {
            timer_daojihsi.Start();
        }
                
        /// <summary>
        /// Closes the wait dialog once daojishi equals maxtime, then still counts up once. With
        /// maxtime 4, daojishi goes 0, 1, 2, 3 on the first four ticks, and the fifth tick sees 4,
        /// so the dialog stays about five seconds. The timer is stopped at the match, so daojishi
        /// ends at maxtime plus one.
        /// </summary>
        private void Timer_Tick1(object sender, EventArgs e)
        {
            if (maxtime == daojishi)
            {
                timer_daojihsi.Stop();
                WaittingDlgHelper.CloseWaitDialog(Application.Current.MainWindow);
            }
            daojishi++;
        }

        /// 执行表决
        public void Operation_1()
        {
            if(App.ConferenceStatus == 2)
            {
                Electionyulan.ShowWindow();
            }
            else
            {
                if (Status == 1)
                {
                    //1开始表决 
                    //根据界面设置设置终端的单选表决

                    //向数据表中添加一条数据
                    electiondata = new ElectionData();

                    //1.赋值 开始时设置一些必有的参数
                    electiondata.Tuxingbili = electionviewmodel.Tuxingbili;
                    electiondata.Xianshifangshi = electionviewmodel.DisplayMode;
                    electiondata.Shuzhifangshi = electionviewmodel.NumericalMode;
                    if (electionviewmodel.IsRealNameVotes == true)
                        electiondata.IsRealNameVotes = true;// 表决是否为记名表决 等于0则无记名表决 1为记名表决 2为重功能记名表决 3为无线终端记名表决
                    else
                        electiondata.IsRealNameVotes = false;

                    electiondata.electionID = electionviewmodel.ID;
                    electiondata.JinchengID = JinchengID; //进程类的ID
                    electiondata.Xuhao = jinchengxuhao; //（进程中的序号，当前的议程在进程中的序号）
                    electiondata.XuanjuModel = electionviewmodel.ElectiveMethod_1;   //选举数
                    electiondata.Houxuanxiangmu = new System.Collections.Generic.Dictionary<string, int>();  //当前选举数为 1 2 3 4 5

                    // IsDisplayNumber_End and IsDisplayPoll turn their option on when they are 0;
                    // any other value turns it off.
                    electiondata.IsShowAll = (electionviewmodel.IsDisplayNumber_End == 0) ? true : false;

                    electiondata.Xianshidehouxuanxiang = electionviewmodel.Number;   //是否显示没选上的项目的名称
                    electiondata.Shijipiaoshu = (electionviewmodel.IsDisplayPoll == 0) ? true : false;   //按照实际投票人数显示

                    // All five candidate slots get a zero count whatever ElectiveMethod_1 is, so
                    // the dictionary always has keys "1" to "5".
                    electiondata.Houxuanxiangmu.Add("1", 0);//设置候选项目到选举项目中
                    electiondata.Houxuanxiangmu.Add("2", 0);
                    electiondata.Houxuanxiangmu.Add("3", 0);
                    electiondata.Houxuanxiangmu.Add("4", 0);
                    electiondata.Houxuanxiangmu.Add("5", 0);
                    electiondata.Houxuanmingcheng = new string[5];
                    // An empty setting name falls back to a fixed label for that slot, one to
                    // five. A null name is kept as null, because only the empty string is tested.
                    if (electionviewmodel.CandidateProjects_1 != "")
                        electiondata.Houxuanmingcheng[0] = electionviewmodel.CandidateProjects_1;
                    else
                        electiondata.Houxuanmingcheng[0] = "第一项";
                    if (electionviewmodel.CandidateProjects_2 != "")
                        electiondata.Houxuanmingcheng[1] = electionviewmodel.CandidateProjects_2;
                    else
                        electiondata.Houxuanmingcheng[1] = "第二项";
                    if (electionviewmodel.CandidateProjects_3 != "")
                        electiondata.Houxuanmingcheng[2] = electionviewmodel.CandidateProjects_3;
                    else
                        electiondata.Houxuanmingcheng[2] = "第三项";
                    if (electionviewmodel.CandidateProjects_4 != "")
                        electiondata.Houxuanmingcheng[3] = electionviewmodel.CandidateProjects_4;
                    else
                        electiondata.Houxuanmingcheng[3] = "第四项";
                    if (electionviewmodel.CandidateProjects_5 != "")
                        electiondata.Houxuanmingcheng[4] = electionviewmodel.CandidateProjects_5;
                    else
                        electiondata.Houxuanmingcheng[4] = "第五项";

                    //5.根据使用的计算方式，改变部分参数
                    SignData sd = null;
                    // With a sign setting linked, the vote can't start before sign data exists for
                    // this meeting. In that case the operator is warned and the method returns
                    // with Status still 1, nothing sent, so the button can be pressed again. First
                    // throws if the sign ID is not in App.sign.
                    if (electionviewmodel.signID != "")
                    {
                        //签到对象 
                        SignSetModel hostBroadCast = App.sign.Where(s => s.ID == electionviewmodel.signID).First();
                        //获取签到的数据类
                        sd = App.SQL.GetSignData(electionviewmodel.signID, JinchengID);
                        if (sd == null)
                        {
                            string warning = Application.Current.FindResource("PeopleManagementjinggao").ToString();
                            string weikaishijiancha = Application.Current.FindResource("huiyijinchengyuju4").ToString();

                            MessageBox.Show(weikaishijiancha, warning);
                            return;
                        }
                    }

                    // Calculation picks the base for the results. 0 uses the expected attendance
                    // NumberShouldBe of the linked sign set, or 0 when none is found. 1 uses the
                    // signed-in count Yidao from the sign data. 2 uses the manually entered
                    // Shoudong. Any other value sets none of these fields.
                    switch (electionviewmodel.Calculation)//列表决算方式
                    {
                        case 0:
                            electiondata.Yingdao = (App.sign.Where(s => s.ID == electionviewmodel.signID).Count() != 0) ? App.sign.Where(s => s.ID == electionviewmodel.signID).First().NumberShouldBe.Value : 0;
                            electiondata.Jisuanfangshi = 0; break;
                        case 1:
                            // The sign data is read again here. A missing record gives the same
                            // warning and early return as above, before any frame is sent.
                            if (App.SQL.GetSignData(electionviewmodel.signID, JinchengID) == null)
                            {
                                string warning = Application.Current.FindResource("PeopleManagementjinggao").ToString();
                                string weikaishijiancha = Application.Current.FindResource("huiyijinchengyuju4").ToString();

                                MessageBox.Show(weikaishijiancha, warning);
                                return;
                            }
                            electiondata.Qiandaorenshu = App.SQL.GetSignData(electionviewmodel.signID, JinchengID).Yidao;
                            electiondata.Jisuanfangshi = 1; break;
                        case 2:
                            electiondata.Shoudongshuru = electionviewmodel.Shoudong;
                            electiondata.Jisuanfangshi = 2; break;
                    }
                    // From here on the preview, the tick handler and Operation_4 all read this
                    // shared record.
                    App.electionData = electiondata;

                    //根据地点查找
                    string huichangID = App.conference.Where(s => s.ID == JinchengID).First().HuichangBJ_ID;
                    List<VenueLayoutList> venues = App.SQL.GetVenueLayoutListfromID(huichangID, "");//获得会场类

                    App.onlinestatusList = new ObservableCollection<OnlineStatus>();
                    //设置一个终端的状态类显示到大屏幕上
                    PageType _pagetype = App.manlist.Where(s => s.PageName == "会议进程执行").First();
                    ConferenceProcedureIng confrw = (ConferenceProcedureIng)_pagetype.PageContent;
                    // With a seat layout, the list first holds each laid-out seat whose ID text
                    // and host number match an online terminal. Then each online terminal not yet
                    // listed is appended, and one already listed is marked Online. For example,
                    // seats 1 and 2 on host 1 with terminals 2 and 5 online give seat 2 marked
                    // online, then terminal 5 appended.
                    if (venues.Count != 0)
                    {
                        ObservableCollection<OnlineStatus> relist = new ObservableCollection<OnlineStatus>();
                        foreach (var value in venues)
                        {
                            if (App.listOnline.Any(s => s.ID.ToString() == value.ID && s.HostNumber == value.HostNumber))
                            {
                                relist.Add(new OnlineStatus(value));
                            }
                        }

                        foreach (var value in App.listOnline)
                        {
                            if (!relist.Any(s => s.ID == value.ID && s.HostNumber == value.HostNumber))
                            {
                                relist.Add(new OnlineStatus(value));
                            }
                            else
                            {
                                relist.Where(s => s.ID == value.ID && s.HostNumber == value.HostNumber).First().Online = true;
                            }
                        }
                        App.onlinestatusList = relist;
                    }
                    else
                    {
                        // Without a layout, the list is just the online terminals in order, or
                        // empty when App.listOnline is null.
                        App.onlinestatusList = new ObservableCollection<OnlineStatus>();
                        if (App.listOnline == null)
                        {
                            confrw.onlineData.ItemsSource = App.onlinestatusList;
                        }
                        else
                        {
                            foreach (var value in App.listOnline)
                            {
                                App.onlinestatusList.Add(new OnlineStatus(value));
                            }
                            confrw.onlineData.ItemsSource = App.onlinestatusList;
                        }
                    }
                    // Binds the page grid to the new list, whichever branch built it.
                    confrw.onlineData.ItemsSource = App.onlinestatusList;

                    // The reply list starts empty for each vote.
                    App.votelist = new List<ReplyDL52>();

                    //开启限时
                    OnlineUnit onlineunit = App.OnlineWnd.OnlineUnits[App.OnlineWnd.GetSelected];
                    byte celueID = onlineunit.HostNumber;

                    //广播签到的中的表决设定
                    List<HostCheckinData> hcds = App.SQL.GetNewElectionLimit(electionviewmodel.ID);

                    // For each known host with a stored limit, a 35-byte frame is built: FC 78,
                    // the host ID, and 32 bytes of SignLimit at offsets 3 to 34. It is sent only
                    // to that host's address. SignLimit must hold at least 32 bytes or Array.Copy
                    // throws, and a null SignLimit skips the host.
                    foreach (var value in App.udpClient.HostList)                    {

                      IEnumerable<HostCheckinData> hcdtemp = hcds.Where(s => s.HostID == value.HostNumber);
                        if (hcdtemp.Count() > 0)
                        {
                            HostCheckinData hcd = hcdtemp.First();

                            byte[] ZhiDingBuff = new byte[27 + 8];
                            ZhiDingBuff[0] = 0xFC;
                            ZhiDingBuff[1] = 0x78;
                            ZhiDingBuff[2] = (byte)hcd.HostID;

                            byte[] bsHsbshsd = hcd.SignLimit;
                            if (bsHsbshsd != null)
                            {
                                Array.Copy(bsHsbshsd, 0, ZhiDingBuff, 3, 32);
                                App.udpClient.SendDataToIPEndPoint(value.IPStr, CRC16.CRC16_Height(ZhiDingBuff));
                            }
                        }
                    }

                    // When _X equals 52 the longer wait table is used.
                    if (App.Replydl0d._X == 52)//基于协议1或者协议4 修改
                    {

                        // With no terminal online the highest ID counts as 0, which gives the
                        // shortest wait.
                        int maxid = App.listOnline.Select(s => s.ID).DefaultIfEmpty().Max();

                        // Wait ticks by highest online ID: below 101 gives 4, below 200 gives 5,
                        // below 251 gives 6, and so on up to 12 above 1000. For example, a highest
                        // ID of 300 falls in the below-350 step and gives 7.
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
                        else//大于1000人
                        {
                            maxtime = 12;
                        }
                    }
                    else
                    {
                        //第一种情况   101 、200
                        //第二种情况   101 、200 、250
                        //第三种情况   101   、200、  250 、500小于600人
                        // mode >500 以后

                        int maxid = App.listOnline.Select(s => s.ID).DefaultIfEmpty().Max();

                        //如果ID的最大值<101 那么max time = 2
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
                    // daojishi is reset before the timer thread starts, so Timer_Tick1 counts from
                    // zero for this wait.
                    Thread shouwind = new Thread(Shouwind);
                    daojishi = 0;
                    shouwind.Start();
                    WaittingDlgHelper.ShowWaitDialog(Application.Current.MainWindow, Application.Current.FindResource("huiyijinchengyuju2").ToString(), "", "", 5, 180, 130);

                    //是否存在设备广播 统计设备签到数据
                    byte[] data = new byte[4];
                    data[0] = 0xFC;
                    data[1] = 0x79;
                    data[2] = celueID;
                    byte b_1 = 0;
                    if (electionviewmodel.IsDirectVote == false) b_1 = 1;//是否直接投票===》是否检验签到设备
                    data[3] = b_1;
                    App.udpClient.SendData(CRC16.CRC16_Height(data));

                    // Option type sent to terminals. ElectiveMethod_1 of 3 gives 1 or 2, and any
                    // other value gives 3 or 4; the lower one applies when ElectiveMethod_2 is 1.
                    // For example, ElectiveMethod_1 of 5 and ElectiveMethod_2 of 0 give 4.
                    byte optiontype = 1;

                    if (electionviewmodel.ElectiveMethod_1 == 3)//选举数限制
                    {
                        if (electionviewmodel.ElectiveMethod_2 == 1) optiontype = 1;//是否满票
                        else optiontype = 2;
                    }
                    else//选票数限制
                    {
                        if (electionviewmodel.ElectiveMethod_2 == 1) optiontype = 3;
                        else optiontype = 4;
                    }

                    //是否下载积分设置
                    if (electionviewmodel.IsDownloadScoreSet == true)
                    {
                        string[] ps;
                        // The array length is ElectiveMethod_1, so it must be at least 3 for the
                        // first three writes. Slots four and five are filled only at length 5; at
                        // length 4 slot four stays null.
                        ps = ps = new string[electionviewmodel.ElectiveMethod_1];
                        ps[0] = electionviewmodel.CandidateProjects_1;//赋值候选名称
                        ps[1] = electionviewmodel.CandidateProjects_2;
                        ps[2] = electionviewmodel.CandidateProjects_3;
                        if (ps.Length == 5)
                        {
                            ps[3] = electionviewmodel.CandidateProjects_4;
                            ps[4] = electionviewmodel.CandidateProjects_5;
                        }
                        App.udpClient.SendDownLoadData(optiontype, ps);
                        WaittingDlgHelper.ShowWaitDialog(Application.Current.MainWindow, 10, Application.Current.FindResource("huiyijinchengyuju5").ToString(), "", "", 5, 180, 130);
                    }
                    //告知终端单选表决的备选项目总数量
                    byte[] data3 = new byte[7];
                    data3[0] = 0xFC;
                    data3[1] = 0x50;
                    data3[2] = 0xff;

                    //备选项=选项类型
                    data3[3] = optiontype;

                    //是否允许显示已投票人数
                    byte showcount = 1;
                    if (electionviewmodel.IsFirstTime == true) showcount = 0;
                    data3[4] = showcount;

                    //设置表决序号为0
                    data3[5] = 0;

                    //设置操作码为表决类型1
                    data3[6] = celueID;
                    byte[] p3 = CRC16.CRC16_Height(data3);
                    App.udpClient.SendData(p3);


                    // Start order: the countdown first, then the start time and meeting state 2,
                    // which makes other Operation_1 and Operation_2 calls only show the preview.
                    // Then come Status 2, the send timer, the button caption and the running
                    // background.
                    Start();
                    App.electionData.UsedDatetime = DateTime.Now;
                    App.ConferenceStatus = 2;
                    App.ConferenceType = View.ViewPage.CodeName.CodeNameType.Eletion;
                    Status = 2;

                    TimerOpen();
                    Btn_1 = Application.Current.FindResource("huiyijinchenganniuzzxj").ToString();
                    SetBeijing(true);
                    App.Status = 2;
                }
                // Shows the preview only for a running item. An ended item (Status 3) does nothing
                // here.
                if (Electionyulan != null && Status % 2 == 0)  //在开始计时的时候，如果打开投影，大屏幕应该进行 
                {
                    Updata();
                    Electionyulan.ShowWindow();
                    Electionyulan.ShowWindow();
                }
            }
        }

        /// 重新开始
        public void Operation_2()
        {
            if (App.ConferenceStatus == 2)
            {
                Electionyulan.ShowWindow();
            }
            else
            {
                if (Status == 3)
                {
                    Warning warning = new Warning(Application.Current.FindResource("huiyijinchengyuju1").ToString());

                    warning.ShowDialog();
                    // Cancel leaves everything as it was, including the saved result.
                    if (!warning.IsSure) return;

                    //先插入数据到数据表中
                    //向数据表中添加一条数据
                    ElectionData olddata = electiondata;
                    electiondata = new ElectionData();

                    //赋值 重新开始时设置一些必有的参数
                    electiondata.Tuxingbili = electionviewmodel.Tuxingbili;
                    electiondata.Xianshifangshi = electionviewmodel.DisplayMode;
                    electiondata.Shuzhifangshi = electionviewmodel.NumericalMode;
                    if (electionviewmodel.IsRealNameVotes == true)
                        electiondata.IsRealNameVotes = true;// 表决是否为记名表决 等于0则无记名表决 1为记名表决 2为重功能记名表决 3为无线终端记名表决
                    else
                        electiondata.IsRealNameVotes = false;

                    electiondata.electionID = electionviewmodel.ID;
                    electiondata.JinchengID = JinchengID; //进程类的ID
                    electiondata.Xuhao = jinchengxuhao; //（进程中的序号，当前的议程在进程中的序号）
                    electiondata.XuanjuModel = electionviewmodel.ElectiveMethod_1;   //选举数
                    electiondata.Houxuanxiangmu = new System.Collections.Generic.Dictionary<string, int>();  //当前选举数为 1 2 3 4 5

                    electiondata.IsShowAll = (electionviewmodel.IsDisplayNumber_End == 0) ? true : false;

                    electiondata.Xianshidehouxuanxiang = electionviewmodel.Number;   //是否显示没选上的项目的名称
                    electiondata.Shijipiaoshu = (electionviewmodel.IsDisplayPoll == 0) ? true : false;   //按照实际投票人数显示

                    electiondata.Houxuanxiangmu.Add("1", 0);//设置候选项目到选举项目中
                    electiondata.Houxuanxiangmu.Add("2", 0);
                    electiondata.Houxuanxiangmu.Add("3", 0);
                    electiondata.Houxuanxiangmu.Add("4", 0);
                    electiondata.Houxuanxiangmu.Add("5", 0);
                    electiondata.Houxuanmingcheng = new string[5];

                    if (electionviewmodel.CandidateProjects_1 != "")
                        electiondata.Houxuanmingcheng[0] = electionviewmodel.CandidateProjects_1;
                    else
                        electiondata.Houxuanmingcheng[0] = "第一项";
                    if (electionviewmodel.CandidateProjects_2 != "")
                        electiondata.Houxuanmingcheng[1] = electionviewmodel.CandidateProjects_2;
                    else
                        electiondata.Houxuanmingcheng[1] = "第二项";
                    if (electionviewmodel.CandidateProjects_3 != "")
                        electiondata.Houxuanmingcheng[2] = electionviewmodel.CandidateProjects_3;
                    else
                        electiondata.Houxuanmingcheng[2] = "第三项";
                    if (electionviewmodel.CandidateProjects_4 != "")
                        electiondata.Houxuanmingcheng[3] = electionviewmodel.CandidateProjects_4;
                    else
                        electiondata.Houxuanmingcheng[3] = "第四项";
                    if (electionviewmodel.CandidateProjects_5 != "")
                        electiondata.Houxuanmingcheng[4] = electionviewmodel.CandidateProjects_5;
                    else
                        electiondata.Houxuanmingcheng[4] = "第五项";

                    //签到对象 
                    
                    string signID = electionviewmodel.signID;
                    // First throws if signID is not in App.sign, which stops the restart before
                    // anything is deleted or sent.
                    if (signID != "")
                    {
                        SignSetModel hostBroadCast = App.sign.Where(s => s.ID == signID).First();
                        SignData sd = App.SQL.GetSignData(signID, JinchengID);
                    }

                    //5.根据使用的计算方式，改变部分参数
                    switch (electionviewmodel.Calculation)
                    {
                        case 0:
                            electiondata.Yingdao = (App.sign.Where(s => s.ID == electionviewmodel.signID).Count() != 0) ? App.sign.Where(s => s.ID == electionviewmodel.signID).First().NumberShouldBe.Value : 0;
                            electiondata.Jisuanfangshi = 0; break;
                        case 1:
                            // A missing sign record returns before DeleteElectionData, so the
                            // previous result stays saved and Status stays 3.
                            if (App.SQL.GetSignData(electionviewmodel.signID, JinchengID) == null)
                            {
                                string warning2 = Application.Current.FindResource("PeopleManagementjinggao").ToString();
                                string weikaishijiancha = Application.Current.FindResource("huiyijinchengyuju4").ToString();

                                MessageBox.Show(weikaishijiancha, warning2);
                                return;
                            }
                            electiondata.Qiandaorenshu = App.SQL.GetSignData(electionviewmodel.signID, JinchengID).Yidao;
                            electiondata.Jisuanfangshi = 1; break;
                        case 2:
                            electiondata.Shoudongshuru = electionviewmodel.Shoudong;
                            electiondata.Jisuanfangshi = 2; break;
                    }

                    // Deletes by setting ID and meeting ID of the earlier run's record. It runs
                    // only after the checks above have passed.
                    App.SQL.DeleteElectionData(olddata.electionID, olddata.JinchengID);

                    App.electionData = electiondata;

                    //根据地点查找

                    string huichangID = App.conference.Where(s => s.ID == JinchengID).First().HuichangBJ_ID;
                    List<VenueLayoutList> venues = App.SQL.GetVenueLayoutListfromID(huichangID, "");//获得会场类

                    App.onlinestatusList = new ObservableCollection<OnlineStatus>();
                    //设置一个终端的状态类显示到大屏幕上
                    PageType _pagetype = App.manlist.Where(s => s.PageName == "会议进程执行").First();
                    ConferenceProcedureIng confrw = (ConferenceProcedureIng)_pagetype.PageContent;
                    // The same terminal list build as in Operation_1.
                    if (venues.Count != 0)
                    {
                        ObservableCollection<OnlineStatus> relist = new ObservableCollection<OnlineStatus>();
                        foreach (var value in venues)
                        {
                            if (App.listOnline.Any(s => s.ID.ToString() == value.ID && s.HostNumber == value.HostNumber))
                            {
                                relist.Add(new OnlineStatus(value));
                            }
                        }

                        foreach (var value in App.listOnline)
                        {
                            if (!relist.Any(s => s.ID == value.ID && s.HostNumber == value.HostNumber))
                            {
                                relist.Add(new OnlineStatus(value));
                            }
                            else
                            {
                                relist.Where(s => s.ID == value.ID && s.HostNumber == value.HostNumber).First().Online = true;
                            }
                        }
                        App.onlinestatusList = relist;
                    }
                    else
                    {
                        App.onlinestatusList = new ObservableCollection<OnlineStatus>();
                        if (App.listOnline == null)
                        {
                            confrw.onlineData.ItemsSource = App.onlinestatusList;
                        }
                        else
                        {
                            foreach (var value in App.listOnline)
                            {
                                App.onlinestatusList.Add(new OnlineStatus(value));
                            }
                            confrw.onlineData.ItemsSource = App.onlinestatusList;
                        }
                    }
                    confrw.onlineData.ItemsSource = App.onlinestatusList;


                    App.votelist = new List<ReplyDL52>();

                    //开启限时
                    OnlineUnit onlineunit = App.OnlineWnd.OnlineUnits[App.OnlineWnd.GetSelected];
                    byte celueID = onlineunit.HostNumber;

                    // The same per-host limit frames as in Operation_1.
                    List<HostCheckinData> hcds = App.SQL.GetNewElectionLimit(electionviewmodel.ID);

                    foreach (var value in App.udpClient.HostList)
                    {
                        IEnumerable<HostCheckinData> hcdtemp = hcds.Where(s => s.HostID == value.HostNumber);
                        if (hcdtemp.Count() > 0)
                        {
                            HostCheckinData hcd = hcdtemp.First();

                            byte[] ZhiDingBuff = new byte[27 + 8];
                            ZhiDingBuff[0] = 0xFC;
                            ZhiDingBuff[1] = 0x78;
                            ZhiDingBuff[2] = (byte)hcd.HostID;

                            byte[] bsHsbshsd = hcd.SignLimit;
                            if (bsHsbshsd != null)
                            {
                                Array.Copy(bsHsbshsd, 0, ZhiDingBuff, 3, 32);
                                App.udpClient.SendDataToIPEndPoint(value.IPStr, CRC16.CRC16_Height(ZhiDingBuff));
                            }
                        }
                    }

                    // The same wait tables as in Operation_1; maxtime again keeps its old value
                    // when the second table has no match.
                    if (App.Replydl0d._X == 52)//基于协议1或者协议4 修改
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
                        else//大于1000人
                        {
                            maxtime = 12;
                        }
                    }
                    else
                    {
                        //第一种情况   101 、200
                        //第二种情况   101 、200 、250
                        //第三种情况   101   、200、  250 、500小于600人
                        // mode >500 以后

                        int maxid = App.listOnline.Select(s => s.ID).DefaultIfEmpty().Max();

                        //如果ID的最大值<101 那么max time = 2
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
                    // The counter is reset before the wait timer starts, as in Operation_1.
                    Thread shouwind = new Thread(Shouwind);
                    daojishi = 0;
                    shouwind.Start();
                    WaittingDlgHelper.ShowWaitDialog(Application.Current.MainWindow, Application.Current.FindResource("huiyijinchengyuju2").ToString(), "", "", 5, 180, 130);

                    //是否存在设备广播 统计设备签到数据
                    byte[] data = new byte[4];
                    data[0] = 0xFC;
                    data[1] = 0x79;
                    data[2] = celueID;
                    byte b_1 = 0;
                    // Here the flag is 1 when IsCheckBeforeVote is set, not when IsDirectVote is
                    // false as in Operation_1.
                    if (electionviewmodel.IsCheckBeforeVote == true) b_1 = 1;//是否直接投票===》是否检验签到设备
                    data[3] = b_1;
                    App.udpClient.SendData(CRC16.CRC16_Height(data));

                    byte optiontype = 1;

                    if (electionviewmodel.ElectiveMethod_1 == 3)//选举数限制
                    {
                        if (electionviewmodel.ElectiveMethod_2 == 1) optiontype = 1;//是否满票
                        else optiontype = 2;
                    }
                    else//选票数限制
                    {
                        if (electionviewmodel.ElectiveMethod_2 == 1) optiontype = 3;
                        else optiontype = 4;
                    }
                    //是否下载积分设置
                    if (electionviewmodel.IsDownloadScoreSet == true)
                    {
                        string[] ps;
                        ps = ps = new string[electionviewmodel.ElectiveMethod_1];
                        ps[0] = electionviewmodel.CandidateProjects_1;
                        ps[1] = electionviewmodel.CandidateProjects_2;
                        ps[2] = electionviewmodel.CandidateProjects_3;
                        if (ps.Length == 5)
                        {
                            ps[3] = electionviewmodel.CandidateProjects_4;
                            ps[4] = electionviewmodel.CandidateProjects_5;
                        }
                        App.udpClient.SendDownLoadData(optiontype, ps);
                        WaittingDlgHelper.ShowWaitDialog(Application.Current.MainWindow, 10, Application.Current.FindResource("huiyijinchengyuju5").ToString(), "", "", 5, 180, 130);
                    }
                    //告知终端单选表决的备选项目总数量
                    byte[] data3 = new byte[7];
                    data3[0] = 0xFC;
                    data3[1] = 0x50;
                    data3[2] = 0xff;

                    //备选项=选项类型
                    data3[3] = optiontype;

                    //是否允许显示已投票人数
                    byte showcount = 1;
                    if (electionviewmodel.IsFirstTime == true) showcount = 0;
                    data3[4] = showcount;

                    //设置表决序号为0
                    data3[5] = 0;

                    //设置操作码为表决类型1
                    data3[6] = celueID;
                    byte[] p3 = CRC16.CRC16_Height(data3);
                    App.udpClient.SendData(p3);

                    // A nonzero limit makes a new jishiqi with the full time, so the countdown
                    // restarts from the top. The previous timer was stopped in Operation_4.
                    TimespanInit(electionviewmodel.LimitMinutes, electionviewmodel.LimitSeconds);
                    Start();
                    App.electionData.UsedDatetime = DateTime.Now;
                    App.ConferenceStatus = 2;
                    App.ConferenceType = View.ViewPage.CodeName.CodeNameType.Eletion;
                    Status = 2;
                    TimerOpen();
                    Btn_1 = Application.Current.FindResource("huiyijinchenganniuzzxj").ToString();
                    SetBeijing(true);
                    App.Status = 2;
                    // Refreshes and shows the preview without the Status check used in
                    // Operation_1, since Status was just set to 2.
                    Updata();
                    Electionyulan.ShowWindow();
                }
            }
        }

        /// 出席指定人进行表决
        public void Operation_3()
        {
            //个性化选举
        }

        /// <summary>
        /// Ends a running item (even Status) and does nothing otherwise, which also makes the
        /// nested call from StopTimer return at once. It sends the end frame, moves Status to 3,
        /// stops the send timer, switches to the ended background, refreshes the preview and saves
        /// the record. It then checks whether the whole meeting is finished.
        /// </summary>
        public void Operation_4()
        {
            if (Status % 2 == 0)
            {
                // Fixed end frame, sent before any local state changes.
                byte[] sendData2 = CRC16.StandardStringToByte("FC 51 FF CC 20");
                App.udpClient.SendData(sendData2);


                // Must come before StopTimer, which calls back into this method.
                Status = 3;
                App.ConferenceStatus = 4;
                StopTimer();
                SetBeijing(false);
                Updata();
                Electionyulan.ShowWindow();

                Btn_1 = Application.Current.FindResource("huiyijinchenganniuxjjs").ToString();
                //根据议程序号存储数据
                //存储详细数据
                string xx = "";
                foreach (var value in App.onlinestatusList)
                {
                    xx = xx + value.ID.ToString() + "\t";
                    xx = xx + value.Name + "\t";
                    xx = xx + value.Status + "\t";
                    xx = xx + value.HostNumber.ToString() + "\r";
                }
                App.electionData.DetailedInformation = xx;

                // The shared record is copied back to the field before saving, so a later restart
                // deletes this saved run.
                electiondata = App.electionData;
                App.SQL.AddEletionData(electiondata);

                //增加会议结束显示逻辑
                PageType _pagetype1 = App.manlist.Where(s => s.PageName == "会议进程执行").First();
                ConferenceProcedureIng confrw = (ConferenceProcedureIng)_pagetype1.PageContent;
                List<IMeetingProcess> ypm = (List<IMeetingProcess>)confrw.datagrid_huiyiJC.ItemsSource;
                // Counts items still waiting to start (Status 1), leaving out ViceScreenControl
                // items. This item already has Status 3, so it is not counted. The cast needs the
                // grid's ItemsSource to be a List<IMeetingProcess>.
                int i = ypm.Where(s => s.Status == 1 &&s.ClassType!= "ViceScreenControl").Count();
                // With none left, the meeting is marked finished: state 1, the archive for
                // App.ZhixingID gets the finished text and is saved, and the preparation page
                // reloads.
                if (i == 0)
                {
                    App.ConferenceStatus = 1;
                    ConferenceProcedureArchive cfa = App.conference.Where(s => s.ID == App.ZhixingID).First();
                    ConferenceProcedureArchive cf = cfa;

                    cf.Zhuangtai = yiwancheng;
                    App.Status = 1;

                    App.SQL.UpdateConferenceProcedureArchive(cf);
                    PageType _pagetype = App.manlist.Where(s => s.PageName == "会议进程准备").First();
                    ConferenceProcedurePrepare confrw5 = (ConferenceProcedurePrepare)_pagetype.PageContent;
                    confrw5.Init();
                }
                else App.ConferenceStatus = 4;

                // IsAutomaticDisplay decides whether the result stays on screen or the preview
                // hides, overriding the ShowWindow above.
                if (electionviewmodel.IsAutomaticDisplay == true)
                {
                    Electionyulan.ShowWindow();
                }
                else
                {
                    Electionyulan.Hide();
                }


                // When the vote is ended by hand before the limit runs out, the countdown is still
                // enabled and is stopped here. When reached through Stop, it is already stopped.
                if (jishiqi != null)
                {
                    if (jishiqi.IsEnabled)
                    {
                        jishiqi.Stop();
                    }
                }
            }
        }

        /// 关闭大屏幕界面
        public void Close()
        {
            // Only hides the preview. Timers, Status and the shared record are left as they are.
            Electionyulan.Hide();
        }

        public void OpenWnd()
        {
            // The preview is created in the constructor, so this shows it whenever construction
            // succeeded.
            if (Electionyulan != null)
                Electionyulan.ShowWindow();
        }

        /// 更新界面
        public void Updata()
        {
            // Pushes the shared record, the countdown text and the terminal list to the preview,
            // then copies ScreenStr onto the running meeting page through its Dispatcher. Unlike
            // Jishiqi_Tick, a missing page makes First throw here.
            Electionyulan.Updata(App.electionData, TimespanStr);
            Electionyulan.Shuaxin(App.onlinestatusList);

            PageType _pagetype = App.manlist.Where(s => s.PageName == "会议进程执行").First();
            ConferenceProcedureIng confrw = (ConferenceProcedureIng)_pagetype.PageContent;
            confrw.Dispatcher.Invoke(() =>
            {
                confrw.screenstr.Text = App.electionData.ScreenStr;
            });
        }

        /// 当前按钮的状态
        public int Status
        {
            // 1 not started, 2 running, 3 ended. The value is set only by the operations, and each
            // change notifies the binding.
            get { return status; }
            set { status = value; OnPropertyChanged("Status"); }
        }

        /// <summary>
        /// Every item starts as not started. Operation_1 needs 1, Operation_2 needs 3 and
        /// Operation_4 needs an even value.
        /// </summary>
        int status = 1;

        public string Btn_1
        {
            get { return btn_1; }
            // Main button caption. It is replaced with the running caption at start and the ended
            // caption in Operation_4, and each change notifies the binding.
            set { btn_1 = value; OnPropertyChanged("Btn_1"); }
        }

        public string Btn_2
        {
            get { return btn_2; }
            // Btn_2, Btn_3 and Btn_4 keep their initial resource text; nothing in this class
            // assigns them again.
            set { btn_2 = value; OnPropertyChanged("Btn_2"); }
        }

        public string Btn_3
        {
            get { return btn_3; }
            set { btn_3 = value; OnPropertyChanged("Btn_3"); }
        }

        public string Btn_4
        {
            get { return btn_4; }
            set { btn_4 = value; OnPropertyChanged("Btn_4"); }
        }

        //button显示背景管理 当前按钮的状态
        string btn_1 = Application.Current.FindResource("huiyijinchenganniuksxj").ToString();
        /// <summary>
        /// Initial button captions are read from resources when the object is built. A missing key
        /// throws then.
        /// </summary>
        string btn_2 = Application.Current.FindResource("huiyijinchenganniucxzx").ToString();
        string btn_3 = Application.Current.FindResource("huiyijinchenganniuhcbj").ToString();
        string btn_4 = Application.Current.FindResource("huiyijinchenganniujsxj").ToString();
    }
}

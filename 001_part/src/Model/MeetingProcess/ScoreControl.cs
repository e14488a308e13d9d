/*
 * Runs one scoring item of a meeting agenda. It loads the item's score settings, drives the
 * ScoreScreen preview, exchanges frames with the voting hosts over App.udpClient and stores the
 * result through App.SQL. The constructor prepares the screen and the countdown. Operation_1
 * starts a first run, and Operation_2 starts a confirmed re-run from the finished state; both
 * rebuild App.scoreData and the online terminal list, send sign-limit, check, score-set, title and
 * start frames, then start a one-second countdown and a one-second polling timer. Operation_4 ends
 * the run, pressed by hand or reached when the countdown hits zero; it sends a stop frame, saves
 * the result, and marks the meeting complete once no other item is still at Status 1. Status goes
 * from 1 to 2 to 3, and back to 2 on a re-run, while App.ConferenceStatus 2 turns every start into
 * just showing the screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using System.IO;
using System.Threading;
using SQLHelper.DataClass.PollingData;
using 数字表决系统.Model.Windows.WaittingWnd;
using 数字表决系统.View;
using 数字表决系统.View.Windows;
using 数字表决系统.View.Windows.ScreenYuLan;
using 数字表决系统.View.ViewPage;
using SQLHelper.UserControlViewModel;
using 数字表决系统.ViewModel.WindowsViewModel.ScreenYulanViewModel;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using UDPHelper.CRC16;
using System.Collections.ObjectModel;
using 数字表决系统.Model.MeetingParameter;
using UDPHelper.ReceiveElement;
using UDPHelper.FClass;
using System.Threading.Tasks;
using 数字表决系统.View.ViewPage.CodeName;
using SQLHelper.DataClass.ConferenceProcedure;
using SQLHelper.DataClass.VenueLayout;
using SQLHelper.DataClass.VoteViewModel;
using SQLHelper.DataClass.SignSetModel;

namespace 数字表决系统.Model.MeetingProcess
{
    /// <summary>
    /// Keeps the per-item state that every operation shares: scoreviewmodel is the settings row,
    /// scoredata the result of the current or last run, and Status the item state. Operation_1 and
    /// Operation_2 assign scoredata to App.scoreData; the countdown tick, Updata and Operation_4
    /// then read App.scoreData.
    /// </summary>
    public class ScoreControl : IMeetingProcess, INotifyPropertyChanged
    {
        private readonly string weiwancheng;
        private readonly string yiwancheng;
        /// <summary>
        /// Operation_4 leaves items whose ClassType is "ViceScreenControl" out of its pending
        /// count; this default keeps scoring items in that count.
        /// </summary>
        string classtype = "IMeetingProcess";
        public string ClassType
        {
            get { return classtype; }
            set
            {
                classtype = value;
                OnPropertyChanged("ClassType");
            }
        }
        //表决屏
        public ScoreScreen Scoreyulan;

        /// <summary>
        /// Shows the preview screen when it exists and changes no state.
        /// </summary>
        public void OpenWnd()
        {
            if (Scoreyulan != null)
                Scoreyulan.ShowWindow();
        }
        /// <summary>
        /// Operation_2 reads scoreID and JinchengID from this object to delete the stored result
        /// before it builds a new one.
        /// </summary>
        SQLHelper.DataClass.PollingData.ScoreData scoredata;
        /// <summary>
        /// Settings row chosen from App.score in the constructor. Later steps read limits, scores,
        /// flags and backgrounds from it, so the constructor must have set it before any operation
        /// runs.
        /// </summary>
        SQLHelper.DataClass.VoteViewModel.ScoreViewPageViewModel scoreviewmodel;

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// cfpl gives the item's order, type, name, relation ID and settings ID (Leixing_ID); id is
        /// stored as JinchengID. The constructor throws when App.score has no row with Leixing_ID
        /// or App.scoreviewpagefonts has no entry for that row's ID, so no half-built control is
        /// returned.
        /// </summary>
        public ScoreControl(ConferenceProcedureList cfpl, string id)
        {
            weiwancheng = System.Windows.Application.Current.FindResource("Conferenceweiwancheng").ToString();
            yiwancheng = System.Windows.Application.Current.FindResource("Conferenceyiwancheng").ToString();

            // One-second timer that closes the start-up wait dialog. Operation_1 and Operation_2
            // set maxtime and reset daojishi before they start it.
            timer_daojihsi = new DispatcherTimer();
            timer_daojihsi.Interval = new TimeSpan(0, 0, 1);
            timer_daojihsi.Tick += new EventHandler(Timer_Tick1);
            xuhao = cfpl.Xuhao;
            leixing = cfpl.Leixing;
            xiangmuMC = cfpl.XiangmuMC;
            JinchengID = id;
            Jinchengxuhao = cfpl.RelevancyID.ToString();


            // The settings lookup has to come before TimespanInit and the screen setup, because
            // both read scoreviewmodel.
            if (App.score.Where(s => s.ID == cfpl.Leixing_ID).Count() == 0)
            {
                throw new Exception("该项目的设置参数不存在！");
            }
            // This row's LimitMinutes and LimitSeconds set the countdown. When both are zero no
            // countdown timer is created, and the run only ends when Operation_4 is called.
            scoreviewmodel = App.score.Where(s => s.ID == cfpl.Leixing_ID).First();

            //存储倒计时器--Open
            TimespanInit((int)scoreviewmodel.LimitMinutes, (int)scoreviewmodel.LimitSeconds);
            //存储倒计时器--Close
            Scoreyulan = new ScoreScreen();
            // The layout is built and sized from the settings before the view model is attached.
            Scoreyulan.VenueLayoutInit();
            Scoreyulan.SettingLayoutSize(scoreviewmodel);

            if (App.scoreviewpagefonts.Where(s => s.Key == scoreviewmodel.ID).Count() == 0)
            {
                throw new Exception("该项目的设置参数不存在！");
            }
            // The font name array must hold at least twelve names, and each must be a key of
            // App.scoreviewpagefont, or the loop fails.
            string[] str = App.scoreviewpagefonts[scoreviewmodel.ID];
            UserFontViewModel[] fonts = new UserFontViewModel[12];
            for (int i = 0; i < 12; i++)
            {
                fonts[i] = App.scoreviewpagefont[str[i]];
            }
            ScoreScreenViewModel model = new ScoreScreenViewModel(scoreviewmodel, fonts);
            Scoreyulan.DataContext = model;

            // Starts with the in-progress background and panel, so the screen already shows the
            // running look before any run begins.
            SetBeijing(true);
        }
        /// <summary>
        /// b true picks the in-progress look: BJImages or BJYanse, with the Jinxingshi panel shown.
        /// false picks the end look from the _End fields, with Jieshushi shown. When images are off
        /// and the colour string is empty, the previous background stays.
        /// </summary>
        void SetBeijing(bool b)
        {
            if (b)
            {
                //背景设置
                if (scoreviewmodel.UseImage == true)
                {

                    MemoryStream ms = new MemoryStream(scoreviewmodel.BJImages);
                    BitmapImage myBitmapImage = new BitmapImage();
                    myBitmapImage.BeginInit();
                    myBitmapImage.StreamSource = ms;
                    // OnLoad makes EndInit decode the whole image at once, which is why the stream
                    // can be disposed on the next line.
                    myBitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    myBitmapImage.EndInit();
                    ms.Dispose();
                    ImageBrush image = new ImageBrush();
                    image.ImageSource = myBitmapImage;
                    Scoreyulan.SetBJ(image);

                }
                else
                {
                    if (scoreviewmodel.BJYanse.Length > 0)
                    {
                        // The colour string goes through WPF's ColorConverter, so forms such as
                        // "#FF0000" or a named colour work; a string it cannot parse throws here.
                        SolidColorBrush solid = new SolidColorBrush((Color)ColorConverter.ConvertFromString(scoreviewmodel.BJYanse));
                        Scoreyulan.SetBJ(solid);
                    }
                }
                // Only one of the two panels is visible at a time: Jinxingshi during a run,
                // Jieshushi after it.
                Scoreyulan.Jinxingshi.Visibility = System.Windows.Visibility.Visible;
                Scoreyulan.Jieshushi.Visibility = System.Windows.Visibility.Hidden;


            }
            else
            {
                // Same steps as the in-progress branch, using the end-of-run image or colour.
                if (scoreviewmodel.UseImage_End == true)
                {

                    MemoryStream ms = new MemoryStream(scoreviewmodel.BJImages_End);
                    BitmapImage myBitmapImage = new BitmapImage();
                    myBitmapImage.BeginInit();
                    myBitmapImage.StreamSource = ms;
                    myBitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    myBitmapImage.EndInit();
                    ms.Dispose();
                    ImageBrush image = new ImageBrush();
                    image.ImageSource = myBitmapImage;
                    Scoreyulan.SetBJ(image);

                }
                else
                {
                    if (scoreviewmodel.BJYanse_End.Length > 0)
                    {
                        SolidColorBrush solid = new SolidColorBrush((Color)ColorConverter.ConvertFromString(scoreviewmodel.BJYanse_End));
                        Scoreyulan.SetBJ(solid);
                    }
                }

                Scoreyulan.Jinxingshi.Visibility = System.Windows.Visibility.Hidden;
                Scoreyulan.Jieshushi.Visibility = System.Windows.Visibility.Visible;

            }
        }
        /// <summary>
        /// Meeting ID from the constructor. It is written into each ScoreData and used to look up
        /// sign data and the meeting's venue layout.
        /// </summary>
        private string JinchengID { get; set; }


        /// <summary>
        /// cfpl.RelevancyID as text, stored as ScoreData.Xuhao on every run.
        /// </summary>
        private string Jinchengxuhao { get; set; }

        //时间控制
        #region  时间码控制
        /// <summary>
        /// 计时器
        /// </summary>
        DispatcherTimer jishiqi = null;

        /// <summary>
        /// 时间戳
        /// </summary>
        TimeSpan timespan;
        /// <summary>
        /// 时间戳
        /// </summary>
        public TimeSpan Timespan
        {
            // Remaining time. TimespanInit sets it, and each countdown tick lowers it by one
            // second.
            get { return timespan; }
            set
            { timespan = value; }
        }

        /// <summary>
        /// a is minutes and b is seconds, and values over 59 roll over: (1, 90) gives 2:30. When
        /// neither is positive nothing happens, jishiqi keeps its old value (null on a first run),
        /// and Start then does nothing.
        /// </summary>
        private void TimespanInit(int a, int b)
        {
            if (a > 0 || b > 0)
            {
                //初始化时间码
                Timespan = new TimeSpan(0, a, b);
                TimeInit();
            }
        }
        /// <summary>
        /// Remaining time as mm:ss text. It stays empty until the first countdown tick, and Updata
        /// passes it to the screen.
        /// </summary>
        string timespanStr = "";
        /// <summary>
        /// 时间戳字符串
        /// </summary>
        public string TimespanStr
        {
            get { return timespanStr; }
            set
            {
                timespanStr = value;
            }
        }
        /// <summary>
        /// 时间控制器
        /// </summary>
        private void TimeInit()
        {
            //时间码控制
            jishiqi = new DispatcherTimer();
            //设置为一秒钟
            jishiqi.Interval = new TimeSpan(0, 0, 1);
            jishiqi.Tick += new EventHandler(Jishiqi_Tick);
        }

        //开启计时器
        public void Start()
        {
            if (jishiqi != null)
            {
                // Does nothing when no limit was set. Otherwise the first tick comes one second
                // after this call.
                jishiqi.IsEnabled = true;
                jishiqi.Start();

            }
        }
        /// <summary>
        /// Each tick takes one second off Timespan, formats it as mm:ss and redraws the screen; a
        /// 2:05 limit shows 02:04 on the first tick. Hours are not part of the text, so 1:15:00
        /// shows as 15:00. At exactly zero the tick calls Stop, which ends the run.
        /// </summary>
        private void Jishiqi_Tick(object sender, EventArgs e)
        {
            //时间码倒计时
            Timespan = Timespan.Add(new TimeSpan(0, 0, -1));
            TimespanStr = this.Timespan.Minutes.ToString("00") + ":" + this.Timespan.Seconds.ToString("00");
            //显示到软件上
            Scoreyulan.Updata(App.scoreData , TimespanStr);
            //提示模块打印
            try
            {
                // Any failure while finding the execution page or setting its prompt text is
                // swallowed, so the tick still reaches its zero check.
                PageType page = App.manlist.Where(s => s.PageName == "会议进程执行").First();
                ConferenceProcedureIng cf = (page.PageContent as ConferenceProcedureIng);
                cf.Dispatcher.Invoke(new Action(() =>
                {
                    cf.screenstr.Text = App.scoreData.ScreenStr;
                }));
            }
            catch (Exception)
            {

            }
            //计时结束
            if (Timespan.Hours == 0 && Timespan.Minutes == 0 && Timespan.Seconds == 0)
                Stop();
        }

        /// <summary>
        /// Stops the countdown, then closes the run through Operation_4. jishiqi must not be null
        /// when this is called.
        /// </summary>
        public void Stop()
        {
            if (jishiqi.IsEnabled)
            {
                jishiqi.Stop();

                Operation_4();

            }

        }
        #endregion




        //表决请求发送
        private void TimerOpen()
        {
            // Clears App.udpClient.timerRun and starts a one-second timer that sends the same
            // fixed frame on every tick for as long as the run lasts. StopTimer sets timerRun back
            // to true.
            App.udpClient.timerRun = false;
            timer = new DispatcherTimer();
            timer.Tick += new EventHandler(Timer_Tick);
            timer.Interval = new TimeSpan(0, 0, 1);
            timer.IsEnabled = true;
            timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // The hex text is turned into bytes and sent as written; unlike the built frames
            // below, it does not go through CRC16_Height here.
            byte[] tx = CRC16.StandardStringToByte("FC 52 FF CC D0");
            App.udpClient.SendData(tx);
        }

        /// <summary>
        /// Restores timerRun and stops polling, then calls Operation_4. When Operation_4 itself got
        /// here, Status is already 3, so the nested call returns at its even-status check.
        /// </summary>
        private void StopTimer()
        {
            if (timer.IsEnabled)
            {
                App.udpClient.timerRun = true;
                timer.Stop();
            }
            Operation_4();
        }
        
        //上会准备的优先级
        int xuhao;
        //项目类型
        string leixing = "";
        //项目名称
        string xiangmuMC = "";
        //状态
        int status = 1;
        //按钮上的文字
        string btn_1 = Application.Current.FindResource("huiyijinchenganniukspf").ToString();
        /// <summary>
        /// Button captions are read from application resources when the object is built. Btn_1 is
        /// rewritten when a run starts and when it ends.
        /// </summary>
        string btn_2 = Application.Current.FindResource("huiyijinchenganniucxzx").ToString();
        string btn_3 = Application.Current.FindResource("huiyijinchenganniuhcbj").ToString();
        string btn_4 = Application.Current.FindResource("huiyijinchenganniujspf").ToString();



        /// <summary>
        /// 优先级
        /// </summary>
        public int Xuhao
        {
            get { return xuhao; }
            set
            {
                xuhao = value;
            }
        }
        /// <summary>
        /// 项目类型
        /// </summary>
        public string Leixing
        {
            get { return leixing; }
            set
            {
                leixing = value;
            }
        }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string XiangmuMC
        {
            get { return xiangmuMC; }
            set
            {
                xiangmuMC = value;
            }
        }
        //时间调整控制
        DispatcherTimer timer;
        /// <summary>
        /// timer_daojihsi, daojishi and maxtime form the start-up wait: daojishi counts ticks from
        /// 0, and the dialog closes on the tick where it equals maxtime.
        /// </summary>
        DispatcherTimer timer_daojihsi;
        int daojishi = 0;
        int maxtime = 0;
        /// <summary>
        /// Starts the wait timer. Operation_1 and Operation_2 call it on a newly created thread.
        /// </summary>
        void Shouwind()
        {
            timer_daojihsi.Start();
        }
        /// <summary>
        /// With maxtime 4 the ticks see daojishi 0, 1, 2, 3 and 4, so the dialog closes on the
        /// fifth tick, about five seconds after the timer starts.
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

        /// <summary>
        /// 发送投票指令,按钮1操作
        /// </summary>
        public void Operation_1()
        {
            // While App.ConferenceStatus is 2 this only shows the screen. Otherwise a run starts
            // only from Status 1, and after that an even Status refreshes and shows the screen.
            if (App.ConferenceStatus == 2)
            {
                Scoreyulan.ShowWindow();
            }
            else
            {
                if (Status == 1)
                {
                    // Each run gets a new ScoreData. It carries the real-name flag, the settings
                    // ID, the meeting ID and the item order.
                    scoredata = new SQLHelper.DataClass.PollingData.ScoreData();
                    if (scoreviewmodel.IsRealNameVotes == true)
                    {
                        scoredata.IsRealNameVotes = true;
                    }
                    else
                    {
                        scoredata.IsRealNameVotes = false;
                    }
                    scoredata.scoreID = scoreviewmodel.ID;

                    scoredata.JinchengID = JinchengID;
                    scoredata.Xuhao = this.Jinchengxuhao;

                    string signid = scoreviewmodel.signID;
                    SignData sigenData = null;
                    // When a sign setting is linked, it must exist in App.sign or First throws.
                    // Sign data must also be stored for this meeting; without it a warning is
                    // shown and nothing is sent.
                    if (signid != "")
                    {
                        SignSetModel signmodel = App.sign.Where(s => s.ID == signid).First();
                        sigenData = App.SQL.GetSignData(signid, JinchengID);
                        if (sigenData == null)
                        {

                            string jinggao = Application.Current.FindResource("PeopleManagementjinggao").ToString();
                            string tishi = Application.Current.FindResource("huiyijinchengyuju4").ToString();
                            MessageBox.Show(tishi, jinggao);
                            return;
                        }
                    }
                    // Calculation picks the base count. 0 uses the sign setting's NumberShouldBe,
                    // or 0 when there is no such setting. 1 uses the stored signed-in count Yidao,
                    // showing a warning and returning when none is stored. 2 uses the manual
                    // figure Shijitprs. Jisuanfangshi records which case ran; any other value sets
                    // neither.
                    switch (scoreviewmodel.Calculation)
                    {
                        case 0:
                            scoredata.Yingdao =
                                App.sign.Where(s => s.ID == scoreviewmodel.signID).Count() == 0 ? 0 :
                                App.sign.Where(s => s.ID == scoreviewmodel.signID).First().NumberShouldBe.Value;

                            scoredata.Jisuanfangshi = 0;
                            break;
                        case 1:
                            if (App.SQL.GetSignData(scoreviewmodel.signID, JinchengID) == null)
                            {
                                string jinggao = Application.Current.FindResource("PeopleManagementjinggao").ToString();
                                string tishi = Application.Current.FindResource("huiyijinchengyuju4").ToString();
                                MessageBox.Show(tishi, jinggao);
                                return;
                            }
                            scoredata.Qiandaorenshu = App.SQL.GetSignData(scoreviewmodel.signID, JinchengID).Yidao;
                            scoredata.Jisuanfangshi = 1;
                            break;
                        case 2:
                            scoredata.Shoudongshuru = scoreviewmodel.Shijitprs;
                            scoredata.Jisuanfangshi = 2;
                            break;
                    }
                    // Five counters keyed by the single-bit values 1, 2, 4, 8 and 16 all start at
                    // zero, next to the five configured score values in Fenshuxuanxiang.
                    scoredata.Fenshusezhi = new Dictionary<byte, int>();
                    scoredata.Fenshusezhi.Add((byte)1, 0);
                    scoredata.Fenshusezhi.Add((byte)2, 0);
                    scoredata.Fenshusezhi.Add((byte)4, 0);
                    scoredata.Fenshusezhi.Add((byte)8, 0);
                    scoredata.Fenshusezhi.Add((byte)16, 0);
                    scoredata.Fenshuxuanxiang = new int[5];
                    scoredata.Fenshuxuanxiang[0] = (int)scoreviewmodel.ScoreSet_1;
                    scoredata.Fenshuxuanxiang[1] = (int)scoreviewmodel.ScoreSet_2;
                    scoredata.Fenshuxuanxiang[2] = (int)scoreviewmodel.ScoreSet_3;
                    scoredata.Fenshuxuanxiang[3] = (int)scoreviewmodel.ScoreSet_4;
                    scoredata.Fenshuxuanxiang[4] = (int)scoreviewmodel.ScoreSet_5;
                    // From here App.scoreData is the live result read by the countdown tick,
                    // Updata and Operation_4.
                    App.scoreData = scoredata;
                    Dictionary<byte, int> dic = App.scoreData.Fenshusezhi;
                    // The meeting's venue layout decides how the online list is built.
                    // App.conference must hold JinchengID and App.manlist must hold the execution
                    // page, or First throws.
                    string HuichangBJ_ID = App.conference.Where(s => s.ID == JinchengID).First().HuichangBJ_ID;
                    List<VenueLayoutList> onlineliST = App.SQL.GetVenueLayoutListfromID(HuichangBJ_ID,"");
                    App.onlinestatusList = new ObservableCollection<OnlineStatus>();
                    PageType page = App.manlist.Where(s => s.PageName == "会议进程执行").First();
                    ConferenceProcedureIng cf = (page.PageContent as ConferenceProcedureIng);
                    // With a layout, the seats that match an online terminal by ID and HostNumber
                    // are listed first. Then each online terminal not yet in the list is appended,
                    // and each one already there is flagged Online.
                    if (onlineliST.Count != 0)
                    {
                        ObservableCollection<OnlineStatus> odc = new ObservableCollection<OnlineStatus>();
                        
                        foreach (var item in onlineliST)
                        {
                            if (App.listOnline.Any(s => s.ID.ToString() == item.ID && s.HostNumber == item.HostNumber))
                            {
                                odc.Add(new OnlineStatus(item));
                            }
                        }

                        foreach (var item in App.listOnline)
                        {
                            if (!odc.Any(s => s.ID == item.ID && s.HostNumber == item.HostNumber))
                            {
                                odc.Add(new OnlineStatus(item));
                            }
                            else 
                            {
                                odc.Where(s => s.ID == item.ID && s.HostNumber == item.HostNumber).First().Online = true;
                            }
                        }
                        App.onlinestatusList = odc;
                        
                    }
                    else
                    {
                        // Without a layout, the list holds the online terminals in App.listOnline
                        // order, or stays empty when App.listOnline is null.
                        App.onlinestatusList = new ObservableCollection<OnlineStatus>();
                        if (App.listOnline == null)                        {
                            
                            cf.onlineData.ItemsSource = App.onlinestatusList;
                        }
                        else
                        {
                            foreach (OnlineDanYuan item in App.listOnline)
                            {
                                App.onlinestatusList.Add(new OnlineStatus(item));
                            }
                            cf.onlineData.ItemsSource = App.onlinestatusList;
                        }
                    }
                    // The grid has to be bound again because App.onlinestatusList is a new
                    // collection on every path above.
                    cf.onlineData.ItemsSource = App.onlinestatusList;

                    //根据投票限制重新刷新对应人员的投票内容
                    App.votelist = new List<ReplyDL52>();
                    // hostID is the host number of the unit selected in App.OnlineWnd. It goes
                    // into the check frame and the start frame below.
                    OnlineUnit onlineUnit = App.OnlineWnd.OnlineUnits[App.OnlineWnd.GetSelected];
                    byte hostID = onlineUnit.HostNumber;
                    //启用签到限制的主机
                    List<HostCheckinData> vd = App.SQL.GetNewScoreLimit(scoreviewmodel.ID);
                    // For each host that has a stored limit row, a 35-byte frame is built: FC 78,
                    // the host ID, then the 32 SignLimit bytes at offsets 3 to 34. It goes through
                    // CRC16_Height and is sent to that host's IP alone. Hosts without a row or
                    // with a null SignLimit get nothing, and a SignLimit shorter than 32 bytes
                    // makes Array.Copy throw.
                    foreach (var item in App.udpClient.HostList)
                    {
                        var hostc = vd.Where(s => s.HostID == item.HostNumber);
                        if (hostc.Count() > 0)
                        {
                            HostCheckinData modelse = hostc.First();
                            byte[] cd = new byte[35];
                            cd[0] = 0xFC;
                            cd[1] = 0x78;
                            cd[2] = (byte)modelse.HostID;
                            byte[] str = modelse.SignLimit;
                            if (str != null)
                            {
                                Array.Copy(str, 0, cd, 3, 32);
                                App.udpClient.SendDataToIPEndPoint(item.IPStr, CRC16.CRC16_Height(cd));
                            }
                        }
                    }
                    // The wait grows with the highest online terminal ID, and App.Replydl0d._X
                    // equal to 0x34 selects the longer table. A highest ID of 150 gives maxtime 5,
                    // so the dialog closes on the sixth tick.
                    if (App.Replydl0d._X == 0x34)
                    {
                        // With no terminal online the highest ID counts as 0, which gives the
                        // shortest wait.
                        var odsd = App.listOnline.Select(s => s.ID).DefaultIfEmpty().Max();
                        if (odsd < 101)
                        {
                            maxtime = 4;
                        }
                        else if (odsd < 200)
                        {
                            maxtime = 5;
                        }
                        else if (odsd < 251)
                        {
                            maxtime = 6;
                        }
                        else if (odsd < 350)
                        {
                            maxtime = 7;
                        }
                        else if (odsd < 450)
                        {
                            maxtime = 8;
                        }
                        else if (odsd < 600)
                        {
                            maxtime = 9;
                        }
                        else if (odsd < 800)
                        {
                            maxtime = 10;
                        }
                        else if (odsd <= 1000)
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
                        // This table sets maxtime only for a highest ID below 200 or exactly equal
                        // to 250.
                        var odsd = App.listOnline.Select(s => s.ID).DefaultIfEmpty().Max();
                        if (odsd < 101)
                        {
                            maxtime = 2;
                        }
                        else if (odsd < 200)
                        {
                            maxtime = 3;
                        }
                        else if (odsd == 250)
                        {
                            maxtime = 4;
                        }
                    }
                    // daojishi is reset before the wait timer starts so the count begins at zero;
                    // the wait dialog then opens over the main window.
                    Thread thread = new Thread(new ThreadStart(Shouwind));
                    daojishi = 0;
                    thread.Start();
                    string prompt_text = Application.Current.FindResource("huiyijinchengyuju2").ToString();
                    WaittingDlgHelper.ShowWaitDialog(Application.Current.MainWindow, prompt_text,nBorderWidth:5);

                    //是否开启签到限制
                    byte[] temp = new byte[4];
                    // Frame FC 79, the selected host, then 1 when sign-in is required before
                    // voting or 0 otherwise, passed through CRC16_Height.
                    temp[0] = 0xFC;
                    temp[1] = 0x79;
                    temp[2] = hostID;
                    byte b1 = 0;
                    if (scoreviewmodel.IsCheckBeforeVote == true)
                    {
                        b1 = 0x1;
                    }
                    temp[3] = b1;
                    App.udpClient.SendData(CRC16.CRC16_Height(temp));

                    //分数设置
                    if (scoreviewmodel.IsDownloadScoreSet == true)
                    {
                        // Each score must print as a whole number from 0 to 255, or byte.Parse
                        // throws; 10, for example, becomes 0x0A. The one-second Sleep holds the
                        // calling thread before the title and start frames go out.
                        byte[] score = new byte[5];
                        score[0] = byte.Parse(scoreviewmodel.ScoreSet_1.ToString());
                        score[1] = byte.Parse(scoreviewmodel.ScoreSet_2.ToString());
                        score[2] = byte.Parse(scoreviewmodel.ScoreSet_3.ToString());
                        score[3] = byte.Parse(scoreviewmodel.ScoreSet_4.ToString());
                        score[4] = byte.Parse(scoreviewmodel.ScoreSet_5.ToString());
                        App.udpClient.SendScoreSet(score);
                        System.Threading.Thread.Sleep(1000);
                    }
                    //标题设置
                    if (scoreviewmodel.IsDownloadTitle == true)
                    {
                        // The title is sent with 0x00 as its first argument; the background task
                        // below closes the main window's wait dialog after 12 seconds.
                        string title_str = scoreviewmodel.TitleString_In;
                        App.udpClient.SendTitleStr(0x00, title_str);
                        
                        // This second wait dialog closes itself after its 10 seconds, whatever the
                        // hosts reply.
                        Task.Factory.StartNew(() =>
                        {
                            Thread.Sleep(12000);
                            WaittingDlgHelper.CloseWaitDialog(Application.Current.MainWindow);
                        });

                        WaittingDlgHelper.ShowWaitDialog(Application.Current.MainWindow, 10, Application.Current.FindResource("huiyijinchengyuju5").ToString(), nBorderWidth: 5);

                    }
                    //记名法开始表决
                    byte[] tx = new byte[7];
                    // Start frame: FC 50 FF 05, then 0x00 when IsFirstTime is set or 0x01
                    // otherwise, then 0x00 and the selected host. With IsFirstTime false and host
                    // 2 this gives FC 50 FF 05 01 00 02 before CRC16_Height.
                    tx[0] = 0xFC;
                    tx[1] = 0x50;
                    tx[2] = 0xFF;
                    tx[3] = 0x05;
                    byte type = 0x01;
                    if (scoreviewmodel.IsFirstTime == true)
                    {
                        type = 0x00;
                    }
                    tx[4] = type;
                    tx[5] = 0x00;
                    tx[6] = hostID;
                    byte[] tx1 = CRC16.CRC16_Height(tx);
                    App.udpClient.SendData(tx1);

                    // From here the run is live: the caption changes, the countdown starts, the
                    // start time is stamped and polling begins. Status 2 on the item, on
                    // App.Status and on App.ConferenceStatus marks it running.
                    Btn_1 = Application.Current.FindResource("huiyijinchenganniuzzpf").ToString();


                    Start();


                    //开始投票，获取投票服务器内容
                    App.scoreData.UsedDatetime = DateTime.Now;
                    //开始发送投票计数指令
                    TimerOpen();
                    App.ConferenceStatus = 2;
                    App.ConferenceType = CodeNameType.Score;
                    Status = 2;
                    App.Status = 2;
                }
                // An even Status means the run is live, so the screen is refreshed and shown;
                // Status 3 skips this.
                if (Scoreyulan != null)
                {
                    if (Status % 2 == 0)
                    {
                        Updata();
                        Scoreyulan.ShowWindow();
                        Scoreyulan.ShowWindow();
                    }
                }
            }
        }
        //重新投票
        public void Operation_2()
        {
            
            // A re-run happens only from Status 3, after the user confirms the Warning dialog. In
            // every other case nothing changes, apart from showing the screen while
            // App.ConferenceStatus is 2.
            if (App.ConferenceStatus == 2)
            {
                Scoreyulan.ShowWindow();
            }
            else
            {
                if (Status == 3)
                {
                    Warning wn = new Warning(Application.Current.FindResource("huiyijinchengyuju1").ToString());
                    wn.ShowDialog();
                    if (wn.IsSure == true)
                    {

                        // A re-run rebuilds the score data exactly as a first start does, and
                        // deletes the stored result for this item and meeting once the sign-in
                        // check below has passed.
                        SQLHelper.DataClass.PollingData.ScoreData olddata = scoredata;
                        scoredata = new SQLHelper.DataClass.PollingData.ScoreData();
                        if (scoreviewmodel.IsRealNameVotes == true)
                        {
                            scoredata.IsRealNameVotes = true;
                        }
                        else
                        {
                            scoredata.IsRealNameVotes = false;
                        }
                        scoredata.scoreID = scoreviewmodel.ID;
                        scoredata.JinchengID = JinchengID;
                        scoredata.Xuhao = this.Jinchengxuhao;
                        string signid = scoreviewmodel.signID;
                        // Unlike Operation_1, missing sign data does not stop the re-run here;
                        // only Calculation 1 checks for it.
                        if (signid != "")
                        {
                            SignSetModel signmodel = App.sign.Where(s => s.ID == signid).First();
                            SignData sigenData = App.SQL.GetSignData(signid, JinchengID);
                        }
                        switch (scoreviewmodel.Calculation)
                        {
                            case 0:
                                scoredata.Yingdao =
                                    App.sign.Where(s => s.ID == scoreviewmodel.signID).Count() == 0 ? 0 :
                                    App.sign.Where(s => s.ID == scoreviewmodel.signID).First().NumberShouldBe.Value;

                                scoredata.Jisuanfangshi = 0;
                                break;
                            case 1:
                                if (App.SQL.GetSignData(scoreviewmodel.signID, JinchengID) == null)
                                {
                                    string jinggao = Application.Current.FindResource("PeopleManagementjinggao").ToString();
                                    string tishi = Application.Current.FindResource("huiyijinchengyuju4").ToString();
                                    MessageBox.Show(tishi, jinggao);
                                    return;
                                }
                                scoredata.Qiandaorenshu = App.SQL.GetSignData(scoreviewmodel.signID, JinchengID).Yidao;
                                scoredata.Jisuanfangshi = 1;
                                break;
                            case 2:
                                scoredata.Shoudongshuru = scoreviewmodel.Shijitprs;
                                scoredata.Jisuanfangshi = 2;
                                break;
                        }
                        App.SQL.DeleteScoreData(olddata.scoreID, olddata.JinchengID);
                        scoredata.Fenshusezhi = new Dictionary<byte, int>();
                        scoredata.Fenshusezhi.Add((byte)1, 0);
                        scoredata.Fenshusezhi.Add((byte)2, 0);
                        scoredata.Fenshusezhi.Add((byte)4, 0);
                        scoredata.Fenshusezhi.Add((byte)8, 0);
                        scoredata.Fenshusezhi.Add((byte)16, 0);
                        scoredata.Fenshuxuanxiang = new int[5];
                        scoredata.Fenshuxuanxiang[0] = (int)scoreviewmodel.ScoreSet_1;
                        scoredata.Fenshuxuanxiang[1] = (int)scoreviewmodel.ScoreSet_2;
                        scoredata.Fenshuxuanxiang[2] = (int)scoreviewmodel.ScoreSet_3;
                        scoredata.Fenshuxuanxiang[3] = (int)scoreviewmodel.ScoreSet_4;
                        scoredata.Fenshuxuanxiang[4] = (int)scoreviewmodel.ScoreSet_5;
                        App.scoreData = scoredata;

                        Dictionary<byte, int> dic = App.scoreData.Fenshusezhi;
                        string HuichangBJ_ID = App.conference.Where(s => s.ID == JinchengID).First().HuichangBJ_ID;
                        List<VenueLayoutList> onlineliST =App.SQL.GetVenueLayoutListfromID(HuichangBJ_ID,"");
                        App.onlinestatusList = new ObservableCollection<OnlineStatus>();
                        PageType page = App.manlist.Where(s => s.PageName == "会议进程执行").First();
                        ConferenceProcedureIng cf = (page.PageContent as ConferenceProcedureIng);
                        if (onlineliST.Count != 0)
                        {
                            ObservableCollection<OnlineStatus> odc = new ObservableCollection<OnlineStatus>();

                            foreach (var item in onlineliST)
                            {
                                if (App.listOnline.Any(s => s.ID.ToString() == item.ID && s.HostNumber == item.HostNumber))
                                {
                                    odc.Add(new OnlineStatus(item));
                                }
                            }

                            foreach (var item in App.listOnline)
                            {
                                if (!odc.Any(s => s.ID == item.ID && s.HostNumber == item.HostNumber))
                                {
                                    odc.Add(new OnlineStatus(item));
                                }
                                else
                                {
                                    odc.Where(s => s.ID == item.ID && s.HostNumber == item.HostNumber).First().Online = true;
                                }
                            }
                            App.onlinestatusList = odc;
                            
                        }
                        else
                        {
                            App.onlinestatusList = new ObservableCollection<OnlineStatus>();
                            if (App.listOnline == null)                            {
                                
                                cf.onlineData.ItemsSource = App.onlinestatusList;
                            }
                            else
                            {
                                foreach (OnlineDanYuan item in App.listOnline)
                                {
                                    App.onlinestatusList.Add(new OnlineStatus(item));
                                }
                                cf.onlineData.ItemsSource = App.onlinestatusList;
                            }
                        }
                        cf.onlineData.ItemsSource = App.onlinestatusList;

                        //根据投票限制重新刷新对应人员的投票内容
                        App.votelist = new List<ReplyDL52>();
                        // The rebuilt online list, the sign-limit frames and the wait table follow
                        // Operation_1 step for step.
                        OnlineUnit onlineUnit = App.OnlineWnd.OnlineUnits[App.OnlineWnd.GetSelected];
                        byte hostID = onlineUnit.HostNumber;
                        //启用签到限制的主机
                        List<HostCheckinData> vd = App.SQL.GetNewScoreLimit(scoreviewmodel.ID);
                        foreach (var item in App.udpClient.HostList)
                        {
                            var hostc = vd.Where(s => s.HostID == item.HostNumber);
                            if (hostc.Count() > 0)
                            {
                                HostCheckinData modelse = hostc.First();
                                byte[] cd = new byte[35];
                                cd[0] = 0xFC;
                                cd[1] = 0x78;
                                cd[2] = (byte)modelse.HostID;
                                byte[] str = modelse.SignLimit;
                                if (str != null)
                                {
                                    Array.Copy(str, 0, cd, 3, 32);
                                    App.udpClient.SendDataToIPEndPoint(item.IPStr, CRC16.CRC16_Height(cd));
                                }
                            }
                        }
                        if (App.Replydl0d._X == 0x34)
                        {
                            var odsd = App.listOnline.Select(s => s.ID).DefaultIfEmpty().Max();
                            if (odsd < 101)
                            {
                                maxtime = 4;
                            }
                            else if (odsd < 200)
                            {
                                maxtime = 5;
                            }
                            else if (odsd < 251)
                            {
                                maxtime = 6;
                            }
                            else if (odsd < 350)
                            {
                                maxtime = 7;
                            }
                            else if (odsd < 450)
                            {
                                maxtime = 8;
                            }
                            else if (odsd < 600)
                            {
                                maxtime = 9;
                            }
                            else if (odsd < 800)
                            {
                                maxtime = 10;
                            }
                            else if (odsd <= 1000)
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
                            var odsd = App.listOnline.Select(s => s.ID).DefaultIfEmpty().Max();
                            if (odsd < 101)
                            {
                                maxtime = 2;
                            }
                            else if (odsd < 200)
                            {
                                maxtime = 3;
                            }
                            else if (odsd == 250)
                            {
                                maxtime = 4;
                            }
                        }
                        Thread thread = new Thread(new ThreadStart(Shouwind));
                        daojishi = 0;
                        thread.Start();
                        WaittingDlgHelper.ShowWaitDialog(Application.Current.MainWindow, Application.Current.FindResource("huiyijinchengyuju2").ToString(),nBorderWidth:5);

                        //是否开启签到限制
                        byte[] openStartCheck = new byte[4];
                        openStartCheck[0] = 0xFC;
                        openStartCheck[1] = 0x79;
                        openStartCheck[2] = hostID;
                        byte openfalg = 0;
                        if (scoreviewmodel.IsCheckBeforeVote == true)
                        {
                            openfalg = 0x1;
                        }
                        openStartCheck[3] = openfalg;
                        App.udpClient.SendData(CRC16.CRC16_Height(openStartCheck));
                        // Here the pause follows the check frame, and the title goes out before
                        // the score set, the reverse of Operation_1's order.
                        System.Threading.Thread.Sleep(1000);
                        if (scoreviewmodel.IsDownloadTitle == true)
                        {
                            string title_str = scoreviewmodel.TitleString_In;


                            App.udpClient.SendTitleStr(0x00, title_str);
                            Task.Factory.StartNew(() =>
                            {
                                Thread.Sleep(12000);
                                WaittingDlgHelper.CloseWaitDialog(Application.Current.MainWindow);
                            });
            
                            WaittingDlgHelper.ShowWaitDialog(Application.Current.MainWindow, 10, Application.Current.FindResource("huiyijinchengyuju5").ToString(),nBorderWidth:5);


                        }
                        if (scoreviewmodel.IsDownloadScoreSet == true)
                        {
                            byte[] score = new byte[5];
                            score[0] = byte.Parse(scoreviewmodel.ScoreSet_1.ToString());
                            score[1] = byte.Parse(scoreviewmodel.ScoreSet_2.ToString());
                            score[2] = byte.Parse(scoreviewmodel.ScoreSet_3.ToString());
                            score[3] = byte.Parse(scoreviewmodel.ScoreSet_4.ToString());
                            score[4] = byte.Parse(scoreviewmodel.ScoreSet_5.ToString());
                            App.udpClient.SendScoreSet(score);
                        }

                        //记名法开始表决
                        byte[] tx = new byte[7];
                        tx[0] = 0xFC;
                        tx[1] = 0x50;
                        tx[2] = 0xFF;
                        tx[3] = 0x05;
                        byte type = 0x01;
                        if (scoreviewmodel.IsFirstTime == true)
                        {
                            type = 0x00;
                        }
                        tx[4] = type;
                        tx[5] = 0x00;
                        tx[6] = hostID;
                        byte[] tx1 = CRC16.CRC16_Height(tx);
                        App.udpClient.SendData(tx1);



                        // The countdown is reset from the settings, because the earlier run left
                        // Timespan at zero or where it was stopped. With both limits zero the
                        // previous jishiqi is kept.
                        TimespanInit((int)scoreviewmodel.LimitMinutes, (int)scoreviewmodel.LimitSeconds);

                        Start();

                        App.scoreData.UsedDatetime = DateTime.Now;

                        App.ConferenceStatus = 2;
                        App.ConferenceType = CodeNameType.Score;
                        Status = 2;
                        App.Status = 2;

                        //开始发送投票计数指令
                        TimerOpen();

                        Btn_1 = Application.Current.FindResource("huiyijinchenganniuzzpf").ToString();


                        // Replaces the end-of-run background that Operation_4 set with the
                        // in-progress one before the screen is shown.
                        SetBeijing(true);




                        Scoreyulan.ShowWindow();
                    }
                    return;
                }
            }
        }
        public void Operation_3()
        {
        }

        //关闭计票
        public void Operation_4()
        {
            // Acts only while the run is live (even Status). Later calls, including the nested one
            // from StopTimer, do nothing.
            if (Status % 2 == 0)
            {
                // The fixed stop frame is sent as written, before any state changes.
                byte[] tx = CRC16.StandardStringToByte("FC 51 FF CC 20");
                App.udpClient.SendData(tx);



                // Status must become 3 before StopTimer runs, because StopTimer calls back into
                // this method and the odd status ends that call at once.
                Status = 3;
                App.ConferenceStatus = 4;
                //停止发送投票计数指令
                StopTimer();


                SetBeijing(false);

                Scoreyulan.ShowWindow();


                Btn_1 = Application.Current.FindResource("huiyijinchenganniupfjs").ToString();

                // DetailedInformation gets one line per online entry: ID, Name, Status and
                // HostNumber joined by tabs, each line ended by a carriage return. An entry with
                // ID 12 on host 2 gives 12, tab, name, tab, status, tab, 2, then the carriage
                // return.
                string time = "";
                foreach (OnlineStatus item in App.onlinestatusList)
                {
                    time += item.ID.ToString() + "\t";
                    time += item.Name + "\t";
                    time += item.Status + "\t";
                    time += item.HostNumber.ToString() + "\r";
                }
                App.scoreData.DetailedInformation = time;

                scoredata = App.scoreData;
                // The result is stored before the pending count, so it is saved whatever state the
                // meeting ends in.
                App.SQL.AddScoreData(scoredata);
                PageType page = App.manlist.Where(s => s.PageName == "会议进程执行").First();
                ConferenceProcedureIng cf = (page.PageContent as ConferenceProcedureIng);
                List<IMeetingProcess> score = cf.datagrid_huiyiJC.ItemsSource as List<IMeetingProcess>;
                // Counts the items in the execution grid still at Status 1, leaving out those
                // whose ClassType is ViceScreenControl. The grid's source must be a
                // List<IMeetingProcess>.
                int n = score.Where(s => s.Status == 1 && s.ClassType != "ViceScreenControl").Count();
                // When none are left, the meeting App.ZhixingID is marked complete, App.Status and
                // App.ConferenceStatus go back to 1, and the preparation page reloads. Otherwise
                // App.ConferenceStatus stays 4.
                if (n == 0)
                {
                    App.ConferenceStatus = 1; ConferenceProcedureArchive yognmodel =
                            App.conference.Where(s => s.ID == App.ZhixingID).First();
                    ConferenceProcedureArchive model = yognmodel;
                    model.Zhuangtai = yiwancheng;
                    App.Status = 1;
                    App.SQL.UpdateConferenceProcedureArchive(model);
                    //更新面板的热敏信息
                    PageType page2 = App.manlist.Where(s => s.PageName == "会议进程准备").First();
                    (page2.PageContent as ConferenceProcedurePrepare).Init();

                }
                else
                    App.ConferenceStatus = 4;
                // IsAutomaticDisplay decides whether the final screen stays up or is hidden.
                if (scoreviewmodel.IsAutomaticDisplay == true)
                {

                    Scoreyulan.ShowWindow();

                }
                else
                {
                    Scoreyulan.Hide();
                }
                // When the run is closed by hand before the limit runs out, the countdown is
                // stopped here; when Stop led here, it is already stopped.
                if (jishiqi != null)
                {
                    if (jishiqi.IsEnabled)
                    {
                        jishiqi.Stop();


                    }

                }

            }
        }





        //关闭预演界面，不改变其状态
        public void Close()
        {
            // Timers and Status are left as they are, and OpenWnd shows the screen again.
            Scoreyulan.Hide();

        }

        //刷新方法
        public void Updata()
        {
            // Pushes App.scoreData and the last countdown text to the screen and rebinds its
            // online list. It then sets the execution page's prompt text on that page's
            // dispatcher; unlike the countdown tick, a failure here is not caught.
            Scoreyulan.Updata(App.scoreData, this.TimespanStr);
            Scoreyulan.Shuaxin(App.onlinestatusList);
            //提示模块打印

            PageType page = App.manlist.Where(s => s.PageName == "会议进程执行").First();
            ConferenceProcedureIng cf = (page.PageContent as ConferenceProcedureIng);
            cf.Dispatcher.Invoke(new Action(() =>
            {
                cf.screenstr.Text = App.scoreData.ScreenStr;
            }));

        }
        /// <summary>
        /// 判断该表决界面是还否开启
        /// </summary>
        public int Status
        {
            // 1 is the initial state from which a run starts, 2 is running and 3 is finished; the
            // code tests Status % 2 == 0 for a live run. Each change raises PropertyChanged for
            // bindings.
            get { return status; }
            set
            {
                status = value;
                OnPropertyChanged("Status");
            }
        }
        /// <summary>
        /// 功能按键的名字、
        /// </summary>
        public string Btn_1
        {
            // Caption of the item's main button. Operation_1, Operation_2 and Operation_4 set it
            // from resources, and each change raises PropertyChanged.
            get { return btn_1; }
            set
            {
                btn_1 = value;
                OnPropertyChanged("Btn_1");
            }
        }
        public string Btn_2
        {
            // Caption loaded when the object is built; nothing in this class changes it.
            get { return btn_2; }
            set
            {
                btn_2 = value;
                OnPropertyChanged("Btn_2");
            }
        }
        public string Btn_3
        {
            get { return btn_3; }
            set
            {
                btn_3 = value;
                OnPropertyChanged("Btn_3");
            }
        }
        public string Btn_4
        {
            get { return btn_4; }
            set
            {
                btn_4 = value;
                OnPropertyChanged("Btn_4");
            }
        }
    }
}

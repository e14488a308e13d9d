/*
 * Runs one sign-in (attendance) step of a meeting process and shows its progress in a SignYulan
 * preview window. The constructor loads the step's SignSetModel from App.sign and builds the
 * preview, plus a countdown when one is configured. Operation_1 starts a round: it resets the
 * shared App.signlist, App.signparameter and App.onlinestatusList, sends per-host limit packets
 * and a start command over App.udpClient, and starts both timers. Operation_4 ends the round,
 * either from a button or when the countdown reaches zero: it saves a snapshot to the database and
 * decides whether the whole conference is finished. Operation_2 can then resume from that
 * snapshot, so Operation_4 must have run before it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using UDPHelper.FClass;
using UDPHelper.ReceiveElement;
using 数字表决系统.Model.MeetingParameter;
using 数字表决系统.View;
using 数字表决系统.View.ViewPage;
using 数字表决系统.View.Windows.ScreenYuLan;
using 数字表决系统.ViewModel.WindowsViewModel.ScreenYulanViewModel;
using SQLHelper.DataClass.PollingData;
using SQLHelper.UserControlViewModel;
using SQLHelper.DataClass.VenueLayout;
using SQLHelper.DataClass.SignSetModel;
using UDPHelper.CRC16;
using System.Threading.Tasks;
using System.Threading;
using SQLHelper.DataClass.ConferenceProcedure;

namespace 数字表决系统.Model.MeetingProcess
{
    /// <summary>
    /// Raises PropertyChanged only for ClassType, Status and Btn_1 to Btn_4; changes to the other
    /// properties are not announced to bound views.
    /// </summary>
    public class SignSetControl : IMeetingProcess, System.ComponentModel.INotifyPropertyChanged
    {


        #region 属性
        /// <summary>
        /// Operation_4 reads ClassType on every process in the execution list and leaves out
        /// entries equal to "ViceScreenControl" when counting pending steps.
        /// </summary>
        private string classtype = "SignSetControl";
        public string ClassType
        {
            get
            {
                return classtype;
            }

            set { classtype = value; OnPropertyChanged("ClassType"); }
        }
        
        #region 会议进程统一参数
        /// <summary>
        /// 唯一ID
        /// </summary>
        public string JinchengID { get; set; }

        /// <summary>
        /// 记录序号
        /// </summary>
        public string JinchengXuhao { get; set; }

        /// <summary>
        /// Copied from the procedure row in the constructor; JinchengXuhao holds the same number as
        /// text and is stamped onto App.signparameter.Xuhao when a round starts.
        /// </summary>
        private int xuhao = 0;
        /// <summary>
        /// 显示序号
        /// </summary>
        public int Xuhao
        {
            get
            {
                return xuhao;
            }

            set { xuhao = value; }
        }

        private string leixing = "";
        /// <summary>
        /// 类型：议程预案、会议讨论等
        /// </summary>
        public string Leixing
        {
            get { return leixing; }
            set { leixing = value; }
        }

        private string xiangmuMC = "";
        /// <summary>
        /// 项目名称：议程预案名称、会议讨论名称等
        /// </summary>
        public string XiangmuMC
        {
            get
            {
                return xiangmuMC;
            }

            set
            {
                xiangmuMC = value;
            }
        }
        #endregion

        #region 进程数据列表

        private readonly string weiwancheng;
        /// <summary>
        /// Localised "completed" text, loaded in the constructor; Operation_4 writes it to the
        /// archive's Zhuangtai once no step is left pending.
        /// </summary>
        private readonly string yiwancheng;


        /// <summary>
        /// Operation_1 starts a round only at 1, Operation_4 acts only at 2 or 4 and sets 3, and
        /// Operation_2 resumes only from 3. The preview is shown only while the value is even,
        /// which means 2 or 4.
        /// </summary>
        private int status = 1;
        /// <summary>
        /// 进程状态：1未完成，2进行中，3暂停，4已完成
        /// </summary>
        public int Status
        {
            get
            {
                return status;
            }

            set { status = value;OnPropertyChanged("Status"); }
        }


        #region 三个按钮的内容
        /// <summary>
        /// 按钮1的内容
        /// </summary>
        private string btn_1 = Application.Current.FindResource("huiyijinchenganniuksqd").ToString();/*"开始签到";*/
        /// <summary>
        /// 按钮1的内容
        /// </summary>
        public string Btn_1
        {
            get
            {
                return btn_1;
            }

            // Btn_1 is the only button text this class rewrites: it becomes a different resource
            // string on start, resume and end. The setter raises PropertyChanged so that the label
            // follows.
            set { btn_1 = value;OnPropertyChanged("Btn_1"); }
        }

        /// <summary>
        /// 按钮2的内容
        /// </summary>
        private string btn_2 = Application.Current.FindResource("huiyijinchenganniubq").ToString();/*"继续签到";*/
        /// <summary>
        /// 按钮2的内容
        /// </summary>
        public string Btn_2
        {
            get
            {
                return btn_2;
            }

            set { btn_2 = value;OnPropertyChanged("Btn_2"); }
        }

        /// <summary>
        /// 按钮3的内容
        /// </summary>
        private string btn_3 = Application.Current.FindResource("huiyijinchenganniuhcbj").ToString();/*"会场布局";*/
        /// <summary>
        /// 按钮3的内容
        /// </summary>
        public string Btn_3
        {
            get
            {
                return btn_3;
            }

            set { btn_3 = value;OnPropertyChanged("Btn_3"); }
        }

        /// <summary>
        /// 按钮4的内容
        /// </summary>
        private string btn_4 = Application.Current.FindResource("huiyijinchenganniujsqd").ToString();/*"结束签到";*/
        /// <summary>
        /// 按钮4的内容
        /// </summary>
        public string Btn_4
        {
            get
            {
                return btn_4;
            }

            set { btn_4 = value;OnPropertyChanged("Btn_4"); }
        }
        #endregion
        #endregion

        #region 投票倒计时参数

        private bool istimer = false;
        public bool Istimer
        {
            get
            {
                return istimer;
            }

            set
            {
                istimer = value;
            }
        }
        /// <summary>
        /// Time left on the sign-in countdown, set from SignMinutes_In and SignSecond_In and
        /// reduced by one second per Jishiqi_Tick.
        /// </summary>
        private TimeSpan timespan;

        /// <summary>
        /// 倒计时
        /// </summary>
        public TimeSpan Timespan
        {
            get { return timespan; }
            set { timespan = value; }
        }
        /// <summary>
        /// Countdown timer, created only when the configured duration is positive; otherwise it
        /// stays null, which is why Start and Operation_4 check for null first.
        /// </summary>
        DispatcherTimer jishiqi = null;
        
        /// <summary>
        /// Countdown text in "mm:ss" form, passed to the preview; it is reset to "" when the
        /// countdown stops.
        /// </summary>
        private string timespanStr = "";

        /// <summary>
        /// 倒计时的时间
        /// </summary>
        public string TimespanStr
        {
            get { return timespanStr; }
            set { timespanStr = value; }
        }
        #endregion

        #region 未签到人员是否显示参数
        /// <summary>
        /// Tracks whether the not-signed-in list is open, so that Openweiqiandao and
        /// Closeweiqiandao call the preview only when the state actually changes.
        /// </summary>
        private bool weiqiandaoxiasnhi = false;
        /// <summary>
        /// 未签到人员是否显示
        /// </summary>
        public bool Weiqiandaoxiasnhi { get => weiqiandaoxiasnhi; set => weiqiandaoxiasnhi = value; }
        #endregion

        #endregion

        #region 内部临时参数
        /// <summary>
        /// 设置参数
        /// </summary>
        SignSetModel ssm;

        /// <summary>
        /// 预览窗口
        /// </summary>
        public SignYulan Signyulan;

        /// <summary>
        /// 定时器
        /// </summary>
        uint timernumber = 0;

        /// <summary>
        /// 签到数据
        /// </summary>
        SignData signdata;

        /// <summary>
        /// 在线状态列表
        /// </summary>
        ObservableCollection<OnlineStatus> onlinestatusList;

        /// <summary>
        /// 签到回复列表
        /// </summary>
        List<ReplyDL47> signlist;
        #endregion

        #region 构造器

        /// <summary>
        /// Throws when no SignSetModel's ID matches cfpl.Leixing_ID. FindResource also throws if a
        /// resource key is missing, both here and in the field initialisers.
        /// </summary>
        public SignSetControl(ConferenceProcedureList cfpl, string id)
        {

            weiwancheng = Application.Current.FindResource("Conferenceweiwancheng").ToString();
            yiwancheng = Application.Current.FindResource("Conferenceyiwancheng").ToString();

            this.Xuhao = cfpl.Xuhao;
            this.Leixing = cfpl.Leixing;
            this.XiangmuMC = cfpl.XiangmuMC;
            this.JinchengID = id;
            JinchengXuhao = cfpl.Xuhao.ToString();



            if (App.sign.Where(s => s.ID == cfpl.Leixing_ID).Count() == 0) { throw new Exception("该项目的设置参数不存在！"); }
            // If several settings share the ID, the first match is used.
            ssm = App.sign.Where(s => s.ID == cfpl.Leixing_ID).First();
            // With nullable ints, a null value compares as not greater than zero. For example, 2
            // minutes and 30 seconds gives 00:02:30, which takes 150 ticks to reach zero.
            if (ssm.SignMinutes_In > 0 || ssm.SignSecond_In > 0)
            {
                this.timespan = new TimeSpan(0, ssm.SignMinutes_In.Value, ssm.SignSecond_In.Value);
                TimeInit();
            }

            // The preview is created and laid out before the font check, so Signyulan exists even
            // when the constructor returns early.
            Signyulan = new SignYulan();
            Signyulan.VenueLayoutInit();
            Signyulan.SettingLayoutSize(ssm);

            // Without a font entry the constructor returns early, so the preview gets no
            // DataContext and no background, and Operation_2 finds no SignYulanViewModel to
            // update on resume.
            if (App.signsetfontsDictionary.Where(s => s.Key == ssm.ID).Count() == 0) { return; }

            // The font entry must hold at least 14 keys, and each must be present in
            // App.signsetfontDictionary; otherwise the array index or the dictionary lookup
            // throws.
            string[] strarray = App.signsetfontsDictionary[ssm.ID];

            UserFontViewModel[] fontModels = new UserFontViewModel[14];
            for (int i = 0; i < 14; i++)
            {
                fontModels[i] = App.signsetfontDictionary[strarray[i]];
            }
            // This view model is stored as the DataContext, where Operation_2 later finds it to
            // switch off the countdown display.
            SignYulanViewModel yl = new SignYulanViewModel(ssm, fontModels);
            Signyulan.DataContext = yl;

            // Starts the preview with the "before / in progress" background and panel.
            SetBeijing(true);

            Signyulan.SetRenyuanMD(ssm.IsDisplaylistString.Value);
        }

        /// <summary>
        /// When b is true, uses UseImage, BJImages and BJYanse and shows Jinxingshi. When false,
        /// uses the _End variants and shows Jieshushi instead. If neither an image is chosen nor a
        /// colour string is set, the previous background stays in place.
        /// </summary>
        private void SetBeijing(bool b)
        {
            #region 预览窗口的背景
            if (b)
            {
                #region 准备前的背景
                if (ssm.UseImage)//是否使用图片
                {
                    MemoryStream ms = new MemoryStream(ssm.BJImages);
                    BitmapImage bitmapImage = new BitmapImage();
                    bitmapImage.BeginInit();
                    bitmapImage.StreamSource = ms;
                    // OnLoad makes WPF decode the whole image during EndInit, which is why the
                    // MemoryStream can be disposed right afterwards.
                    bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    bitmapImage.EndInit();

                    ms.Dispose();

                    ImageBrush l = new ImageBrush();
                    l.ImageSource = bitmapImage;
                    Signyulan.SetBJ(l);
                }
                else
                {
                    if (ssm.BJYanse.Length > 0)//是否使用颜色
                    {
                        // ColorConverter accepts named colours and "#RRGGBB"-style strings; any
                        // other text makes ConvertFromString throw.
                        SolidColorBrush m = new SolidColorBrush((Color)ColorConverter.ConvertFromString(ssm.BJYanse));
                        Signyulan.SetBJ(m);
                    }
                }
                Signyulan.Jinxingshi.Visibility = Visibility.Visible;
                Signyulan.Jieshushi.Visibility = Visibility.Hidden;
                #endregion
            }
            else
            {
                #region 准备后的背景
                if (ssm.UseImage_End)//是否使用图片
                {
                    MemoryStream ms = new MemoryStream(ssm.BJImages_End);
                    BitmapImage bitmapImage = new BitmapImage();
                    bitmapImage.BeginInit();
                    bitmapImage.StreamSource = ms;
                    bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    bitmapImage.EndInit();

                    ms.Dispose();

                    ImageBrush l = new ImageBrush();
                    l.ImageSource = bitmapImage;
                    Signyulan.SetBJ(l);
                }
                else
                {
                    if (ssm.BJYanse_End.Length > 0)//是否使用颜色
                    {
                        SolidColorBrush m = new SolidColorBrush((Color)ColorConverter.ConvertFromString(ssm.BJYanse_End));
                        Signyulan.SetBJ(m);
                    }
                }
                Signyulan.Jinxingshi.Visibility = Visibility.Hidden;
                Signyulan.Jieshushi.Visibility = Visibility.Visible;
                #endregion
            }
            #endregion

        }

        #endregion

        #region 定时发送

        /// <summary>
        /// Sets App.udpClient.timerRun to false while this class runs its own 1-second sender;
        /// StopTimer sets it back to true. Each call creates a fresh DispatcherTimer and replaces
        /// the field.
        /// </summary>
        private void TimerOpen()
        {
            App.udpClient.timerRun = false;
            timer = new DispatcherTimer();
            timer.Tick += Timer_Tick;
            timer.Interval = new TimeSpan(0, 0, 1);
            timer.IsEnabled = true;
            timernumber = 0;
            timer.Start();
        }

        DispatcherTimer timer;
        private void Timer_Tick(object sender, EventArgs e)
        {
            // Sends a fixed command, parsed from hex text, once per second for as long as the
            // round runs.
            byte[] b = CRC16.StandardStringToByte("FC 47 FF C2 40");
            App.udpClient.SendData(b);
        }

        /// <summary>
        /// Acts only while the timer is enabled, so a second call does not flip timerRun again.
        /// </summary>
        private void StopTimer()
        {
            if (timer.IsEnabled)
            {
                App.udpClient.timerRun = true;
                timer.Stop();
            }
        }
        #endregion

        #region 按钮操作逻辑
        /// <summary>
        /// Does nothing while App.ConferenceStatus is 2, meaning some step is running, this one
        /// included. From Status 1 it starts a round. Afterwards, whenever Status is even, it
        /// refreshes and shows the preview.
        /// </summary>
        public void Operation_1()
        {
            if (App.ConferenceStatus == 2)
                return;
            if (this.Status == 1)
            {
                #region 广播指令
                {
                    // Starts counts from zero. For example, NumberShouldBe 50 gives Yingdao 50,
                    // Yidao 0 and Weidao 50.
                    App.signlist = new List<ReplyDL47>();
                    App.signparameter = new SignData();
                    App.signparameter.Yingdao = ssm.NumberShouldBe.Value;
                    App.signparameter.Yidao = 0;
                    App.signparameter.Weidao = App.signparameter.Yingdao - App.signparameter.Yidao;
      
                    App.signparameter.SignID = ssm.ID;

                    App.signparameter.JinchengID = JinchengID;


                    #region 初始化会场布局
                    // Finds the venue layout through the archive entry whose ID is JinchengID;
                    // First throws if there is no such entry.
                    string id = App.conference.Where(s => s.ID == JinchengID).First().HuichangBJ_ID;
                    List<VenueLayoutList> listVenue = App.SQL.GetVenueLayoutListfromID(id, "");//列表
                    App.onlinestatusList = new ObservableCollection<OnlineStatus>();

                    #region 初始化进程的显示屏幕
                    //同步主机显示屏、预览显示屏、主屏幕、副屏幕
                    PageType pageType = App.manlist.Where(s => s.PageName == "会议进程执行").First();
                    var lst = pageType.PageContent as ConferenceProcedureIng;
                    #endregion

                    #region 在线数据统计
                    // With a layout, entries built from the layout are added first, for seats
                    // whose ID and HostNumber match an online unit. Then every online unit is
                    // either added, or flagged Online on its layout entry. For example, 2 matching
                    // seats plus 1 extra unit gives 3 entries; layout seats with no online unit
                    // are left out.
                    if (listVenue.Count != 0)
                    {
                        ObservableCollection<OnlineStatus> online = new ObservableCollection<OnlineStatus>();
                        foreach (var value in listVenue)
                        {
                            if (App.listOnline.Any(s => s.ID.ToString() == value.ID && s.HostNumber == value.HostNumber))
                            {
                                online.Add(new OnlineStatus(value));
                            }
                        }
                        foreach (OnlineDanYuan value in App.listOnline)
                        {
                            if (!online.Any(s => s.ID == value.ID && s.HostNumber == value.HostNumber))
                            {
                                online.Add(new OnlineStatus(value));
                            }
                            else
                            {
                                online.Where(s => s.ID == value.ID && s.HostNumber == value.HostNumber).First().Online = true;
                            }
                        }

                        App.onlinestatusList = online;
                    }
                    else
                    {
                        // Without a layout, the list is built straight from App.listOnline, or
                        // left empty when that is null.
                        App.onlinestatusList = new ObservableCollection<OnlineStatus>();
                        if (App.listOnline == null)
                        {
                            lst.onlineData.ItemsSource = App.onlinestatusList;
                        }
                        else
                        {
                            foreach (OnlineDanYuan value in App.listOnline)
                            {
                                App.onlinestatusList.Add(new OnlineStatus(value));
                            }
                            lst.onlineData.ItemsSource = App.onlinestatusList;

                        }
                    }
                    #endregion
                    // Rebinds the execution page's grid to the new list on every path.
                    lst.onlineData.ItemsSource = App.onlinestatusList;
                    #endregion

                    OnlineUnit data = App.OnlineWnd.OnlineUnits[App.OnlineWnd.GetSelected];

                    byte hostNumber = data.HostNumber;
                    #region 会议签到人员限制
                    //会议限制签到人员
                    var ss = App.SQL.GetNewSignLimit(this.ssm.ID);

                    // For each host with a limit record, builds a 35-byte packet: two fixed bytes,
                    // the host ID, then the first 32 bytes of SignLimit. It passes the packet
                    // through CRC16_Height and sends it to that host's IP. SignLimit needs at
                    // least 32 bytes or Array.Copy throws. Each send blocks this thread for one
                    // second.
                    foreach (var value in App.udpClient.HostList)
                    {
                        var matches = ss.Where(s => s.HostID == value.HostNumber);
                        if (matches.Count() > 0)
                        {
                            var limitData = matches.First();
                            byte[] array = new byte[35];
                            array[0] = 252;
                            array[1] = 122;
                            array[2] = (byte)limitData.HostID;
                            var b = limitData.SignLimit;
                            if (b != null)
                            {
                                Array.Copy(b, 0, array, 3, 32);
                                App.udpClient.SendDataToIPEndPoint(value.IPStr, CRC16.CRC16_Height(array));
                                Thread.Sleep(1000);
                            }
                        }
                    }
                    #endregion

                    // Broadcasts the start command. When IsEG9200jilian is true, a background task
                    // sends it twice more at 1.2-second intervals, so it goes out three times in
                    // about 2.4 seconds.
                    byte[] ba = CRC16.StandardStringToByte("FC 44 FF 00 01 91 14");
                    App.udpClient.SendData(ba);

                    if (App.udpClient.IsEG9200jilian())
                    {
                        Task.Factory.StartNew(new Action(() =>
                        {
                            Thread.Sleep(1200);
                            App.udpClient.SendData(ba); Thread.Sleep(1200);
                            App.udpClient.SendData(ba);
                        }));
                    }


                    App.signparameter.UsedDatetime = DateTime.Now;
                    App.signparameter.Xuhao = JinchengXuhao;



                    #region 改变按钮的内容
                    Btn_1 = Application.Current.FindResource("huiyijinchenganniuzzqd").ToString();
                    #endregion
                    // Starts the countdown, which does nothing when none is configured. It then
                    // marks this step and the conference as running, so further Operation_1 calls
                    // return at the top.
                    Start();
                    this.Status = 2;
                    App.Status = 2;
                    App.ConferenceStatus = 2;

                    TimerOpen();
                }
                #endregion
            }
            // After a start, Status is 2, so control falls through to refresh and show the
            // preview.
            if (Signyulan != null && this.Status % 2 == 0)
            {
                Updata();
                Signyulan.ShowWindow();
            }
        }
        /// <summary>
        /// 继续签到
        /// </summary>
        public void Operation_2()
        {
            // Shows the preview when the step is running or marked 4. Resuming needs Status 3,
            // which only Operation_4 sets, and the signdata, signlist and onlinestatusList it
            // saved.
            if (Signyulan != null && this.Status % 2 == 0)
            {
                Signyulan.ShowWindow();
            }
            if (this.Status == 3)
            {   //删除数据库数据
                // Removes the record Operation_4 saved, because Operation_4 adds a new record when
                // the resumed round ends.
                App.SQL.DeleteSignData(signdata.SignID, signdata.JinchengID);

                // Restores the saved snapshot into the shared App state, so counts carry on from
                // where they stopped instead of being reset as in Operation_1.
                App.signlist = signlist;
                App.signparameter = signdata;
                App.onlinestatusList = onlinestatusList;

                #region 初始化进程预览界面
                SignYulanViewModel vm = Signyulan.DataContext as SignYulanViewModel;
               

                // Hides the countdown in the preview. jishiqi is not restarted here, so a resumed
                // round does not end on its own.
                if (vm != null)
                    vm.IsDisplaythecountdown_In = false;
                #region 初始化进程的显示屏幕
                //同步主机显示屏、预览显示屏、主屏幕、副屏幕
                PageType pageType = App.manlist.Where(s => s.PageName == "会议进程执行").First();
                var lst = pageType.PageContent as ConferenceProcedureIng;
                #endregion
                lst.onlineData.ItemsSource = App.onlinestatusList;



                #region 使用命令开始签到
                
                    // Uses a different fixed command from the one in Operation_1, sent with the
                    // same three-send pattern.
                    byte[] ba = CRC16.StandardStringToByte("FC 46 FF C3 D0");
                    App.udpClient.SendData(ba);

                    if (App.udpClient.IsEG9200jilian())
                    {
                        Task.Factory.StartNew(new Action(() =>
                        {
                            Thread.Sleep(1200);
                            App.udpClient.SendData(ba); Thread.Sleep(1200);
                            App.udpClient.SendData(ba);
                        }));
                    }
                    #endregion
                #endregion

                TimerOpen();

                this.Status = 2;
                App.Status = 2;
                App.ConferenceStatus = 2;
                #region 改变按钮的内容
                Btn_1 = Application.Current.FindResource("huiyijinchenganniuzzbq").ToString();
                #endregion

                #region 预览窗口的background
                // Switches back to the in-progress background and panel.
                SetBeijing(true);

                #endregion
                Signyulan.ShowWindow();
            }
        }
        public void Operation_3()
        {
          
        }
        /// <summary>
        /// Acts only at Status 2 or 4. It sends the end command, stops both timers and saves the
        /// current counts; the step is then left at 3 so that Operation_2 can resume it.
        /// </summary>
        public void Operation_4()
        {
            if (this.Status == 2 || this.Status == 4)
            {
                #region 广播指令：
                {
                    byte[] ba = CRC16.StandardStringToByte("FC 45 FF C3 20");
                    App.udpClient.SendData(ba);

                    this.Status = 3;


                    StopTimer();
                    if (jishiqi != null)
                        if (jishiqi.IsEnabled)
                        {
                            jishiqi.Stop();
                            jishiqi.IsEnabled = false;
                        }
                    #region 改变按钮的内容
                    Btn_1 = Application.Current.FindResource("huiyijinchenganniuyjqd").ToString();
                    #endregion

                    // Keeps the shared online list and sign data in fields, so that Operation_2
                    // can put them back later.
                    onlinestatusList = App.onlinestatusList;

                    #region 保存当前状态把数据保存数据库
                    // Each entry is written as "ID\tName\tStatus\tHostNumber\r". For example, two
                    // entries give two tab-separated records, each ending in "\r".
                    String str = "";
                    foreach (var v in App.onlinestatusList)
                    {
                        str = str + v.ID.ToString() + "\t";
                        str = str + v.Name + "\t";
                        str = str + v.Status + "\t";
                        str = str + v.HostNumber.ToString() + "\r";
                    }
                    App.signparameter.DetailedInformation = str;
                    signlist = App.signlist;
                    signdata = App.signparameter;
                    App.SQL.AddSignData(App.signparameter);
                    #endregion

                    #region 改变预览的背景
                    // Switches the preview to the end background and shows the Jieshushi panel.
                    SetBeijing(false);
                    Signyulan.ShowWindow();                    
                    #endregion
                    
                    #region 递归改变进程的状态
                    PageType pageType = App.manlist.Where(s => s.PageName == "会议进程执行").First();
                   
                    var lst = pageType.PageContent as ConferenceProcedureIng;

                    // Throws if the execution grid's ItemsSource is not a List<IMeetingProcess>.
                    // This step has already been set to 3, so it is not counted as pending.
                    List<IMeetingProcess> arrlst = (List<IMeetingProcess>)lst.datagrid_huiyiJC.ItemsSource;

                    int count = arrlst.Where(s => s.Status == 1&&s.ClassType != "ViceScreenControl").Count();

                    // When no step is pending, the conference is marked finished: the archive
                    // App.ZhixingID is stored as completed and the prepare page is re-initialised.
                    // Otherwise ConferenceStatus becomes 4, which Operation_1 does not block.
                    if (count == 0)
                    {
                        App.ConferenceStatus = 1;
                        ConferenceProcedureArchive cpa = App.conference.Where(s => s.ID == App.ZhixingID).First();
                        cpa.Zhuangtai = yiwancheng;
                        App.Status = 1;
                        App.SQL.UpdateConferenceProcedureArchive(cpa);
                        #region 查找准备界面
                        PageType var = App.manlist.Where(s => s.PageName == "会议进程准备").First();
                        ConferenceProcedurePrepare cpr = var.PageContent as ConferenceProcedurePrepare;
                        cpr.Init();
                        #endregion
                    }
                    else
                        App.ConferenceStatus = 4;
                    #endregion

                    if (jishiqi != null)
                    {
                        if (jishiqi.IsEnabled)
                        {
                            jishiqi.IsEnabled = false; jishiqi.Stop(); TimespanStr = "";
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// 绑定预览窗口的方法
        /// </summary>
        public void OpenWnd()
        {
            if (Signyulan != null)
                Signyulan.ShowWindow();
        }
        /// <summary>
        /// Only hides the preview window; the same instance is shown again by OpenWnd or the
        /// Operation methods.
        /// </summary>
        public void Close()
        {

            Signyulan.Hide();
        }
        #endregion

        #region 定时器方法
        /// <summary>
        /// Creates the countdown timer without starting it; Start is called from Operation_1.
        /// </summary>
        void TimeInit()
        {
            jishiqi = new DispatcherTimer();
            jishiqi.Interval = new TimeSpan(0, 0, 1);
            jishiqi.Tick += Jishiqi_Tick;
        }
        /// <summary>
        /// 开始计时器
        /// </summary>
        public void Start()
        {
            if (jishiqi != null)
            {
                jishiqi.IsEnabled = true;
                jishiqi.Start();
            }
        }


        /// <summary>
        /// Counts down one second per tick and formats only the Minutes and Seconds parts. For
        /// example, 00:01:05 becomes 00:01:04 and shows as "01:04".
        /// </summary>
        void Jishiqi_Tick(object sender, EventArgs e)
        {
            Timespan = Timespan.Add(new TimeSpan(0, 0, -1));
            TimespanStr = Timespan.Minutes.ToString("00") + ":" + Timespan.Seconds.ToString("00");
            #region 改变广播指令的倒计时
            {
                Signyulan.Updata(App.signparameter, TimespanStr);
                // Any failure while finding or updating the execution page is ignored, so the
                // countdown keeps running.
                try
                {
                    PageType pageType = App.manlist.Where(s => s.PageName == "会议进程执行").First();
                    var cf = pageType.PageContent as ConferenceProcedureIng;
                    cf.Dispatcher.Invoke(()=> { cf.screenstr.Text = App.signparameter.ScreenStr; });
                }
                catch (Exception)
                {
                }

                // Reaching zero calls Stop, which ends the round through Operation_4.
                if (Timespan.Hours == 0 && Timespan.Minutes == 0 && Timespan.Seconds == 0)
                {
                    Stop();
                }
            }
            #endregion


        }
        /// <summary>
        /// 停止定时器
        /// </summary>
        public void Stop()
        {
            // Disables the timer before calling Operation_4, so the end logic runs once, and
            // Operation_4's own countdown checks find the timer already stopped.
            if (jishiqi.IsEnabled)
            {
                jishiqi.IsEnabled = false;
                jishiqi.Stop();
                TimespanStr = "";
                Operation_4();
            }
        }
      
        /// <summary>
        /// 界面刷新
        /// </summary>
        public void Updata()
        {
            Signyulan.Updata(App.signparameter, TimespanStr);
            Signyulan.Shuaxin(App.onlinestatusList);
            {
                PageType pageType = App.manlist.Where(s => s.PageName == "会议进程执行").First();
                var cf = pageType.PageContent as ConferenceProcedureIng;
                // Runs the text update on the page's own dispatcher thread; when called from that
                // thread, it runs synchronously.
                cf.Dispatcher.Invoke(() => { cf.screenstr.Text = App.signparameter.ScreenStr; });


            }
        }


        public void Openweiqiandao()
        {
            if (Signyulan == null)
                return;
            if (weiqiandaoxiasnhi == false)
            {
                Signyulan.Openweiqiandao();
                Weiqiandaoxiasnhi = true;
            }
        }

        public void Closeweiqiandao()
        {
            if (Signyulan == null)
                return;
            if (weiqiandaoxiasnhi == true)
            {
                Signyulan.Closeweiqiandao();
                Weiqiandaoxiasnhi = false;
            }
        }
        #endregion

        #region INotifyPropertyChanged
        /// <summary>
        /// 属性改变事件
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 激活属性
        /// </summary>
        /// <param name="name">属性名称</param>
        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SQLHelper.DataClass;
using SQLHelper.DataClass.ConferenceProcedure;
using SQLHelper.DataClass.SignSetModel;
using SQLHelper.DataClass.VoteViewModel;
using UDPHelper;
using UDPHelper.FClass;
using UDPHelper.ReceiveElement;
using 数字表决系统.Model.MeetingParameter;
using 数字表决系统.Model.MeetingProcess;
using 数字表决系统.View;
using 数字表决系统.View.ViewPage;
using 数字表决系统.View.ViewPage.CodeName;
using 数字表决系统.View.ViewPage.PreparationForTheMeeting;
using OnlineDanYuan = SQLHelper.DataClass.VenueLayout.OnlineDanYuan;
using VoteViewPages = 数字表决系统.View.ViewPage.VoteViewPage;

namespace 数字表决系统
{
    /// <summary>
    /// 主窗口：登录后建立各页面，连接各页面的事件与集控（基站）的回复。
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // Login comes first: the pages read App.UserName when they are built.
            Login login = new Login();
            login.ShowDialog();
            if (login.Operation != 1)
            {
                Environment.Exit(0);
                return;
            }
            UserTime.UserName = App.UserName.Name;
            InitPages();
            InitUnitLink();
            SetPage("会前准备");
        }

        #region 页面

        /// <summary>
        /// Fills App.beforelist, App.manlist and App.codenamelist and joins their events. The
        /// settings pages come first: the preparation page reads the lists they load (App.list,
        /// App.listVenueLyout, App.sign …), and BeforeMeeting shows "副屏投影" from App.beforelist
        /// when it is built.
        /// </summary>
        private void InitPages()
        {
            App.listOnline = new ObservableCollection<OnlineDanYuan>();
            ViceScreen vicescreen = new ViceScreen();
            PeopleManagement peoplemanagement = new PeopleManagement();
            VenueLayout venuelayout = new VenueLayout();
            SignSet signset = new SignSet();
            VoteViewPages.VoteViewPage votepage = new VoteViewPages.VoteViewPage();
            VoteViewPages.ScoreViewPage scorepage = new VoteViewPages.ScoreViewPage();
            VoteViewPages.ArtificialViewPage artificialpage = new VoteViewPages.ArtificialViewPage();
            VoteViewPages.ElectionViewPage electionpage = new VoteViewPages.ElectionViewPage();
            AddPage(App.beforelist, "副屏投影", vicescreen);
            AddPage(App.beforelist, "人员管理", peoplemanagement);
            AddPage(App.beforelist, "会场布局", venuelayout);
            AddPage(App.beforelist, "签到设置", signset);
            AddPage(App.beforelist, "表决", votepage);
            AddPage(App.beforelist, "评分", scorepage);
            AddPage(App.beforelist, "人工", artificialpage);
            AddPage(App.beforelist, "选举", electionpage);
            VotedSet votedset = new VotedSet();
            AddPage(App.beforelist, "投票设置", votedset);
            votedset.SetPage("表决");

            // CodeName pages, keyed by the strings BeforeMeeting.Menuchang and VotedSet.Menuchang raise.
            ViceScreenCodeName vicescreencode = new ViceScreenCodeName();
            SignCodeName signcode = new SignCodeName();
            VoteCodeName votecode = new VoteCodeName();
            ScoreCodeName scorecode = new ScoreCodeName();
            ArtificialCodeName artificialcode = new ArtificialCodeName();
            ElectionCodeName electioncode = new ElectionCodeName();
            VenueLayoutCodeName venuelayoutcode = new VenueLayoutCodeName();
            PeopleManagementCodeName peoplecode = new PeopleManagementCodeName();
            AddPage(App.codenamelist, "副屏", vicescreencode);
            AddPage(App.codenamelist, "签到", signcode);
            AddPage(App.codenamelist, "表决", votecode);
            AddPage(App.codenamelist, "评分", scorecode);
            AddPage(App.codenamelist, "人工", artificialcode);
            AddPage(App.codenamelist, "选举", electioncode);
            AddPage(App.codenamelist, "会场", venuelayoutcode);
            AddPage(App.codenamelist, "人员", peoplecode);
            NewCodeNameItems();
            vicescreencode.SignButtonClick += CodeName_SignButtonClick;
            signcode.SignButtonClick += CodeName_SignButtonClick;
            votecode.SignButtonClick += CodeName_SignButtonClick;
            scorecode.SignButtonClick += CodeName_SignButtonClick;
            artificialcode.SignButtonClick += CodeName_SignButtonClick;
            electioncode.SignButtonClick += CodeName_SignButtonClick;
            venuelayoutcode.SignButtonClick += CodeName_SignButtonClick;
            peoplecode.SignButtonClick += CodeName_SignButtonClick;
            peoplemanagement.SelectionChanged += Peoplemanagement_SelectionChanged;

            BeforeMeeting beforemeeting = new BeforeMeeting();
            ConferenceProcedurePrepare prepare = new ConferenceProcedurePrepare();
            ConferenceProcedureIng ing = new ConferenceProcedureIng();
            StatisticsReport report = new StatisticsReport();
            SystemSettings settings = new SystemSettings();
            AddPage(App.manlist, "会前准备", beforemeeting);
            AddPage(App.manlist, "会议进程准备", prepare);
            AddPage(App.manlist, "会议进程执行", ing);
            AddPage(App.manlist, "统计报表", report);
            AddPage(App.manlist, "系统设置", settings);
            beforemeeting.Menuchang += Menuchang;
            votedset.Menuchang += Menuchang;
            prepare.SignButtonClick += Prepare_SignButtonClick;
            // BeforeMeeting opens on "副屏投影" without raising Menuchang.
            Menuchang("副屏");
        }

        private static void AddPage(List<PageType> list, string name, Page page)
        {
            list.Add(new PageType { PageName = name, PageContent = page });
        }

        /// <summary>
        /// The settings CodeName pages edit the serial number and name of a blank item, which
        /// their click hands on; the settings page saves a new item under them.
        /// </summary>
        private static void NewCodeNameItems()
        {
            GetPage(App.codenamelist, "签到").DataContext = new SignSetModel("");
            GetPage(App.codenamelist, "表决").DataContext = new VoteViewPageViewModel();
            GetPage(App.codenamelist, "评分").DataContext = new ScoreViewPageViewModel();
            GetPage(App.codenamelist, "人工").DataContext = new ArtificialViewPageViewModel();
            GetPage(App.codenamelist, "选举").DataContext = new ElectionViewPageViewModel();
        }

        private static Page GetPage(List<PageType> list, string name)
        {
            PageType pagetype = list.Where(s => s.PageName == name).FirstOrDefault();
            return pagetype == null ? null : pagetype.PageContent;
        }

        /// <summary>
        /// 切换主界面：会前准备、会议进程准备、会议进程执行、统计报表、系统设置
        /// </summary>
        public void SetPage(string name)
        {
            PageType pagetype = App.manlist.Where(s => s.PageName == name).FirstOrDefault();
            if (pagetype == null) return;
            if (name == "统计报表")
            {
                ((StatisticsReport)pagetype.PageContent).Init();
            }
            if (name == "会议进程准备")
            {
                // Lists and layouts added or deleted on their own pages are offered.
                ((ConferenceProcedurePrepare)pagetype.PageContent).InitRenyuanList();
            }
            // The CodeName column belongs to the meeting preparation pages only.
            CodeNameFrame.Visibility = name == "会前准备" ? Visibility.Visible : Visibility.Collapsed;
            PageFrame.Navigate(pagetype.PageContent, pagetype.PageDataObject);
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            SetPage((string)((MenuItem)sender).Tag);
        }

        /// <summary>
        /// 会前准备左侧菜单或投票设置切换后，显示对应的 CodeName 页面
        /// </summary>
        private void Menuchang(string str)
        {
            PageType pagetype = App.codenamelist.Where(s => s.PageName == str).FirstOrDefault();
            if (pagetype == null) return;
            CodeNameFrame.Navigate(pagetype.PageContent, pagetype.PageDataObject);
        }

        private void Peoplemanagement_SelectionChanged(CodeNameType type, object sm)
        {
            Page page = GetPage(App.codenamelist, "人员");
            page.DataContext = sm;
        }

        /// <summary>
        /// CodeName 页面的保存按钮：交给保存该类数据的页面
        /// </summary>
        private void CodeName_SignButtonClick(CodeNameType codeType, ResponseType RTpye, object sm)
        {
            switch (codeType)
            {
                case CodeNameType.ViceScreen:
                    {
                        ViceScreenCodeName code = (ViceScreenCodeName)GetPage(App.codenamelist, "副屏");
                        ((ViceScreen)GetPage(App.beforelist, "副屏投影")).Save(code.Serial, code._Name);
                    }
                    break;
                case CodeNameType.VenueLayout:
                    {
                        VenueLayoutCodeName code = (VenueLayoutCodeName)GetPage(App.codenamelist, "会场");
                        ((VenueLayout)GetPage(App.beforelist, "会场布局")).Save(code.Serial, code._Name);
                    }
                    break;
                case CodeNameType.PeopleManage:
                    ((PeopleManagement)GetPage(App.beforelist, "人员管理")).Save((ListNumber)sm);
                    break;
                case CodeNameType.Sign:
                    ((SignSet)GetPage(App.beforelist, "签到设置")).Save(((SignSetModel)sm).SerialNumber, ((SignSetModel)sm).Appellation);
                    break;
                case CodeNameType.Vote:
                    ((VoteViewPages.VoteViewPage)GetPage(App.beforelist, "表决")).Save(((VoteViewPageViewModel)sm).SerialNumber, ((VoteViewPageViewModel)sm).Appellation);
                    break;
                case CodeNameType.Score:
                    ((VoteViewPages.ScoreViewPage)GetPage(App.beforelist, "评分")).Save(((ScoreViewPageViewModel)sm).SerialNumber, ((ScoreViewPageViewModel)sm).Appellation);
                    break;
                case CodeNameType.Artificial:
                    ((VoteViewPages.ArtificialViewPage)GetPage(App.beforelist, "人工")).Save(((ArtificialViewPageViewModel)sm).SerialNumber, ((ArtificialViewPageViewModel)sm).Appellation);
                    break;
                case CodeNameType.Eletion:
                    ((VoteViewPages.ElectionViewPage)GetPage(App.beforelist, "选举")).Save(((ElectionViewPageViewModel)sm).SerialNumber, ((ElectionViewPageViewModel)sm).Appellation);
                    break;
            }
            NewCodeNameItems();
            // The preparation page offers the saved lists, layouts and settings.
            ((ConferenceProcedurePrepare)GetPage(App.manlist, "会议进程准备")).InitRenyuanList();
        }

        /// <summary>
        /// 执行会议进程：ConferenceProcedurePrepare.Zhixingjincheng 在集控应答后发出
        /// </summary>
        private void Prepare_SignButtonClick(CodeNameType codeType, ResponseType RTpye, object sm)
        {
            if (codeType != CodeNameType.Conference) return;
            ConferenceProcedureArchive arc = sm as ConferenceProcedureArchive;
            if (arc == null) return;
            // The item screens lay out the venue of App.ZhixingID when they are built.
            App.ZhixingID = arc.ID;
            List<IMeetingProcess> list = new List<IMeetingProcess>();
            try
            {
                foreach (ConferenceProcedureList cpl in App.SQL.GetConferenceProcedureList(arc.ID).OrderBy(s => s.Xuhao))
                {
                    IMeetingProcess process = MeetingProcessSimpleFactory.CreateProcess(cpl, arc.ID);
                    if (process != null) list.Add(process);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            ConferenceProcedureIng ing = (ConferenceProcedureIng)GetPage(App.manlist, "会议进程执行");
            ing.datagrid_huiyiJC.ItemsSource = list;
            ing.VenueLayoutInit();
            SetPage("会议进程执行");
        }

        #endregion

        #region 集控连接

        /// <summary>
        /// Starts looking for the base stations; the ones that answer are listed in App.OnlineWnd.
        /// </summary>
        private void InitUnitLink()
        {
            App.OnlineWnd.IPSeletionChange += OnlineWnd_IPSeletionChange;
            App.udpBroadcast = new UDPBroadcast();
            App.udpBroadcast.OnlineDeviceUpdates += UdpBroadcast_OnlineDeviceUpdates;
            App.udpBroadcast.Start();
        }

        /// <summary>
        /// Raised on the broadcast's receive thread with its live list.
        /// </summary>
        private void UdpBroadcast_OnlineDeviceUpdates(List<OnlineUnit> onlineunits)
        {
            Dispatcher.Invoke(() =>
            {
                App.OnlineUnits = onlineunits;
                App.OnlineWnd.OnlineUnits = onlineunits;
                App.OnlineWnd.Show();
            });
        }

        /// <summary>
        /// OnlineUnitsWnd has made App.udpClient for the chosen base station and waits for
        /// boolmassege before it sends its first frames.
        /// </summary>
        private void OnlineWnd_IPSeletionChange()
        {
            App.listOnline.Clear();
            App.udpClient.MassegeUpData += UdpClient_MassegeUpData;
            App.udpClient.boolmassege = true;
        }

        /// <summary>
        /// Replies of the base station, raised on the client's receive thread ("Fail" on its
        /// ping timer).
        /// </summary>
        private void UdpClient_MassegeUpData(object ob, string str)
        {
            switch (str)
            {
                case "Success":
                    ((ConferenceProcedurePrepare)GetPage(App.manlist, "会议进程准备")).Zhixingjincheng();
                    return;
                case "ReplyDL0D":
                    App.Replydl0d = (ReplyDL0D)ob;
                    return;
            }
            Dispatcher.BeginInvoke(new Action(() =>
            {
                switch (str)
                {
                    case "Fail":
                        App.udpClient.Pingstop();
                        App.udpClient.WaitingConnection = true;
                        MessageBox.Show((string)this.FindResource("Conferencewangluoweilianjie"));
                        break;
                    case "ReplyDL47":
                        if (App.signlist != null)
                        {
                            App.signlist.Add((ReplyDL47)ob);
                            UpdateSign((ReplyDL47)ob);
                        }
                        break;
                    case "ReplyDL52":
                        if (App.votelist != null)
                        {
                            App.votelist.Add((ReplyDL52)ob);
                            UpdateVote();
                        }
                        break;
                    case "ReplyDL42":
                        {
                            ReplyDL42 reply = (ReplyDL42)ob;
                            if (App.replydl42list != null) App.replydl42list.Add(reply);
                            UpdateOnline(reply.HostNumber, reply.Used_125 == 1 ? DataDecoding.DataDecoding32(reply.Data_125) : reply.GetList());
                        }
                        break;
                }
            }));
        }

        /// <summary>
        /// The 42 reply (the units of a base station, asked for when it is chosen and by the sign
        /// limits' refresh) holds one bit per unit: unit n is online when its bit is set.
        /// </summary>
        private void UpdateOnline(byte hostnumber, Dictionary<int, bool> units)
        {
            foreach (KeyValuePair<int, bool> item in units)
            {
                OnlineDanYuan unit = App.listOnline.Where(s => s.ID == item.Key && s.HostNumber == hostnumber).FirstOrDefault();
                if (item.Value && unit == null)
                {
                    App.listOnline.Add(new OnlineDanYuan { ID = item.Key, HostNumber = hostnumber, DanYuan = item.Key.ToString(), Online = true });
                }
                else if (!item.Value && unit != null)
                {
                    App.listOnline.Remove(unit);
                }
            }
        }

        /// <summary>
        /// The sign-in reply holds one bit per unit of its base station (the layout of the 42
        /// reply), set once the unit has signed in. Signed units read "已签到", the status the
        /// result screens test; App.signparameter gets the counts and name lists the sign-in
        /// screen shows, and the running sign-in item is redrawn.
        /// </summary>
        private void UpdateSign(ReplyDL47 reply)
        {
            if (App.onlinestatusList == null || App.signparameter == null) return;
            Dictionary<int, bool> signed = DataDecoding.DataDecoding32(reply.Used_125 == 1 ? reply.Data_125 : reply._CheckData);
            foreach (OnlineStatus unit in App.onlinestatusList.Where(s => s.HostNumber == reply.HostNumber))
            {
                bool b;
                if (signed.TryGetValue(unit.ID, out b) && b) unit.Status = "已签到";
            }
            List<OnlineStatus> yidao = App.onlinestatusList.Where(s => s.Status == "已签到").ToList();
            App.signparameter.Yidao = yidao.Count;
            // With no expected count (应到 0) the online units stand in for it, as the sign-in screen counts.
            App.signparameter.Weidao = (App.signparameter.Yingdao != 0 ? App.signparameter.Yingdao : App.onlinestatusList.Count) - yidao.Count;
            App.signparameter.RenyuanMD = yidao.Select(s => string.IsNullOrEmpty(s.Name) ? s.ID.ToString() : s.Name).ToList();
            App.signparameter.WeiqiandaoMD = App.onlinestatusList.Where(s => s.Status != "已签到").Select(s => string.IsNullOrEmpty(s.Name) ? s.ID.ToString() : s.Name).ToList();
            ConferenceProcedureIng ing = (ConferenceProcedureIng)GetPage(App.manlist, "会议进程执行");
            List<IMeetingProcess> list = ing.datagrid_huiyiJC.ItemsSource as List<IMeetingProcess>;
            if (list == null) return;
            foreach (IMeetingProcess process in list.Where(s => s is SignSetControl && s.Status == 2))
            {
                process.Updata();
            }
        }

        /// <summary>
        /// The 52 reply answers the poll a running vote, score or election item sends each second.
        /// It holds all of one base station's key presses since the item's start (App.votelist is
        /// made anew then), so the latest reply of each base station is counted. The running item's
        /// record (App.voteData, App.scoreData or App.electionData) gets its counts and the number
        /// that voted; each seat of those base stations gets the text of its key, or "" while it
        /// has not pressed; then the item is redrawn. The screens work out the unvoted count,
        /// the total and the average from these.
        /// </summary>
        private void UpdateVote()
        {
            if (App.ConferenceStatus != 2 || App.onlinestatusList == null) return;
            ConferenceProcedureIng ing = (ConferenceProcedureIng)GetPage(App.manlist, "会议进程执行");
            List<IMeetingProcess> list = ing.datagrid_huiyiJC.ItemsSource as List<IMeetingProcess>;
            if (list == null) return;
            IMeetingProcess running = null;
            switch (App.ConferenceType)
            {
                case CodeNameType.Vote:
                    running = list.Where(s => s is VoteControl && s.Status == 2).FirstOrDefault();
                    break;
                case CodeNameType.Score:
                    running = list.Where(s => s is ScoreControl && s.Status == 2).FirstOrDefault();
                    break;
                case CodeNameType.Eletion:
                    running = list.Where(s => s is ElectionControl && s.Status == 2).FirstOrDefault();
                    break;
            }
            if (running == null) return;
            Dictionary<int, Dictionary<int, byte>> hosts = new Dictionary<int, Dictionary<int, byte>>();
            foreach (ReplyDL52 reply in App.votelist.GroupBy(s => s.HostNumber).Select(s => s.Last()))
            {
                hosts[reply.HostNumber] = PressedKeys(reply);
            }
            List<byte> keys = hosts.Values.SelectMany(s => s.Values).ToList();
            switch (App.ConferenceType)
            {
                case CodeNameType.Vote:
                    App.voteData.Zancheng = keys.Count(s => s == 0x01);
                    App.voteData.Fandui = keys.Count(s => s == 0x02);
                    App.voteData.Qiquan = keys.Count(s => s == 0x04);
                    App.voteData.Yitoupiao = keys.Count;
                    break;
                case CodeNameType.Score:
                    foreach (byte key in App.scoreData.Fenshusezhi.Keys.ToList())
                    {
                        App.scoreData.Fenshusezhi[key] = keys.Count(s => s == key);
                    }
                    App.scoreData.Yitoupiao = keys.Count;
                    break;
                case CodeNameType.Eletion:
                    for (int i = 1; i <= 5; i++)
                    {
                        if (App.electionData.Houxuanxiangmu.ContainsKey(i.ToString()))
                            App.electionData.Houxuanxiangmu[i.ToString()] = keys.Count(s => DataDecoding.IsTrue(s, i - 1));
                    }
                    App.electionData.Yitoupiao = keys.Count;
                    break;
            }
            foreach (OnlineStatus unit in App.onlinestatusList)
            {
                Dictionary<int, byte> pressed;
                if (!hosts.TryGetValue(unit.HostNumber, out pressed)) continue;
                byte key;
                unit.Status = pressed.TryGetValue(unit.ID, out key) ? KeyText(key) : "";
            }
            running.Updata();
        }

        /// <summary>
        /// Unit n → its key byte, for the units that have pressed: in the 32-byte bitmap, with the
        /// key at VoteData[n - 1]; in the 1000-unit form, every unit whose key byte is not 0.
        /// </summary>
        private static Dictionary<int, byte> PressedKeys(ReplyDL52 reply)
        {
            Dictionary<int, byte> pressed = new Dictionary<int, byte>();
            if (reply.Used_125 == 1)
            {
                for (int n = 1; n <= reply.VoteData_1000.Length; n++)
                {
                    if (reply.VoteData_1000[n - 1] != 0) pressed.Add(n, reply.VoteData_1000[n - 1]);
                }
                return pressed;
            }
            foreach (KeyValuePair<int, bool> unit in DataDecoding.DataDecoding32(reply.KeyData))
            {
                if (unit.Value) pressed.Add(unit.Key, unit.Key <= reply.VoteData.Length ? reply.VoteData[unit.Key - 1] : (byte)0);
            }
            return pressed;
        }

        /// <summary>
        /// A seat's status for its key, as the detail lists of the saved record show it: the text
        /// of the option (agree 0x01, oppose 0x02, abstain 0x04), the score of the key (paired with
        /// Fenshuxuanxiang by position, as ScoreScreen adds up the total), or the names of the
        /// candidates whose bits are set. Any status but "" and "已签到" reads as voted on the
        /// screens, so a key that names nothing gets the screens' own "已投票".
        /// </summary>
        private string KeyText(byte key)
        {
            string text = "";
            switch (App.ConferenceType)
            {
                case CodeNameType.Vote:
                    text = key == 0x01 ? App.voteData.ZanchengDTWB : key == 0x02 ? App.voteData.FanduiDTWB : key == 0x04 ? App.voteData.QiquanDTWB : "";
                    break;
                case CodeNameType.Score:
                    int i = App.scoreData.Fenshusezhi.Keys.ToList().IndexOf(key);
                    if (i >= 0 && i < App.scoreData.Fenshuxuanxiang.Length) text = App.scoreData.Fenshuxuanxiang[i].ToString();
                    break;
                case CodeNameType.Eletion:
                    List<string> names = new List<string>();
                    for (int j = 1; j <= App.electionData.Houxuanmingcheng.Length; j++)
                    {
                        if (DataDecoding.IsTrue(key, j - 1)) names.Add(App.electionData.Houxuanmingcheng[j - 1]);
                    }
                    text = string.Join("、", names);
                    break;
            }
            return string.IsNullOrEmpty(text) ? (string)FindResource("ScreenYulanyitoupiao") : text;
        }

        private void lianjiezhuangtai_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            App.OnlineWnd.Show();
            App.OnlineWnd.Activate();
        }

        private void OnlineUnits_Click(object sender, RoutedEventArgs e)
        {
            App.OnlineWnd.Show();
            App.OnlineWnd.Activate();
        }

        #endregion

        private void Window_Closed(object sender, EventArgs e)
        {
            // App.OnlineWnd only hides when closed, so the program ends here.
            Application.Current.Shutdown();
        }
    }
}

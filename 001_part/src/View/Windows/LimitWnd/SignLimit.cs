/*
 * Shows and edits per-seat permission flags, either sign-in or voting (vote, score and election
 * share the voting title), with units grouped by host. Each unit is a SignControl bound to a
 * SignLimitData and placed on a canvas grid of 11 columns; CreateCanvas builds one tab per host
 * from the same objects. Shuaxin reads each host's HostCheckinData bitmask (bit ID-1) into the
 * Qiandao flags, and Save writes them back and stores the masks through App.SQL. ListSignLimit and
 * NewCheckinDatas must be set, then CreateCanvas and Shuaxin called, before Save can find a mask
 * for every unit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq;
using UDPHelper.CRC16;
using UDPHelper.ReceiveElement;
using 数字表决系统.Controls.SignSetControls;
using 数字表决系统.View.ViewPage.PreparationForTheMeeting;
using SQLHelper.DataClass.SignSetModel;
using UDPHelper.FClass;
using SQLHelper.DataClass.VenueLayout;
using System.Threading;
using 数字表决系统.View.ViewPage.CodeName;
using SignLimitData = SQLHelper.DataClass.SignSetModel.SignLimit;
namespace 数字表决系统.View.Windows.LimitWnd
{
    /// <summary>
    /// SignLimit.xaml 的交互逻辑
    /// </summary>
    public partial class SignLimit : Window
    {
        private string _detail = "";
        /// <summary>
        /// Dirty flag: set by any SignControl change event or by the allow-all button, and read
        /// when the window is closed to decide whether to ask about saving.
        /// </summary>
        private bool _shifougaidong = false;
        /// <summary>
        /// One tab per host number, rebuilt by CreateCanvas; Shuaxin walks these tabs, not the flat
        /// canvas.
        /// </summary>
        List<TabItem> items = new List<TabItem>();
        List<HostCheckinData> newcheckindatas = new List<HostCheckinData>();
        /// <summary>
        /// Limittype is assigned after InitializeComponent because its setter writes to the title
        /// element.
        /// </summary>
        public SignLimit(CodeNameType _limittype)
        {
            InitializeComponent();
            Limittype = _limittype;
        }

        private CodeNameType limittype;

        public CodeNameType Limittype
        {
            get { return limittype; }
            set 
            {
                limittype = value;
                // Any other enum value leaves the title text as it was.
                switch (value)
                {
                    case CodeNameType.Sign:
                        title.Text = (string)this.FindResource("SignLimitqiandaoxianzhi");
                        break;
                    case CodeNameType.Vote:
                    case CodeNameType.Score:
                    case CodeNameType.Eletion:
                        title.Text = (string)this.FindResource("SignLimittoupiaoxianzhi");
                        break;
                }
                
            }
        }

        private List<SignLimitData> listSignLimit;

        public List<SignLimitData> ListSignLimit
        {
            get { return listSignLimit; }
            set 
            {                
                listSignLimit = value;
                int k = 0;
                int l = 0;
                // Clearing first makes reassignment replace the grid rather than append to it; a
                // null list throws in the loop below.
                canvas.Children.Clear();
                foreach (SignLimitData sl in value)
                {
                    SignControl ss = new SignControl();
                    ss.LimitvenChanged += new SignControl.EvenChanged(Ss_LimitvenChanged);
                    ss.DataContext = sl;
                    ss.Width = 70;
                    ss.Height = 80;
                    // Position comes from the child index: row j/11 at 90 px spacing, column j%11
                    // at 80 px, plus a 10 px margin. For j = 12 that gives left 90, top 100.
                    int j = canvas.Children.Count;
                    l = j / 11 * 90 + 10;
                    k = j % 11 * 80 + 10;
                    Canvas.SetLeft(ss,k);
                    Canvas.SetTop(ss, l);
                    canvas.Children.Add(ss);
                   
                }
                // Height grows by 110 px per full row of 11, e.g. 23 controls give 2*110 = 220.
                canvas.Height = canvas.Children.Count / 11 * 110;
            }
        }
        /// <summary>
        /// Both arguments are ignored; any change just marks the window as edited.
        /// </summary>
        private void Ss_LimitvenChanged(bool b, object ob)
        {
            shifougaidong = true;
        }

        public string Detail
        {
            get { return _detail; }
            set 
            {
                _detail = value;
                // The localized prefix is re-read on every assignment, so the label always shows
                // the prefix followed by the latest value.
                detail.Text = (string)this.FindResource("SignLimitdangqianshiyong") + _detail;
            }
        }

        

        /// <summary>
        /// Key used both as SignID for newly created host masks and as the record key passed to
        /// App.SQL in Save.
        /// </summary>
        public string ID { get; set; }


        private byte[] limit;

        public byte[] Limit
        {
            get { return limit; }
            set { limit = value; }
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {

            // Without edits the window closes with no prompt.
            if (!shifougaidong)
            {
                this.Close();
            }

            else
            {
                Warning war = new Warning((string)this.FindResource("SignLimitshifoubaocun"));
                war.ShowDialog();
                // The window closes whichever answer is given; the answer only decides whether
                // Save runs first.
                if (war.IsSure)
                {
                    Save();
                }
                this.Close();
            }
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void BtnYunxu(object sender, RoutedEventArgs e)
        {
            // Only the flat canvas is touched, but the tab controls share the same SignLimitData
            // objects. Each child must be a Control whose DataContext is a SignLimitData.
            foreach (Control c in canvas.Children)
            {
                SignLimitData a = c.DataContext as SignLimitData;
                a.Qiandao = true;
            }
            shifougaidong = true;
        }


        /// <summary>
        /// 刷新签到器
        /// </summary>
        public void Shuaxin()
        {
            if (ListSignLimit == null) return;
            
                foreach (TabItem ti in items)
                {
                    // Relies on the TabItem → ScrollViewer → Canvas nesting built by CreateCanvas.
                    Canvas can = (Canvas)((ScrollViewer)ti.Content).Content;
                    IEnumerable<SignControl> sc = can.Children.OfType<SignControl>();
                    // Tab headers hold the host number as text, so this parse recovers it.
                    int hostID = int.Parse(ti.Header.ToString());
                    IEnumerable<HostCheckinData> hcd = NewCheckinDatas.Where(s=>s.HostID==hostID);
                    HostCheckinData cd = null;
                    if (hcd.Count() == 0)
                    {
                        // First throws if the host list has no unit with this host number.
                        OnlineUnit ol = App.udpClient.HostList.Where(s => s.HostNumber.ToString() == hostID.ToString()).First();
                        // A fresh mask of 190 bytes (1520 bits) all set to 255 means every seat on
                        // the host starts allowed.
                        byte[] sslimit=new byte[190];
                        for (int i = 0; i < 190; i++)
                        {
                            sslimit[i]=255;
                        }
                        cd = new HostCheckinData()
                        {
                            SignID = ID,
                            IP = ol.IPStr,
                            HostID = ol.HostNumber,
                            SignLimit = sslimit,
                            Username = App.UserName.Name
                        };
                        // Adding the new mask to the list lets Save find a record for every host
                        // that has a tab.
                        NewCheckinDatas.Add(cd);
                    }
                    else
                    {
                        cd = hcd.First();
                    }
                    //给子节点赋值签到信息
                    foreach (SignControl child_sc in sc)
                    {
                        SignLimitData signlimit = child_sc.DataContext as SignLimitData;
                        int i = signlimit.ID;
                        // Seat ID i maps to byte (i-1)/8, bit (i-1)%8; ID 10 reads bit 1 of byte
                        // 1. IDs must be between 1 and 8 times the mask length.
                        byte b = cd.SignLimit[(i - 1) / 8];
                        bool qiandao = ((b >> ((i - 1) % 8)) & 1) == 1;
                        signlimit.Qiandao = qiandao;
                    }
                }
            
        }




        private bool shifougaidong
        {
            get { return _shifougaidong; }
            set 
            {
                _shifougaidong = value;
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void BtnShuaxin(object sender, RoutedEventArgs e)
        {
            if (App.udpClient == null) return;
            App.replydl42list = new List<ReplyDL42>();
            byte[] wucanshu = CRC16.StandardStringToByte("FC 40 FF FF");
            if (App.Replydl0d._X == 52) wucanshu = CRC16.StandardStringToByte("FC 40 FF FF"); else wucanshu = CRC16.StandardStringToByte("FC 40 FF 13");
            // The query to the selected host is sent on a separate thread while this handler
            // sleeps one second before rebuilding the views.
            Thread thd = new Thread(GetOnlines);
            thd.Priority = ThreadPriority.Highest;
            thd.Start();
            textblock.Text = (string)this.FindResource("SignLimitqingdengdai");
            grid.IsEnabled = false;
            Thread.Sleep(1000);

            // First throws if the venue layout page is not present in App.beforelist.
            PageType ob = App.beforelist.Where(s => s.PageName == "会场布局").First();
            数字表决系统.View.ViewPage.PreparationForTheMeeting.VenueLayout dx = (数字表决系统.View.ViewPage.PreparationForTheMeeting.VenueLayout)ob.PageContent;
            if (dx.listonlines.ItemsSource != null)
            {
                List<SignLimitData> sls=new List<SignLimitData>();
                foreach (OnlineDanYuan od in dx.listonlines.ItemsSource)
                {
                    // Each online unit becomes a fresh SignLimitData tagged with its host number,
                    // so CreateCanvas can group it.
                    SignLimitData sl = new SignLimitData(od.ID, od.DanYuan, od.Name, od.CanSign) { HostID = od.HostNumber };
                    sls.Add(sl);
                }
                // Both the flat canvas and the tabs are rebuilt from the same list, so each view
                // edits the same flag objects.
                ListSignLimit = sls;
                CreateCanvas();
            }
            // The flags just taken from the online units are then overwritten with the bits from
            // the stored masks.
            Shuaxin();
            grid.IsEnabled = true;
            textblock.Text = "";
        }

        private void BtnSave(object sender, RoutedEventArgs e)
        {
            // Saves without the dirty-flag prompt.
            Save();
            Close();
        }
        private void GetOnlines()
        {
            OnlineUnit ol = App.OnlineWnd.OnlineUnits[App.OnlineWnd.GetSelected];
            byte hostnumber = ol.HostNumber;
            // Three-byte request (252, 66, host number) passed through CRC16_Height before
            // sending.
            byte[] sendbyte = new byte[] { 252, 66, hostnumber };
            byte[] send = CRC16.CRC16_Height(sendbyte);
            App.udpClient.SendData(send);
        }

        //保存签到权限
        private void Save()
        {
            // First throws unless every unit's host already has a HostCheckinData, which Shuaxin
            // guarantees for hosts that have a tab.
            foreach (SignLimitData item in ListSignLimit)
            {
                HostCheckinData data = NewCheckinDatas.Where(o=>o.HostID==item.HostID).First();
                if (item.Qiandao)
                {
                    int i = item.ID;
                    // Sets the seat's bit; for ID 10 byte 1 is OR-ed with 0x02.
                    data.SignLimit[(i - 1) / 8] = (byte)(data.SignLimit[(i - 1) / 8] | (0x01 << ((i - 1) % 8)));     //0000 0001
                }
                else
                {
                    int i = item.ID;    //i的最小值为1
                    // 0x02 ^ 0xFF = 0xFD, so the AND clears only the seat's bit and keeps the
                    // other seven.
                    data.SignLimit[(i - 1) / 8] = (byte)(data.SignLimit[(i - 1) / 8] & (((0x01 << ((i - 1) % 8))) ^ 0xFF));    //11111111异或 000 0001
                }
            }
            // Sign uses the default SaveHostCheckinData overload; the three voting kinds pass
            // their own name, and any other value saves nothing.
            switch (Limittype)
            {
                case CodeNameType.Sign:
                    
                    App.SQL.SaveHostCheckinData(ID, NewCheckinDatas);
                    break;
                case CodeNameType.Vote:
                    App.SQL.SaveHostCheckinData(ID, NewCheckinDatas, "NewVoteLimit");
                    break;
                case CodeNameType.Score:
                    App.SQL.SaveHostCheckinData(ID, NewCheckinDatas, "NewScoreLimit");
                    break;
                case CodeNameType.Eletion:
                    App.SQL.SaveHostCheckinData(ID, NewCheckinDatas, "NewElectionLimit");
                    break;
                
            }

        }


        public List<HostCheckinData> NewCheckinDatas
        {
            get { return newcheckindatas; }
            set 
            {
                // A null assignment becomes an empty list, so readers never get null.
                if (value == null)
                {
                    newcheckindatas = new List<HostCheckinData>();
                }
                else
                    newcheckindatas = value;
            }
        }

        //创建canvas布局来满足多主机
        public void CreateCanvas()
        {

            // Without a UDP client, known hosts or units, the existing tabs are left untouched.
            if (App.udpClient == null) return;
            if (!(App.udpClient.HostList.Count > 0)) return;
            if (ListSignLimit == null) return;
            items = new List<TabItem>();

            foreach (SignLimitData variable in ListSignLimit)
            {
                int index = -1;
                // Looks for an existing tab whose header text equals this unit's host number;
                // index stays -1 when none matches.
                if (items.Count > 0 && items.Where(s => s.Header.ToString() == variable.HostID.ToString()).Count() != 0)
                    index = items.IndexOf(items.Where(s => s.Header.ToString() == variable.HostID.ToString()).First());
                if (index < 0)
                {
                    TabItem item = new TabItem();
                    item.Header = variable.HostID.ToString();
                    ScrollViewer scrollViewer = new ScrollViewer();
                    scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                    Canvas can = new Canvas();
                    // A fixed minimum size keeps each tab's canvas scrollable area usable even
                    // with few seats.
                    can.MinHeight = 950;
                    can.MinWidth = 500;
                    SignControl ss = new SignControl();
                    ss.LimitvenChanged += new SignControl.EvenChanged(Ss_LimitvenChanged);
                    ss.DataContext = variable;
                    ss.Width = 70;
                    ss.Height = 80;
                    // Each tab's canvas uses the same 11-column grid as the flat canvas, counted
                    // per host.
                    int j = can.Children.Count;
                    int l = j / 11 * 90 + 10;
                    int k = j % 11 * 80 + 10;
                    Canvas.SetLeft(ss, k);
                    Canvas.SetTop(ss, l);
                    can.Children.Add(ss);
                    scrollViewer.Content = can;
                    item.Content = scrollViewer;
                    items.Add(item);
                }
                else
                {
                    Canvas can = (Canvas)((ScrollViewer)items[index].Content).Content;
                    SignControl ss = new SignControl();
                    ss.LimitvenChanged += new SignControl.EvenChanged(Ss_LimitvenChanged);
                    ss.DataContext = variable;
                    ss.Width = 70;
                    ss.Height = 80;
                    int j = can.Children.Count;
                    int l = j / 11 * 90 + 10;
                    int k = j % 11 * 80 + 10;
                    Canvas.SetLeft(ss, k);
                    Canvas.SetTop(ss, l);
                    can.Children.Add(ss);
                }
            }
            // Rebinding the TabControl to the new list replaces all previously shown tabs.
            TabControl.ItemsSource = items;
            
        }


        private void NewShuaxin()
        {
        }

        private void BtnSaveChanged(object sender, RoutedEventArgs e)
        {
 
        }
    }
    
}

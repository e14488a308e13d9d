using Microsoft.Win32;
using SQLHelper.DataClass;
using SQLHelper.DataClass.ConferenceProcedure;
using SQLHelper.DataClass.ViceScreen;
using SQLHelper.DataClass.SignSetModel;
using SQLHelper.UserControlViewModel;
using UDPHelper;
using 数字表决系统.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using 数字表决系统.View.ViewPage.VoteViewPage;
using 数字表决系统.View.Windows;
using Application = System.Windows.Application;
using ComboBox = System.Windows.Controls.ComboBox;
using DataGrid = System.Windows.Controls.DataGrid;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using SQLHelper.DataClass.VoteViewModel;

namespace 数字表决系统.View.ViewPage
{
    /// <summary>
    /// ConferenceProcedure.xaml 的交互逻辑
    /// </summary>
    public partial class ConferenceProcedurePrepare : Page
    {
        #region 属性
        /// <summary>
        /// 人员列表
        /// </summary>
        private ObservableCollection<string> renyuanList = new ObservableCollection<string>();
        /// <summary>
        /// Display strings for the host combo box in each history row, built as Numbering-Name from
        /// App.list in the same order. Because of that order, a selected index is also an index
        /// into App.list, and the trailing empty entry serves as the clear option.
        /// </summary>
        public ObservableCollection<string> RenyuanList
        {
            get { return renyuanList; }
            set { renyuanList = value; }
        }

        /// <summary>
        /// 会场列表
        /// </summary>
        private ObservableCollection<string> huichangList = new ObservableCollection<string>();
        /// <summary>
        /// Display strings for the venue layout combo box, built as Bianhao-Mingcheng from
        /// App.listVenueLyout in list order plus a trailing empty entry, which lets
        /// cbmXMMC_SelectionChanged use the selected index directly against App.listVenueLyout.
        /// </summary>
        public ObservableCollection<string> HuichangList
        {
            get { return huichangList; }
            set { huichangList = value; }
        }

        /// <summary>
        /// 初始化人员列表
        /// </summary>
        public void InitRenyuanList()
        {
            //如果人员列表有数据
            if (App.list == null) return;
            //如果会场列表有数据
            if (App.listVenueLyout == null) return;
            //清空人员列表
            RenyuanList.Clear();
            //清空会场列表
            HuichangList.Clear();
            //遍历这张表
            foreach (ListNumber model in App.list)
            {
                //添加index和姓名用于显示
                RenyuanList.Add(model.Numbering + "-" + model.Name);
            }
            //末尾添加空数据用于清除
            RenyuanList.Add("");
            //遍历会场列表
            foreach (SQLHelper.DataClass.VenueLayout.VenueLayout model in App.listVenueLyout)
            {
                //添加编号和名称用于显示
                HuichangList.Add(model.Bianhao + "-" + model.Mingcheng);
            }
            //末尾添加空数据用于清除
            HuichangList.Add("");
            //清空列表时各行的选择也被清掉，重新生成历史记录的行
            HuiyiJC.Items.Refresh();
        }
        #endregion

        /// <summary>
        /// 会议进程项目列表的数据源
        /// </summary>
        private ObservableCollection<ConferenceProcedureList> custdata;

        /// <summary>
        /// 是否正在调整会议进程项目的顺序
        /// </summary>
        private bool updomw = false;

        /// <summary>
        /// 加载的会议进程的ID，为空时表示新建
        /// </summary>
        private string loadID = "";

        /// <summary>
        /// Backing field of TypeTolist; its entries line up index by index with TypeTolistID, which
        /// holds the ID behind each display string.
        /// </summary>
        private ObservableCollection<string> typetolist = new ObservableCollection<string>();

        /// <summary>
        /// 每个会议进程项目对应的表决，评分等类型的ID
        /// </summary>
        private List<string> TypeTolistID;
        /// <summary>
        /// 会议进程项目列表
        /// </summary>
        public ObservableCollection<string> TypeTolist
        {
            get { return typetolist; }
            set { typetolist = value; }
        }

        /// <summary>
        /// 下拉框选项
        /// </summary>
        private ObservableCollection<string> _selectionList = new ObservableCollection<string>();
        /// <summary>
        /// 类型列表，在xaml里绑定，用于选择类型
        /// </summary>
        public ObservableCollection<string> SelectionList
        {
            get { return _selectionList; }
            set { _selectionList = value; }
        }

        /// <summary>
        /// 根据类型刷新项目名称列表和对应的ID列表
        /// </summary>
        /// <param name="str">类型</param>
        public void SetTypeTolist(string str)
        {
            // Each known branch replaces both lists with fresh ones, so TypeTolist and
            // TypeTolistID start empty and grow together, keeping index i of the display list
            // paired with index i of the ID list. An unknown or empty str reaches the default
            // branch and leaves the previous lists in place.
            switch (str)
            {
                case "副屏":
                    TypeTolist = new ObservableCollection<string>();
                    TypeTolistID = new List<string>();
                    // 副屏 entries are not filtered by use, so the same App.listViceScreen record
                    // can be picked by several rows. The list index therefore equals the
                    // App.listViceScreen index, which cbmXMMC_SelectionChanged_1 relies on.
                    foreach (var vs in App.listViceScreen)
                    {
                        TypeTolist.Add(vs.Bianhao + " - " + vs.Mingcheng);
                        TypeTolistID.Add(vs.ID);
                    }
                    break;
                case "签到":
                    TypeTolist = new ObservableCollection<string>();
                    TypeTolistID = new List<string>();
                    //只有一个设置且数据库中不存在时不显示
                    if (App.sign.Count == 1 && App.SQL.GetSignSetModel(App.sign.ElementAt(0).ID, "") == null) return;
                    // Example: with sign settings A and B, where row 1 holds A and row 2 is
                    // selected, the list becomes just B and index 0 maps to B's ID. If row 1 is
                    // selected instead, both A and B stay listed, because only rows other than the
                    // selected one are checked.
                    foreach (var vs in App.sign)
                    {
                        //已经被其他会议进程项目使用的设置不再显示（本行的设置留在列表中，下标与ID列表一致）
                        if (!custdata.Any(s => s != dataGrid.SelectedItem && s.Leixing_ID == vs.ID))
                        {
                            TypeTolist.Add(vs.SerialNumber + " - " + vs.Appellation);
                            TypeTolistID.Add(vs.ID);
                        }
                    }
                    break;
                case "表决":
                    TypeTolist = new ObservableCollection<string>();
                    TypeTolistID = new List<string>();
                    // With exactly one vote setting that GetVoteViewPageViewModel cannot find, the
                    // method returns after both lists were already emptied, so the item combo box
                    // offers nothing for 表决. The same one-setting check comes before the 签到, 评分,
                    // 人工 and 选举 loops.
                    if (App.vote.Count == 1 && App.SQL.GetVoteViewPageViewModel(App.vote.ElementAt(0).ID, "") == null) return;
                    foreach (var vs in App.vote)
                    {
                        // IDs already held by other rows are left out here as for 签到, so through
                        // this combo box one setting cannot be assigned to two rows of the same
                        // procedure.
                        if (!custdata.Any(s => s != dataGrid.SelectedItem && s.Leixing_ID == vs.ID))
                        {
                            TypeTolist.Add(vs.SerialNumber + " - " + vs.Appellation);
                            TypeTolistID.Add(vs.ID);
                        }
                    }
                    break;
                case "评分":
                    TypeTolist = new ObservableCollection<string>();
                    TypeTolistID = new List<string>();
                    if (App.score.Count == 1 && App.SQL.GetScoreViewPageViewModel(App.score.ElementAt(0).ID, "") == null) return;
                    foreach (var vs in App.score)
                    {
                        if (!custdata.Any(s => s != dataGrid.SelectedItem && s.Leixing_ID == vs.ID))
                        {
                            TypeTolist.Add(vs.SerialNumber + " - " + vs.Appellation);
                            TypeTolistID.Add(vs.ID);
                        }
                    }
                    break;
                case "人工":
                    TypeTolist = new ObservableCollection<string>();
                    TypeTolistID = new List<string>();
                    if (App.artificial.Count == 1 && App.SQL.GetArtificialViewPageViewModelformID(App.artificial.ElementAt(0).ID) == null) return;
                    foreach (var vs in App.artificial)
                    {
                        if (!custdata.Any(s => s != dataGrid.SelectedItem && s.Leixing_ID == vs.ID))
                        {
                            TypeTolist.Add(vs.SerialNumber + " - " + vs.Appellation);
                            TypeTolistID.Add(vs.ID);
                        }
                    }
                    break;
                case "选举":
                    TypeTolist = new ObservableCollection<string>();
                    TypeTolistID = new List<string>();
                    if (App.eletion.Count == 1 && App.SQL.GetElectionViewPageViewModel(App.eletion.ElementAt(0).ID, "") == null) return;
                    foreach (var vs in App.eletion)
                    {
                        if (!custdata.Any(s => s != dataGrid.SelectedItem && s.Leixing_ID == vs.ID))
                        {
                            TypeTolist.Add(vs.SerialNumber + " - " + vs.Appellation);
                            TypeTolistID.Add(vs.ID);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 生成会议进程项目并保存的窗口
        /// </summary>
        private Waiting waiting;
        /// <summary>
        /// 定时器，保存会议进程项目时判断是否操作时间过长
        /// </summary>
        private DispatcherTimer timer;
        /// <summary>
        /// 计数
        /// </summary>
        private int timernum;

        /// <summary>
        /// Sets up the six Leixing choices, an empty row collection, the history and combo lists,
        /// today's date and a blank ConferenceProcedureArchive for the header form. The jincheng
        /// DataContext created here is the object Save later reads and writes.
        /// </summary>
        public ConferenceProcedurePrepare()
        {
            InitializeComponent();
            // The order here fixes the order of the Leixing combo box. SetTypeTolist,
            // cbmXMMC_SelectionChanged_1 and the export switch compare rows against these exact
            // strings, so a row whose Leixing differs from all of them matches no branch.
            SelectionList.Add("副屏");
            SelectionList.Add("签到");
            SelectionList.Add("表决");
            SelectionList.Add("评分");
            SelectionList.Add("人工");
            SelectionList.Add("选举");
            custdata = new ObservableCollection<ConferenceProcedureList>();
            // At first the grid gets custdata through DataContext. BtnJZ_Click later puts a loaded
            // collection in through ItemsSource instead.
            dataGrid.DataContext = custdata;
            // Fills the host and venue lists, or leaves them empty when App.list or
            // App.listVenueLyout is still null.
            InitRenyuanList();
            Init();
            datepicker.SelectedDate = DateTime.Now;
            jincheng.DataContext = new ConferenceProcedureArchive();
        }

        /// <summary>
        /// 初始化历史记录
        /// </summary>
        public void Init()
        {
            //如果是超管账户，加载全部的记录
            if (App.UserName.Name == "admin")
            {
                // The account named admin sees every archive, and any other account gets only the
                // archives GetConferenceProcedureArchive returns for its name. In both cases
                // App.conference is replaced, so other code that reads it sees the same set this
                // page shows.
                ObservableCollection<ConferenceProcedureArchive> db = App.SQL.GetConferenceProcedureArchive();
                App.conference = db;
            }
            //否则值加载对应账户的记录
            else
            {
                ObservableCollection<ConferenceProcedureArchive> db = App.SQL.GetConferenceProcedureArchive(App.UserName.Name);
                App.conference = db;
            }
            //面板数据源
            HuiyiJC.ItemsSource = App.conference;
        }

        /// <summary>
        /// 更新会议进程项目序号显示
        /// </summary>
        public void UpdateID()
        {
            // Renumbers Xuhao as 1..n in the current collection order and is called after every
            // removal and swap. Example: deleting the second of four rows leaves Xuhao 1, 3, 4,
            // which this loop turns into 1, 2, 3.
            for (int i = custdata.Count, j = 0; j < i; j++)
            {
                custdata[j].Xuhao = j + 1;
            }
        }

        #region 会议进程项目的增加，刷新，上升，下降，保存，其中保存会使用到多线程技术

        private void BtnNew_Click(object sender, RoutedEventArgs e)
        {
            // The new row gets Xuhao Count + 1, so appending keeps the numbering continuous
            // without UpdateID. Its Leixing and Leixing_ID keep the ConferenceProcedureList
            // defaults until the user picks them, and Save refuses to write while any Leixing_ID
            // is empty or null.
            int index = custdata.Count + 1;
            custdata.Add(new ConferenceProcedureList { Xuhao = index });
        }

        //主持人下拉框
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Handles the host combo box inside a HuiyiJC row. The row's DataContext is the
            // ConferenceProcedureArchive to update, and a change is written to the database at
            // once instead of waiting for Save.
            ComboBox cbo = sender as ComboBox;
            //下拉框所在行的会议
            ConferenceProcedureArchive cf = cbo.DataContext as ConferenceProcedureArchive;
            //如果用户点中（生成行时的选择不算）
            if (cbo.SelectedItem != null && cf != null && (cbo.IsDropDownOpen || cbo.IsKeyboardFocusWithin))
            {
                //点中末尾的空数据，用于清空
                if ((string)cbo.SelectedItem == "")
                {
                    //将该会议的主持人ID清空
                    cf.RenyuanMD = "";
                    cf.RenyuanMD_ID = "";
                    App.SQL.UpdateConferenceProcedureArchive(cf);
                }
                //点中正常的下拉框
                else
                {
                    //将该会议的主持人ID值为选中列表的下标的ID
                    cf.RenyuanMD = cbo.SelectedItem.ToString();
                    // SelectedIndex lines up with App.list because RenyuanList was built from it
                    // in order. The trailing empty entry sits one past the end of App.list, which
                    // is why the branch above handles it first. Example: three people give four
                    // entries, and index 3 is the empty one.
                    int index = cbo.SelectedIndex;
                    cf.RenyuanMD_ID = App.list[index].ID;
                    App.SQL.UpdateConferenceProcedureArchive(cf);
                }
            }

            // Whatever the combo box did, the item list is rebuilt from the Leixing of the
            // selected grid row, if there is one.
            if (dataGrid.SelectedItem is ConferenceProcedureList)
            {
                string leixing = ((ConferenceProcedureList)dataGrid.SelectedItem).Leixing;
                SetTypeTolist(leixing);
            }
        }

        //类型下拉框
        private void ComboBox_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            //如果是更新会议进程项目，不执行这一步
            if (updomw == true) return;

            var cbm = sender as ComboBox;
            var combo = (string)cbm.SelectedItem;
            //下拉框所在行的项目，用户点中时才改（生成行时的选择不算）
            ConferenceProcedureList row = cbm.DataContext as ConferenceProcedureList;
            // Only changes the user makes are applied. Combo boxes also raise SelectionChanged
            // when rows are generated, and without the IsDropDownOpen or IsKeyboardFocusWithin
            // test those selections would overwrite row data.
            if (row != null && (cbm.IsDropDownOpen || cbm.IsKeyboardFocusWithin))
            {
                //如果选择的内容和现在且换
                if (combo != row.Leixing)
                {
                    // Switching Leixing clears XiangmuMC and Leixing_ID because the old ID belongs
                    // to a setting of the previous kind. If it stayed, Save would accept a row
                    // whose ID points into the wrong list.
                    row.Leixing = combo;
                    row.XiangmuMC = "";
                    row.Leixing_ID = "";
                    // TypeTolist is shared by the whole page, so it is rebuilt only when the
                    // edited row is the selected one. Otherwise the selected row's item list would
                    // be replaced by the choices for another row's kind.
                    if (row == dataGrid.SelectedItem) SetTypeTolist(combo);
                }
            }
        }

        private void dataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //如果是更新会议进程项目，不执行这一步
            if (updomw == true) return;

            // Rebuilds the item list for the newly selected row. This is skipped while updomw is
            // set, because the swaps in BtnListSY_Click and BtnListXY_Click move the selection
            // through rows in between.
            if (dataGrid.SelectedItem is ConferenceProcedureList)
            {
                string leixing = ((ConferenceProcedureList)dataGrid.SelectedItem).Leixing;
                SetTypeTolist(leixing);
            }
        }

        private void BtnListSC_Click(object sender, RoutedEventArgs e)
        {
            // Selected rows are copied out first because each Remove also takes the row out of
            // dataGrid.SelectedItems. Changing that collection while enumerating it would break
            // the loop.
            ObservableCollection<ConferenceProcedureList> tempcust = new ObservableCollection<ConferenceProcedureList>();
            foreach (var item in dataGrid.SelectedItems)
            {
                if (item is ConferenceProcedureList)
                {
                    tempcust.Add((ConferenceProcedureList)item);
                }
            }
            foreach (var item in tempcust)
            {
                custdata.Remove(item);
            }
            // Closes the gaps the removal left in Xuhao.
            UpdateID();
        }

        private void BtnListQC_Click(object sender, RoutedEventArgs e)
        {
            // Empties the rows but leaves loadID and the header form as they are, so a later save
            // still targets the loaded archive if one was loaded.
            custdata.Clear();
        }

        private void BtnListSY_Click(object sender, RoutedEventArgs e)
        {
            //如果只选中一个，且不等于最上面的选项
            if (dataGrid.SelectedItems.Count != 1) return;
            // Together with the check above, this allows only a single selected row that is not
            // already the first one. SelectedIndex is -1 without a selection and 0 for the top
            // row.
            if (dataGrid.SelectedIndex < 1) return;
            if (dataGrid.SelectedItem is ConferenceProcedureList)
            {
                //更新会议进程项目的标识置为真
                updomw = true;
                // updomw stays set around the swap, so the selection and Leixing handlers ignore
                // the changes in between. Example: with index 2 selected, indexes 1 and 2 trade
                // places, Xuhao is renumbered and the selection follows to index 1.
                int index = dataGrid.SelectedIndex;
                var model = custdata[index - 1];
                custdata[index - 1] = custdata[index];
                custdata[index] = model;
                UpdateID();
                dataGrid.SelectedIndex = index - 1;
                // Focus goes back to the grid after the button click took it.
                dataGrid.Focus();
                //更新会议进程项目的标识置为假
                updomw = false;
            }
        }

        private void BtnListXY_Click(object sender, RoutedEventArgs e)
        {
            if (dataGrid.SelectedIndex < 0) return;
            if (dataGrid.SelectedItems.Count != 1) return;
            // Count - 2 is the highest index that still has a row below it. Example: with four
            // rows, index 3 is the last one, and 3 > 2 stops the move.
            if (dataGrid.SelectedIndex > custdata.Count - 2) return;
            if (dataGrid.SelectedItem is ConferenceProcedureList)
            {
                //更新会议进程项目的标识置为真
                updomw = true;
                int index = dataGrid.SelectedIndex;
                var model = custdata[index + 1];
                custdata[index + 1] = custdata[index];
                custdata[index] = model;
                UpdateID();
                dataGrid.ItemsSource = custdata;
                UpdateID();
                // The selection follows the moved row to its new index while the updomw guard is
                // still set.
                dataGrid.SelectedIndex = index + 1;
                dataGrid.Focus();
                //更新会议进程项目的标识置为假
                updomw = false;
            }
        }

        /// <summary>
        /// Runs on a worker thread started by newmyEventHandler. Every UI read, message box and
        /// change to bound objects goes through Dispatcher.Invoke, and every path that returns
        /// normally sets timernum to 3 so the timer closes the Waiting window.
        /// </summary>
        private void Save()
        {
            //保存会议进程，如果该会议进程里没有项目
            if (custdata == null || custdata.Count == 0)
            {
                this.Dispatcher.Invoke(() => MessageBox.Show((string)this.FindResource("Conferencejinchengxiangmuliebiaobunengweikong"), (string)this.FindResource("Conferencetishi")));
                timernum = 3;
            }
            //如果该会议进程里有项目没有填类型或项目名称
            else if (custdata.Any(s => s.Leixing == "" || s.Leixing_ID == "" || s.Leixing_ID == null))
            {
                // A row with an empty Leixing, or with an empty or null Leixing_ID, stops the save
                // before anything is written.
                this.Dispatcher.Invoke(() => MessageBox.Show((string)this.FindResource("Conferencejinchengxiangmuliebiaobunengweikong"), (string)this.FindResource("Conferencetishi")));
                timernum = 3;
            }
            else
            {
                //会议基础信息
                ConferenceProcedureArchive cf = null;
                // Filled on the UI thread only when validation passes. If it stays null, the
                // worker writes nothing.
                ObservableCollection<ConferenceProcedureList> newcustdata = null;
                //填加或更新数据
                this.Dispatcher.Invoke(() =>
                {
                    //获得会议的基础信息
                    cf = jincheng.DataContext as ConferenceProcedureArchive;
                    //如果会议名称或者会议编号为空或者无
                    if (cf.Mingcheng == null||cf.Huiyibianhao==null||cf.Mingcheng == ""||cf.Huiyibianhao=="")
                    {
                        // Mingcheng and Huiyibianhao must both be non-empty. The check runs on the
                        // UI thread because cf is the form's bound object.
                        MessageBox.Show((string)this.FindResource("Conferencemingchenghuiyibuweikong"), (string)this.FindResource("Conferencetishi"));
                        timernum = 3;
                    }
                    //如果该会议进程里有项目没有选择项目名称
                    else if (custdata.Any(s => s.Leixing_ID == ""))
                    {
                        MessageBox.Show((string)this.FindResource("Conferencehuiyijinchengbunengweikong"), (string)this.FindResource("Conferencetishi"));
                        timernum = 3;
                    }
                    else
                    {
                        //重置总数
                        waiting.Max = custdata.Count;
                        //拷贝会议进程项目
                        newcustdata = new ObservableCollection<ConferenceProcedureList>(custdata);
                        //赋值会议基础信息
                        cf.Zhuangtai = "未完成";
                        // A new save always gets a fresh ID from Getnewid, starts as 未完成 and is
                        // owned by the logged-in account. Saving the same form twice without
                        // loading anything therefore creates two archives.
                        cf.Username = App.UserName.Name;
                        cf.ID = App.SQL.Getnewid();
                        // The date is stored as text in the current culture's short date pattern
                        // ("d"), so its exact form depends on the machine's settings.
                        cf.Huiyishijian = datepicker.SelectedDate.Value.ToString("d");
                        //向数据库添加会议基础数据
                        App.SQL.AddConferenceProcedureArchive(cf);
                    }
                });
                //如果有会议进程项目，一个个保存到数据库
                if (newcustdata != null)
                {
                    // The worker loops over newcustdata, a copy taken on the UI thread, so adding
                    // or removing grid rows during the save does not disturb the loop. Each row is
                    // tied to its archive by writing the archive ID into
                    // ConferenceProcedureArchive_Xuhao, and waiting.AddOne advances progress
                    // toward the Max set earlier.
                    foreach (var item in newcustdata)
                    {
                        item.ConferenceProcedureArchive_Xuhao = cf.ID;
                        App.SQL.AddConferenceProcedureList(item);
                        waiting.AddOne();
                    }
                }
                //重置历史记录
                this.Dispatcher.Invoke(() =>
                {
                    // Reloads the history so the new archive appears. timernum is set to 3 last,
                    // so the Waiting window stays open until the reload is done.
                    Init();
                    timernum = 3;
                });
            }
        }

        /// <summary>
        /// Same flow as Save, but for an archive loaded through BtnJZ_Click. The stored archive and
        /// its rows are deleted and written again under the same id, so data recorded elsewhere
        /// under that id stays linked to it.
        /// </summary>
        private void Save(string id)
        {
            //保存会议进程，如果该会议进程里没有项目
            if (custdata == null || custdata.Count == 0)
            {
                this.Dispatcher.Invoke(() => MessageBox.Show((string)this.FindResource("Conferencejinchengxiangmuliebiaobunengweikong"), (string)this.FindResource("Conferencetishi")));
                timernum = 3;
            }
            //如果该会议进程里有项目没有填类型或项目名称
            else if (custdata.Any(s => s.Leixing == "" || s.Leixing_ID == "" || s.Leixing_ID == null))
            {
                this.Dispatcher.Invoke(() => MessageBox.Show((string)this.FindResource("Conferencejinchengxiangmuleixinghexiangmumingcheng"), (string)this.FindResource("Conferencetishi")));
                timernum = 3;
            }
            else
            {
                //会议基础信息
                ConferenceProcedureArchive cf = null;
                ObservableCollection<ConferenceProcedureList> newcustdata = null;
                //填加或更新数据
                this.Dispatcher.Invoke(() =>
                {
                    //获得会议的基础信息
                    cf = jincheng.DataContext as ConferenceProcedureArchive;
                    //如果会议名称或者会议编号为空或者无
                    if (cf.Mingcheng == null || cf.Huiyibianhao == null || cf.Mingcheng == "" || cf.Huiyibianhao == "")
                    {
                        MessageBox.Show((string)this.FindResource("Conferencemingchenghuiyibuweikong"), (string)this.FindResource("Conferencetishi"));
                        timernum = 3;
                    }
                    //如果该会议进程里有项目没有选择项目名称
                    else if (custdata.Any(s => s.Leixing_ID == ""))
                    {
                        MessageBox.Show((string)this.FindResource("Conferencehuiyijinchengbunengweikong"), (string)this.FindResource("Conferencetishi"));
                        timernum = 3;
                    }
                    else
                    {
                        //重置总数
                        waiting.Max = custdata.Count;
                        //拷贝会议进程项目
                        newcustdata = new ObservableCollection<ConferenceProcedureList>(custdata);
                        //从进程_存档删除该会议进程
                        App.SQL.DeleteConferenceProcedureArchive(id, "");
                        //从进程_列表删除该会议进程
                        App.SQL.DeleteConferenceProcedureList(id);
                        //赋值会议基础信息
                        cf.Zhuangtai = "未完成";
                        cf.Username = App.UserName.Name;
                        // The old archive and rows were removed just above because the id is
                        // reused. Those deletes clear the previous rows, so only the current grid
                        // rows end up stored under this id.
                        cf.ID = id;
                        cf.Huiyishijian = datepicker.SelectedDate.Value.ToString("d");
                        //向数据库添加会议基础数据
                        App.SQL.AddConferenceProcedureArchive(cf);
                    }
                });
                //如果有会议进程项目，一个个保存到数据库
                if (newcustdata != null)
                {
                    foreach (var item in newcustdata)
                    {
                        item.ConferenceProcedureArchive_Xuhao = cf.ID;
                        App.SQL.AddConferenceProcedureList(item);
                        waiting.AddOne();
                    }
                }
                //重置历史记录，重置状态
                this.Dispatcher.Invoke(() =>
                {
                    Init();
                    // After a replace, the page returns to new-save mode: baocunxiugai is disabled
                    // and loadID is cleared. The next save then creates a new archive unless
                    // another one is loaded.
                    baocunxiugai.IsEnabled = false;
                    loadID = "";
                    timernum = 3;
                });
            }
        }

        //加载中的窗口中的委托、保存按钮的定时器、修改按钮的定时器中的定时器
        //在xaml界面打开加载中的窗口时，会使用到这个事件通过委托执行写了的操作（保存或修改）通知加载中的窗口加一操作

        /// <summary>
        /// 加载中的窗口中的委托
        /// </summary>
        /// <param name="a"></param>
        public delegate void WaitingAddOne(int a);
        /// <summary>
        /// 加载中的窗口中的委托
        /// </summary>
        public event WaitingAddOne AddOne;
        /// <summary>
        /// 加载中的窗口中的委托调用函数
        /// </summary>
        /// <param name="a">传递一个参数，可以不传递</param>
        public void OnAddOne(int a)
        {
            // Raises AddOne only when a handler is attached; with no handler it does nothing.
            if (AddOne != null)
            {
                AddOne(a);
            }
        }
        /// <summary>
        /// 保存会议进程
        /// </summary>
        private void BtnListSave_Click(object sender, RoutedEventArgs e)
        {
            //初始化定时器
            waiting = new Waiting();
            // Each click builds a new Waiting window and a new timer. timernum 0 starts the tick
            // sequence in newmyEventHandler, which shows the window, starts the save thread and,
            // once the thread sets timernum to 3, stops the timer and closes the window.
            waiting.Owner = App.Current.MainWindow;
            timer = new DispatcherTimer();
            // A 1 ms interval makes the timer tick as often as the dispatcher allows, so the steps
            // follow each other quickly while the window can still render between ticks.
            timer.Interval = TimeSpan.FromMilliseconds(1);
            timer.Tick += new EventHandler(newmyEventHandler);
            timernum = 0;
            timer.Start();
        }

        /// <summary>
        /// 修改存在的会议进程运行的保存函数
        /// </summary>
        private void NewSave()
        {
            // Wraps Save(loadID) because ThreadStart takes only a parameterless method. loadID is
            // read when the thread starts running.
            Save(loadID);
        }

        /// <summary>
        /// 保存会议进程相关的定时器事件
        /// </summary>
        private void newmyEventHandler(object sender, EventArgs e)
        {
            //第一执行到这儿
            if (timernum == 0)
            {
                //委托到界面线程，显示加载界面
                this.Dispatcher.Invoke(() =>
                {
                    // First tick (timernum 0). The handler already runs on the UI thread, so this
                    // Invoke runs directly: it moves to state 1 and shows the Waiting window
                    // before any work starts.
                    timernum++;
                    waiting.ShowWnd();
                });
            }
            //刷新到页面，开启保存线程
            else if (timernum == 1)
            {
                // Second tick (timernum 1). State 2 is set before the thread starts, so later
                // ticks pass both branches and only check for 3. loadID picks the branch: a
                // non-empty value replaces the loaded archive, and an empty one creates a new
                // archive.
                timernum++;
                //如果是修改的情况
                if (loadID != "")
                {
                    //创建线程，执行修改
                    Thread t = new Thread(new ThreadStart(NewSave));
                    // The database inserts run on this thread, so the UI thread stays free to
                    // repaint the Waiting window and its progress.
                    t.Priority = ThreadPriority.Highest;
                    t.Start();
                }
                //创建线程，执行保存
                else
                {
                    Thread t = new Thread(new ThreadStart(Save));
                    t.Priority = ThreadPriority.Highest;
                    t.Start();
                }
            }
            // Only Save and Save(id) set state 3; state 2 just means waiting. This check is a
            // separate if, so any tick that finds 3 ends the sequence.
            if (timernum == 3)
            {
                //结束定时器
                timer.Stop();
                //关闭加载页面
                waiting.Close();
            }
        }
        #endregion



        private void HuiyiJC_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        //预览按键
        private void dataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down move the single selected row the way BtnListSY_Click and BtnListXY_Click
            // do, but without the updomw guard and without moving the selection. e.Handled stays
            // false, so the key still reaches the grid's own handling afterwards.
            switch (e.Key)
            {
                case Key.Up:
                    if (dataGrid.SelectedItems.Count != 1) return;
                    if (dataGrid.SelectedIndex < 1) return;
                    if (dataGrid.SelectedItem is ConferenceProcedureList)
                    {
                        int index = dataGrid.SelectedIndex;
                        var model = custdata[index - 1];
                        custdata[index - 1] = custdata[index];
                        custdata[index] = model;
                        UpdateID();
                        dataGrid.ItemsSource = custdata;
                    }
                    break;
                case Key.Down:
                    if (dataGrid.SelectedIndex < 0) return;
                    if (dataGrid.SelectedItems.Count != 1) return;
                    if (dataGrid.SelectedIndex > custdata.Count - 2) return;
                    if (dataGrid.SelectedItem is ConferenceProcedureList)
                    {
                        int index = dataGrid.SelectedIndex;
                        var model = custdata[index + 1];
                        custdata[index + 1] = custdata[index];
                        custdata[index] = model;
                        UpdateID();
                        dataGrid.ItemsSource = custdata;
                    }
                    break;
                default:
                    break;
            }
        }

        #region 会议历史记录的加载，列表加载，删除等操作

        //会议基础_存档的加载
        private void BtnJZ_Click(object sender, RoutedEventArgs e)
        {
            // jincheng is bound to the same archive object HuiyiJC shows, so edits in the header
            // form change that history row until Init reloads it.
            if (HuiyiJC.SelectedItem is ConferenceProcedureArchive)
            {
                //jincheng的上下文改为选择的会议基础信息
                jincheng.DataContext = HuiyiJC.SelectedItem;
                //选中的会议对应的ID
                string id = ((ConferenceProcedureArchive)HuiyiJC.SelectedItem).ID;
                //选中的会议对应的状态
                if (((ConferenceProcedureArchive)HuiyiJC.SelectedItem).Zhuangtai != "已完成")
                {
                    // Only archives whose Zhuangtai is not 已完成 can be replaced in place, because
                    // loadID then routes the next save to Save(id). A finished archive can be
                    // viewed, but saving it creates a new archive.
                    baocunxiugai.IsEnabled = true;
                    loadID = id;
                }
                else
                {
                    baocunxiugai.IsEnabled = false;
                    loadID = "";
                }
                // The old collection is emptied and then replaced by the loaded one. ItemsSource
                // is pointed at the new collection, since the grid would otherwise keep showing
                // the old one.
                custdata.Clear();
                custdata = App.SQL.GetConferenceProcedureList(id);
                //会议进程里项目列表的数据源
                dataGrid.ItemsSource = custdata;
            }
        }

        private void BtnSC(object sender, RoutedEventArgs e)
        {
            if (HuiyiJC.SelectedItem is ConferenceProcedureArchive)
            {
                //弹出删除吗的询问窗口
                Warning w = new Warning((string)this.FindResource("Conferenceshifouquerenqingchushuju"));
                // Deletion needs confirmation in the Warning dialog; if IsSure is false, the
                // method stops before anything is removed.
                w.ShowDialog();
                if (w.IsSure == false) return;
                //找到会议进程运行的ID
                string id = ((ConferenceProcedureArchive)HuiyiJC.SelectedItem).ID;
                //从会议进程运行_存档删除对应会议信息
                App.SQL.DeleteConferenceProcedureArchive(id, "");
                //从会议进程运行_列表删除对应会议信息
                App.SQL.DeleteConferenceProcedureList(id);
                //从签到_数据列表删除对应会议的签到记录
                App.SQL.DeleteSignData(id);
                //从表决_数据列表删除对应会议的表决记录
                App.SQL.DeleteVoteData(id);
                //从评分_数据列表删除对应会议的评分记录
                App.SQL.DeleteScoreData(id);
                //从人工_数据列表删除对应会议的人工记录
                App.SQL.DeleteArtificialData(id);
                //从选举_数据列表删除对应会议的选举记录
                App.SQL.DeleteElectionData(id);
                // The archive, its rows and each kind of recorded data for this id are removed
                // before Init reloads App.conference, so the row disappears from the history.
                Init();
            }
        }

        private void BtnQC(object sender, RoutedEventArgs e)
        {
            //弹出删除吗的询问窗口
            Warning w = new Warning((string)this.FindResource("Conferenceshifouquerenqingchushuju"));
            w.ShowDialog();
            if (w.IsSure == false) return;
            //如果是超管账户
            if (App.UserName.Name == "admin")
            {
                //从会议进程运行_存档清空对应会议信息
                App.SQL.DeleteConferenceProcedureArchive();
                //从会议进程运行_列表清空对应会议信息
                App.SQL.DeleteConferenceProcedureList();
                //从签到_数据列表清空对应会议的签到记录
                App.SQL.DeleteSignData();
                //从表决_数据列表清空对应会议的表决记录
                App.SQL.DeleteVoteData();
                //从评分_数据列表清空对应会议的评分记录
                App.SQL.DeleteScoreData();
                //从人工_数据列表清空对应会议的人工记录
                App.SQL.DeleteArtificialData();
                //从选举_数据列表清空对应会议的选举记录
                App.SQL.DeleteElectionData();
            }
            //如果不是
            else
            {
                //查询该账户创建的所有会议进程运行的ID
                var t = from c in App.conference where c.Username == App.UserName.Name select c.ID;
                //遍历每个会议的ID
                foreach (string item in t)
                {
                    //清空会议进程列表
                    App.SQL.DeleteConferenceProcedureList(item);
                    //清空签到记录列表
                    App.SQL.DeleteSignData(item);
                    //清空表决记录列表
                    App.SQL.DeleteVoteData(item);
                    //清空评分记录列表
                    App.SQL.DeleteScoreData(item);
                    //清空人工记录列表
                    App.SQL.DeleteArtificialData(item);
                    //清空选举记录列表
                    App.SQL.DeleteElectionData(item);
                }
                //清空会议进程存档列表
                App.SQL.DeleteConferenceProcedureArchive(App.UserName.Name);
            }
            //历史记录数据源
            HuiyiJC.ItemsSource = App.conference;
            // For admin every table is cleared outright. Other accounts loop over their own
            // archive IDs from App.conference, which Init loaded for this account only, and
            // finally remove their archives by name. Init then reloads the history list.
            Init();
        }

        private void BtnHY(object sender, RoutedEventArgs e)
        {
            //如果面板没选中项目
            if (HuiyiJC.SelectedIndex == -1) return;
            //如果选中的项目状态不是已完成，则不执行下面操作
            ConferenceProcedureArchive cf = HuiyiJC.SelectedItem as ConferenceProcedureArchive;
            // Restore applies only to archives marked 已完成; any other archive returns without a
            // message.
            if (cf.Zhuangtai != "已完成") return;
            //询问是否恢复该项目的数据
            Warning w = new Warning((string)this.FindResource("Conferenceshifouhuifugaixiangmudeshuju"));
            w.ShowDialog();
            if (w.IsSure)
            {
                //改相应的会议进程_存档状态值为未完成
                cf.Zhuangtai = "未完成";
                // Restoring sets the archive back to 未完成 and deletes its recorded sign, vote,
                // score, artificial and election data. The stored rows stay, so the procedure can
                // be run again from its first row.
                App.SQL.UpdateConferenceProcedureArchive(cf);
                //删除相应的历史数据记录
                App.SQL.DeleteSignData(cf.ID);
                App.SQL.DeleteVoteData(cf.ID);
                App.SQL.DeleteScoreData(cf.ID);
                App.SQL.DeleteArtificialData(cf.ID);
                App.SQL.DeleteElectionData(cf.ID);
                Init();
            }
        }
        #endregion

        /// <summary>
        /// Starts the selected archive only after several checks pass. Each failed check shows a
        /// message and returns before anything is sent.
        /// </summary>
        private void BtnZXJC(object sender, RoutedEventArgs e)
        {
            //如果面板没选中项目
            if (HuiyiJC.SelectedIndex == -1) return;
            //如果与集控的连接为空
            if (App.udpClient == null)
            {
                // App.udpClient must exist, and App.listOnline must hold at least one entry.
                MessageBox.Show((string)this.FindResource("Conferencewangluoweilianjie"));
                return;
            }
            //如果客户端列表没有单元
            if (App.listOnline == null || App.listOnline.Count == 0)
            {
                MessageBox.Show((string)this.FindResource("Conferencemeiyoulianjiedanyuan"));
                return;
            }
            //获得选中行知道的会议
            ConferenceProcedureArchive cf = HuiyiJC.SelectedItem as ConferenceProcedureArchive;
            //获得该会议的会议进程
            ObservableCollection<ConferenceProcedureList> qianlist = App.SQL.GetConferenceProcedureList(cf.ID);

            // Only 签到 and 表决 rows are checked. The referenced setting must still be in App.sign or
            // App.vote, and when that setting has VenuelayoutModel set, the archive needs a
            // HuichangBJ_ID. Example: a 表决 row whose setting has VenuelayoutModel true, on an
            // archive whose venue combo was cleared to "", stops here.
            var q1 = qianlist.Where(s => s.Leixing == "签到");
            //如果有签到
            if (q1.Count() != 0)
            {
                foreach (var item in q1)
                {
                    //如果没有对应的签到会议设置
                    if (App.sign.Where(s => s.ID == item.Leixing_ID).Count() == 0)
                    {
                        MessageBox.Show((string)this.FindResource("Conferencegaixiangmudeshezhicanshubucunzai"), (string)this.FindResource("Conferencejinggao"));
                        return;
                    }
                    else
                    {
                        var signset = App.sign.Where(s => s.ID == item.Leixing_ID).First();
                        //获得对应的签到会议设置的会议布局状态，如果有会议布局
                        if (signset.VenuelayoutModel == true && cf.HuichangBJ_ID == "")
                        {
                            MessageBox.Show((string)this.FindResource("Conferencebencijinchengxuyaoyigehuichangbuju"), (string)this.FindResource("Conferencejinggao"));
                            return;
                        }
                    }
                }
            }

            var q2 = qianlist.Where(s => s.Leixing == "表决");
            //如果有表决
            if (q2.Count() != 0)
            {
                foreach (var item in q2)
                {
                    //如果没有对应的表决会议设置
                    if (App.vote.Where(s => s.ID == item.Leixing_ID).Count() == 0)
                    {
                        MessageBox.Show((string)this.FindResource("Conferencegaixiangmudeshezhicanshubucunzai"), (string)this.FindResource("Conferencejinggao"));
                        return;
                    }
                    else
                    {
                        //获得对应的表决会议设置的会议布局状态，如果有会议布局
                        var voteset = App.vote.Where(s => s.ID == item.Leixing_ID).First();
                        if (voteset.VenuelayoutModel == true && cf.HuichangBJ_ID == "")
                        {
                            MessageBox.Show((string)this.FindResource("Conferencebencijinchengxuyaoyigehuichangbuju"), (string)this.FindResource("Conferencejinggao"));
                            return;
                        }
                    }
                }
            }
            // With the checks passed, the client's Num is reset to 0 and WaitingConnection to
            // false before Pingopen. On this page, SignButtonClick is raised only from
            // Zhixingjincheng.
            App.udpClient.Num = 0;
            App.udpClient.WaitingConnection = false;
            App.udpClient.Pingopen();
        }

        /// <summary>
        /// 为执行会议进程更新击键盘时候的图片
        /// </summary>
        public void Zhixingjincheng()
        {
            //通知界面层执行
            this.Dispatcher.Invoke(() =>
            {
                // Runs on the UI thread because it reads HuiyiJC.SelectedItem. App.BackupFile is
                // called before the event is raised, and arc is null when no history row is
                // selected.
                ConferenceProcedureArchive arc = HuiyiJC.SelectedItem as ConferenceProcedureArchive;
                App.BackupFile();
                OnSignButtonClick(CodeName.CodeNameType.Conference, CodeName.ResponseType.MouseClick, arc);
            });
        }

        #region 导入导出会议表决系统
        /// <summary>
        /// 导出
        /// </summary>
        private void BtnDC(object sender, RoutedEventArgs e)
        {
            //如果选中行是空的
            if (HuiyiJC.SelectedIndex == -1) return;
            //保存文件对话框
            SaveFileDialog filedialog = new SaveFileDialog();
            // Nothing is exported without a selected history row, or when the dialog is cancelled.
            if (filedialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;
            string fileName = filedialog.FileName; //获得文件路径  
            // ".bat" is appended to whatever name was chosen, so a name entered as plan is written
            // as plan.bat. The content is the binary serialization written below.
            fileName += ".bat";//重新赋值文件路径
            ExportProject em = new ExportProject();
            byte[] CreateModelByte = null;
            // The try covers the whole gathering step. A missing dictionary key or any other
            // exception ends in the warning in the catch below, and no file is written.
            try
            {
                //获得选中行的ID
                ConferenceProcedureArchive m_Change = HuiyiJC.SelectedItem as ConferenceProcedureArchive;
                //填写 名称、创建人、会议编号、主持人、会议时间、会议地址
                em.XiangmuMC = m_Change.Mingcheng;
                em.Username = m_Change.Username;
                em.Huiyibianhao = m_Change.Huiyibianhao;
                em.Zhuchiren = m_Change.Zhuchiren;
                em.Huiyishijian = m_Change.Huiyishijian;
                em.Huiyidizhi = m_Change.Huiyidizhi;
                //填写会议进程列表
                em.list = App.SQL.GetConferenceProcedureList(m_Change.ID);
                //遍历个个会议进程
                foreach (ConferenceProcedureList m in em.list)
                {
                    // Each row adds the setting its Leixing_ID points to into the list for its
                    // kind, creating that list on first use. Lists for kinds that never occur stay
                    // null, and the import checks for that to skip them.
                    switch (m.Leixing)
                    {
                        //如果进程是副屏
                        case "副屏":
                            //赋值副屏
                            if (em.list_vicescreen == null) em.list_vicescreen = new List<ViceScreen>();
                            //赋值副屏图片
                            if (em.list_vicescreen_image == null) em.list_vicescreen_image = new List<ViceScreen_Image>();
                            //赋值副屏文本
                            if (em.list_vicescreen_text == null) em.list_vicescreen_text = new List<ViceScreen_Text>();
                            // A vice screen is exported together with all its image and text
                            // entries, fetched by the same Leixing_ID.
                            ViceScreen vs = App.SQL.GetViceScreenFromID(m.Leixing_ID);
                            if(vs == null)
                            {
                                MessageBox.Show((string)this.FindResource("Conferenceshujudiushi"), (string)this.FindResource("Conferencejinggao"));
                                return;
                            }
                            em.list_vicescreen.Add(vs);
                            em.list_vicescreen_image.AddRange(App.SQL.GetViceScreen_Image(m.Leixing_ID));
                            em.list_vicescreen_text.AddRange(App.SQL.GetViceScreen_Text(m.Leixing_ID));
                            break;
                        //如果进程是签到
                        case "签到":
                            {
                                //赋值签到
                                if (em.list_exportsign == null) em.list_exportsign = new List<ExportSign>();
                                var exportsign = new ExportSign();
                                //赋值签到对应的会议设置
                                exportsign.signsetmodel = App.SQL.GetSignSetModel(m.Leixing_ID, "");
                                // Each kind returns with a warning when its referenced setting is
                                // gone, before serialization, so no partial file is written.
                                if(exportsign.signsetmodel == null)
                                {
                                    MessageBox.Show((string)this.FindResource("Conferenceshujudiushi"), (string)this.FindResource("Conferencejinggao"));
                                    return;
                                }
                                //获得该会议的会议设置的字体设置对应ID名
                                string[] strs = App.signsetfontsDictionary[m.Leixing_ID];
                                //创建该会议的会议设置的字段值的数组
                                UserFontViewModel[] useName = new UserFontViewModel[14];
                                //套数字体设置值
                                for (int i = 0; i < 14; i++)
                                {
                                    // strs holds the font entry IDs stored for this setting in
                                    // App.signsetfontsDictionary, and each of the first 14 is
                                    // looked up in App.signsetfontDictionary. strs needs at least
                                    // 14 entries and each ID must be a key; otherwise the
                                    // exception goes to the catch below.
                                    useName[i] = App.signsetfontDictionary[strs[i]];
                                }
                                //赋值暂时参数
                                exportsign.strs = strs;
                                // strs and fonts are kept together, so the import can write the
                                // same font IDs back for the same setting.
                                exportsign.fonts = useName;
                                em.list_exportsign.Add(exportsign);
                            }
                            break;
                        //如果进程是表决
                        case "表决":
                            {
                                //赋值表决
                                if (em.list_exportvote == null) em.list_exportvote = new List<ExportVote>();
                                //赋值表决对应的会议设置
                                var exportvote = new ExportVote();
                                exportvote.voteviewpageviewmodel = App.SQL.GetVoteViewPageViewModel(m.Leixing_ID, "");
                                if (exportvote.voteviewpageviewmodel == null)
                                {
                                    MessageBox.Show((string)this.FindResource("Conferenceshujudiushi"), (string)this.FindResource("Conferencejinggao"));
                                    return;
                                }
                                // The vote export works like 签到, with 19 font entries. It also
                                // carries the limit that GetVoteLimit returns for 表决, which the
                                // import writes back as a hex string.
                                string[] strs = App.voteviewpagefonts[m.Leixing_ID];
                                UserFontViewModel[] useName = new UserFontViewModel[19];
                                for (int i = 0; i < 19; i++)
                                {
                                    useName[i] = App.voteviewpagefont[strs[i]];
                                }
                                exportvote.strs = strs;
                                exportvote.fonts = useName;
                                exportvote.votelimit = App.SQL.GetVoteLimit(m.Leixing_ID, "表决");
                                em.list_exportvote.Add(exportvote);
                            }
                            break;
                        //如果进程是评分
                        case "评分":
                            {
                                //赋值评分
                                if (em.list_exportscore == null) em.list_exportscore = new List<ExportScore>();
                                //赋值评分对应的会议设置
                                var exportscore = new ExportScore();
                                exportscore.scoreviewpageviewmodel = App.SQL.GetScoreViewPageViewModel(m.Leixing_ID, "");
                                if (exportscore.scoreviewpageviewmodel == null)
                                {
                                    MessageBox.Show((string)this.FindResource("Conferenceshujudiushi"), (string)this.FindResource("Conferencejinggao"));
                                    return;
                                }
                                // Score uses 12 font entries and the limit stored under 评分.
                                string[] strs = App.scoreviewpagefonts[m.Leixing_ID];
                                UserFontViewModel[] useName = new UserFontViewModel[12];
                                for (int i = 0; i < 12; i++)
                                {
                                    useName[i] = App.scoreviewpagefont[strs[i]];
                                }
                                exportscore.strs = strs;
                                exportscore.fonts = useName;
                                exportscore.limit = App.SQL.GetVoteLimit(m.Leixing_ID, "评分");
                                em.list_exportscore.Add(exportscore);
                            }
                            break;
                        //如果进程是人工
                        case "人工":
                            {
                                //赋值人工
                                if (em.list_exportartificial == null) em.list_exportartificial = new List<ExportArtificial>();
                                //赋值人工对应的会议设置
                                var exportartificial = new ExportArtificial();
                                exportartificial.artificialviewpageviewmodel = App.SQL.GetArtificialViewPageViewModelformID(m.Leixing_ID);
                                if (exportartificial.artificialviewpageviewmodel == null)
                                {
                                    MessageBox.Show((string)this.FindResource("Conferenceshujudiushi"), (string)this.FindResource("Conferencejinggao"));
                                    return;
                                }
                                // 人工 uses 8 font entries and exports no limit.
                                string[] strs = App.artificialviewpagefonts[m.Leixing_ID];
                                UserFontViewModel[] useName = new UserFontViewModel[8];
                                for (int i = 0; i < 8; i++)
                                {
                                    useName[i] = App.artificialviewpagefont[strs[i]];
                                }
                                exportartificial.strs = strs;
                                exportartificial.fonts = useName;
                                em.list_exportartificial.Add(exportartificial);
                            }
                            break;
                        //如果进程是选举
                        case "选举":
                            {
                                //赋值选举
                                if (em.list_exportelection == null) em.list_exportelection = new List<ExportElection>();
                                //赋值选举对应的会议设置
                                var exportelection = new ExportElection();
                                exportelection.electionviewpageviewmodel = App.SQL.GetElectionViewPageViewModel(m.Leixing_ID, "");
                                if (exportelection.electionviewpageviewmodel == null)
                                {
                                    MessageBox.Show((string)this.FindResource("Conferenceshujudiushi"), (string)this.FindResource("Conferencejinggao"));
                                    return;
                                }
                                // 选举 uses 11 font entries and the limit stored under 选举.
                                string[] strs = App.electionviewpagefonts[m.Leixing_ID];
                                UserFontViewModel[] useName = new UserFontViewModel[11];
                                for (int i = 0; i < 11; i++)
                                {
                                    useName[i] = App.electionviewpagefont[strs[i]];
                                }
                                exportelection.strs = strs;
                                exportelection.fonts = useName;
                                exportelection.limit = App.SQL.GetVoteLimit(m.Leixing_ID, "选举");
                                em.list_exportelection.Add(exportelection);
                            }
                            break;
                        default:
                            break;
                    }
                }

                //赋值
                CreateModelByte = SerializeHelper.SerializeToBinary(em);
                //存写入结构
                using (FileStream fs = System.IO.File.Create(fileName))
                {
                    // File.Create overwrites any existing file with that name, and the whole
                    // serialized ExportProject is written in one call.
                    fs.Write(CreateModelByte, 0, CreateModelByte.Length);
                }
                MessageBox.Show("导出成功！");
            }
            catch (Exception)
            {
                MessageBox.Show((string)this.FindResource("Conferenceshujudiushi"), (string)this.FindResource("Conferencejinggao"));
            }
        }

        /// <summary>
        /// 导入
        /// </summary>
        private void BtnDR(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openfiledialog = new OpenFileDialog();
            if (openfiledialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;
            string fileName = openfiledialog.FileName;
            try
            {
                //打开文件写进数组
                using (FileStream fr = File.OpenRead(fileName))
                {
                    // The buffer is sized from the file length, so the whole file is meant to be
                    // read in one pass.
                    byte[] Bytes = new byte[fr.Length];
                    fr.Read(Bytes, 0, Bytes.Length);
                    object obj;
                    ExportProject em = null;
                    try
                    {
                        //用写进数组的方法读取数组转化为ExportCreateModel然后写进界面
                        obj = SerializeHelper.DeserializeWithBinary(Bytes);
                        // as gives null when the file holds some other serialized type; that case,
                        // like a failed deserialization, ends at the null check below.
                        em = obj as ExportProject;
                    }
                    catch
                    {
                        // A deserialization failure shows a warning and leaves em null, so the
                        // method returns right after.
                        MessageBox.Show((string)this.FindResource("Conferencewenjiankenengyijingsunhuai"), (string)this.FindResource("Conferencejinggao"));
                    }
                    if (em == null) return;
                    //如果不是超级账户，并且文件里的用户不是登陆用户
                    if(App.UserName.Name != "admin" && em.Username != App.UserName.Name)
                    {
                        // Only admin may import another account's file. For any other account, the
                        // Username stored in the file must equal the logged-in name.
                        MessageBox.Show((string)this.FindResource("Conferencebenwenjianshiyonghu")+em.Username+(string)this.FindResource("Conferencesuoyou"), (string)this.FindResource("Conferencejinggao"));
                        return;
                    }
                    //赋值会议进程存档
                    ConferenceProcedureArchive cf = new ConferenceProcedureArchive();
                    // The imported archive always gets a new ID and 未完成 status and keeps the
                    // file's Username, so importing the same file twice gives two archives. Xuhao
                    // is one past the current history row count; for example, with five rows shown
                    // it becomes 6.
                    cf.ID = App.SQL.Getnewid();
                    cf.Xuhao = HuiyiJC.Items.Count + 1;
                    cf.Mingcheng = em.XiangmuMC;
                    cf.Zhuangtai = "未完成";
                    cf.Username = em.Username;
                    cf.Huiyibianhao = em.Huiyibianhao;
                    cf.Zhuchiren = em.Zhuchiren;
                    cf.Huiyishijian = em.Huiyishijian;
                    cf.Huiyidizhi = em.Huiyidizhi;
                    //想数据库添加会议进程存档数据
                    App.SQL.AddConferenceProcedureArchive(cf);

                    //赋值会议进程列表，向数据库添加会议进程数据
                    foreach (ConferenceProcedureList m in em.list)
                    {
                        // Each imported row is pointed at the new archive ID before it is
                        // inserted; the row objects come directly from the file.
                        m.ConferenceProcedureArchive_Xuhao = cf.ID;
                        App.SQL.AddConferenceProcedureList(m);
                    }
                    //刷新历史记录列表
                    Init();
                    #region 副屏相关数据
                    //赋值副屏相关数据
                    if (em.list_vicescreen != null)
                    {
                        // Settings are written under their IDs from the file. Records with the
                        // same ID are deleted first and then added again, so the import replaces
                        // any local setting that shares an ID with the file.
                        foreach (ViceScreen vs in em.list_vicescreen)
                        {
                            //如果相关数据重复则删掉
                            App.SQL.DeleteViceScreen(vs.ID);
                            App.SQL.DeleteViceScreen_Iamge(vs.ID);
                            App.SQL.DeleteViceScreen_Text(vs.ID);
                            // flagg is true only when ImagePath has content, and it is passed to
                            // AddViceScreen as is.
                            bool flagg = false;
                            if (vs.ImagePath == null || vs.ImagePath.Length == 0)
                            {
                                flagg = false;
                            }
                            else flagg = true;
                            //向数据库添加副屏数据
                            App.SQL.AddViceScreen(vs, flagg);
                            //获得对应的副屏文本
                            var t3 = from s in em.list_vicescreen_text where s.ViceScreenID == vs.ID select s;
                            // Text and image entries are matched to this screen by ViceScreenID,
                            // so entries belonging to other screens in the file are added in their
                            // own pass.
                            foreach (var item in t3)
                            {
                                //向数据库添加副屏文本
                                App.SQL.AddViceScreen_Text(item);
                            }
                            //获得对应的副屏图片
                            var t4 = from s in em.list_vicescreen_image where s.ViceScreenID == vs.ID select s;
                            foreach (var item in t4)
                            {
                                // sad is true when the image bytes are missing or empty, the
                                // reverse of the flagg test above.
                                bool sad = false;
                                if (item.Image == null || item.Image.Length == 0)
                                {
                                    sad = true;
                                }
                                //向数据库添加副屏图片
                                App.SQL.AddViceScreen_Iamge(item, sad);
                            }
                        }
                        //刷新副屏页面
                        PageType pageType = App.beforelist.Where(s => s.PageName == "副屏投影").First();
                        // Once the vice screens are written, the page named 副屏投影 in App.beforelist
                        // is reloaded. First throws if no page has that name.
                        数字表决系统.View.ViewPage.PreparationForTheMeeting.ViceScreen vs2 = pageType.PageContent as 数字表决系统.View.ViewPage.PreparationForTheMeeting.ViceScreen;
                        vs2.Init();
                    }
                    #endregion

                    #region 签到相关数据
                    //赋值签到相关数据
                    if (em.list_exportsign != null)
                    {
                        foreach (var exportsign in em.list_exportsign)
                        {
                            //如果该签到会议设置的字体设置对应的ID值一样，则删掉
                            foreach (var item in exportsign.strs)
                            {
                                // Sign settings are replaced step by step: font entries by each ID
                                // in strs, then the setting's font links, then the setting itself.
                                // They are added back in the reverse order, starting with the
                                // setting.
                                App.SQL.DeleteSignSetfont(item);
                            }
                            //如果该会议进程的会议的会议设置一样，则删掉
                            App.SQL.DeleteSignSetFonts(exportsign.signsetmodel.ID);
                            App.SQL.DeleteSignSetViewModel(exportsign.signsetmodel);
                            //向数据库添加会议设置数据
                            App.SQL.AddSignSet(exportsign.signsetmodel);
                            //向数据库添加会议设置对应的字段设置数据
                            App.SQL.AddSignSetFonts(exportsign.signsetmodel.ID, exportsign.strs, exportsign.signsetmodel.UserName);
                            //向数据库添加字段设置中对应的字体
                            App.SQL.AddSignSetfont(exportsign.fonts, exportsign.strs, exportsign.signsetmodel.UserName);
                        }
                        //刷新签到设置界面
                        PageType pageType = App.beforelist.Where(s => s.PageName == "签到设置").First();
                        数字表决系统.View.ViewPage.PreparationForTheMeeting.SignSet ss = pageType.PageContent as 数字表决系统.View.ViewPage.PreparationForTheMeeting.SignSet;
                        // The sign page is reloaded only when its IsXiugai() returns false.
                        if(!ss.IsXiugai())
                            ss.Init();
                    }
                    #endregion

                    #region 表决相关数据
                    //赋值表决相关数据
                    if (em.list_exportvote != null)
                    {
                        // Vote records follow the same delete-then-add pattern. The 表决 limit under
                        // this ID is deleted even when the file carries none, so no local limit
                        // with that ID remains after the import.
                        foreach (var m in em.list_exportvote)
                        {
                            //如果每个有该会议进程的会议页面投影设置的ID值相同则删除
                            App.SQL.DeleteVoteViewPagefont(m.voteviewpageviewmodel.ID);
                            //如果每个有该会议进程的会议页面投影设置的ID值，字体设置对应ID名称相同则删除
                            App.SQL.DeleteVoteViewPageFonts(m.voteviewpageviewmodel.ID);
                            //如果每个有该会议进程的会议页面投影设置的值相同则删除
                            App.SQL.DeleteVoteViewPageViewModel(m.voteviewpageviewmodel);
                            //如果每个有该会议进程的会议投影设置的投票限制相同则删除
                            App.SQL.DeleteVoteLimit(m.voteviewpageviewmodel.ID, "表决");
                            //向数据库添加会议进程的会议页面投影设置
                            App.SQL.AddVoteViewPageViewModel(m.voteviewpageviewmodel);
                            //向数据库添加会议进程的会议页面投影设置中对应的字段设置
                            App.SQL.AddVoteViewPageFonts(m.voteviewpageviewmodel.ID, m.strs, m.voteviewpageviewmodel.UserName);
                            //向数据库添加字段设置中对应的字体
                            App.SQL.AddVoteViewPagefont(m.fonts, m.strs, m.voteviewpageviewmodel.UserName, m.voteviewpageviewmodel.ID);
                            //向数据库添加投票表决进程的投票限制（导出的项目没有限制时跳过）
                            if (m.votelimit == null) continue;
                            // The limit becomes "0x" followed by two lowercase hex digits for each
                            // of the first 32 bytes, 66 characters in all. Example: bytes 1, 171,
                            // 0 at the start give "0x01ab00" followed by the rest. votelimit must
                            // hold at least 32 bytes.
                            string limit = "0x";
                            for (int i = 0; i < 32; i++)
                            {
                                limit += m.votelimit[i].ToString("x2");
                            }
                            App.SQL.AddVoteLimit(m.voteviewpageviewmodel.ID, "表决", limit);
                        }
                        //刷新表决投影页面
                        PageType pageType = App.beforelist.Where(s => s.PageName == "表决").First();
                        // The 表决 page is reloaded once after the loop, and only when IsXiugai()
                        // returns false.
                        数字表决系统.View.ViewPage.VoteViewPage.VoteViewPage vp = pageType.PageContent as 数字表决系统.View.ViewPage.VoteViewPage.VoteViewPage;
                        if(!vp.IsXiugai())
                            vp.Init();
                    }
                    #endregion

                    #region 评分相关数据
                    //赋值评分相关数据
                    if (em.list_exportscore != null)
                    {
                        // Score settings use the same steps and hex format, with the limit stored
                        // under 评分.
                        foreach (var m in em.list_exportscore)
                        {
                            //如果每个有该会议进程的会议页面投影设置的ID值相同则删除
                            App.SQL.DeleteScoreViewPagefont(m.scoreviewpageviewmodel.ID);
                            //如果每个有该会议进程的会议页面投影设置的ID值，字体设置对应ID名称相同则删除
                            App.SQL.DeleteScoreViewPageFonts(m.scoreviewpageviewmodel.ID);
                            //如果每个有该会议进程的会议页面投影设置的值相同则删除
                            App.SQL.DeleteScoreViewPageViewModel(m.scoreviewpageviewmodel);
                            //如果每个有该会议进程的会议投票限制的投票限制相同则删除
                            App.SQL.DeleteVoteLimit(m.scoreviewpageviewmodel.ID, "评分");
                            //向数据库添加会议进程的会议页面投影设置
                            App.SQL.AddScoreViewPageViewModel(m.scoreviewpageviewmodel);
                            //向数据库添加会议进程的会议页面投影设置中对应的字段设置
                            App.SQL.AddScoreViewPageFonts(m.scoreviewpageviewmodel.ID, m.strs, m.scoreviewpageviewmodel.UserName);
                            //向数据库添加字段设置中对应的字体
                            App.SQL.AddScoreViewPagefont(m.fonts, m.strs, m.scoreviewpageviewmodel.UserName,m.scoreviewpageviewmodel.ID);
                            //向数据库添加投票表决进程的投票限制（导出的项目没有限制时跳过）
                            if (m.limit == null) continue;
                            string limit = "0x";
                            for (int i = 0; i < 32; i++)
                            {
                                limit += m.limit[i].ToString("x2");
                            }
                            App.SQL.AddVoteLimit(m.scoreviewpageviewmodel.ID, "评分", limit);
                        }
                        //刷新评分投影页面
                        PageType pageType = App.beforelist.Where(s => s.PageName == "评分").First();
                        数字表决系统.View.ViewPage.VoteViewPage.ScoreViewPage sp = pageType.PageContent as 数字表决系统.View.ViewPage.VoteViewPage.ScoreViewPage;
                        if(!sp.IsXiugai())
                            sp.Init();
                    }
                    #endregion

                    #region 人工相关数据
                    //赋值人工相关数据
                    if (em.list_exportartificial != null)
                    {
                        // 人工 has no limit. Its page lookup and reload sit inside the loop, so they
                        // run once for each imported entry.
                        foreach (var m in em.list_exportartificial)
                        {
                            //如果每个有该会议进程的会议页面投影设置的ID值相同则删除
                            App.SQL.DeleteArtificialViewPagefont(m.artificialviewpageviewmodel.ID);
                            //如果每个有该会议进程的会议页面投影设置的ID值，字体设置对应ID名称相同则删除
                            App.SQL.DeleteArtificialViewPageFonts(m.artificialviewpageviewmodel.ID);
                            //如果每个有该会议进程的会议页面投影设置的值相同则删除
                            App.SQL.DeleteArtificialViewPageViewModel(m.artificialviewpageviewmodel);
                            //向数据库添加会议进程的会议页面投影设置
                            App.SQL.AddArtificialViewPageViewModel(m.artificialviewpageviewmodel);
                            //向数据库添加会议进程的会议页面投影设置中对应的字段设置
                            App.SQL.AddArtificialViewPageFonts(m.artificialviewpageviewmodel.ID, m.strs, m.artificialviewpageviewmodel.UserName);
                            //向数据库添加字段设置中对应的字体
                            App.SQL.AddArtificialViewPagefont(m.fonts, m.strs, m.artificialviewpageviewmodel.UserName, m.artificialviewpageviewmodel.ID);
                            //刷新人工投影页面
                            PageType pageType = App.beforelist.Where(s => s.PageName == "人工").First();数字表决系统.View.ViewPage.VoteViewPage.ArtificialViewPage vp = pageType.PageContent as 数字表决系统.View.ViewPage.VoteViewPage.ArtificialViewPage;
                            if (!vp.IsXiugai())
                                vp.Init();
                        }
                    }
                    #endregion

                    #region 选举相关数据
                    //赋值选举相关数据
                    if (em.list_exportelection != null)
                    {
                        // 选举 repeats the vote steps, with its limit stored under 选举.
                        foreach (var m in em.list_exportelection)
                        {
                            //如果每个有该会议进程的会议页面投影设置的ID值相同则删除
                            App.SQL.DeleteElectionViewPagefont(m.electionviewpageviewmodel.ID);
                            //如果每个有该会议进程的会议页面投影设置的ID值，字体设置对应ID名称相同则删除
                            App.SQL.DeleteElectionViewPageFonts(m.electionviewpageviewmodel.ID);
                            //如果每个有该会议进程的会议页面投影设置的值相同则删除
                            App.SQL.DeleteElectionViewPageViewModel(m.electionviewpageviewmodel);
                            //如果每个有该会议进程的会议投影设置的投票限制相同则删除
                            App.SQL.DeleteVoteLimit(m.electionviewpageviewmodel.ID, "选举");
                            //向数据库添加会议进程的会议页面投影设置
                            App.SQL.AddElectionViewPageViewModel(m.electionviewpageviewmodel);
                            //向数据库添加会议进程的会议页面投影设置中对应的字段设置
                            App.SQL.AddElectionViewPageFonts(m.electionviewpageviewmodel.ID, m.strs, m.electionviewpageviewmodel.UserName);
                            //向数据库添加字段设置中对应的字体
                            App.SQL.AddElectionViewPagefont(m.fonts, m.strs, m.electionviewpageviewmodel.UserName, m.electionviewpageviewmodel.ID);
                            //向数据库添加投票表决进程的投票限制（导出的项目没有限制时跳过）
                            if (m.limit == null) continue;
                            string limit = "0x";
                            for (int i = 0; i < 32; i++)
                            {
                                limit += m.limit[i].ToString("x2");
                            }
                            App.SQL.AddVoteLimit(m.electionviewpageviewmodel.ID, "选举", limit);
                        }
                        //刷新选举投影页面
                        PageType pageType = App.beforelist.Where(s => s.PageName == "选举").First();
                        数字表决系统.View.ViewPage.VoteViewPage.ElectionViewPage ep = pageType.PageContent as 数字表决系统.View.ViewPage.VoteViewPage.ElectionViewPage;
                        if(!ep.IsXiugai())
                            ep.Init();
                    }
                    #endregion

                    MessageBox.Show("导入成功！");
                }
            }
            catch (Exception ex)
            {
                // Any failure in the import is thrown again as a new Exception whose message is
                // the full text of the caught exception, stack trace included. The caught
                // exception is not kept as InnerException.
                throw new Exception(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 当键盘按键时代理
        /// </summary>
        public delegate void ButtonClick(CodeName.CodeNameType codeType, CodeName.ResponseType RTpye, object sm);
        /// <summary>
        /// 当键盘按键的事件
        /// </summary>
        public event ButtonClick SignButtonClick;

        /// <summary>
        /// 当键盘按键时的执行代理函数
        /// </summary>
        /// <param name="codeType"></param>
        /// <param name="RTpye"></param>
        public void OnSignButtonClick(CodeName.CodeNameType codeType, CodeName.ResponseType RTpye, object sm)
        {
            // SignButtonClick is raised only when a handler is attached; Zhixingjincheng uses it
            // to pass the selected archive on.
            if (SignButtonClick != null)
            {
                SignButtonClick(codeType, RTpye, sm);
            }
        }



        /// <summary>
        /// 会场布局下拉框
        /// </summary>
        private void cbmXMMC_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Venue layout combo in a history row, following the same pattern as the host combo:
            // it stores HuichangBJ and HuichangBJ_ID on the row's archive and writes the archive
            // at once. An empty HuichangBJ_ID is what BtnZXJC treats as having no layout.
            ComboBox cbo = sender as ComboBox;
            //下拉框所在行的会议记录
            ConferenceProcedureArchive cf = cbo.DataContext as ConferenceProcedureArchive;
            //如果用户点中（生成行时的选择不算）
            if (cbo.SelectedItem != null && cf != null && (cbo.IsDropDownOpen || cbo.IsKeyboardFocusWithin))
            {
                //如果是点中末尾的空的数据，用于清空
                if ((string)cbo.SelectedItem == "")
                {
                    //将其会场标记和会场布局ID清空
                    cf.HuichangBJ = "";
                    cf.HuichangBJ_ID = "";
                    App.SQL.UpdateConferenceProcedureArchive(cf);
                }
                //如果是点中正常条目
                else
                {
                    //将其会场标记和会场布局ID设为选中的会场布局
                    cf.HuichangBJ = cbo.SelectedItem.ToString();
                    // SelectedIndex maps into App.listVenueLyout because HuichangList was built
                    // from it in order; the trailing empty entry is handled above.
                    int index = cbo.SelectedIndex;
                    //更新会场布局表
                    cf.HuichangBJ_ID = App.listVenueLyout[index].ID;
                    //将改好的会议更新到数据库
                    App.SQL.UpdateConferenceProcedureArchive(cf);
                }
            }
            //遍历在数据源里有对应的类型，就更新它的类型对应页面
            if (dataGrid.SelectedItem is ConferenceProcedureList)
            {
                string leixing = ((ConferenceProcedureList)dataGrid.SelectedItem).Leixing;
                SetTypeTolist(leixing);
            }
        }

        /// <summary>
        /// 项目名称下拉框
        /// </summary>
        private void cbmXMMC_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // Maps the item combo's SelectedIndex to a setting ID and stores it in the selected
            // row's Leixing_ID. It depends on TypeTolist and TypeTolistID lining up, which
            // SetTypeTolist ensures. For 副屏 it indexes App.listViceScreen directly, which gives
            // the same ID because that list is not filtered.
            var cbm = sender as ComboBox;
            var combolist = TypeTolistID;
            //如果为空则不执行
            if (combolist == null || TypeTolistID.Count == 0) return;
            //如果数据源是会议进程列表
            if (dataGrid.SelectedItem is ConferenceProcedureList)
            {
                string id = "";
                string index = ((ConferenceProcedureList)dataGrid.SelectedItem).Leixing;
                int index2 = cbm.SelectedIndex;
                switch (index) 
                {
                    case "副屏":
                        id = App.listViceScreen[index2].ID;
                        break;
                    case "签到":
                        id = combolist.ElementAt(index2);
                        break;
                    case "表决":
                        id = combolist.ElementAt(index2);
                        break;
                    case "评分":
                        id = combolist.ElementAt(index2);
                        break;
                    case "人工":
                        id = combolist.ElementAt(index2);
                        break;
                    case "选举":
                        id = combolist.ElementAt(index2);
                        break;
                    default:
                        break;
                }
                ((ConferenceProcedureList)dataGrid.SelectedItem).Leixing_ID = id;
                // The list is rebuilt after the assignment so the filter in SetTypeTolist sees the
                // new Leixing_ID. The chosen setting stays listed for this row, and other rows
                // stop offering it.
                SetTypeTolist(index);
            }
        }

        /// <summary>
        /// 保存修改按钮的定时器
        /// </summary>
        private void BtnListBCXG(object sender, RoutedEventArgs e)
        {
            //初始化定时器
            this.waiting = new Waiting();
            // Same startup as BtnListSave_Click. Whether the save creates a new archive or
            // replaces the loaded one is decided by loadID in newmyEventHandler, not by which
            // button was clicked.
            this.waiting.Owner = App.Current.MainWindow;
            this.timer = new DispatcherTimer();
            this.timer.Interval = TimeSpan.FromMilliseconds(1);
            this.timer.Tick += new EventHandler(newmyEventHandler);
            timernum = 0;
            this.timer.Start();
        }

        /// <summary>
        /// 关闭当前会议进程的按钮
        /// </summary>
        private void BtnClose(object sender, RoutedEventArgs e)
        {
            //获得会议进程页面的对象
            PageType pageType = App.manlist.Where(s => s.PageName == "会议进程执行").First();
            // Closes the running processes shown on the 会议进程执行 page found in App.manlist. Nothing
            // happens when that page's grid has no ItemsSource.
            ConferenceProcedureIng cpi = pageType.PageContent as ConferenceProcedureIng;
            //如果在进入会议进程后，又回到历史记录来关闭这个会议进程
            if (cpi.datagrid_huiyiJC.ItemsSource == null) return;
            //获得会议进程页面的ID对象
            List<Model.MeetingProcess.IMeetingProcess> templist = cpi.datagrid_huiyiJC.ItemsSource as List<Model.MeetingProcess.IMeetingProcess>;
            //得到没有关闭的会议进程
            var tempid = templist.Where(s => s.Status != 1);
            // Close() is called on each item whose Status is not 1; items already at 1 are
            // skipped.
            foreach (var item in tempid)
            {
                //关闭这些会议进程
                item.Close();
            }
        }
    }
}

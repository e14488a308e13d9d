/*
 * Runs one hand-counted vote step of a conference procedure. The constructor loads the step's
 * display settings through App.SQL and prepares a preview screen with its fonts, bar colours and
 * background. Operation_1 builds a zeroed ArtificialData record and opens the counting window
 * modally. Operation_4 switches the preview to its end layout, saves through the counting window
 * and checks whether the running procedure has any unstarted step left. Progress is kept in Status
 * (1, 2, 3) and in the shared App.ConferenceStatus, App.ConferenceType and App.Status, and
 * Operation_1 starts nothing new while App.ConferenceStatus is 2.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Media;

using SQLHelper.DataClass.ConferenceProcedure;
using SQLHelper.DataClass;
using SQLHelper.DataClass.PollingData;

using 数字表决系统.Model.MeetingProcess;
using System.Windows;
using 数字表决系统.View;
using 数字表决系统.View.ViewPage;
using System.Windows.Media.Imaging;
using 数字表决系统.ViewModel.WindowsViewModel.ScreenYulanViewModel;
using 数字表决系统.View.Windows.ScreenYuLan;
using 数字表决系统.View.Windows.VoteView;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace 数字表决系统.Model.MeetingProcess
{
    public class ArtificialControl : IMeetingProcess, INotifyPropertyChanged
    {
        /// <summary>
        /// Both texts are looked up once at construction, and FindResource throws if a key is
        /// missing. Of the two, Operation_4 writes yiwancheng into the archive entry when the whole
        /// procedure is finished.
        /// </summary>
        private string weiwancheng = Application.Current.FindResource("Conferenceweiwancheng").ToString();
        private string yiwancheng = Application.Current.FindResource("Conferenceyiwancheng").ToString();

        private ConferenceProcedureList CFPL;
        /// <summary>
        /// Operation_4 filters the procedure's steps by this string, excluding those reporting
        /// "ViceScreenControl"; this step reports "ArtificialControl", so it is always included.
        /// </summary>
        private string classtype = "ArtificialControl";
        public event PropertyChangedEventHandler PropertyChanged;

        public  void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(name));
        }
        public string ClassType
        {
            get
            {
                return classtype;
            }
            set
            {
                classtype = value;
                this.OnPropertyChanged("ClassType");
            }
        }

        private  int xuhao;
        private  string leixing = "";
        private  string xiangmuMC = "";
        /// <summary>
        /// Step state: 1 not started, 2 counting, 3 counted. Operation_1 starts a count only from
        /// 1, and Operation_4 ends one only from 2.
        /// </summary>
        private int status = 1;

        /// <summary>
        /// The counting window is created in Operation_1 only when this is null. Operation_2 clears
        /// it so that a restart builds a fresh window.
        /// </summary>
        private Rengong rengong;
        private RengongYulan rengongyulan;
        /// <summary>
        /// The preview screen is built once in the constructor and kept for the object's lifetime.
        /// Close only hides it, so OpenWnd and Operation_1 can show it again.
        /// </summary>
        private ArtificialScreen Artificialyulan;
        /// <summary>
        /// Key under which Operation_2 deletes the stored result; it is also copied into each
        /// ArtificialData record.
        /// </summary>
        private string JinchengID;
        /// <summary>
        /// RelevancyID in text form, copied into ArtificialData.Xuhao.
        /// </summary>
        private string jinchengxuhao;
        private string btn_1 = Application.Current.FindResource("huiyijinchenganniurgcp").ToString();
        private string btn_2 = Application.Current.FindResource("huiyijinchenganniucxzx").ToString();
        private string btn_3 = Application.Current.FindResource("huiyijinchenganniuhcbj").ToString();
        private string btn_4 = Application.Current.FindResource("huiyijinchenganniutpjs").ToString();
        /// <summary>
        /// Settings row supplying the candidates, colours, backgrounds, display mode and total
        /// ballots used by every operation here.
        /// </summary>
        public SQLHelper.DataClass.VoteViewModel.ArtificialViewPageViewModel artificialviewpageviewmodel;

        private ArtificialData artificialdata;
        public ArtificialControl(ConferenceProcedureList cfpl,string id)
        {
            CFPL = cfpl;//会议进程列表内容
            Xuhao = cfpl.Xuhao;
            Leixing = cfpl.Leixing;
            XiangmuMC = cfpl.XiangmuMC;
            JinchengID = id;//进程ID
            jinchengxuhao = cfpl.RelevancyID.ToString();//相关ID

            // A step without a settings row cannot be built at all. The constructor throws before
            // any window is created, and the row is then fetched again for use.
            if(App.SQL.GetArtificialViewPageViewModelformID(cfpl.Leixing_ID) == null)
            {
                throw new Exception("该项目的设置参数不存在！");
            }
            artificialviewpageviewmodel = App.SQL.GetArtificialViewPageViewModelformID(cfpl.Leixing_ID);
            Artificialyulan = new ArtificialScreen();
            // The settings ID must have an entry in App.artificialviewpagefonts. That entry must
            // hold at least eight font keys, or the loop below throws IndexOutOfRangeException.
            if ((from s in App.artificialviewpagefonts where s.Key == artificialviewpageviewmodel.ID select s).Count() == 0)
            {
                throw new Exception("该项目的设置参数不存在！");
            }
            string[] fonts = App.artificialviewpagefonts[artificialviewpageviewmodel.ID];
            SQLHelper.UserControlViewModel.UserFontViewModel[] useviewmodels = new SQLHelper.UserControlViewModel.UserFontViewModel[8];
            for (int i = 0; i < 8; i++)
            {
                useviewmodels[i] = App.artificialviewpagefont[fonts[i]];
            }

            //机房屏幕预览界面
            ArtificialScreenViewModel Artificialyulan_vm = new ArtificialScreenViewModel(artificialviewpageviewmodel, useviewmodels);
            Artificialyulan.DataContext = Artificialyulan_vm;
            // Bar colours for the counting and end charts come from the preview view model's
            // foregrounds, so both charts match the configured text colours.
            Artificialyulan.barchart.BrushColor = Artificialyulan_vm.zhengwen_Foreground;
            Artificialyulan.barchart_end.BrushColor = Artificialyulan_vm.zhengwen_End_Foreground;
            // Starts the preview in its in-progress look: in-progress background, Jinxingshi panel
            // visible and jieshushi hidden.
            SetBeijing(true);
        }

        /// <summary>
        /// true applies the in-progress background and panel, false the end ones. Each branch uses
        /// an image when the matching UseImage flag is set, otherwise a colour string. An empty
        /// colour string leaves the current background in place, and an unparsable one makes
        /// ColorConverter throw.
        /// </summary>
        private void SetBeijing(bool b)
        {
            if (b)
            {
                if(artificialviewpageviewmodel.UseImage)
                {
                    MemoryStream ms = new MemoryStream(artificialviewpageviewmodel.BJImages);
                    // 创建 BitmapImage
                    BitmapImage bitmapImage = new BitmapImage();
                    bitmapImage.BeginInit();
                    bitmapImage.StreamSource = ms;
                    // OnLoad decodes the whole image during EndInit, which is why the memory
                    // stream can be disposed straight after.
                    bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    bitmapImage.EndInit();
                    // 释放内存流
                    ms.Dispose();
                    //背景
                    ImageBrush Background = new ImageBrush();
                    Background.ImageSource = bitmapImage;
                    Artificialyulan.SetBJ(Background);
                }
                else
                {
                    if(artificialviewpageviewmodel.BJYanse.Length>0)
                    {
                        SolidColorBrush Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(artificialviewpageviewmodel.BJYanse));
                        Artificialyulan.SetBJ(Background);
                    }
                }
                Artificialyulan.Jinxingshi.Visibility = Visibility.Visible;
                Artificialyulan.jieshushi.Visibility = Visibility.Hidden;
            }
            else
            {
                if(artificialviewpageviewmodel.UseImage_End)
                {
                    MemoryStream ms = new MemoryStream(artificialviewpageviewmodel.BJImages_End);
                    // 创建 BitmapImage
                    BitmapImage bitmapImage = new BitmapImage();
                    bitmapImage.BeginInit();
                    bitmapImage.StreamSource = ms;
                    bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    bitmapImage.EndInit();
                    // 释放内存流
                    ms.Dispose();
                    //背景
                    ImageBrush Background = new ImageBrush();
                    Background.ImageSource = bitmapImage;
                    Artificialyulan.SetBJ(Background);
                }
                else
                {
                    if(artificialviewpageviewmodel.BJYanse_End.Length>0)
                    {
                        SolidColorBrush Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(artificialviewpageviewmodel.BJYanse_End));
                        Artificialyulan.SetBJ(Background);
                    }
                }
                Artificialyulan.Jinxingshi.Visibility = Visibility.Hidden;
                Artificialyulan.jieshushi.Visibility = Visibility.Visible;
            }
        }

        //序号
        public int Xuhao
        {
            get
            {
                return xuhao;
            }
            // Unlike Status and the button texts, this setter and the next two raise no change
            // notification, so later assignments are not announced to bindings.
            set
            {
                xuhao = value;
            }
        }
        //类型
        public string Leixing
        {
            get
            {
                return leixing;
            }
            set
            {
                leixing = value;
            }
        }
        //选择项目/议题名称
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

        //按钮功能 1 打开投票界面
        public void Operation_1()
        {
            //如果已经有会议正在进行则直接弹出当前部分
            if (App.ConferenceStatus ==2)
            {
                // While any counting is already running, this only reopens the windows if the
                // running step is a manual count; it never starts a second one. If this step's own
                // window was never created, rengong is null and only the preview is shown.
                if (App.ConferenceType == View.ViewPage.CodeName.CodeNameType.Artificial)
                {
                    Artificialyulan.ShowWindow();
                    if (rengong != null) rengong.Show();
                }
            }
            else if (Status == 1)//如果当前进程为未开始状态响应
            {
                //初始化人工表决数据
                artificialdata = new ArtificialData();
                artificialdata.ArtificialID = artificialviewpageviewmodel.ID;//人工表决ID
                artificialdata.JinchengID = JinchengID;//进程ID
                artificialdata.Xuhao = jinchengxuhao;//相关ID
                artificialdata.Houxuanxiangmu = new System.Collections.Generic.Dictionary<int, int>();//候选项目-结果票
                artificialdata.Houxuanxiangmu.Add(0, 0);
                artificialdata.Houxuanxiangmu.Add(1, 0);
                artificialdata.Houxuanxiangmu.Add(2, 0);
                artificialdata.Houxuanxiangmu.Add(3, 0);
                artificialdata.Houxuanxiangmu.Add(4, 0);
                artificialdata.Houxuanxiangmu.Add(5, 0);
                artificialdata.Houxuanxiangmu.Add(6, 0);
                artificialdata.Houxuanxiangmu.Add(7, 0);
                artificialdata.Houxuanxiangmu.Add(8, 0);
                artificialdata.Houxuanxiangmu.Add(9, 0);

                artificialdata.Houxuanmingcheng = new string[10];//候选项目名称 
                artificialdata.Houxuanmingcheng[0] = artificialviewpageviewmodel.CandidateList_1;
                artificialdata.Houxuanmingcheng[1] = artificialviewpageviewmodel.CandidateList_2;
                artificialdata.Houxuanmingcheng[2] = artificialviewpageviewmodel.CandidateList_3;
                artificialdata.Houxuanmingcheng[3] = artificialviewpageviewmodel.CandidateList_4;
                artificialdata.Houxuanmingcheng[4] = artificialviewpageviewmodel.CandidateList_5;
                artificialdata.Houxuanmingcheng[5] = artificialviewpageviewmodel.CandidateList_6;
                artificialdata.Houxuanmingcheng[6] = artificialviewpageviewmodel.CandidateList_7;
                artificialdata.Houxuanmingcheng[7] = artificialviewpageviewmodel.CandidateList_8;
                artificialdata.Houxuanmingcheng[8] = artificialviewpageviewmodel.CandidateList_9;
                artificialdata.Houxuanmingcheng[9] = artificialviewpageviewmodel.CandidateList_10;

                artificialdata.Xianshifangshi = artificialviewpageviewmodel.DisplayMode;//显示方式
                artificialdata.Xianshidehouxuanxiang = artificialviewpageviewmodel.Number;//是否显示已得候选项
                // Theresult equal to 0 turns IsShowAll on; any other value turns it off.
                artificialdata.IsShowAll = artificialviewpageviewmodel.Theresult == 0 ? true : false;//当选条件数

                if (rengong == null)
                {
                    //初始化人工表决数据
                    SQLHelper.DataClass.VoteViewModel.ArtificialViewPageViewModel vpv_m = App.SQL.GetArtificialViewPageViewModelformID(CFPL.Leixing_ID);
                    ObservableCollection<Personnel> Null_Personnels = new ObservableCollection<Personnel>();
                    // Only non-empty candidate names become chart rows, all in the same
                    // Zhuxingyanse colour. If just candidates 1, 2 and 5 are set, the list has
                    // three rows, while Houxuanmingcheng still keeps all ten slots, blanks
                    // included.
                    if (artificialviewpageviewmodel.CandidateList_1 != "")
                        Null_Personnels.Add(new Personnel(artificialviewpageviewmodel.CandidateList_1, 0, new SolidColorBrush((Color)ColorConverter.ConvertFromString(artificialviewpageviewmodel.Zhuxingyanse))));
                    if (artificialviewpageviewmodel.CandidateList_2 != "")
                        Null_Personnels.Add(new Personnel(artificialviewpageviewmodel.CandidateList_2, 0, new SolidColorBrush((Color)ColorConverter.ConvertFromString(artificialviewpageviewmodel.Zhuxingyanse))));
                    if (artificialviewpageviewmodel.CandidateList_3 != "")
                        Null_Personnels.Add(new Personnel(artificialviewpageviewmodel.CandidateList_3, 0, new SolidColorBrush((Color)ColorConverter.ConvertFromString(artificialviewpageviewmodel.Zhuxingyanse))));
                    if (artificialviewpageviewmodel.CandidateList_4 != "")
                        Null_Personnels.Add(new Personnel(artificialviewpageviewmodel.CandidateList_4, 0, new SolidColorBrush((Color)ColorConverter.ConvertFromString(artificialviewpageviewmodel.Zhuxingyanse))));
                    if (artificialviewpageviewmodel.CandidateList_5 != "")
                        Null_Personnels.Add(new Personnel(artificialviewpageviewmodel.CandidateList_5, 0, new SolidColorBrush((Color)ColorConverter.ConvertFromString(artificialviewpageviewmodel.Zhuxingyanse))));
                    if (artificialviewpageviewmodel.CandidateList_6 != "")
                        Null_Personnels.Add(new Personnel(artificialviewpageviewmodel.CandidateList_6, 0, new SolidColorBrush((Color)ColorConverter.ConvertFromString(artificialviewpageviewmodel.Zhuxingyanse))));
                    if (artificialviewpageviewmodel.CandidateList_7 != "")
                        Null_Personnels.Add(new Personnel(artificialviewpageviewmodel.CandidateList_7, 0, new SolidColorBrush((Color)ColorConverter.ConvertFromString(artificialviewpageviewmodel.Zhuxingyanse))));
                    if (artificialviewpageviewmodel.CandidateList_8 != "")
                        Null_Personnels.Add(new Personnel(artificialviewpageviewmodel.CandidateList_8, 0, new SolidColorBrush((Color)ColorConverter.ConvertFromString(artificialviewpageviewmodel.Zhuxingyanse))));
                    if (artificialviewpageviewmodel.CandidateList_9 != "")
                        Null_Personnels.Add(new Personnel(artificialviewpageviewmodel.CandidateList_9, 0, new SolidColorBrush((Color)ColorConverter.ConvertFromString(artificialviewpageviewmodel.Zhuxingyanse))));
                    if (artificialviewpageviewmodel.CandidateList_10 != "")
                        Null_Personnels.Add(new Personnel(artificialviewpageviewmodel.CandidateList_10, 0, new SolidColorBrush((Color)ColorConverter.ConvertFromString(artificialviewpageviewmodel.Zhuxingyanse))));

                    // The total comes from the settings. Valid, abstain and invalid counts start
                    // at 0 and are filled in through the counting window.
                    artificialdata.Zongpiaoshu = artificialviewpageviewmodel.TheTotal;//总票数
                    artificialdata.Youxiaopiao = 0;//有效票数
                    artificialdata.Qiquanpiao = 0;//弃权票数
                    artificialdata.Wuxiaopiao = 0;//无效票数

                    //初始化人工投票界面
                    rengong = new Rengong(Artificialyulan, artificialdata ,this);
                    rengong.Owner = Application.Current.MainWindow;
                    rengong.ItemsSource = Null_Personnels;
                    artificialdata.Houxuanlist = rengong.ItemsSource as ObservableCollection<Personnel>;
                    Artificialyulan.barchart.ItemsSource = artificialdata.Houxuanlist;
                }

                //更新会议状态
                App.ConferenceStatus = 2;
                App.ConferenceType = View.ViewPage.CodeName.CodeNameType.Artificial;
                Status = 2;
                //相关预览界面
                SetBeijing(true);
                Artificialyulan.Updata(artificialdata, "");
                Artificialyulan.ShowWindow();
                artificialdata.UsedDatetime =DateTime.Now;
                 App.Status = 2;
                rengong.ShowDialog();
            }
        }

        //按钮功能 2 重新开始给查
        public void Operation_2()
        {
            // Deletes the stored result for this step, then resets Status and the window so that
            // Operation_1 takes its start path. Operation_1 still reads App.ConferenceStatus
            // first: if that is 2 at this point, it only reopens windows instead of starting.
            App.SQL.DeleteArtificialData(JinchengID);
            Status = 1;
            rengong = null;
            Operation_1();
        }

        //按钮功能 3 无效
        public void Operation_3()
        {

        }

        //按钮功能 4 投票计数
        public void Operation_4()
        {
            // Ending is allowed only while counting, so a second call, or a call before
            // Operation_1, does nothing.
            if (Status != 2) return;
            // Switches the preview to the end background and panel before refreshing it with the
            // final data.
            SetBeijing(false);
            //更新一下预览,使其显示结束部分
            Artificialyulan.ShowWindow();
            Artificialyulan.Updata(artificialdata, "");
            //更新当前项目状态
            Status = 3;
            // The result is saved through the counting window, which Operation_1 must already have
            // created.
            rengong.Save();
            //检测会议进程是否都已经完成
            var 会议进程_进程 = App.manlist.Where(s => (s.PageName == "会议进程执行")).First();
            var 主页窗口_会议进程 = (会议进程_进程.PageContent as ConferenceProcedureIng);
            var 正在进行的项目列表 = ((List<IMeetingProcess>)主页窗口_会议进程.datagrid_huiyiJC.ItemsSource);
            // Counts steps still at Status 1, ignoring ViceScreenControl steps. Example: this step
            // at 3, another step at 3 and a ViceScreenControl step at 1 gives 0, which finishes
            // the conference.
            int i = (正在进行的项目列表.Where(s => (s.Status == 1 &&(s.ClassType != "ViceScreenControl"))).Count());
            //如果所有项目都已经完成
            if (i == 0)
            {
                App.ConferenceStatus = 1;
                //更改数据库中会议进程状态
                ConferenceProcedureArchive cc = App.conference.Where(s => s.ID == App.ZhixingID).First();
                cc.Zhuangtai = yiwancheng;
                App.Status = 1;
                App.SQL.UpdateConferenceProcedureArchive(cc);
                //更新会议进程准备界面
                PageType 会议进程_准备 = App.manlist.Where(s => (s.PageName == "会议进程准备")).First();
                (会议进程_准备.PageContent as ConferenceProcedurePrepare).Init();
            }
            else
            {
                // When unstarted steps remain, the conference is set to 4 rather than 1, and the
                // archive entry is left as it is.
                App.ConferenceStatus = 4;
                Status = 3;
            }
        }

        public void Close()
        {
            // Windows are hidden, not closed, so this step can show them again later.
            if (rengongyulan != null) rengongyulan.Hide();
            if (Artificialyulan != null) Artificialyulan.Hide();
        }

        public void Updata()
        {
        }

        public void OpenWnd()
        {
            if (Artificialyulan != null) Artificialyulan.ShowWindow();//显示预览界面
        }

        //状态
        public int Status
        {
            get
            {
                return status;
            }
            // Raises PropertyChanged so that views bound to Status update as the step moves from 1
            // to 2 to 3.
            set
            {
                status = value;
                this.OnPropertyChanged("Status");
            }
        }
        //按钮1
        public string Btn_1
        {
            get
            {
                return btn_1;
            }
            // Button captions start from resource strings; setting a new caption raises a change
            // notification, as the other three caption setters do.
            set
            {
                btn_1 = value;
                this.OnPropertyChanged("Btn_1");
            }
        }
        //按钮2
        public string Btn_2
        {
            get
            {
                return btn_2;
            }
            set
            {
                btn_2 = value;
                this.OnPropertyChanged("Btn_2");
            }
        }
        //按钮3
        public string Btn_3
        {
            get
            {
                return btn_3;
            }
            set
            {
                btn_3 = value;
                this.OnPropertyChanged("Btn_3");
            }
        }
        //按钮4
        public string Btn_4
        {
            get
            {
                return btn_4;
            }
            set
            {
                btn_4 = value;
                this.OnPropertyChanged("Btn_4");
            }
        }
    }
}

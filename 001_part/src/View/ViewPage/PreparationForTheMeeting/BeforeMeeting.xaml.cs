/*
 * Hosts a pre-meeting screen whose left menu of five toggle buttons switches a frame between pages
 * kept in App.beforelist, each looked up by its PageName. A click records the selected button in
 * TglButtonName, navigates through SetPage using the button's Tag, and raises Menuchang with a
 * short label from Getstring. Moving to any page other than the secondary-screen projection first
 * closes that page's preview. A routed command saves the sign-in page's DataContext as a
 * SignSetModel to a local database file, and is enabled only while that page is registered.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using SQLHelper;
using SQLHelper.DataClass.SignSetModel;
using System.Linq;
using 数字表决系统.View.ViewPage.VoteViewPage;
using System.Collections.Generic;

namespace 数字表决系统.View.ViewPage.PreparationForTheMeeting
{
    /// <summary>
    /// BeforeMeeting.xaml 的交互逻辑
    /// </summary>
    public partial class BeforeMeeting : Page
    {
        /// <summary>
        /// Bound in the constructor to SaveSignSet_Executed and SaveSignSet_Enabled, so a control
        /// that uses it is disabled while the sign-in page is missing.
        /// </summary>
        public static RoutedCommand SaveSignSet = new RoutedCommand();      //保存签到设置命令

        /// <summary>
        /// Subscribers receive the label built by Getstring, for example "签到" for the sign-in menu,
        /// or an empty string for a tag it does not map.
        /// </summary>
        public delegate void MenuChanged(string str);     //菜单发生  | 副屏签到表决大会左侧的切换改变
        public event MenuChanged Menuchang;

        public BeforeMeeting()
        {
            this.CommandBindings.Add(new CommandBinding(SaveSignSet, SaveSignSet_Executed, SaveSignSet_Enabled));
            InitializeComponent();
            // Seeding TglButtonName with the projection button's name means the first click on
            // another button takes the switching branch, which unchecks the projection button and
            // raises Menuchang.
            TglButtonName = vicescreen.Name;                //初始化name
            vicescreen.IsChecked = true;
            // The initial page is loaded directly, so Menuchang is not raised for it.
            SetPage("副屏投影");
        }

        /// <summary>
        /// 若菜单选项发生改变
        /// </summary>
        /// <param name="str"></param>
        public void OnMenuchang(string str)
        {
            // Does nothing when no handler is attached.
            if (Menuchang != null)
            {
                Menuchang(str);
            }
        }
        /// <summary>
        /// 根据菜单选项返回副屏状态
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string Getstring(string str)
        {
            // A menu name not listed below, or a Chice value outside 0 to 3, leaves this empty
            // string as the result.
            string str2 = "";
            switch (str)
            {
                case "副屏投影":
                    str2 = "副屏";
                    break;
                case "签到设置":
                    str2 = "签到";
                    break;
                case "投票设置":
                    // The vote label depends on the mode chosen on the VotedSet page; for example,
                    // Chice 1 yields "评分". First throws if no "投票设置" page is registered.
                    PageType votepage = App.beforelist.Where(s => s.PageName == "投票设置").First();
                    switch (((VotedSet)votepage.PageContent).Chice)
                    {
                        case 0:
                            str2 = "表决";
                            break;
                        case 1:
                            str2 = "评分";
                            break;
                        case 2:
                            str2 = "人工";
                            break;
                        case 3:
                            str2 = "选举";
                            break;
                    }
                    break;
                case "会场布局":
                    str2 = "会场";
                    break;
                case "人员管理":
                    str2 = "人员";
                    break;
            }
            return str2;    
        }


        #region 保存签到设置 并签到

        private void SaveSignSet_Enabled(object sender, CanExecuteRoutedEventArgs e)
        {
            // Only a missing sign-in page, or one whose DataContext is null, disables the command,
            // because GetPage returns a non-null object for every other case.
            if (GetPage("签到设置") == null)
                e.CanExecute = false;
            else
                e.CanExecute = true;
        }
        private void SaveSignSet_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The cast requires the sign-in page's DataContext to be a SignSetModel.
            SignSetModel signSetModel = (SignSetModel)GetPage("签到设置");
                string data = "Data Source = ";
                //获取数据库保存的地址
                string connstr = System.IO.Directory.GetCurrentDirectory() + "\\DB.sdf";
                string password = "; Password=<password>";
                SQLHelper.SQLHelper sql = new SQLHelper.SQLHelper(data+connstr+password);
                sql.AddSignSet(signSetModel);
              
        }
        public object GetPage(string name)
        {
            switch (name)
            {
                case "签到设置":
                    PageType pagetype2 = App.beforelist.Where(s => s.PageName == "签到设置").FirstOrDefault();
                    return pagetype2 == null ? null : pagetype2.PageContent.DataContext;

                default:
                    // Names other than "签到设置" get a fresh non-null object, so they never count as
                    // missing.
                    return new object();
            }
        }
        #endregion

        #region 左侧菜单切换事件

        private List<PageType> list = new List<PageType>();      //副屏内存屏切换的页面
        private string TglButtonName = string.Empty;

        private ToggleButton GetTgl(string name)
        {
            // Only these five buttons are searched; if several share a name, the last one wins.
            ToggleButton[] toggles = new ToggleButton[5] { vicescreen, signset, votedset, venuelayout, peoplemanagement };
            ToggleButton toggle = new ToggleButton();
            foreach (var item in toggles)
            {
                if (item.Name == name)
                {
                    toggle = item;
                }
            }
            // When no button matches, a new unattached ToggleButton is returned, so setting
            // IsChecked on it changes nothing on screen.
            return toggle;
        }

        private void ToggleButton_Click(object sender, RoutedEventArgs e)
        {
            ToggleButton tgl = (ToggleButton)sender;                //判断鼠标点击的对象是否是原来选中的对象
            // Clicking the already selected button would toggle it off; forcing it back to checked
            // keeps the menu item selected and skips reloading the page.
            if (tgl.Name == TglButtonName)
            {
                tgl.IsChecked = true;                   //保持选中
            }
            else if (TglButtonName == "")                   //初始化后 第一次点击ToggleButton控件
            {
                // Reached only when TglButtonName is empty; this branch loads the page but raises
                // no Menuchang.
                TglButtonName = tgl.Name;
                SetPage(tgl.Tag.ToString());        //加载页面

            }
            else                                                    //改变选中的对象
            {
                if (TglButtonName != tgl.Name)
                {
                    // Unchecks the previously selected button before recording the new one, so
                    // only the clicked button stays checked.
                    GetTgl(TglButtonName).IsChecked = false;             //改变上一个ToggleButton的状态
                    TglButtonName = tgl.Name;                            //获取当前点击的ToggleButton的name
                }
                // Tag holds the Chinese menu name that both SetPage and Getstring switch on.
                SetPage(tgl.Tag.ToString());                        //加载页面
                OnMenuchang(Getstring(tgl.Tag.ToString()));       //当前菜单的状态发生改变
            }
        }
        /// <summary>
        /// 根据 切换的名称  进行页面切换
        /// </summary>
        /// <param name="name"></param>
        public void SetPage(string name)
        {
            // With no pages registered, nothing is navigated, although the button's checked state
            // has already changed.
            if (App.beforelist.Count < 1)
                return;
            // A name that matches no case leaves the frame unchanged.
            switch (name)
            {
                case "副屏投影":
                    PageType pagetype = App.beforelist.Where(s => s.PageName == "副屏投影").First();
                    // PageDataObject is passed as extra navigation state together with the page
                    // instance.
                    PageFrame.Navigate(pagetype.PageContent, pagetype.PageDataObject);                    //切换界面
                    break;
                case "签到设置":
                    //关闭副屏预览
                    ((ViceScreen)App.beforelist.Where(s => s.PageName == "副屏投影").First().PageContent).CloseYulan();
                    PageType pagetype2 = App.beforelist.Where(s => s.PageName == "签到设置").First();
                    PageFrame.Navigate(pagetype2.PageContent, pagetype2.PageDataObject);                    //切换界面
                    break;
                case "投票设置":
                    //关闭副屏预览
                    ((ViceScreen)App.beforelist.Where(s => s.PageName == "副屏投影").First().PageContent).CloseYulan();
                    PageType pagetype3 = App.beforelist.Where(s => s.PageName == "投票设置").First();

                    // Before the vote settings are shown, the vote, score and election pages each
                    // run SignBDInit; all three must be registered, or First throws.
                    PageType vote = App.beforelist.Where(s => s.PageName == "表决").First();
                    PageType score = App.beforelist.Where(s => s.PageName == "评分").First();
                    PageType elect = App.beforelist.Where(s => s.PageName == "选举").First();
                    ((VoteViewPage.VoteViewPage)vote.PageContent).SignBDInit();
                    ((ScoreViewPage)score.PageContent).SignBDInit();
                    ((ElectionViewPage)elect.PageContent).SignBDInit();

                    PageFrame.Navigate(pagetype3.PageContent, pagetype3.PageDataObject);                    //切换界面
                    break;
                case "会场布局":
                    //关闭副屏预览
                    ((ViceScreen)App.beforelist.Where(s => s.PageName == "副屏投影").First().PageContent).CloseYulan();
                    PageType pagetype4 = App.beforelist.Where(s => s.PageName == "会场布局").First();
                    PageFrame.Navigate(pagetype4.PageContent, pagetype4.PageDataObject);                    //切换界面
                    break;
                case "人员管理":
                    //关闭副屏预览
                    ((ViceScreen)App.beforelist.Where(s => s.PageName == "副屏投影").First().PageContent).CloseYulan();
                    PageType pagetype5 = App.beforelist.Where(s => s.PageName == "人员管理").First();
                    PageFrame.Navigate(pagetype5.PageContent, pagetype5.PageDataObject);                    //切换界面
                    break;
            }
        }
        #endregion
    }
}

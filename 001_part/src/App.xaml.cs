/*
 * Holds the process-wide state the rest of the program reads and writes through static members:
 * UDP broadcast and client objects, online unit lists, meeting parameters, and per-page data with
 * font dictionaries. It also keeps a two-slot rotating backup of the database file, and can put
 * either backup back in place after moving the current file into a failure folder under a
 * timestamped name. The constructor registers startup and exception handlers, checks that the
 * database file exists and builds the shared SQL helper. The Startup handler then uses a named
 * mutex to stop a second instance from running.
 */
using SQLHelper;
using SQLHelper.DataClass.SignSetModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using UDPHelper;
using UDPHelper.FClass;
using UDPHelper.ReceiveElement;
using SQLHelper.DataClass.PollingData;
using SQLHelper.DataClass.VenueLayout;
using 数字表决系统.Model.MeetingParameter;
using 数字表决系统.View.Windows;
using SQLHelper.DataClass.ConferenceProcedure;
using SQLHelper.DataClass.VoteViewModel;
using SQLHelper.DataClass.UserClass;
using 数字表决系统.View.ViewPage.CodeName;
using 数字表决系统.View;
using SQLHelper.DataClass;
using SQLHelper.UserControlViewModel;
using SQLHelper.DataClass.ViceScreen;
namespace 数字表决系统
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        #region 属性管理

        #region 全局静态变量

        public static List<string> IPList = new List<string>();//存储广播的IP列表；
        
        public static ReplyDL0D Replydl0d;//指令0D的回应
        //场景摆设图纸；
        public static string VenueLayoutString;
        /// <summary>
        /// Created when the App type is first initialized, so every user of OnlineWnd shares this
        /// one window instance.
        /// </summary>
        public static OnlineUnitsWnd OnlineWnd = new OnlineUnitsWnd();//测试连接
       
        //创建UDP广播对象
        public static UDPBroadcast udpBroadcast;
        //创建UDP连接对象；
        public static UDPClient udpClient;
        //广播数据存储列表
        public static ObservableCollection<OnlineDanYuan> listOnline;
        //连接的单元列表
        public static List<OnlineUnit> OnlineUnits;
        //用户登录
        public static UserModel UserName;
        /// <summary>
        /// 计票台副屏主题内容
        /// </summary>
        public static List<ViceScreen> listViceScreen;
        /// <summary>
        /// 计票台副屏图片内容
        /// </summary>
        public static List<ViceScreen_Image> listViceScreenImage;
        /// <summary>
        /// 计票台副屏文字内容
        /// </summary>
        public static List<ViceScreen_Text> listViceScreen_Text;

        public static List<VenueLayout> listVenueLyout;
        //投屏信息回复
        public static List<ReplyDL42> replydl42list;
        //连接数
        public static string strhead = "Data Source = ";
        /// <summary>
        /// The path comes from the process's current working directory, not the executable's
        /// folder, so the database is looked up relative to where the program was started. The
        /// backup and failure folders below follow the same rule.
        /// </summary>
        public static string path = Directory.GetCurrentDirectory()+"\\DB.sdf";
        public static string strend = "; Password=<database-password>";
        /// <summary>
        /// Created in App's constructor once path is known to exist, from the connection string
        /// built from path then; later changes to path do not reach SQL.
        /// </summary>
        public static SQLHelper.SQLHelper SQL;
        /// <summary>
        /// 安全存储类型
        /// </summary>
        public static int Status = 0;
        //会议状态
        public static int ConferenceStatus = 1;
        //全局数组类型存储
        public static List<ListNumber> list;
        public static ObservableCollection<ConferenceProcedureArchive> conference;
        public static ObservableCollection<OnlineStatus> onlinestatusList;
        //会议类型
        public static CodeNameType ConferenceType;
        public static string ZhixingID = null;
        //签到参数
        public static SQLHelper.DataClass.PollingData.SignData signparameter;
        //表决参数
        public static VoteData voteData;
        //评分参数
        public static ScoreData scoreData;
        //选举参数
        public static ElectionData electionData;
        //签到回复
        public static List<ReplyDL47> signlist;
        //仪器表决信息回复
        public static List<ReplyDL52> votelist;
        //签到数据
        public static ICollection<SignSetModel> sign;
        //签到字体
        public static Dictionary<String, String[]> signsetfontsDictionary;
        public static Dictionary<String, UserFontViewModel> signsetfontDictionary;
        //表决数据
        public static ICollection<VoteViewPageViewModel> vote;
        //表决信息
        public static Dictionary<String, String[]> voteviewpagefonts;
        public static Dictionary<String, UserFontViewModel> voteviewpagefont;
        //评分信息
        public static ICollection<ScoreViewPageViewModel> score;
        //评分字体
        public static Dictionary<String, String[]> scoreviewpagefonts;
        public static Dictionary<String, UserFontViewModel> scoreviewpagefont;
        //人工记票
        public static ICollection<ArtificialViewPageViewModel> artificial;
        public static Dictionary<String, String[]> artificialviewpagefonts;
        public static Dictionary<String, UserFontViewModel> artificialviewpagefont;
        //选举数据
        public static ICollection<ElectionViewPageViewModel> eletion;
        public static Dictionary<String, String[]> electionviewpagefonts;
        public static Dictionary<String, UserFontViewModel> electionviewpagefont;
        //场景设置
        public static ICollection<SignSetModel> venuelayout;
        //会场人员
        public static ICollection<SignSetModel> peoplemanage;
        //对时广告
        public static ICollection<SignSetModel> sgga;
        //新闻内容
        public static SignSetModel newsg;
        public static RoutedCommand SaveSignSet = new RoutedCommand();
        //签到屏幕切换存储对象
        public static List<PageType> manlist = new List<PageType>();
        public static List<PageType> beforelist = new List<PageType>();
        public static List<PageType> codenamelist = new List<PageType>();

        #endregion

        #region 文件管理
        private static string backupsPath = Directory.GetCurrentDirectory() + "\\backups";

        private static string failurePath = Directory.GetCurrentDirectory() + "\\failure";

        /// <summary>
        /// Both slot names begin with a backslash so they can be appended directly to backupsPath.
        /// After a rotation, slot 2 holds the newest copy and slot 1 holds the copy before it.
        /// </summary>
        private static string backups_1 = "\\c4ca4238a0b923820dcc509a6f75849b";

        private static string backups_2 = "\\c81e728d9d4c2f636f067f89cc14862c";


        /// <summary>
        /// Creates the folders and empty slot files only when they are missing. This lets the first
        /// rotation's delete and move succeed, although slot 1 may then hold an empty placeholder.
        /// </summary>
        public static void CheckFiles()
        {
            if (!Directory.Exists(backupsPath))
            {
                Directory.CreateDirectory(backupsPath);
            }

            if (!Directory.Exists(failurePath))
            {
                Directory.CreateDirectory(failurePath);
            }

            if (!File.Exists(backupsPath+backups_1))
            {
                File.Create(backupsPath + backups_1).Close();
            }

            if (!File.Exists(backupsPath + backups_2))
            {
                File.Create(backupsPath + backups_2).Close();
            }
        }

        /// <summary>
        /// 替换文件
        /// </summary>
        public static void BackupFile()
        {
            try
            {
                // The slot files must exist before the move, because File.Move throws when its
                // source is missing. Trace: slot 1 holds A and slot 2 holds B. A is deleted, B
                // moves into slot 1, and the live database is copied into slot 2. Slot 2's path is
                // free again after the move, so File.Copy, which does not overwrite, succeeds.
                CheckFiles();
                File.Delete(backupsPath + backups_1);
                File.Move(backupsPath + backups_2, backupsPath + backups_1);
                File.Copy(path, backupsPath + backups_2);
            }
            catch(Exception ex)
            {
                // The exception is only written to the console. If a step fails, the steps already
                // completed stay done.
                System.Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// 使用备用文件
        /// </summary>
        public static void UseBackups_2()
        {
            try
            {              
                // The sortable "s" format contains colons, which Windows file names do not allow,
                // so they are replaced with hyphens. Two calls within the same second produce the
                // same name, which makes File.Move throw.
                string randomName = failurePath + "\\" + DateTime.Now.ToString("s").Replace(":", "-") + ".dat";
                // The live file is moved aside first, so the following File.Copy, which does not
                // overwrite, finds its destination free.
                File.Move(path, randomName); 
                File.Copy(backupsPath + backups_2, path);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
                     
        }
        /// <summary>
        /// Performs the same swap as UseBackups_2 but restores the older slot 1 copy and has no
        /// try/catch, so any file error propagates to the caller.
        /// </summary>
        public static void UseBackups_1()
        {
            File.Move(path, failurePath + "\\" + DateTime.Now.ToString("s").Replace(":", "-") + ".dat");
            File.Copy(backupsPath + backups_1, path);
        }
        #endregion

        #endregion
        private System.Threading.Mutex mutex;
        public App()
        {
            // These handlers are attached in the constructor so they are in place before Startup
            // fires and the main window loads.
            this.Startup += new StartupEventHandler(_Startup);
            this.DispatcherUnhandledException += new DispatcherUnhandledExceptionEventHandler(_DispatcherUnhandledException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            this.StartupUri = new Uri("MainWIndow.xaml",UriKind.Relative);

            // The file check runs before SQL is created. If the database is missing, the user is
            // warned and the process exits with code 0.
            if (!File.Exists(path))
            {
                MessageBox.Show("数据库文件丢失！", "警告");
                Environment.Exit(0); 
                path = "";
            }
            SQL = new SQLHelper.SQLHelper(strhead + path + strend);
        }

        public static void Restart()
        {
            // The Windows Forms restart launches a new copy of the executable, and the WPF
            // application then shuts this process down.
            System.Windows.Forms.Application.Restart();
            Application.Current.Shutdown();
        }

        System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Takes the simple assembly name before the first comma and loads Bin\<name>.dll under
            // the base directory. For example, "Foo, Version=…, Culture=neutral" resolves to
            // Bin\Foo.dll.
            var dlldir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Bin\");
            dlldir = Path.Combine(dlldir, args.Name.Split(',')[0]);
            dlldir = string.Format("{0}.dll", dlldir);
            return System.Reflection.Assembly.LoadFrom(dlldir);
        }
        private void _DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Marking each UI-thread exception as handled keeps it from terminating the
            // application. The exception is not logged or shown.
            e.Handled = true;
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e.ExceptionObject is Exception)
            {
            }
        }
        private void _Startup(object sender, StartupEventArgs e)
        {
			bool result;
			// The process asks for initial ownership of the named mutex. The result is false when
			// another process already created it, so the second instance shows a notice and exits.
			// Keeping the mutex in a field keeps it referenced for the application's lifetime.
			mutex = new Mutex(true, "数字表决系统", out result);
			// 判断是否已经有这个进程在运行了  
			if (!result)
			{
				MessageBox.Show("程序正在运行！", "提示");
				Environment.Exit(0);
			}
		}
    }
}

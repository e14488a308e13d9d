/*
 * Holds the settings of one vote display page as a serializable WPF-bindable model: vote rules
 * such as Calculation, PassRate and the time limit, two parallel sets of display flag-and-text
 * pairs suffixed _In and _End, unsuffixed result pairs, and colours and background images. Most
 * properties raise PropertyChanged through OnPropertyChanged, which also sets the Xiugai dirty
 * flag whenever a listener is attached, so a bound editor can tell that the page was changed. The
 * constructor fills in defaults, including label texts read from the running WPF application's
 * resources, before any listener can subscribe, so a new instance starts with Xiugai false. The
 * auto-properties at the end of the class skip both the notification and the dirty flag.
 */
using SQLHelper.DataClass.ViceScreen;
using System;
using System.ComponentModel;

namespace SQLHelper.DataClass.VoteViewModel
{
    /// <summary>
    /// 表决视图页面模型类
    /// </summary>
    [Serializable]
    public class VoteViewPageViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 界面是否修改
        /// </summary>
        private bool xiugai = false;
        /// <summary>
        /// 界面名称编号
        /// </summary>
        private string serialNumber = string.Empty;
        /// <summary>
        /// 界面名称
        /// </summary>
        private string appellation = string.Empty;
        /// <summary>
        /// 界面注释备注信息
        /// </summary>
        private string remark = string.Empty;
        /// <summary>
        /// 界面上图形的比例
        /// </summary>
        private float tuxingbili = 100;
        /// <summary>
        /// Starts at 100, as tuxingbili does. The constructor sets neither, so both stay at 100
        /// until their setters are given a different value.
        /// </summary>
        private float huichangtuxingbili = 100;
        /// <summary>
        /// 是否录入同意直接表决
        /// </summary>
        private bool? isDirectVote = false;
        /// <summary>
        /// 是否选择录入同意后检查再表决
        /// </summary>
        private bool? isCheckBeforeVote = false;

        /// <summary>
        /// 是否选择1到80序号自动显示结果
        /// </summary>
        private bool? isAutomaticDisplay = false;
        /// <summary>
        /// 是否选择按12345键手动显示结果
        /// </summary>
        private bool? isManualDisplay = false;
        /// <summary>
        /// 表决截止方式是否自动判断或根据表决规则判断
        /// </summary>
        private bool? isLasttime = false;
        /// <summary>
        /// 表决截止方式是否是只要通过就结束表决
        /// </summary>
        private bool? isFirstTime = false;
        /// <summary>
        /// 是否是匿名表决
        /// </summary>
        private bool? isAnonymousVotes = false;
        /// <summary>
        /// 是否是实名表决
        /// </summary>
        private bool? isRealNameVotes = false;
        /// <summary>
        /// 计票方式1通过2通过更多
        /// </summary>
        private int? calculation = 0;
        /// <summary>
        /// 赞成票通过率，所谓的阈值，超半数这里设置个浮动
        /// </summary>
        private float? passRate = 0;
        /// <summary>
        /// 限时分
        /// </summary>
        private int? limitMinutes = 0;
        /// <summary>
        /// 限时秒
        /// </summary>
        private int? limitSeconds = 0;
        /// <summary>
        /// 表决方式显示明细（不显示、显示同意、显示同意反对、显示同意反对弃权、显示同意反对弃权否决、显示人名总数、自动计算）
        /// </summary>
        private int? displayMode = 0;
        /// <summary>
        /// 表决方式显示数值（百分比或人数）
        /// </summary>
        private int? numericalMode = 0;
        /// <summary>
        /// 签到绑定
        /// </summary>
        private string signBinding = string.Empty;
        /// <summary>
        /// 统一不弃权的位置是对齐否
        /// </summary>
        private int? alignment = 0;
        /// <summary>
        /// 本次表决是否显示议题
        /// </summary>
        private bool? isDownloadTitle = false;
        /// <summary>
        /// 本次表决标准是否显示
        /// </summary>
        private bool? isDownloadScoreSet = true;
        /// <summary>
        /// 会议段显示标题
        /// </summary>
        private bool? isDisplayTitle_In = false;
        /// <summary>
        /// Text paired with isDisplayTitle_In. Every flag and text pair here is stored separately,
        /// so clearing a flag leaves its text as it was.
        /// </summary>
        private string titleString_In = string.Empty;
        private bool? isDisplayText_In = false;
        /// <summary>
        /// 会议段显示替代文字
        /// </summary>
        private string textInstead_In = string.Empty;
        /// <summary>
        /// 会议段显示标决开始
        /// </summary>
        private bool? isDisplayVoteBegin_In = false;
        /// <summary>
        /// The constructor replaces this empty initial value with a resource string even though
        /// isDisplayVoteBegin_In stays false by default.
        /// </summary>
        private string voteBeginString_In = string.Empty;
        private bool? isDisplayAgree_In = false;
        private string agreeString_In = string.Empty;

        private bool? isDisplayOppose_In = false;
        private string opposeString_In = string.Empty;
        private bool? isDisplayabstention_In = false;
        private string abstentionstring_In = string.Empty;
        private bool? isDisplayvotednumber_In = false;
        /// <summary>
        /// Placed among the _In fields but has no _End partner and no text. The constructor does
        /// not set it, so it stays false.
        /// </summary>
        private bool? venuelayoutmodel = false;
        private string votednumberstring_In = string.Empty;
        private bool? isDisplayunvotednumber_In = false;
        /// <summary>
        /// 会场段显示未投票人数
        /// </summary>
        private string unvotednumberstring_In = string.Empty;
        /// <summary>
        /// Has no paired text field. The constructor sets it false, the same as its initializer.
        /// </summary>
        private bool? isDisplaythecountdown_In=false;
        /// <summary>
        /// Start of the _End set, which mirrors the _In fields above. The constructor turns on
        /// IsDisplayVoteBegin_End but leaves IsDisplayVoteBegin_In off, so the two sides do not
        /// start out identical.
        /// </summary>
        private bool? isDisplayTitle_End = false;
        private string titleString_End=string.Empty;
        private bool? isDisplayText_End = false;
        private string textInstead_End = string.Empty;
        private bool? isDisplayVoteBegin_End = false;
        private string voteBeginString_End = string.Empty;
        private bool? isDisplayAgree_End = false;
        private string agreeString_End = string.Empty;

        private bool? isDisplayOppose_End = false;
        private string opposeString_End = string.Empty;
        private bool? isDisplayabstention_End = false;
        private string abstentionstring_End = string.Empty;
        /// <summary>
        /// The veto, Tongguolv, Toupiaozs and Shifoutg pairs have no _In or _End suffix. Shifoutg
        /// has two texts, shifoutgstring and butongguostring.
        /// </summary>
        private bool? isDisplayVeto = false;
        private string vetoStr = string.Empty;
        private bool? tongguolv = false;
        private string tongguolvstring = string.Empty;
        private bool? toupiaozs = false;
        /// <summary>
        /// Backs the Toupiaozsstring property. The field name is not the property name, so search
        /// by the property name to find all of its uses.
        /// </summary>
        private string toupiaozsstrin = string.Empty;
        private bool? shifoutg = false;
        private string shifoutgstring = string.Empty;
        private string butongguostring = string.Empty;
        /// <summary>
        /// Stored as a string, unlike OnlineDanYuan's integer ID. ID raises a notification, but
        /// UserName and UsedDatetime do not.
        /// </summary>
        private string id = string.Empty;
        /// <summary>
        /// A plain int, unlike the nullable numeric settings above, so it can never hold null. The
        /// constructor sets it to 10.
        /// </summary>
        private int zancheng = 0;

        /// <summary>
        /// Every assignment below goes through a property setter, but PropertyChanged has no
        /// subscribers yet, so OnPropertyChanged does nothing and Xiugai stays false. These values
        /// override most field initializers: isDirectVote goes from false to true and calculation
        /// from 0 to 2. Fields not assigned here, such as tuxingbili, isDisplayText_In,
        /// limitMinutes, limitSeconds, signBinding and isDownloadTitle, keep their initial values.
        /// </summary>
        public VoteViewPageViewModel()
        {
            IsDirectVote = true;
            IsCheckBeforeVote = false;
            IsAutomaticDisplay = true;
            IsManualDisplay = false;
            IsLasttime = true;
            IsFirstTime = false;
            IsAnonymousVotes = true;
            IsRealNameVotes = false;
            // Calculation, Zancheng, PassRate, DisplayMode, NumericalMode and Alignment get the
            // numeric defaults 2, 10, 80, 2, 0 and 1.
            Calculation = 2;
            Zancheng = 10;
            PassRate = 80;
            DisplayMode = 2;
            // Equals the initializer, so the equality check in NumericalMode's setter returns
            // without writing anything or notifying.
            NumericalMode = 0;
            Alignment = 1;
            IsDisplayTitle_In = false;
            TitleString_In = "";
            IsDisplayTitle_In = false;
            TitleString_In = "";
            IsDisplayVoteBegin_In = false;
            // FindResource throws when the key is not found, and Application.Current is null when
            // no WPF Application object exists. Creating this model therefore needs the
            // application and its resource dictionaries already loaded. The object that is found
            // is turned into text with ToString.
            VoteBeginString_In = System.Windows.Application.Current.FindResource("DefaultSettingbiaojuekaishi").ToString();
            IsDisplayAgree_In = true;
            AgreeString_In = System.Windows.Application.Current.FindResource("DefaultSettingzancheng").ToString();
            IsDisplayOppose_In = true;
            OpposeString_In =  System.Windows.Application.Current.FindResource("DefaultSettingfandui").ToString();
            IsDisplayabstention_In =  true;
            Abstentionstring_In =  System.Windows.Application.Current.FindResource("DefaultSettingqiquan").ToString();
            IsDisplayvotednumber_In = true;
            Votednumberstring_In = System.Windows.Application.Current.FindResource("DefaultSettingyitoupiaorenshu").ToString();
            IsDisplayunvotednumber_In = true;
            Unvotednumberstring_In = System.Windows.Application.Current.FindResource("DefaultSettingweitoupiaorenshu").ToString();
            IsDisplaythecountdown_In = false;
            UseImage = false;
            // Both background colours come from TheColorString.Backgroud. BJYanse and BJYanse_End
            // are auto-properties, so these writes never reach OnPropertyChanged.
            BJYanse = TheColorString.Backgroud;
            IsDisplayTitle_End = false;
            TitleString_End = "";
            IsDisplayText_End = false;
            TextInstead_End = "";
            IsDisplayVoteBegin_End = true;
            VoteBeginString_End = System.Windows.Application.Current.FindResource("DefaultSettingbiaojuejieshu").ToString();
            IsDisplayAgree_End = true;
            // The _End agree, oppose and abstention labels use the same resource keys as the _In
            // side, so both sides start with the same text but are edited separately.
            AgreeString_End =  System.Windows.Application.Current.FindResource("DefaultSettingzancheng").ToString();
            IsDisplayOppose_End = true;
            OpposeString_End =  System.Windows.Application.Current.FindResource("DefaultSettingfandui").ToString();
            IsDisplayabstention_End = true;
            Abstentionstring_End =  System.Windows.Application.Current.FindResource("DefaultSettingqiquan").ToString();
            IsDisplayVeto = true;
            VetoStr = System.Windows.Application.Current.FindResource("DefaultSettingweitou").ToString();
            Tongguolv = true;
            Tongguolvstring = System.Windows.Application.Current.FindResource("DefaultSettingbencibiaojuetongguolv").ToString();
            Toupiaozs = true;
            Toupiaozsstring = System.Windows.Application.Current.FindResource("DefaultSettingbencibiaojuezongrenshu").ToString();
            Shifoutg = true;
            Shifoutgstring = System.Windows.Application.Current.FindResource("DefaultSettingbiaojuetongguo").ToString();
            // Butongguostring has no flag of its own and is filled in next to Shifoutgstring.
            Butongguostring = System.Windows.Application.Current.FindResource("DefaultSettingbiaojuebutongguo").ToString();
            UseImage = false;
            BJYanse_End = TheColorString.Backgroud;
            // The three vote colours are stored as plain colour-name strings, not as brush
            // objects, and as auto-properties they raise no notification.
            ZanchengBrush = "Green";
            FanduiBrush = "Blue";
            QiquanBrush = "Cyan";
        }

        /// <summary>
        /// The event's backing delegate field is kept out of serialization, so the attached
        /// handlers are not written out with the model. A deserialized copy starts with no
        /// listeners, which means Xiugai does not change until something subscribes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 通知属性改变
        /// </summary>
        /// <param name="e"></param>
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                // Assigning the current value meets the setter's equality check and returns at
                // once, so this branch cannot recurse.
                if (e.PropertyName == "Xiugai")
                    Xiugai = xiugai;
                else
                    Xiugai = true;
                PropertyChanged(this, e);
            }
        }
        /// <summary>
        /// 界面是否修改
        /// </summary>
        public bool Xiugai
        {
            get { return this.xiugai; }
            set
            {
                // An unchanged value returns early. This avoids a redundant event and also ends
                // the call back from OnPropertyChanged. Setting the flag to false raises "Xiugai"
                // through OnPropertyChanged, which takes the name-check branch and leaves the flag
                // false instead of marking the page dirty again.
                if (this.xiugai != value)
                {
                    this.xiugai = value;
                }
                else
                    return;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Xiugai"));
            }
        }
        /// <summary>
        /// 界面名称编号
        /// </summary>
        public string SerialNumber
        {
            get { return this.serialNumber; }
            set
            {
                // Like most setters in this class, this one has no equality check, so assigning
                // the same value still notifies and, with a listener attached, sets Xiugai to
                // true.
                this.serialNumber = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("SerialNumber"));
            }
        }
        /// <summary>
        /// 界面名称
        /// </summary>
        public string Appellation
        {
            get { return this.appellation; }
            set
            {
                this.appellation = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Appellation"));
            }
        }
        /// <summary>
        /// 界面注释备注信息
        /// </summary>
        public string Remark
        {
            get { return this.remark; }
            set
            {
                this.remark = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Remark"));
            }
        }
        /// <summary>
        /// 界面上图形的比例
        /// </summary>
        public float Tuxingbili
        {
            get { return this.tuxingbili; }
            set
            {
                // Only a real change notifies, so assigning 100 again leaves Xiugai untouched.
                if (this.tuxingbili != value)
                {
                    this.tuxingbili = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Tuxingbili"));
                }
            }
        }
        public float HuichangTuxingbili
        {
            get { return this.huichangtuxingbili; }
            set
            {
                if (this.huichangtuxingbili != value)
                {
                    this.huichangtuxingbili = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("HuichangTuxingbili"));
                }
            }
        }
        /// <summary>
        /// 是否录入同意直接表决
        /// </summary>
        public bool? IsDirectVote
        {
            get { return this.isDirectVote; }
            set
            {
                // The constructor sets one flag of each pair true and the other false:
                // IsDirectVote/IsCheckBeforeVote, IsAutomaticDisplay/IsManualDisplay,
                // IsLasttime/IsFirstTime and IsAnonymousVotes/IsRealNameVotes. These setters never
                // touch the partner flag, so nothing in this class keeps each pair exclusive. Null
                // is also accepted and stored.
                this.isDirectVote = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsDirectVote"));
            }
        }
        /// <summary>
        /// 是否选择录入同意后检查再表决
        /// </summary>
        public bool? IsCheckBeforeVote
        {
            get { return this.isCheckBeforeVote; }
            set
            {
                this.isCheckBeforeVote = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsCheckBeforeVote"));
            }
        }
        /// <summary>
        /// 是否选择1到80序号自动显示结果
        /// </summary>
        public bool? IsAutomaticDisplay
        {
            get { return this.isAutomaticDisplay; }
            set
            {
                this.isAutomaticDisplay = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsAutomaticDisplay"));
            }
        }
        /// <summary>
        /// 是否选择按12345键手动显示结果
        /// </summary>
        public bool? IsManualDisplay
        {
            get { return this.isManualDisplay; }
            set
            {
                this.isManualDisplay = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsManualDisplay"));
            }
        }
        /// <summary>
        /// 表决截止方式是否是按最后一个
        /// </summary>
        public bool? IsLasttime
        {
            get { return this.isLasttime; }
            set
            {
                this.isLasttime = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsLasttime"));
            }
        }
        /// <summary>
        /// 表决截止方式是否是只要通过就结束表决
        /// </summary>
        public bool? IsFirstTime
        {
            get { return this.isFirstTime; }
            set
            {
                this.isFirstTime = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsFirstTime"));
            }
        }
        /// <summary>
        /// 是否是匿名表决
        /// </summary>
        public bool? IsAnonymousVotes
        {
            get { return this.isAnonymousVotes; }
            set
            {
                this.isAnonymousVotes = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsAnonymousVotes"));
            }
        }
        /// <summary>
        /// 是否是实名表决
        /// </summary>
        public bool? IsRealNameVotes
        {
            get { return this.isRealNameVotes; }
            set
            {
                this.isRealNameVotes = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsRealNameVotes"));
            }
        }
        /// <summary>
        /// 计票方式1通过2通过更多
        /// </summary>
        public int? Calculation
        {
            get { return this.calculation; }
            set
            {
                // With int? equality, null equals null and a value never equals null. Switching
                // between null and 2 therefore notifies, but setting 2 again does not.
                if (this.calculation == value) return;
                this.calculation = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Calculation"));
            }
        }
        /// <summary>
        /// 赞成票通过率
        /// </summary>
        public float? PassRate
        {
            get { return this.passRate; }
            set
            {
                // There is no range check, so any float or null is stored as given. The
                // constructor default is 80.
                this.passRate = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("PassRate"));
            }
        }
        /// <summary>
        /// 限时分
        /// </summary>
        public int? LimitMinutes
        {
            get { return this.limitMinutes; }
            set
            {
                // Minutes and seconds are stored separately without normalisation, so 0 minutes
                // and 90 seconds stay as entered. Both start at 0 because the constructor does not
                // set them.
                this.limitMinutes = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LimitMinutes"));
            }
        }
        /// <summary>
        /// 限时秒
        /// </summary>
        public int? LimitSeconds
        {
            get { return this.limitSeconds; }
            set
            {
                this.limitSeconds = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LimitSeconds"));
            }
        }
        /// <summary>
        /// 表决方式显示明细（不显示、显示同意、显示同意反对、显示同意反对弃权、显示同意反对弃权否决、显示人名总数、自动计算）
        /// </summary>
        public int? DisplayMode
        {
            get { return this.displayMode; }
            set
            {
                // Like Calculation, this notifies only on a real change, using nullable
                // comparison. The constructor default is 2.
                if (this.displayMode != value)
                {
                    this.displayMode = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DisplayMode"));
                }
            }
        }
        /// <summary>
        /// 表决方式显示数值（百分比或人数）
        /// </summary>
        public int? NumericalMode
        {
            get { return this.numericalMode; }
            set
            {
                if (this.numericalMode != value)
                {
                    this.numericalMode = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("NumericalMode"));
                }
            }
        }
        /// <summary>
        /// 签到绑定
        /// </summary>
        public string SignBinding
        {
            get { return this.signBinding; }
            set
            {
                // Not set in the constructor, so it starts as an empty string.
                this.signBinding = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("SignBinding"));
            }
        }
        /// <summary>
        /// 统一不弃权的位置是对齐否
        /// </summary>
        public int? Alignment
        {
            get { return this.alignment; }
            set
            {
                this.alignment = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Alignment"));
            }
        }
        /// <summary>
        /// 本次表决是否显示议题
        /// </summary>
        public bool? IsDownloadTitle
        {
            get { return this.isDownloadTitle; }
            set
            {
                this.isDownloadTitle = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDownloadTitle"));
            }
        }
        /// <summary>
        /// 本次表决标准是否显示
        /// </summary>
        public bool? IsDownloadScoreSet
        {
            get { return this.isDownloadScoreSet; }
            set
            {
                // The only display flag in this class whose field initializer is true. The
                // constructor leaves it as it is.
                this.isDownloadScoreSet = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDownloadScoreSet"));
            }
        }
        /// <summary>
        /// 会议段显示标题
        /// </summary>
        public bool? IsDisplayTitle_In
        {
            get { return this.isDisplayTitle_In; }
            set
            {
                this.isDisplayTitle_In = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayTitle_In"));
            }
        }
        /// <summary>
        /// 会议段显示标题
        /// </summary>
        public string TitleString_In
        {
            get { return this.titleString_In; }
            set
            {
                this.titleString_In = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TitleString_In"));
            }
        }
        public bool? IsDisplayText_In
        {
            get { return this.isDisplayText_In; }
            set
            {
                this.isDisplayText_In = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayText_In"));
            }
        }
        /// <summary>
        /// 会议段显示替代文字
        /// </summary>
        public string TextInstead_In
        {
            get { return this.textInstead_In; }
            set
            {
                this.textInstead_In = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TextInstead_In"));
            }
        }
        /// <summary>
        /// 会议段显示标决开始
        /// </summary>
        public bool? IsDisplayVoteBegin_In
        {
            get { return this.isDisplayVoteBegin_In; }
            set
            {
                this.isDisplayVoteBegin_In = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayVoteBegin_In"));
            }
        }
        /// <summary>
        /// 会议段显示标决开始
        /// </summary>
        public string VoteBeginString_In
        {
            get { return this.voteBeginString_In; }
            set
            {
                this.voteBeginString_In = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VoteBeginString_In"));
            }
        }
        public bool? IsDisplayAgree_In
        {
            get { return this.isDisplayAgree_In; }
            set
            {
                this.isDisplayAgree_In = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayAgree_In"));
            }
        }
        public string AgreeString_In
        {
            get { return this.agreeString_In; }
            set
            {
                this.agreeString_In = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AgreeString_In"));
            }
        }

        public bool? IsDisplayOppose_In
        {
            get { return this.isDisplayOppose_In; }
            set
            {
                this.isDisplayOppose_In = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayOppose_In"));
            }
        }
        public string OpposeString_In
        {
            get { return this.opposeString_In; }
            set
            {
                this.opposeString_In = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OpposeString_In"));
            }
        }
        public bool? IsDisplayabstention_In
        {
            get { return this.isDisplayabstention_In; }
            set
            {
                this.isDisplayabstention_In = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayabstention_In"));
            }
        }
        public string Abstentionstring_In
        {
            get { return this.abstentionstring_In; }
            set
            {
                this.abstentionstring_In = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Abstentionstring_In"));
            }
        }
        public bool? IsDisplayvotednumber_In
        {
            get { return this.isDisplayvotednumber_In; }
            set
            {
                this.isDisplayvotednumber_In = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayvotednumber_In"));
                // Raises a second notification for Alignment even though its value is unchanged,
                // so bindings on Alignment read it again whenever this flag changes. Both calls go
                // through OnPropertyChanged, so the second one finds Xiugai already true.
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Alignment"));
            }
        }
        public bool? VenuelayoutModel
        {
            get { return this.venuelayoutmodel; }
            set
            {
                this.venuelayoutmodel = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("VenuelayoutModel"));
            }
        }
        public string Votednumberstring_In
        {
            get { return this.votednumberstring_In; }
            set
            {
                this.votednumberstring_In = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Votednumberstring_In"));
            }
        }
        public bool? IsDisplayunvotednumber_In
        {
            get { return this.isDisplayunvotednumber_In; }
            set
            {
                this.isDisplayunvotednumber_In = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayunvotednumber_In"));
            }
        }
        /// <summary>
        /// 会场段显示未投票人数
        /// </summary>
        public string Unvotednumberstring_In
        {
            get { return this.unvotednumberstring_In; }
            set
            {
                this.unvotednumberstring_In = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Unvotednumberstring_In"));
            }
        }
        public bool? IsDisplaythecountdown_In
        {
            get { return this.isDisplaythecountdown_In; }
            set
            {
                this.isDisplaythecountdown_In = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsDisplaythecountdown_In"));
            }
        }
        public bool? IsDisplayTitle_End
        {
            get { return this.isDisplayTitle_End; }
            set
            {
                this.isDisplayTitle_End = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayTitle_End"));
            }
        }
        public string TitleString_End
        {
            get { return this.titleString_End; }
            set
            {
                this.titleString_End = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TitleString_End"));
            }
        }
        public bool? IsDisplayText_End
        {
            get { return this.isDisplayText_End; }
            set
            {
                this.isDisplayText_End = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayText_End"));
            }
        }
        public string TextInstead_End
        {
            get { return this.textInstead_End; }
            set
            {
                this.textInstead_End = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TextInstead_End"));
            }
        }
        public bool? IsDisplayVoteBegin_End
        {
            get { return this.isDisplayVoteBegin_End; }
            set
            {
                this.isDisplayVoteBegin_End = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayVoteBegin_End"));
            }
        }
        public string VoteBeginString_End
        {
            get { return this.voteBeginString_End; }
            set
            {
                this.voteBeginString_End = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VoteBeginString_End"));
            }
        }
        public bool? IsDisplayAgree_End
        {
            get { return this.isDisplayAgree_End; }
            set
            {
                this.isDisplayAgree_End = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayAgree_End"));
            }
        }
        public string AgreeString_End
        {
            get { return this.agreeString_End; }
            set
            {
                this.agreeString_End = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("AgreeString_End"));
            }
        }
        public bool? IsDisplayOppose_End
        {
            get { return this.isDisplayOppose_End; }
            set
            {
                this.isDisplayOppose_End = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayOppose_End"));
            }
        }
        public string OpposeString_End
        {
            get { return this.opposeString_End; }
            set
            {
                this.opposeString_End = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OpposeString_End"));
            }
        }
        public bool? IsDisplayabstention_End
        {
            get { return this.isDisplayabstention_End; }
            set
            {
                this.isDisplayabstention_End = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayabstention_End"));
            }
        }
        public string Abstentionstring_End
        {
            get { return this.abstentionstring_End; }
            set
            {
                this.abstentionstring_End = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Abstentionstring_End"));
            }
        }
        /// <summary>
        /// 显示否决
        /// </summary>
        public bool? IsDisplayVeto
        {
            get { return this.isDisplayVeto; }
            set
            {
                this.isDisplayVeto = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayVeto"));
            }
        }
        public string VetoStr
        {
            get { return this.vetoStr; }
            set
            {
                this.vetoStr = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VetoStr"));
            }
        }
        /// <summary>
        /// 显示本次表决通过率
        /// </summary>
        public bool? Tongguolv
        {
            get { return this.tongguolv; }
            set
            {
                this.tongguolv = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Tongguolv"));
            }
        }
        public string Tongguolvstring
        {
            get { return this.tongguolvstring; }
            set
            {
                this.tongguolvstring = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Tongguolvstring"));
            }
        }
        public bool? Toupiaozs
        {
            get { return this.toupiaozs; }
            set
            {
                this.toupiaozs = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Toupiaozs"));
            }
        }
        public string Toupiaozsstring
        {
            get { return this.toupiaozsstrin; }
            set
            {
                this.toupiaozsstrin = value;
                // Raises the property name "Toupiaozsstring", not the backing field's name,
                // because listeners match on property names.
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Toupiaozsstring"));
            }
        }
        public bool? Shifoutg
        {
            get { return this.shifoutg; }
            set
            {
                this.shifoutg = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Shifoutg"));
            }
        }
        public string Shifoutgstring
        {
            get { return this.shifoutgstring; }
            set
            {
                this.shifoutgstring = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Shifoutgstring"));
            }
        }
        /// <summary>
        /// 表决未通过
        /// </summary>
        public string Butongguostring
        {
            get { return this.butongguostring; }
            set
            {
                this.butongguostring = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Butongguostring"));
            }
        }
        /// <summary>
        /// UserName and UsedDatetime are auto-properties. Setting them raises no event and does not
        /// mark Xiugai. UsedDatetime defaults to DateTime.MinValue until it is assigned.
        /// </summary>
        public string UserName { get; set; }
        public DateTime UsedDatetime { get; set; }
        public string ID
        {
            get { return this.id; }
            set
            {
                this.id = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ID"));
            }
        }
        public int Zancheng
        {
            get { return this.zancheng; }
            set
            {
                this.zancheng = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Zancheng"));
            }
        }
        /// <summary>
        /// A plain auto-property, separate from SignBinding and ID. Changes to it are invisible to
        /// listeners and to Xiugai.
        /// </summary>
        public string signID { get; set; }
        /// <summary>
        /// 会议段是否使用背景图
        /// </summary>
        public bool UseImage { get; set; }
        /// <summary>
        /// 会场端是否使用背景图片
        /// </summary>
        public bool UseImage_End { get; set; }
        /// <summary>
        /// Background image bytes. Both image arrays stay null until assigned, because the
        /// constructor leaves them unset.
        /// </summary>
        public byte[] BJImages { get; set; }
        /// <summary>
        /// 会场段图片背景路径
        /// </summary>
        public byte[] BJImages_End { get; set; }
        public string BJYanse { get; set; }
        public string BJYanse_End { get; set; }
        public string ZanchengBrush { get; set; }
        public string FanduiBrush { get; set; }
        public string QiquanBrush { get; set; }
    }
}

/*
 * Holds the settings of an election page as a bindable object. Each setting is kept in a private
 * field with an initial value, and a same-named public property returns it. On every write, the
 * property stores the value and then calls OnPropertyChanged with its own name, so PropertyChanged
 * subscribers can read it again. Setters do no comparison, validation or conversion, and no
 * property touches another. Related settings, such as the automatic and manual display flags or
 * the minute and second limits, stay in step only through whoever writes them. UserName and
 * UsedDatetime are auto-properties outside this notification scheme.
 */
using System;

namespace 数字表决系统.ViewModel.VoteViewModel
{
    /// <summary>
    /// The class implements INotifyPropertyChanged directly, with its own event and raise method,
    /// rather than sharing them with ArtificialViewPageViewModel, which repeats several of these
    /// members. A change to a shared setting's name or default value must be made in each class.
    /// </summary>
    public  class ElectionViewPageViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        #region INotifyPropertyChanged成员

        /// <summary>
        /// The event holds the subscribers. It is null until the first handler is added, and null
        /// again after all handlers are removed.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This method is public, so code outside the class can raise a notification for any name.
        /// Each setter calls it only after assigning its field, so a handler that reads the
        /// property sees the new value.
        /// </summary>
        public void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Without this test, a setter that runs before any subscription would throw a
            // NullReferenceException when invoking the empty event.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion



        /// <summary>
        /// 序列号
        /// </summary>
        private String serialNumber = string.Empty;
        /// <summary>
        /// 名称
        /// </summary>
        private String appellation = string.Empty;
        /// <summary>
        /// 备注
        /// </summary>
        private String remark = string.Empty;
        /// <summary>
        /// 直接表决
        /// </summary>
        private Boolean isDirectVote = false;
        /// <summary>
        /// 表决前检查
        /// </summary>
        private Boolean isCheckBeforeVote = false;

        //=======================================
        /// <summary>
        /// 自动显示显示方式配置
        /// </summary>
        private Boolean isAutomaticDisplay = false;
        /// <summary>
        /// 手动显示屏显示方式配置
        /// </summary>
        private Boolean isManualDisplay = false;
        
        /// <summary>
        /// 三轮投票
        /// </summary>
        private Boolean isLasttime = false;
        /// <summary>
        /// 二轮投票
        /// </summary>
        private Boolean isFirstTime = false;

        /// <summary>
        /// 开启匿名表决
        /// </summary>
        private Boolean isAnonymousVotes = false;
      
        /// <summary>
        /// 开启实名表决
        /// </summary>
        private Boolean isRealNameVotes = false;
   
        /// <summary>
        /// 计算方式配置排名
        /// </summary>
        private int calculation = 0;
        /// <summary>
        /// 遴选方式==》票数排名
        /// </summary>
        private int electiveMethod_1 = 0;
        /// <summary>
        ///  遴选方式==》累加式
        /// </summary>
        private int electiveMethod_2 = 0;
        /// <summary>
        ///  候选项名单
        /// </summary>
        private String candidateProjects_1 = string.Empty;
        /// <summary>
        ///  提示词名单
        /// </summary>
        private String candidateProjects_2 = string.Empty;
        /// <summary>
        ///  提示词
        /// </summary>
        private String candidateProjects_3 = string.Empty;
        /// <summary>
        ///  滚动条
        /// </summary>
        private String candidateProjects_4 = string.Empty;
        /// <summary>
        ///  提示文字
        /// </summary>
        private String candidateProjects_5 = string.Empty;
     
        /// <summary>
        ///  分
        /// </summary>
        private int limitMinutes = 0;
        /// <summary>
        ///  秒
        /// </summary>
        private int limitSeconds = 0;
        //=========================================
        /// <summary>
        ///  显示模式（隐藏式、滚动式、竞价式）
        /// </summary>
        private int displayMode = 0;
        /// <summary>
        ///  数值模式（正整数、非负整数）
        /// </summary>
        private int  numericalMode = 0;
        /// <summary>
        ///  签署绑定
        /// </summary>
        private string signBinding = string.Empty;
        /// <summary>
        ///  对齐方式（每组两个）
        /// </summary>
        private int alignment = 0;
        /// <summary>
        /// These two flags start as true, as do the candidate-list, result and Thehighest display
        /// flags below. Every other Boolean setting starts as false, so a fresh instance is not
        /// all-off.
        /// </summary>
        private Boolean isDownloadTitle = true;
        private Boolean isDownloadScoreSet = true;
        //===========================
        /// <summary>
        ///  显示标题
        /// </summary>
        private Boolean isDisplayTitle_In = false;
        /// <summary>
        ///  标题描述
        /// </summary>
        private string titleString_In = string.Empty;

        /// <summary>
        ///  显示候选项名单
        /// </summary>
        private Boolean isDisplayCandidateProjects_In = true;

        /// <summary>
        ///  在座人数显示
        /// </summary>
        private int isDisplayPoll = 0;

        /// <summary>
        ///  已表决人数
        /// </summary>
        private Boolean isDisplayvotednumber_In = false;
        /// <summary>
        /// votednumberstring_In starts empty and keeps its text whether or not the voted-number
        /// flag is true.
        /// </summary>
        private string votednumberstring_In = string.Empty;
        /// <summary>
        ///  未表决人数
        /// </summary>
        private Boolean isDisplayunvotednumber_In = false;
        private string unvotednumberstring_In = string.Empty;

        /// <summary>
        ///  显示倒计时
        /// </summary>
        private Boolean  isDisplaythecountdown_In= false;

        /// <summary>
        ///  显示标题
        /// </summary>
        private Boolean isDisplayTitle_End = false;
        /// <summary>
        ///  标题描述
        /// </summary>
        private string titleString_End = string.Empty;

        /// <summary>
        ///  结果显示
        /// </summary>
        private Boolean isDisplayResult= true;
        /// <summary>
        /// resultString, votednumberstring_In, unvotednumberstring_In and thehighestString each
        /// pair a text with the display flag declared just before it. Nothing in the class ties a
        /// pair together, so each half is written and notified separately.
        /// </summary>
        private string  resultString= string.Empty;

        /// <summary>
        ///  显示候选项人员
        /// </summary>
        private Boolean isDisplayCandidateProjects_End = true;

        /// <summary>
        ///  人员数据显示
        /// </summary>
        private int isDisplayNumber_End = 0;
        /// <summary>
        /// This int is stored independently of the int isDisplayNumber_End; both start at 0.
        /// </summary>
        private int number = 0;

        /// <summary>
        ///  排名次数显示
        /// </summary>
        private Boolean isDisplayThehighest = true;
        private string thehighestString = string.Empty;




        /// <summary>
        /// 序列号
        /// </summary>
        public String SerialNumber
        {
            get { return serialNumber; }
            set
            {
                // Every write raises a notification, even when the same value is written again.
                // Null is stored as given, so the getter can return null even though the field
                // starts as an empty string.
                serialNumber = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SerialNumber"));
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public String Appellation
        {
            get { return appellation; }
            set
            {
                appellation = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Appellation"));
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public String Remark
        {
            get { return remark; }
            set
            {
                // Remark, like SerialNumber and Appellation, takes any string, including an empty
                // one.
                remark = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Remark"));
            }
        }

        /// <summary>
        /// 直接表决
        /// </summary>
        public Boolean IsDirectVote
        {
            get { return isDirectVote; }
            set
            {
                // IsDirectVote and IsCheckBeforeVote are separate flags. Neither setter changes
                // the other, so both can be true at once.
                isDirectVote = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDirectVote"));
            }
        }

        /// <summary>
        /// 表决前检查
        /// </summary>
        public Boolean IsCheckBeforeVote
        {
            get { return isCheckBeforeVote; }
            set
            {
                isCheckBeforeVote = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsCheckBeforeVote"));
            }
        }
        //==========================================================================

        /// <summary>
        /// 自动显示显示方式配置
        /// </summary>
        public Boolean IsAutomaticDisplay
        {
            get { return isAutomaticDisplay; }
            set
            {
                // Neither display setter clears the other, so IsAutomaticDisplay and
                // IsManualDisplay can both be true or both false. Any choice between them has to
                // be made by the code that sets them.
                isAutomaticDisplay = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsAutomaticDisplay"));
            }
        }

        /// <summary>
        /// 手动显示屏显示方式配置
        /// </summary>
        public Boolean IsManualDisplay
        {
            get { return isManualDisplay; }
            set
            {
                isManualDisplay = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsManualDisplay"));
            }
        }
        /// <summary>
        /// 三轮投票
        /// </summary>
        public Boolean IsLasttime
        {
            get { return isLasttime; }
            set
            {
                // IsLasttime and IsFirstTime are likewise independent flags that both start false,
                // and nothing here stops both from being set.
                isLasttime = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsLasttime"));
            }
        }
        /// <summary>
        /// 二轮投票
        /// </summary>
        public Boolean IsFirstTime
        {
            get { return isFirstTime; }
            set
            {
                isFirstTime = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsFirstTime"));
            }
        }
        
        /// <summary>
        /// 开启匿名表决
        /// </summary>
        public Boolean IsAnonymousVotes
        {
            get { return isAnonymousVotes; }
            set
            {
                // IsAnonymousVotes and IsRealNameVotes do not exclude each other in code. Setting
                // IsAnonymousVotes to true leaves IsRealNameVotes at whatever value it held.
                isAnonymousVotes = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsAnonymousVotes"));
            }
        }
        /// <summary>
        /// 开启实名表决
        /// </summary>
        public Boolean IsRealNameVotes
        {
            get { return isRealNameVotes; }
            set
            {
                isRealNameVotes = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsRealNameVotes"));
            }
        }

        
        /// <summary>
        /// 计算方式配置(排名/累加)
        /// </summary>
        public int Calculation
        {
            get { return calculation; }
            set
            {
                // Calculation, ElectiveMethod_1 and ElectiveMethod_2 each store any int, with no
                // range check and no link between them. All three start at 0.
                calculation = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Calculation"));
            }
        }
        /// <summary>
        /// 遴选方式==》票数排名
        /// </summary>
        public int ElectiveMethod_1
        {
            get { return electiveMethod_1; }
            set
            {
                electiveMethod_1 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ElectiveMethod_1"));
            }
        }
        /// <summary>
        ///  遴选方式==》累加式
        /// </summary>
        public int ElectiveMethod_2
        {
            get { return electiveMethod_2; }
            set
            {
                electiveMethod_2 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ElectiveMethod_2"));
            }
        }
        /// <summary>
        ///  候选项名单
        /// </summary>
        public string CandidateProjects_1
        {
            get { return candidateProjects_1; }
            set
            {
                // The five CandidateProjects strings are separate fields that each start empty and
                // each notify only under their own name.
                candidateProjects_1 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CandidateProjects_1"));
            }
        }
        /// <summary>
        ///  提示词名单
        /// </summary>
        public string CandidateProjects_2
        {
            get { return candidateProjects_2; }
            set
            {
                candidateProjects_2 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CandidateProjects_2"));
            }
        }
        /// <summary>
        ///  提示词
        /// </summary>
        public string CandidateProjects_3
        {
            get { return candidateProjects_3; }
            set
            {
                candidateProjects_3 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CandidateProjects_3"));
            }
        }
        /// <summary>
        ///  滚动条
        /// </summary>
        public string CandidateProjects_4
        {
            get { return candidateProjects_4; }
            set
            {
                candidateProjects_4 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CandidateProjects_4"));
            }
        }
        /// <summary>
        ///  提示文字
        /// </summary>
        public string CandidateProjects_5
        {
            get { return candidateProjects_5; }
            set
            {
                candidateProjects_5 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CandidateProjects_5"));
            }
        }
        
        /// <summary>
        ///  分
        /// </summary>
        public int LimitMinutes
        {
            get { return limitMinutes; }
            set
            {
                // LimitMinutes accepts any int, including negatives, and starts at 0.
                limitMinutes = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LimitMinutes"));
            }
        }
        /// <summary>
        ///  秒
        /// </summary>
        public int LimitSeconds
        {
            get { return limitSeconds; }
            set
            {
                // Minutes and seconds are stored apart, with no carrying or bounds. Setting
                // LimitSeconds to 75 keeps 75 rather than becoming 1 minute 15 seconds, and
                // LimitMinutes is left unchanged. A reader that needs a total must compute it, for
                // example 2 * 60 + 75 = 195 seconds.
                limitSeconds = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LimitSeconds"));
            }
        }
        //================================================================
        /// <summary>
        ///  显示模式（隐藏式、滚动式、竞价式）
        /// </summary>
        public int DisplayMode
        {
            get { return displayMode; }
            set
            {
                // Any int is taken. The field starts at 0, and no setter here checks the value
                // against the modes named in the summary.
                displayMode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DisplayMode"));
            }
        }
        /// <summary>
        ///  数值模式（正整数、非负整数）
        /// </summary>
        public int NumericalMode
        {
            get { return numericalMode; }
            set
            {
                // The value is stored as a plain int, with no check that it is one of the listed
                // modes; the field starts at 0.
                numericalMode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumericalMode"));
            }
        }
        /// <summary>
        ///  签署绑定
        /// </summary>
        public string SignBinding {
            get { return signBinding; }
            set
            {
                // SignBinding accepts any string, including null or an empty one, and starts
                // empty.
                signBinding = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SignBinding"));
            }
        }

        /// <summary>
        ///  对齐方式（每组两个）
        /// </summary>
        public int Alignment {
            get { return alignment; }
            set
            {
                alignment = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Alignment"));
            }
        }
        public Boolean IsDownloadTitle
        {
            get { return isDownloadTitle; }
            set
            {
                // Writing either download flag raises its notification even when the value is
                // unchanged, so a subscriber may run when nothing has changed.
                isDownloadTitle = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDownloadTitle"));
            }
        }
        public Boolean IsDownloadScoreSet
        {
            get { return isDownloadScoreSet; }
            set
            {
                isDownloadScoreSet = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDownloadScoreSet"));
            }
        }
        //==========================================================
        /// <summary>
        ///  显示标题
        /// </summary>
        public Boolean IsDisplayTitle_In
        {
            get { return isDisplayTitle_In; }
            set
            {
                // In the _In group, the title, voted, unvoted and countdown flags start false and
                // the candidate-list flag starts true. Each field is independent of its _End
                // counterpart.
                isDisplayTitle_In = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayTitle_In"));
            }
        }
        /// <summary>
        ///  标题描述
        /// </summary>
        public string TitleString_In
        {
            get { return titleString_In; }
            set
            {
                titleString_In = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TitleString_In"));
            }
        }
        /// <summary>
        ///  显示候选项名单
        /// </summary>
        public Boolean IsDisplayCandidateProjects_In
        {
            get { return isDisplayCandidateProjects_In; }
            set
            {
                // IsDisplayCandidateProjects_In and IsDisplayCandidateProjects_End are separate
                // fields that both start true, so clearing one leaves the other true.
                isDisplayCandidateProjects_In = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayCandidateProjects_In"));
            }
        }
        /// <summary>
        ///  在座人数显示
        /// </summary>
        public int IsDisplayPoll
        {
            get { return isDisplayPoll; }
            set
            {
                // IsDisplayPoll is an int, not a Boolean. It takes any int and starts at 0, so a
                // binding that expects a bool receives an int.
                isDisplayPoll = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayPoll"));
            }
        }
        /// <summary>
        ///  已表决人数
        /// </summary>
        public Boolean IsDisplayvotednumber_In
        {
            get { return isDisplayvotednumber_In; }
            set
            {
                isDisplayvotednumber_In = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayvotednumber_In"));
            }
        }
        /// <summary>
        /// Votednumberstring_In and Unvotednumberstring_In notify under their own names, spelled
        /// with a lower-case n and s, and a binding path must match that spelling.
        /// </summary>
        public string Votednumberstring_In
        {
            get { return votednumberstring_In; }
            set
            {
                votednumberstring_In = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Votednumberstring_In"));
            }
        }

        /// <summary>
        ///  未表决人数
        /// </summary>
        public Boolean IsDisplayunvotednumber_In
        {
            get { return isDisplayunvotednumber_In; }
            set
            {
                // IsDisplayunvotednumber_In is not derived from IsDisplayvotednumber_In; the two
                // flags are written and notified one at a time.
                isDisplayunvotednumber_In = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayunvotednumber_In"));
            }
        }
        public string Unvotednumberstring_In
        {
            get { return unvotednumberstring_In; }
            set
            {
                unvotednumberstring_In = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Unvotednumberstring_In"));
            }
        }
        /// <summary>
        ///  显示倒计时
        /// </summary>
        public Boolean IsDisplaythecountdown_In
        {
            get { return isDisplaythecountdown_In; }
            set
            {
                // The countdown flag is not tied to LimitMinutes or LimitSeconds, so it can be
                // true while both limits are 0.
                isDisplaythecountdown_In = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplaythecountdown_In"));

            }
        }
        //=======================================================
        /// <summary>
        ///  显示标题
        /// </summary>
        public Boolean IsDisplayTitle_End
        {
            get { return isDisplayTitle_End; }
            set
            {
                isDisplayTitle_End = value;
                // The _End properties raise the change under their full names, like the _In
                // properties above.
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayTitle_End"));
            }
        }
        /// <summary>
        ///  标题描述
        /// </summary>
        public string TitleString_End
        {
            get { return titleString_End; }
            set
            {
                // TitleString_End is a separate field from TitleString_In, and writing one leaves
                // the other unchanged.
                titleString_End = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TitleString_End"));
            }
        }
        /// <summary>
        ///  结果显示
        /// </summary>
        public Boolean IsDisplayResult
        {
            get { return isDisplayResult; }
            set
            {
                isDisplayResult = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayResult"));
            }
        }
        /// <summary>
        /// ResultString keeps its value whether IsDisplayResult is true or false, because neither
        /// property reads the other.
        /// </summary>
        public string ResultString
        {
            get { return resultString; }
            set
            {
                resultString = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ResultString"));
            }
        }
        /// <summary>
        ///  显示候选项人员
        /// </summary>
        public Boolean IsDisplayCandidateProjects_End
        {
            get { return isDisplayCandidateProjects_End; }
            set
            {
                isDisplayCandidateProjects_End = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayCandidateProjects_End"));
            }
        }
        /// <summary>
        ///  人员数据显示
        /// </summary>
        public int IsDisplayNumber_End
        {
            get { return isDisplayNumber_End; }
            set
            {
                // Like IsDisplayPoll, IsDisplayNumber_End holds an int rather than a flag, and any
                // value, including a negative one, is stored as given.
                isDisplayNumber_End = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayNumber_End"));
            }
        }
        public int Number
        {
            get { return number; }
            set
            {
                // Number takes any int and is not tied to IsDisplayNumber_End, so changing one
                // raises a notification only for itself.
                number = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Number"));
            }
        }
        /// <summary>
        ///  排名次数显示
        /// </summary>
        public Boolean IsDisplayThehighest
        {
            get { return isDisplayThehighest; }
            set
            {
                isDisplayThehighest = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayThehighest"));
            }
        }
        public string ThehighestString
        {
            get { return thehighestString; }
            set
            {
                // ThehighestString and IsDisplayThehighest notify separately, so a subscriber that
                // needs both must handle two events.
                thehighestString = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ThehighestString"));
            }
        }

        //使用配置
        public string UserName{get; set;}
        /// <summary>
        /// UserName and UsedDatetime are auto-properties with no OnPropertyChanged call, so writing
        /// them notifies nobody. UserName starts as null and UsedDatetime as default(DateTime).
        /// </summary>
        public DateTime UsedDatetime { get; set; }




    }
}

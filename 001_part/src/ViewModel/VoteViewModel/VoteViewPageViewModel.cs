/*
 * Holds the editable settings of one voting item for data binding. These cover basic item data, a
 * pass rate, a time limit, display and numeric modes, download switches, and the options for the
 * start and end screens. The start and end groups match entry for entry: eight show flags each
 * paired with a text, plus a countdown flag with no text. Each setter writes its field and raises
 * PropertyChanged with its own property name, while UserName and UsedDatetime are auto-properties
 * that raise nothing. Defaults come from the field initializers at the end, since no constructor
 * is declared.
 */
using System;
using System.ComponentModel;


namespace 数字表决系统.ViewModel.VoteViewModel
{
    /// <summary>
    /// 表决编辑界面ViewModel
    /// </summary>
    public  class VoteViewPageViewModel : INotifyPropertyChanged
    {
        #region 事件定义
        public event PropertyChangedEventHandler PropertyChanged;// 接口 INotifyPropertyChanged 的成员 
        public void OnPropertyChanged(PropertyChangedEventArgs e)// 用于绑定数据更新的事件
        {
            // The delegate is null while no view has attached a handler, and calling it then would
            // throw, so notification is skipped until someone subscribes.
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        #endregion

        #region 基本数据
        
        /// <summary>
        /// The identifying strings start empty rather than null. Any assigned value, null included,
        /// is stored and announced without checks.
        /// </summary>
        public string SerialNumber
        {
            get { return serialNumber; }
            set
            {
                serialNumber = value;
                // This literal must stay equal to the property name. Bindings match on it, so a
                // rename that misses it leaves bound views stale.
                OnPropertyChanged(new PropertyChangedEventArgs("SerialNumber"));
            }
        }
        
        public string Appellation
        {
            get { return appellation; }
            set
            {
                appellation = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Appellation"));
            }
        }
        
        public string Remark
        {
            get { return remark; }
            set
            {
                remark = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Remark"));
            }
        }
        
        /// <summary>
        /// The option flags all start false and are independent. Paired choices such as
        /// IsAutomaticDisplay and IsManualDisplay are not kept exclusive here, so setting one to
        /// true leaves the other unchanged.
        /// </summary>
        public bool IsDirectVote
        {
            get { return isDirectVote; }
            set
            {
                // Notification is raised on every assignment, even when the value does not change,
                // so bound views re-read the property each time it is written.
                isDirectVote = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDirectVote"));
            }
        }
        
        public bool IsCheckBeforeVote
        {
            get { return isCheckBeforeVote; }
            set
            {
                isCheckBeforeVote = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsCheckBeforeVote"));
            }
        }
        
        public bool IsAutomaticDisplay
        {
            get { return isAutomaticDisplay; }
            set
            {
                isAutomaticDisplay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsAutomaticDisplay"));
            }
        }
        
        public bool IsManualDisplay
        {
            get { return isManualDisplay; }
            set
            {
                isManualDisplay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsManualDisplay"));
            }
        }
        
        /// <summary>
        /// IsLasttime and IsFirstTime are separate fields, and nothing here prevents both from
        /// being true at once.
        /// </summary>
        public bool IsLasttime
        {
            get { return isLasttime; }
            set
            {
                isLasttime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsLasttime"));
            }
        }

        public bool IsFirstTime
        {
            get { return isFirstTime; }
            set
            {
                isFirstTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsFirstTime"));
            }
        }

        /// <summary>
        /// IsAnonymousVotes and IsRealNameVotes are separate fields. A fresh instance has both
        /// false, and nothing here forces exactly one of them to be true.
        /// </summary>
        public bool IsAnonymousVotes
        {
            get { return isAnonymousVotes; }
            set
            {
                isAnonymousVotes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsAnonymousVotes"));
            }
        }
        
        public bool IsRealNameVotes
        {
            get { return isRealNameVotes; }
            set
            {
                isRealNameVotes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsRealNameVotes"));
            }
        }
        
        /// <summary>
        /// Calculation is an int code with no range check. Its meaning is decided outside this
        /// class, and any int is stored and announced.
        /// </summary>
        public int Calculation
        {
            get { return calculation; }
            set
            {
                calculation = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Calculation"));
            }
        }
        
        /// <summary>
        /// PassRate is a float stored without validation. Negative values, values above 1 or 100,
        /// and NaN are all accepted and announced, and the default is 0.
        /// </summary>
        public float PassRate
        {
            get { return passRate; }
            set
            {
                passRate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PassRate"));
            }
        }
        
        /// <summary>
        /// Minutes and seconds are separate ints with no carry. LimitMinutes 2 with LimitSeconds 75
        /// stays as 2 and 75, which a consumer adding them reads as 195 seconds, so any normalising
        /// must happen in the caller.
        /// </summary>
        public int LimitMinutes
        {
            get { return limitMinutes; }
            set
            {
                limitMinutes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LimitMinutes"));
            }
        }
        
        public int LimitSeconds
        {
            get { return limitSeconds; }
            set
            {
                limitSeconds = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LimitSeconds"));
            }
        }
        
        /// <summary>
        /// DisplayMode and NumericalMode are int codes that default to 0. This class enforces no
        /// set of allowed values for either.
        /// </summary>
        public int DisplayMode
        {
            get { return displayMode; }
            set
            {
                displayMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DisplayMode"));
            }
        }
        
        public int NumericalMode
        {
            get { return numericalMode; }
            set
            {
                numericalMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NumericalMode"));
            }
        }
        
        /// <summary>
        /// SignBinding holds free text that is empty by default, and no format is checked here.
        /// </summary>
        public string SignBinding
        {
            get { return signBinding; }
            set
            {
                signBinding = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SignBinding"));
            }
        }
        
        /// <summary>
        /// Alignment is another unchecked int code that starts at 0.
        /// </summary>
        public int Alignment
        {
            get { return alignment; }
            set
            {
                alignment = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Alignment"));
            }
        }
        
        /// <summary>
        /// IsDownloadTitle and IsDownloadScoreSet are the only flags in the basic group that start
        /// true, the same defaults ScoreViewPageViewModel uses.
        /// </summary>
        public bool IsDownloadTitle
        {
            get { return isDownloadTitle; }
            set
            {
                isDownloadTitle = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDownloadTitle"));
            }
        }
        
        public bool IsDownloadScoreSet
        {
            get { return isDownloadScoreSet; }
            set
            {
                isDownloadScoreSet = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDownloadScoreSet"));
            }
        }
        #endregion

        #region 开始界面部分
        
        /// <summary>
        /// In the start-screen settings, each displayable item has a flag and a text stored
        /// independently. Setting a text does not turn its flag on, and turning a flag off keeps
        /// the text for later.
        /// </summary>
        public bool IsDisplayTitle_In
        {
            get { return isDisplayTitle_In; }
            set
            {
                isDisplayTitle_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayTitle_In"));
            }
        }
        
        public string TitleString_In
        {
            get { return titleString_In; }
            set
            {
                titleString_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TitleString_In"));
            }
        }
        
        public bool IsDisplayText_In
        {
            get { return isDisplayText_In; }
            set
            {
                isDisplayText_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayText_In"));
            }
        }
        
        public string TextInstead_In
        {
            get { return textInstead_In; }
            set
            {
                textInstead_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TextInstead_In"));
            }
        }
        
        /// <summary>
        /// The VoteBegin, Agree, Oppose and abstention entries follow the same flag-plus-text
        /// pattern. All their flags start false and all their texts start empty.
        /// </summary>
        public bool IsDisplayVoteBegin_In
        {
            get { return isDisplayVoteBegin_In; }
            set
            {
                isDisplayVoteBegin_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayVoteBegin_In"));
            }
        }
        
        public string VoteBeginString_In
        {
            get { return voteBeginString_In; }
            set
            {
                voteBeginString_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VoteBeginString_In"));
            }
        }
        
        public bool IsDisplayAgree_In
        {
            get { return isDisplayAgree_In; }
            set
            {
                isDisplayAgree_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayAgree_In"));
            }
        }
        
        public string AgreeString_In
        {
            get { return agreeString_In; }
            set
            {
                agreeString_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AgreeString_In"));
            }
        }
        
        public bool IsDisplayOppose_In
        {
            get { return isDisplayOppose_In; }
            set
            {
                isDisplayOppose_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayOppose_In"));
            }
        }
        
        public string OpposeString_In
        {
            get { return opposeString_In; }
            set
            {
                opposeString_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OpposeString_In"));
            }
        }
        
        /// <summary>
        /// The lower-case letters in names such as IsDisplayabstention_In also appear in the event
        /// string, so both must change together if the property is renamed.
        /// </summary>
        public bool IsDisplayabstention_In
        {
            get { return isDisplayabstention_In; }
            set
            {
                isDisplayabstention_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayabstention_In"));
            }
        }
        
        public string Abstentionstring_In
        {
            get { return abstentionstring_In; }
            set
            {
                abstentionstring_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Abstentionstring_In"));
            }
        }
        
        /// <summary>
        /// The voted and unvoted counts also come as flag and label-text pairs, each pair
        /// independent of the other.
        /// </summary>
        public bool IsDisplayvotednumber_In
        {
            get { return isDisplayvotednumber_In; }
            set
            {
                isDisplayvotednumber_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayvotednumber_In"));
            }
        }
        
        public string Votednumberstring_In
        {
            get { return votednumberstring_In; }
            set
            {
                votednumberstring_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Votednumberstring_In"));
            }
        }
        
        public bool IsDisplayunvotednumber_In
        {
            get { return isDisplayunvotednumber_In; }
            set
            {
                isDisplayunvotednumber_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayunvotednumber_In"));
            }
        }
        
        public string Unvotednumberstring_In
        {
            get { return unvotednumberstring_In; }
            set
            {
                unvotednumberstring_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Unvotednumberstring_In"));
            }
        }
        
        /// <summary>
        /// The countdown is the only start-screen item with a flag but no text, and it starts
        /// false.
        /// </summary>
        public bool IsDisplaythecountdown_In
        {
            get { return isDisplaythecountdown_In; }
            set
            {
                isDisplaythecountdown_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplaythecountdown_In"));
            }
        }
        #endregion

        #region 结束界面部分
        
        /// <summary>
        /// The end-screen settings repeat the start-screen list entry for entry with an _End suffix
        /// and separate fields. Changing a start-screen value therefore never changes its
        /// end-screen counterpart, and both must be set if they should match.
        /// </summary>
        public bool IsDisplayTitle_End
        {
            get { return isDisplayTitle_End; }
            set
            {
                isDisplayTitle_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayTitle_End"));
            }
        }
        
        public string TitleString_End
        {
            get { return titleString_End; }
            set
            {
                titleString_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TitleString_End"));
            }
        }
        
        public bool IsDisplayText_End
        {
            get { return isDisplayText_End; }
            set
            {
                isDisplayText_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayText_End"));
            }
        }
        
        public string TextInstead_End
        {
            get { return textInstead_End; }
            set
            {
                textInstead_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TextInstead_End"));
            }
        }
        
        /// <summary>
        /// VoteBegin at the end screen has its own flag and text, independent of
        /// VoteBeginString_In.
        /// </summary>
        public bool IsDisplayVoteBegin_End
        {
            get { return isDisplayVoteBegin_End; }
            set
            {
                isDisplayVoteBegin_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayVoteBegin_End"));
            }
        }
        
        public string VoteBeginString_End
        {
            get { return voteBeginString_End; }
            set
            {
                voteBeginString_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VoteBeginString_End"));
            }
        }
        
        /// <summary>
        /// The end-screen Agree, Oppose and abstention pairs start hidden with empty texts, the
        /// same as at the start screen.
        /// </summary>
        public bool IsDisplayAgree_End
        {
            get { return isDisplayAgree_End; }
            set
            {
                isDisplayAgree_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayAgree_End"));
            }
        }
        
        public string AgreeString_End
        {
            get { return agreeString_End; }
            set
            {
                agreeString_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AgreeString_End"));
            }
        }
        
        public bool IsDisplayOppose_End
        {
            get { return isDisplayOppose_End; }
            set
            {
                isDisplayOppose_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayOppose_End"));
            }
        }
        
        public string OpposeString_End
        {
            get { return opposeString_End; }
            set
            {
                opposeString_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OpposeString_End"));
            }
        }
        
        public bool IsDisplayabstention_End
        {
            get { return isDisplayabstention_End; }
            set
            {
                isDisplayabstention_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayabstention_End"));
            }
        }
        
        public string Abstentionstring_End
        {
            get { return abstentionstring_End; }
            set
            {
                abstentionstring_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Abstentionstring_End"));
            }
        }
        
        /// <summary>
        /// The end-screen voted and unvoted count pairs behave like their start-screen versions but
        /// use their own fields.
        /// </summary>
        public bool IsDisplayvotednumber_End
        {
            get { return isDisplayvotednumber_End; }
            set
            {
                isDisplayvotednumber_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayvotednumber_End"));
            }
        }
        
        public string Votednumberstring_End
        {
            get { return votednumberstring_End; }
            set
            {
                votednumberstring_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Votednumberstring_End"));
            }
        }
        
        public bool IsDisplayunvotednumber_End
        {
            get { return isDisplayunvotednumber_End; }
            set
            {
                isDisplayunvotednumber_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayunvotednumber_End"));
            }
        }
        
        public string Unvotednumberstring_End
        {
            get { return unvotednumberstring_End; }
            set
            {
                unvotednumberstring_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Unvotednumberstring_End"));
            }
        }
        
        /// <summary>
        /// Like its start-screen counterpart, the end-screen countdown is a flag with no text that
        /// defaults to false.
        /// </summary>
        public bool IsDisplaythecountdown_End
        {
            get { return isDisplaythecountdown_End; }
            set
            {
                isDisplaythecountdown_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplaythecountdown_End"));
            }
        }
        #endregion

        #region 操作员数据、时间数据
        
        /// <summary>
        /// These are auto-properties without notification, so a bound view does not see later
        /// changes. UserName starts null, and UsedDatetime starts at DateTime.MinValue.
        /// </summary>
        public string UserName { get; set; }
        public DateTime UsedDatetime { get; set; }
        #endregion

        #region 字段
        /// <summary>
        /// Initializers run before any constructor. No constructor is declared, so these values are
        /// what a new instance reports until setters run.
        /// </summary>
        private string serialNumber = string.Empty;
        private string appellation = string.Empty;
        private string remark = string.Empty;
        private bool isDirectVote = false;
        private bool isCheckBeforeVote = false;
        private bool isAutomaticDisplay = false;
        private bool isManualDisplay = false;
        private bool isLasttime = false;
        private bool isFirstTime = false;
        private bool isAnonymousVotes = false;
        private bool isRealNameVotes = false;
        private int calculation = 0;
        /// <summary>
        /// The value 0 here is a float literal converted to float. See PassRate for the lack of
        /// range checks.
        /// </summary>
        private float passRate = 0;
        private int limitMinutes = 0;
        private int limitSeconds = 0;
        private int displayMode = 0;
        private int numericalMode = 0;
        private string signBinding = string.Empty;
        private int alignment = 0;
        private bool isDownloadTitle = true;
        private bool isDownloadScoreSet = true;
        #endregion

        #region 开始界面部分
        /// <summary>
        /// Every start-screen flag starts false and every text starts empty, so all start-screen
        /// items begin switched off with blank texts.
        /// </summary>
        private bool isDisplayTitle_In = false;
        private string titleString_In = string.Empty;
        private bool isDisplayText_In = false;
        private string textInstead_In = string.Empty;
        private bool isDisplayVoteBegin_In = false;
        private string voteBeginString_In = string.Empty;
        private bool isDisplayAgree_In = false;
        private string agreeString_In = string.Empty;
        private bool isDisplayOppose_In = false;
        private string opposeString_In = string.Empty;
        private bool isDisplayabstention_In = false;
        private string abstentionstring_In = string.Empty;
        private bool isDisplayvotednumber_In = false;
        private string votednumberstring_In = string.Empty;
        private bool isDisplayunvotednumber_In = false;
        private string unvotednumberstring_In = string.Empty;
        private bool isDisplaythecountdown_In = false;
        #endregion

        #region 结束界面部分
        /// <summary>
        /// The end-screen fields match the start-screen ones in the same order and with the same
        /// defaults, flags false and texts empty. The end-screen score flags in
        /// ScoreViewPageViewModel differ here, because they start true.
        /// </summary>
        private bool isDisplayTitle_End = false;
        private string titleString_End = string.Empty;
        private bool isDisplayText_End = false;
        private string textInstead_End = string.Empty;
        private bool isDisplayVoteBegin_End = false;
        private string voteBeginString_End = string.Empty;
        private bool isDisplayAgree_End = false;
        private string agreeString_End = string.Empty;
        private bool isDisplayOppose_End = false;
        private string opposeString_End = string.Empty;
        private bool isDisplayabstention_End = false;
        private string abstentionstring_End = string.Empty;
        private bool isDisplayvotednumber_End = false;
        private string votednumberstring_End = string.Empty;
        private bool isDisplayunvotednumber_End = false;
        private string unvotednumberstring_End = string.Empty;
        private bool isDisplaythecountdown_End = false;
        #endregion
    }
}

/*
 * Holds the editable settings of one scoring item for data binding. These cover basic item data,
 * five score values, a time limit, download switches, and the start-screen and end-screen display
 * options, most of which are a show flag paired with a text. Each property except UserName and
 * UsedDatetime writes its backing field and then raises PropertyChanged with its own name. The
 * fields declared at the end supply the defaults a fresh instance reports. No member checks values
 * or links one value to another, so callers must keep related settings consistent.
 */
using System;
using System.ComponentModel;


namespace 数字表决系统.ViewModel.VoteViewModel
{
    /// <summary>
    /// 评分编辑界面ViewModel
    /// </summary>
    public  class ScoreViewPageViewModel : INotifyPropertyChanged
    {
        #region 事件定义
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // PropertyChanged stays null until a view subscribes. The check avoids invoking a null
            // delegate, which would throw NullReferenceException.
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        #endregion

        #region 基本数据
       
        /// <summary>
        /// The three identifying strings start as string.Empty, not null, so a view bound to a
        /// fresh instance shows blank text. An assigned null is stored and announced like any other
        /// value.
        /// </summary>
        public string SerialNumber
        {
            get { return serialNumber; }
            set
            {
                serialNumber = value;
                // This string must stay identical to the property name. Bindings match on it, so a
                // rename that misses the literal leaves bound controls without change notices.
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
        /// Each option flag is an independent bool. Nothing here makes, for example,
        /// IsAutomaticDisplay and IsManualDisplay exclusive, so setting one to true leaves the
        /// other as it was.
        /// </summary>
        public bool IsDirectVote
        {
            get { return isDirectVote; }
            set
            {
                // The event is raised on every assignment, even when the new value equals the old
                // one, so writing the same value still makes bound views refresh.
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
        /// IsLasttime and IsFirstTime both default to false, as do IsAnonymousVotes and
        /// IsRealNameVotes, so a new instance has neither option of either pair chosen.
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
        /// Calculation is an int with no range check. Which codes it may hold is not decided in
        /// this class, and any int, negative ones included, is stored and announced.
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
        /// The five ScoreSet values are separate ints that all start at 0. No order between them is
        /// enforced, so ScoreSet_1 may exceed ScoreSet_5 and any of them may be negative.
        /// </summary>
        public int ScoreSet_1
        {
            get { return scoreSet_1; }
            set
            {
                scoreSet_1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ScoreSet_1"));
            }
        }
        public int ScoreSet_2
        {
            get { return scoreSet_2; }
            set
            {
                scoreSet_2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ScoreSet_2"));
            }
        }
        public int ScoreSet_3
        {
            get { return scoreSet_3; }
            set
            {
                scoreSet_3 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ScoreSet_3"));
            }
        }
        public int ScoreSet_4
        {
            get { return scoreSet_4; }
            set
            {
                scoreSet_4 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ScoreSet_4"));
            }
        }
        public int ScoreSet_5
        {
            get { return scoreSet_5; }
            set
            {
                scoreSet_5 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ScoreSet_5"));
            }
        }

        /// <summary>
        /// Minutes and seconds are stored apart, with no carry and no clamp. Setting LimitSeconds
        /// to 90 keeps 90 and leaves LimitMinutes unchanged, so a consumer adding LimitMinutes 1 to
        /// those seconds gets 150 seconds, not a normalised 2 minutes 30.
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
        /// SignBinding is a free string, empty by default, and no format is checked here.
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
        /// Alignment, like Calculation, is a plain int code that defaults to 0 and is not validated
        /// in this class.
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
        /// Both download switches default to true, unlike the option flags above, so a new instance
        /// starts with them on.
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
        #region 开始界面数据

        /// <summary>
        /// Start-screen options come in pairs: a flag for whether to show an item and the text for
        /// it. The two are stored independently, so setting a text does not turn its flag on, and
        /// clearing a flag keeps the text.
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
        /// The voted and unvoted counts each have their own flag and label text. Both flags start
        /// false and both texts start empty.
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
        #endregion

        #region 结束界面数据

        /// <summary>
        /// End-screen options repeat the start-screen title and text pairs with separate _End
        /// fields, so editing a start-screen value never changes its end-screen counterpart.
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
        /// IsDisplayScores pairs with ScoresString, while the gross-score, average-score and
        /// headcount flags have no text of their own. All four of these flags start true.
        /// </summary>
        public bool IsDisplayScores
        {
            get { return isDisplayScores; }
            set
            {
                isDisplayScores = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayScores"));
            }
        }
        
        public string ScoresString
        {
            get { return scoresString; }
            set
            {
                scoresString = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ScoresString"));
            }
        }
        
        public bool IsDisplayGrossScore
        {
            get { return isDisplayGrossScore; }
            set
            {
                isDisplayGrossScore = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayGrossScore"));
            }
        }
        
        public bool IsDisplayAverageScore
        {
            get { return isDisplayAverageScore; }
            set
            {
                isDisplayAverageScore = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayAverageScore"));
            }
        }
        
        public bool IsDisplayHeadcount
        {
            get { return isDisplayHeadcount; }
            set
            {
                isDisplayHeadcount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayHeadcount"));
            }
        }
        #endregion

        #region 操作员数据、时间数据
        
        /// <summary>
        /// These two are auto-properties without notification, so a bound view does not refresh
        /// when they change after binding. UserName starts null, and UsedDatetime starts at
        /// DateTime.MinValue.
        /// </summary>
        public string UserName { get; set; }
        public DateTime UsedDatetime { get; set; }
        #endregion

        #region 字段
        /// <summary>
        /// Field initializers run before any constructor body. No constructor is declared, so these
        /// values are exactly what a new instance exposes.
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
        private int scoreSet_1 = 0;
        private int scoreSet_2 = 0;
        private int scoreSet_3 = 0;
        private int scoreSet_4 = 0;
        private int scoreSet_5 = 0;
        private int limitMinutes = 0;
        private int limitSeconds = 0;
        private string signBinding = string.Empty;
        private int alignment = 0;
        /// <summary>
        /// These are the only fields in the basic group that start true. Every other bool in the
        /// group starts false.
        /// </summary>
        private bool isDownloadTitle = true;
        private bool isDownloadScoreSet = true;

        #endregion

        #region 开始界面部分
        private bool isDisplayTitle_In = false;
        private string titleString_In = string.Empty;
        private bool isDisplayText_In = false;
        private string textInstead_In = string.Empty;
        private bool isDisplayvotednumber_In = false;
        private string votednumberstring_In = string.Empty;
        private bool isDisplayunvotednumber_In = false;
        private string unvotednumberstring_In = string.Empty;
        #endregion

        #region 结束界面部分
        private bool isDisplayTitle_End = false;
        private string titleString_End = string.Empty;
        private bool isDisplayText_End = false;
        private string textInstead_End = string.Empty;
        /// <summary>
        /// The end-screen score flags start true, whereas every start-screen flag above starts
        /// false.
        /// </summary>
        private bool isDisplayScores = true;
        private string scoresString = string.Empty;
        private bool isDisplayGrossScore = true;
        private bool isDisplayAverageScore = true;
        private bool isDisplayHeadcount = true;
        #endregion
    }
}

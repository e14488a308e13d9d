/*
 * Holds one page's vote or election settings as a serializable, bindable object. Private fields
 * carry initial values, and the constructor then overwrites many of them through the property
 * setters. Every notifying setter routes through OnPropertyChanged. While no handler is attached
 * that method does nothing. Once a handler is attached, any notification except Xiugai's first
 * sets Xiugai to true and then raises the original notification, so Xiugai records that something
 * changed until a caller assigns false. Auto-properties such as UserName, UsedDatetime, signID and
 * the background image and colour members raise nothing and leave Xiugai untouched.
 */
using System;
using System.ComponentModel;

namespace SQLHelper.DataClass.VoteViewModel
{
    /// <summary>
    /// Serializers that honour this attribute write every field, including the byte-array images.
    /// The event's delegate field is excluded separately below.
    /// </summary>
    [Serializable]
    public class ElectionViewPageViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing flag for Xiugai. It starts false and stays false through construction because no
        /// handler is attached then, so a new instance reports no change.
        /// </summary>
        bool xiugai = false;
        string serialNumber = string.Empty;
        string appellation = string.Empty;
        string remark = string.Empty;
        /// <summary>
        /// Both ratio fields start at 100 and the constructor leaves them alone. Their setters skip
        /// equal values, so writing 100 back does not set Xiugai.
        /// </summary>
        float tuxingbili = 100.0f;
        float huichangtuxingbili = 100.0f;
        bool? venuelayoutmodel = false;
        /// <summary>
        /// These nullable flags start false here. The constructor then sets IsDirectVote,
        /// IsAutomaticDisplay, IsLasttime and IsAnonymousVotes to true, so a new instance ends with
        /// those four true and VenuelayoutModel, IsCheckBeforeVote, IsManualDisplay, IsFirstTime
        /// and IsRealNameVotes false.
        /// </summary>
        bool? isDirectVote = false;
        bool? isCheckBeforeVote = false;
        bool? isAutomaticDisplay = false;
        bool? isManualDisplay = false;
        bool? isLasttime = false;
        bool? isFirstTime = false;

        bool? isAnonymousVotes = false;
        bool? isRealNameVotes = false;

        /// <summary>
        /// The constructor assigns 2 again, which equals this initializer.
        /// </summary>
        int calculation = 2;


        /// <summary>
        /// electiveMethod_1 starts at 0, but the constructor sets 3. Unlike ElectiveMethod_2's
        /// setter, ElectiveMethod_1's setter has no equality check, so rewriting the same number
        /// still sets Xiugai.
        /// </summary>
        int electiveMethod_1 = 0;
        /// <summary>
        /// The constructor does not touch this, so a new instance keeps 0.
        /// </summary>
        int shoudong = 0;
        int electiveMethod_2 = 1;
        /// <summary>
        /// The constructor resets the first three to empty strings; the fourth and fifth keep their
        /// empty initializers. No candidate string is null on a new instance, but the setters store
        /// null if given.
        /// </summary>
        string candidateProjects_1 = string.Empty;
        string candidateProjects_2 = string.Empty;
        string candidateProjects_3 = string.Empty;
        string candidateProjects_4 = string.Empty;
        string candidateProjects_5 = string.Empty;
        /// <summary>
        /// Minutes and seconds are kept as two separate numbers with no range check. A value such
        /// as 90 seconds is stored as 90 and is not carried into minutes.
        /// </summary>
        int limitMinutes = 0;
        int limitSeconds = 0;
        /// <summary>
        /// The constructor does not assign DisplayMode, so a new instance keeps 2, the last value
        /// listed in the DisplayMode comment.
        /// </summary>
        int displayMode = 2;
        int numericalMode = 0;
        string signBinding = string.Empty;
        /// <summary>
        /// Starts at 0, but the constructor sets 1.
        /// </summary>
        int alignment = 0;
        bool? isDownloadTitle = true;//下载时不包含标题
        bool? isDownloadScoreSet = true;//下载时不包含设置项
        /// <summary>
        /// Assigns through the properties rather than the fields. No handler can be attached yet,
        /// so OnPropertyChanged returns at once, and none of these assignments raise events or set
        /// Xiugai. The default texts come from Application.Current.FindResource, so construction
        /// needs a running WPF application whose resources define those keys. FindResource throws
        /// when a key is missing.
        /// </summary>
        public ElectionViewPageViewModel()
        {
            IsDirectVote = true;
            IsCheckBeforeVote = false;
            IsAutomaticDisplay = true;
            IsManualDisplay = false;
            IsLasttime = true;
            IsFirstTime = false;
            IsAnonymousVotes = true;
            IsRealNameVotes = false;
            Calculation = 2;
            // Overrides the field initializer of 0.
            ElectiveMethod_1 = 3;
            ElectiveMethod_2 = 1;
            CandidateProjects_1 = "";
            CandidateProjects_2 = "";
            CandidateProjects_3 = "";
            NumericalMode = 0;
            Alignment = 1;

            // The _In group: no custom title, substitute text shown from a resource, candidates
            // shown, vote counts in the first IsDisplayPoll format, and the voted, unvoted and
            // countdown items shown.
            IsDisplayTitle_In = false;
            TitleString_In = "";

            IsDisplayText_In = true;
            // ToString turns whatever object the resource holds into the stored text. A resource
            // that is not a string is stored as its ToString result.
            TextInstead_In = System.Windows.Application.Current.FindResource("DefaultSettingxuanjukaishi").ToString();

            IsDisplayCandidateProjects_In = true;
            IsDisplayPoll = 0;
            // This setter also raises an Alignment notification, but with no handler attached here
            // neither notification goes anywhere.
            IsDisplayvotednumber_In = true;           
            Votednumberstring_In = System.Windows.Application.Current.FindResource("DefaultSettingyitoupiaorenshu").ToString();
            IsDisplayunvotednumber_In = true;
            Unvotednumberstring_In = System.Windows.Application.Current.FindResource("DefaultSettingweitoupiaorenshu").ToString();
            IsDisplaythecountdown_In = true;

            UseImage = false;
            // BJYanse is an auto-property, so this takes the value from TheColorString.Backgroud
            // without any notification.
            BJYanse = TheColorString.Backgroud;

            // The _End group mirrors the _In group: no custom title, substitute end text shown,
            // result text prepared, highest-vote line shown, candidates shown, and number format
            // 0.
            IsDisplayTitle_End = false;
            TitleString_End = "";

            IsDisplayText_End = true;
            TextInstead_End = System.Windows.Application.Current.FindResource("DefaultSettingxuanjujieshu").ToString();

           // The IsDisplayResult setter stores false whatever is passed, so this line and any
           // other assignment leave it false.
           IsDisplayResult = false;
           ResultString = System.Windows.Application.Current.FindResource("DefaultSettingxuanjujieguo").ToString();
            IsDisplayThehighest = true;
            ThehighestString = System.Windows.Application.Current.FindResource("DefaultSettingzuigaodepiao").ToString();
            IsDisplayCandidateProjects_End = true;
            IsDisplayNumber_End = 0;
            UseImage_End = false;
            BJYanse_End = TheColorString.Backgroud;
            // IsDisplayNumber_End already holds 0, so its equality check makes this assignment do
            // nothing.
            IsDisplayNumber_End = 0;
        }

        /// <summary>
        /// The field: target puts NonSerialized on the delegate field that backs the event.
        /// Attached handlers are therefore left out of serialization, and a deserialized copy
        /// starts with none and will not set Xiugai until one is attached.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises e to subscribers after updating Xiugai. Every notifying setter in the class,
        /// including Xiugai's own, ends up here.
        /// </summary>
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // With no subscriber nothing happens, not even an update to Xiugai, so changes made
            // before anyone subscribes are not recorded.
            if (PropertyChanged != null)
            {
                // For Xiugai's own name, assigning the current value returns early in its setter,
                // which ends the recursion. For any other name, setting Xiugai to true raises a
                // Xiugai notification first, but only when it was false.
                if (e.PropertyName == "Xiugai")
                    Xiugai = xiugai;
                else
                    Xiugai = true;
                // The original notification goes out after the Xiugai update, so a handler
                // receiving, for example, Remark already sees Xiugai as true.
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Public change marker. Assigning false clears it and raises a Xiugai notification, and
        /// OnPropertyChanged's special case keeps that notification from setting it back to true.
        /// </summary>
        public bool Xiugai
        {
            get
            {
                return xiugai;
            }
            set
            {
                // Without this return, the Xiugai = xiugai call in OnPropertyChanged would
                // re-enter this setter and raise notifications without end.
                if (xiugai == value) return;
                xiugai = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Xiugai"));
            }
        }

        /// <summary>
        /// This setter has no equality check, as with most others here, so writing back the same
        /// text still raises a notification and sets Xiugai once a handler is attached.
        /// </summary>
        public string SerialNumber
        {
            get { return serialNumber; }
            set
            {
                serialNumber = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("SerialNumber"));
            }
        }
        public string Appellation
        {
            get
            {
                return appellation;
            }
            set
            {
                appellation = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Appellation"));
            }
        }

        public string Remark
        {
            get { return remark; }
            set
            {
                remark = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Remark"));
            }
        }

        /// <summary>
        /// Only a different float notifies. Because NaN never equals itself, assigning NaN always
        /// notifies, even when the field already holds NaN.
        /// </summary>
        public float Tuxingbili
        {
            get
            {
                return tuxingbili;
            }
            set
            {
                if (tuxingbili != value)
                {
                    tuxingbili = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Tuxingbili"));
                }
            }
        }

        public float HuichangTuxingbili
        {
            get
            {
                return huichangtuxingbili;
            }
            set
            {
                if (huichangtuxingbili != value)
                {
                    huichangtuxingbili = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("HuichangTuxingbili"));
                }
            }
        }

        /// <summary>
        /// The nullable bool lets a three-state binding store null, which the setter keeps as
        /// given.
        /// </summary>
        public bool? VenuelayoutModel
        {
            get
            {
                return venuelayoutmodel;
            }
            set
            {
                venuelayoutmodel = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("VenuelayoutModel"));
            }
        }

        public bool? IsDirectVote
        {
            get
            {
                return isDirectVote;
            }
            set
            {
                isDirectVote = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsDirectVote"));
            }
        }

        public bool? IsCheckBeforeVote
        {
            get
            {
                return isCheckBeforeVote;
            }
            set
            {
                isCheckBeforeVote = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsCheckBeforeVote"));
            }
        }


        public bool? IsAutomaticDisplay
        {
            get
            {
                return isAutomaticDisplay;
            }
            set
            {
                isAutomaticDisplay = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsAutomaticDisplay"));
            }
        }

        public bool? IsManualDisplay
        {
            get
            {
                return isManualDisplay;
            }
            set
            {
                isManualDisplay = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsManualDisplay"));
            }
        }

        public bool? IsLasttime
        {
            get
            {
                return isLasttime;
            }
            set
            {
                isLasttime = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsLasttime"));
            }
        }
        public bool? IsFirstTime
        {
            get
            {
                return isFirstTime;
            }
            set
            {
                isFirstTime = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsFirstTime"));
            }
        }

        public bool? IsAnonymousVotes
        {
            get
            {
                return isAnonymousVotes;
            }
            set
            {
                isAnonymousVotes = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsAnonymousVotes"));
            }
        }

        public bool? IsRealNameVotes
        {
            get
            {
                return isRealNameVotes;
            }
            set
            {
                isRealNameVotes = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsRealNameVotes"));
            }
        }

        /// <summary>
        /// Has an equality check, so rebinding the current method number raises nothing.
        /// </summary>
        public int Calculation
        {
            get
            {
                return calculation;
            }
            set
            {
                if (calculation != value)
                {
                    calculation = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Calculation"));
                }
            }
        }

        public int ElectiveMethod_1
        {
            get { return electiveMethod_1; }
            set
            {
                electiveMethod_1 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ElectiveMethod_1"));
            }
        }

        public int Shoudong
        {
            get { return shoudong; }
            set
            {
                shoudong = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Shoudong"));
            }
        }

        /// <summary>
        /// Unlike ElectiveMethod_1, this setter ignores an unchanged value, so it neither notifies
        /// nor sets Xiugai.
        /// </summary>
        public int ElectiveMethod_2
        {
            get { return electiveMethod_2; }
            set
            {
                if(electiveMethod_2!=value)
                {
                    electiveMethod_2 = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("ElectiveMethod_2"));
                }            
            }
        }

        public string CandidateProjects_1
        {
            get { return candidateProjects_1; }
            set
            {
                candidateProjects_1 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("CandidateProjects_1"));
            }
        }

        public string CandidateProjects_2
        {
            get { return candidateProjects_2; }
            set
            {
                candidateProjects_2 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("CandidateProjects_2"));
            }
        }

        public string CandidateProjects_3
        {
            get { return candidateProjects_3; }
            set
            {
                candidateProjects_3 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("CandidateProjects_3"));
            }
        }
        public string CandidateProjects_4
        {
            get { return candidateProjects_4; }
            set
            {
                candidateProjects_4 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("CandidateProjects_4"));
            }
        }

        public string CandidateProjects_5
        {
            get { return candidateProjects_5; }
            set
            {
                candidateProjects_5 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("CandidateProjects_5"));
            }
        }

        /// <summary>
        /// Accepts any int, including negatives, without checking.
        /// </summary>
        public int LimitMinutes
        {
            get { return limitMinutes; }
            set
            {
                limitMinutes = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LimitMinutes"));
            }
        }
        public int LimitSeconds
        {
            get { return limitSeconds; }
            set
            {
                limitSeconds = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LimitSeconds"));
            }
        }

        /// <summary>
        /// 0选中
        /// 1禁止
        /// 2隐藏
        /// </summary>
        public int DisplayMode
        {
            get
            {
                return displayMode;
            }
            set
            {
                // The early return on an equal value keeps a binding that writes back the default
                // 2 from setting Xiugai.
                if (displayMode == value) return;
                displayMode = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DisplayMode"));
            }
        }

        public int NumericalMode
        {
            get { return numericalMode; }
            set
            {
                // Equality-checked like Calculation; a new instance holds 0.
                if (numericalMode != value)
                {
                    numericalMode = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("NumericalMode"));
                }
            }
        }

        public string SignBinding
        {
            get { return signBinding; }
            set
            {
                signBinding = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("SignBinding"));
            }
        }

        /// <summary>
        /// Besides its own setter, IsDisplayvotednumber_In also raises this property's
        /// notification, so bindings on Alignment re-read it when that toggle is assigned.
        /// </summary>
        public int Alignment
        {
            get
            {
                return alignment;
            }
            set
            {
                // Only a different value notifies here, but the notification raised from
                // IsDisplayvotednumber_In skips this check.
                if (alignment != value)
                {
                    alignment = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Alignment"));
                }
            }
        }

        /// <summary>
        /// The constructor leaves both download flags at their initial true.
        /// </summary>
        public bool? IsDownloadTitle
        {
            get
            {
                return isDownloadTitle;
            }
            set
            {
                isDownloadTitle = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsDownloadTitle"));
            }
        }
        public bool? IsDownloadScoreSet
        {
            get
            {
                return isDownloadScoreSet;
            }
            set
            {
                isDownloadScoreSet = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsDownloadScoreSet"));
            }
        }

        /// <summary>
        /// 是否显示自定义标题
        /// </summary>
        bool? isDisplayTitle_In = false;
        public bool? IsDisplayTitle_In
        {
            get
            {
                return isDisplayTitle_In;
            }
            set
            {
                isDisplayTitle_In = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayTitle_In"));
            }
        }
        string titleString_In = string.Empty;
        public string TitleString_In
        {
            get
            {
                return titleString_In;
            }
            set
            {
                titleString_In = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TitleString_In"));
            }
        }

        /// <summary>
        /// Starts false here, but the constructor sets it true.
        /// </summary>
        bool? isDisplayText_In = false;
        public bool? IsDisplayText_In
        {
            get
            {
                return isDisplayText_In;
            }
            set
            {
                isDisplayText_In = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayText_In"));
            }
        }
        string textInstead_In = string.Empty;
        public string TextInstead_In
        {
            get
            {
                return textInstead_In;
            }
            set
            {
                textInstead_In = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TextInstead_In"));
            }
        }

        /// <summary>
        /// Starts true, and the constructor assigns true again.
        /// </summary>
        bool? isDisplayCandidateProjects_In = true;
        public bool? IsDisplayCandidateProjects_In
        {
            get
            {
                return isDisplayCandidateProjects_In;
            }
            set
            {
                isDisplayCandidateProjects_In = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayCandidateProjects_In"));
            }
        }

        /// <summary>
        /// 0票数
        /// 1百分比
        /// 2(票数)百分比格式
        /// </summary>
        int isDisplayPoll = 0;
        public int IsDisplayPoll
        {
            get
            {
                return isDisplayPoll;
            }
            set
            {
                // Equality-checked, so choosing the already selected format raises nothing.
                if(isDisplayPoll!=value)
                {
                    isDisplayPoll = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayPoll"));
                }
            }
        }

        /// <summary>
        /// Starts false here, but the constructor sets it true.
        /// </summary>
        bool? isDisplayvotednumber_In = false;
        public bool? IsDisplayvotednumber_In
        {
            get
            {
                return isDisplayvotednumber_In;
            }
            set
            {
                isDisplayvotednumber_In = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayvotednumber_In"));
                // A second notification, so anything bound to Alignment re-reads it when this
                // toggle changes. By then Xiugai is already true, so this call adds only the
                // Alignment notification.
                this.OnPropertyChanged(new PropertyChangedEventArgs("Alignment"));
            }
        }
        string votednumberstring_In = string.Empty;
        public string Votednumberstring_In
        {
            get
            {
                return votednumberstring_In;
            }
            set
            {
                votednumberstring_In = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Votednumberstring_In"));
            }
        }

        /// <summary>
        /// Starts false here, but the constructor sets it true; the countdown flag below follows
        /// the same pattern.
        /// </summary>
        bool? isDisplayunvotednumber_In = false;
        public bool? IsDisplayunvotednumber_In
        {
            get
            {
                return isDisplayunvotednumber_In;
            }
            set
            {
                isDisplayunvotednumber_In = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayunvotednumber_In"));
            }
        }
        string unvotednumberstring_In = string.Empty;
        public string Unvotednumberstring_In
        {
            get
            {
                return unvotednumberstring_In;
            }
            set
            {
                unvotednumberstring_In = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Unvotednumberstring_In"));
            }
        }

        bool? isDisplaythecountdown_In = false;
        public bool? IsDisplaythecountdown_In
        {
            get
            {
                return isDisplaythecountdown_In;
            }
            set
            {
                isDisplaythecountdown_In = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsDisplaythecountdown_In"));
            }
        }

        /// <summary>
        /// The _End fields mirror the _In ones with the same initial values before the constructor
        /// runs.
        /// </summary>
        bool? isDisplayTitle_End = false;
        public bool? IsDisplayTitle_End
        {
            get
            {
                return isDisplayTitle_End;
            }
            set
            {
                isDisplayTitle_End = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayTitle_End"));
            }
        }
        string titleString_End = string.Empty;
        public string TitleString_End
        {
            get
            {
                return titleString_End;
            }
            set
            {
                titleString_End = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TitleString_End"));
            }
        }

        /// <summary>
        /// Starts false here, but the constructor sets it true.
        /// </summary>
        bool? isDisplayText_End = false;
        public bool? IsDisplayText_End
        {
            get
            {
                return isDisplayText_End;
            }
            set
            {
                isDisplayText_End = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayText_End"));
            }
        }
        string textInstead_End = string.Empty;
        public string TextInstead_End
        {
            get
            {
                return textInstead_End;
            }
            set
            {
                textInstead_End = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TextInstead_End"));
            }
        }

        /// <summary>
        /// Starts true, but the constructor's assignment runs through the setter and leaves it
        /// false.
        /// </summary>
        bool? isDisplayResult = true; 
        public bool? IsDisplayResult
        {
            get
            {
                return isDisplayResult;
            }
            set
            {
                // The incoming value is stored and then overwritten, so the getter returns false
                // after any assignment. The notification still fires, so Xiugai becomes true even
                // when the value was already false.
                isDisplayResult = value;
                isDisplayResult=false;//待机接收统一显示投票结果或者总表，暂时不开放单个候选人显示
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayResult"));
            }
        }
        string resultString = string.Empty;
        public string ResultString
        {
            get
            {
                return resultString;
            }
            set
            {
                resultString = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ResultString"));
            }
        }

        /// <summary>
        /// Starts true, and the constructor assigns true again.
        /// </summary>
        bool? isDisplayCandidateProjects_End = true;
        public bool? IsDisplayCandidateProjects_End
        {
            get
            {
                return isDisplayCandidateProjects_End;
            }
            set
            {
                isDisplayCandidateProjects_End = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayCandidateProjects_End"));
            }
        }


        int isDisplayNumber_End = 0;
        public int IsDisplayNumber_End
        {
            get
            {
                return isDisplayNumber_End;
            }
            set
            {
                // Equality-checked, which is why the constructor's repeated assignment of 0 has no
                // effect.
                if (isDisplayNumber_End != value)
                {
                    isDisplayNumber_End = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayNumber_End"));
                }
            }
        }

        int number = 0;
        /// <summary>
        /// Not set by the constructor and not checked for equality; a new instance holds 0.
        /// </summary>
        public int Number
        {
            get
            {
                return number;
            }
            set
            {
                number = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Number"));
            }
        }
        //是否显示最高得票
        bool? isDisplayThehighest = true;
        public bool? IsDisplayThehighest
        {
            get
            {
                return isDisplayThehighest;
            }
            set
            {
                isDisplayThehighest = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayThehighest"));
            }
        }
        /// <summary>
        /// Starts empty; the constructor fills it from a resource string.
        /// </summary>
        string thehighestString = string.Empty;
        public string ThehighestString
        {
            get
            {
                return thehighestString;
            }
            set
            {
                thehighestString = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ThehighestString"));
            }
        }
        /// <summary>
        /// 制作人
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 创建 
        /// </summary>
        public DateTime UsedDatetime { get; set; }

        string id = string.Empty;
        /// <summary>
        /// Stored as given with no format check. Like the other notifying members, assigning it
        /// once a handler is attached sets Xiugai.
        /// </summary>
        public string ID
        {
            get { return id; }
            set
            {
                id = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ID"));
            }
        }
        /// <summary>
        /// 大批量投票进度显示，用于Tag属性绑定
        /// </summary>
        public string signID { get; set; }

        #region 额外版添加

        /// <summary>
        /// 大屏幕是否使用图片作为底色[待机]
        /// </summary>
        public bool UseImage { get; set; }
 
        /// <summary>
        /// 大屏幕是否使用图片作为底色[结束]
        /// </summary>
        public bool UseImage_End { get; set; }

        /// <summary>
        /// 大屏幕幕背景图片[待机]
        /// </summary>
        public byte[] BJImages { get; set; }

        /// <summary>
        /// 大屏幕幕背景图片【结束】
        /// </summary>
        public byte[] BJImages_End { get; set; }

        /// <summary>
        /// 大屏幕背景颜色[待机]
        /// </summary>
        public string BJYanse { get; set; }

        /// <summary>
        /// 大屏幕背景颜色[结束]
        /// </summary>
        public string BJYanse_End { get; set; }
        #endregion
    }
}

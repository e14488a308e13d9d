/*
 * Holds the display settings for an election screen preview as WPF-bindable properties. The main
 * constructor copies texts and show/hide flags from an ElectionViewPageViewModel and takes styling
 * from a font array. Each screen element reads a fixed index of that array: 0 and 5 for the two
 * titles, 9 and 10 for the two body texts, 1 and 7 for the candidate lists, 2 and 3 for the voted
 * and unvoted texts, 4 for the countdown, 6 for the result and 8 for the highest-vote text. Every
 * property setter stores its value and then raises PropertyChanged through OnPropertyChanged with
 * the property's own name, and that event is how bound views learn of changes. Most properties
 * fall into two groups, one for the running stage and one for the ended stage, and each element in
 * a group has a flag, a text, a size, a colour, a weight and a family.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using SQLHelper;
using System.Windows.Media.Effects;

namespace 数字表决系统.ViewModel.WindowsViewModel.ScreenYulanViewModel
{
    /// <summary>
    /// Implements INotifyPropertyChanged directly with no base class, so OnPropertyChanged below is
    /// the only place notifications are raised.
    /// </summary>
    public class ElectionScreenViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Five per-candidate flags, all false at start. The constructor does not touch them, so
        /// they change only through the IsCandidateProjects_1 to _5 setters.
        /// </summary>
        bool isCandidateProjects_1 = false;
        bool isCandidateProjects_2 = false;
        bool isCandidateProjects_3 = false;
        bool isCandidateProjects_4 = false;
        bool isCandidateProjects_5 = false;


        /// <summary>
        /// Backing value for Alignment_In, copied unchanged from the source page's Alignment. No
        /// range is checked here, so whatever integer the source holds is passed straight on to the
        /// bindings.
        /// </summary>
        int alignment = 0;

        /// <summary>
        /// These four are public fields as well as property backers. Code that writes them directly
        /// skips OnPropertyChanged, and a bound view then keeps the old text. Assign through
        /// YitoupiaoDT, Weitoupiao, Xuanjujieguo and Zuigaopiaoshu when the view must refresh.
        /// </summary>
        public string yitoupiaoDT = "";
        public string weitoupiao = "";
        public string xuanjujieguo = "";
        public string zuigaopiaoshu = "";

       

        /// <summary>
        /// Copies one page's settings and eleven font entries into this object. fonts must have at
        /// least 11 elements because index 10 is read further down; a shorter array throws
        /// IndexOutOfRangeException. Every IsDisplay value from sm is read through .Value, so each
        /// of those must carry a value at call time. No handler can be attached to PropertyChanged
        /// while the constructor runs, so every notification raised by the setters here is a no-op.
        /// </summary>
        public ElectionScreenViewModel(SQLHelper.DataClass.VoteViewModel.ElectionViewPageViewModel sm, SQLHelper.UserControlViewModel.UserFontViewModel[] fonts)
        {

            
            // Assigned through the property rather than the field. With no subscribers yet the
            // notification does nothing, so the order of assignments in this constructor has no
            // effect on bindings.
            this.Alignment_In = sm.Alignment;

           
            // True only when ElectiveMethod_1 is exactly 5. For example, 5 gives true, while 4 or
            // 6 gives false, and so does any other value.
            this.IsCandidateProjects = (sm.ElectiveMethod_1 == 5);
            // These four assignments give the short-named properties the same strings that
            // Votednumberstring_In, Unvotednumberstring_In, ResultString and ThehighestString
            // receive below. Each text therefore ends up in two properties, and setting one of
            // them later does not update its twin.
            this.YitoupiaoDT = sm.Votednumberstring_In;
            this.Weitoupiao = sm.Unvotednumberstring_In;
            this.Xuanjujieguo = sm.ResultString;
            this.Zuigaopiaoshu = sm.ThehighestString;
            // Running-stage title: the flag and text come from sm, and the size, colour, weight
            // and family come from fonts[0].
            this.IsDisplayTitle_In = sm.IsDisplayTitle_In.Value;
            this.TitleString_In = sm.TitleString_In;
            this.biaoti_FontSize = fonts[0]._FontSize;
            this.biaoti_Foreground = fonts[0].FontColor;
            // Weight rule used for every element: a _FontStyle of 0 gives Normal, and any other
            // value, such as 1 or 2, gives Bold. No weight other than these two can come out of
            // this mapping.
            this.biaoti_FontWeight= fonts[0]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold;
            // A new FontFamily is built from the stored family name string, which is passed on as
            // it is.
            this.biaoti_FontFamily= new System.Windows.Media.FontFamily(fonts[0]._FontFamily);

            // Running-stage body text takes its style from fonts[9], not from the next index in
            // order. The array index therefore does not follow the order of the blocks in this
            // constructor.
            this.IsDisplayText_In = sm.IsDisplayText_In.Value;
            this.TextInstead_In = sm.TextInstead_In;
            this.zhengwen_FontSize = fonts[9]._FontSize;
            this.zhengwen_Foreground = fonts[9].FontColor;
            this.zhengwen_FontWeight = fonts[9]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold;
            this.zhengwen_FontFamily =  new System.Windows.Media.FontFamily(fonts[9]._FontFamily);

            // Only the flag and style of the running-stage candidate list come from here
            // (fonts[1]). Its text is assigned at the end of the constructor, and the
            // per-candidate names and counts are left empty.
            this.IsDisplayCandidateProjects_In = sm.IsDisplayCandidateProjects_In.Value;
            this.candidateprojects_in_FontSize = fonts[1]._FontSize;
            this.candidateprojects_in_Foreground = fonts[1].FontColor;
            this.candidateprojects_in_FontWeight = fonts[1]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold;
            this.candidateprojects_in_FontFamily = new System.Windows.Media.FontFamily(fonts[1]._FontFamily);

            // Voted text for the running stage uses fonts[2]. Only the label text is copied; the
            // count in VotednumberNumIn is not set here.
            this.IsDisplayvotednumber_In = sm.IsDisplayvotednumber_In.Value;
            this.Votednumberstring_In = sm.Votednumberstring_In;
            this.votednumberstring_in_FontSize = fonts[2]._FontSize;
            this.votednumberstring_in_Foreground = fonts[2].FontColor;
            this.votednumberstring_in_FontWeight = fonts[2]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold;
            this.votednumberstring_in_FontFamily = new System.Windows.Media.FontFamily(fonts[2]._FontFamily);

            // Unvoted text for the running stage uses fonts[3]. As with the voted text, only the
            // label is filled and UnVotednumberNumIn stays empty.
            this.IsDisplayunvotednumber_In = sm.IsDisplayunvotednumber_In.Value;
            this.Unvotednumberstring_In = sm.Unvotednumberstring_In;
            this.unvotednumberstring_in_FontSize = fonts[3]._FontSize;
            this.unvotednumberstring_in_Foreground = fonts[3].FontColor;
            this.unvotednumberstring_in_FontWeight = fonts[3]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold;
            this.unvotednumberstring_in_FontFamily = new System.Windows.Media.FontFamily(fonts[3]._FontFamily);

            // Countdown: only the flag and the fonts[4] style are copied. The countdown text
            // itself, daojishi_Text, is not set here and starts empty.
            this.IsDisplaythecountdown_In = sm.IsDisplaythecountdown_In.Value;
            this.daojishi_In_FontSize = fonts[4]._FontSize;
            this.daojishi_In_Foreground = fonts[4].FontColor;
            this.daojishi_In_FontWeight = fonts[4]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold;
            this.daojishi_In_FontFamily = new System.Windows.Media.FontFamily(fonts[4]._FontFamily);

            // Ended-stage title uses fonts[5], so the two titles can be styled independently even
            // though both use the biaoti_ prefix.
            this.IsDisplayTitle_End = sm.IsDisplayTitle_End.Value;
            this.TitleString_End = sm.TitleString_End;
            this.biaoti_end_FontSize = fonts[5]._FontSize;
            this.biaoti_end_Foreground = fonts[5].FontColor;
            this.biaoti_end_FontWeight = fonts[5]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold;
            this.biaoti_end_FontFamily =new System.Windows.Media.FontFamily(fonts[5]._FontFamily);

            // Ended-stage body text reads fonts[10], the highest index used. This read is why the
            // font array needs at least 11 elements.
            this.IsDisplayText_End = sm.IsDisplayText_End.Value;
            this.TextInstead_End = sm.TextInstead_End;
            this.textinstead_end_FontSize = fonts[10]._FontSize;
            this.textinstead_end_Foreground = fonts[10].FontColor;
            this.textinstead_end_FontWeight = fonts[10]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold;
            this.textinstead_end_FontFamily = new System.Windows.Media.FontFamily(fonts[10]._FontFamily);

            // Result text for the ended stage uses fonts[6]. The same string was already copied
            // into Xuanjujieguo above.
            this.IsDisplayResult = sm.IsDisplayResult.Value;
            this.ResultString = sm.ResultString;
            this.resultstring_FontSize = fonts[6]._FontSize;
            this.resultstring_Foreground = fonts[6].FontColor;
            this.resultstring_FontWeight = fonts[6]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold;
            this.resultstring_FontFamily =new System.Windows.Media.FontFamily(fonts[6]._FontFamily);

            // Ended-stage candidate list: the flag and the fonts[7] style are copied here.
            // CandidateProjects_End and the End names and counts are not filled by this
            // constructor.
            this.IsDisplayCandidateProjects_End = sm.IsDisplayCandidateProjects_End.Value;
            this.candidateprojects_end_FontSize = fonts[7]._FontSize;
            this.candidateprojects_end_Foreground = fonts[7].FontColor;
            this.candidateprojects_end_FontWeight = fonts[7]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold;
            this.candidateprojects_end_FontFamily = new System.Windows.Media.FontFamily(fonts[7]._FontFamily);

            // Highest-vote text uses fonts[8]. The same string was also copied into Zuigaopiaoshu
            // above.
            this.IsDisplayThehighest = sm.IsDisplayThehighest.Value;
            this.ThehighestString = sm.ThehighestString;
            this.thehigheststring_FontSize = fonts[8]._FontSize;
            this.thehigheststring_Foreground = fonts[8].FontColor;
            this.thehigheststring_FontWeight = fonts[8]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold;
            this.thehigheststring_FontFamily = new System.Windows.Media.FontFamily(fonts[8]._FontFamily);

            // Set last, after the running-stage list flag. The value is a fixed literal with tab
            // and CR-LF separators, not anything read from sm.
            CandidateProjects_In = "dsahfsakfhsa\t\t\tiudgaiudai\r\ndadasd\t\t\t25";
        }

        /// <summary>
        /// Leaves every property at its initializer: sizes 18, weights Normal, flags false and most
        /// strings empty. The colour fields for both titles and both body texts have no initializer
        /// and stay null, and so does every FontFamily field. A view bound to an instance made this
        /// way receives null for those.
        /// </summary>
        public ElectionScreenViewModel()
        {

        }

        /// <summary>
        /// 字段更改事件
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 事件执行
        /// </summary>
        /// <param name="s">属性名称</param>
        public void OnPropertyChanged(string s)
        {
            // The null check means nothing is raised while no handler is attached, which is always
            // the case during construction. The sender is this object, and the argument is the
            // name string passed by the caller.
            if (this.PropertyChanged != null)
                PropertyChanged.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(s));
        }
        /// <summary>
        /// Every setter in this class follows the same pattern: store the value, then notify with a
        /// literal name. The literal must match the property name exactly; if a property is renamed
        /// and its string is not edited, bound views stop refreshing. The setters do not compare
        /// old and new values, so assigning an equal value still raises PropertyChanged.
        /// </summary>
        public bool IsCandidateProjects_1
        {
            get { return isCandidateProjects_1; }
            set { isCandidateProjects_1 = value; OnPropertyChanged("IsCandidateProjects_1"); }
        }
        /// <summary>
        /// Same pattern as IsCandidateProjects_1. The constructor never sets any of the five, so
        /// each stays false until it is assigned.
        /// </summary>
        public bool IsCandidateProjects_2
        {
            get { return isCandidateProjects_2; }
            set { isCandidateProjects_2 = value; OnPropertyChanged("IsCandidateProjects_2"); }
        }
        public bool IsCandidateProjects_3
        {
            get { return isCandidateProjects_3; }
            set { isCandidateProjects_3 = value; OnPropertyChanged("IsCandidateProjects_3"); }
        }
        public bool IsCandidateProjects_4
        {
            get { return isCandidateProjects_4; }
            set { isCandidateProjects_4 = value; OnPropertyChanged("IsCandidateProjects_4"); }
        }
        public bool IsCandidateProjects_5
        {
            get { return isCandidateProjects_5; }
            set { isCandidateProjects_5 = value; OnPropertyChanged("IsCandidateProjects_5"); }
        }
        /// <summary>
        /// Exposes the alignment field under the name Alignment_In. The notification string is the
        /// property name, not the field name, because bindings listen for the property name.
        /// </summary>
        public int Alignment_In
        {
            get { return alignment; }
            set { alignment = value; OnPropertyChanged("Alignment_In"); }
        }

        public string YitoupiaoDT
        {
            // After the main constructor this holds the same text as Votednumberstring_In. Each
            // property has its own setter, so updating one leaves the other unchanged.
            get { return yitoupiaoDT; }
            set { yitoupiaoDT = value; OnPropertyChanged("YitoupiaoDT"); }
        }
        public string Weitoupiao
        {
            // After construction this mirrors Unvotednumberstring_In, and later writes to either
            // of them do not reach the other.
            get { return weitoupiao; }
            set { weitoupiao = value; OnPropertyChanged("Weitoupiao"); }
        }
        public string Xuanjujieguo
        {
            // Copied from the page's ResultString, the same value stored in the ResultString
            // property.
            get { return xuanjujieguo; }
            set { xuanjujieguo = value; OnPropertyChanged("Xuanjujieguo"); }
        }
        public string Zuigaopiaoshu 
        {
            // Copied from the page's ThehighestString, the same value stored in the
            // ThehighestString property.
            get { return zuigaopiaoshu; }
            set { zuigaopiaoshu = value; OnPropertyChanged("Zuigaopiaoshu"); }
        }


        #region 动画显示

        /// <summary>
        /// 是否显示票数(标题)
        /// </summary>
        private bool isCandidateProjects = false;
        /// <summary>
        /// 是否显示票数(标题)
        /// </summary>
        public bool IsCandidateProjects
        {
            // Set in the main constructor from the test ElectiveMethod_1 == 5, so it stays false
            // under the parameterless constructor.
            get { return isCandidateProjects; }
            set { isCandidateProjects = value; OnPropertyChanged("IsCandidateProjects"); }
        }


        private bool isdisplaytitle_in = false;

        public bool IsDisplayTitle_In
        {
            // Copied from the page's IsDisplayTitle_In. It is paired with TitleString_In and with
            // the biaoti_ styles taken from fonts[0].
            get { return isdisplaytitle_in; }
            set { isdisplaytitle_in = value; OnPropertyChanged("IsDisplayTitle_In"); }
        }
        /// <summary>
        /// 标题(投票进行中)
        /// </summary>
        private string titleString_In = string.Empty;
        /// <summary>
        /// 标题(投票进行中)
        /// </summary>
        public string TitleString_In
        {
            get { return titleString_In; }
            set { titleString_In = value; OnPropertyChanged("TitleString_In"); }
        }

        /// <summary>
        /// 表题(投票进行中)-字号
        /// </summary>
        private int biaoti_fontsize = 18;
        /// <summary>
        /// 表题(投票进行中)-字号
        /// </summary>
        public int biaoti_FontSize
        {
            // Starts at 18 and is replaced by fonts[0]._FontSize in the main constructor. The int
            // is passed on without any check, so 0 or a negative size reaches the view unchanged.
            get { return biaoti_fontsize; }
            set { biaoti_fontsize = value; OnPropertyChanged("biaoti_FontSize"); }
        }
        /// <summary>
        /// 表题(投票进行中)-颜色
        /// </summary>
        private string biaoti_foreground;
        /// <summary>
        /// 表题(投票进行中)-颜色
        /// </summary>
        public string biaoti_Foreground
        {
            // Holds the colour as the string taken from FontColor, with no parsing or validation
            // here. This field has no initializer, so it is null under the parameterless
            // constructor.
            get { return biaoti_foreground; }
            set { biaoti_foreground = value; OnPropertyChanged("biaoti_Foreground"); }
        }
        /// <summary>
        /// 表题(投票进行中)-样式
        /// </summary>
        private System.Windows.FontWeight biaoti_fontweight = System.Windows.FontWeights.Normal;
        /// <summary>
        /// 表题(投票进行中)-样式
        /// </summary>
        public System.Windows.FontWeight biaoti_FontWeight
        {
            // Through the main constructor only Normal or Bold can reach this property, because of
            // the zero/non-zero mapping.
            get { return biaoti_fontweight; }
            set { biaoti_fontweight = value; OnPropertyChanged("biaoti_FontWeight"); }
        }

        /// <summary>
        /// 表题(投票进行中)-字体
        /// </summary>
        private System.Windows.Media.FontFamily biaoti_fontfamily;
        /// <summary>
        /// 表题(投票进行中)-字体
        /// </summary>
        public System.Windows.Media.FontFamily biaoti_FontFamily
        {
            // Null until the main constructor builds it from fonts[0]._FontFamily.
            get { return biaoti_fontfamily; }
            set { biaoti_fontfamily = value; OnPropertyChanged("biaoti_FontFamily"); }
        }




        /// <summary>
        /// 是否显示正文(投票进行中)
        /// </summary>
        private bool isdisplaytext_in = false;
        /// <summary>
        /// 是否显示正文(投票进行中)
        /// </summary>
        public bool IsDisplayText_In
        {
            get { return isdisplaytext_in; }
            // Copied from the page's IsDisplayText_In; it controls the body text that
            // TextInstead_In supplies.
            set { isdisplaytext_in = value; OnPropertyChanged("IsDisplayText_In"); }
        }
        /// <summary>
        /// 正文(投票进行中)
        /// </summary>
        private string textinstead_in = string.Empty;
        /// <summary>
        /// 正文(投票进行中)
        /// </summary>
        public string TextInstead_In
        {
            get { return textinstead_in; }
            // Copied from the page's TextInstead_In, with no trimming or change.
            set { textinstead_in = value; OnPropertyChanged("TextInstead_In"); }
        }
        /// <summary>
        /// 正文(投票进行中)-字号
        /// </summary>
        private int zhengwen_fontsize = 18;
        /// <summary>
        /// 正文(投票进行中)-字号
        /// </summary>
        public int zhengwen_FontSize
        {
            get { return zhengwen_fontsize; }
            // Initial 18 is replaced by fonts[9]._FontSize, not by fonts[1], even though this
            // block comes second among the running-stage elements.
            set { zhengwen_fontsize = value; OnPropertyChanged("zhengwen_FontSize"); }
        }
        /// <summary>
        /// 正文(投票进行中)-颜色
        /// </summary>
        private string zhengwen_foreground;
        /// <summary>
        /// 正文(投票进行中)-颜色
        /// </summary>
        public string zhengwen_Foreground
        {
            get { return zhengwen_foreground; }
            // No initializer, so this colour is null until the main constructor assigns
            // fonts[9].FontColor.
            set { zhengwen_foreground = value; OnPropertyChanged("zhengwen_Foreground"); }
        }
        /// <summary>
        /// 正文(投票进行中)-样式
        /// </summary>
        private System.Windows.FontWeight zhengwen_fontweight = System.Windows.FontWeights.Normal;
        /// <summary>
        /// 正文(投票进行中)-样式
        /// </summary>
        public System.Windows.FontWeight zhengwen_FontWeight
        {
            get { return zhengwen_fontweight; }
            // Receives Normal when fonts[9]._FontStyle is 0, and Bold otherwise.
            set { zhengwen_fontweight = value; OnPropertyChanged("zhengwen_FontWeight"); }
        }

        /// <summary>
        /// 正文(投票进行中)-字体
        /// </summary>
        private System.Windows.Media.FontFamily zhengwen_fontfamily;
        /// <summary>
        /// 正文(投票进行中)-字体
        /// </summary>
        public System.Windows.Media.FontFamily zhengwen_FontFamily
        {
            get { return zhengwen_fontfamily; }
            // Built from fonts[9]._FontFamily in the main constructor; otherwise null.
            set { zhengwen_fontfamily = value; OnPropertyChanged("zhengwen_FontFamily"); }
        }


        /// <summary>
        /// 表决内容中的候选人1
        /// </summary>
        private string candidateProjects_1 = "";
        /// <summary>
        /// 表决内容中的候选人1
        /// </summary>
        public string CandidateProjects_1
        {
            get { return candidateProjects_1; }
            // CandidateProjects_1 to _5 are not filled by the main constructor. They start as
            // empty strings and change only through these setters.
            set { candidateProjects_1 = value; OnPropertyChanged("CandidateProjects_1"); }
        }
        /// <summary>
        /// 表决内容中的候选人2
        /// </summary>
        private string candidateProjects_2 = "";
        /// <summary>
        /// 表决内容中的候选人2
        /// </summary>
        public string CandidateProjects_2
        {
            get { return candidateProjects_2; }
            set { candidateProjects_2 = value; OnPropertyChanged("CandidateProjects_2"); }
        }
        /// <summary>
        /// 表决内容中的候选人3
        /// </summary>
        private string candidateProjects_3 = "";
        /// <summary>
        /// 表决内容中的候选人3
        /// </summary>
        public string CandidateProjects_3
        {
            get { return candidateProjects_3; }
            set { candidateProjects_3 = value; OnPropertyChanged("CandidateProjects_3"); }
        }
        /// <summary>
        /// 表决内容中的候选人4
        /// </summary>
        private string candidateProjects_4 = "";
        /// <summary>
        /// 表决内容中的候选人4
        /// </summary>
        public string CandidateProjects_4
        {
            get { return candidateProjects_4; }
            set { candidateProjects_4 = value; OnPropertyChanged("CandidateProjects_4"); }
        }
        /// <summary>
        /// 表决内容中的候选人5
        /// </summary>
        private string candidateProjects_5 = "";
        /// <summary>
        /// 表决内容中的候选人5
        /// </summary>
        public string CandidateProjects_5
        {
            get { return candidateProjects_5; }
            set { candidateProjects_5 = value; OnPropertyChanged("CandidateProjects_5"); }
        }

        /// <summary>
        /// 票数1
        /// </summary>
        private string candidateProjectsNum_1 = "";
        /// <summary>
        /// 选举票数1
        /// </summary>
        public string CandidateProjectsNum_1
        {
            get { return candidateProjectsNum_1; }
            // Counts are held as strings, not numbers, so no arithmetic or formatting happens
            // here. Any assigned text, including a non-numeric one, is passed to the view as it
            // is.
            set { candidateProjectsNum_1 = value; OnPropertyChanged("CandidateProjectsNum_1"); }
        }
        /// <summary>
        /// 票数2
        /// </summary>
        private string candidateProjectsNum_2 = "";
        /// <summary>
        /// 选举票数2
        /// </summary>
        public string CandidateProjectsNum_2
        {
            get { return candidateProjectsNum_2; }
            set { candidateProjectsNum_2 = value; OnPropertyChanged("CandidateProjectsNum_2"); }
        }
        /// <summary>
        /// 票数3
        /// </summary>
        private string candidateProjectsNum_3 = "";
        /// <summary>
        /// 选举票数3
        /// </summary>
        public string CandidateProjectsNum_3
        {
            get { return candidateProjectsNum_3; }
            set { candidateProjectsNum_3 = value; OnPropertyChanged("CandidateProjectsNum_3"); }
        }
        /// <summary>
        /// 票数4
        /// </summary>
        private string candidateProjectsNum_4 = "";
        /// <summary>
        /// 选举票数4
        /// </summary>
        public string CandidateProjectsNum_4
        {
            get { return candidateProjectsNum_4; }
            set { candidateProjectsNum_4 = value; OnPropertyChanged("CandidateProjectsNum_4"); }
        }
        /// <summary>
        /// 票数5
        /// </summary>
        private string candidateProjectsNum_5 = "";
        /// <summary>
        /// 选举票数5
        /// </summary>
        public string CandidateProjectsNum_5
        {
            get { return candidateProjectsNum_5; }
            set { candidateProjectsNum_5 = value; OnPropertyChanged("CandidateProjectsNum_5"); }
        }

        /// <summary>
        /// 是否显示表决内容-投票进行中
        /// </summary>
        private bool isdisplaycandidateprojects_in = false;
        /// <summary>
        /// 是否显示表决内容-投票进行中
        /// </summary>
        public bool IsDisplayCandidateProjects_In
        {
            get { return isdisplaycandidateprojects_in; }
            // Copied from the page's IsDisplayCandidateProjects_In; it controls the block whose
            // text is CandidateProjects_In.
            set { isdisplaycandidateprojects_in = value; OnPropertyChanged("IsDisplayCandidateProjects_In"); }
        }
        /// <summary>
        /// 表决内容-投票进行中
        /// </summary>
        private string candidateprojects_in = string.Empty;
        /// <summary>
        /// 表决内容(投票进行中)
        /// </summary>
        public string CandidateProjects_In
        {
            get { return candidateprojects_in; }
            // Receives the fixed literal at the end of the main constructor; under the
            // parameterless constructor it stays empty.
            set { candidateprojects_in = value; OnPropertyChanged("CandidateProjects_In"); }
        }
        /// <summary>
        /// 表决内容(投票进行中)-字号
        /// </summary>
        private int candidateprojects_in_fontsize = 18;
        /// <summary>
        /// 表决内容(投票进行中)-字号
        /// </summary>
        public int candidateprojects_in_FontSize
        {
            get { return candidateprojects_in_fontsize; }
            // Initial 18 is replaced by fonts[1]._FontSize.
            set { candidateprojects_in_fontsize = value; OnPropertyChanged("candidateprojects_in_FontSize"); }
        }
        /// <summary>
        /// 表决内容(投票进行中)-颜色
        /// </summary>
        private string candidateprojects_in_foreground = string.Empty;
        /// <summary>
        /// 表决内容(投票进行中)-颜色
        /// </summary>
        public string candidateprojects_in_Foreground
        {
            get { return candidateprojects_in_foreground; }
            // Starts as an empty string, not null, unlike the title and body colour fields.
            set { candidateprojects_in_foreground = value; OnPropertyChanged("candidateprojects_in_Foreground"); }
        }
        /// <summary>
        /// 表决内容(投票进行中)-样式
        /// </summary>
        private System.Windows.FontWeight candidateprojects_in_fontweight = System.Windows.FontWeights.Normal;
        /// <summary>
        /// 表决内容(投票进行中)-样式
        /// </summary>
        public System.Windows.FontWeight candidateprojects_in_FontWeight
        {
            get { return candidateprojects_in_fontweight; }
            // Normal or Bold only, from fonts[1]._FontStyle.
            set { candidateprojects_in_fontweight = value; OnPropertyChanged("candidateprojects_in_FontWeight"); }
        }

        /// <summary>
        /// 表决内容(投票进行中)-字体
        /// </summary>
        private System.Windows.Media.FontFamily candidateprojects_in_fontfamily;
        /// <summary>
        /// 表决内容(投票进行中)-字体
        /// </summary>
        public System.Windows.Media.FontFamily candidateprojects_in_FontFamily
        {
            get { return candidateprojects_in_fontfamily; }
            // Built from fonts[1]._FontFamily; null under the parameterless constructor.
            set { candidateprojects_in_fontfamily = value; OnPropertyChanged("candidateprojects_in_FontFamily"); }
        }


        /// <summary>
        /// 票数
        /// </summary>
        private string votednumberNumIn = "";
        /// <summary>
        /// 票数
        /// </summary>
        public string VotednumberNumIn
        {
            get { return votednumberNumIn; }
            // Separate from Votednumberstring_In: the constructor fills the label text but leaves
            // this count as an empty string.
            set { votednumberNumIn = value; OnPropertyChanged("VotednumberNumIn"); }
        }
        /// <summary>
        /// 是否显示已出席人数(投票进行中)
        /// </summary>
        private bool isdisplayvotednumber_in = false;
        /// <summary>
        /// 是否显示已出席人数(投票进行中)
        /// </summary>
        public bool IsDisplayvotednumber_In
        {
            get { return isdisplayvotednumber_in; }
            // Copied from the page's IsDisplayvotednumber_In.
            set { isdisplayvotednumber_in = value; OnPropertyChanged("IsDisplayvotednumber_In"); }
        }
        /// <summary>
        /// 出席人数-文字(投票进行中)
        /// </summary>
        private string votednumberstring_in = string.Empty;
        /// <summary>
        /// 出席人数-文字(投票进行中)
        /// </summary>
        public string Votednumberstring_In
        {
            get { return votednumberstring_in; }
            // Same text as YitoupiaoDT after construction. Later writes to either property do not
            // reach the other.
            set { votednumberstring_in = value; OnPropertyChanged("Votednumberstring_In"); }
        }
        /// <summary>
        /// 出席人数-文字(投票进行中)-字号
        /// </summary>
        private int votednumberstring_in_fontsize = 18;
        /// <summary>
        /// 出席人数-文字(投票进行中)-字号
        /// </summary>
        public int votednumberstring_in_FontSize
        {
            get { return votednumberstring_in_fontsize; }
            // Initial 18 is replaced by fonts[2]._FontSize.
            set { votednumberstring_in_fontsize = value; OnPropertyChanged("votednumberstring_in_FontSize"); }
        }
        /// <summary>
        /// 出席人数-文字(投票进行中)-颜色
        /// </summary>
        private string votednumberstring_in_foreground = string.Empty;
        /// <summary>
        /// 出席人数-文字(投票进行中)-颜色
        /// </summary>
        public string votednumberstring_in_Foreground
        {
            get { return votednumberstring_in_foreground; }
            // Starts empty and then takes fonts[2].FontColor as a string.
            set { votednumberstring_in_foreground = value; OnPropertyChanged("votednumberstring_in_Foreground"); }
        }
        /// <summary>
        /// 出席人数-文字(投票进行中)-样式
        /// </summary>
        private System.Windows.FontWeight votednumberstring_in_fontweight = System.Windows.FontWeights.Normal;
        /// <summary>
        /// 出席人数-文字(投票进行中)-样式
        /// </summary>
        public System.Windows.FontWeight votednumberstring_in_FontWeight
        {
            get { return votednumberstring_in_fontweight; }
            // Normal when fonts[2]._FontStyle is 0, Bold otherwise.
            set { votednumberstring_in_fontweight = value; OnPropertyChanged("votednumberstring_in_FontWeight"); }
        }

        /// <summary>
        /// 出席人数-文字(投票进行中)-字体
        /// </summary>
        private System.Windows.Media.FontFamily votednumberstring_in_fontfamily;
        /// <summary>
        /// 出席人数-文字(投票进行中)-字体
        /// </summary>
        public System.Windows.Media.FontFamily votednumberstring_in_FontFamily
        {
            get { return votednumberstring_in_fontfamily; }
            // Built from fonts[2]._FontFamily; otherwise null.
            set { votednumberstring_in_fontfamily = value; OnPropertyChanged("votednumberstring_in_FontFamily"); }
        }


        /// <summary>
        /// 票数
        /// </summary>
        private string unVotednumberNumIn = "";
        /// <summary>
        /// 票数
        /// </summary>
        public string UnVotednumberNumIn
        {
            get { return unVotednumberNumIn; }
            // Separate from Unvotednumberstring_In. The constructor never sets this count, so it
            // stays empty until it is assigned.
            set { unVotednumberNumIn = value; OnPropertyChanged("UnVotednumberNumIn"); }
        }
        /// <summary>
        /// 是否显示未出席人数(投票进行中)
        /// </summary>
        private bool isdisplayunvotednumber_in = false;
        /// <summary>
        /// 是否显示未出席人数(投票进行中)
        /// </summary>
        public bool IsDisplayunvotednumber_In
        {
            get { return isdisplayunvotednumber_in; }
            // Copied from the page's IsDisplayunvotednumber_In.
            set { isdisplayunvotednumber_in = value; OnPropertyChanged("IsDisplayunvotednumber_In"); }
        }
        /// <summary>
        /// 未出席人数-文字(投票进行中)
        /// </summary>
        private string unvotednumberstring_in = string.Empty;
        /// <summary>
        /// 未出席人数-文字(投票进行中)
        /// </summary>
        public string Unvotednumberstring_In
        {
            get { return unvotednumberstring_in; }
            // Same text as Weitoupiao after construction, and the two are updated independently
            // afterwards.
            set { unvotednumberstring_in = value; OnPropertyChanged("Unvotednumberstring_In"); }
        }
        /// <summary>
        /// 未出席人数-文字(投票进行中)-字号
        /// </summary>
        private int unvotednumberstring_in_fontsize = 18;
        /// <summary>
        /// 未出席人数-文字(投票进行中)-字号
        /// </summary>
        public int unvotednumberstring_in_FontSize
        {
            get { return unvotednumberstring_in_fontsize; }
            // Initial 18 is replaced by fonts[3]._FontSize.
            set { unvotednumberstring_in_fontsize = value; OnPropertyChanged("unvotednumberstring_in_FontSize"); }
        }


        /// <summary>
        ///未出席人数-文字(投票进行中)-颜色
        /// </summary>
        private string unvotednumberstring_in_foreground = string.Empty;
        /// <summary>
        /// 未出席人数-文字(投票进行中)-颜色
        /// </summary>
        public string unvotednumberstring_in_Foreground
        {
            get { return unvotednumberstring_in_foreground; }
            // Starts empty and then takes fonts[3].FontColor.
            set { unvotednumberstring_in_foreground = value; OnPropertyChanged("unvotednumberstring_in_Foreground"); }
        }
        /// <summary>
        /// 未出席人数-文字(投票进行中)-样式
        /// </summary>
        private System.Windows.FontWeight unvotednumberstring_in_fontweight = System.Windows.FontWeights.Normal;
        /// <summary>
        /// 未出席人数-文字(投票进行中)-样式
        /// </summary>
        public System.Windows.FontWeight unvotednumberstring_in_FontWeight
        {
            get { return unvotednumberstring_in_fontweight; }
            // Normal or Bold from fonts[3]._FontStyle.
            set { unvotednumberstring_in_fontweight = value; OnPropertyChanged("unvotednumberstring_in_FontWeight"); }
        }

        /// <summary>
        /// 未出席人数-文字(投票进行中)-字体
        /// </summary>
        private System.Windows.Media.FontFamily unvotednumberstring_in_fontfamily;
        /// <summary>
        /// 未出席人数-文字(投票进行中)-字体
        /// </summary>
        public System.Windows.Media.FontFamily unvotednumberstring_in_FontFamily
        {
            get { return unvotednumberstring_in_fontfamily; }
            // Built from fonts[3]._FontFamily; otherwise null.
            set { unvotednumberstring_in_fontfamily = value; OnPropertyChanged("unvotednumberstring_in_FontFamily"); }
        }

        /// <summary>
        /// 是否显示倒计时(投票进行中)
        /// </summary>
        private bool isdisplaythecountdown_in = false;
        /// <summary>
        /// 是否显示倒计时(投票进行中)
        /// </summary>
        public bool IsDisplaythecountdown_In
        {
            get { return isdisplaythecountdown_in; }
            // Copied from the page's IsDisplaythecountdown_In. Only the flag and style come from
            // the constructor.
            set { isdisplaythecountdown_in = value; OnPropertyChanged("IsDisplaythecountdown_In"); }
        }
        /// <summary>
        /// 倒计时文字
        /// </summary>
        private string daojishi_text = string.Empty;
        /// <summary>
        /// 倒计时文字
        /// </summary>
        public string daojishi_Text
        {
            get { return daojishi_text; }
            // Never assigned by either constructor, so the countdown text is empty until something
            // sets it through this property.
            set { daojishi_text = value; OnPropertyChanged("daojishi_Text"); }
        }
        /// <summary>
        /// 倒计时文字(投票进行中)-字号
        /// </summary>
        private int daojishi_in_fontsize = 18;
        /// <summary>
        /// 倒计时文字(投票进行中)-字号
        /// </summary>
        public int daojishi_In_FontSize
        {
            get { return daojishi_in_fontsize; }
            // Initial 18 is replaced by fonts[4]._FontSize.
            set { daojishi_in_fontsize = value; OnPropertyChanged("daojishi_In_FontSize"); }
        }
        /// <summary>
        /// 倒计时文字(投票进行中)-颜色
        /// </summary>
        private string daojishi_in_foreground = string.Empty;
        /// <summary>
        /// 倒计时文字(投票进行中)-颜色
        /// </summary>
        public string daojishi_In_Foreground
        {
            get { return daojishi_in_foreground; }
            // Starts empty and then takes fonts[4].FontColor.
            set { daojishi_in_foreground = value; OnPropertyChanged("daojishi_In_Foreground"); }
        }
        /// <summary>
        /// 倒计时文字(投票进行中)-样式
        /// </summary>
        private System.Windows.FontWeight daojishi_in_fontweight = System.Windows.FontWeights.Normal;
        /// <summary>
        /// 倒计时文字(投票进行中)-样式
        /// </summary>
        public System.Windows.FontWeight daojishi_In_FontWeight
        {
            get { return daojishi_in_fontweight; }
            // Normal or Bold from fonts[4]._FontStyle.
            set { daojishi_in_fontweight = value; OnPropertyChanged("daojishi_In_FontWeight"); }
        }

        /// <summary>
        /// 倒计时文字(投票进行中)-字体
        /// </summary>
        private System.Windows.Media.FontFamily daojishi_in_fontfamily;
        /// <summary>
        /// 倒计时文字(投票进行中)-字体
        /// </summary>
        public System.Windows.Media.FontFamily daojishi_In_FontFamily
        {
            get { return daojishi_in_fontfamily; }
            // Built from fonts[4]._FontFamily; otherwise null.
            set { daojishi_in_fontfamily = value; OnPropertyChanged("daojishi_In_FontFamily"); }
        }
        /// <summary>
        /// 是否显示标题(投票已结束)
        /// </summary>
        private bool isdisplaytitle_end = false;
        /// <summary>
        /// 是否显示标题(投票已结束)
        /// </summary>
        public bool IsDisplayTitle_End
        {
            get { return isdisplaytitle_end; }
            // Copied from the page's IsDisplayTitle_End; it controls the ended-stage title.
            set { isdisplaytitle_end = value; OnPropertyChanged("IsDisplayTitle_End"); }
        }
        /// <summary>
        /// 标题(投票已结束)
        /// </summary>
        private string titlestring_end = string.Empty;
        /// <summary>
        /// 标题(投票已结束)
        /// </summary>
        public string TitleString_End
        {
            get { return titlestring_end; }
            // Copied from the page's TitleString_End.
            set { titlestring_end = value; OnPropertyChanged("TitleString_End"); }
        }

        /// <summary>
        /// 表题(投票已结束)-字号
        /// </summary>
        private int biaoti_end_fontsize = 18;
        /// <summary>
        /// 表题(投票已结束)-字号
        /// </summary>
        public int biaoti_end_FontSize
        {
            get { return biaoti_end_fontsize; }
            // Initial 18 is replaced by fonts[5]._FontSize, separate from the running-stage title
            // size.
            set { biaoti_end_fontsize = value; OnPropertyChanged("biaoti_end_FontSize"); }
        }
        /// <summary>
        /// 表题(投票已结束)-颜色
        /// </summary>
        private string biaoti_end_foreground;
        /// <summary>
        /// 表题(投票已结束)-颜色
        /// </summary>
        public string biaoti_end_Foreground
        {
            get { return biaoti_end_foreground; }
            // No initializer, so this colour is null until fonts[5].FontColor is assigned.
            set { biaoti_end_foreground = value; OnPropertyChanged("biaoti_end_Foreground"); }
        }
        /// <summary>
        /// 表题(投票已结束)-样式
        /// </summary>
        private System.Windows.FontWeight biaoti_end_fontweight = System.Windows.FontWeights.Normal;
        /// <summary>
        /// 表题(投票已结束)-样式
        /// </summary>
        public System.Windows.FontWeight biaoti_end_FontWeight
        {
            get { return biaoti_end_fontweight; }
            // Normal or Bold from fonts[5]._FontStyle.
            set { biaoti_end_fontweight = value; OnPropertyChanged("biaoti_end_FontWeight"); }
        }

        /// <summary>
        /// 表题(投票已结束)-字体
        /// </summary>
        private System.Windows.Media.FontFamily biaoti_end_fontfamily;
        /// <summary>
        /// 表题(投票已结束)-字体
        /// </summary>
        public System.Windows.Media.FontFamily biaoti_end_FontFamily
        {
            get { return biaoti_end_fontfamily; }
            // Built from fonts[5]._FontFamily; otherwise null.
            set { biaoti_end_fontfamily = value; OnPropertyChanged("biaoti_end_FontFamily"); }
        }


        /// <summary>
        /// 是否显示正文(投票已结束)
        /// </summary>
        private bool isdisplaytext_end = false;
        /// <summary>
        /// 是否显示正文(投票已结束)
        /// </summary>
        public bool IsDisplayText_End
        {
            get { return isdisplaytext_end; }
            // Copied from the page's IsDisplayText_End.
            set { isdisplaytext_end = value; OnPropertyChanged("IsDisplayText_End"); }
        }
        /// <summary>
        /// 正文(投票已结束)
        /// </summary>
        private string textinstead_end = string.Empty;
        /// <summary>
        /// 正文(投票已结束)
        /// </summary>
        public string TextInstead_End
        {
            get { return textinstead_end; }
            // Copied from the page's TextInstead_End.
            set { textinstead_end = value; OnPropertyChanged("TextInstead_End"); }
        }
        /// <summary>
        /// 正文(投票已结束)-字号
        /// </summary>
        private int textinstead_end_fontsize = 18;
        /// <summary>
        /// 正文(投票已结束)-字号
        /// </summary>
        public int textinstead_end_FontSize
        {
            get { return textinstead_end_fontsize; }
            // Initial 18 is replaced by fonts[10]._FontSize, the last entry the constructor reads.
            set { textinstead_end_fontsize = value; OnPropertyChanged("textinstead_end_FontSize"); }
        }
        /// <summary>
        /// 正文(投票已结束)-颜色
        /// </summary>
        private string textinstead_end_foreground;
        /// <summary>
        /// 正文(投票已结束)-颜色
        /// </summary>
        public string textinstead_end_Foreground
        {
            get { return textinstead_end_foreground; }
            // No initializer, so this colour is null until fonts[10].FontColor is assigned.
            set { textinstead_end_foreground = value; OnPropertyChanged("textinstead_end_Foreground"); }
        }
        /// <summary>
        /// 正文(投票已结束)-样式
        /// </summary>
        private System.Windows.FontWeight textinstead_end_fontweight = System.Windows.FontWeights.Normal;
        /// <summary>
        /// 正文(投票已结束)-样式
        /// </summary>
        public System.Windows.FontWeight textinstead_end_FontWeight
        {
            get { return textinstead_end_fontweight; }
            // Normal or Bold from fonts[10]._FontStyle.
            set { textinstead_end_fontweight = value; OnPropertyChanged("textinstead_end_FontWeight"); }
        }

        /// <summary>
        /// 正文(投票已结束)-字体
        /// </summary>
        private System.Windows.Media.FontFamily textinstead_end_fontfamily;
        /// <summary>
        /// 正文(投票已结束)-字体
        /// </summary>
        public System.Windows.Media.FontFamily textinstead_end_FontFamily
        {
            get { return textinstead_end_fontfamily; }
            // Built from fonts[10]._FontFamily; otherwise null.
            set { textinstead_end_fontfamily = value; OnPropertyChanged("textinstead_end_FontFamily"); }
        }

        /// <summary>
        /// 是否显示表决结果(投票已结束)
        /// </summary>
        private bool isdisplayresult = false;
        /// <summary>
        /// 是否显示表决结果(投票已结束)
        /// </summary>
        public bool IsDisplayResult
        {
            get { return isdisplayresult; }
            // Copied from the page's IsDisplayResult.
            set { isdisplayresult = value; OnPropertyChanged("IsDisplayResult"); }
        }
        /// <summary>
        /// 表决结果(投票已结束)
        /// </summary>
        private string resultstring = string.Empty;
        /// <summary>
        /// 表决结果(投票已结束)
        /// </summary>
        public string ResultString
        {
            get { return resultstring; }
            // After construction this holds the same text as Xuanjujieguo; each property notifies
            // only under its own name.
            set { resultstring = value; OnPropertyChanged("ResultString"); }
        }
        /// <summary>
        /// 表决结果(投票已结束)-字号
        /// </summary>
        private int resultstring_fontsize = 18;
        /// <summary>
        /// 表决结果(投票已结束)-字号
        /// </summary>
        public int resultstring_FontSize
        {
            get { return resultstring_fontsize; }
            // Initial 18 is replaced by fonts[6]._FontSize.
            set { resultstring_fontsize = value; OnPropertyChanged("resultstring_FontSize"); }
        }
        /// <summary>
        /// 表决结果(投票已结束)-颜色
        /// </summary>
        private string resultstring_foreground = string.Empty;
        /// <summary>
        /// 表决结果(投票已结束)-颜色
        /// </summary>
        public string resultstring_Foreground
        {
            get { return resultstring_foreground; }
            // Starts empty and then takes fonts[6].FontColor.
            set { resultstring_foreground = value; OnPropertyChanged("resultstring_Foreground"); }
        }
        /// <summary>
        /// 表决结果(投票已结束)-样式
        /// </summary>
        private System.Windows.FontWeight resultstring_fontweight = System.Windows.FontWeights.Normal;
        /// <summary>
        /// 表决结果(投票已结束)-样式
        /// </summary>
        public System.Windows.FontWeight resultstring_FontWeight
        {
            get { return resultstring_fontweight; }
            // Normal or Bold from fonts[6]._FontStyle.
            set { resultstring_fontweight = value; OnPropertyChanged("resultstring_FontWeight"); }
        }

        /// <summary>
        /// 表决结果(投票已结束)-字体
        /// </summary>
        private System.Windows.Media.FontFamily resultstring_fontfamily;
        /// <summary>
        /// 表决结果(投票已结束)-字体
        /// </summary>
        public System.Windows.Media.FontFamily resultstring_FontFamily
        {
            get { return resultstring_fontfamily; }
            // Built from fonts[6]._FontFamily; otherwise null.
            set { resultstring_fontfamily = value; OnPropertyChanged("resultstring_FontFamily"); }
        }

        /// <summary>
        /// 表决内容中的候选人1
        /// </summary>
        private string candidateProjectsEnd_1 = "";
        /// <summary>
        /// 表决内容中的候选人1
        /// </summary>
        public string CandidateProjectsEnd_1
        {
            get { return candidateProjectsEnd_1; }
            // The ended-stage names are separate from CandidateProjects_1 to _5. The constructor
            // fills neither set, so each starts empty.
            set { candidateProjectsEnd_1 = value; OnPropertyChanged("CandidateProjectsEnd_1"); }
        }
        /// <summary>
        /// 表决内容中的候选人2
        /// </summary>
        private string candidateProjectsEnd_2 = "";
        /// <summary>
        /// 表决内容中的候选人2
        /// </summary>
        public string CandidateProjectsEnd_2
        {
            get { return candidateProjectsEnd_2; }
            set { candidateProjectsEnd_2 = value; OnPropertyChanged("CandidateProjectsEnd_2"); }
        }
        /// <summary>
        /// 表决内容中的候选人3
        /// </summary>
        private string candidateProjectsEnd_3 = "";
        /// <summary>
        /// 表决内容中的候选人3
        /// </summary>
        public string CandidateProjectsEnd_3
        {
            get { return candidateProjectsEnd_3; }
            set { candidateProjectsEnd_3 = value; OnPropertyChanged("CandidateProjectsEnd_3"); }
        }
        /// <summary>
        /// 表决内容中的候选人4
        /// </summary>
        private string candidateProjectsEnd_4 = "";
        /// <summary>
        /// 表决内容中的候选人4
        /// </summary>
        public string CandidateProjectsEnd_4
        {
            get { return candidateProjectsEnd_4; }
            set { candidateProjectsEnd_4 = value; OnPropertyChanged("CandidateProjectsEnd_4"); }
        }
        /// <summary>
        /// 表决内容中的候选人5
        /// </summary>
        private string candidateProjectsEnd_5 = "";
        /// <summary>
        /// 表决内容中的候选人5
        /// </summary>
        public string CandidateProjectsEnd_5
        {
            get { return candidateProjectsEnd_5; }
            set { candidateProjectsEnd_5 = value; OnPropertyChanged("CandidateProjectsEnd_5"); }
        }

        /// <summary>
        /// 票数1
        /// </summary>
        private string candidateProjectsNumEnd_1 = "";
        /// <summary>
        /// 选举票数1
        /// </summary>
        public string CandidateProjectsNumEnd_1
        {
            get { return candidateProjectsNumEnd_1; }
            // Ended-stage counts are strings like the running-stage ones. Nothing here copies
            // values between the two stages.
            set { candidateProjectsNumEnd_1 = value; OnPropertyChanged("CandidateProjectsNumEnd_1"); }
        }
        /// <summary>
        /// 票数2
        /// </summary>
        private string candidateProjectsNumEnd_2 = "";
        /// <summary>
        /// 选举票数2
        /// </summary>
        public string CandidateProjectsNumEnd_2
        {
            get { return candidateProjectsNumEnd_2; }
            set { candidateProjectsNumEnd_2 = value; OnPropertyChanged("CandidateProjectsNumEnd_2"); }
        }
        /// <summary>
        /// 票数3
        /// </summary>
        private string candidateProjectsNumEnd_3 = "";
        /// <summary>
        /// 选举票数3
        /// </summary>
        public string CandidateProjectsNumEnd_3
        {
            get { return candidateProjectsNumEnd_3; }
            set { candidateProjectsNumEnd_3 = value; OnPropertyChanged("CandidateProjectsNumEnd_3"); }
        }
        /// <summary>
        /// 票数4
        /// </summary>
        private string candidateProjectsNumEnd_4 = "";
        /// <summary>
        /// 选举票数4
        /// </summary>
        public string CandidateProjectsNumEnd_4
        {
            get { return candidateProjectsNumEnd_4; }
            set { candidateProjectsNumEnd_4 = value; OnPropertyChanged("CandidateProjectsNumEnd_4"); }
        }
        /// <summary>
        /// 票数5
        /// </summary>
        private string candidateProjectsNumEnd_5 = "";
        /// <summary>
        /// 选举票数5
        /// </summary>
        public string CandidateProjectsNumEnd_5
        {
            get { return candidateProjectsNumEnd_5; }
            set { candidateProjectsNumEnd_5 = value; OnPropertyChanged("CandidateProjectsNumEnd_5"); }
        }

        /// <summary>
        /// 是否显示表决内容-投票完毕
        /// </summary>
        private bool isdisplaycandidateprojects_end = false;
        /// <summary>
        /// 是否显示表决内容-投票完毕
        /// </summary>
        public bool IsDisplayCandidateProjects_End
        {
            get { return isdisplaycandidateprojects_end; }
            // Copied from the page's IsDisplayCandidateProjects_End.
            set { isdisplaycandidateprojects_end = value; OnPropertyChanged("IsDisplayCandidateProjects_End"); }
        }
        /// <summary>
        /// 表决内容-投票完毕
        /// </summary>
        private string candidateprojects_end = string.Empty;
        /// <summary>
        /// 表决内容(投票完毕)
        /// </summary>
        public string CandidateProjects_End
        {
            get { return candidateprojects_end; }
            // Neither constructor assigns this text, unlike CandidateProjects_In, so it stays
            // empty until it is set.
            set { candidateprojects_end = value; OnPropertyChanged("CandidateProjects_End"); }
        }
        /// <summary>
        /// 表决内容(投票完毕)-字号
        /// </summary>
        private int candidateprojects_end_fontsize = 18;
        /// <summary>
        /// 表决内容(投票完毕)-字号
        /// </summary>
        public int candidateprojects_end_FontSize
        {
            get { return candidateprojects_end_fontsize; }
            // Initial 18 is replaced by fonts[7]._FontSize.
            set { candidateprojects_end_fontsize = value; OnPropertyChanged("candidateprojects_end_FontSize"); }
        }

        /// <summary>
        /// 表决内容(投票完毕)-样式
        /// </summary>
        private System.Windows.FontWeight candidateprojects_end_fontweight = System.Windows.FontWeights.Normal;
        /// <summary>
        /// 表决内容(投票完毕)-样式
        /// </summary>
        public System.Windows.FontWeight candidateprojects_end_FontWeight
        {
            get { return candidateprojects_end_fontweight; }
            // Normal or Bold from fonts[7]._FontStyle.
            set { candidateprojects_end_fontweight = value; OnPropertyChanged("candidateprojects_end_FontWeight"); }
        }

        /// <summary>
        /// 表决内容(投票完毕)-字体
        /// </summary>
        private System.Windows.Media.FontFamily candidateprojects_end_fontfamily;
        /// <summary>
        /// 表决内容(投票完毕)-字体
        /// </summary>
        public System.Windows.Media.FontFamily candidateprojects_end_FontFamily
        {
            get { return candidateprojects_end_fontfamily; }
            // Built from fonts[7]._FontFamily; otherwise null.
            set { candidateprojects_end_fontfamily = value; OnPropertyChanged("candidateprojects_end_FontFamily"); }
        }
        /// <summary>
        /// 表决内容(投票完毕)-颜色
        /// </summary>
        private string candidateprojects_end_foreground = string.Empty;
        /// <summary>
        /// 表决内容(投票完毕)-颜色
        /// </summary>
        public string candidateprojects_end_Foreground
        {
            get { return candidateprojects_end_foreground; }
            // Starts empty and then takes fonts[7].FontColor. It is declared after the family
            // here, but its notification name still matches the property.
            set { candidateprojects_end_foreground = value; OnPropertyChanged("candidateprojects_end_Foreground"); }
        }

        /// <summary>
        /// 是否显示最高票数-文字(投票已结束)
        /// </summary>
        private bool isdisplaythehighest = false;
        /// <summary>
        /// 是否显示最高票数-文字(投票已结束)
        /// </summary>
        public bool IsDisplayThehighest
        {
            get { return isdisplaythehighest; }
            // Copied from the page's IsDisplayThehighest.
            set { isdisplaythehighest = value; OnPropertyChanged("IsDisplayThehighest"); }
        }
        /// <summary>
        /// 最高票数-文字(投票已结束)
        /// </summary>
        private string thehigheststring = string.Empty;
        /// <summary>
        /// 最高票数-文字(投票已结束)
        /// </summary>
        public string ThehighestString
        {
            get { return thehigheststring; }
            // After construction this holds the same text as Zuigaopiaoshu, and later writes to
            // either of them do not reach the other.
            set { thehigheststring = value; OnPropertyChanged("ThehighestString"); }
        }
        /// <summary>
        /// 最高票数-文字(投票已结束)-字号
        /// </summary>
        private int thehigheststring_fontsize = 18;
        /// <summary>
        /// 最高票数-文字(投票已结束)-字号
        /// </summary>
        public int thehigheststring_FontSize
        {
            get { return thehigheststring_fontsize; }
            // Initial 18 is replaced by fonts[8]._FontSize.
            set { thehigheststring_fontsize = value; OnPropertyChanged("thehigheststring_FontSize"); }
        }
        /// <summary>
        /// 最高票数-文字(投票已结束)-颜色
        /// </summary>
        private string thehigheststring_foreground = string.Empty;
        /// <summary>
        /// 最高票数-文字(投票已结束)-颜色
        /// </summary>
        public string thehigheststring_Foreground
        {
            get { return thehigheststring_foreground; }
            // Starts empty and then takes fonts[8].FontColor.
            set { thehigheststring_foreground = value; OnPropertyChanged("thehigheststring_Foreground"); }
        }
        /// <summary>
        /// 最高票数-文字(投票已结束)-样式
        /// </summary>
        private System.Windows.FontWeight thehigheststring_fontweight = System.Windows.FontWeights.Normal;
        /// <summary>
        /// 最高票数-文字(投票已结束)-样式
        /// </summary>
        public System.Windows.FontWeight thehigheststring_FontWeight
        {
            get { return thehigheststring_fontweight; }
            // Normal or Bold from fonts[8]._FontStyle.
            set { thehigheststring_fontweight = value; OnPropertyChanged("thehigheststring_FontWeight"); }
        }

        /// <summary>
        /// 最高票数-文字(投票已结束)-字体
        /// </summary>
        private System.Windows.Media.FontFamily thehigheststring_fontfamily;
        /// <summary>
        /// 最高票数-文字(投票已结束)-字体
        /// </summary>
        public System.Windows.Media.FontFamily thehigheststring_FontFamily
        {
            get { return thehigheststring_fontfamily; }
            // Built from fonts[8]._FontFamily; null under the parameterless constructor.
            set { thehigheststring_fontfamily = value; OnPropertyChanged("thehigheststring_FontFamily"); }
        }
        #endregion
    }
}

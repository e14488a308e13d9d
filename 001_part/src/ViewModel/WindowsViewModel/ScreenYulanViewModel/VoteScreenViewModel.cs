/*
 * Copies the layout of a vote display screen into bindable properties: on-screen texts, show/hide
 * flags and per-element font settings. The values come from a VoteViewPageViewModel and an array
 * of 19 font descriptors. The properties fall into two parallel sets, suffixed _In and _End, plus
 * blocks for veto, rate, total and pass/fail. Each set pairs a show flag and a caption with size,
 * colour, weight and family. Nearly every property stores into a backing field and then raises
 * PropertyChanged under its own name through the one shared event. The two Tongguo/Butongguo
 * auto-properties are the exception. The intended order is: build from settings, bind the view,
 * then push live values through the setters.
 */
using System.ComponentModel;

namespace 数字表决系统.ViewModel.WindowsViewModel.ScreenYulanViewModel
{
    /// <summary>
    /// 有续会的投票界面ViewModel类(不是续会的也可以使用)
    /// </summary>
    public class VoteScreenViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Fills the whole screen model in a single pass; sm must be non-null and fonts must hold
        /// at least 19 entries, because indices 0 through 18 are read and a shorter array throws
        /// IndexOutOfRangeException partway through. No handler can be attached to PropertyChanged
        /// while the constructor runs, so the notifying setters it calls raise nothing yet; the
        /// view picks up these values when it first binds.
        /// </summary>
        public VoteScreenViewModel(SQLHelper.DataClass.VoteViewModel.VoteViewPageViewModel sm, SQLHelper.UserControlViewModel.UserFontViewModel[] fonts)
        {
            // Alignment and the show flags below are read through .Value, so the constructor
            // depends on sm carrying a value for each of them.
            this.Alignment = sm.Alignment.Value;
            // Tongguo and Butongguo are plain auto-properties without change notification, so a
            // later assignment to them does not refresh a bound view.
            this.Tongguo = sm.Shifoutgstring;
            this.Butongguo = sm.Butongguostring;
            // These lower-case assignments write public fields directly rather than going through
            // the notifying properties. The settings captions are copied into them, so ZanchengDT
            // starts out equal to AgreeString_In.
            this.zanchengDT = sm.AgreeString_In;
            this.fanduiDT = sm.OpposeString_In;
            this.qiquanDT = sm.Abstentionstring_In;
            this.yitoupiaoDT = sm.Votednumberstring_In;
            this.weitoupiao = sm.Unvotednumberstring_In;
            // The _End fields mirror the _In fields above, taking their captions from the matching
            // End strings in sm.
            this.zanchengDT_End = sm.AgreeString_End;
            this.fanduiDT_End = sm.OpposeString_End;
            this.qiquanDT_End = sm.Abstentionstring_End;
            // Tongguolv_End takes the same caption string that Tongguolvstring receives further
            // down.
            this.Tongguolv_End = sm.Tongguolvstring;
            // Zongrenshu shares its source with Toupiaozsstring.
            this.Zongrenshu = sm.Toupiaozsstring;
            // shifoutongguo, Tongguo and Shifoutgstring are all given the same sm.Shifoutgstring
            // value.
            this.shifoutongguo = sm.Shifoutgstring;
            // The five *NumIn counts begin as fixed literal strings rather than values from sm, so
            // the bound screen shows these exact digits until code assigns the properties. They
            // are text, so no parsing or range check applies to them.
            this.AgreeNumIn = "123";
            this.OpposeNumIn = "9";
            this.AbstentionNumIn = "81";
            this.VotednumberNumIn = "326985741";
            this.UnVotednumberNumIn = "35125";
            // VenuelayoutModel is a bool copied from sm and only stored here; no code in this
            // class reads it.
            this.VenuelayoutModel = sm.VenuelayoutModel.Value;
            // The title block of the _In set begins here: a flag, a caption and the style from
            // fonts[0].
            this.IsDisplayTitle_In = sm.IsDisplayTitle_In.Value;
            this.TitleString_In = sm.TitleString_In;
            // Font settings are taken index by index: the nine _In blocks use fonts[0] to fonts[8]
            // in the order title, text, vote begin, agree, oppose, abstention, voted, unvoted,
            // countdown.
            this.biaoti_FontSize = fonts[0]._FontSize;
            this.biaoti_Foreground = fonts[0].FontColor;
            // The weight rule is binary: a _FontStyle of 0 gives FontWeights.Normal and any other
            // value, 1 or 7 alike, gives FontWeights.Bold. Italic or other styles cannot be
            // expressed through these properties.
            this.biaoti_FontWeight = fonts[0]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            // A new WPF FontFamily object is built from the descriptor's family name string for
            // every block, so none of the blocks share a FontFamily instance.
            this.biaoti_FontFamily = new System.Windows.Media.FontFamily(fonts[0]._FontFamily);
            // TextInstead_In is styled from fonts[1].
            this.IsDisplayText_In = sm.IsDisplayText_In.Value;
            this.TextInstead_In = sm.TextInstead_In;
            this.zhengwen_FontSize = fonts[1]._FontSize;
            this.zhengwen_Foreground = fonts[1].FontColor;
            this.zhengwen_FontWeight = fonts[1]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            this.zhengwen_FontFamily = new System.Windows.Media.FontFamily(fonts[1]._FontFamily);
            // The vote-begin caption is styled from fonts[2].
            this.IsDisplayVoteBegin_In = sm.IsDisplayVoteBegin_In.Value;
            this.VoteBeginString_In = sm.VoteBeginString_In;
            this.votebegin_FontSize = fonts[2]._FontSize;
            this.votebegin_Foreground = fonts[2].FontColor;
            this.votebegin_FontWeight = fonts[2]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            this.votebegin_FontFamily = new System.Windows.Media.FontFamily(fonts[2]._FontFamily);
            // The agree caption and its style come from fonts[3].
            this.IsDisplayAgree_In = sm.IsDisplayAgree_In.Value;
            this.AgreeString_In = sm.AgreeString_In;
            this.agreestring_in_FontSize = fonts[3]._FontSize;
            this.agreestring_in_Foreground = fonts[3].FontColor;
            this.agreestring_in_FontWeight = fonts[3]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            this.agreestring_in_FontFamily = new System.Windows.Media.FontFamily(fonts[3]._FontFamily);
            // The oppose caption is assigned through the lower-case-initial property
            // opposeString_In, and its style comes from fonts[4].
            this.IsDisplayOppose_In = sm.IsDisplayOppose_In.Value;
            this.opposeString_In = sm.OpposeString_In;
            this.opposestring_in_FontSize = fonts[4]._FontSize;
            this.opposestring_in_Foreground = fonts[4].FontColor;
            this.opposestring_in_FontWeight = fonts[4]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            this.opposestring_in_FontFamily = new System.Windows.Media.FontFamily(fonts[4]._FontFamily);
            // The abstention caption uses fonts[5].
            this.IsDisplayabstention_In = sm.IsDisplayabstention_In.Value;
            this.Abstentionstring_In = sm.Abstentionstring_In;
            this.abstentionstring_in_FontSize = fonts[5]._FontSize;
            this.abstentionstring_in_Foreground = fonts[5].FontColor;
            this.abstentionstring_in_FontWeight = fonts[5]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            this.abstentionstring_in_FontFamily = new System.Windows.Media.FontFamily(fonts[5]._FontFamily);
            // The voted-number caption uses fonts[6].
            this.IsDisplayvotednumber_In = sm.IsDisplayvotednumber_In.Value;
            this.Votednumberstring_In = sm.Votednumberstring_In;
            this.votednumberstring_in_FontSize = fonts[6]._FontSize;
            this.votednumberstring_in_Foreground = fonts[6].FontColor;
            this.votednumberstring_in_FontWeight = fonts[6]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            this.votednumberstring_in_FontFamily = new System.Windows.Media.FontFamily(fonts[6]._FontFamily);
            // The unvoted-number caption uses fonts[7].
            this.IsDisplayunvotednumber_In = sm.IsDisplayunvotednumber_In.Value;
            this.Unvotednumberstring_In = sm.Unvotednumberstring_In;
            this.unvotednumberstring_in_FontSize = fonts[7]._FontSize;
            this.unvotednumberstring_in_Foreground = fonts[7].FontColor;
            this.unvotednumberstring_in_FontWeight = fonts[7]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            this.unvotednumberstring_in_FontFamily = new System.Windows.Media.FontFamily(fonts[7]._FontFamily);
            // The countdown block sets only its flag and the style from fonts[8]; its text,
            // daojishi_Text, is not loaded here and stays empty until assigned.
            this.IsDisplaythecountdown_In = sm.IsDisplaythecountdown_In.Value;
            this.daojishi_In_FontSize = fonts[8]._FontSize;
            this.daojishi_In_Foreground = fonts[8].FontColor;
            this.daojishi_In_FontWeight = fonts[8]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            this.daojishi_In_FontFamily = new System.Windows.Media.FontFamily(fonts[8]._FontFamily);

            // The _End set begins here with fonts[9] for the title, then fonts[10] for the text
            // and fonts[11] for vote begin.
            this.IsDisplayTitle_End = sm.IsDisplayTitle_End.Value;
            this.TitleString_End = sm.TitleString_End;
            this.biaoti_end_FontSize = fonts[9]._FontSize;
            this.biaoti_end_Foreground = fonts[9].FontColor;
            this.biaoti_end_FontWeight = fonts[9]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            this.biaoti_end_FontFamily = new System.Windows.Media.FontFamily(fonts[9]._FontFamily);
            // TextInstead_End is styled from fonts[10].
            this.IsDisplayText_End = sm.IsDisplayText_End.Value;
            this.TextInstead_End = sm.TextInstead_End;
            this.textinstead_end_FontSize = fonts[10]._FontSize;
            this.textinstead_end_Foreground = fonts[10].FontColor;
            this.textinstead_end_FontWeight = fonts[10]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            this.textinstead_end_FontFamily = new System.Windows.Media.FontFamily(fonts[10]._FontFamily);
            // The vote-begin caption of the _End set uses fonts[11].
            this.IsDisplayVoteBegin_End = sm.IsDisplayVoteBegin_End.Value;
            this.VoteBeginString_End = sm.VoteBeginString_End;
            this.votebeginstring_end_FontSize = fonts[11]._FontSize;
            this.votebeginstring_end_Foreground = fonts[11].FontColor;
            this.votebeginstring_end_FontWeight = fonts[11]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            this.votebeginstring_end_FontFamily = new System.Windows.Media.FontFamily(fonts[11]._FontFamily);
            // The agree caption of the _End set uses fonts[12].
            this.IsDisplayAgree_End = sm.IsDisplayAgree_End.Value;
            this.AgreeString_End = sm.AgreeString_End;
            this.agreestring_end_FontSize = fonts[12]._FontSize;
            this.agreestring_end_Foreground = fonts[12].FontColor;
            this.agreestring_end_FontWeight = fonts[12]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            this.agreestring_end_FontFamily = new System.Windows.Media.FontFamily(fonts[12]._FontFamily);
            // Abstention in the _End set reads fonts[14] even though it is assigned before oppose.
            // The font indices follow the descriptor array, not the order of these blocks.
            this.IsDisplayabstention_End = sm.IsDisplayabstention_End.Value;
            this.Abstentionstring_End = sm.Abstentionstring_End;
            this.abstentionstring_end_FontSize = fonts[14]._FontSize;
            this.abstentionstring_end_Foreground = fonts[14].FontColor;
            this.abstentionstring_end_FontWeight = fonts[14]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            this.abstentionstring_end_FontFamily = new System.Windows.Media.FontFamily(fonts[14]._FontFamily);
            // Oppose in the _End set reads fonts[13]. Swapping the two blocks is harmless, but
            // changing either index moves that caption onto another element's style.
            this.IsDisplayOppose_End = sm.IsDisplayOppose_End.Value;
            this.OpposeString_End = sm.OpposeString_End;
            this.opposestring_end_FontSize = fonts[13]._FontSize;
            this.opposestring_end_Foreground = fonts[13].FontColor;
            this.opposestring_end_FontWeight = fonts[13]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            this.opposestring_end_FontFamily = new System.Windows.Media.FontFamily(fonts[13]._FontFamily);

            // The veto block takes the highest index, fonts[18]; the rate, total and pass/fail
            // blocks below use fonts[15], fonts[16] and fonts[17].
            this.DisPlayVeto = sm.IsDisplayVeto.Value;
            // Only the veto caption is loaded; VetoNumStr is left as an empty string.
            this.VetoStr = sm.VetoStr;
            this.Veto_FontSize = fonts[18]._FontSize;
            this.Veto_Foreground = fonts[18].FontColor;
            this.Veto_FontWeight = fonts[18]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            this.Veto_FontFamily = new System.Windows.Media.FontFamily(fonts[18]._FontFamily);

            // Tongguolv is a show flag. The rate caption sits in Tongguolvstring and is styled
            // from fonts[15].
            this.Tongguolv = sm.Tongguolv.Value;
            this.Tongguolvstring = sm.Tongguolvstring;
            this.tongguolvstring_FontSize = fonts[15]._FontSize;
            this.tongguolvstring_Foreground = fonts[15].FontColor;
            this.tongguolvstring_FontWeight = fonts[15]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            this.tongguolvstring_FontFamily = new System.Windows.Media.FontFamily(fonts[15]._FontFamily);

            // The total block pairs the Toupiaozs flag with the caption and the style from
            // fonts[16]; the separate TotalNum value is not set here.
            this.Toupiaozs = sm.Toupiaozs.Value;
            this.Toupiaozsstring = sm.Toupiaozsstring;
            this.toupiaozsstring_FontSize = fonts[16]._FontSize;
            this.toupiaozsstring_Foreground = fonts[16].FontColor;
            this.toupiaozsstring_FontWeight = fonts[16]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            this.toupiaozsstring_FontFamily = new System.Windows.Media.FontFamily(fonts[16]._FontFamily);

            // The pass/fail block reads its flag and caption from sm and its style from fonts[17].
            this.Shifoutg = sm.Shifoutg.Value;
            this.Shifoutgstring = sm.Shifoutgstring;
            this.shifoutgstring_FontSize = fonts[17]._FontSize;
            this.shifoutgstring_Foreground = fonts[17].FontColor;
            this.shifoutgstring_FontWeight = fonts[17]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            this.shifoutgstring_FontFamily = new System.Windows.Media.FontFamily(fonts[17]._FontFamily);
        }

        /// <summary>
        /// 同过标志
        /// </summary>
        public string Tongguo { get; set; }
        /// <summary>
        /// 不同过标志
        /// </summary>
        public string Butongguo { get; set; }
        /// <summary>
        /// 供序列化使用
        /// </summary>
        public VoteScreenViewModel()
        {

        }
        /// <summary>
        /// ZanchengDT wraps the public field zanchengDT. The constructor writes the field directly,
        /// and only writes through this property raise a notification.
        /// </summary>
        public string ZanchengDT
        {
            get
            {
                return zanchengDT;
            }
            set
            {
                zanchengDT = value;
                // The string passed must equal the property name exactly; a WPF binding refreshes
                // by that name, so renaming the property without this literal leaves the screen
                // stale.
                OnPropertyChanged("ZanchengDT");
            }
        }
        /// <summary>
        /// FanduiDT notifies under its own name, exactly as ZanchengDT does.
        /// </summary>
        public string FanduiDT
        {
            get
            {
                return fanduiDT;
            }
            set
            {
                fanduiDT = value;
                OnPropertyChanged("FanduiDT");
            }
        }
        /// <summary>
        /// QiquanDT wraps qiquanDT, which the constructor fills from the abstention caption.
        /// </summary>
        public string QiquanDT
        {
            get
            {
                return qiquanDT;
            }
            set
            {
                qiquanDT = value;
                OnPropertyChanged("QiquanDT");
            }
        }
        /// <summary>
        /// YitoupiaoDT wraps yitoupiaoDT, which the constructor fills from the voted-number
        /// caption.
        /// </summary>
        public string YitoupiaoDT
        {
            get
            {
                return yitoupiaoDT;
            }
            set
            {
                yitoupiaoDT = value;
                OnPropertyChanged("YitoupiaoDT");
            }
        }
        /// <summary>
        /// Weitoupiao wraps weitoupiao, which the constructor fills from the unvoted-number
        /// caption.
        /// </summary>
        public string Weitoupiao
        {
            get
            {
                return weitoupiao;
            }
            set
            {
                weitoupiao = value;
                OnPropertyChanged("Weitoupiao");
            }
        }
        /// <summary>
        /// ZanchengDT_End wraps zanchengDT_End, which the constructor fills from the End agree
        /// caption.
        /// </summary>
        public string ZanchengDT_End
        {
            get
            {
                return zanchengDT_End;
            }
            set
            {
                zanchengDT_End = value;
                OnPropertyChanged("ZanchengDT_End");
            }
        }
        /// <summary>
        /// FanduiDT_End wraps fanduiDT_End, which the constructor fills from the End oppose
        /// caption.
        /// </summary>
        public string FanduiDT_End
        {
            get
            {
                return fanduiDT_End;
            }
            set
            {
                fanduiDT_End = value;
                OnPropertyChanged("FanduiDT_End");
            }
        }
        /// <summary>
        /// QiquanDT_End wraps qiquanDT_End, which the constructor fills from the End abstention
        /// caption.
        /// </summary>
        public string QiquanDT_End
        {
            get
            {
                return qiquanDT_End;
            }
            set
            {
                qiquanDT_End = value;
                OnPropertyChanged("QiquanDT_End");
            }
        }
        /// <summary>
        /// Tongguolv_End holds text, unlike the bool Tongguolv flag further down.
        /// </summary>
        public string Tongguolv_End
        {
            get
            {
                return tongguolv_End;
            }
            set
            {
                tongguolv_End = value;
                OnPropertyChanged("Tongguolv_End");
            }
        }
        /// <summary>
        /// Zongrenshu starts with the same caption as Toupiaozsstring, but the two are kept
        /// separately and can drift apart after later assignments.
        /// </summary>
        public string Zongrenshu
        {
            get
            {
                return zongrenshu;
            }
            set
            {
                zongrenshu = value;
                OnPropertyChanged("Zongrenshu");
            }
        }
        /// <summary>
        /// Shifoutongguo starts equal to Shifoutgstring and Tongguo, and can diverge in the same
        /// way.
        /// </summary>
        public string Shifoutongguo
        {
            get
            {
                return shifoutongguo;
            }
            set
            {
                shifoutongguo = value;
                OnPropertyChanged("Shifoutongguo");
            }
        }
        /// <summary>
        /// These backing fields are public, so code outside the class can change them without any
        /// PropertyChanged being raised. They start as empty strings, and the parameterless
        /// constructor leaves them that way.
        /// </summary>
        public string zanchengDT = "";
        public string fanduiDT = "";
        public string qiquanDT = "";
        public string yitoupiaoDT = "";
        public string weitoupiao = "";
        public string zanchengDT_End = "";
        public string fanduiDT_End = "";
        public string qiquanDT_End = "";
        public string tongguolv_End = "";
        public string zongrenshu = "";
        public string shifoutongguo = "";
        /// <summary>
        /// Raised by every notifying setter; WPF bindings subscribe to it to know which property to
        /// re-read.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Shared by all notifying properties. It sends this instance as sender and wraps the given
        /// name in PropertyChangedEventArgs.
        /// </summary>
        public void OnPropertyChanged(string s)
        {
            // With no subscriber, for example during construction or before a view binds, the call
            // does nothing.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(s));
        }
        /// <summary>
        /// The alignment value is an int code taken from sm and passed through unchanged; this
        /// class never interprets it.
        /// </summary>
        private int alignment = 0;
        private bool isDisplayTitle_In = false;
        private string titleString_In = string.Empty;
        /// <summary>
        /// The font sizes of every block default to 18. That value survives only when the
        /// parameterless constructor is used, since the other constructor overwrites it from fonts.
        /// </summary>
        private int biaoti_fontsize = 18;
        /// <summary>
        /// The foreground is held as a string taken from FontColor, not as a Brush. It is null
        /// until assigned, so a screen built with the parameterless constructor has no colour to
        /// bind.
        /// </summary>
        private string biaoti_foreground;
        /// <summary>
        /// The weight defaults to Normal, which matches a _FontStyle of 0 in the constructor.
        /// </summary>
        private System.Windows.FontWeight biaoti_fontweight = System.Windows.FontWeights.Normal;
        /// <summary>
        /// The FontFamily fields default to null until the constructor supplies one.
        /// </summary>
        private System.Windows.Media.FontFamily biaoti_fontfamily;
        private bool isdisplaytext_in = false;
        private string textinstead_in = string.Empty;
        private int zhengwen_fontsize = 18;
        private string zhengwen_foreground;
        private System.Windows.FontWeight zhengwen_fontweight = System.Windows.FontWeights.Normal;
        private System.Windows.Media.FontFamily zhengwen_fontfamily;
        private bool isdisplayvotebegin_in = false;
        private string votebeginstring_in = string.Empty;
        private int votebegin_fontsize = 18;
        private string votebegin_foreground;
        private System.Windows.FontWeight votebegin_fontweight = System.Windows.FontWeights.Normal;
        private System.Windows.Media.FontFamily votebegin_fontfamily;
        /// <summary>
        /// venuelayoutmodel defaults to false.
        /// </summary>
        private bool venuelayoutmodel = false;
        /// <summary>
        /// The _In count fields are public and default to the text "0", so a model from the
        /// parameterless constructor shows zero counts.
        /// </summary>
        public string agreeNumIn = "0";
        private bool isdisplayagree_in = false;
        private string agreestring_in = string.Empty;
        private int agreestring_in_fontsize = 18;
        private string agreestring_in_foreground;
        private System.Windows.FontWeight agreestring_in_fontweight = System.Windows.FontWeights.Normal;
        private System.Windows.Media.FontFamily agreestring_in_fontfamily;
        public string opposeNumIn = "0";
        private bool isdisplayoppose_in = false;
        private string opposestring_in = string.Empty;
        private int opposestring_in_fontsize = 18;
        private string opposestring_in_foreground;
        private System.Windows.FontWeight opposestring_in_fontweight = System.Windows.FontWeights.Normal;
        private System.Windows.Media.FontFamily opposestring_in_fontfamily;
        public string abstentionNumIn = "0";
        private bool isdisplayabstention_in = false;
        private string abstentionstring_in = string.Empty;
        private int abstentionstring_in_fontsize = 18;
        private string abstentionstring_in_foreground;
        private System.Windows.FontWeight abstentionstring_in_fontweight = System.Windows.FontWeights.Normal;
        private System.Windows.Media.FontFamily abstentionstring_in_fontfamily;
        public string votednumberNumIn = "0";
        private bool isdisplayvotednumber_in = false;
        private string votednumberstring_in = string.Empty;
        private int votednumberstring_in_fontsize = 18;
        private string votednumberstring_in_foreground;
        private System.Windows.FontWeight votednumberstring_in_fontweight = System.Windows.FontWeights.Normal;
        private System.Windows.Media.FontFamily votednumberstring_in_fontfamily;
        /// <summary>
        /// Unlike the other _In counts, the unvoted count defaults to an empty string rather than
        /// "0".
        /// </summary>
        public string unVotednumberNumIn = "";
        private bool isdisplayunvotednumber_in = false;
        private string unvotednumberstring_in = string.Empty;
        private int unvotednumberstring_in_fontsize = 18;
        private string unvotednumberstring_in_foreground;
        private System.Windows.FontWeight unvotednumberstring_in_fontweight = System.Windows.FontWeights.Normal;
        private System.Windows.Media.FontFamily unvotednumberstring_in_fontfamily;
        private bool isdisplaythecountdown_in = false;
        /// <summary>
        /// The countdown text starts empty, and neither constructor fills it.
        /// </summary>
        private string daojishi_text = string.Empty;
        private int daojishi_in_fontsize = 18;
        private string daojishi_in_foreground;
        private System.Windows.FontWeight daojishi_in_fontweight = System.Windows.FontWeights.Normal;
        private System.Windows.Media.FontFamily daojishi_in_fontfamily;

        /// <summary>
        /// The _End style fields follow the same defaults as the _In ones: size 18, Normal weight,
        /// null colour and family.
        /// </summary>
        private bool isdisplaytitle_end = false;
        private string titlestring_end = string.Empty;
        private int biaoti_end_fontsize = 18;
        private string biaoti_end_foreground;
        private System.Windows.FontWeight biaoti_end_fontweight = System.Windows.FontWeights.Normal;
        private System.Windows.Media.FontFamily biaoti_end_fontfamily;
        private bool isdisplaytext_end = false;
        private string textinstead_end = string.Empty;
        private int textinstead_end_fontsize = 18;
        private string textinstead_end_foreground;
        private System.Windows.FontWeight textinstead_end_fontweight = System.Windows.FontWeights.Normal;
        private System.Windows.Media.FontFamily textinstead_end_fontfamily;
        private bool isdisplayvotebegin_end = false;
        private string votebeginstring_end = string.Empty;
        private int votebeginstring_end_fontsize = 18;
        private string votebeginstring_end_foreground;
        private System.Windows.FontWeight votebeginstring_end_fontweight = System.Windows.FontWeights.Normal;
        private System.Windows.Media.FontFamily votebeginstring_end_fontfamily;
        /// <summary>
        /// The _End count fields default to empty strings, and neither constructor fills them.
        /// </summary>
        public string agreeNumEnd = "";
        private bool isdisplayagree_end = false;
        private string agreestring_end = string.Empty;
        private int agreestring_end_fontsize = 18;
        private string agreestring_end_foreground;
        private System.Windows.FontWeight agreestring_end_fontweight = System.Windows.FontWeights.Normal;
        private System.Windows.Media.FontFamily agreestring_end_fontfamily;
        /// <summary>
        /// The abstention _End count is spelled NmEnd both here and in its property, so bindings
        /// must use AbstentionNmEnd.
        /// </summary>
        public string abstentionNmEnd = "";
        private bool isdisplayabstention_end = false;
        private string abstentionstring_end = string.Empty;
        private int abstentionstring_end_fontsize = 18;
        private string abstentionstring_end_foreground;
        private System.Windows.FontWeight abstentionstring_end_fontweight = System.Windows.FontWeights.Normal;
        private System.Windows.Media.FontFamily abstentionstring_end_fontfamily;
        /// <summary>
        /// opposeNumEnd defaults to an empty string and is set only through OpposeNumEnd or by
        /// direct field writes.
        /// </summary>
        public string opposeNumEnd = "";
        private bool isdisplayoppose_end = false;
        private string opposestring_end = string.Empty;
        private int opposestring_end_fontsize = 18;
        private string opposestring_end_foreground;
        private System.Windows.FontWeight opposestring_end_fontweight = System.Windows.FontWeights.Normal;
        private System.Windows.Media.FontFamily opposestring_end_fontfamily;

        /// <summary>
        /// The veto fields follow the same pattern: a flag, a caption, a count text and four style
        /// fields.
        /// </summary>
        private bool disPlayVeto = false;
        private string vetoStr = "";
        /// <summary>
        /// vetoNumStr is never filled by either constructor.
        /// </summary>
        private string vetoNumStr = "";
        private int veto_fontsize = 18;
        private string veto_foreground;
        private System.Windows.FontWeight veto_fontweight = System.Windows.FontWeights.Normal;
        private System.Windows.Media.FontFamily veto_fontfamily;

        /// <summary>
        /// tongguolv is a bool flag, separate from the caption held in tongguolvstring.
        /// </summary>
        private bool tongguolv = false;
        private string tongguolvstring = string.Empty;
        private int tongguolvstring_fontsize = 18;
        private string tongguolvstring_foreground;
        private System.Windows.FontWeight tongguolvstring_fontweight = System.Windows.FontWeights.Normal;
        private System.Windows.Media.FontFamily tongguolvstring_fontfamily;
        /// <summary>
        /// totalNum is a public field starting empty; neither constructor assigns it.
        /// </summary>
        public string totalNum = "";

        /// <summary>
        /// The toupiaozs fields pair a bool flag with a caption and four style fields.
        /// </summary>
        private bool toupiaozs = false;
        private string toupiaozsstring = string.Empty;
        private int toupiaozsstring_fontsize = 18;
        private string toupiaozsstring_foreground;
        private System.Windows.FontWeight toupiaozsstring_fontweight = System.Windows.FontWeights.Normal;
        private System.Windows.Media.FontFamily toupiaozsstring_fontfamily;

        /// <summary>
        /// The shifoutg fields follow the same flag, caption and style pattern.
        /// </summary>
        private bool shifoutg = false;
        private string shifoutgstring = string.Empty;
        private int shifoutgstring_fontsize = 18;
        private string shifoutgstring_foreground;
        private System.Windows.FontWeight shifoutgstring_fontweight = System.Windows.FontWeights.Normal;
        private System.Windows.Media.FontFamily shifoutgstring_fontfamily;

        /// <summary>
        /// Every setter raises PropertyChanged on each assignment, even when the new value equals
        /// the old one, because no comparison is made.
        /// </summary>
        public int Alignment { set { alignment = value; OnPropertyChanged("Alignment"); } get { return alignment; } }

        /// <summary>
        /// IsDisplayTitle_In controls the _In title; the view binds to this bool.
        /// </summary>
        public bool IsDisplayTitle_In { set { isDisplayTitle_In = value; OnPropertyChanged("IsDisplayTitle_In"); } get { return isDisplayTitle_In; } }

        /// <summary>
        /// TitleString_In holds the _In title caption.
        /// </summary>
        public string TitleString_In { set { titleString_In = value; OnPropertyChanged("TitleString_In"); } get { return titleString_In; } }
        /// <summary>
        /// The style properties of each block use a lower-case prefix such as biaoti_. Binding
        /// paths must repeat that exact casing, since WPF matches property names case-sensitively.
        /// </summary>
        public int biaoti_FontSize { get { return biaoti_fontsize; } set { biaoti_fontsize = value; OnPropertyChanged("biaoti_FontSize"); } }
        /// <summary>
        /// The foreground is exposed as a string; turning it into a brush is left to whatever binds
        /// to it.
        /// </summary>
        public string biaoti_Foreground { get { return biaoti_foreground; } set { biaoti_foreground = value; OnPropertyChanged("biaoti_Foreground"); } }
        /// <summary>
        /// FontWeight is a WPF struct, so reading this property returns a copy of the stored value.
        /// </summary>
        public System.Windows.FontWeight biaoti_FontWeight { get { return biaoti_fontweight; } set { biaoti_fontweight = value; OnPropertyChanged("biaoti_FontWeight"); } }
        /// <summary>
        /// Returns the FontFamily instance the constructor created, or null when the parameterless
        /// constructor was used.
        /// </summary>
        public System.Windows.Media.FontFamily biaoti_FontFamily { get { return biaoti_fontfamily; } set { biaoti_fontfamily = value; OnPropertyChanged("biaoti_FontFamily"); } }


        /// <summary>
        /// IsDisplayText_In and TextInstead_In form the body-text block, styled by the zhengwen_
        /// properties below.
        /// </summary>
        public bool IsDisplayText_In { set { isdisplaytext_in = value; OnPropertyChanged("IsDisplayText_In"); } get { return isdisplaytext_in; } }

        public string TextInstead_In { set { textinstead_in = value; OnPropertyChanged("TextInstead_In"); } get { return textinstead_in; } }
        /// <summary>
        /// The zhengwen_ style properties carry the values copied from fonts[1].
        /// </summary>
        public int zhengwen_FontSize { get { return zhengwen_fontsize; } set { zhengwen_fontsize = value; OnPropertyChanged("zhengwen_FontSize"); } }
        public string zhengwen_Foreground { get { return zhengwen_foreground; } set { zhengwen_foreground = value; OnPropertyChanged("zhengwen_Foreground"); } }
        public System.Windows.FontWeight zhengwen_FontWeight { get { return zhengwen_fontweight; } set { zhengwen_fontweight = value; OnPropertyChanged("zhengwen_FontWeight"); } }
        public System.Windows.Media.FontFamily zhengwen_FontFamily { get { return zhengwen_fontfamily; } set { zhengwen_fontfamily = value; OnPropertyChanged("zhengwen_FontFamily"); } }


        /// <summary>
        /// The vote-begin flag and caption are styled by the votebegin_ properties below.
        /// </summary>
        public bool IsDisplayVoteBegin_In { set { isdisplayvotebegin_in = value; OnPropertyChanged("IsDisplayVoteBegin_In"); } get { return isdisplayvotebegin_in; } }

        /// <summary>
        /// VoteBeginString_In takes its text from sm.VoteBeginString_In in the constructor.
        /// </summary>
        public string VoteBeginString_In { set { votebeginstring_in = value; OnPropertyChanged("VoteBeginString_In"); } get { return votebeginstring_in; } }
        public int votebegin_FontSize { get { return votebegin_fontsize; } set { votebegin_fontsize = value; OnPropertyChanged("votebegin_FontSize"); } }
        public string votebegin_Foreground { get { return votebegin_foreground; } set { votebegin_foreground = value; OnPropertyChanged("votebegin_Foreground"); } }
        public System.Windows.FontWeight votebegin_FontWeight { get { return votebegin_fontweight; } set { votebegin_fontweight = value; OnPropertyChanged("votebegin_FontWeight"); } }
        public System.Windows.Media.FontFamily votebegin_FontFamily { get { return votebegin_fontfamily; } set { votebegin_fontfamily = value; OnPropertyChanged("votebegin_FontFamily"); } }

        /// <summary>
        /// VenuelayoutModel notifies like the other properties, though this class itself never
        /// reads it.
        /// </summary>
        public bool VenuelayoutModel { set { venuelayoutmodel = value; OnPropertyChanged("VenuelayoutModel"); } get { return venuelayoutmodel; } }

        /// <summary>
        /// AgreeNumIn is the live agree count, stored as text. Assigning it is the notifying way to
        /// update the number shown next to the agree caption.
        /// </summary>
        public string AgreeNumIn { set { agreeNumIn = value; OnPropertyChanged("AgreeNumIn"); } get { return agreeNumIn; } }
        public bool IsDisplayAgree_In { set { isdisplayagree_in = value; OnPropertyChanged("IsDisplayAgree_In"); } get { return isdisplayagree_in; } }

        /// <summary>
        /// AgreeString_In is the agree caption, separate from the count in AgreeNumIn.
        /// </summary>
        public string AgreeString_In { set { agreestring_in = value; OnPropertyChanged("AgreeString_In"); } get { return agreestring_in; } }
        public int agreestring_in_FontSize { get { return agreestring_in_fontsize; } set { agreestring_in_fontsize = value; OnPropertyChanged("agreestring_in_FontSize"); } }
        public string agreestring_in_Foreground { get { return agreestring_in_foreground; } set { agreestring_in_foreground = value; OnPropertyChanged("agreestring_in_Foreground"); } }
        public System.Windows.FontWeight agreestring_in_FontWeight { get { return agreestring_in_fontweight; } set { agreestring_in_fontweight = value; OnPropertyChanged("agreestring_in_FontWeight"); } }
        public System.Windows.Media.FontFamily agreestring_in_FontFamily { get { return agreestring_in_fontfamily; } set { agreestring_in_fontfamily = value; OnPropertyChanged("agreestring_in_FontFamily"); } }

        /// <summary>
        /// OpposeNumIn is the live oppose count, set the same way as AgreeNumIn.
        /// </summary>
        public string OpposeNumIn { set { opposeNumIn = value; OnPropertyChanged("OpposeNumIn"); } get { return opposeNumIn; } }
        public bool IsDisplayOppose_In { set { isdisplayoppose_in = value; OnPropertyChanged("IsDisplayOppose_In"); } get { return isdisplayoppose_in; } }

        /// <summary>
        /// The oppose caption property starts with a lower-case letter, unlike its neighbours, and
        /// binding paths must match that casing.
        /// </summary>
        public string opposeString_In { set { opposestring_in = value; OnPropertyChanged("opposeString_In"); } get { return opposestring_in; } }
        public int opposestring_in_FontSize { get { return opposestring_in_fontsize; } set { opposestring_in_fontsize = value; OnPropertyChanged("opposestring_in_FontSize"); } }
        public string opposestring_in_Foreground { get { return opposestring_in_foreground; } set { opposestring_in_foreground = value; OnPropertyChanged("opposestring_in_Foreground"); } }
        public System.Windows.FontWeight opposestring_in_FontWeight { get { return opposestring_in_fontweight; } set { opposestring_in_fontweight = value; OnPropertyChanged("opposestring_in_FontWeight"); } }
        public System.Windows.Media.FontFamily opposestring_in_FontFamily { get { return opposestring_in_fontfamily; } set { opposestring_in_fontfamily = value; OnPropertyChanged("opposestring_in_FontFamily"); } }


        /// <summary>
        /// AbstentionNumIn is the live abstention count as text.
        /// </summary>
        public string AbstentionNumIn { set { abstentionNumIn = value; OnPropertyChanged("AbstentionNumIn"); } get { return abstentionNumIn; } }
        public bool IsDisplayabstention_In { set { isdisplayabstention_in = value; OnPropertyChanged("IsDisplayabstention_In"); } get { return isdisplayabstention_in; } }

        public string Abstentionstring_In { set { abstentionstring_in = value; OnPropertyChanged("Abstentionstring_In"); } get { return abstentionstring_in; } }
        public int abstentionstring_in_FontSize { get { return abstentionstring_in_fontsize; } set { abstentionstring_in_fontsize = value; OnPropertyChanged("abstentionstring_in_FontSize"); } }
        public string abstentionstring_in_Foreground { get { return abstentionstring_in_foreground; } set { abstentionstring_in_foreground = value; OnPropertyChanged("abstentionstring_in_Foreground"); } }
        public System.Windows.FontWeight abstentionstring_in_FontWeight { get { return abstentionstring_in_fontweight; } set { abstentionstring_in_fontweight = value; OnPropertyChanged("abstentionstring_in_FontWeight"); } }
        public System.Windows.Media.FontFamily abstentionstring_in_FontFamily { get { return abstentionstring_in_fontfamily; } set { abstentionstring_in_fontfamily = value; OnPropertyChanged("abstentionstring_in_FontFamily"); } }

        /// <summary>
        /// VotednumberNumIn holds the voted count as text.
        /// </summary>
        public string VotednumberNumIn { set { votednumberNumIn = value; OnPropertyChanged("VotednumberNumIn"); } get { return votednumberNumIn; } }
        public bool IsDisplayvotednumber_In { set { isdisplayvotednumber_in = value; OnPropertyChanged("IsDisplayvotednumber_In"); } get { return isdisplayvotednumber_in; } }
        /// <summary>
        /// Votednumberstring_In is the voted-number caption, separate from the count above.
        /// </summary>
        public string Votednumberstring_In { set { votednumberstring_in = value; OnPropertyChanged("Votednumberstring_In"); } get { return votednumberstring_in; } }
        public int votednumberstring_in_FontSize { get { return votednumberstring_in_fontsize; } set { votednumberstring_in_fontsize = value; OnPropertyChanged("votednumberstring_in_FontSize"); } }
        public string votednumberstring_in_Foreground { get { return votednumberstring_in_foreground; } set { votednumberstring_in_foreground = value; OnPropertyChanged("votednumberstring_in_Foreground"); } }
        public System.Windows.FontWeight votednumberstring_in_FontWeight { get { return votednumberstring_in_fontweight; } set { votednumberstring_in_fontweight = value; OnPropertyChanged("votednumberstring_in_FontWeight"); } }
        public System.Windows.Media.FontFamily votednumberstring_in_FontFamily { get { return votednumberstring_in_fontfamily; } set { votednumberstring_in_fontfamily = value; OnPropertyChanged("votednumberstring_in_FontFamily"); } }

        /// <summary>
        /// UnVotednumberNumIn starts from an empty default, unlike the other _In counts.
        /// </summary>
        public string UnVotednumberNumIn { set { unVotednumberNumIn = value; OnPropertyChanged("UnVotednumberNumIn"); } get { return unVotednumberNumIn; } }
        public bool IsDisplayunvotednumber_In { set { isdisplayunvotednumber_in = value; OnPropertyChanged("IsDisplayunvotednumber_In"); } get { return isdisplayunvotednumber_in; } }
        public string Unvotednumberstring_In { set { unvotednumberstring_in = value; OnPropertyChanged("Unvotednumberstring_In"); } get { return unvotednumberstring_in; } }
        public int unvotednumberstring_in_FontSize { get { return unvotednumberstring_in_fontsize; } set { unvotednumberstring_in_fontsize = value; OnPropertyChanged("unvotednumberstring_in_FontSize"); } }
        public string unvotednumberstring_in_Foreground { get { return unvotednumberstring_in_foreground; } set { unvotednumberstring_in_foreground = value; OnPropertyChanged("unvotednumberstring_in_Foreground"); } }
        public System.Windows.FontWeight unvotednumberstring_in_FontWeight { get { return unvotednumberstring_in_fontweight; } set { unvotednumberstring_in_fontweight = value; OnPropertyChanged("unvotednumberstring_in_FontWeight"); } }
        public System.Windows.Media.FontFamily unvotednumberstring_in_FontFamily { get { return unvotednumberstring_in_fontfamily; } set { unvotednumberstring_in_fontfamily = value; OnPropertyChanged("unvotednumberstring_in_FontFamily"); } }


        /// <summary>
        /// IsDisplaythecountdown_In only toggles the countdown; its text comes from daojishi_Text.
        /// </summary>
        public bool IsDisplaythecountdown_In { set { isdisplaythecountdown_in = value; OnPropertyChanged("IsDisplaythecountdown_In"); } get { return isdisplaythecountdown_in; } }

        /// <summary>
        /// daojishi_Text is the countdown text and is supplied only by later assignments.
        /// </summary>
        public string daojishi_Text { set { daojishi_text = value; OnPropertyChanged("daojishi_Text"); } get { return daojishi_text; } }
        public int daojishi_In_FontSize { get { return daojishi_in_fontsize; } set { daojishi_in_fontsize = value; OnPropertyChanged("daojishi_In_FontSize"); } }
        public string daojishi_In_Foreground { get { return daojishi_in_foreground; } set { daojishi_in_foreground = value; OnPropertyChanged("daojishi_In_Foreground"); } }
        public System.Windows.FontWeight daojishi_In_FontWeight { get { return daojishi_in_fontweight; } set { daojishi_in_fontweight = value; OnPropertyChanged("daojishi_In_FontWeight"); } }
        public System.Windows.Media.FontFamily daojishi_In_FontFamily { get { return daojishi_in_fontfamily; } set { daojishi_in_fontfamily = value; OnPropertyChanged("daojishi_In_FontFamily"); } }


        /// <summary>
        /// The _End title block mirrors the _In one, with its style in the biaoti_end_ properties.
        /// </summary>
        public bool IsDisplayTitle_End { set { isdisplaytitle_end = value; OnPropertyChanged("IsDisplayTitle_End"); } get { return isdisplaytitle_end; } }

        public string TitleString_End { set { titlestring_end = value; OnPropertyChanged("TitleString_End"); } get { return titlestring_end; } }
        public int biaoti_end_FontSize { get { return biaoti_end_fontsize; } set { biaoti_end_fontsize = value; OnPropertyChanged("biaoti_end_FontSize"); } }
        public string biaoti_end_Foreground { get { return biaoti_end_foreground; } set { biaoti_end_foreground = value; OnPropertyChanged("biaoti_end_Foreground"); } }
        public System.Windows.FontWeight biaoti_end_FontWeight { get { return biaoti_end_fontweight; } set { biaoti_end_fontweight = value; OnPropertyChanged("biaoti_end_FontWeight"); } }
        public System.Windows.Media.FontFamily biaoti_end_FontFamily { get { return biaoti_end_fontfamily; } set { biaoti_end_fontfamily = value; OnPropertyChanged("biaoti_end_FontFamily"); } }


        /// <summary>
        /// The _End text block takes its style from fonts[10].
        /// </summary>
        public bool IsDisplayText_End { set { isdisplaytext_end = value; OnPropertyChanged("IsDisplayText_End"); } get { return isdisplaytext_end; } }

        public string TextInstead_End { set { textinstead_end = value; OnPropertyChanged("TextInstead_End"); } get { return textinstead_end; } }
        public int textinstead_end_FontSize { get { return textinstead_end_fontsize; } set { textinstead_end_fontsize = value; OnPropertyChanged("textinstead_end_FontSize"); } }
        public string textinstead_end_Foreground { get { return textinstead_end_foreground; } set { textinstead_end_foreground = value; OnPropertyChanged("textinstead_end_Foreground"); } }
        public System.Windows.FontWeight textinstead_end_FontWeight { get { return textinstead_end_fontweight; } set { textinstead_end_fontweight = value; OnPropertyChanged("textinstead_end_FontWeight"); } }
        public System.Windows.Media.FontFamily textinstead_end_FontFamily { get { return textinstead_end_fontfamily; } set { textinstead_end_fontfamily = value; OnPropertyChanged("textinstead_end_FontFamily"); } }


        /// <summary>
        /// The _End vote-begin block takes its style from fonts[11].
        /// </summary>
        public bool IsDisplayVoteBegin_End { set { isdisplayvotebegin_end = value; OnPropertyChanged("IsDisplayVoteBegin_End"); } get { return isdisplayvotebegin_end; } }

        public string VoteBeginString_End { set { votebeginstring_end = value; OnPropertyChanged("VoteBeginString_End"); } get { return votebeginstring_end; } }
        public int votebeginstring_end_FontSize { get { return votebeginstring_end_fontsize; } set { votebeginstring_end_fontsize = value; OnPropertyChanged("votebeginstring_end_FontSize"); } }
        public string votebeginstring_end_Foreground { get { return votebeginstring_end_foreground; } set { votebeginstring_end_foreground = value; OnPropertyChanged("votebeginstring_end_Foreground"); } }
        public System.Windows.FontWeight votebeginstring_end_FontWeight { get { return votebeginstring_end_fontweight; } set { votebeginstring_end_fontweight = value; OnPropertyChanged("votebeginstring_end_FontWeight"); } }
        public System.Windows.Media.FontFamily votebeginstring_end_FontFamily { get { return votebeginstring_end_fontfamily; } set { votebeginstring_end_fontfamily = value; OnPropertyChanged("votebeginstring_end_FontFamily"); } }


        /// <summary>
        /// AgreeNumEnd holds the final agree count as text and is empty until assigned.
        /// </summary>
        public string AgreeNumEnd { set { agreeNumEnd = value; OnPropertyChanged("AgreeNumEnd"); } get { return agreeNumEnd; } }
        public bool IsDisplayAgree_End { set { isdisplayagree_end = value; OnPropertyChanged("IsDisplayAgree_End"); } get { return isdisplayagree_end; } }

        public string AgreeString_End { set { agreestring_end = value; OnPropertyChanged("AgreeString_End"); } get { return agreestring_end; } }
        public int agreestring_end_FontSize { get { return agreestring_end_fontsize; } set { agreestring_end_fontsize = value; OnPropertyChanged("agreestring_end_FontSize"); } }
        public string agreestring_end_Foreground { get { return agreestring_end_foreground; } set { agreestring_end_foreground = value; OnPropertyChanged("agreestring_end_Foreground"); } }
        public System.Windows.FontWeight agreestring_end_FontWeight { get { return agreestring_end_fontweight; } set { agreestring_end_fontweight = value; OnPropertyChanged("agreestring_end_FontWeight"); } }
        public System.Windows.Media.FontFamily agreestring_end_FontFamily { get { return agreestring_end_fontfamily; } set { agreestring_end_fontfamily = value; OnPropertyChanged("agreestring_end_FontFamily"); } }


        /// <summary>
        /// The abstention _End count property keeps the NmEnd spelling of its field.
        /// </summary>
        public string AbstentionNmEnd { set { abstentionNmEnd = value; OnPropertyChanged("AbstentionNmEnd"); } get { return abstentionNmEnd; } }
        public bool IsDisplayabstention_End { set { isdisplayabstention_end = value; OnPropertyChanged("IsDisplayabstention_End"); } get { return isdisplayabstention_end; } }

        public string Abstentionstring_End { set { abstentionstring_end = value; OnPropertyChanged("Abstentionstring_End"); } get { return abstentionstring_end; } }
        public int abstentionstring_end_FontSize { get { return abstentionstring_end_fontsize; } set { abstentionstring_end_fontsize = value; OnPropertyChanged("abstentionstring_end_FontSize"); } }
        public string abstentionstring_end_Foreground { get { return abstentionstring_end_foreground; } set { abstentionstring_end_foreground = value; OnPropertyChanged("abstentionstring_end_Foreground"); } }
        public System.Windows.FontWeight abstentionstring_end_FontWeight { get { return abstentionstring_end_fontweight; } set { abstentionstring_end_fontweight = value; OnPropertyChanged("abstentionstring_end_FontWeight"); } }
        public System.Windows.Media.FontFamily abstentionstring_end_FontFamily { get { return abstentionstring_end_fontfamily; } set { abstentionstring_end_fontfamily = value; OnPropertyChanged("abstentionstring_end_FontFamily"); } }


        /// <summary>
        /// OpposeNumEnd holds the final oppose count as text and is empty until assigned.
        /// </summary>
        public string OpposeNumEnd { set { opposeNumEnd = value; OnPropertyChanged("OpposeNumEnd"); } get { return opposeNumEnd; } }

        public bool IsDisplayOppose_End { set { isdisplayoppose_end = value; OnPropertyChanged("IsDisplayOppose_End"); } get { return isdisplayoppose_end; } }

        /// <summary>
        /// OpposeString_End carries the oppose caption, styled from fonts[13].
        /// </summary>
        public string OpposeString_End { set { opposestring_end = value; OnPropertyChanged("OpposeString_End"); } get { return opposestring_end; } }
        public int opposestring_end_FontSize { get { return opposestring_end_fontsize; } set { opposestring_end_fontsize = value; OnPropertyChanged("opposestring_end_FontSize"); } }
        public string opposestring_end_Foreground { get { return opposestring_end_foreground; } set { opposestring_end_foreground = value; OnPropertyChanged("opposestring_end_Foreground"); } }
        public System.Windows.FontWeight opposestring_end_FontWeight { get { return opposestring_end_fontweight; } set { opposestring_end_fontweight = value; OnPropertyChanged("opposestring_end_FontWeight"); } }
        public System.Windows.Media.FontFamily opposestring_end_FontFamily { get { return opposestring_end_fontfamily; } set { opposestring_end_fontfamily = value; OnPropertyChanged("opposestring_end_FontFamily"); } }


        /// <summary>
        /// DisPlayVeto shows or hides the veto block.
        /// </summary>
        public bool DisPlayVeto { set { disPlayVeto = value; OnPropertyChanged("DisPlayVeto"); } get { return disPlayVeto; ; } }
        public string VetoStr { set { vetoStr = value; OnPropertyChanged("VetoStr"); } get { return vetoStr; ; } }
        /// <summary>
        /// VetoNumStr is empty until assigned, since neither constructor sets it.
        /// </summary>
        public string VetoNumStr { set { vetoNumStr = value; OnPropertyChanged("VetoNumStr"); } get { return vetoNumStr; ; } }
        public int Veto_FontSize { get { return veto_fontsize; } set { veto_fontsize = value; OnPropertyChanged("Veto_FontSize"); } }
        public string Veto_Foreground { get { return veto_foreground; } set { veto_foreground = value; OnPropertyChanged("Veto_Foreground"); } }
        public System.Windows.FontWeight Veto_FontWeight { get { return veto_fontweight; } set { veto_fontweight = value; OnPropertyChanged("Veto_FontWeight"); } }
        public System.Windows.Media.FontFamily Veto_FontFamily { get { return veto_fontfamily; } set { veto_fontfamily = value; OnPropertyChanged("Veto_FontFamily"); } }
        /// <summary>
        /// Tongguolv is the bool that shows or hides the rate line. The rate caption itself is in
        /// Tongguolvstring, and its copy in Tongguolv_End is not kept in sync.
        /// </summary>
        public bool Tongguolv { set { tongguolv = value; OnPropertyChanged("Tongguolv"); } get { return tongguolv; } }
        public string Tongguolvstring { set { tongguolvstring = value; OnPropertyChanged("Tongguolvstring"); } get { return tongguolvstring; } }
        public int tongguolvstring_FontSize { get { return tongguolvstring_fontsize; } set { tongguolvstring_fontsize = value; OnPropertyChanged("tongguolvstring_FontSize"); } }
        public string tongguolvstring_Foreground { get { return tongguolvstring_foreground; } set { tongguolvstring_foreground = value; OnPropertyChanged("tongguolvstring_Foreground"); } }
        public System.Windows.FontWeight tongguolvstring_FontWeight { get { return tongguolvstring_fontweight; } set { tongguolvstring_fontweight = value; OnPropertyChanged("tongguolvstring_FontWeight"); } }
        public System.Windows.Media.FontFamily tongguolvstring_FontFamily { get { return tongguolvstring_fontfamily; } set { tongguolvstring_fontfamily = value; OnPropertyChanged("tongguolvstring_FontFamily"); } }

        /// <summary>
        /// TotalNum is empty until assigned, since neither constructor sets it.
        /// </summary>
        public string TotalNum { set { totalNum = value; OnPropertyChanged("TotalNum"); } get { return totalNum; } }
        /// <summary>
        /// Toupiaozs shows or hides the total line whose caption is Toupiaozsstring.
        /// </summary>
        public bool Toupiaozs { set { toupiaozs = value; OnPropertyChanged("Toupiaozs"); } get { return toupiaozs; } }

        public string Toupiaozsstring { set { toupiaozsstring = value; OnPropertyChanged("Toupiaozsstring"); } get { return toupiaozsstring; } }
        public int toupiaozsstring_FontSize { get { return toupiaozsstring_fontsize; } set { toupiaozsstring_fontsize = value; OnPropertyChanged("toupiaozsstring_FontSize"); } }
        public string toupiaozsstring_Foreground { get { return toupiaozsstring_foreground; } set { toupiaozsstring_foreground = value; OnPropertyChanged("toupiaozsstring_Foreground"); } }
        public System.Windows.FontWeight toupiaozsstring_FontWeight { get { return toupiaozsstring_fontweight; } set { toupiaozsstring_fontweight = value; OnPropertyChanged("toupiaozsstring_FontWeight"); } }
        public System.Windows.Media.FontFamily toupiaozsstring_FontFamily { get { return toupiaozsstring_fontfamily; } set { toupiaozsstring_fontfamily = value; OnPropertyChanged("toupiaozsstring_FontFamily"); } }


        /// <summary>
        /// Shifoutg shows or hides the pass/fail line.
        /// </summary>
        public bool Shifoutg { set { shifoutg = value; OnPropertyChanged("Shifoutg"); } get { return shifoutg; } }

        /// <summary>
        /// Shifoutgstring starts equal to Tongguo and Shifoutongguo. Assigning one of them does not
        /// update the others.
        /// </summary>
        public string Shifoutgstring { set { shifoutgstring = value; OnPropertyChanged("Shifoutgstring"); } get { return shifoutgstring; } }
        public int shifoutgstring_FontSize { get { return shifoutgstring_fontsize; } set { shifoutgstring_fontsize = value; OnPropertyChanged("shifoutgstring_FontSize"); } }
        public string shifoutgstring_Foreground { get { return shifoutgstring_foreground; } set { shifoutgstring_foreground = value; OnPropertyChanged("shifoutgstring_Foreground"); } }
        public System.Windows.FontWeight shifoutgstring_FontWeight { get { return shifoutgstring_fontweight; } set { shifoutgstring_fontweight = value; OnPropertyChanged("shifoutgstring_FontWeight"); } }
        /// <summary>
        /// shifoutgstring_FontFamily ends the fonts[17] style block.
        /// </summary>
        public System.Windows.Media.FontFamily shifoutgstring_FontFamily { get { return shifoutgstring_fontfamily; } set { shifoutgstring_fontfamily = value; OnPropertyChanged("shifoutgstring_FontFamily"); } }
    }
}

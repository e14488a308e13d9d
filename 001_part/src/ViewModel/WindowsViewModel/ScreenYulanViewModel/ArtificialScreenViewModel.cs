/*
 * Holds the text, visibility flags and font settings that a screen preview shows in two phases:
 * one set of properties with the _In suffix and a parallel set with _End or _end. The constructor
 * fills every property once. Flags and strings come from an ArtificialViewPageViewModel, and size,
 * color string, weight and family for each text block come from a UserFontViewModel array read at
 * fixed indexes. After that the object is a plain store: each public setter writes its backing
 * field and raises PropertyChanged with its own property name, so WPF bindings refresh whenever a
 * caller changes a value. No member reads one property to compute another.
 */
using System.Windows;
using System.Timers;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Interop;
using SQLHelper.DataClass;
using System.Net.Sockets;
using SQLHelper.DataClass.VoteViewModel;
using SQLHelper.UserControlViewModel;
namespace 数字表决系统.ViewModel.WindowsViewModel.ScreenYulanViewModel
{
    /// <summary>
    /// The class has no logic beyond the constructor's mapping and change notification. A new
    /// displayed value needs a backing field and a property whose setter calls OnPropertyChanged
    /// with the exact property name. If it should start from the page or font settings, it also
    /// needs an assignment in the constructor.
    /// </summary>
    public class ArtificialScreenViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// These color and family backing fields have no initializer, so they hold null until the
        /// constructor assigns them through the matching properties; the other backing fields
        /// further down carry their own defaults.
        /// </summary>
        private string biaoti_foreground;
        private FontFamily biaoti_fontfamily;
        private string zhengwen_foreground;
        private FontFamily zhengwen_fontfamily;
        private string candidateprojects_in_foreground;
        private FontFamily candidateprojects_in_fontfamily;
        private string jieguo_in_foreground;
        private FontFamily jieguo_in_fontfamily;
        private string biaoti_end_foreground;
        private FontFamily biaoti_end_fontfamily;
        private string zhengwen_end_foreground;
        private FontFamily zhengwen_end_fontfamily;
        private string candidateprojects_end_foreground;
        private FontFamily candidateprojects_end_fontfamily;
        private string jieguo_end_foreground;
        private FontFamily jieguo_end_fontfamily;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given name. The string must equal the property name
        /// letter for letter, because binding matches on it, and a mismatch leaves the view showing
        /// the old value.
        /// </summary>
        public void OnPropertyChanged(string s)
        {
            // The constructor assigns through the setters before anyone can subscribe, so the
            // handler is null at that point; this check keeps those early calls from throwing a
            // NullReferenceException.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(s));
        }
        /// <summary>
        /// Maps the page settings and the font array onto the properties in a fixed order. fonts
        /// must hold at least seven entries, since indexes 0 through 6 are read, and a shorter
        /// array throws IndexOutOfRangeException part way through. The _In phase uses 0 for the
        /// title, 1 for the text, 2 for the candidate list and 5 for the results. The _End phase
        /// uses 3 for the title, 4 for the text, and 6 for both the candidate list and the results.
        /// </summary>
        public ArtificialScreenViewModel(ArtificialViewPageViewModel sm, UserFontViewModel[] fonts)
        {
            #region 传值
            // Alignment is copied as the raw int from the page; no range is checked here.
            this.Alignment = sm.Alignment;
            // Each display flag is read through .Value, assigned to a bool; if the page's flag has
            // no value, that read throws and construction stops at that point.
            this.IsDisplayTitle_In = sm.IsDisplayTitle_In.Value;
            this.TitleString_In = sm.TitleString_In;
            this.biaoti_FontSize = fonts[0]._FontSize;
            this.biaoti_Foreground = fonts[0].FontColor;
            // A _FontStyle of 0 gives Normal, while 1, 2 or any other value gives Bold, so no
            // weight other than these two is produced here.
            this.biaoti_FontWeight = fonts[0]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold;
            // A new FontFamily is built from the stored name string; a null name makes the WPF
            // FontFamily constructor throw ArgumentNullException.
            this.biaoti_FontFamily = new FontFamily(fonts[0]._FontFamily);
            this.IsDisplayText_In = sm.IsDisplayText_In.Value;
            this.TextInstead_In = sm.TextInstead_In;
            // Body text of the _In phase uses entry 1, with the same mapping as the title.
            this.zhengwen_FontSize = fonts[1]._FontSize;
            this.zhengwen_Foreground = fonts[1].FontColor;
            this.zhengwen_FontWeight = fonts[1]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold;
            this.zhengwen_FontFamily = new FontFamily(fonts[1]._FontFamily);
            // Unlike the title and text flags, the candidate list flag is not taken from the page:
            // it is always set true and its text starts empty, so the list shows content only once
            // something assigns CandidateProjects_In.
            this.IsDisplayCandidateProjects_In = true;
            this.CandidateProjects_In = "";
            // Entry 2 styles the in-phase candidate list.
            this.candidateprojects_in_FontSize = fonts[2]._FontSize;
            this.candidateprojects_in_Foreground = fonts[2].FontColor;
            this.candidateprojects_in_FontWeight = fonts[2]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold;
            this.candidateprojects_in_FontFamily = new FontFamily(fonts[2]._FontFamily);
            // The four captions are fixed literals, not page settings; they replace the
            // empty-string defaults of their backing fields.
            this.zongpiaoshu = "总票数";
            this.youxiaopiao = "有效票";
            this.qiquanpiao = "弃权票";
            this.wuxiaopiao = "无效票";
            // The in-phase and end-phase flags for this item are both copied here, before the
            // in-phase results font; the end-phase block below does not set the end flag again.
            this.IsDisplayXuanpiao = sm.IsDisplayXuanpiao.Value;
            this.IsDisplayXuanpiao_End = sm.IsDisplayXuanpiao_End.Value;
            // The in-phase results use entry 5, not 3, because entries 3 and 4 belong to the end
            // phase, so the indexes do not follow the order of these blocks.
            this.jieguo_in_FontSize = fonts[5]._FontSize;
            this.jieguo_in_Foreground = fonts[5].FontColor;
            this.jieguo_in_FontWeight = fonts[5]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold;
            this.jieguo_in_FontFamily = new FontFamily(fonts[5]._FontFamily);

            // From here the same pattern fills the end-phase properties.
            this.IsDisplayTitle_End = sm.IsDisplayTitle_End.Value;
            this.TitleString_End = sm.TitleString_End;
            // Entry 3 styles the end-phase title.
            this.biaoti_End_FontSize = fonts[3]._FontSize;
            this.biaoti_End_Foreground = fonts[3].FontColor;
            this.biaoti_End_FontWeight = fonts[3]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold;
            this.biaoti_End_FontFamily = new FontFamily(fonts[3]._FontFamily);
            this.IsDisplayText_End = sm.IsDisplayText_End.Value;
            this.TextInstead_End = sm.TextInstead_End;
            // Entry 4 styles the end-phase body text.
            this.zhengwen_End_FontSize = fonts[4]._FontSize;
            this.zhengwen_End_Foreground = fonts[4].FontColor;
            this.zhengwen_End_FontWeight = fonts[4]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold;
            this.zhengwen_End_FontFamily = new FontFamily(fonts[4]._FontFamily);
            // As in the in-phase block, the end-phase candidate list flag is set true and its text
            // starts empty, rather than being read from the page.
            this.IsDisplayCandidateProjects_End = true;
            this.CandidateProjects_end = "";
            // Entry 6 styles the end-phase candidate list.
            this.candidateprojects_end_FontSize = fonts[6]._FontSize;
            this.candidateprojects_end_Foreground = fonts[6].FontColor;
            this.candidateprojects_end_FontWeight = fonts[6]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold;
            this.candidateprojects_end_FontFamily = new FontFamily(fonts[6]._FontFamily);
            // These are the same four caption literals as the in-phase set, kept in separate
            // properties so each phase can be changed on its own.
            this.zongpiaoshu_end = "总票数";
            this.youxiaopiao_end = "有效票";
            this.qiquanpiao_end = "弃权票";
            this.wuxiaopiao_end = "无效票";
            // The end-phase results read entry 6 again, the same entry as the end-phase candidate
            // list just above, so both blocks start with identical size, color, weight and family;
            // entry 5 is used only in the in-phase block.
            this.jieguo_end_FontSize = fonts[6]._FontSize;
            this.jieguo_end_Foreground = fonts[6].FontColor;
            this.jieguo_end_FontWeight = fonts[6]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold;
            this.jieguo_end_FontFamily = new FontFamily(fonts[6]._FontFamily);
            #endregion
        }
        /// <summary>
        /// The 0 default is replaced by the constructor, and nothing here gives meaning to
        /// particular int values.
        /// </summary>
        private int alignment = 0;
        /// <summary>
        /// Like every property here, the setter has no equality check, so assigning the same value
        /// still raises PropertyChanged and bound views update again.
        /// </summary>
        public int Alignment
        {
            get
            {
                return alignment;
            }
            set
            {
                alignment = value;
                OnPropertyChanged("Alignment");
            }
        }
        /// <summary>
        /// The false default only holds until the constructor copies the page's flag.
        /// </summary>
        private bool isdisplaytitle_in=false;
        public bool IsDisplayTitle_In
        {
            get
            {
                 return isdisplaytitle_in;
            }
            set
            {
                 isdisplaytitle_in=value;
                 OnPropertyChanged("IsDisplayTitle_In");
            }
        }
        /// <summary>
        /// The page value is stored as given, so despite the empty-string initializer this becomes
        /// null if the page holds null.
        /// </summary>
        private string titleString_In = string.Empty;
        public string TitleString_In 
        {
            get
            {
                 return titleString_In;
            }
            set
            {
                 titleString_In=value;
                 OnPropertyChanged("TitleString_In");
            }
        }
        /// <summary>
        /// 18 is only a fallback; the constructor replaces it with entry 0's size.
        /// </summary>
        private int biaoti_fontsize = 18;
        public int biaoti_FontSize
        {
            get
            {
                 return biaoti_fontsize;
            }
            set
            {
                 biaoti_fontsize=value;
                 OnPropertyChanged("biaoti_FontSize");
            }
        }
        /// <summary>
        /// The color is held as a string exactly as the font entry gives it; nothing here parses or
        /// checks it, so turning it into a brush is left to the binding side.
        /// </summary>
        public string biaoti_Foreground
        {
            get
            {
                return biaoti_foreground;
            }
            set
            {
                biaoti_foreground = value;
                OnPropertyChanged("biaoti_Foreground");
            }
        }
        /// <summary>
        /// When set by the constructor this holds only Normal or Bold, from the _FontStyle test; a
        /// caller may still assign any other FontWeight directly.
        /// </summary>
        private FontWeight biaoti_fontweight = FontWeights.Normal;
        public FontWeight biaoti_FontWeight
        {
            get
            {
                 return biaoti_fontweight;
            }
            set
            {
                 biaoti_fontweight=value;
                 OnPropertyChanged("biaoti_FontWeight");
            }
        }
        /// <summary>
        /// Holds the FontFamily object built in the constructor; replacing it raises the change
        /// like any other property.
        /// </summary>
        public FontFamily biaoti_FontFamily
        {
            get
            {
                return biaoti_fontfamily;
            }
            set
            {
                biaoti_fontfamily = value;
                OnPropertyChanged("biaoti_FontFamily");
            }
        }
        private bool isdisplaytext_in = false;
        public bool IsDisplayText_In
        {
            get
            {
                 return isdisplaytext_in;
            }
            set
            {
                 isdisplaytext_in=value;
                 OnPropertyChanged("IsDisplayText_In");
            }
        }
        private string textinstead_in = string.Empty;
        public string TextInstead_In
        {
            get
            {
                 return textinstead_in;
            }
            set
            {
                 textinstead_in=value;
                 OnPropertyChanged("TextInstead_In");
            }
        }
        /// <summary>
        /// The body-text group of the _In phase mirrors the title group: size, color string, weight
        /// and family, each with its own notification.
        /// </summary>
        private int zhengwen_fontsize = 18;
        public int zhengwen_FontSize
        {
            get
            {
                 return zhengwen_fontsize;
            }
            set
            {
                 zhengwen_fontsize=value;
                 OnPropertyChanged("zhengwen_FontSize");
            }
        }
        public string zhengwen_Foreground
        {
            get
            {
                return zhengwen_foreground;
            }
            set
            {
                zhengwen_foreground = value;
                OnPropertyChanged("zhengwen_Foreground");
            }
        }
        private FontWeight zhengwen_fontweight = FontWeights.Normal;
        public FontWeight zhengwen_FontWeight
        {
            get
            {
                 return zhengwen_fontweight;
            }
            set
            {
                 zhengwen_fontweight=value;
                 OnPropertyChanged("zhengwen_FontWeight");
            }
        }
        public FontFamily zhengwen_FontFamily
        {
            get
            {
                return zhengwen_fontfamily;
            }
            set
            {
                zhengwen_fontfamily = value;
                OnPropertyChanged("zhengwen_FontFamily");
            }
        }
        /// <summary>
        /// Starts false here, but the constructor sets it true, so the list is visible from the
        /// start.
        /// </summary>
        private bool isdisplaycandidateprojects_in = false;
        public bool IsDisplayCandidateProjects_In
        {
            get
            {
                 return isdisplaycandidateprojects_in;
            }
            set
            {
                 isdisplaycandidateprojects_in=value;
                 OnPropertyChanged("IsDisplayCandidateProjects_In");
            }
        }
        /// <summary>
        /// Starts empty and the constructor only sets it to empty again; the list gets its text
        /// solely from a later assignment through this setter.
        /// </summary>
        private string candidateprojects_in = string.Empty;
        public string CandidateProjects_In
        {
            get
            {
                 return candidateprojects_in;
            }
            set
            {
                 candidateprojects_in=value;
                 OnPropertyChanged("CandidateProjects_In");
            }
        }
        private int candidateprojects_in_fontsize = 18;
        public int candidateprojects_in_FontSize
        {
            get
            {
                 return candidateprojects_in_fontsize;
            }
            set
            {
                 candidateprojects_in_fontsize=value;
                 OnPropertyChanged("candidateprojects_in_FontSize");
            }
        }
        public string candidateprojects_in_Foreground
        {
            get
            {
                return candidateprojects_in_foreground;
            }
            set
            {
                candidateprojects_in_foreground = value;
                OnPropertyChanged("candidateprojects_in_Foreground");
            }
        }
        private FontWeight candidateprojects_in_fontweight = FontWeights.Normal;
        public FontWeight candidateprojects_in_FontWeight
        {
            get
            {
                 return candidateprojects_in_fontweight;
            }
            set
            {
                 candidateprojects_in_fontweight=value;
                 OnPropertyChanged("candidateprojects_in_FontWeight");
            }
        }
        public FontFamily candidateprojects_in_FontFamily
        {
            get
            {
                return candidateprojects_in_fontfamily;
            }
            set
            {
                candidateprojects_in_fontfamily = value;
                OnPropertyChanged("candidateprojects_in_FontFamily");
            }
        }
        /// <summary>
        /// The four caption properties below hold the literals set in the constructor and can be
        /// replaced at any time by assigning them.
        /// </summary>
        private string _zongpiaoshu = string.Empty;
        public string zongpiaoshu
        {
            get
            {
                return _zongpiaoshu;
            }
            set
            {
                _zongpiaoshu = value;
                OnPropertyChanged("zongpiaoshu");
            }
        }
        private string _youxiaopiao = string.Empty;
        public string youxiaopiao
        {
            get
            {
                return _youxiaopiao;
            }
            set
            {
                _youxiaopiao = value;
                OnPropertyChanged("youxiaopiao");
            }
        }
        private string _qiquanpiao = string.Empty;
        public string qiquanpiao
        {
            get
            {
                return _qiquanpiao;
            }
            set
            {
                _qiquanpiao = value;
                OnPropertyChanged("qiquanpiao");
            }
        }
        private string _wuxiaopiao = string.Empty;
        public string wuxiaopiao
        {
            get
            {
                return _wuxiaopiao;
            }
            set
            {
                _wuxiaopiao = value;
                OnPropertyChanged("wuxiaopiao");
            }
        }
        /// <summary>
        /// Two flags for the same item, one per phase, sit together here among the in-phase
        /// properties, matching the order in which the constructor sets them.
        /// </summary>
        private bool isdisplayxuanpiao = false;
        public bool IsDisplayXuanpiao
        {
            get
            {
                 return isdisplayxuanpiao;
            }
            set
            {
                 isdisplayxuanpiao=value;
                 OnPropertyChanged("IsDisplayXuanpiao");
            }
        }
        private bool isdisplayxuanpiao_end = false;
        public bool IsDisplayXuanpiao_End
        {
            get
            {
                 return isdisplayxuanpiao_end;
            }
            set
            {
                 isdisplayxuanpiao_end=value;
                 OnPropertyChanged("IsDisplayXuanpiao_End");
            }
        }
        /// <summary>
        /// Results group of the _In phase, filled from entry 5.
        /// </summary>
        private int jieguo_in_fontsize = 18;
        public int jieguo_in_FontSize
        {
            get
            {
                 return jieguo_in_fontsize;
            }
            set
            {
                 jieguo_in_fontsize=value;
                 OnPropertyChanged("jieguo_in_FontSize");
            }
        }
        public string jieguo_in_Foreground
        {
            get
            {
                return jieguo_in_foreground;
            }
            set
            {
                jieguo_in_foreground = value;
                OnPropertyChanged("jieguo_in_Foreground");
            }
        }
        private FontWeight jieguo_in_fontweight = FontWeights.Normal;
        public FontWeight jieguo_in_FontWeight
        {
            get
            {
                 return jieguo_in_fontweight;
            }
            set
            {
                 jieguo_in_fontweight=value;
                 OnPropertyChanged("jieguo_in_FontWeight");
            }
        }
        public FontFamily jieguo_in_FontFamily
        {
            get
            {
                return jieguo_in_fontfamily;
            }
            set
            {
                jieguo_in_fontfamily = value;
                OnPropertyChanged("jieguo_in_FontFamily");
            }
        }
        /// <summary>
        /// The _End properties repeat the in-phase layout one for one, each raising its own
        /// notification name.
        /// </summary>
        private bool isdisplaytitle_end = false;
        public bool IsDisplayTitle_End
        {
            get
            {
                 return isdisplaytitle_end;
            }
            set
            {
                 isdisplaytitle_end=value;
                 OnPropertyChanged("IsDisplayTitle_End");
            }
        }
        private string titlestring_end = string.Empty;
        public string TitleString_End
        {
            get
            {
                 return titlestring_end;
            }
            set
            {
                 titlestring_end=value;
                 OnPropertyChanged("TitleString_End");
            }
        }
        /// <summary>
        /// Filled from entry 3 by the constructor.
        /// </summary>
        private int biaoti_end_fontsize = 18;
        public int biaoti_End_FontSize
        {
            get
            {
                 return biaoti_end_fontsize;
            }
            set
            {
                 biaoti_end_fontsize=value;
                 OnPropertyChanged("biaoti_End_FontSize");
            }
        }
        public string biaoti_End_Foreground
        {
            get
            {
                return biaoti_end_foreground;
            }
            set
            {
                biaoti_end_foreground = value;
                OnPropertyChanged("biaoti_End_Foreground");
            }
        }
        private FontWeight biaoti_end_fontweight = FontWeights.Normal;
        public FontWeight biaoti_End_FontWeight
        {
            get
            {
                 return biaoti_end_fontweight;
            }
            set
            {
                 biaoti_end_fontweight=value;
                 OnPropertyChanged("biaoti_End_FontWeight");
            }
        }
        public FontFamily biaoti_End_FontFamily
        {
            get
            {
                return biaoti_end_fontfamily;
            }
            set
            {
                biaoti_end_fontfamily = value;
                OnPropertyChanged("biaoti_End_FontFamily");
            }
        }
        private bool isdisplaytext_end = false;
        public bool IsDisplayText_End
        {
            get
            {
                 return isdisplaytext_end;
            }
            set
            {
                 isdisplaytext_end=value;
                 OnPropertyChanged("IsDisplayText_End");
            }
        }
        private string textinstead_end = string.Empty;
        public string TextInstead_End
        {
            get
            {
                 return textinstead_end;
            }
            set
            {
                 textinstead_end=value;
                 OnPropertyChanged("TextInstead_End");
            }
        }
        /// <summary>
        /// Filled from entry 4 by the constructor.
        /// </summary>
        private int zhengwen_end_fontsize = 18;
        public int zhengwen_End_FontSize
        {
            get
            {
                 return zhengwen_end_fontsize;
            }
            set
            {
                 zhengwen_end_fontsize=value;
                 OnPropertyChanged("zhengwen_End_FontSize");
            }
        }
        public string zhengwen_End_Foreground
        {
            get
            {
                return zhengwen_end_foreground;
            }
            set
            {
                zhengwen_end_foreground = value;
                OnPropertyChanged("zhengwen_End_Foreground");
            }
        }
        private FontWeight zhengwen_end_fontweight = FontWeights.Normal;
        public FontWeight zhengwen_End_FontWeight
        {
            get
            {
                 return zhengwen_end_fontweight;
            }
            set
            {
                 zhengwen_end_fontweight=value;
                 OnPropertyChanged("zhengwen_End_FontWeight");
            }
        }
        public FontFamily zhengwen_End_FontFamily
        {
            get
            {
                return zhengwen_end_fontfamily;
            }
            set
            {
                zhengwen_end_fontfamily = value;
                OnPropertyChanged("zhengwen_End_FontFamily");
            }
        }
        private bool isdisplaycandidateprojects_end = false;
        public bool IsDisplayCandidateProjects_End
        {
            get
            {
                 return isdisplaycandidateprojects_end;
            }
            set
            {
                 isdisplaycandidateprojects_end=value;
                 OnPropertyChanged("IsDisplayCandidateProjects_End");
            }
        }
        /// <summary>
        /// The property is spelled CandidateProjects_end with a lowercase end, unlike
        /// CandidateProjects_In; the notification string uses the same spelling, so bindings must
        /// use it too.
        /// </summary>
        private string candidateprojects_end = string.Empty;
        public string CandidateProjects_end
        {
            get
            {
                 return candidateprojects_end;
            }
            set
            {
                 candidateprojects_end=value;
                 OnPropertyChanged("CandidateProjects_end");
            }
        }
        /// <summary>
        /// Filled from entry 6, the same entry as the end-phase results below.
        /// </summary>
        private int candidateprojects_end_fontsize = 18;
        public int candidateprojects_end_FontSize
        {
            get
            {
                 return candidateprojects_end_fontsize;
            }
            set
            {
                 candidateprojects_end_fontsize=value;
                 OnPropertyChanged("candidateprojects_end_FontSize");
            }
        }
        public string candidateprojects_end_Foreground
        {
            get
            {
                return candidateprojects_end_foreground;
            }
            set
            {
                candidateprojects_end_foreground = value;
                OnPropertyChanged("candidateprojects_end_Foreground");
            }
        }
        private FontWeight candidateprojects_end_fontweight = FontWeights.Normal;
        public FontWeight candidateprojects_end_FontWeight
        {
            get
            {
                 return candidateprojects_end_fontweight;
            }
            set
            {
                 candidateprojects_end_fontweight=value;
                 OnPropertyChanged("candidateprojects_end_FontWeight");
            }
        }
        public FontFamily candidateprojects_end_FontFamily
        {
            get
            {
                return candidateprojects_end_fontfamily;
            }
            set
            {
                candidateprojects_end_fontfamily = value;
                OnPropertyChanged("candidateprojects_end_FontFamily");
            }
        }
        /// <summary>
        /// End-phase caption copies; the constructor gives them the same literals as the in-phase
        /// ones.
        /// </summary>
        private string _zongpiaoshu_end = string.Empty;
        public string zongpiaoshu_end
        {
            get
            {
                return _zongpiaoshu_end;
            }
            set
            {
                _zongpiaoshu_end = value;
                OnPropertyChanged("zongpiaoshu_end");
            }
        }
        private string _youxiaopiao_end = string.Empty;
        public string youxiaopiao_end
        {
            get
            {
                return _youxiaopiao_end;
            }
            set
            {
                _youxiaopiao_end = value;
                OnPropertyChanged("youxiaopiao_end");
            }
        }
        private string _qiquanpiao_end = string.Empty;
        public string qiquanpiao_end
        {
            get
            {
                return _qiquanpiao_end;
            }
            set
            {
                _qiquanpiao_end = value;
                OnPropertyChanged("qiquanpiao_end");
            }
        }
        private string _wuxiaopiao_end = string.Empty;
        public string wuxiaopiao_end
        {
            get
            {
                return _wuxiaopiao_end;
            }
            set
            {
                _wuxiaopiao_end = value;
                OnPropertyChanged("wuxiaopiao_end");
            }
        }
        /// <summary>
        /// Results group of the _End phase. The constructor fills these four from entry 6, so they
        /// start equal to the end-phase candidate-list group unless changed later.
        /// </summary>
        private int jieguo_end_fontsize = 18;
        public int jieguo_end_FontSize
        {
            get
            {
                 return jieguo_end_fontsize;
            }
            set
            {
                 jieguo_end_fontsize=value;
                 OnPropertyChanged("jieguo_end_FontSize");
            }
        }
        public string jieguo_end_Foreground
        {
            get
            {
                return jieguo_end_foreground;
            }
            set
            {
                jieguo_end_foreground = value;
                OnPropertyChanged("jieguo_end_Foreground");
            }
        }
        private FontWeight jieguo_end_fontweight = FontWeights.Normal;
        public FontWeight jieguo_end_FontWeight
        {
            get
            {
                 return jieguo_end_fontweight;
            }
            set
            {
                 jieguo_end_fontweight=value;
                 OnPropertyChanged("jieguo_end_FontWeight");
            }
        }
        public FontFamily jieguo_end_FontFamily
        {
            get
            {
                return jieguo_end_fontfamily;
            }
            set
            {
                jieguo_end_fontfamily = value;
                OnPropertyChanged("jieguo_end_FontFamily");
            }
        }
    }
}

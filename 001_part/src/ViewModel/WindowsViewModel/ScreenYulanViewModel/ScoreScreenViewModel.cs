/*
 * Holds one flat set of bindable values for a score display: texts, show or hide flags, and for
 * each block of text a font size, a color string, a weight and a family. The constructor is the
 * only code here that fills them. It reads once from a ScoreViewPageViewModel and a
 * UserFontViewModel array and keeps no reference to either, so later changes to those sources are
 * not picked up. Each setter stores its value and then calls OnPropertyChanged with the property's
 * own name, which is how bound views learn of changes made after construction. Apart from the
 * Fenshushezhi text, the ToString calls and the weight mapping, values are copied unchanged.
 */
using System;
using System.ComponentModel;


using SQLHelper;
using DataManagement;
using SQLHelper.UserControlViewModel;
using SQLHelper.DataClass.VoteViewModel;
namespace 数字表决系统.ViewModel.WindowsViewModel.ScreenYulanViewModel
{//显示大屏界面——自定义模式
    /// <summary>
    /// Implements INotifyPropertyChanged so that WPF bindings refresh whenever a property setter
    /// runs. Nothing outside the property setters raises the event.
    /// </summary>
    public class ScoreScreenViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Public field behind YitoupiaoDT. Code that writes this field directly, as the
        /// constructor does, skips OnPropertyChanged, so a bound view keeps its old text until the
        /// property setter is used instead.
        /// </summary>
        public string yitoupiaoDT = "";
        /// <summary>
        /// The constructor sets this to the same text as Votednumberstring_In. Afterwards they are
        /// two separate values, so assigning one does not change the other.
        /// </summary>
        public string YitoupiaoDT
        {
            get
            {
                return yitoupiaoDT;
            }
            // Every setter in this class has this shape: store first, then notify. A handler that
            // reads the property during the event therefore sees the new value. There is no
            // equality check, so assigning the value it already holds still raises the event.
            set
            {
                yitoupiaoDT = value;
                // The name string must match the property name exactly, including case. If the
                // property is renamed and this literal is not, bindings on the new name will not
                // refresh, and the compiler will not catch the mismatch.
                OnPropertyChanged("YitoupiaoDT");
            }
        }


        /// <summary>
        /// Public field behind Weitoupiao. The constructor writes it directly with the
        /// Unvotednumberstring_In text, so that write raises no change event.
        /// </summary>
        public string weitoupiao = "";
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
        /// Public field behind Pingfenjieguo. The constructor fills it directly from
        /// sm.ScoresString, which is the same source as ScoresString.
        /// </summary>
        public string pingfenjieguo = "";
        public string Pingfenjieguo
        {
            get
            {
                return pingfenjieguo;
            }
            set
            {
                pingfenjieguo = value;
                OnPropertyChanged("Pingfenjieguo");
            }
        }
        /// <summary>
        /// Bound views subscribe to this event. It stays null until the first handler is attached,
        /// which is why OnPropertyChanged tests it before invoking.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with this instance as sender and s as the property name. No
        /// handler can be attached while the constructor runs, because no reference to the object
        /// exists outside it yet. So every property assignment the constructor makes only stores
        /// its value and notifies nobody.
        /// </summary>
        public void OnPropertyChanged(String s)
        {
            // Without this test, invoking an event with no handlers would throw
            // NullReferenceException on the first setter call.
            if (PropertyChanged != null)//变化！=空
                PropertyChanged(this, new PropertyChangedEventArgs(s));//PropertyChanged传值
        }
        /// <summary>
        /// Backing value for Alignment_In. It is 0 until the constructor copies sm.Alignment.Value
        /// into it. Nothing in this class gives particular numbers a meaning or checks a range.
        /// </summary>
        int alignment = 0;
        public int Alignment_In
        {
            get
            {
                return alignment;
            }
            set
            {
                alignment = value;
                OnPropertyChanged("Alignment_In");
            }
        }


        /// <summary>
        /// Flag for TitleString_In. It is false by default and replaced in the constructor from
        /// sm.IsDisplayTitle_In.Value. Setting it does not touch the title text or its styling.
        /// </summary>
        bool isDisplayTitle_In = false;
        public bool IsDisplayTitle_In
        {
            get
            {
                return isDisplayTitle_In;
            }
            set
            {
                isDisplayTitle_In = value;
                OnPropertyChanged("IsDisplayTitle_In");
            }
        }

        /// <summary>
        /// Starts as string.Empty rather than null, so a binding never receives null here, even if
        /// sm's title were empty. After construction it holds sm.TitleString_In as given.
        /// </summary>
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
                OnPropertyChanged("TitleString_In");
            }
        }
        /// <summary>
        /// The default of 18 lasts only until the constructor overwrites it with
        /// fonts[0]._FontSize. The same is true of each of the twelve size fields in this class,
        /// all of which start at 18 and are all replaced.
        /// </summary>
        int biaoti_fontsize = 18;
        public int biaoti_FontSize
        {
            get
            {
                return biaoti_fontsize;
            }
            set
            {
                biaoti_fontsize = value;
                OnPropertyChanged("biaoti_FontSize");
            }
        }

        /// <summary>
        /// The color is kept as the plain FontColor string from the font entry, not as a brush
        /// object. It is null until the constructor runs, unlike the text properties, which start
        /// empty.
        /// </summary>
        string biaoti_foreground;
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
        /// FontWeight is a struct, so readers get a copy and can change the stored weight only
        /// through the setter. The constructor replaces this Normal default with Normal or Bold,
        /// depending on fonts[0]._FontStyle.
        /// </summary>
        System.Windows.FontWeight biaoti_fontweight = System.Windows.FontWeights.Normal;
        public System.Windows.FontWeight biaoti_FontWeight
        {
            get
            {
                return biaoti_fontweight;
            }
            set
            {
                biaoti_fontweight = value;
                OnPropertyChanged("biaoti_FontWeight");
            }
        }

        /// <summary>
        /// Null until the constructor builds a new FontFamily from fonts[0]._FontFamily. FontFamily
        /// is a reference type, so every reader receives that same instance.
        /// </summary>
        System.Windows.Media.FontFamily biaoti_fontfamily;
        public System.Windows.Media.FontFamily biaoti_FontFamily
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

        /// <summary>
        /// Flag for TextInstead_In, set from sm.IsDisplayText_In.Value.
        /// </summary>
        bool isDisplayText_In = false;
        public bool IsDisplayText_In
        {
            get
            {
                return isDisplayText_In;
            }
            set
            {
                isDisplayText_In = value;
                OnPropertyChanged("IsDisplayText_In");
            }
        }

        /// <summary>
        /// There is no style group named after this text. The constructor sets it next to the
        /// zhengwen_ properties from fonts[1], just as TitleString_In is set next to the biaoti_
        /// properties from fonts[0].
        /// </summary>
        string textinstead_in = string.Empty;
        public string TextInstead_In
        {
            get
            {
                return textinstead_in;
            }
            set
            {
                textinstead_in = value;
                OnPropertyChanged("TextInstead_In");
            }
        }
        /// <summary>
        /// Filled from fonts[1]._FontSize, the second entry of the font array.
        /// </summary>
        int zhengwen_fontsize = 18;
        public int zhengwen_FontSize
        {
            get
            {
                return zhengwen_fontsize;
            }
            set
            {
                zhengwen_fontsize = value;
                OnPropertyChanged("zhengwen_FontSize");
            }
        }

        string zhengwen_foreground;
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

        /// <summary>
        /// Replaced in the constructor by the weight mapped from fonts[1]._FontStyle. Only Normal
        /// and Bold can result from that mapping.
        /// </summary>
        System.Windows.FontWeight zhengwen_fontweight = System.Windows.FontWeights.Normal;
        public System.Windows.FontWeight zhengwen_FontWeight
        {
            get
            {
                return zhengwen_fontweight;
            }
            set
            {
                zhengwen_fontweight = value;
                OnPropertyChanged("zhengwen_FontWeight");
            }
        }

        System.Windows.Media.FontFamily zhengwen_fontfamily;
        public System.Windows.Media.FontFamily zhengwen_FontFamily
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
        /// Text form of sm.ScoreSet_1, made once by ToString in the constructor. The same five
        /// values also appear inside Fenshushezhi, and assigning this property later does not
        /// rebuild that text.
        /// </summary>
        string scoreSet_1 = "";
        public string ScoreSet_1
        {
            get
            {
                return scoreSet_1;
            }
            set
            {
                scoreSet_1 = value;
                OnPropertyChanged("ScoreSet_1");
            }
        }
        /// <summary>
        /// Like ScoreSet_1, this holds sm.ScoreSet_2 as a string taken at construction time.
        /// </summary>
        string scoreSet_2 = "";
        public string ScoreSet_2
        {
            get
            {
                return scoreSet_2;
            }
            set
            {
                scoreSet_2 = value;
                OnPropertyChanged("ScoreSet_2");
            }
        }
        string scoreSet_3 = "";
        public string ScoreSet_3
        {
            get
            {
                return scoreSet_3;
            }
            set
            {
                scoreSet_3 = value;
                OnPropertyChanged("ScoreSet_3");
            }
        }
        string scoreSet_4 = "";
        public string ScoreSet_4
        {
            get
            {
                return scoreSet_4;
            }
            set
            {
                scoreSet_4 = value;
                OnPropertyChanged("ScoreSet_4");
            }
        }
        /// <summary>
        /// The fifth and last of the ScoreSet strings. Fenshushezhi has exactly five lines to match
        /// these five values.
        /// </summary>
        string scoreSet_5 = "";
        public string ScoreSet_5
        {
            get
            {
                return scoreSet_5;
            }
            set
            {
                scoreSet_5 = value;
                OnPropertyChanged("ScoreSet_5");
            }
        }
        /// <summary>
        /// ScoreSetNum_1 to ScoreSetNum_5 start empty, and the constructor does not set them. They
        /// stay empty unless code outside this class assigns them.
        /// </summary>
        string scoreSetNum_1 = "";
        public string ScoreSetNum_1
        {
            get
            {
                return scoreSetNum_1;
            }
            set
            {
                scoreSetNum_1 = value;
                OnPropertyChanged("ScoreSetNum_1");
            }
        }
        string scoreSetNum_2 = "";
        public string ScoreSetNum_2
        {
            get
            {
                return scoreSetNum_2;
            }
            set
            {
                scoreSetNum_2 = value;
                OnPropertyChanged("ScoreSetNum_2");
            }
        }
        string scoreSetNum_3 = "";
        public string ScoreSetNum_3
        {
            get
            {
                return scoreSetNum_3;
            }
            set
            {
                scoreSetNum_3 = value;
                OnPropertyChanged("ScoreSetNum_3");
            }
        }
        string scoreSetNum_4 = "";
        public string ScoreSetNum_4
        {
            get
            {
                return scoreSetNum_4;
            }
            set
            {
                scoreSetNum_4 = value;
                OnPropertyChanged("ScoreSetNum_4");
            }
        }
        string scoreSetNum_5 = "";
        public string ScoreSetNum_5
        {
            get
            {
                return scoreSetNum_5;
            }
            set
            {
                scoreSetNum_5 = value;
                OnPropertyChanged("ScoreSetNum_5");
            }
        }
        /// <summary>
        /// IsDisplayscore differs from IsDisplayScores further down only by case and a trailing s.
        /// They are separate flags read from separate members of sm, so a binding path must use the
        /// exact spelling.
        /// </summary>
        bool isdisplayscore = false;
        public bool IsDisplayscore
        {
            get
            {
                return isdisplayscore;
            }
            set
            {
                isdisplayscore = value;
                OnPropertyChanged("IsDisplayscore");
            }
        }
        /// <summary>
        /// Holds the five-line text the constructor builds from the ScoreSet values. It is stored
        /// whole, so changing a ScoreSet property afterwards leaves this text as it was.
        /// </summary>
        string fenshushezhi = string.Empty;
        public string Fenshushezhi
        {
            get
            {
                return fenshushezhi;
            }
            set
            {
                fenshushezhi = value;
                OnPropertyChanged("Fenshushezhi");
            }
        }
        /// <summary>
        /// This group is styled from fonts[10], not from the next index in sequence. The
        /// constructor's indices do not follow the order of the properties in this class.
        /// </summary>
        int fenshushezhi_fontsize = 18;
        public int fenshushezhi_FontSize
        {
            get
            {
                return fenshushezhi_fontsize;
            }
            set
            {
                fenshushezhi_fontsize = value;
                OnPropertyChanged("fenshushezhi_FontSize");
            }
        }

        /// <summary>
        /// Color string from fonts[10].FontColor. Like the other color strings, it is null before
        /// construction.
        /// </summary>
        string fenshushezhi_foreground;
        public string fenshushezhi_Foreground
        {
            get
            {
                return fenshushezhi_foreground;
            }
            set
            {
                fenshushezhi_foreground = value;
                OnPropertyChanged("fenshushezhi_Foreground");
            }
        }

        System.Windows.FontWeight fenshushezhi_fontweight = System.Windows.FontWeights.Normal;
        public System.Windows.FontWeight fenshushezhi_FontWeight
        {
            get
            {
                return fenshushezhi_fontweight;
            }
            set
            {
                fenshushezhi_fontweight = value;
                OnPropertyChanged("fenshushezhi_FontWeight");
            }
        }

        System.Windows.Media.FontFamily fenshushezhi_fontfamily;
        public System.Windows.Media.FontFamily fenshushezhi_FontFamily
        {
            get
            {
                return fenshushezhi_fontfamily;
            }
            set
            {
                fenshushezhi_fontfamily = value;
                OnPropertyChanged("fenshushezhi_FontFamily");
            }
        }
        /// <summary>
        /// VotednumberNumIn starts empty and the constructor does not set it, unlike the
        /// Votednumberstring_In text beside it.
        /// </summary>
        string votednumberNumIn = "";
        public string VotednumberNumIn
        {
            get
            {
                return votednumberNumIn;
            }
            set
            {
                votednumberNumIn = value;
                OnPropertyChanged("VotednumberNumIn");
            }
        }
        /// <summary>
        /// Set from sm.IsDisplayvotednumber_In.Value. It is independent of the YitoupiaoDT field,
        /// which holds the same text but has no flag of its own.
        /// </summary>
        bool isdisplayvotednumber_in = false;
        public bool IsDisplayvotednumber_In
        {
            get
            {
                return isdisplayvotednumber_in;
            }
            set
            {
                isdisplayvotednumber_in = value;
                OnPropertyChanged("IsDisplayvotednumber_In");
            }
        }
        /// <summary>
        /// Set from sm.Votednumberstring_In, the same source the constructor uses for the public
        /// yitoupiaoDT field.
        /// </summary>
        string votednumberstring_in = string.Empty;
        public string Votednumberstring_In
        {
            get
            {
                return votednumberstring_in;
            }
            set
            {
                votednumberstring_in = value;
                OnPropertyChanged("Votednumberstring_In");
            }
        }
        /// <summary>
        /// Styled from fonts[2], the first index after the two title and text groups of the _In
        /// set.
        /// </summary>
        int votednumberstring_in_fontsize = 18;
        public int votednumberstring_in_FontSize
        {
            get
            {
                return votednumberstring_in_fontsize;
            }
            set
            {
                votednumberstring_in_fontsize = value;
                OnPropertyChanged("votednumberstring_in_FontSize");
            }
        }

        string votednumberstring_in_foreground;
        public string votednumberstring_in_Foreground
        {
            get
            {
                return votednumberstring_in_foreground;
            }
            set
            {
                votednumberstring_in_foreground = value;
                OnPropertyChanged("votednumberstring_in_Foreground");
            }
        }

        System.Windows.FontWeight votednumberstring_in_fontweight = System.Windows.FontWeights.Normal;
        public System.Windows.FontWeight votednumberstring_in_FontWeight
        {
            get
            {
                return votednumberstring_in_fontweight;
            }
            set
            {
                votednumberstring_in_fontweight = value;
                OnPropertyChanged("votednumberstring_in_FontWeight");
            }
        }

        System.Windows.Media.FontFamily votednumberstring_in_fontfamily;
        public System.Windows.Media.FontFamily votednumberstring_in_FontFamily
        {
            get
            {
                return votednumberstring_in_fontfamily;
            }
            set
            {
                votednumberstring_in_fontfamily = value;
                OnPropertyChanged("votednumberstring_in_FontFamily");
            }
        }
        /// <summary>
        /// UnVotednumberNumIn starts empty and is not assigned by the constructor. Only the label
        /// text and its styling are filled.
        /// </summary>
        string unVotednumberNumIn = "";
        public string UnVotednumberNumIn
        {
            get
            {
                return unVotednumberNumIn;
            }
            set
            {
                unVotednumberNumIn = value;
                OnPropertyChanged("UnVotednumberNumIn");
            }
        }

        bool isdisplayunvotednumber_in = false;
        public bool IsDisplayunvotednumber_In
        {
            get
            {
                return isdisplayunvotednumber_in;
            }
            set
            {
                isdisplayunvotednumber_in = value;
                OnPropertyChanged("IsDisplayunvotednumber_In");
            }
        }
        /// <summary>
        /// Receives sm.Unvotednumberstring_In, the same text the constructor writes into the
        /// weitoupiao field.
        /// </summary>
        string unvotednumberstring_in = string.Empty;
        public string Unvotednumberstring_In
        {
            get
            {
                return unvotednumberstring_in;
            }
            set
            {
                unvotednumberstring_in = value;
                OnPropertyChanged("Unvotednumberstring_In");
            }
        }
        /// <summary>
        /// Taken from fonts[3] in the constructor.
        /// </summary>
        int unvotednumberstring_in_fontsize = 18;
        public int unvotednumberstring_in_FontSize
        {
            get
            {
                return unvotednumberstring_in_fontsize;
            }
            set
            {
                unvotednumberstring_in_fontsize = value;
                OnPropertyChanged("unvotednumberstring_in_FontSize");
            }
        }

        string unvotednumberstring_in_foreground;
        public string unvotednumberstring_in_Foreground
        {
            get
            {
                return unvotednumberstring_in_foreground;
            }
            set
            {
                unvotednumberstring_in_foreground = value;
                OnPropertyChanged("unvotednumberstring_in_Foreground");
            }
        }

        System.Windows.FontWeight unvotednumberstring_in_fontweight = System.Windows.FontWeights.Normal;
        public System.Windows.FontWeight unvotednumberstring_in_FontWeight
        {
            get
            {
                return unvotednumberstring_in_fontweight;
            }
            set
            {
                unvotednumberstring_in_fontweight = value;
                OnPropertyChanged("unvotednumberstring_in_FontWeight");
            }
        }

        System.Windows.Media.FontFamily unvotednumberstring_in_fontfamily;
        public System.Windows.Media.FontFamily unvotednumberstring_in_FontFamily
        {
            get
            {
                return unvotednumberstring_in_fontfamily;
            }
            set
            {
                unvotednumberstring_in_fontfamily = value;
                OnPropertyChanged("unvotednumberstring_in_FontFamily");
            }
        }
        /// <summary>
        /// Set from sm.IsDisplaythecountdown_In.Value. Its styling comes from fonts[11], the
        /// highest index the constructor reads.
        /// </summary>
        bool isdisplaythecountdown_in = false;
        public bool IsDisplaythecountdown_In
        {
            get
            {
                return isdisplaythecountdown_in;
            }
            set
            {
                isdisplaythecountdown_in = value;
                OnPropertyChanged("IsDisplaythecountdown_In");
            }
        }
        /// <summary>
        /// daojishi_Text starts empty and the constructor does not assign it, so it stays empty
        /// until outside code sets it, while its daojishi_In_ styling is already in place.
        /// </summary>
        string daojishi_text = string.Empty;
        public string daojishi_Text
        {
            get
            {
                return daojishi_text;
            }
            set
            {
                daojishi_text = value;
                OnPropertyChanged("daojishi_Text");
            }
        }
        /// <summary>
        /// Filled from fonts[11]._FontSize. A font array of eleven or fewer entries fails before
        /// this line is reached, at fonts[10].
        /// </summary>
        int daojishi_in_fontsize = 18;
        public int daojishi_In_FontSize
        {
            get
            {
                return daojishi_in_fontsize;
            }
            set
            {
                daojishi_in_fontsize = value;
                OnPropertyChanged("daojishi_In_FontSize");
            }
        }

        string daojishi_in_foreground;
        public string daojishi_In_Foreground
        {
            get
            {
                return daojishi_in_foreground;
            }
            set
            {
                daojishi_in_foreground = value;
                OnPropertyChanged("daojishi_In_Foreground");
            }
        }

        System.Windows.FontWeight daojishi_in_fontweight = System.Windows.FontWeights.Normal;
        public System.Windows.FontWeight daojishi_In_FontWeight
        {
            get
            {
                return daojishi_in_fontweight;
            }
            set
            {
                daojishi_in_fontweight = value;
                OnPropertyChanged("daojishi_In_FontWeight");
            }
        }

        System.Windows.Media.FontFamily daojishi_in_fontfamily;
        public System.Windows.Media.FontFamily daojishi_In_FontFamily
        {
            get
            {
                return daojishi_in_fontfamily;
            }
            set
            {
                daojishi_in_fontfamily = value;
                OnPropertyChanged("daojishi_In_FontFamily");
            }
        }

        /// <summary>
        /// The _End title and text groups mirror the _In ones, each with its own flag, text and
        /// styling, here from fonts[4] and fonts[5].
        /// </summary>
        bool isdisplaytitle_end = false;
        public bool IsDisplayTitle_End
        {
            get
            {
                return isdisplaytitle_end;
            }
            set
            {
                isdisplaytitle_end = value;
                OnPropertyChanged("IsDisplayTitle_End");
            }
        }

        /// <summary>
        /// Holds sm.TitleString_End and starts as string.Empty.
        /// </summary>
        string titlestring_end = string.Empty;
        public string TitleString_End
        {
            get
            {
                return titlestring_end;
            }
            set
            {
                titlestring_end = value;
                OnPropertyChanged("TitleString_End");
            }
        }
        /// <summary>
        /// Overwritten in the constructor with fonts[4]._FontSize.
        /// </summary>
        int biaoti_end_fontsize = 18;
        public int biaoti_end_FontSize
        {
            get
            {
                return biaoti_end_fontsize;
            }
            set
            {
                biaoti_end_fontsize = value;
                OnPropertyChanged("biaoti_end_FontSize");
            }
        }

        string biaoti_end_foreground;
        public string biaoti_end_Foreground
        {
            get
            {
                return biaoti_end_foreground;
            }
            set
            {
                biaoti_end_foreground = value;
                OnPropertyChanged("biaoti_end_Foreground");
            }
        }

        System.Windows.FontWeight biaoti_end_fontweight = System.Windows.FontWeights.Normal;
        public System.Windows.FontWeight biaoti_end_FontWeight
        {
            get
            {
                return biaoti_end_fontweight;
            }
            set
            {
                biaoti_end_fontweight = value;
                OnPropertyChanged("biaoti_end_FontWeight");
            }
        }

        System.Windows.Media.FontFamily biaoti_end_fontfamily;
        public System.Windows.Media.FontFamily biaoti_end_FontFamily
        {
            get
            {
                return biaoti_end_fontfamily;
            }
            set
            {
                biaoti_end_fontfamily = value;
                OnPropertyChanged("biaoti_end_FontFamily");
            }
        }

        /// <summary>
        /// Set from sm.IsDisplayText_End.Value.
        /// </summary>
        bool isdisplaytext_end = false;
        public bool IsDisplayText_End
        {
            get
            {
                return isdisplaytext_end;
            }
            set
            {
                isdisplaytext_end = value;
                OnPropertyChanged("IsDisplayText_End");
            }
        }

        /// <summary>
        /// Unlike TextInstead_In, this text has a style group named after it, textinstead_end_,
        /// filled from fonts[5].
        /// </summary>
        string textinstead_end = string.Empty;
        public string TextInstead_End
        {
            get
            {
                return textinstead_end;
            }
            set
            {
                textinstead_end = value;
                OnPropertyChanged("TextInstead_End");
            }
        }
        int textinstead_end_fontsize = 18;
        public int textinstead_end_FontSize
        {
            get
            {
                return textinstead_end_fontsize;
            }
            set
            {
                textinstead_end_fontsize = value;
                OnPropertyChanged("textinstead_end_FontSize");
            }
        }

        string textinstead_end_foreground;
        public string textinstead_end_Foreground
        {
            get
            {
                return textinstead_end_foreground;
            }
            set
            {
                textinstead_end_foreground = value;
                OnPropertyChanged("textinstead_end_Foreground");
            }
        }

        System.Windows.FontWeight textinstead_end_fontweight = System.Windows.FontWeights.Normal;
        public System.Windows.FontWeight textinstead_end_FontWeight
        {
            get
            {
                return textinstead_end_fontweight;
            }
            set
            {
                textinstead_end_fontweight = value;
                OnPropertyChanged("textinstead_end_FontWeight");
            }
        }

        System.Windows.Media.FontFamily textinstead_end_fontfamily;
        public System.Windows.Media.FontFamily textinstead_end_FontFamily
        {
            get
            {
                return textinstead_end_fontfamily;
            }
            set
            {
                textinstead_end_fontfamily = value;
                OnPropertyChanged("textinstead_end_FontFamily");
            }
        }

        /// <summary>
        /// IsDisplayScores governs ScoresString and is a different flag from IsDisplayscore above.
        /// </summary>
        bool isdisplayscores = false;
        public bool IsDisplayScores
        {
            get
            {
                return isdisplayscores;
            }
            set
            {
                isdisplayscores = value;
                OnPropertyChanged("IsDisplayScores");
            }
        }
        /// <summary>
        /// Receives sm.ScoresString, the same source as the public pingfenjieguo field.
        /// </summary>
        string scoresstring = string.Empty;
        public string ScoresString
        {
            get
            {
                return scoresstring;
            }
            set
            {
                scoresstring = value;
                OnPropertyChanged("ScoresString");
            }
        }
        /// <summary>
        /// From fonts[6] in the constructor.
        /// </summary>
        int scoresstring_fontsize = 18;
        public int scoresstring_FontSize
        {
            get
            {
                return scoresstring_fontsize;
            }
            set
            {
                scoresstring_fontsize = value;
                OnPropertyChanged("scoresstring_FontSize");
            }
        }

        string scoresstring_foreground;
        public string scoresstring_Foreground
        {
            get
            {
                return scoresstring_foreground;
            }
            set
            {
                scoresstring_foreground = value;
                OnPropertyChanged("scoresstring_Foreground");
            }
        }

        System.Windows.FontWeight scoresstring_fontweight = System.Windows.FontWeights.Normal;
        public System.Windows.FontWeight scoresstring_FontWeight
        {
            get
            {
                return scoresstring_fontweight;
            }
            set
            {
                scoresstring_fontweight = value;
                OnPropertyChanged("scoresstring_FontWeight");
            }
        }

        System.Windows.Media.FontFamily scoresstring_fontfamily;
        public System.Windows.Media.FontFamily scoresstring_FontFamily
        {
            get
            {
                return scoresstring_fontfamily;
            }
            set
            {
                scoresstring_fontfamily = value;
                OnPropertyChanged("scoresstring_FontFamily");
            }
        }
        /// <summary>
        /// IsDisplayGrossScore, IsDisplayAverageScore and IsDisplayHeadcount get their flags and
        /// styling from the constructor. Their text properties GrossScore, AverageScore and
        /// Headcount start empty and are not set there.
        /// </summary>
        bool isdisplaygrossscore = false;
        public bool IsDisplayGrossScore
        {
            get
            {
                return isdisplaygrossscore;
            }
            set
            {
                isdisplaygrossscore = value;
                OnPropertyChanged("IsDisplayGrossScore");
            }
        }
        /// <summary>
        /// Empty until assigned from outside this class.
        /// </summary>
        string grossscore = string.Empty;
        public string GrossScore
        {
            get
            {
                return grossscore;
            }
            set
            {
                grossscore = value;
                OnPropertyChanged("GrossScore");
            }
        }
        /// <summary>
        /// Overwritten with fonts[7]._FontSize.
        /// </summary>
        int grossscore_fontsize = 18;
        public int grossscore_FontSize
        {
            get
            {
                return grossscore_fontsize;
            }
            set
            {
                grossscore_fontsize = value;
                OnPropertyChanged("grossscore_FontSize");
            }
        }

        string grossscore_foreground;
        public string grossscore_Foreground
        {
            get
            {
                return grossscore_foreground;
            }
            set
            {
                grossscore_foreground = value;
                OnPropertyChanged("grossscore_Foreground");
            }
        }

        System.Windows.FontWeight grossscore_fontweight = System.Windows.FontWeights.Normal;
        public System.Windows.FontWeight grossscore_FontWeight
        {
            get
            {
                return grossscore_fontweight;
            }
            set
            {
                grossscore_fontweight = value;
                OnPropertyChanged("grossscore_FontWeight");
            }
        }

        System.Windows.Media.FontFamily grossscore_fontfamily;
        public System.Windows.Media.FontFamily grossscore_FontFamily
        {
            get
            {
                return grossscore_fontfamily;
            }
            set
            {
                grossscore_fontfamily = value;
                OnPropertyChanged("grossscore_FontFamily");
            }
        }

        bool isdisplayaveragescore = false;
        public bool IsDisplayAverageScore
        {
            get
            {
                return isdisplayaveragescore;
            }
            set
            {
                isdisplayaveragescore = value;
                OnPropertyChanged("IsDisplayAverageScore");
            }
        }

        /// <summary>
        /// AverageScore starts as string.Empty, and the constructor leaves it that way.
        /// </summary>
        string averagescore = string.Empty;
        public string AverageScore
        {
            get
            {
                return averagescore;
            }
            set
            {
                averagescore = value;
                OnPropertyChanged("AverageScore");
            }
        }
        /// <summary>
        /// Filled from fonts[8].
        /// </summary>
        int averagescore_fontsize = 18;
        public int averagescore_FontSize
        {
            get
            {
                return averagescore_fontsize;
            }
            set
            {
                averagescore_fontsize = value;
                OnPropertyChanged("averagescore_FontSize");
            }
        }

        string averagescore_foreground;
        public string averagescore_Foreground
        {
            get
            {
                return averagescore_foreground;
            }
            set
            {
                averagescore_foreground = value;
                OnPropertyChanged("averagescore_Foreground");
            }
        }

        System.Windows.FontWeight averagescore_fontweight = System.Windows.FontWeights.Normal;
        public System.Windows.FontWeight averagescore_FontWeight
        {
            get
            {
                return averagescore_fontweight;
            }
            set
            {
                averagescore_fontweight = value;
                OnPropertyChanged("averagescore_FontWeight");
            }
        }

        System.Windows.Media.FontFamily averagescore_fontfamily;
        public System.Windows.Media.FontFamily averagescore_FontFamily
        {
            get
            {
                return averagescore_fontfamily;
            }
            set
            {
                averagescore_fontfamily = value;
                OnPropertyChanged("averagescore_FontFamily");
            }
        }

        bool isdisplayheadcount = false;
        public bool IsDisplayHeadcount
        {
            get
            {
                return isdisplayheadcount;
            }
            set
            {
                isdisplayheadcount = value;
                OnPropertyChanged("IsDisplayHeadcount");
            }
        }
        /// <summary>
        /// Headcount starts empty, and the constructor does not assign it.
        /// </summary>
        string headcount = string.Empty;
        public string Headcount
        {
            get
            {
                return headcount;
            }
            set
            {
                headcount = value;
                OnPropertyChanged("Headcount");
            }
        }
        /// <summary>
        /// Filled from fonts[9], the last index in the 0 to 9 run used by the text groups.
        /// </summary>
        int headcount_fontsize = 18;
        public int headcount_FontSize
        {
            get
            {
                return headcount_fontsize;
            }
            set
            {
                headcount_fontsize = value;
                OnPropertyChanged("headcount_FontSize");
            }
        }

        string headcount_foreground;
        public string headcount_Foreground
        {
            get
            {
                return headcount_foreground;
            }
            set
            {
                headcount_foreground = value;
                OnPropertyChanged("headcount_Foreground");
            }
        }

        System.Windows.FontWeight headcount_fontweight = System.Windows.FontWeights.Normal;
        public System.Windows.FontWeight headcount_FontWeight
        {
            get
            {
                return headcount_fontweight;
            }
            set
            {
                headcount_fontweight = value;
                OnPropertyChanged("headcount_FontWeight");
            }
        }

        System.Windows.Media.FontFamily headcount_fontfamily;
        public System.Windows.Media.FontFamily headcount_FontFamily
        {
            get
            {
                return headcount_fontfamily;
            }
            set
            {
                headcount_fontfamily = value;
                OnPropertyChanged("headcount_FontFamily");
            }
        }

        /// <summary>
        /// Copies display settings from sm and styling from fonts into the properties above, in one
        /// pass. fonts needs at least 12 entries, because indices 0 to 11 are read. A shorter array
        /// throws IndexOutOfRangeException partway through, and no object is returned. Index to
        /// group: 0 biaoti_, 1 zhengwen_, 2 votednumberstring_in_, 3 unvotednumberstring_in_, 4
        /// biaoti_end_, 5 textinstead_end_, 6 scoresstring_, 7 grossscore_, 8 averagescore_, 9
        /// headcount_, 10 fenshushezhi_, 11 daojishi_In_. A null sm throws NullReferenceException
        /// on this first line.
        /// </summary>
        public ScoreScreenViewModel(ScoreViewPageViewModel sm, UserFontViewModel[] fonts)
        {
            // The alignment is copied as a number, with no check against any range.
            Alignment_In = sm.Alignment.Value;

            // The ScoreSet values are converted here and again when Fenshushezhi is built, both
            // from the same sm, so the two forms match at construction.
            ScoreSet_1 = sm.ScoreSet_1.ToString();
            ScoreSet_2 = sm.ScoreSet_2.ToString();
            ScoreSet_3 = sm.ScoreSet_3.ToString();
            ScoreSet_4 = sm.ScoreSet_4.ToString();
            ScoreSet_5 = sm.ScoreSet_5.ToString();
            // These three writes go to the public fields, not the properties. No handler can exist
            // yet, so skipping the event has no visible effect here.
            yitoupiaoDT = sm.Votednumberstring_In;
            weitoupiao = sm.Unvotednumberstring_In; 
            pingfenjieguo = sm.ScoresString;
            IsDisplayTitle_In = sm.IsDisplayTitle_In.Value;
            TitleString_In = sm.TitleString_In;
            // fonts[0] supplies the biaoti_ group. Each group reads _FontSize, FontColor,
            // _FontStyle and _FontFamily from a single entry. A null fonts array first throws
            // here.
            biaoti_FontSize = fonts[0]._FontSize;
            biaoti_Foreground = fonts[0].FontColor;
            // A _FontStyle of 0 gives Normal, and any other value gives Bold. So 1, 2 or -1 all
            // map to Bold, and no other weight can come from this mapping.
            biaoti_FontWeight = fonts[0]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            // A new FontFamily is built from the family name string. Passing a null name makes the
            // WPF FontFamily constructor throw ArgumentNullException, which would abort
            // construction.
            biaoti_FontFamily = new System.Windows.Media.FontFamily(fonts[0]._FontFamily);
            IsDisplayText_In = sm.IsDisplayText_In.Value;
            TextInstead_In =  sm.TextInstead_In;
            zhengwen_FontSize = fonts[1]._FontSize;
            zhengwen_Foreground = fonts[1].FontColor;
            zhengwen_FontWeight = fonts[1]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            zhengwen_FontFamily = new System.Windows.Media.FontFamily(fonts[1]._FontFamily);
            IsDisplayscore = sm.IsDisplayscore.Value;
            // Builds five lines, each labelled with its position and ended by CR LF, the last line
            // included. With ScoreSet_1 to ScoreSet_5 equal to 10, 8, 6, 4 and 2, the result is
            // 1:10, 2:8, 3:6, 4:4 and 5:2 on separate lines, followed by a trailing line break.
            Fenshushezhi = "1:" + sm.ScoreSet_1.ToString() + "\r\n2:" + sm.ScoreSet_2.ToString() +
                 "\r\n3:" + sm.ScoreSet_3.ToString() + "\r\n4:" + sm.ScoreSet_4.ToString()+
                 "\r\n5:" + sm.ScoreSet_5.ToString()+"\r\n";
            // The fenshushezhi_ group takes fonts[10], outside the 0 to 9 run used by the text
            // groups. Any change to the font array layout must keep this index in step.
            fenshushezhi_FontSize = fonts[10]._FontSize;
            fenshushezhi_Foreground = fonts[10].FontColor;
            fenshushezhi_FontWeight = fonts[10]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            fenshushezhi_FontFamily = new System.Windows.Media.FontFamily(fonts[10]._FontFamily);
            // The flag, text and styling for this group are set together. fonts[2] follows the
            // fonts[10] read just above.
            IsDisplayvotednumber_In = sm.IsDisplayvotednumber_In.Value;
            Votednumberstring_In = sm.Votednumberstring_In;
            votednumberstring_in_FontSize = fonts[2]._FontSize;
            votednumberstring_in_Foreground = fonts[2].FontColor;
            votednumberstring_in_FontWeight = fonts[2]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            votednumberstring_in_FontFamily = new System.Windows.Media.FontFamily(fonts[2]._FontFamily);
            // Mirrors the previous group, using fonts[3].
            IsDisplayunvotednumber_In = sm.IsDisplayunvotednumber_In.Value;
            Unvotednumberstring_In = sm.Unvotednumberstring_In;
            unvotednumberstring_in_FontSize = fonts[3]._FontSize;
            unvotednumberstring_in_Foreground = fonts[3].FontColor;
            unvotednumberstring_in_FontWeight = fonts[3]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            unvotednumberstring_in_FontFamily = new System.Windows.Media.FontFamily(fonts[3]._FontFamily);
            // Only the flag and the styling are set for this group. daojishi_Text is not assigned
            // and stays empty.
            IsDisplaythecountdown_In = sm.IsDisplaythecountdown_In.Value;
            daojishi_In_FontSize = fonts[11]._FontSize;
            daojishi_In_Foreground = fonts[11].FontColor;
            daojishi_In_FontWeight = fonts[11]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            daojishi_In_FontFamily = new System.Windows.Media.FontFamily(fonts[11]._FontFamily);
            // The _End title group reads fonts[4].
            IsDisplayTitle_End = sm.IsDisplayTitle_End.Value;
            TitleString_End = sm.TitleString_End;
            biaoti_end_FontSize = fonts[4]._FontSize;
            biaoti_end_Foreground = fonts[4].FontColor;
            biaoti_end_FontWeight = fonts[4]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            biaoti_end_FontFamily = new System.Windows.Media.FontFamily(fonts[4]._FontFamily);
            // The _End text group reads fonts[5] for its own textinstead_end_ properties.
            IsDisplayText_End = sm.IsDisplayText_End.Value;
            TextInstead_End = sm.TextInstead_End;
            textinstead_end_FontSize = fonts[5]._FontSize;
            textinstead_end_Foreground = fonts[5].FontColor;
            textinstead_end_FontWeight = fonts[5]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            textinstead_end_FontFamily = new System.Windows.Media.FontFamily(fonts[5]._FontFamily);

            // The scoresstring_ group reads fonts[6]. ScoresString gets the same sm value as the
            // pingfenjieguo field written earlier.
            IsDisplayScores = sm.IsDisplayScores.Value;
            ScoresString = sm.ScoresString;
            scoresstring_FontSize = fonts[6]._FontSize;
            scoresstring_Foreground = fonts[6].FontColor;
            scoresstring_FontWeight = fonts[6]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            scoresstring_FontFamily = new System.Windows.Media.FontFamily(fonts[6]._FontFamily);

            // Only the flag and styling are set. GrossScore is not assigned, so it keeps its empty
            // starting value.
            IsDisplayGrossScore = sm.IsDisplayGrossScore.Value;
            grossscore_FontSize = fonts[7]._FontSize;
            grossscore_Foreground = fonts[7].FontColor;
            grossscore_FontWeight = fonts[7]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            grossscore_FontFamily = new System.Windows.Media.FontFamily(fonts[7]._FontFamily);

            // Same pattern with fonts[8]. AverageScore is left empty.
            IsDisplayAverageScore = sm.IsDisplayAverageScore.Value;
            averagescore_FontSize = fonts[8]._FontSize;
            averagescore_Foreground = fonts[8].FontColor;
            averagescore_FontWeight = fonts[8]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            averagescore_FontFamily = new System.Windows.Media.FontFamily(fonts[8]._FontFamily);

            // The last group, from fonts[9]. Headcount is left empty, so a view that shows it with
            // the flag on displays no text until something outside this class assigns it.
            IsDisplayHeadcount = sm.IsDisplayHeadcount.Value;
            headcount_FontSize = fonts[9]._FontSize;
            headcount_Foreground = fonts[9].FontColor;
            headcount_FontWeight = fonts[9]._FontStyle == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            headcount_FontFamily = new System.Windows.Media.FontFamily(fonts[9]._FontFamily);
        }
    }
}

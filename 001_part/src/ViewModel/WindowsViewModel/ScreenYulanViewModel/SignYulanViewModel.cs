/*
 * Holds everything a sign-in preview screen binds to: the wording, whether each element is shown,
 * and the font settings for each element. The data comes from a SignSetModel and an array of
 * UserFontViewModel font slots. The parameterised constructor reads both once and fills every
 * group. Each group is a show flag, a text and four font properties (size, colour string, weight,
 * family), and there are two parallel sets of these, suffixed _In and _End. The should-be
 * headcount is appended to both should-be texts, or those rows are hidden when the count is zero.
 * Every property setter raises PropertyChanged with its own name so bound views refresh.
 */
using SQLHelper.UserControlViewModel;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using SQLHelper.DataClass.SignSetModel;

namespace 数字表决系统.ViewModel.WindowsViewModel.ScreenYulanViewModel
{
    /// <summary>
    /// Implements INotifyPropertyChanged by hand. Each property stores into a private or public
    /// backing field and then calls OnPropertyChanged. No setter compares old and new values, so
    /// assigning the same value still raises the event.
    /// </summary>
    public class SignYulanViewModel: INotifyPropertyChanged
    {
        /// <summary>
        /// 签到背景
        /// </summary>
        private Brush background = null;
        /// <summary>
        /// This backing field is public. Code that writes it directly, as the constructor does,
        /// changes the value without raising PropertyChanged, so a bound view keeps showing the old
        /// text until the YingdaoDT property itself is set.
        /// </summary>
        public String yingdaoDT = String.Empty;
        /// <summary>
        /// Starts as sm.NumberShouldBStringe_In, the raw label with no headcount added.
        /// NumberShouldBeStringe_In gets the count appended, so the two differ whenever
        /// sm.NumberShouldBe is not zero.
        /// </summary>
        public String YingdaoDT
        {
            get { return yingdaoDT; }
            set { yingdaoDT = value; OnPropertyChanged("YingdaoDT"); }
        }
        public String yidaoDT = String.Empty;
        public String YidaoDT
        {
            get { return yidaoDT; }
            set { yidaoDT = value; OnPropertyChanged("YidaoDT"); }
        }
        public String weidaoDT = String.Empty;
        public String WeidaoDT
        {
            get { return weidaoDT; }
            set { weidaoDT = value; OnPropertyChanged("WeidaoDT"); }
        }
        /// <summary>
        /// Filled from sm.ListString in the constructor. Like the other public fields here, it
        /// raises no notification when written directly.
        /// </summary>
        public String renyuanMD = String.Empty;
        public String RenyuanMD
        {
            get { return renyuanMD; }
            set { renyuanMD = value; OnPropertyChanged("RenyuanMD"); }
        }
        /// <summary>
        /// The _End fields repeat the three count labels of the _In group. They take their values
        /// from the matching _End members of SignSetModel, again as the raw labels without the
        /// appended count.
        /// </summary>
        public String yingdaoDT_End = String.Empty;
        public String YingdaoDT_End
        {
            get { return yingdaoDT_End; }
            set { yingdaoDT_End = value; OnPropertyChanged("YingdaoDT_End"); }
        }
        public String yidaoDT_End = String.Empty;
        public String YidaoDT_End
        {
            get { return yidaoDT_End; }
            set { yidaoDT_End = value; OnPropertyChanged("YidaoDT_End"); }
        }
        public String weidaoDT_End = String.Empty;
        public String WeidaoDT_End
        {
            get { return weidaoDT_End; }
            set { weidaoDT_End = value; OnPropertyChanged("WeidaoDT_End"); }
        }
        /// <summary>
        /// Preconditions: sm must be non-null, every nullable member read through .Value must have
        /// a value, and fonts must hold at least 14 entries, because indices 0 to 13 are all read.
        /// If sm is null a NullReferenceException is thrown; a missing .Value throws
        /// InvalidOperationException; a shorter array throws IndexOutOfRangeException. Any of these
        /// stops construction part way.
        /// </summary>
        public SignYulanViewModel(SignSetModel sm, UserFontViewModel[] fonts)
        {
            // Stored in the auto-property Tongguolv. It is also concatenated into Tongguolvwb
            // further down, so both carry the same number.
            Tongguolv = sm.Tongguolv;
            // .Value on a nullable without a value throws, so a SignSetModel whose alignment was
            // never set cannot be previewed through this constructor.
            Alignment_In = sm.Alignment_In.Value;
            // These assignments go to the public backing fields, not the properties, so no
            // PropertyChanged fires here. That causes no loss, since nothing can have subscribed
            // to an object still being constructed.
            yingdaoDT = sm.NumberShouldBStringe_In;
            yidaoDT = sm.ArrivedNumberString_In;
            weidaoDT = sm.NoArrivedNumber_In;
            renyuanMD = sm.ListString;
            yingdaoDT_End = sm.NumberShouldBeString_End;
            yidaoDT_End = sm.ArrivedNumberString_End;
            weidaoDT_End = sm.NoArrivedNumberString_End;

            IsDisplayTitle_In = sm.IsDisplayTitle_In.Value;
            TitleString_In = sm.TitleString_In;
            // Font slot 0 styles the _In title. The slot mapping used by this constructor is: 0
            // title, 12 body text, 1 should-be, 2 arrived, 3 not arrived, 4 countdown, 5 name
            // list, 6 end title, 13 end body, 7 end should-be, 8 end arrived, 9 end not arrived,
            // 10 pass rate, 11 pass result. Changing the font array order means changing these
            // indices together.
            biaoti_FontSize = fonts[0]._FontSize;
            biaoti_Foreground = fonts[0].FontColor;
            // The weight rule is the same in every group: _FontStyle equal to 0 gives
            // FontWeights.Normal, and any other value, including negative or large numbers, gives
            // FontWeights.Bold. No italic or other weights are produced.
            biaoti_FontWeight =( fonts[0]._FontStyle==0?FontWeights.Normal:FontWeights.Bold);
            // A new FontFamily is built from the family name string in the slot, so each group
            // gets its own instance even when two slots name the same font.
            biaoti_FontFamily = new FontFamily(fonts[0]._FontFamily);

            IsDisplayText_In = sm.IsDisplayText_In.Value;
            TextInstead_In = sm.TextInstead_In ;
            // The body text uses slot 12, not the next free index, so slots 12 and 13 belong to
            // the two body texts and sit after the pass-result slot 11.
            zhengwen_FontSize = fonts[12]._FontSize;
            zhengwen_Foreground = fonts[12].FontColor;
            zhengwen_FontWeight =(fonts[12]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold);
            zhengwen_FontFamily = new FontFamily(fonts[12]._FontFamily);

            // Copied as a plain boolean through .Value. This constructor does not use it any
            // further; it is only exposed for binding.
            VenuelayoutModel = sm.VenuelayoutModel.Value;

            // The flag from sm is only a starting point: the headcount check just below can force
            // it to false.
            IsDisplayNumberShouldBe_In = sm.IsDisplayNumberShouldBe_In.Value;
            NumberShouldBeStringe_In = sm.NumberShouldBStringe_In;
            // A headcount of zero hides the should-be row even when sm asked to show it, and it
            // leaves the label without a number. For example, with NumberShouldBe 0 and
            // IsDisplayNumberShouldBe_In true, the row ends up hidden.
            if (sm.NumberShouldBe == 0)
            {
                IsDisplayNumberShouldBe_In = false;
            }
            else
            {
                // The count is joined with a single space and followed by 人. For example, label
                // "Label" with NumberShouldBe 50 becomes "Label 50人". The _End version further
                // down uses ": " instead of a space.
                NumberShouldBeStringe_In += " " + sm.NumberShouldBe + "人";
            }
           
            // Slot 1 styles the in-progress should-be text whose content was built just above.
            NumberShouldBeStringe_In_FontSize = fonts[1]._FontSize;
            NumberShouldBeStringe_In_Foreground = fonts[1].FontColor;
            NumberShouldBeStringe_In_FontWeight = (fonts[1]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold);
            NumberShouldBeStringe_In_FontFamily = new FontFamily(fonts[1]._FontFamily);
            
            IsDisplayArrivedNumber_In = sm.IsDisplayArrivedNumber_In.Value;
            // Unlike the should-be text, the arrived text is copied unchanged; no count is
            // appended in this constructor. Any number must come from the label itself or from a
            // later setter call.
            ArrivedNumberString_In = sm.ArrivedNumberString_In;
            ArrivedNumberString_In_FontSize = fonts[2]._FontSize;
            ArrivedNumberString_In_Foreground = fonts[2].FontColor;
            ArrivedNumberString_In_FontWeight = (fonts[2]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold);
            ArrivedNumberString_In_FontFamily = new FontFamily(fonts[2]._FontFamily);
            
            IsDisplayNoArrivedNumber_In = sm.IsDisplayNoArrivedNumber_In.Value;
            // Copied unchanged as well. The not-arrived label is shown as configured, with no
            // count added here.
            NoArrivedNumber_In = sm.NoArrivedNumber_In;
            NoArrivedNumber_In_FontSize = fonts[3]._FontSize;
            NoArrivedNumber_In_Foreground = fonts[3].FontColor;
            NoArrivedNumber_In_FontWeight = (fonts[3]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold);
            NoArrivedNumber_In_FontFamily = new FontFamily(fonts[3]._FontFamily);

            // Only the flag and the font come from the inputs. daojishi_Text is not filled by the
            // constructor and keeps its empty initial value until a caller sets it.
            IsDisplaythecountdown_In = sm.IsDisplaythecountdown_In.Value;
            daojishi_In_FontSize = fonts[4]._FontSize;
            daojishi_In_Foreground = fonts[4].FontColor;
            daojishi_In_FontWeight = (fonts[4]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold);
            daojishi_In_FontFamily = new FontFamily(fonts[4]._FontFamily);

            // Only the visibility flag and the slot 5 font are set for the name list. The list
            // content itself was stored earlier in the renyuanMD field from sm.ListString.
            IsDisplaylistString = sm.IsDisplaylistString.Value;
            name_FontSize = fonts[5]._FontSize;
            name_Foreground = fonts[5].FontColor;
            name_FontWeight = (fonts[5]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold);
            name_FontFamily = new FontFamily(fonts[5]._FontFamily);

            IsDisplayTitle_End = sm.IsDisplayTitle_End.Value;
            // The _End title mirrors the _In title block but reads slot 6 instead of slot 0, so
            // the two titles can be styled separately.
            TitleString_End = sm.TitleString_End;
            biaoti_end_FontSize = fonts[6]._FontSize;
            biaoti_end_Foreground = fonts[6].FontColor;
            biaoti_end_FontWeight = (fonts[6]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold);
            biaoti_end_FontFamily = new FontFamily(fonts[6]._FontFamily);

            IsDisplayText_End = sm.IsDisplayText_End.Value;
            TextInstead_End = sm.TextInstead_End;
            // Slot 13 styles the end body text, paired with slot 12 for the in-progress body.
            textinstead_end_FontSize = fonts[13]._FontSize;
            textinstead_end_Foreground = fonts[13].FontColor;
            textinstead_end_FontWeight = (fonts[13]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold);
            textinstead_end_FontFamily = new FontFamily(fonts[13]._FontFamily);

            // Starting flag for the end should-be row. As in the _In group, a zero headcount
            // overrides it below.
            IsDisplayNumberShouldBe_End = sm.IsDisplayNumberShouldBe_End.Value;
            NumberShouldBeString_End = sm.NumberShouldBeString_End;
            // Same zero-headcount rule as the _In group, evaluated against the same
            // sm.NumberShouldBe. For any one model, the two should-be rows are either both forced
            // hidden or both get a count appended.
            if (sm.NumberShouldBe == 0)
            {
                IsDisplayNumberShouldBe_End = false;
            }
            else
            {
                // Here the separator is a colon and a space. For example, "Label" with
                // NumberShouldBe 50 becomes "Label: 50人", whereas the _In text would read "Label
                // 50人".
                NumberShouldBeString_End += ": "+ sm.NumberShouldBe + "人" ;
            }

            yingdao_end_FontSize = fonts[7]._FontSize;
            yingdao_end_Foreground = fonts[7].FontColor;
            yingdao_end_FontWeight = (fonts[7]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold);
            yingdao_end_FontFamily = new FontFamily(fonts[7]._FontFamily);

            IsDisplayArrivedNumber_End = sm.IsDisplayArrivedNumber_End.Value;
            // Copied unchanged into the property; no count is appended to the end arrived text.
            ArrivedNumberString_End = sm.ArrivedNumberString_End;
            yidao_end_FontSize = fonts[8]._FontSize;
            yidao_end_Foreground = fonts[8].FontColor;
            yidao_end_FontWeight = (fonts[8]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold);
            yidao_end_FontFamily = new FontFamily(fonts[8]._FontFamily);

            IsDisplayNoArrivedNumber_End = sm.IsDisplayNoArrivedNumber_End.Value;
            // The end not-arrived text is copied as configured, using the slot 9 font below.
            NoArrivedNumberString_End = sm.NoArrivedNumberString_End;
            weidao_end_FontSize = fonts[9]._FontSize;
            weidao_end_Foreground = fonts[9].FontColor;
            weidao_end_FontWeight = (fonts[9]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold);
            weidao_end_FontFamily = new FontFamily(fonts[9]._FontFamily);

            //通过线
            IsDisplayqianguolv = sm.Tongguolvsz && sm.Xianshitongguolv;
            // The flag set just above needs both sm.Tongguolvsz and sm.Xianshitongguolv to be
            // true. The text is the configured label, a space, the rate and a percent sign. For
            // example, label "Rate" with Tongguolv 60 gives "Rate 60%".
            Tongguolvwb = sm.Tongguolvdtwb + " " + sm.Tongguolv+"%";
            Tongguolv_fontsize = fonts[10]._FontSize;
            Tongguolv_foreground = fonts[10].FontColor;
            Tongguolv_fontweight = (fonts[10]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold);
            // This line writes the backing field rather than the property, so it raises no
            // notification, which makes no difference during construction.
            tongguolv_fontfamily = new FontFamily(fonts[10]._FontFamily);

            //通过结果
            IsDisplayqianguojieguo = sm.Tongguolvsz ;
            // buhefa and hefa keep the two configured result texts, from sm.Butongguo and
            // sm.Tongguowenben, in plain auto-properties that raise no notifications.
            buhefa = sm.Butongguo ;
            hefa = sm.Tongguowenben;
            // The displayed result text starts as the pass text (hefa). Switching to the other
            // wording means setting Tongguojieguowb to buhefa, which raises the notification.
            Tongguojieguowb = hefa;
            
            // Slot 11 styles the pass-result text, whose visibility depends only on sm.Tongguolvsz
            // and not on Xianshitongguolv.
            Tongguojieguo_fontsize = fonts[11]._FontSize;
            Tongguojieguo_foreground = fonts[11].FontColor;
            Tongguojieguo_fontweight = (fonts[11]._FontStyle == 0 ? FontWeights.Normal : FontWeights.Bold);
            Tongguojieguo_fontfamily = new FontFamily(fonts[11]._FontFamily);
        }
        /// <summary>
        /// Leaves every member at its field initializer: strings empty, flags false, font sizes 18,
        /// weights Normal, and colours and font families null. A view bound to such an instance
        /// gets null families and colours until they are assigned.
        /// </summary>
        public SignYulanViewModel()
        {
        }
        public void Updata()
        {

        }

        /// <summary>
        /// The event raised by every property setter. A view binding subscribes here.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The argument must match the property name exactly; a mismatched string raises the event
        /// without the view refreshing that property.
        /// </summary>
        public void OnPropertyChanged(String s)
        {
            // With no subscriber the event field is null, so the check skips the call instead of
            // throwing.
            if (PropertyChanged!=null)
                PropertyChanged(this, new PropertyChangedEventArgs(s));
        }
        /// <summary>
        /// The constructor never sets this brush, so it stays null until a caller assigns a Brush
        /// through this property, which also notifies the view.
        /// </summary>
        public Brush SignBackground
        {
            get { return background; }
            set { background = value; OnPropertyChanged("SignBackground"); }
        }
        /// <summary>
        /// 表决标题1
        /// </summary>
        int alignment = 0;
        /// <summary>
        /// Integer copied from sm.Alignment_In; the constructor stores it without checking its
        /// range.
        /// </summary>
        public int Alignment_In
        {
            get { return alignment; }
            set { alignment = value; OnPropertyChanged("Alignment_In"); }
        }
        bool isDisplayTitle_In = false;
        public bool IsDisplayTitle_In
        {
            get { return isDisplayTitle_In; }
            set { isDisplayTitle_In = value; OnPropertyChanged("IsDisplayTitle_In"); }
        }
        String titleString_In = String.Empty;
        public String TitleString_In
        {
            get { return titleString_In; }
            set { titleString_In = value; OnPropertyChanged("TitleString_In"); }
        }
        /// <summary>
        /// 18 is only the default for instances made with the parameterless constructor; the other
        /// constructor overwrites it from font slot 0.
        /// </summary>
        int biaoti_fontsize = 18;
        public int biaoti_FontSize
        {
            get { return biaoti_fontsize; }
            set { biaoti_fontsize = value; OnPropertyChanged("biaoti_FontSize"); }
        }
        /// <summary>
        /// Colours are kept as strings taken straight from UserFontViewModel.FontColor, not as
        /// Brush objects. Null means no colour has been assigned.
        /// </summary>
        string biaoti_foreground = null;
        public String biaoti_Foreground
        {
            get { return biaoti_foreground; }
            set { biaoti_foreground = value; OnPropertyChanged("biaoti_Foreground"); }
        }
        /// <summary>
        /// Default weight before the constructor applies the 0-means-Normal, otherwise-Bold rule.
        /// </summary>
        FontWeight biaoti_fontweight = FontWeights.Normal;
        public FontWeight biaoti_FontWeight
        {
            get { return biaoti_fontweight; }
            set { biaoti_fontweight = value; OnPropertyChanged("biaoti_FontWeight"); }
        }
        /// <summary>
        /// Null until the constructor builds a FontFamily from the slot's family name.
        /// </summary>
        FontFamily biaoti_fontfamily = null;
        public FontFamily biaoti_FontFamily
        {
            get { return biaoti_fontfamily; }
            set { biaoti_fontfamily = value; OnPropertyChanged("biaoti_FontFamily"); }
        }
        /// <summary>
        /// 表决正文1
        /// </summary>
        bool isdisplaytext_in = false;
        public bool IsDisplayText_In
        {
            get { return isdisplaytext_in; }
            set { isdisplaytext_in = value; OnPropertyChanged("IsDisplayText_In"); }
        }
        String textinstead_in = String.Empty;
        public String TextInstead_In
        {
            get { return textinstead_in; }
            set { textinstead_in = value; OnPropertyChanged("TextInstead_In"); }
        }
        int zhengwen_fontsize = 18;
        public int zhengwen_FontSize
        {
            get { return zhengwen_fontsize; }
            set { zhengwen_fontsize = value; OnPropertyChanged("zhengwen_FontSize"); }
        }
        string zhengwen_foreground = null;
        public String zhengwen_Foreground
        {
            get { return zhengwen_foreground; }
            set { zhengwen_foreground = value; OnPropertyChanged("zhengwen_Foreground"); }
        }
        FontWeight zhengwen_fontweight = FontWeights.Normal;
        public FontWeight zhengwen_FontWeight
        {
            get { return zhengwen_fontweight; }
            set { zhengwen_fontweight = value; OnPropertyChanged("zhengwen_FontWeight"); }
        }
        FontFamily zhengwen_fontfamily = null;
        public FontFamily zhengwen_FontFamily
        {
            get { return zhengwen_fontfamily; }
            set { zhengwen_fontfamily = value; OnPropertyChanged("zhengwen_FontFamily"); }
        }
        /// <summary>
        /// Exposed for binding only; nothing else in this class reads it.
        /// </summary>
        bool venuelayoutmodel = false;
        public bool VenuelayoutModel
        {
            get { return venuelayoutmodel; }
            set { venuelayoutmodel = value; OnPropertyChanged("VenuelayoutModel"); }
        }
        /// <summary>
        /// 应到文字1
        /// </summary>
        String numberShouldBeIn = "";
        /// <summary>
        /// Separate from NumberShouldBeStringe_In and never assigned by either constructor, so it
        /// stays an empty string unless a caller sets it.
        /// </summary>
        public String NumberShouldBeIn
        {
            get { return numberShouldBeIn; }
            set { numberShouldBeIn = value; OnPropertyChanged("NumberShouldBeIn"); }
        }
        /// <summary>
        /// Can be false for two reasons: the model's flag was off, or sm.NumberShouldBe was zero.
        /// </summary>
        bool isDisplayNumberShouldBe_In = false;
        public bool IsDisplayNumberShouldBe_In
        {
            get { return isDisplayNumberShouldBe_In; }
            set { isDisplayNumberShouldBe_In = value; OnPropertyChanged("IsDisplayNumberShouldBe_In"); }
        }
        String numberShouldBeStringe_In = String.Empty;
        /// <summary>
        /// Holds the label with " N人" appended when the headcount is non-zero, otherwise the bare
        /// label.
        /// </summary>
        public String NumberShouldBeStringe_In
        {
            get { return numberShouldBeStringe_In; }
            set { numberShouldBeStringe_In = value; OnPropertyChanged("NumberShouldBeStringe_In"); }
        }
        int numberShouldBeStringe_In_FontSize = 18;
        /// <summary>
        /// Font size from slot 1, or 18 when built with the parameterless constructor.
        /// </summary>
        public int NumberShouldBeStringe_In_FontSize
        {
            get { return numberShouldBeStringe_In_FontSize; }
            set { numberShouldBeStringe_In_FontSize = value; OnPropertyChanged("NumberShouldBeStringe_In_FontSize"); }
        }
        String numberShouldBeStringe_In_Foreground = null;
        public String NumberShouldBeStringe_In_Foreground
        {
            get { return numberShouldBeStringe_In_Foreground; }
            set { numberShouldBeStringe_In_Foreground = value; OnPropertyChanged("NumberShouldBeStringe_In_Foreground"); }
        }
        FontWeight numberShouldBeStringe_In_FontWeight = FontWeights.Normal;
        public FontWeight NumberShouldBeStringe_In_FontWeight
        {
            get { return numberShouldBeStringe_In_FontWeight; }
            set { numberShouldBeStringe_In_FontWeight = value; OnPropertyChanged("NumberShouldBeStringe_In_FontWeight"); }
        }
        FontFamily numberShouldBeStringe_In_FontFamily = null;
        public FontFamily NumberShouldBeStringe_In_FontFamily
        {
            get { return numberShouldBeStringe_In_FontFamily; }
            set { numberShouldBeStringe_In_FontFamily = value; OnPropertyChanged("NumberShouldBeStringe_In_FontFamily"); }
        }
        /// <summary>
        /// 实到文字1
        /// </summary>
        String arrivedNumberStringIn = String.Empty;
        /// <summary>
        /// Not written by either constructor; the arrived text that is filled is
        /// ArrivedNumberString_In.
        /// </summary>
        public String ArrivedNumberStringIn
        {
            get { return arrivedNumberStringIn; }
            set { arrivedNumberStringIn = value; OnPropertyChanged("ArrivedNumberStringIn"); }
        }
        bool isDisplayArrivedNumber_In = false;
        public bool IsDisplayArrivedNumber_In
        {
            get { return isDisplayArrivedNumber_In; }
            set { isDisplayArrivedNumber_In = value; OnPropertyChanged("IsDisplayArrivedNumber_In"); }
        }
        String arrivedNumberString_In = String.Empty;
        /// <summary>
        /// The arrived label exactly as configured in sm.ArrivedNumberString_In.
        /// </summary>
        public String ArrivedNumberString_In
        {
            get { return arrivedNumberString_In; }
            set { arrivedNumberString_In = value; OnPropertyChanged("ArrivedNumberString_In"); }
        }
        int arrivednumberString_In_FontSize = 18;
        public int ArrivedNumberString_In_FontSize
        {
            get { return arrivednumberString_In_FontSize; }
            set { arrivednumberString_In_FontSize = value; OnPropertyChanged("ArrivedNumberString_In_FontSize"); }
        }
        String arrivednumberString_In_Foreground = null;
        public String ArrivedNumberString_In_Foreground
        {
            get { return arrivednumberString_In_Foreground; }
            set { arrivednumberString_In_Foreground = value; OnPropertyChanged("ArrivedNumberString_In_Foreground"); }
        }
        FontWeight arrivednumberString_In_FontWeight = FontWeights.Normal;
        public FontWeight ArrivedNumberString_In_FontWeight
        {
            get { return arrivednumberString_In_FontWeight; }
            set { arrivednumberString_In_FontWeight = value; OnPropertyChanged("ArrivedNumberString_In_FontWeight"); }
        }
        FontFamily arrivedNumberString_In_FontFamily = null;
        public FontFamily ArrivedNumberString_In_FontFamily
        {
            get { return arrivedNumberString_In_FontFamily; }
            set { arrivedNumberString_In_FontFamily = value; OnPropertyChanged("ArrivedNumberString_In_FontFamily"); }
        }
        /// <summary>
        /// 未到文字1
        /// </summary>
        String noArrivedNumberIn = String.Empty;
        /// <summary>
        /// Not written by either constructor; the filled not-arrived text is NoArrivedNumber_In.
        /// </summary>
        public String NoArrivedNumberIn
        {
            get { return noArrivedNumberIn; }
            set { noArrivedNumberIn = value; OnPropertyChanged("NoArrivedNumberIn"); }
        }
        bool isDisplayNoArrivedNumber_In = false;
        public bool IsDisplayNoArrivedNumber_In
        {
            get { return isDisplayNoArrivedNumber_In; }
            set { isDisplayNoArrivedNumber_In = value; OnPropertyChanged("IsDisplayNoArrivedNumber_In"); }
        }
        String noarrivednumber_in = String.Empty;
        /// <summary>
        /// The not-arrived label copied verbatim from sm.NoArrivedNumber_In.
        /// </summary>
        public String NoArrivedNumber_In
        {
            get { return noarrivednumber_in; }
            set { noarrivednumber_in = value; OnPropertyChanged("NoArrivedNumber_In"); }
        }
        int noarrivednumber_in_fontsize = 18;
        public int NoArrivedNumber_In_FontSize
        {
            get { return noarrivednumber_in_fontsize; }
            set { noarrivednumber_in_fontsize = value; OnPropertyChanged("NoArrivedNumber_In_FontSize"); }
        }
        String noarrivednumber_in_foreground = null;
        public String NoArrivedNumber_In_Foreground
        {
            get { return noarrivednumber_in_foreground; }
            set { noarrivednumber_in_foreground = value; OnPropertyChanged("NoArrivedNumber_In_Foreground"); }
        }
        FontWeight noarrivednumber_in_fontweight = FontWeights.Normal;
        public FontWeight NoArrivedNumber_In_FontWeight
        {
            get { return noarrivednumber_in_fontweight; }
            set { noarrivednumber_in_fontweight = value; OnPropertyChanged("NoArrivedNumber_In_FontWeight"); }
        }
        FontFamily noarrivednumber_in_fontfamily = null;
        public FontFamily NoArrivedNumber_In_FontFamily
        {
            get { return noarrivednumber_in_fontfamily; }
            set { noarrivednumber_in_fontfamily = value; OnPropertyChanged("NoArrivedNumber_In_FontFamily"); }
        }
        /// <summary>
        /// 倒计时文字1
        /// </summary>
        bool isdisplaynoarrivednumber_in = false;
        /// <summary>
        /// Set from sm.IsDisplaythecountdown_In and backed by the field declared just above it.
        /// </summary>
        public bool IsDisplaythecountdown_In
        {
            get { return isdisplaynoarrivednumber_in; }
            set { isdisplaynoarrivednumber_in = value; OnPropertyChanged("IsDisplaythecountdown_In"); }
        }
        String daojishi_text = String.Empty;
        /// <summary>
        /// Never set by the constructors, so a countdown shown through this object is empty unless
        /// a caller writes this property.
        /// </summary>
        public String daojishi_Text
        {
            get { return daojishi_text; }
            set { daojishi_text = value; OnPropertyChanged("daojishi_Text"); }
        }
        int daojishi_in_fontsize = 18;
        public int daojishi_In_FontSize
        {
            get { return daojishi_in_fontsize; }
            set { daojishi_in_fontsize = value; OnPropertyChanged("daojishi_In_FontSize"); }
        }
        String daojishi_in_foreground = null;
        public String daojishi_In_Foreground
        {
            get { return daojishi_in_foreground; }
            set { daojishi_in_foreground = value; OnPropertyChanged("daojishi_In_Foreground"); }
        }
        FontWeight daojishi_in_fontweight = FontWeights.Normal;
        public FontWeight daojishi_In_FontWeight
        {
            get { return daojishi_in_fontweight; }
            set { daojishi_in_fontweight = value; OnPropertyChanged("daojishi_In_FontWeight"); }
        }
        FontFamily daojishi_in_fontfamily=null;
        public FontFamily daojishi_In_FontFamily
        {
            get { return daojishi_in_fontfamily; }
            set { daojishi_in_fontfamily = value; OnPropertyChanged("daojishi_In_FontFamily"); }
        }
        /// <summary>
        /// 表决人员列表1
        /// </summary>
        bool isDisplaylistString = false;
        /// <summary>
        /// Controls the name-list visibility; the list text itself lives in RenyuanMD.
        /// </summary>
        public bool IsDisplaylistString
        {
            get { return isDisplaylistString; }
            set { isDisplaylistString = value; OnPropertyChanged("IsDisplaylistString"); }
        }
        int name_fontsize = 18;
        public int name_FontSize
        {
            get { return name_fontsize; }
            set { name_fontsize = value; OnPropertyChanged("name_FontSize"); }
        }
        string name_foreground = null;
        public String name_Foreground
        {
            get { return name_foreground; }
            set { name_foreground = value; OnPropertyChanged("name_Foreground"); }
        }
        FontWeight name_fontweight = FontWeights.Normal;
        public FontWeight name_FontWeight
        {
            get { return name_fontweight; }
            set { name_fontweight = value; OnPropertyChanged("name_FontWeight"); }
        }
        FontFamily name_fontfamily = null;
        public FontFamily name_FontFamily
        {
            get { return name_fontfamily; }
            set { name_fontfamily = value; OnPropertyChanged("name_FontFamily"); }
        }
        /// <summary>
        /// 表决标题2
        /// </summary>
        bool isdisplaytitle_end = false;
        /// <summary>
        /// The end-group title flag, taken from sm.IsDisplayTitle_End.
        /// </summary>
        public bool IsDisplayTitle_End
        {
            get { return isdisplaytitle_end; }
            set { isdisplaytitle_end = value; OnPropertyChanged("IsDisplayTitle_End"); }
        }
        String titlestring_end = String.Empty;
        /// <summary>
        /// Copied verbatim from sm.TitleString_End.
        /// </summary>
        public String TitleString_End
        {
            get { return titlestring_end; }
            set { titlestring_end = value; OnPropertyChanged("TitleString_End"); }
        }
        int biaoti_end_fontsize = 18;
        public int biaoti_end_FontSize
        {
            get { return biaoti_end_fontsize; }
            set { biaoti_end_fontsize = value; OnPropertyChanged("biaoti_end_FontSize"); }
        }
        String biaoti_end_foreground = null;
        public String biaoti_end_Foreground
        {
            get { return biaoti_end_foreground; }
            set { biaoti_end_foreground = value; OnPropertyChanged("biaoti_end_Foreground"); }
        }
        FontWeight biaoti_end_fontweight = FontWeights.Normal;
        public FontWeight biaoti_end_FontWeight
        {
            get { return biaoti_end_fontweight; }
            set { biaoti_end_fontweight = value; OnPropertyChanged("biaoti_end_FontWeight"); }
        }
        FontFamily biaoti_end_fontfamily = null;
        public FontFamily biaoti_end_FontFamily
        {
            get { return biaoti_end_fontfamily; }
            set { biaoti_end_fontfamily = value; OnPropertyChanged("biaoti_end_FontFamily"); }
        }
        /// <summary>
        /// 表决正文2
        /// </summary>
        bool isdisplaytext_end = false;
        public bool IsDisplayText_End
        {
            get { return isdisplaytext_end; }
            set { isdisplaytext_end = value; OnPropertyChanged("IsDisplayText_End"); }
        }
        String textinstead_end = String.Empty;
        public String TextInstead_End
        {
            get { return textinstead_end; }
            set { textinstead_end = value; OnPropertyChanged("TextInstead_End"); }
        }
        int textinstead_end_fontsize = 18;
        /// <summary>
        /// Font size for the end body text, filled from slot 13 rather than from the slot numbering
        /// used by the other end groups.
        /// </summary>
        public int textinstead_end_FontSize
        {
            get { return textinstead_end_fontsize; }
            set { textinstead_end_fontsize = value; OnPropertyChanged("textinstead_end_FontSize"); }
        }
        String textinstead_end_foreground = null;
        public String textinstead_end_Foreground
        {
            get { return textinstead_end_foreground; }
            set { textinstead_end_foreground = value; OnPropertyChanged("textinstead_end_Foreground"); }
        }
        FontWeight textinstead_end_fontweight = FontWeights.Normal;
        public FontWeight textinstead_end_FontWeight
        {
            get { return textinstead_end_fontweight; }
            set { textinstead_end_fontweight = value; OnPropertyChanged("textinstead_end_FontWeight"); }
        }
        FontFamily textinstead_end_fontfamily = null;
        public FontFamily textinstead_end_FontFamily
        {
            get { return textinstead_end_fontfamily; }
            set { textinstead_end_fontfamily = value; OnPropertyChanged("textinstead_end_FontFamily"); }
        }
        /// <summary>
        /// 应到文字2
        /// </summary>
        String numberShouldBeStringEnd = String.Empty;
        /// <summary>
        /// Not written by either constructor; the end should-be text that is filled is
        /// NumberShouldBeString_End.
        /// </summary>
        public String NumberShouldBeStringEnd
        {
            get { return numberShouldBeStringEnd; }
            set { numberShouldBeStringEnd = value; OnPropertyChanged("NumberShouldBeStringEnd"); }
        }
        bool isdisplaynumbershouldbe_end = false;
        /// <summary>
        /// Forced false when sm.NumberShouldBe is zero, whatever the model's own flag was.
        /// </summary>
        public bool IsDisplayNumberShouldBe_End
        {
            get { return isdisplaynumbershouldbe_end; }
            set { isdisplaynumbershouldbe_end = value; OnPropertyChanged("IsDisplayNumberShouldBe_End"); }
        }
        String numbershouldbestring_end = String.Empty;
        /// <summary>
        /// Holds the label with ": N人" appended when the headcount is non-zero.
        /// </summary>
        public String NumberShouldBeString_End
        {
            get { return numbershouldbestring_end; }
            set { numbershouldbestring_end = value; OnPropertyChanged("NumberShouldBeString_End"); }
        }
        int yingdao_end_fontsize = 18;
        public int yingdao_end_FontSize
        {
            get { return yingdao_end_fontsize; }
            set { yingdao_end_fontsize = value; OnPropertyChanged("yingdao_end_FontSize"); }
        }
        String yingdao_end_foreground = null;
        public String yingdao_end_Foreground
        {
            get { return yingdao_end_foreground; }
            set { yingdao_end_foreground = value; OnPropertyChanged("yingdao_end_Foreground"); }
        }
        FontWeight yingdao_end_fontweight = FontWeights.Normal;
        public FontWeight yingdao_end_FontWeight
        {
            get { return yingdao_end_fontweight; }
            set { yingdao_end_fontweight = value; OnPropertyChanged("yingdao_end_FontWeight"); }
        }
        FontFamily yingdao_end_fontfamily = null;
        public FontFamily yingdao_end_FontFamily
        {
            get { return yingdao_end_fontfamily; }
            set { yingdao_end_fontfamily = value; OnPropertyChanged("yingdao_end_FontFamily"); }
        }

        /// <summary>
        /// 实到文字2
        /// </summary>
        String arrivedNumberStringEnd = String.Empty;
        /// <summary>
        /// Not assigned by either constructor; the filled end arrived text is
        /// ArrivedNumberString_End.
        /// </summary>
        public String ArrivedNumberStringEnd
        {
            get { return arrivedNumberStringEnd; }
            set { arrivedNumberStringEnd = value; OnPropertyChanged("ArrivedNumberStringEnd"); }
        }
        bool isdisplayarrivednumber_end = false;
        public bool IsDisplayArrivedNumber_End
        {
            get { return isdisplayarrivednumber_end; }
            set { isdisplayarrivednumber_end = value; OnPropertyChanged("IsDisplayArrivedNumber_End"); }
        }
        String arrivednumberstring_end = String.Empty;
        public String ArrivedNumberString_End
        {
            get { return arrivednumberstring_end; }
            set { arrivednumberstring_end = value; OnPropertyChanged("ArrivedNumberString_End"); }
        }
        int yidao_end_fontsize = 18;
        public int yidao_end_FontSize
        {
            get { return yidao_end_fontsize; }
            set { yidao_end_fontsize = value; OnPropertyChanged("yidao_end_FontSize"); }
        }
        String yidao_end_foreground = null;
        public String yidao_end_Foreground
        {
            get { return yidao_end_foreground; }
            set { yidao_end_foreground = value; OnPropertyChanged("yidao_end_Foreground"); }
        }
        FontWeight yidao_end_fontweight = FontWeights.Normal;
        public FontWeight yidao_end_FontWeight
        {
            get { return yidao_end_fontweight; }
            set { yidao_end_fontweight = value; OnPropertyChanged("yidao_end_FontWeight"); }
        }
        FontFamily yidao_end_fontfamily = null;
        public FontFamily yidao_end_FontFamily
        {
            get { return yidao_end_fontfamily; }
            set { yidao_end_fontfamily = value; OnPropertyChanged("yidao_end_FontFamily"); }
        }
        /// <summary>
        /// 未到文字2
        /// </summary>
        String noArrivedNumberStringEnd = String.Empty;
        /// <summary>
        /// Not assigned by either constructor; the filled end not-arrived text is
        /// NoArrivedNumberString_End.
        /// </summary>
        public String NoArrivedNumberStringEnd
        {
            get { return noArrivedNumberStringEnd; }
            set { noArrivedNumberStringEnd = value; OnPropertyChanged("NoArrivedNumberStringEnd"); }
        }
        bool isdisplaynoarrivednumber_end = false;
        public bool IsDisplayNoArrivedNumber_End
        {
            get { return isdisplaynoarrivednumber_end; }
            set { isdisplaynoarrivednumber_end = value; OnPropertyChanged("IsDisplayNoArrivedNumber_End"); }
        }
        String noarrivednumberstring_end = String.Empty;
        public String NoArrivedNumberString_End
        {
            get { return noarrivednumberstring_end; }
            set { noarrivednumberstring_end = value; OnPropertyChanged("NoArrivedNumberString_End"); }
        }
        int weidao_end_fontsize = 18;
        public int weidao_end_FontSize
        {
            get { return weidao_end_fontsize; }
            set { weidao_end_fontsize = value; OnPropertyChanged("weidao_end_FontSize"); }
        }
        String weidao_end_foreground = null;
        public String weidao_end_Foreground
        {
            get { return weidao_end_foreground; }
            set { weidao_end_foreground = value; OnPropertyChanged("weidao_end_Foreground"); }
        }
        FontWeight weidao_end_fontweight = FontWeights.Normal;
        public FontWeight weidao_end_FontWeight
        {
            get { return weidao_end_fontweight; }
            set { weidao_end_fontweight = value; OnPropertyChanged("weidao_end_FontWeight"); }
        }
        FontFamily weidao_end_fontfamily = null;
        public FontFamily weidao_end_FontFamily
        {
            get { return weidao_end_fontfamily; }
            set { weidao_end_fontfamily = value; OnPropertyChanged("weidao_end_FontFamily"); }
        }


        bool isDisplayqianguolv = false;
        /// <summary>
        /// True only when both sm.Tongguolvsz and sm.Xianshitongguolv were true at construction.
        /// </summary>
        public bool IsDisplayqianguolv
        {
            get { return isDisplayqianguolv; }
            set { isDisplayqianguolv = value; OnPropertyChanged("IsDisplayqianguolv"); }
        }

        String tongguolvwb = "";
        /// <summary>
        /// Formatted once in the constructor as label, space, rate and "%". Changing Tongguolv
        /// afterwards does not rebuild it.
        /// </summary>
        public string Tongguolvwb
        {
            get { return tongguolvwb; }
            set { tongguolvwb = value; OnPropertyChanged("Tongguolvwb"); }
        }
        int tongguolv_fontsize = 18;
        public int Tongguolv_fontsize
        {
            get { return tongguolv_fontsize; }
            set { tongguolv_fontsize = value; OnPropertyChanged("Tongguolv_fontsize"); }
        }
        string tongguolv_foreground = null;
        public String Tongguolv_foreground
        {
            get { return tongguolv_foreground; }
            set { tongguolv_foreground = value; OnPropertyChanged("Tongguolv_foreground"); }
        }
        FontWeight tongguolv_fontweight = FontWeights.Normal;
        public FontWeight Tongguolv_fontweight
        {
            get { return tongguolv_fontweight; }
            set { tongguolv_fontweight = value; OnPropertyChanged("Tongguolv_fontweight"); }
        }
        FontFamily tongguolv_fontfamily = null;
        public FontFamily Tongguolv_fontfamily
        {
            get { return tongguolv_fontfamily; }
            set { tongguolv_fontfamily = value; OnPropertyChanged("Tongguolv_fontfamily"); }
        }

        bool isDisplayqianguojieguo = false;
        /// <summary>
        /// Mirrors sm.Tongguolvsz alone, so the result line can be visible while the rate line is
        /// hidden.
        /// </summary>
        public bool IsDisplayqianguojieguo
        {
            get { return isDisplayqianguojieguo; }
            set { isDisplayqianguojieguo = value; OnPropertyChanged("IsDisplayqianguojieguo"); }
        }

        String tongguojieguowb = "";
        /// <summary>
        /// Initially equals hefa; setting it is the only way here to change the shown result
        /// wording with a notification.
        /// </summary>
        public string Tongguojieguowb
        {
            get { return tongguojieguowb; }
            set { tongguojieguowb = value; OnPropertyChanged("Tongguojieguowb"); }
        }
        int tongguojieguo_fontsize = 18;
        public int Tongguojieguo_fontsize
        {
            get { return tongguojieguo_fontsize; }
            set { tongguojieguo_fontsize = value; OnPropertyChanged("Tongguojieguo_fontsize"); }
        }
        string tongguojieguo_foreground = null;
        public String Tongguojieguo_foreground
        {
            get { return tongguojieguo_foreground; }
            set { tongguojieguo_foreground = value; OnPropertyChanged("Tongguojieguo_foreground"); }
        }
        FontWeight tongguojieguo_fontweight = FontWeights.Normal;
        public FontWeight Tongguojieguo_fontweight
        {
            get { return tongguojieguo_fontweight; }
            set { tongguojieguo_fontweight = value; OnPropertyChanged("Tongguojieguo_fontweight"); }
        }
        FontFamily tongguojieguo_fontfamily = null;
        public FontFamily Tongguojieguo_fontfamily
        {
            get { return tongguojieguo_fontfamily; }
            set { tongguojieguo_fontfamily = value; OnPropertyChanged("Tongguojieguo_fontfamily"); }
        }
        /// <summary>
        /// Plain auto-property with no notification. Updating it after construction does not
        /// refresh Tongguolvwb or any bound view.
        /// </summary>
        public int Tongguolv { get; set; }
        /// <summary>
        /// Configured alternative result text from sm.Butongguo; assigning it does not change
        /// Tongguojieguowb.
        /// </summary>
        public string buhefa { get; set; }
        /// <summary>
        /// Configured pass text from sm.Tongguowenben, also used as the initial Tongguojieguowb.
        /// </summary>
        public string hefa { get; set; }
    }
}

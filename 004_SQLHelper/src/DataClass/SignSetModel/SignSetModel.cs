/*
 * Holds the sign-in display settings for one session: a start screen (the _In members), an end
 * screen (the _End members), pass-rate texts and threshold, venue-layout options and identifying
 * fields. Almost every property setter stores its value and goes through OnPropertyChanged. While
 * any handler is attached, OnPropertyChanged also sets the shared Xiugai flag to true, so callers
 * can tell the settings were edited. The parameterless constructor fills default texts from WPF
 * application resources, while the string constructor only sets SerialNumber and keeps the field
 * initializers. The class is marked serializable, and the event's field is excluded from
 * serialization.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace SQLHelper.DataClass.SignSetModel
{
    #region 签到详细
    /// <summary>
    /// 签到详细类
    /// </summary>
    [Serializable]
    public class SignSetModel : INotifyPropertyChanged
    {

        #region 字段
        /// <summary>
        /// 序列号
        /// </summary>
        private string serialNumber = "";
        /// <summary>
        /// 称号
        /// </summary>
        private string appellation = "";
        /// <summary>
        /// 备注
        /// </summary>
        private string remark = "";
        /// <summary>
        /// 应到人数
        /// </summary>
        private int? numberShouldBe = 10;
        
        #endregion

        #region 签到开始设置
        /// <summary>
        /// Countdown minutes and seconds for the start screen. Both begin at 0, and neither
        /// constructor changes them.
        /// </summary>
        private int? signMinutes_In = 0;

        private int? signSecond_In = 0;
        /// <summary>
        /// 疏密
        /// </summary>
        private int? alignment_In = 0;
        /// <summary>
        /// 是否显示标题
        /// </summary>
        private bool? isDisplayTitle_In = false;
        /// <summary>
        /// 标题
        /// </summary>
        private string titleString_In = "";
        /// <summary>
        /// 是否显示应到人数
        /// </summary>
        private bool? isDisplayNumberShouldBe_In = false;
        /// <summary>
        /// 应到人数字符串
        /// </summary>
        private string numberShouldBeString_In = "";
        /// <summary>
        /// 是否显示已到人数
        /// </summary>
        private bool? isDisplayArrivedNumber_In = false;
        /// <summary>
        /// 已到人数字符串
        /// </summary>
        private string arrivedNumberString_In = "";
        /// <summary>
        /// 是否显示未到人数
        /// </summary>
        private bool? isDisplayNoArrivedNumber_In = false;
        /// <summary>
        /// 未到人数字符串
        /// </summary>
        private string noArrivedNumber_In = "";
        /// <summary>
        /// 是否显示倒计时
        /// </summary>
        private bool? isDisplaythecountdown_In = false;
        /// <summary>
        /// 是否显示清单
        /// </summary>
        private bool? isDisplaylistString = false;
        /// <summary>
        /// 清单
        /// </summary>
        private string listString = "";
        #endregion

        #region 签到结束设置
        /// <summary>
        /// 是否显示标题
        /// </summary>
        private bool? isDisplayTitle_End = false;
        /// <summary>
        /// 标题
        /// </summary>
        private string titleString_End = "";
        /// <summary>
        /// 是否显示应到人数
        /// </summary>
        private bool? isDisplayNumberShouldBe_End = false;
        /// <summary>
        /// 应到人数字符串
        /// </summary>
        private string numberShouldBeString_End = "";
        /// <summary>
        /// 是否显示已到人数
        /// </summary>
        private bool? isDisplayArrivedNumber_End = false;
        /// <summary>
        /// 已到人数字符串
        /// </summary>
        private string arrivedNumberString_End = "";
        /// <summary>
        /// 是否显示未到人数
        /// </summary>
        private bool? isDisplayNoArrivedNumber_End = false;
        /// <summary>
        /// 未到人数字符串
        /// </summary>
        private string noArrivedNumberString_End = "";
        /// <summary>
        /// 用户名
        /// </summary>
        private string username = "";
        /// <summary>
        /// 使用时间
        /// </summary>
        private DateTime? usedDatetime;
        #endregion

        /// <summary>
        /// Starts as an empty string, not null, under either constructor.
        /// </summary>
        private string id = string.Empty;//ID

        /// <summary>
        /// Backing flag for Xiugai. It is still false after either constructor, because no handler
        /// can be attached while a constructor runs, so the constructor's own setter calls never
        /// mark the object as edited.
        /// </summary>
        private bool xiugai = false;
        private bool tongguolvsz = false;
        private bool xianshitongguolv = false;
        private string tongguolvdtwb = "签到通过率：";
        /// <summary>
        /// The field initializer gives 80, and the parameterless constructor writes 80 again, so
        /// both constructors start with the same threshold.
        /// </summary>
        private int tongguolv = 80;
        private string tongguowenben = "本次签到合法";
        private string butongguo = "本次签到不合法";
        private bool? isDisplayText_In = false;
        private string textInstead_In = "";
        private bool? isDisplayText_End = false;
        private string textInstead_End = "";
        private bool? venuelayoutModel = false;
        private float huichangtuxingbili = 100f;


        #region 构造器

        /// <summary>
        /// 签到详细类构造方法
        /// </summary>
        public SignSetModel()
        {
            //默认签到背景参数
            this.Alignment_In = 1;
            // Goes through the property setter like the other default assignments here. With no
            // subscriber yet, this only stores the value.
            this.IsDisplayTitle_In = true;
            // Every default text in this constructor comes from Application.Current.FindResource.
            // The constructor therefore needs a running WPF application whose resources define
            // each key, and FindResource throws when a key cannot be found. ToString turns each
            // found resource into the stored text and replaces the literal field initializers.
            this.TitleString_In = Application.Current.FindResource("DefaultSettingqiandaokaishi").ToString()  ;
            this.IsDisplayNumberShouldBe_In = true;
            // Assigned through NumberShouldBStringe_In, the property that wraps
            // numberShouldBeString_In. The start and end screens read the same resource keys for
            // the three head-count labels; only the title keys differ.
            this.NumberShouldBStringe_In = Application.Current.FindResource("DefaultSettingyingdaorenshu").ToString();
            this.IsDisplayArrivedNumber_In = true;
            this.ArrivedNumberString_In = Application.Current.FindResource("DefaultSettingyidaorenshu").ToString();
            this.IsDisplayNoArrivedNumber_In = true;
            this.NoArrivedNumber_In = Application.Current.FindResource("DefaultSettingweidaorenshu").ToString();
            this.IsDisplaythecountdown_In = false;
            this.IsDisplaylistString = true;
            this.ListString = Application.Current.FindResource("DefaultSettingyiqiandaomingdan").ToString();
            this.UseImage = false;
            // BJYanse is an auto-property, so this assignment raises nothing. The colour string
            // comes from TheColorString.Backgroud.
            this.BJYanse = TheColorString.Backgroud;

            //默认签到结束背景参数
            this.IsDisplayTitle_End = true;
            this.TitleString_End = Application.Current.FindResource("DefaultSettingqiandaojieshu").ToString();
            this.IsDisplayNumberShouldBe_End = true;
            this.NumberShouldBeString_End = Application.Current.FindResource("DefaultSettingyingdaorenshu").ToString();
            this.IsDisplayArrivedNumber_End = true;
            this.ArrivedNumberString_End = Application.Current.FindResource("DefaultSettingyidaorenshu").ToString();
            this.IsDisplayNoArrivedNumber_End = true;
            this.NoArrivedNumberString_End = Application.Current.FindResource("DefaultSettingweidaorenshu").ToString();
            this.UseImage_End = false;
            this.BJYanse_End = TheColorString.Backgroud;
            // Turns on both pass-rate flags and replaces the literal initializers of the three
            // pass-rate texts with resource values. The Tongguolv assignment writes the same 80
            // the field already holds.
            this.Tongguolvsz = true;
            this.Xianshitongguolv = true;
            this.Tongguolvdtwb = Application.Current.FindResource("DefaultSettingqiandaotongguolv").ToString();
            this.Tongguolv = 80;
            this.Tongguowenben = Application.Current.FindResource("DefaultSettingbenciqiandaohefa").ToString();
            this.Butongguo = Application.Current.FindResource("DefaultSettingbenciqiandaobuhefa").ToString();
        }

        /// <summary>
        /// 签到详细类构造方法
        /// </summary>
        /// <param name="str">序列号</param>
        public SignSetModel(string str)
        {
            // Sets only SerialNumber and does not chain to the parameterless constructor, so no
            // resources are read. Alignment_In stays 0, every display flag stays false and every
            // text keeps its field initializer. NumberShouldBe stays 10, and BJYanse and
            // BJYanse_End stay null.
            this.SerialNumber = str;
        }

        #endregion

        #region 属性
        /// <summary>
        /// 序列号
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return this.serialNumber;
            }
            set
            {
                this.serialNumber = value;
                // Goes through OnPropertyChanged like most setters here, so changing the serial
                // number also sets Xiugai to true whenever a handler is attached.
                this.OnPropertyChanged(new PropertyChangedEventArgs("SerialNumber"));
            }
        }
        /// <summary>
        /// 称号
        /// </summary>
        public string Appellation
        {
            get
            {
                return this.appellation;
            }
            set
            {
                this.appellation = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Appellation"));
            }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Remark"));
            }
        }
        /// <summary>
        /// 应到人数
        /// </summary>
        public int? NumberShouldBe
        {
            get
            {
                return this.numberShouldBe;
            }
            set
            {
                this.numberShouldBe = value;
                // Accepts and stores null. Before any assignment the value is 10 under either
                // constructor.
                this.OnPropertyChanged(new PropertyChangedEventArgs("NumberShouldBe"));
            }
        }
        /// <summary>
        /// 签到倒计时分钟
        /// </summary>
        public int? SignMinutes_In
        {
            get { return signMinutes_In; }
            set
            {
                // Like most setters in this class, this one notifies on every assignment, even
                // when the value is unchanged, and so marks the object modified whenever a handler
                // is attached.
                signMinutes_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SignMinutes_In"));
            }
        }
        /// <summary>
        /// 签到倒计时秒
        /// </summary>
        public int? SignSecond_In
        {
            get { return signSecond_In; }
            set
            {
                signSecond_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SignSecond_In"));
            }
        }

        public int? Alignment_In
        {
            get { return alignment_In; }
            set
            {
                // Unlike most setters here, this one skips both the store and the notification
                // when the value is unchanged, so reassigning the same alignment leaves Xiugai
                // alone. With int? operands, null equals null and differs from any number.
                if (alignment_In != value)
                {
                    alignment_In = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Alignment_In"));
                }
            }
        }
        public bool? IsDisplayTitle_In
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
        public bool? IsDisplayNumberShouldBe_In
        {
            get { return isDisplayNumberShouldBe_In; }
            set
            {
                isDisplayNumberShouldBe_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayNumberShouldBe_In"));
            }
        }
        /// <summary>
        /// The event reports the same string as the property's own spelling, so bindings must use
        /// NumberShouldBStringe_In. The backing field is numberShouldBeString_In.
        /// </summary>
        public string NumberShouldBStringe_In
        {
            get { return numberShouldBeString_In; }
            set
            {
                numberShouldBeString_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NumberShouldBStringe_In"));
            }
        }
        public bool? IsDisplayArrivedNumber_In
        {
            get { return isDisplayArrivedNumber_In; }
            set
            {
                isDisplayArrivedNumber_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayArrivedNumber_In"));
            }
        }
        public string ArrivedNumberString_In
        {
            get { return arrivedNumberString_In; }
            set
            {
                arrivedNumberString_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ArrivedNumberString_In"));
            }
        }
        public bool? IsDisplayNoArrivedNumber_In
        {
            get { return isDisplayNoArrivedNumber_In; }
            set
            {
                isDisplayNoArrivedNumber_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayNoArrivedNumber_In"));
            }
        }
        public string NoArrivedNumber_In
        {
            get { return noArrivedNumber_In; }
            set
            {
                noArrivedNumber_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NoArrivedNumber_In"));
            }
        }
        public bool? IsDisplaythecountdown_In
        {
            get { return isDisplaythecountdown_In; }
            set
            {
                isDisplaythecountdown_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplaythecountdown_In"));
            }
        }
        public bool? IsDisplaylistString
        {
            get { return isDisplaylistString; }
            set
            {
                isDisplaylistString = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplaylistString"));
            }
        }
        public string ListString
        {
            get { return listString; }
            set
            {
                listString = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ListString"));
            }
        }
        //签到结束设置
        public bool? IsDisplayTitle_End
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
        public bool? IsDisplayNumberShouldBe_End
        {
            get { return isDisplayNumberShouldBe_End; }
            set
            {
                isDisplayNumberShouldBe_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayNumberShouldBe_End"));
            }
        }
        public string NumberShouldBeString_End
        {
            get { return numberShouldBeString_End; }
            set
            {
                numberShouldBeString_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NumberShouldBeString_End"));
            }
        }
        public bool? IsDisplayArrivedNumber_End
        {
            get { return isDisplayArrivedNumber_End; }
            set
            {
                isDisplayArrivedNumber_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayArrivedNumber_End"));
            }
        }
        public string ArrivedNumberString_End
        {
            get { return arrivedNumberString_End; }
            set
            {
                arrivedNumberString_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ArrivedNumberString_End"));
            }
        }
        public bool? IsDisplayNoArrivedNumber_End
        {
            get { return isDisplayNoArrivedNumber_End; }
            set
            {
                isDisplayNoArrivedNumber_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayNoArrivedNumber_End"));
            }
        }
        public string NoArrivedNumberString_End
        {
            get { return noArrivedNumberString_End; }
            set
            {
                noArrivedNumberString_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NoArrivedNumberString_End"));
            }
        }
        public string UserName
        {
            get
            {
                return this.username;
            }
            set
            {
                this.username = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("UserName"));
            }
        }
        /// <summary>
        /// Null until assigned; neither constructor sets it.
        /// </summary>
        public DateTime? UsedDatetime
        {
            get
            {
                return this.usedDatetime;
            }
            set
            {
                this.usedDatetime = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("UsedDatetime"));
            }
        }
        public string ID
        {
            get { return id; }
            set
            {
                id = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ID"));
            }
        }

        /// <summary>
        /// UseImage, UseImage_End, BJImages, BJImages_End, BJYanse and BJYanse_End are
        /// auto-properties. Assigning them raises no PropertyChanged and never sets Xiugai.
        /// BJImages and BJImages_End stay null unless assigned.
        /// </summary>
        public bool UseImage { get; set; }

        public bool UseImage_End { get; set; }

        public byte[] BJImages { get; set; }

        public byte[] BJImages_End { get; set; }

        public string BJYanse { get; set; }

        public string BJYanse_End { get; set; }

        #endregion

        #region 事件
        /// <summary>
        /// Applies NonSerialized to the field behind the event, so attached handlers are left out
        /// when the object is serialized, and the event has no handlers after deserialization until
        /// new ones subscribe.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Central notification path for the notifying setters. When no handler is attached it does
        /// nothing at all, so Xiugai is tracked only while something listens. Otherwise it first
        /// updates Xiugai and then raises the event for e.
        /// </summary>
        public void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                // For the Xiugai notification itself, the flag is assigned its own value. That is
                // a no-op, because the Xiugai setter returns on equal values, and it keeps a reset
                // to false from being turned back to true. Any other property sets Xiugai to true.
                // Trace: with a handler attached and xiugai false, setting TitleString_In runs
                // Xiugai = true, which raises Xiugai first; TitleString_In is raised after that.
                if (e.PropertyName == "Xiugai") Xiugai = xiugai;
                else Xiugai = true;
                // Raised after the Xiugai update, so a listener reacting to e already sees Xiugai
                // as true for any property other than Xiugai.
                PropertyChanged(this, e);
            }
        }
        #endregion
        /// <summary>
        /// 是否修改
        /// </summary>
        public bool Xiugai
        {
            get { return xiugai; }
            set
            {
                // Returns on an unchanged value. This is where the nested call from
                // OnPropertyChanged stops: after a real change, OnPropertyChanged("Xiugai")
                // assigns the same value back, and that assignment ends here.
                if (xiugai != value)
                    xiugai = value;
                else
                    return;

                // Runs only on a real change, so each switch between false and true produces
                // exactly one Xiugai notification. Setting Xiugai to false clears the flag, and
                // that assignment is not flipped back to true by its own notification.
                OnPropertyChanged(new PropertyChangedEventArgs("Xiugai"));

            }
        }

        /// <summary>
        /// 通过率显示文字
        /// </summary>
        public bool Tongguolvsz
        {
            get { return tongguolvsz; }
            set
            {
                tongguolvsz = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Tongguolvsz"));
            }
        }
        /// <summary>
        /// 是否显示通过率
        /// </summary>
        public bool Xianshitongguolv
        {
            get { return xianshitongguolv; }
            set
            {
                xianshitongguolv = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Xianshitongguolv"));
            }
        }
        /// <summary>
        /// 显示的通过率文本
        /// </summary>
        public string Tongguolvdtwb
        {
            get { return tongguolvdtwb; }
            set
            {
                tongguolvdtwb = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Tongguolvdtwb"));
            }
        }
        /// <summary>
        /// 通过率值
        /// </summary>
        public int Tongguolv
        {
            get { return tongguolv; }
            set
            {
                // No range check: any int is stored as-is and notified.
                tongguolv = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Tongguolv"));
            }
        }
        /// <summary>
        /// 通过时的文本
        /// </summary>
        public string Tongguowenben
        {
            get { return tongguowenben; }
            set
            {
                tongguowenben = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Tongguowenben"));
            }
        }
        /// <summary>
        /// 不通过时的文本
        /// </summary>
        public string Butongguo
        {
            get { return butongguo; }
            set
            {
                butongguo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Butongguo"));
            }
        }

        /// <summary>
        /// 开始显示的说明文字
        /// </summary>
        public bool? IsDisplayText_In
        {
            get { return isDisplayText_In; }
            set
            {
                // Both constructors leave the explanatory-text flags false and the matching
                // TextInstead texts empty.
                isDisplayText_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayText_In"));
            }
        }
        /// <summary>
        /// 显示的说明文字
        /// </summary>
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
        /// 结束显示的说明文字
        /// </summary>
        public bool? IsDisplayText_End
        {
            get { return isDisplayText_End; }
            set
            {
                isDisplayText_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayText_End"));
            }
        }
        /// <summary>
        /// 显示的说明文字
        /// </summary>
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
        /// 使用会场模型
        /// </summary>
        public bool? VenuelayoutModel
        {
            get
            {
                return venuelayoutModel;
            }
            set
            {
                // Starts false under both constructors; null is accepted and stored as well.
                venuelayoutModel = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VenuelayoutModel"));
            }
        }

        /// <summary>
        /// 会场图形比例
        /// </summary>
        public float HuichangTuxingbili
        {
            get
            {
                return huichangtuxingbili;
            }
            set
            {
                // Exact float comparison: an equal value skips both the field write and the
                // notification, so Xiugai is untouched. Any different value, however small the
                // difference, is stored and notified. The starting value is 100 under either
                // constructor.
                if (huichangtuxingbili != value)
                {
                    huichangtuxingbili = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("HuichangTuxingbili"));
                }
            }
        }

       
    }

    #endregion
}

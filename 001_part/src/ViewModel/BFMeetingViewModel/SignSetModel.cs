/*
 * Holds a set of settings values as bindable properties and reports each change through
 * INotifyPropertyChanged. Each property pairs a private field with a getter and a setter; the
 * setter stores the value and then calls OnPropertyChanged with the property's own name, so any
 * listener on PropertyChanged, such as data binding, can re-read that property. The values fall
 * into a group whose names end in _In and a mirror group ending in _End, each made of display
 * flags and their text, plus a total, a minutes-and-seconds pair and usage fields. No member reads
 * another, so properties can be set in any order.
 */
using System;
using System.ComponentModel;
using SQLHelper;
using System.Data.SqlClient;

namespace 数字表决系统.ViewModel.BFMeetingViewModel
{
    /// <summary>
    /// 签到设置
    /// </summary>
    public class SignSetModel:INotifyPropertyChanged
    {
        /// <summary>
        /// 序号
        /// </summary>

        private string serialNumber = "";
        /// <summary>
        /// Every setter in this class follows this shape: assign, then notify. The notification is
        /// raised even when the new value equals the old one, so listeners may refresh on a set
        /// that changes nothing.
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return serialNumber;
            }
            set
            {
                serialNumber = value;
                // The string passed here must match the property name exactly; listeners that look
                // a property up by name, as data binding does, silently miss the update if the two
                // drift apart, for example after a rename.
                OnPropertyChanged(new PropertyChangedEventArgs("SerialNumber"));
            }
        }

        /// <summary>
        ///称谓
        /// </summary>
        private string appellation = "";
        public string Appellation
        {
            get
            {
                return appellation;
            }
            set
            {
                appellation = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Appellation"));
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        private string remark = "";
        public string Remark
        {
            get
            {
                return remark;
            }
            set
            {
                remark = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Remark"));
            }
        }

        /// <summary>
        /// 总人数
        /// </summary>
        private Nullable<int> numberShouldBe = 0;
        /// <summary>
        /// Nullable, but the field starts at 0 rather than null, so a fresh instance reports 0
        /// until a caller sets null explicitly; the other int? properties below start the same way.
        /// </summary>
        public Nullable<int> NumberShouldBe
        {
            get
            {
                return numberShouldBe;
            }
            set
            {
                numberShouldBe = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NumberShouldBe"));
            }
        }

        /// <summary>
        /// 签到倒计时分钟
        /// </summary>
        private Nullable<int> signMinutes_In = 0;
        /// <summary>
        /// Minutes and seconds are stored as two independent values with no range check, so the
        /// setter accepts any int, including negatives or seconds above 59. Read together, minutes
        /// 2 and seconds 30 amount to 2*60+30 = 150 seconds, but any such combining is left to the
        /// reader of these properties.
        /// </summary>
        public Nullable<int> SignMinutes_In
        {
            get
            {
                return signMinutes_In;
            }
            set
            {
                signMinutes_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SignMinutes_In"));
            }
        }

        /// <summary>
        /// 签到倒计时秒
        /// </summary>
        private Nullable<int> signSecond_In = 0;
        /// <summary>
        /// Paired with SignMinutes_In; nothing in this class keeps the two consistent or
        /// normalizes, say, 90 seconds into 1 minute 30.
        /// </summary>
        public Nullable<int> SignSecond_In
        {
            get
            {
                return signSecond_In;
            }
            set
            {
                signSecond_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SignSecond_In"));
            }
        }

        /// <summary>
        /// 对齐方式
        /// </summary>
        private Nullable<int> alignment_In = 0;
        /// <summary>
        /// Stored as a plain int? code; this class neither restricts nor names the allowed values,
        /// so their meaning is fixed only by whatever reads it.
        /// </summary>
        public Nullable<int> Alignment_In
        {
            get
            {
                return alignment_In;
            }
            set
            {
                alignment_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Alignment_In"));
            }
        }




        /// <summary>
        /// 是否显示开始标志
        /// </summary>
        private Nullable<bool> isDisplayTitle_In = false;
        /// <summary>
        /// A bool? that starts at false, so it has three possible states (true, false, null) even
        /// though a fresh instance begins at false; every other bool? flag here behaves the same
        /// way.
        /// </summary>
        public Nullable<bool> IsDisplayTitle_In
        {
            get
            {
                return isDisplayTitle_In;
            }
            set
            {
                isDisplayTitle_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayTitle_In"));
            }
        }

        /// <summary>
        /// 开始字符
        /// </summary>
        private string titleString_In = "";
        public string TitleString_In
        {
            get
            {
                return titleString_In;
            }
            set
            {
                titleString_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TitleString_In"));
            }
        }

        /// <summary>
        /// 是否显示 开始标志 应到
        /// </summary>
        private Nullable<bool> isDisplayNumberShouldBe_In = false;
        /// <summary>
        /// Each flag in the _In group is followed by its text property, but the class does not link
        /// them: setting a flag leaves its text untouched and the reverse.
        /// </summary>
        public Nullable<bool> IsDisplayNumberShouldBe_In
        {
            get
            {
                return isDisplayNumberShouldBe_In;
            }
            set
            {
                isDisplayNumberShouldBe_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayNumberShouldBe_In"));
            }
        }

        /// <summary>
        /// 是否显示 开始标志 应到 字符
        /// </summary>
        private string numberShouldBeString_In = "";
        /// <summary>
        /// Backed by numberShouldBeString_In, whose spelling differs from this property name; the
        /// notification string uses NumberShouldBStringe_In, so anything binding to it must use
        /// that exact spelling.
        /// </summary>
        public string NumberShouldBStringe_In
        {
            get
            {
                return numberShouldBeString_In;
            }
            set
            {
                numberShouldBeString_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NumberShouldBStringe_In"));
            }
        }

        /// <summary>
        /// 是否显示开始标志 实到
        /// </summary>
        private Nullable<bool> isDisplayArrivedNumber_In = false;
        public Nullable<bool> IsDisplayArrivedNumber_In
        {
            get
            {
                return isDisplayArrivedNumber_In;
            }
            set
            {
                isDisplayArrivedNumber_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayArrivedNumber_In"));
            }
        }

        /// <summary>
        /// 是否显示开始标志 实到字符
        /// </summary>
        private string arrivedNumberString_In = "";
        public string ArrivedNumberString_In
        {
            get
            {
                return arrivedNumberString_In;
            }
            set
            {
                arrivedNumberString_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ArrivedNumberString_In"));
            }
        }

        /// <summary>
        /// 是否显示开始标志 未到
        /// </summary>
        private Nullable<bool> isDisplayNoArrivedNumber_In = false;
        public Nullable<bool> IsDisplayNoArrivedNumber_In
        {
            get
            {
                return isDisplayNoArrivedNumber_In;
            }
            set
            {
                isDisplayNoArrivedNumber_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayNoArrivedNumber_In"));
            }
        }

        /// <summary>
        /// 是否显示开始标志 未到 字符
        /// </summary>
        private string noArrivedNumber_In = "";
        /// <summary>
        /// Unlike its _End counterpart NoArrivedNumberString_End, this property name has no String
        /// part, so code that pairs the two groups by name has to allow for the difference.
        /// </summary>
        public string NoArrivedNumber_In
        {
            get
            {
                return noArrivedNumber_In;
            }
            set
            {
                noArrivedNumber_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NoArrivedNumber_In"));
            }
        }

        

        
        /// <summary>
        /// 是否显示 结束标志
        /// </summary>
        private Nullable<bool> isDisplayTitle_End = false;
        /// <summary>
        /// The _End block mirrors the _In block flag for flag and text for text, but the two are
        /// stored separately; changing one group has no effect on the other.
        /// </summary>
        public Nullable<bool> IsDisplayTitle_End
        {
            get
            {
                return isDisplayTitle_End;
            }
            set
            {
                isDisplayTitle_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayTitle_End"));
            }
        }

        /// <summary>
        /// 结束标志字符
        /// </summary>
        private string titleString_End = "";
        public string TitleString_End
        {
            get
            {
                return titleString_End;
            }
            set
            {
                titleString_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TitleString_End"));
            }
        }
        
        /// <summary>
        /// 是否显示 结束标志 应到
        /// </summary>
        private Nullable<bool> isDisplayNumberShouldBe_End = false;
        public Nullable<bool> IsDisplayNumberShouldBe_End
        {
            get
            {
                return isDisplayNumberShouldBe_End;
            }
            set
            {
                isDisplayNumberShouldBe_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayNumberShouldBe_End"));
            }
        }

        /// <summary>
        /// 是否显示 结束标志 应到 字符
        /// </summary>
        private string numberShouldBeString_End = "";
        public string NumberShouldBeString_End
        {
            get
            {
                return numberShouldBeString_End;
            }
            set
            {
                numberShouldBeString_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NumberShouldBeString_End"));
            }
        }

        /// <summary>
        /// 是否显示结束标志 实到
        /// </summary>
        private Nullable<bool> isDisplayArrivedNumber_End = false;
        public Nullable<bool> IsDisplayArrivedNumber_End
        {
            get
            {
                return isDisplayArrivedNumber_End;
            }
            set
            {
                isDisplayArrivedNumber_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayArrivedNumber_End"));
            }
        }

        /// <summary>
        /// 是否显示结束标志 实到字符
        /// </summary>
        private string arrivedNumberString_End = "";
        public string ArrivedNumberString_End
        {
            get
            {
                return arrivedNumberString_End;
            }
            set
            {
                arrivedNumberString_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ArrivedNumberString_End"));
            }
        }

        /// <summary>
        /// 是否显示结束标志 未到
        /// </summary>
        private Nullable<bool> isDisplayNoArrivedNumber_End = false;
        public Nullable<bool> IsDisplayNoArrivedNumber_End
        {
            get
            {
                return isDisplayNoArrivedNumber_End;
            }
            set
            {
                isDisplayNoArrivedNumber_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayNoArrivedNumber_End"));
            }
        }

        /// <summary>
        /// 是否显示结束标志 未到 字符
        /// </summary>
        private string noArrivedNumberString_End = "";
        public string NoArrivedNumberString_End
        {
            get
            {
                return noArrivedNumberString_End;
            }
            set
            {
                noArrivedNumberString_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NoArrivedNumberString_End"));
            }
        }

        

        
        /// <summary>
        /// 使用人
        /// </summary>

        private string username = "";
        /// <summary>
        /// Starts as an empty string rather than null, like every string property in this class, so
        /// readers need not null-check until a caller assigns null.
        /// </summary>
        public string UserName
        {
            get
            {
                return username;
            }
            set
            {
                username = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UserName"));
            }
        }

        /// <summary>
        /// 使用时间
        /// </summary>
        private Nullable<DateTime> usedDatetime = null;
        /// <summary>
        /// Unlike the numeric and flag fields, this one starts as null, so a fresh instance has no
        /// usage time until one is set.
        /// </summary>
        public Nullable<DateTime> UsedDatetime
        {
            get
            {
                return usedDatetime;
            }
            set
            {
                usedDatetime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UsedDatetime"));
            }
        }

        




        /// <summary>
        /// Raised by every property setter after the new value is stored; subscribers receive this
        /// instance as the sender and the changed property's name in the event args.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Public, so outside code can also raise a change notification for any name, including
        /// names that are not properties of this class.
        /// </summary>
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // With no subscribers the event field is null, and this check turns the call into a
            // no-op instead of a NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
    }
}

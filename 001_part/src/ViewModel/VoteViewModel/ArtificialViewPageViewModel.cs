/*
 * Holds the editable settings of one voting page as a bindable object. Each setting lives in a
 * private field with an initial value. A public property of the same name returns that field. On
 * every write, the property stores the value and then calls OnPropertyChanged with its own name,
 * so PropertyChanged subscribers can read it again. No setter compares, checks or converts a
 * value, and no property reads or updates another, so every setting changes on its own. The
 * settings are general fields, ten candidate strings, an _In group and an _End group. UserName and
 * UsedDatetime are plain auto-properties and raise no notification.
 */
using System;

namespace 数字表决系统.ViewModel.VoteViewModel
{
    /// <summary>
    /// Every property here follows one pattern, so a new setting needs a field, a property whose
    /// setter assigns it, and an OnPropertyChanged call whose string equals the property's name.
    /// ElectionViewPageViewModel repeats many of the same members without a shared base type, so a
    /// change to a shared setting must be made in both classes.
    /// </summary>
    public  class ArtificialViewPageViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        #region INotifyPropertyChanged成员

        /// <summary>
        /// Subscribers receive the sender and the name of the property that changed. While nobody
        /// has subscribed, the event is null.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This method is public, so outside code can also raise a notification, even for a name
        /// that matches no property here. Subscribers see only the name carried in the arguments.
        /// </summary>
        public void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The null test stops a write made before any subscription from throwing a
            // NullReferenceException. With no subscribers, a setter just stores its value.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion



        /// <summary>
        /// 序列号
        /// </summary>
        private String serialNumber = string.Empty;
        /// <summary>
        /// 名称
        /// </summary>
        private String appellation = string.Empty;
        /// <summary>
        /// 备注
        /// </summary>
        private String remark = string.Empty;
        
        /// <summary>
        /// 总数
        /// </summary>
        private int theTotal = 0;
        /// <summary>
        /// 人工替代值
        /// </summary>
        private String artificialInstead = string.Empty;
        /// <summary>
        /// 候选项名单
        /// </summary>
        private String candidateList_1 = string.Empty;
        /// <summary>
        /// 候选项名单
        /// </summary>
        private String candidateList_2 = string.Empty;
        /// <summary>
        /// 候选项名单
        /// </summary>
        private String candidateList_3 = string.Empty;
        /// <summary>
        /// 候选项名单
        /// </summary>
        private String candidateList_4 = string.Empty;
        /// <summary>
        /// 候选项名单
        /// </summary>
        private String candidateList_5 = string.Empty;
        /// <summary>
        /// 候选项名单
        /// </summary>
        private String candidateList_6 = string.Empty;
        /// <summary>
        /// 候选项名单
        /// </summary>
        private String candidateList_7 = string.Empty;
        /// <summary>
        /// 候选项名单
        /// </summary>
        private String candidateList_8 = string.Empty;
        /// <summary>
        /// 候选项名单
        /// </summary>
        private String candidateList_9 = string.Empty;
        /// <summary>
        /// 候选项名单
        /// </summary>
        private String candidateList_10 = string.Empty;
        /// <summary>
        ///  显示模式（隐藏式、滚动式、竞价式）
        /// </summary>
        private int displayMode = 0;
        /// <summary>
        /// 进入前
        /// </summary>
        private Boolean isDisplayTitle_In = false;
        /// <summary>
        /// 标题描述
        /// </summary>
        private String titleString_In = string.Empty;
        /// <summary>
        /// 文本显示
        /// </summary>
        private Boolean isDisplayText_In = false;
        /// <summary>
        /// 替代文本
        /// </summary>
        private string textInstead_In = string.Empty;
        /// <summary>
        ///  显示模式（隐藏式、滚动式、竞价式）
        /// </summary>
        private int displayMode_In = 0;
        /// <summary>
        /// 进入后
        /// </summary>
        private Boolean isDisplayTitle_End = false;
        /// <summary>
        /// 标题描述
        /// </summary>
        private String titleString_End = string.Empty;
        /// <summary>
        /// 文本显示
        /// </summary>
        private Boolean isDisplayText_End = false;
        /// <summary>
        /// 替代文本
        /// </summary>
        private string textInstead_End = string.Empty;

        /// <summary>
        /// 样式
        /// </summary>
        private int theresult = 0;
        /// <summary>
        /// 人工替代值
        /// </summary>
        private int number = 0;


        /// <summary>
        ///  对齐方式（每组两个）
        /// </summary>
        private int alignment = 0;
        /// <summary>
        /// 序列号
        /// </summary>
        public String SerialNumber
        {
            get { return serialNumber; }
            // No setter compares the new value with the old one, so assigning the current serial
            // number again still raises a notification. Null is stored as given, so the getter can
            // return null even though the field starts as an empty string.
            set
            {
                serialNumber = value;
                // The string must match the property's name exactly. If the property is renamed
                // and this literal is not, subscribers keyed on the new name are never told of
                // changes.
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SerialNumber"));
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public String Appellation
        {
            get { return appellation; }
            set
            {
                appellation = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Appellation"));
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public String Remark
        {
            get { return remark; }
            set
            {
                // Like SerialNumber and Appellation, Remark takes any string, including an empty
                // one, and notifies even when the text has not changed.
                remark = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Remark"));
            }
        }




        /// <summary>
        /// 总数
        /// </summary>
        public int TheTotal
        {
            get { return theTotal; }
            set
            {
                // Any int is stored, including zero and negatives. For example, setting TheTotal
                // to -3 keeps -3 and raises one notification.
                theTotal = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TheTotal"));
            }
        }

        /// <summary>
        /// 人工替代值
        /// </summary>
        public String ArtificialInstead
        {
            get { return artificialInstead; }
            set
            {
                // ArtificialInstead holds a string and Number holds an int. They are separate
                // fields, and writing one never changes the other.
                artificialInstead = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ArtificialInstead"));
            }
        }

        /// <summary>
        /// 候选项名单
        /// </summary>
        public string CandidateList_1
        {
            get { return candidateList_1; }
            set
            {
                // The ten candidate strings are separate fields rather than a collection, and each
                // of CandidateList_1 to CandidateList_10 notifies only under its own name. Adding
                // an eleventh candidate needs a new field, a new property and a new literal.
                candidateList_1 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CandidateList_1"));
            }
        }
        /// <summary>
        /// 候选项名单
        /// </summary>
        public string CandidateList_2
        {
            get { return candidateList_2; }
            set
            {
                candidateList_2 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CandidateList_2"));
            }
        }
        /// <summary>
        /// 候选项名单
        /// </summary>
        public string CandidateList_3
        {
            get { return candidateList_3; }
            set
            {
                candidateList_3 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CandidateList_3"));
            }
        }
        /// <summary>
        /// 候选项名单
        /// </summary>
        public string CandidateList_4
        {
            get { return candidateList_4; }
            set
            {
                candidateList_4 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CandidateList_4"));
            }
        }
        /// <summary>
        /// 候选项名单
        /// </summary>
        public string CandidateList_5
        {
            get { return candidateList_5; }
            set
            {
                candidateList_5 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CandidateList_5"));
            }
        }
        /// <summary>
        /// 候选项名单
        /// </summary>
        public string CandidateList_6
        {
            get { return candidateList_6; }
            set
            {
                candidateList_6 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CandidateList_6"));
            }
        }
        /// <summary>
        /// 候选项名单
        /// </summary>
        public string CandidateList_7
        {
            get { return candidateList_7; }
            set
            {
                candidateList_7 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CandidateList_7"));
            }
        }
        /// <summary>
        /// 候选项名单
        /// </summary>
        public string CandidateList_8
        {
            get { return candidateList_8; }
            set
            {
                candidateList_8 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CandidateList_8"));
            }
        }
        /// <summary>
        /// 候选项名单
        /// </summary>
        public string CandidateList_9
        {
            get { return candidateList_9; }
            set
            {
                candidateList_9 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CandidateList_9"));
            }
        }
        /// <summary>
        /// 候选项名单
        /// </summary>
        public string CandidateList_10
        {
            get { return candidateList_10; }
            set
            {
                candidateList_10 = value;
                // The literal here must read CandidateList_10; a literal copied from another
                // candidate property and left unchanged would notify under the wrong name.
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CandidateList_10"));
            }
        }
        /// <summary>
        ///  显示模式（隐藏式、滚动式、竞价式）
        /// </summary>
        public int DisplayMode
        {
            get { return displayMode; }
            set
            {
                // The value is stored without being mapped to a mode or checked against a range.
                // DisplayMode and DisplayMode_In are independent fields that both start at 0, so
                // setting one leaves the other unchanged.
                displayMode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DisplayMode"));
            }
        }


        /// <summary>
        /// 进入前
        /// </summary>
        public Boolean IsDisplayTitle_In
        {
            get { return isDisplayTitle_In; }
            set
            {
                // IsDisplayTitle_In, TitleString_In, IsDisplayText_In and TextInstead_In start as
                // false, empty, false and empty. Each setter stores its value before notifying, so
                // a subscriber that reads the property during the event already sees the new
                // value.
                isDisplayTitle_In = value;
                // Raises the change under its full name, "IsDisplayTitle_In".
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayTitle_In"));
            }
        }
        /// <summary>
        /// 标题描述
        /// </summary>
        public string TitleString_In
        {
            get { return titleString_In; }
            set
            {
                titleString_In = value;
                // Raises the change under its full name, "TitleString_In".
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TitleString_In"));
            }
        }
        /// <summary>
        /// 文本显示
        /// </summary>
        public Boolean IsDisplayText_In
        {
            get { return isDisplayText_In; }
            set
            {
                isDisplayText_In = value;
                // Raises the change under its full name, "IsDisplayText_In".
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayText_In"));
            }
        }
        /// <summary>
        /// 替代文本
        /// </summary>
        public string TextInstead_In
        {
            get { return textInstead_In; }
            set
            {
                textInstead_In = value;
                // Raises the change under its full name, "TextInstead_In".
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TextInstead_In"));
            }
        }
        /// <summary>
        ///  显示模式（隐藏式、滚动式、竞价式）
        /// </summary>
        public int DisplayMode_In
        {
            get { return displayMode_In; }
            set
            {
                displayMode_In = value;
                // Like the other _In setters, this one raises the change under its full name.
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DisplayMode_In"));
            }
        }

        /// <summary>
        /// 进入后
        /// </summary>
        public Boolean IsDisplayTitle_End
        {
            get { return isDisplayTitle_End; }
            set
            {
                // The _End settings use their own fields, separate from the matching _In settings.
                // Setting IsDisplayTitle_In to true leaves IsDisplayTitle_End false until it is
                // written itself.
                isDisplayTitle_End = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayTitle_End"));
            }
        }
        /// <summary>
        /// 标题描述
        /// </summary>
        public string TitleString_End
        {
            get { return titleString_End; }
            set
            {
                // TitleString_End and TextInstead_End store null as given, so their getters then
                // return null instead of the empty string they start with.
                titleString_End = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TitleString_End"));
            }
        }
        /// <summary>
        /// 文本显示
        /// </summary>
        public Boolean IsDisplayText_End
        {
            get { return isDisplayText_End; }
            set
            {
                isDisplayText_End = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisplayText_End"));
            }
        }
        /// <summary>
        /// 替代文本
        /// </summary>
        public string TextInstead_End
        {
            get { return textInstead_End; }
            set
            {
                textInstead_End = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TextInstead_End"));
            }
        }

        /// <summary>
        /// 样式
        /// </summary>
        public int Theresult
        {
            get { return theresult; }
            set
            {
                // The notification name is spelled Theresult with a lower-case r, matching the
                // property, so a binding path has to use the same spelling.
                theresult = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Theresult"));
            }
        }
        /// <summary>
        /// 人工替代值
        /// </summary>
        public int Number
        {
            get { return number; }
            set
            {
                // The value is stored as given, with no range check; the field starts at 0.
                number = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Number"));
            }
        }


        /// <summary>
        ///  对齐方式（每组两个）
        /// </summary>
        public int Alignment
        {
            get { return alignment; }
            set
            {
                // Any int is accepted. The field starts at 0, and no other property in this class
                // reads it.
                alignment = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Alignment"));
            }
        }
        //使用配置
        public string UserName { get; set; }
        /// <summary>
        /// UserName and UsedDatetime are auto-properties with no OnPropertyChanged call, so writing
        /// them raises nothing and bound controls keep showing the old value. UserName starts as
        /// null rather than an empty string, and UsedDatetime starts at default(DateTime).
        /// </summary>
        public DateTime UsedDatetime { get; set; }

    }
}

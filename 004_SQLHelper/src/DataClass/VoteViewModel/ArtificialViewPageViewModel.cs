/*
 * Holds the editable settings of one record as a serializable model that raises
 * INotifyPropertyChanged notifications, so a bound view sees each change. Most setters store the
 * value and then call OnPropertyChanged. While anyone is subscribed, that method first sets the
 * Xiugai flag to true and then forwards the original notification, so Xiugai works as a
 * changed-since-cleared flag. Some setters skip unchanged values and others notify on every
 * assignment. The auto-properties at the end bypass both notification and the flag. The event's
 * delegate is left out of serialization, so a deserialized copy starts with no subscribers.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace SQLHelper.DataClass.VoteViewModel
{
    /// <summary>
    /// Binary serialization covers every instance field, including Xiugai, the byte arrays and the
    /// auto-property backing fields, so a copy keeps its changed state and images.
    /// </summary>
    [Serializable]
    public class ArtificialViewPageViewModel: INotifyPropertyChanged
    {

        /// <summary>
        /// The attribute targets the event's backing delegate field. Without it, serializing would
        /// pull every subscriber into the serialized graph. After deserialization the event is null
        /// until a listener attaches again.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing, not even setting Xiugai, when no one has subscribed. For any other
        /// property name it assigns Xiugai = true. If the flag was false, that setter re-enters
        /// here with "Xiugai", takes the first branch and raises the Xiugai notification, so
        /// listeners see Xiugai change before the property that caused it. Example: setting Remark
        /// on an unchanged, subscribed model raises Xiugai and then Remark.
        /// </summary>
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
               // Assigning the field to its own property does nothing, because the Xiugai setter
               // returns on equal values. This branch keeps a Xiugai notification from forcing the
               // flag back to true, which lets callers clear it to false and prevents endless
               // recursion.
               if(e.PropertyName=="Xiugai")
                    Xiugai = xiugai;
               else
                   Xiugai=true;

                // Raised after the flag update, and only for the property name the caller passed.
                PropertyChanged(this, e);
            }
        }    

        /// <summary>
        /// Only the image and background settings of the plain and _End groups get explicit
        /// defaults here; everything else takes its field initializer. These are auto-properties,
        /// so the assignments raise no notification and leave Xiugai false.
        /// </summary>
        public ArtificialViewPageViewModel()
        {            
            this.UseImage = false;
            this.BJYanse = TheColorString.Backgroud;

            this.UseImage_End = false;
            this.BJYanse_End = TheColorString.Backgroud;
        }

        private string zhuxingyanse = "Green";

        public string Zhuxingyanse
        {
            get
            {
                return zhuxingyanse;
            }
            set
            {
                // Repeated assignment of the same string is ignored, so it neither notifies nor
                // marks Xiugai true. The field starts as "Green".
                if (zhuxingyanse != value)
                {
                    zhuxingyanse = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Zhuxingyanse"));
                }
            }
        }

        /// <summary>
        /// An ordinary field, so it is serialized and a copy keeps whether it was changed.
        /// </summary>
        private bool xiugai = false;


        public bool Xiugai
        {
            get
            {
                return xiugai;
            }
            set
            {
                // Equal values return before notifying. This early exit is what ends the recursion
                // started in OnPropertyChanged.
                if (xiugai != value)

                    xiugai = value;
                else
                    return;            

                // Goes through OnPropertyChanged like any other property, but the Xiugai branch
                // there leaves the new value in place, so setting false clears the flag and still
                // notifies.
                OnPropertyChanged(new PropertyChangedEventArgs("Xiugai"));

            }
        }      

        string serialNumber = string.Empty;

        public string SerialNumber
        {
            get
            {
                return serialNumber;
            }
            set
            {
                // No equality check: assigning the same serial number still notifies and, while
                // subscribed, marks Xiugai true. The same holds for every setter below that has no
                // comparison.
                serialNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SerialNumber"));
            }
        }

        string appellation = string.Empty;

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

        string remark = string.Empty;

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
        /// Defaults to 100. Compared with exact float equality, so a value that differs only by
        /// rounding counts as a change.
        /// </summary>
        float tuxingbili = 100;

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
                    OnPropertyChanged(new PropertyChangedEventArgs("Tuxingbili"));
                }
            }
        }   

        int theTotal = 0;

        public int TheTotal
        {
            get
            {
                return theTotal;
            }
            set
            {
                // Notifies on every assignment, including when the total is unchanged.
                theTotal = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TheTotal"));
            }
        }

        string artificialInstead = string.Empty;

        public string ArtificialInstead
        {
            get
            {
                return artificialInstead;
            }
            set
            {
                artificialInstead = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ArtificialInstead"));
            }
        }

        /// <summary>
        /// The ten candidate-list strings are independent slots with identical behaviour: they
        /// start as an empty string, not null, and notify on every assignment without comparing.
        /// </summary>
        string candidateList_1 = string.Empty;
        public string CandidateList_1
        {
            get
            {
                return candidateList_1;
            }
            set
            {
                candidateList_1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CandidateList_1"));
            }
        }

        string candidateList_2=string.Empty;
        public string CandidateList_2
        {
            get
            {
                return candidateList_2;
            }
            set
            {
                candidateList_2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CandidateList_2"));
            }
        }

        string candidateList_3 = string.Empty;
        public string CandidateList_3
        {
            get
            {
                return candidateList_3;
            }
            set
            {
                candidateList_3 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CandidateList_3"));
            }
        }


        string candidateList_4 = string.Empty;
        public string CandidateList_4
        {
            get
            {
                return candidateList_4;
            }
            set
            {
                candidateList_4 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CandidateList_4"));
            }
        }

        string candidateList_5 = string.Empty;
        public string CandidateList_5
        {
            get
            {
                return candidateList_5;
            }
            set
            {
                candidateList_5 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CandidateList_5"));
            }
        }

        string candidateList_6 = string.Empty;
        public string CandidateList_6
        {
            get
            {
                return candidateList_6;
            }
            set
            {
                candidateList_6 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CandidateList_6"));
            }
        }

        string candidateList_7 = string.Empty;
        public string CandidateList_7
        {
            get
            {
                return candidateList_7;
            }
            set
            {
                candidateList_7 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CandidateList_7"));
            }
        }

        string candidateList_8 = string.Empty;
        public string CandidateList_8
        {
            get
            {
                return candidateList_8;
            }
            set
            {
                candidateList_8 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CandidateList_8"));
            }
        }

        string candidateList_9 = string.Empty;
        public string CandidateList_9
        {
            get
            {
                return candidateList_9;
            }
            set
            {
                candidateList_9 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CandidateList_9"));
            }
        }

        string candidateList_10 = string.Empty;
        public string CandidateList_10
        {
            get
            {
                return candidateList_10;
            }
            set
            {
                candidateList_10 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CandidateList_10"));
            }
        }

        int displayMode = 0;
        public int DisplayMode
        {
            get
            {
                return displayMode;
            }
            set
            {
                // Only an actual change notifies, unlike DisplayMode_In further down.
                if (displayMode != value)
                {
                    displayMode = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("DisplayMode"));

                }
            }
        }

        /// <summary>
        /// Nullable, so null is a third state distinct from false, and the setter notifies for it
        /// as well.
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
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayTitle_In"));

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
                OnPropertyChanged(new PropertyChangedEventArgs("TitleString_In"));

            }
        }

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
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayText_In"));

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
                OnPropertyChanged(new PropertyChangedEventArgs("TextInstead_In"));

            }
        }

        /// <summary>
        /// Unlike DisplayMode, this notifies even when the value is unchanged.
        /// </summary>
        int displayMode_In = 0;
        public int DisplayMode_In
        {
            get
            {
                return displayMode_In;
            }
            set
            {
                displayMode_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DisplayMode_In"));

            }
        }

        /// <summary>
        /// Same nullable, always-notify pattern as the _In flags. Its counterpart for the _End
        /// group is IsDisplayXuanpiao_End.
        /// </summary>
        bool? isDisplayXuanpiao = false;

        public bool? IsDisplayXuanpiao
        {
            get
            {
                return isDisplayXuanpiao;
            }
            set
            {
                isDisplayXuanpiao = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayXuanpiao"));

            }
        }      
    

        /// <summary>
        /// The _End title and text members repeat the _In ones as a second, separately stored set,
        /// with the same always-notify setters.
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
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayTitle_End"));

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
                OnPropertyChanged(new PropertyChangedEventArgs("TitleString_End"));

            }
        }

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
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayText_End"));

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
                OnPropertyChanged(new PropertyChangedEventArgs("TextInstead_End"));

            }
        }        
       
        int theresult = 0;

        public int Theresult
        {
            get
            {
                return theresult;
            }
            set
            {
                // Only changed values notify, as with Number and Alignment below.
                if (theresult != value)
                {
                    theresult = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Theresult"));
                   
                }
            }
        }   

        int number = 0;
        public int Number
        {
            get
            {
                return number;
            }
            set
            {
                if (number != value)
                {
                    number = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Number"));
                }
            }
        }

        bool? isDisplayXuanpiao_End = false;
        public bool? IsDisplayXuanpiao_End
        {
            get
            {
                return isDisplayXuanpiao_End;
            }
            set
            {
                isDisplayXuanpiao_End = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDisplayXuanpiao_End"));

            }
        }      

        int alignment = 0;

        public int Alignment
        {
            get
            {
                return alignment;
            }
            set
            {
                if (alignment != value)
                {
                    alignment = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Alignment"));

                }
            }
        }          

        /// <summary>
        /// Plain auto-properties from here on. Assigning them raises no PropertyChanged and never
        /// touches Xiugai, so a view bound to them is not refreshed and edits to them do not mark
        /// the model changed.
        /// </summary>
        public string UserName
        {
            get;
            set;
        }

        public DateTime UsedDatetime
        {
            get;
            set;
        }      

        string id = string.Empty;

        /// <summary>
        /// Unlike the auto-properties around it, ID notifies and sets Xiugai on every assignment.
        /// </summary>
        public string ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ID"));

            }
        }
    
        /// <summary>
        /// Set to false by the constructor and serialized with the rest. Changes are silent.
        /// </summary>
        public bool UseImage
        {
            get;set;
        }

        public bool UseImage_End
        {
            get;
            set;
        }

        /// <summary>
        /// Null until assigned, because the constructor sets only UseImage and BJYanse. Only the
        /// array reference is stored, so changing the array's contents raises nothing and leaves
        /// Xiugai as it was.
        /// </summary>
        public byte[] BJImages
        {
            get;set;
        }

        /// <summary>
        /// Same as BJImages but for the _End group: null by default, silent on assignment.
        /// </summary>
        public byte[] BJImages_End
        {
            get;
            set;
        }

        /// <summary>
        /// Initialized from TheColorString.Backgroud in the constructor; later assignments do not
        /// notify.
        /// </summary>
        public string BJYanse
        {
            get;
            set;
        }

        /// <summary>
        /// Initialized the same way as BJYanse, independently, so changing one leaves the other as
        /// it was.
        /// </summary>
        public string BJYanse_End
        {
            get;
            set;
        }
    }
}

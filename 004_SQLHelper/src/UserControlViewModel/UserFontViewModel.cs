/*
 * Bindable font settings made of a family, a numeric style code, a size, a colour string and a
 * height, marked [Serializable]. Both constructors assign all five fields, so the field
 * initializers never outlast construction. The parameterless constructor reads
 * TheColorString.FontColor, which on first access runs TheColorString's static constructor and its
 * read or write of defaultColor.xml.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;
using SQLHelper.DataClass;

namespace SQLHelper.UserControlViewModel
{
    [Serializable]
    public class UserFontViewModel : System.ComponentModel.INotifyPropertyChanged
    {

        private string _fontfamily = "宋体";
        private int fontStyle = 0;     //0 正常
        //1 斜体
        //2 粗体
        //3 下划线
        private int fontSize = 15;
        /// <summary>
        /// The colour is held as text, not as a Brush; nothing here checks that it names a valid
        /// colour.
        /// </summary>
        private string fontColor = "Black";
        private int fontHeight = 15;

        /// <summary>
        /// family and fcolor are stored like the other arguments. The brush created below is
        /// never used.
        /// </summary>
        public UserFontViewModel(String family, int fstyle, int fsize, String fcolor, int fheight)
        {
            this._fontfamily = family;
            this.fontStyle = fstyle;
            this.fontSize = fsize;
            this.fontColor = fcolor;
            Brush b = new SolidColorBrush(Colors.AntiqueWhite);

            this.fontHeight = fheight;

        }


        public UserFontViewModel()
        {
             _fontfamily = "宋体";
             fontStyle = 0;     //0 正常
            //1 斜体
            //2 粗体
            //3 下划线
             fontSize = 45;
            fontColor = TheColorString.FontColor;
            fontHeight = 45;
        }


        #region INotifyPropertyChanged 成员
        /// <summary>
        /// The field: target puts NonSerialized on the delegate field behind the event, so
        /// subscribers are not serialized with the settings; after deserialization the event is
        /// null, which OnPropertyChanged already handles.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        /// <summary>
        /// The raised names keep the leading underscore, so bindings must use "_FontFamily",
        /// "_FontStyle" and "_FontSize".
        /// </summary>
        public string _FontFamily
        {
            get
            {
                return this._fontfamily;
            }
            set
            {
                this._fontfamily = value;
                OnPropertyChanged(new PropertyChangedEventArgs("_FontFamily"));
            }
        }
        /// <summary>
        /// Any int is accepted; nothing limits it to the codes listed at the field.
        /// </summary>
        public int _FontStyle
        {
            get
            {
                return this.fontStyle;
            }
            set
            {
                this.fontStyle = value;
                OnPropertyChanged(new PropertyChangedEventArgs("_FontStyle"));
            }
        }
        public int _FontSize
        {
            get
            {
                return this.fontSize;
            }
            set
            {
                this.fontSize = value;
                OnPropertyChanged(new PropertyChangedEventArgs("_FontSize"));
            }
        }
        public string FontColor
        {
            get
            {
                return this.fontColor;
            }
            set
            {
                this.fontColor = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FontColor"));
            }
        }

        public int FontHeight
        {
            get
            {
                return this.fontHeight;
            }
            set
            {
                this.fontHeight = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FontHeight"));
            }
        }

    }
}

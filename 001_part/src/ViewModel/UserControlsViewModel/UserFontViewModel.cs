/*
 * Holds the font settings a control can bind to: family name, style, size, colour and height. Each
 * setter stores the value and then raises PropertyChanged with the property's own name, so bound
 * views read it again. The constructor sets the family and colour strings, and the field
 * initializers set the three numbers.
 */
using System.ComponentModel;

namespace 数字表决系统.ViewModel.UserControlsViewModel
{
   public class UserFontViewModel : INotifyPropertyChanged
    {
        public UserFontViewModel()
        {
            // Both defaults are plain strings. Nothing here checks that they name an installed
            // font or a known colour, so any conversion happens where they are used.
            fontFamily = "宋体";
            fontColor = "Black";
        }
        private string fontFamily;
        private string fontColor;


        //接口 INotifyPropertyChanged 的成员 
        public event PropertyChangedEventHandler PropertyChanged;

        //用于绑定数据更新的事件
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // The event field is null while no handler is attached, and invoking a null delegate
            // throws, so the call is skipped.
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        //字体名
        public string _FontFamily
        {
            get { return fontFamily; }
            set
            {
                fontFamily = value;
                OnPropertyChanged(new PropertyChangedEventArgs("_FontFamily"));
            }
        }

        private int fontStyle = 0;
        //字体样式
        public int _FontStyle
        {
            get { return fontStyle; }
            set
            {
                fontStyle = value;
                OnPropertyChanged(new PropertyChangedEventArgs("_FontStyle"));
            }
        }

        /// <summary>
        /// FontSize and FontHeight both start at 15 but use separate fields, so setting one neither
        /// changes the other nor sends a notification for it.
        /// </summary>
        private int fontSize = 15;
        //字体大小
        public int _FontSize
        {
            get { return fontSize; }
            set
            {
                fontSize = value;
                OnPropertyChanged(new PropertyChangedEventArgs("_FontSize"));
            }
        }

        //字体颜色
        public string FontColor
        {
            get { return fontColor; }
            set
            {
                fontColor = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FontColor"));
            }
        }

        private int fontHeight = 15;
        /// <summary>
        /// 字体的高度
        /// </summary>
        public int FontHeight
        {
            get { return fontHeight; }
            set
            {
                fontHeight = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FontHeight"));
            }
        }

    }

}

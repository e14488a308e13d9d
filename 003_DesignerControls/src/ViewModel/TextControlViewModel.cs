using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace Designer.ViewModel
{
    /// <summary>
    /// What a TextControl shows. PropertyGrid edits it and TextControl binds to it, so every change
    /// is raised through PropertyChanged.
    /// </summary>
    public class TextControlViewModel : INotifyPropertyChanged
    {
        private string text = "文本";
        private FontFamily fontFamily = new FontFamily("Microsoft YaHei");
        private double fontSize = 30;
        private Brush foreground = Brushes.Black;
        private string foreGroundText = Colors.Black.ToString();
        private TextAlignment alignment = TextAlignment.Left;
        private FontWeight fontWeight = FontWeights.Normal;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(name));
        }

        public string _Text
        {
            get { return text; }
            set { text = value; OnPropertyChanged("_Text"); }
        }

        /// <summary>
        /// Never null: saving stores its ToString().
        /// </summary>
        public FontFamily _FontFamily
        {
            get { return fontFamily; }
            set { fontFamily = value ?? new FontFamily("Microsoft YaHei"); OnPropertyChanged("_FontFamily"); }
        }

        public double _FontSize
        {
            get { return fontSize; }
            set { fontSize = value; OnPropertyChanged("_FontSize"); }
        }

        /// <summary>
        /// Setting a solid brush also sets ForeGround to its colour text (#AARRGGBB), the string saving stores.
        /// </summary>
        public Brush _Foreground
        {
            get { return foreground; }
            set
            {
                foreground = value;
                SolidColorBrush solid = value as SolidColorBrush;
                if (solid != null) ForeGround = solid.Color.ToString();
                OnPropertyChanged("_Foreground");
            }
        }

        /// <summary>
        /// The foreground colour as text ColorConverter parses (a colour name or #AARRGGBB).
        /// </summary>
        public string ForeGround
        {
            get { return foreGroundText; }
            set { foreGroundText = value; OnPropertyChanged("ForeGround"); }
        }

        public TextAlignment _Alignment
        {
            get { return alignment; }
            set { alignment = value; OnPropertyChanged("_Alignment"); }
        }

        public FontWeight _FontWeight
        {
            get { return fontWeight; }
            set { fontWeight = value; OnPropertyChanged("_FontWeight"); }
        }
    }
}

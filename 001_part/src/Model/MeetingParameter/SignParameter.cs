/*
 * Builds the sign-in display settings from a stored SignSetModel and an array of user fonts. It
 * holds the background alignment code and a title font description for binding.
 */
using SQLHelper.DataClass.MeetingProcess.SignFonts;
using SQLHelper.DataClass.SignSetModel;
using SQLHelper.UserControlViewModel;
using System.ComponentModel;

namespace 数字表决系统.Model.MeetingParameter
{
    public class SignParameter:INotifyPropertyChanged
    {
        public SignParameter(SignSetModel sm,UserFontViewModel[] fonts)
        {
            Alignment_In = sm.Alignment_In.Value;
            // The constructor sets the alignment through its property before any listener can
            // subscribe, so no event is raised here. It then builds the title font from the same
            // model.
            Initfonts(sm, fonts);
        }

        private int alignment_In = 0;

        /// <summary>
        /// 签到背景图片对齐方式  填充、左、中...
        /// </summary>
        public int Alignment_In
        {
            get { return alignment_In; }
            set { alignment_In = value; OnPropertyChanged(new PropertyChangedEventArgs("Alignment_In")); }
        }
        

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if(PropertyChanged!=null)
            {
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Only fonts[2] is used for the title, so the array needs at least three entries. Its
        /// FontColor must be a colour string that ColorConverter accepts, such as "#FF0000", or the
        /// conversion throws.
        /// </summary>
        private void Initfonts(SignSetModel sm,UserFontViewModel[] fonts)
        {
            BiaotiTextBlockFont = new TextBlockFont();
            BiaotiTextBlockFont.IsDisplay = sm.IsDisplayTitle_In.Value;
            BiaotiTextBlockFont._Text = sm.TitleString_In;
            BiaotiTextBlockFont._FontSize = fonts[2]._FontSize;
            BiaotiTextBlockFont._Foregroung = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(fonts[2].FontColor));

            // A FontStyle of 0 gives normal weight; any other value, such as 1 or 2, gives bold.
            BiaotiTextBlockFont._FontWeight = (fonts[2]._FontStyle == 0) ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold;
            BiaotiTextBlockFont._FontFamily = new System.Windows.Media.FontFamily(fonts[2]._FontFamily);
        }

        /// <summary>
        /// Unlike Alignment_In, this auto-property raises no PropertyChanged when it is set.
        /// </summary>
        public TextBlockFont BiaotiTextBlockFont { get; set; }
    }
}

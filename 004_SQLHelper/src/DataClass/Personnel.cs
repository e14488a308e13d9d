/*
 * Pairs a Name and a Number with a Brush for bound display, each setter raising PropertyChanged
 * through the private onPropertyChanged. StringToHouxuanlist in SQLHelper builds these with the
 * empty constructor and fills only Name and Number, and GetHouxuanlist writes back only those two,
 * so PillarBrush is not part of the stored text.
 */
using System.ComponentModel;
using System.Windows.Media;

namespace SQLHelper.DataClass
{
    public class Personnel : INotifyPropertyChanged
    {
        private string name = "";
        private int number = 0;
        /// <summary>
        /// Null by default, so an instance made with the empty constructor has no brush until
        /// PillarBrush is set.
        /// </summary>
        private Brush pillarBrush = null;


        public Personnel()
        {
        }

        public Personnel(string str, int num, Brush b)
        {
            // Assigns through the setters; during construction no handler can be attached yet, so
            // no event is actually delivered.
            this.Name = str;
            this.Number = num;
            this.PillarBrush = b;
        }

        #region INotifyPropertyChanged 成员
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        private void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
                onPropertyChanged("Name");
            }
        }

        public int Number
        {
            get
            {
                return number;
            }
            set
            {
                number = value;
                onPropertyChanged("Number");
            }
        }

        /// <summary>
        /// 皮柱颜色
        /// </summary>
        public Brush PillarBrush
        {
            get
            {
                return pillarBrush;
            }
            set
            {
                pillarBrush = value;
                onPropertyChanged("PillarBrush");
            }
        }
    }
}

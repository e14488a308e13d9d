/*
 * Bindable item with a Name, a Number and a PillarBrush; each setter stores its value and raises
 * PropertyChanged with the property's name. The three-argument constructor goes through those
 * setters, so its three notifications reach no handler, since nothing can subscribe before
 * construction finishes.
 */
using System.ComponentModel;
using System.Windows.Media;

namespace 数字表决系统.Model.Windows.VoteViewModel
{
    public class Personnel : INotifyPropertyChanged
    {
        //// 实现 INotifyPropertyChanged 接口，该接口使数据可回读
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Private, so only this class's setters raise change notifications; it does nothing when
        /// no handler is attached.
        /// </summary>
        private void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Leaves Name empty, Number 0 and PillarBrush null.
        /// </summary>
        public Personnel()
        { 
		
        }
        public Personnel(string str, int num, Brush b )
        {
            Name  = str;
            Number = num;
            PillarBrush = b ;
        }

        private string name = "";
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

        private int number = 0;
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
        /// Starts null until it is assigned through the property or the three-argument constructor.
        /// </summary>
        private Brush pillarBrush = null;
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

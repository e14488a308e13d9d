/*
 * Holds one pie-chart slice's color, value and name, and raises PropertyChanged after every set,
 * even when the value is unchanged, so bound views refresh.
 */
using System.ComponentModel;
using System.Windows.Media;

namespace 数字表决系统.Model
{
    /// <summary>
    /// 饼图的一块：颜色、数值和名称
    /// </summary>
    public class PieSegment : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string name)
        {
            // With no subscribers the event is null, so nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        private Color color;
        public Color Color
        {
            get { return color; }
            set { color = value; OnPropertyChanged("Color"); }
        }

        private double value;
        public double Value
        {
            get { return this.value; }
            // The field is qualified with this because the setter's value keyword shadows it.
            set { this.value = value; OnPropertyChanged("Value"); }
        }

        /// <summary>
        /// Starts as "" so a new slice never shows a null name.
        /// </summary>
        private string name = "";
        public string Name
        {
            get { return name; }
            set { name = value; OnPropertyChanged("Name"); }
        }
    }
}

/*
 * View-model holding an ID, a DanYuan string and a Name for WPF data binding. Each setter stores
 * the value and then raises PropertyChanged with the property's name, even when the new value
 * equals the old one, so bound controls refresh on every assignment. Strings start empty rather
 * than null and ID starts at 0.
 */
using System.ComponentModel;

namespace 数字表决系统.ViewModel
{
    public class OnlineDanYuan : INotifyPropertyChanged
    {
        int id;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises nothing when no handler is attached.
        /// </summary>
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
                PropertyChanged(this, e);
        }

        public int ID
        {
            set
            {
                id = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ID"));
            }
            get
            {
                return id;
            }
        }

        string danyuan = string.Empty;
        public string DanYuan
        {
            set
            {
                danyuan = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DanYuan"));
            }
            get
            {
                return danyuan;
            }
        }

        string name=string.Empty;
        public string Name
        {
            set
            {
                name = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
            get
            {
                return name;
            }
        }

        public OnlineDanYuan()
        {
        }
    }
}

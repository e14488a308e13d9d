using System.ComponentModel;

namespace 会议表决系统.View.Windows.MiFareCardReader
{
    /// <summary>
    /// Base of the card reader view model: raises PropertyChanged for the named property.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}

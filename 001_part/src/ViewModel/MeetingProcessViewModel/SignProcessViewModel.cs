/*
 * Declares a view model that offers only the change-notification event and the method that raises
 * it. It holds no data, and its constructor does nothing.
 */
using System.ComponentModel;
using System.Windows;

namespace 数字表决系统.ViewModel.MeetingProcessViewModel
{
    public class SignProcessViewModel : INotifyPropertyChanged
    {
        #region 事件定义
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        #endregion

        public SignProcessViewModel()
        {
        }
    }
}

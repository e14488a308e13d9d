using System.ComponentModel;
using System.Windows.Controls;
using Designer.Controls;

namespace Designer.ViewModel
{
    /// <summary>
    /// DataContext of the preview window: the canvas it shows (meeting process) or the designer's
    /// scroll viewer it mirrors (vice screen page).
    /// </summary>
    public class PreviewViewModel : INotifyPropertyChanged
    {
        private DesignerCanvas designerCanvas;
        private ScrollViewer designerScrollViewer;

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(name));
        }

        public DesignerCanvas DesignerCanvas
        {
            get { return designerCanvas; }
            set { designerCanvas = value; OnPropertyChanged("DesignerCanvas"); }
        }

        public ScrollViewer DesignerScrollViewer
        {
            get { return designerScrollViewer; }
            set { designerScrollViewer = value; OnPropertyChanged("DesignerScrollViewer"); }
        }
    }
}

using System.Windows;
using System.Windows.Controls;

namespace Designer.Controls
{
    /// <summary>
    /// Lets the user choose an image file to put on the designer canvas; reports its path.
    /// </summary>
    public partial class ImageSetting : UserControl
    {
        public delegate void ControlResponse(int type, object sender);

        /// <summary>
        /// Raised with type 1 and the chosen image file's path.
        /// </summary>
        public event ControlResponse ControlresponseEvent;

        public ImageSetting()
        {
            InitializeComponent();
        }

        private void addImageButton_Click(object sender, RoutedEventArgs e)
        {
            string path = ImageFile.Choose();
            if (path == null) return;
            ControlResponse handler = ControlresponseEvent;
            if (handler != null) handler(1, path);
        }
    }
}

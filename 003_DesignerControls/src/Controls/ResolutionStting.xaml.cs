using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Designer.Controls
{
    /// <summary>
    /// The second screen's resolution ("default" = the second screen itself, or "W*H" pixels) and
    /// the canvas background: a named colour or an image file.
    /// </summary>
    public partial class ResolutionStting : UserControl
    {
        public delegate void ControlResponse(int type, object sender);
        public delegate void SeletionChangeEventHandler(object sender);

        /// <summary>
        /// type 0: the chosen colour's name; type 1: the chosen image file's path.
        /// </summary>
        public event ControlResponse ControlresponseEvent;

        /// <summary>
        /// Raised when the resolution changes; Selection holds the new one.
        /// </summary>
        public event SeletionChangeEventHandler SeletionChangedEvent;

        private static readonly string[] Resolutions =
        {
            "800*600", "1024*768", "1152*864", "1280*720", "1280*768", "1280*800", "1280*960", "1280*1024",
            "1360*768", "1366*768", "1440*900", "1600*900", "1600*1200", "1680*1050", "1920*1080",
            "1920*1200", "2560*1440", "3840*2160"
        };

        // Set while the code changes a list, so only the user's choices raise the events.
        private bool quiet = false;

        public ResolutionStting()
        {
            InitializeComponent();
            resolutionComboBox.Items.Add(new ComboBoxItem() { Content = "默认（副屏）", Tag = "default" });
            foreach (string r in Resolutions)
                resolutionComboBox.Items.Add(new ComboBoxItem() { Content = r, Tag = r });
            NamedColors.Fill(colorComboBox);
        }

        /// <summary>
        /// "default" or "W*H" in pixels; null while nothing is selected.
        /// </summary>
        public string Selection
        {
            get
            {
                ComboBoxItem item = resolutionComboBox.SelectedItem as ComboBoxItem;
                return item == null ? null : (string)item.Tag;
            }
        }

        /// <summary>
        /// Shows the canvas's current background.
        /// </summary>
        public void SetBrush(Brush brush)
        {
            quiet = true;
            swatch.Background = brush;
            NamedColors.Select(colorComboBox, brush);
            quiet = false;
        }

        /// <summary>
        /// Selects "default" and raises SeletionChangedEvent.
        /// </summary>
        public void SetSelection()
        {
            quiet = true;
            resolutionComboBox.SelectedIndex = 0;
            quiet = false;
            OnSeletionChanged();
        }

        /// <summary>
        /// Selects "w*h" and raises SeletionChangedEvent; when the list has no such entry nothing changes.
        /// </summary>
        public void UpdateSelection(int w, int h)
        {
            string wanted = w + "*" + h;
            for (int i = 0; i < resolutionComboBox.Items.Count; i++)
            {
                if ((string)((ComboBoxItem)resolutionComboBox.Items[i]).Tag == wanted)
                {
                    quiet = true;
                    resolutionComboBox.SelectedIndex = i;
                    quiet = false;
                    OnSeletionChanged();
                    return;
                }
            }
        }

        private void OnSeletionChanged()
        {
            SeletionChangeEventHandler handler = SeletionChangedEvent;
            if (handler != null) handler(this);
        }

        private void OnControlresponse(int type, object sender)
        {
            ControlResponse handler = ControlresponseEvent;
            if (handler != null) handler(type, sender);
        }

        private void resolutionComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (quiet || resolutionComboBox.SelectedItem == null) return;
            OnSeletionChanged();
        }

        private void colorComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string name = NamedColors.Selected(colorComboBox);
            if (quiet || name == null) return;
            swatch.Background = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString(name));
            OnControlresponse(0, name);
        }

        private void imageButton_Click(object sender, RoutedEventArgs e)
        {
            string path = ImageFile.Choose();
            if (path == null) return;
            quiet = true;
            colorComboBox.SelectedIndex = -1;
            quiet = false;
            swatch.Background = null;
            OnControlresponse(1, path);
        }
    }
}

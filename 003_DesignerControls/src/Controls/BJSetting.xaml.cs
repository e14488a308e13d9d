using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Designer.Controls
{
    /// <summary>
    /// A background chooser: a named colour or an image file.
    /// </summary>
    public partial class BJSetting : UserControl
    {
        public delegate void ControlResponse(bool b, object sender);

        /// <summary>
        /// true: sender is the chosen image file's bytes; false: sender is the chosen colour's name.
        /// </summary>
        public event ControlResponse ControlresponseEvent;

        private bool quiet = false;

        public BJSetting()
        {
            InitializeComponent();
            NamedColors.Fill(colorComboBox);
        }

        /// <summary>
        /// Shows the colour the text names (a name or #AARRGGBB); raises nothing.
        /// </summary>
        public void SetBrush(string color)
        {
            Brush brush = null;
            try
            {
                if (!string.IsNullOrEmpty(color))
                    brush = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString(color));
            }
            catch (Exception)
            {
            }
            quiet = true;
            swatch.Background = brush;
            NamedColors.Select(colorComboBox, brush);
            quiet = false;
        }

        private void OnControlresponse(bool b, object sender)
        {
            ControlResponse handler = ControlresponseEvent;
            if (handler != null) handler(b, sender);
        }

        private void colorComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string name = NamedColors.Selected(colorComboBox);
            if (quiet || name == null) return;
            swatch.Background = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString(name));
            OnControlresponse(false, name);
        }

        private void imageButton_Click(object sender, RoutedEventArgs e)
        {
            string path = ImageFile.Choose();
            if (path == null) return;
            byte[] bytes = File.ReadAllBytes(path);
            quiet = true;
            colorComboBox.SelectedIndex = -1;
            quiet = false;
            swatch.Background = null;
            OnControlresponse(true, bytes);
        }
    }
}

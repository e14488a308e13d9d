using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Designer.Controls
{
    /// <summary>
    /// The colour lists of the setting controls: one item per named colour (Tag = the name, which
    /// System.Windows.Media.ColorConverter parses), shown with a swatch.
    /// </summary>
    internal static class NamedColors
    {
        public static void Fill(ComboBox comboBox)
        {
            foreach (PropertyInfo pi in typeof(Colors).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                StackPanel item = new StackPanel();
                item.Orientation = Orientation.Horizontal;
                item.Tag = pi.Name;
                item.Children.Add(new Border() { Width = 16, Height = 12, Margin = new Thickness(0, 0, 4, 0), BorderBrush = Brushes.Gray, BorderThickness = new Thickness(1), Background = new SolidColorBrush((Color)pi.GetValue(null, null)) });
                item.Children.Add(new TextBlock() { Text = pi.Name });
                comboBox.Items.Add(item);
            }
        }

        /// <summary>
        /// The name of the selected colour, or null.
        /// </summary>
        public static string Selected(ComboBox comboBox)
        {
            FrameworkElement item = comboBox.SelectedItem as FrameworkElement;
            return item == null ? null : (string)item.Tag;
        }

        /// <summary>
        /// Selects the named colour equal to the brush's colour; clears the selection when none is.
        /// </summary>
        public static void Select(ComboBox comboBox, Brush brush)
        {
            SolidColorBrush solid = brush as SolidColorBrush;
            comboBox.SelectedIndex = -1;
            if (solid == null) return;
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                string name = (string)((FrameworkElement)comboBox.Items[i]).Tag;
                if ((Color)System.Windows.Media.ColorConverter.ConvertFromString(name) == solid.Color)
                {
                    comboBox.SelectedIndex = i;
                    return;
                }
            }
        }
    }
}

// Stand-in for the third-party WPF property-grid brush editor (WPG.Themes.TypeEditors.BrushEditorControl
// from the NEWWPG assembly), which is not served here. Only what Designer's PropertyGrid and 001's UserFont
// use: the Brush property and the BrushChanged event. The user picks a named colour from the list or types
// a colour (a name or #AARRGGBB) in the box; that makes a new SolidColorBrush, which becomes Brush and is
// passed as the sender of BrushChanged. Setting Brush from code only shows it and raises nothing.
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace WPG.Themes.TypeEditors
{
    public class BrushEditorControl : UserControl
    {
        public static readonly DependencyProperty BrushProperty = DependencyProperty.Register(
            "Brush", typeof(Brush), typeof(BrushEditorControl), new PropertyMetadata(null, OnBrushPropertyChanged));

        public event PropertyChangedEventHandler BrushChanged;

        private readonly Border swatch = new Border();
        private readonly ComboBox colorComboBox = new ComboBox();
        private readonly TextBox colorTextBox = new TextBox();
        private bool showing = false;

        public BrushEditorControl()
        {
            swatch.Width = 24;
            swatch.Height = 20;
            swatch.BorderBrush = Brushes.Gray;
            swatch.BorderThickness = new Thickness(1);
            swatch.Margin = new Thickness(0, 0, 4, 0);
            colorComboBox.Width = 120;
            colorComboBox.Margin = new Thickness(0, 0, 4, 0);
            colorTextBox.Width = 80;
            // Every static property of Colors is a named colour ColorConverter can parse.
            foreach (PropertyInfo pi in typeof(Colors).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                StackPanel item = new StackPanel();
                item.Orientation = Orientation.Horizontal;
                item.Tag = (Color)pi.GetValue(null, null);
                item.Children.Add(new Border() { Width = 16, Height = 12, Margin = new Thickness(0, 0, 4, 0), Background = new SolidColorBrush((Color)item.Tag) });
                item.Children.Add(new TextBlock() { Text = pi.Name });
                colorComboBox.Items.Add(item);
            }
            colorComboBox.SelectionChanged += ColorComboBox_SelectionChanged;
            colorTextBox.KeyDown += ColorTextBox_KeyDown;
            colorTextBox.LostFocus += (s, e) => ApplyText();

            StackPanel panel = new StackPanel();
            panel.Orientation = Orientation.Horizontal;
            panel.Children.Add(swatch);
            panel.Children.Add(colorComboBox);
            panel.Children.Add(colorTextBox);
            Content = panel;
        }

        /// <summary>
        /// The edited brush. Setting it from code shows it and raises nothing.
        /// </summary>
        public Brush Brush
        {
            get { return (Brush)GetValue(BrushProperty); }
            set { SetValue(BrushProperty, value); }
        }

        private static void OnBrushPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((BrushEditorControl)d).Show((Brush)e.NewValue);
        }

        private void Show(Brush brush)
        {
            showing = true;
            try
            {
                swatch.Background = brush;
                SolidColorBrush solid = brush as SolidColorBrush;
                colorTextBox.Text = solid == null ? "" : solid.Color.ToString();
                colorComboBox.SelectedIndex = -1;
                if (solid != null)
                {
                    for (int i = 0; i < colorComboBox.Items.Count; i++)
                    {
                        if ((Color)((FrameworkElement)colorComboBox.Items[i]).Tag == solid.Color)
                        {
                            colorComboBox.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            finally
            {
                showing = false;
            }
        }

        private void ColorComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (showing || colorComboBox.SelectedItem == null) return;
            Pick((Color)((FrameworkElement)colorComboBox.SelectedItem).Tag);
        }

        private void ColorTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter) ApplyText();
        }

        private void ApplyText()
        {
            if (showing) return;
            SolidColorBrush solid = Brush as SolidColorBrush;
            if (solid != null && colorTextBox.Text == solid.Color.ToString()) return;
            Color color;
            try
            {
                color = (Color)ColorConverter.ConvertFromString(colorTextBox.Text);
            }
            catch (Exception)
            {
                // Text that is no colour is put back to the current brush.
                Show(Brush);
                return;
            }
            Pick(color);
        }

        /// <summary>
        /// A colour chosen by the user becomes a new SolidColorBrush, shown and reported.
        /// </summary>
        private void Pick(Color color)
        {
            SolidColorBrush brush = new SolidColorBrush(color);
            Brush = brush;
            PropertyChangedEventHandler handler = BrushChanged;
            if (handler != null) handler(brush, new PropertyChangedEventArgs("Brush"));
        }
    }
}

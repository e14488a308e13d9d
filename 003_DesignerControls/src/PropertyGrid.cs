/*
 * Editor panel for text styling. The constructor fills the font, size, colour, alignment and
 * weight pickers. Each selection handler casts DataContext to TextControlViewModel, writes one
 * underscore-prefixed property, reassigns DataContext and then raises CheckedEvent so a listener
 * can react to the edit. Update runs the other way, pushing the view model's foreground and size
 * back into the editors. A non-null DataContext of any other type makes these casts throw
 * InvalidCastException.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Drawing;
using WPG.Themes.TypeEditors;
using Designer.ViewModel;
using System.ComponentModel;
namespace Designer.Controls
{
    /// <summary>
    /// PropertyGrid.xaml 的交互逻辑
    /// </summary>
    public partial class PropertyGrid : UserControl
    {
        public PropertyGrid()
        {
            InitializeComponent();
            InitFontFamily(typefaceComboBox);
            // Because k is raised before each add below 100, sizes run 20, 25 … 100. From 100 the
            // step is 10 and 100 itself is skipped so it is not listed twice, giving 110 … 300; k
            // then reaches 310 and the loop ends.
            double k = 15;
            while (k <= 300)
            {
                if (k < 100)
                {
                    k += 5;
                    FontSizeComboBox.Items.Add(k);
                }
                else
                {
                    if (k != 100) FontSizeComboBox.Items.Add(k);
                    k += 10;
                }
            }
            // Every static property of Brushes is named after a known colour, so ConvertFromString
            // can parse its name. The swatch keeps that name in Name, and
            // comboBox1_SelectionChanged reads the colour back from it.
            Type t = typeof(System.Windows.Media.Brushes);
            System.Reflection.PropertyInfo[] count = t.GetProperties();
            foreach (System.Reflection.PropertyInfo pi in count)
            {
                TextBlock tb = new TextBlock();
                tb.Name = pi.Name;
                tb.Width = 160;
                System.Windows.Media.Brush s = new SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString((pi.Name)));
                tb.Background = s;
                comboBox1.Items.Add(tb);
            }
            // These are localized strings from application resources, and FindResource throws if a
            // key is absent. Their order matters because the handlers map SelectedIndex, not text:
            // 0/1/2 are left/center/right, and 0/1 are normal/bold.
            AligningComboBox.Items.Add(Application.Current.FindResource("zuoduiqi").ToString());
            AligningComboBox.Items.Add(Application.Current.FindResource("juzhongduiqi").ToString());
            AligningComboBox.Items.Add(Application.Current.FindResource("youduiqi").ToString());
            StylecomboBox.Items.Add(Application.Current.FindResource("zhengchang").ToString());
            StylecomboBox.Items.Add(Application.Current.FindResource("cuti").ToString());
        }
        /// <summary>
        /// Adds each system font's zh-cn family name when it has one, otherwise its en-us name.
        /// Fonts with neither are skipped, and the added strings are later passed to the FontFamily
        /// constructor by name.
        /// </summary>
        private void InitFontFamily(ComboBox cboFontFamily)
        {
            foreach (var lvFontFamily in System.Windows.Media.Fonts.SystemFontFamilies)
            {
                var lvFamilyNames = lvFontFamily.FamilyNames;
                if (lvFamilyNames.ContainsKey(System.Windows.Markup.XmlLanguage.GetLanguage("zh-cn")))
                {
                    string lvFontName = null;
                    if (lvFamilyNames.TryGetValue(System.Windows.Markup.XmlLanguage.GetLanguage("zh-cn"), out lvFontName))
                    {
                        cboFontFamily.Items.Add(lvFontName);
                    }
                }
                else
                {
                    string lvFontName = null;
                    if (lvFamilyNames.TryGetValue(System.Windows.Markup.XmlLanguage.GetLanguage("en-us"), out lvFontName))
                    {
                        cboFontFamily.Items.Add(lvFontName);
                    }
                }
            }
        }

        public delegate void CheckedEventHandler(Object sender);

        public event CheckedEventHandler CheckedEvent;

        /// <summary>
        /// Raised after every successful edit, with only this control as sender; it does nothing
        /// when no handler is attached.
        /// </summary>
        public virtual void OnChecked()
        {
            if (CheckedEvent != null)
            {
                CheckedEvent(this);
            }
        }
        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            ViewModel.TextControlViewModel dc = (ViewModel.TextControlViewModel)this.DataContext;
            // The cast above does not fail on null, so checking afterwards still stops before dc
            // is dereferenced.
            if (this.DataContext == null) return;
            dc._Text = textBox.Text;
            this.DataContext = dc;
            OnChecked();
        }

        private void typefaceComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ViewModel.TextControlViewModel dc = (ViewModel.TextControlViewModel)this.DataContext;
            if (dc != null && typefaceComboBox.SelectedItem != null)
                dc._FontFamily = new System.Windows.Media.FontFamily((string)typefaceComboBox.SelectedItem);
            OnChecked();
        }

        private void FontSizeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (FontSizeComboBox.SelectedItem == null) return;
            // Items are doubles, so ToString and Parse round-trip the value under the current
            // culture.
            Double fontsize = Double.Parse(FontSizeComboBox.SelectedItem.ToString());
            ViewModel.TextControlViewModel dc = (ViewModel.TextControlViewModel)this.DataContext;
            if (this.DataContext == null) return;
            dc._FontSize = fontsize;
            this.DataContext = dc;
            OnChecked();
        }
        private void comboBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comboBox1.SelectedItem == null) return;
            TextBlock colorSelected = (TextBlock)comboBox1.SelectedItem;
            ViewModel.TextControlViewModel dc = (ViewModel.TextControlViewModel)this.DataContext;
            if (this.DataContext == null) return;
            // The colour is rebuilt from the swatch's Name, and ForeGround keeps that same colour
            // name as text.
            System.Windows.Media.Brush s = new SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString((colorSelected.Name)));
            dc._Foreground = s;
            dc.ForeGround = colorSelected.Name;
            this.DataContext = dc;
            OnChecked();
        }
        private void AligningComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (AligningComboBox.SelectedItem == null) return;
            if (this.DataContext == null) return;
            // SelectedIndex cannot be -1 here because a null SelectedItem already returned. Any
            // index outside 0–2 keeps the Left default.
            int index = AligningComboBox.SelectedIndex;
            TextAlignment textAlignment = TextAlignment.Left;
            switch (index)
            {
                case 0:
                    textAlignment = TextAlignment.Left;
                    break;
                case 1:
                    textAlignment = TextAlignment.Center;
                    break;
                case 2:
                    textAlignment = TextAlignment.Right;
                    break;
            }
            ViewModel.TextControlViewModel dc = (ViewModel.TextControlViewModel)this.DataContext;
            dc._Alignment = textAlignment;
            this.DataContext = dc;
            OnChecked();
        }
        private void StylecomboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            String value = (String)StylecomboBox.SelectedItem;
            int index = StylecomboBox.SelectedIndex;
            ViewModel.TextControlViewModel dc = (ViewModel.TextControlViewModel)this.DataContext;
            // Indexes other than 0 and 1 fall through without touching the view model or raising
            // the event.
            if (value == null) return;
            if (index == 0)
            {
                if (this.DataContext == null) return;
                dc._FontWeight = FontWeights.Normal;
                this.DataContext = dc;
                OnChecked();
            }
            else if (index == 1)
            {
                if (this.DataContext == null) return;
                dc._FontWeight = FontWeights.Bold;
                this.DataContext = dc;
                OnChecked();
            }
        }

        /// <summary>
        /// Expects sender to be the new Brush. For a SolidColorBrush its text form is a colour
        /// string that ConvertFromString accepts, and ForeGround then receives the colour's
        /// #AARRGGBB text.
        /// </summary>
        private void BrushEditorControl_BrushChanged(object sender, PropertyChangedEventArgs e)
        {
            ViewModel.TextControlViewModel dc = (ViewModel.TextControlViewModel)this.DataContext;
            if (this.DataContext == null) return;
            System.Windows.Media.Brush s = sender as System.Windows.Media.Brush;
            System.Windows.Media.Color color = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString((s.ToString()));
            dc._Foreground = s;
            dc.ForeGround = color.ToString();
            this.DataContext = dc;
            OnChecked();
        }

        /// <summary>
        /// Copies the view model's foreground and font size into the editors, for use after
        /// DataContext changes. Setting SelectedItem can fire FontSizeComboBox_SelectionChanged,
        /// which writes the size back and raises CheckedEvent.
        /// </summary>
        public void Update()
        {
            ViewModel.TextControlViewModel dc = (ViewModel.TextControlViewModel)this.DataContext;
            if (this.DataContext == null) return;
            BrushEditorControl.Brush = dc._Foreground;
            FontSizeComboBox.SelectedItem = dc._FontSize;
        }
    }
}

/*
 * Font settings editor. The constructor fills the family, style, size and line-height boxes, and
 * each selection handler applies its choice to the yulan preview text. The font color lives in the
 * UserFontViewModel given as DataContext. When a DataContext arrives, its FontColor text becomes
 * the brush shown in BrushEditorControl; when that editor reports a new brush, the color is
 * written back to FontColor and applied to the preview foreground. The size and line-height boxes
 * share one list of numbers.
 */
using SQLHelper.UserControlViewModel;
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace 数字表决系统.Controls.UserControls.UserControl
{
    /// <summary>
    /// UserFont.xaml 的交互逻辑
    /// </summary>
    public partial class UserFont : System.Windows.Controls.UserControl
    {
   
        public UserFont()
        {
            InitializeComponent();
            InitFontFamily(cmbfont);

            InitFontStyle(cmbstyle);
            InitFontSize(cmbfontsize);
            InitFontSize(cmblineheight);
            
        }
        /// <summary>
        /// This runs for every dependency property change, so it filters for DataContext. The
        /// direct cast needs a UserFontViewModel, and its FontColor must be parsable color text,
        /// such as the "#AARRGGBB" form the brush handler writes.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property.Name == "DataContext" && this.DataContext != null)
            {
                string fontcolor =  ((UserFontViewModel)this.DataContext).FontColor;
                Brush brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(fontcolor));
                BrushEditorControl.Brush = brush;
            }
        }

        #region 字体属性集合初始化
        private void InitFontFamily(ComboBox cboFontFamily)
        {
            foreach (FontFamily fontFamily in Fonts.SystemFontFamilies)
            {
                LanguageSpecificStringDictionary fontFamliyNames = fontFamily.FamilyNames;
                if (fontFamliyNames.ContainsKey(System.Windows.Markup.XmlLanguage.GetLanguage("zh-cn"))) //由于是中文，因此通过"zh-cn"作为键
                {
                    string fontFamilyName = null;
                    if (fontFamliyNames.TryGetValue(System.Windows.Markup.XmlLanguage.GetLanguage("zh-cn"), out fontFamilyName))
                    {
                        //这里获取的是字体的中文名称，若需要用到英文名称请将zh-cn改为en-us
                        cboFontFamily.Items.Add(fontFamilyName);
                    }
                }
                else
                {
                    // A family with no Chinese name falls back to its English name; a family with
                    // neither is left out of the list.
                    string fontFamilyName = null;
                    if (fontFamliyNames.TryGetValue(System.Windows.Markup.XmlLanguage.GetLanguage("en-us"), out fontFamilyName))
                    {
                        cboFontFamily.Items.Add(fontFamilyName);
                    }
                }
            }
        }
        /// <summary>
        /// 初始化字体样式属性
        /// </summary>
        /// <param name="cbStyle"></param>
        private void InitFontStyle(ComboBox cbStyle)
        {
            // Clearing first keeps exactly two entries, normal at index 0 and bold at index 1,
            // which is the order cmbstyle_SelectionChanged and IntToFontStyle rely on.
            cbStyle.Items.Clear();
            string fontstylenormal = Application.Current.FindResource("fontstylenormal").ToString(); ;
            string fontstylebold = Application.Current.FindResource("fontstylebold").ToString();
            cbStyle.Items.Add(fontstylenormal);
            cbStyle.Items.Add(fontstylebold);
            cbStyle.SelectedIndex = 0;
        }
        /// <summary>
        /// 初始化字体大小集合
        /// </summary>
        /// <param name="cmb"></param>
        private void InitFontSize(ComboBox cmb)
        {
            cmb.Items.Clear();
            // Below 100 the step is added before each add, so the first branch adds 20, 25 and so
            // on up to 100. From there the step is 10, giving 110 to 300.
            int i = 15;
            while (i <= 300)
            {
                if (i < 100)
                {
                    i += 5;
                    cmb.Items.Add(i);
                    continue;
                }
                // 100 was already added by the last pass of the first branch, so it is skipped
                // here to avoid a duplicate; i then moves to 110.
                if (i != 100) cmb.Items.Add(i);

                i += 10;



            }
            cmb.SelectedItem = 15;

        }

        /// <summary>
        /// 初始化字体颜色下拉框
        /// </summary>
        /// <param name="cmb"></param>
        private void InitFontColor(ComboBox cmb)
        {
            Type brushType = typeof(Brushes);
            PropertyInfo[] propInfos = brushType.GetProperties();
            foreach (PropertyInfo propInfo in propInfos)
            {
                TextBlock item = new TextBlock();
                item.Name = propInfo.Name;
                item.Width = 160;
                Brush brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(propInfo.Name));
                item.Background = brush;
                cmb.Items.Add(item);
            }
        }
        #endregion

        #region 事件
        private void cmbfont_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            
            if (cmbfont.SelectedItem == null || yulan == null) return;
            // Items are plain family-name strings from InitFontFamily, so a FontFamily is built
            // from the chosen name.
            FontFamily fontfamily = new FontFamily(cmbfont.SelectedItem.ToString());
            yulan.FontFamily = fontfamily;
        }

        private void cmbfontsize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbfontsize.SelectedItem == null) return;
            // Items are boxed ints from InitFontSize, so a direct unbox works; choosing 110 sets
            // the preview FontSize to 110.
            int fontsize =(int) cmbfontsize.SelectedItem;
            yulan.FontSize = fontsize;
        }

        private void cmbcolor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void cmblineheight_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmblineheight.SelectedItem == null) return;
            int fontsize = (int)cmblineheight.SelectedItem;
            // LineHeight is a double property, so the int is converted before SetValue; a boxed
            // int would not be accepted as its value.
            yulan.SetValue(System.Windows.Controls.TextBlock.LineHeightProperty, (double)fontsize);

            
        }

        private void cmbstyle_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbstyle.SelectedItem == null) return;

            // Indexes follow InitFontStyle's order. Each case sets both weight and style, so a
            // choice fully replaces the previous one.
            switch (cmbstyle.SelectedIndex)
            {
                case 0:
                    yulan.FontWeight = FontWeights.Normal;
                    yulan.FontStyle = FontStyles.Normal;
                    break;

                case 1:
                    yulan.FontWeight = FontWeights.Bold;
                    yulan.FontStyle = FontStyles.Normal;
                    break;
                case 2:
                    yulan.FontWeight = FontWeights.Bold;
                    yulan.FontStyle = FontStyles.Normal;
                    break;
                case 3:
                    yulan.FontWeight = FontWeights.Bold;
                    yulan.FontStyle = FontStyles.Oblique;
                    break;
            }
        }

        private void cmbnewcolor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void BrushEditorControl_BrushChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.DataContext == null) return;
            UserFontViewModel model = this.DataContext as UserFontViewModel;
            Brush brush = BrushEditorControl.Brush;

            // For a solid brush, ToString gives "#AARRGGBB" text, which parses back to a Color.
            // The Color's own ToString stores that same form in FontColor, which OnPropertyChanged
            // can parse again later.
            Color fontcolor = (Color)ColorConverter.ConvertFromString(brush.ToString());
            model.FontColor = fontcolor.ToString();
            yulan.Foreground =brush;
        }
        #endregion




    }
}

/*
 * Once the XAML is loaded, fills the cmbnewcolor combo box with one item per public property of
 * Brushes. Each item is a 160-wide TextBlock whose Name is the color name and whose background is
 * that color.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace 数字表决系统.Controls.UserControls.UserControl
{
    /// <summary>
    /// BarColors.xaml 的交互逻辑
    /// </summary>
    public partial class BarColors : System.Windows.Controls.UserControl
    {
        public BarColors()
        {
            InitializeComponent();
            InitFontColor(cmbnewcolor);

        }

        private void InitFontColor(ComboBox cmb)
        {
            Type brushType = typeof(Brushes);
            PropertyInfo[] propInfos = brushType.GetProperties();
            foreach (PropertyInfo propInfo in propInfos)
            {
                TextBlock item = new TextBlock();
                item.Name = propInfo.Name;
                item.Width = 160;
                // The property name doubles as a color name that ConvertFromString accepts, so a
                // new brush is built from the name instead of reading the property value.
                Brush brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(propInfo.Name));
                item.Background = brush;
                cmb.Items.Add(item);
            }
        }
    }
}

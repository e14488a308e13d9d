using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace 数字表决系统.MConverter
{
   /// <summary>
   /// Turns a colour string into a 160-wide swatch whose Tag holds the original string so
   /// ConvertBack can recover it.
   /// </summary>
   public class StringToTB:IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return value;
            else
            {
                string a = (string)value;
                TextBlock tb = new TextBlock();
                // Name accepts only valid identifiers, so a value such as "#FF0000" is kept in Tag
                // instead.
                tb.Tag = a;
                tb.Width = 160;
                System.Windows.Media.Brush brush = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(a)); ;
                tb.Background = brush;
                return tb;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return ((TextBlock)value).Tag as string;
        }
    }
}

/*
 * Converts a color string, either a color name or a hex form, into a new SolidColorBrush, and
 * converts a brush back into its text form. Null passes through unchanged.
 */
using System;
using System.Text;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace 数字表决系统.Controls.UserControls.UserClass
{
    public class StringToBrush : IValueConverter
    {

        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;
            string str = (string)value;
            Brush brush = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString(str));
            return brush;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;
            Brush Brush = (Brush)value;
            Color color = (Color)System.Windows.Media.ColorConverter.ConvertFromString(Brush.ToString());
            // The returned text is the brush's ToString, so a brush built from "Red" comes back as
            // "#FFFF0000", not as the original name.
            return Brush.ToString();
        }
    }
}

/*
 * Maps a style index to the localized normal or bold text looked up in application resources, and
 * maps that text back to the index. The indices match the order in which UserFont.InitFontStyle
 * adds the same two strings to its style box: 0 for normal, then 1 for bold.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Data;

namespace 数字表决系统.Controls.UserControls.UserClass
{
    public class IntToFontStyle : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return value;
            string fontstylenormal = Application.Current.FindResource("fontstylenormal").ToString(); ;
            string fontstylebold = Application.Current.FindResource("fontstylebold").ToString();
            // The value is unboxed directly, so it must be an int. 0 gives normal, 1 gives bold,
            // and any other number also falls back to normal.
            int index = (int)value;
            if (index == 0) return fontstylenormal;
            if (index == 1) return fontstylebold;
            return fontstylenormal;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return value;

            string fontstylenormal = Application.Current.FindResource("fontstylenormal").ToString(); ;
            string fontstylebold = Application.Current.FindResource("fontstylebold").ToString();
            string name = (string)value;
            // Comparison is by exact text, so anything other than the bold resource string yields
            // 0, including the normal text or an unknown value.
            if (name == fontstylebold) return 1;
            return 0;
        }
    }
}

/*
 * Converts between a bool and one of two texts looked up in the application resources. A bound
 * true shows the "SignLimityunxu" text and false shows the "SignLimitjinzhi" text. A null value
 * passes through unchanged in both directions.
 */
using System;
using System.Windows.Data;

namespace 数字表决系统.MConverter
{
    /// <summary>
    /// 是、 否   到限制语言 允许、禁止
    /// </summary>
    public class BoolToString : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Both texts are looked up on every call, before the null check, so a missing resource
            // key makes FindResource throw even when value is null.
            string yu = System.Windows.Application.Current.FindResource("SignLimityunxu").ToString();
            string jz = System.Windows.Application.Current.FindResource("SignLimitjinzhi").ToString();

            if (value == null)
                return value;
            else
            {
                // A non-null value must be a boxed bool, or the cast throws.
                bool a = (bool)value;
                if (a)
                    return yu;
                else
                    return jz;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string yu = System.Windows.Application.Current.FindResource("SignLimityunxu").ToString();
            string jz = System.Windows.Application.Current.FindResource("SignLimitjinzhi").ToString();
            if (value == null)
                return value;
            else
            {
                string a = (string)value;
                // The comparison is exact, so any other string, including the "SignLimitjinzhi"
                // text or a differently cased copy, converts back to false.
                if (yu == a)
                    return true;
                else
                    return false;
            }
        }
    }
}

/*
 * Maps an integer code of 0, 1 or 2 to Left, Center or Right horizontal alignment for a binding,
 * and maps the alignment back to the code. A null value passes through unchanged in both
 * directions.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace 数字表决系统.MConverter
{
    public class IntToHorizontalAlignment:IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return value;
            else
            {
                // The value must be a boxed int; a boxed long or a string makes the unboxing cast
                // throw.
                int a =(int)value;
                // Left is the default, so any code outside 0 to 2, such as 5 or -1, falls through
                // the switch and yields Left.
                HorizontalAlignment h = HorizontalAlignment.Left;
                switch(a)
                {
                    case 0:
                        h = HorizontalAlignment.Left;
                        break;
                    case 1:
                        h = HorizontalAlignment.Center;
                        break;
                    case 2:
                        h = HorizontalAlignment.Right;
                        break;
                }
                return h;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return value;
            else
            {
                HorizontalAlignment b = (HorizontalAlignment)value;
                // Stretch is the one HorizontalAlignment member the switch does not list, so it
                // keeps this default and converts back to 0, the same code as Left.
                int i = 0;
                switch (b)
                {
                    case HorizontalAlignment.Left:
                        i = 0;
                        break;
                    case HorizontalAlignment.Center:
                        i = 1;
                        break;
                    case HorizontalAlignment.Right:
                        i = 2;
                        break;
                }
                return i;
            }
        }
    }
}

/*
 * Converts between a color name and its position among the public properties of Brushes, read by
 * reflection in both directions. BarColors fills its color box from the same GetProperties array,
 * so the position can serve as a selected index there.
 */
using System;
using System.Text;
using System.Windows.Data;
using System.Windows.Media;

namespace 数字表决系统.Controls.UserControls.UserClass
{
    public class StringToInt : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;
            string name = (string)value;

            int index = 0;
            Type brushType = typeof(Brushes);
            System.Reflection.PropertyInfo[] propInfos = brushType.GetProperties();
            foreach (System.Reflection.PropertyInfo propInfo in propInfos)
            {
                // Name comparison is case-sensitive, so "red" does not match "Red".
                if (propInfo.Name == name) return index;
                index++;
            }
            // A name that is not found returns the total property count, which is one past the
            // last valid index.
            return index;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;
            int index = (int)value;

            int i = 0;
            string name = "";
            Type brushType = typeof(Brushes);
            System.Reflection.PropertyInfo[] propInfos = brushType.GetProperties();
            foreach (System.Reflection.PropertyInfo propInfo in propInfos)
            {
                name = propInfo.Name;
                if (i == index)
                {
                    break;
                }
                i++;
            }
            // An index outside the range, including a negative one, never matches, so the last
            // property name read is returned. With no properties the result is an empty string.
            return name;
        }
    }
}

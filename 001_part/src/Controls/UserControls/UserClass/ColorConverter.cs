/*
 * Turns a color text into a 160-wide TextBlock filled with that color (the same item shape
 * BarColors puts in its color list) and turns such a TextBlock back into its Name. A null value
 * passes through as null in both directions.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace 数字表决系统.Controls.UserControls.UserClass
{
    public class ColorConverter : IValueConverter
    {

        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;
            string name = (string)value;
            TextBlock item = new TextBlock();
            // Only a named color sets Name. A hex value such as "#FFFF0000" leaves Name empty, so
            // ConvertBack then returns an empty string rather than the hex text.
            if (!name.Contains("#")) item.Name = name;
            item.Width = 160;
            // The text must parse as a color; an unparsable string makes ConvertFromString throw.
            Brush brush = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString(name));
            item.Background = brush;

            return item;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;
            TextBlock name = (TextBlock)value;
           
            return  name.Name;
        }


        

    }
}
